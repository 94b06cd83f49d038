// Plain stand-in for OpenGL and GLU: a renderer is not rebuilt here. Each call is appended to GlCalls
// as text, such as "glVertex3d(1, 2, 3)", in the invariant culture; the tests and the example read it.
using System;
using System.Collections.Generic;
using System.Globalization;

internal partial class Module
{
    public static readonly List<string> GlCalls = new List<string>();

    static void RecordGlCall(string name, params object[] arguments)
    {
        string[] texts = Array.ConvertAll(arguments, argument => Convert.ToString(argument, CultureInfo.InvariantCulture));
        lock (GlCalls)
        {
            GlCalls.Add(name + "(" + string.Join(", ", texts) + ")");
        }
    }

    public static void glMatrixMode(uint mode) => RecordGlCall("glMatrixMode", mode);

    public static void glLoadIdentity() => RecordGlCall("glLoadIdentity");

    /// <summary>
    /// GLU multiplies the current matrix by a perspective projection, but this stub, like every
    /// call here, only appends its name and arguments to GlCalls and changes no matrix or state.
    /// </summary>
    public static void gluPerspective(double fovy, double aspect, double zNear, double zFar) => RecordGlCall("gluPerspective", fovy, aspect, zNear, zFar);

    public static void glEnable(uint capability) => RecordGlCall("glEnable", capability);

    public static void glDisable(uint capability) => RecordGlCall("glDisable", capability);

    public static void glBindTexture(uint target, uint texture) => RecordGlCall("glBindTexture", target, texture);

    public static void glBegin(uint mode) => RecordGlCall("glBegin", mode);

    public static void glEnd() => RecordGlCall("glEnd");

    public static void glTexCoord2d(double s, double t) => RecordGlCall("glTexCoord2d", s, t);

    public static void glVertex3d(double x, double y, double z) => RecordGlCall("glVertex3d", x, y, z);

    public static void glNormal3d(double x, double y, double z) => RecordGlCall("glNormal3d", x, y, z);

    public static void glColor4d(double red, double green, double blue, double alpha) => RecordGlCall("glColor4d", red, green, blue, alpha);
}
