/*
 * Checks the OpenGL calls that a triangle and a colour produce, by clearing the recorded call list
 * and comparing it to the exact expected strings.
 */
using Xunit;

public unsafe class DrawingTests
{
    /// <summary>
    /// Derives every coordinate from x and u so that each call's arguments identify their corner.
    /// For example, Corner(3, 1) gives the vertex (3, 4, 5) and the texture coordinate (1, 1.5).
    /// </summary>
    static Vertex* Corner(double x, double u)
    {
        Vertex* vertex = (Vertex*)Heap.New(56);
        *Module.VertexX(vertex) = x;
        *Module.VertexY(vertex) = x + 1;
        *Module.VertexZ(vertex) = x + 2;
        *Module.VertexU(vertex) = u;
        *Module.VertexV(vertex) = u + 0.5;
        return vertex;
    }

    /// <summary>
    /// Builds the normal (0, 0, z).
    /// </summary>
    static Normal* Facing(double z)
    {
        double zero = 0;
        return (Normal*)Module.TupleConstruct((Tuple*)Heap.New(32), &zero, &zero, &z);
    }

    [Fact]
    public void A_triangle_sends_each_corner_with_its_normal_and_texture_coordinate()
    {
        Triangle* triangle = Module.ConstructTriangle((Triangle*)Heap.New(24), Corner(0, 0), Corner(3, 1), Corner(6, 2), Facing(1), Facing(2), Facing(3));
        Module.GlCalls.Clear();
        Module.DrawTriangle(triangle);
        // 4 is OpenGL's triangles mode. Each corner sends its normal, then its texture coordinate,
        // then its vertex.
        Assert.Equal(new[]
        {
            "glBegin(4)",
            "glNormal3d(0, 0, 1)", "glTexCoord2d(0, 0.5)", "glVertex3d(0, 1, 2)",
            "glNormal3d(0, 0, 2)", "glTexCoord2d(1, 1.5)", "glVertex3d(3, 4, 5)",
            "glNormal3d(0, 0, 3)", "glTexCoord2d(2, 2.5)", "glVertex3d(6, 7, 8)",
            "glEnd()",
        }, Module.GlCalls);
    }

    [Fact]
    public void A_colour_keeps_all_four_components()
    {
        Color* tint = (Color*)Heap.New(40);
        *Module.ColorRed(tint) = 0.25;
        *Module.ColorGreen(tint) = 0.5;
        *Module.ColorBlue(tint) = 0.75;
        *Module.ColorAlpha(tint) = 0.125;
        Module.GlCalls.Clear();
        Module.ColorApply(tint);
        Assert.Equal(new[] { "glColor4d(0.25, 0.5, 0.75, 0.125)" }, Module.GlCalls);

        BattleObj* unit = (BattleObj*)Heap.New(56);
        Module.BattleObjSetTint(unit, tint);
        // A BattleObj keeps its tint at +16.
        Color* colour = (Color*)((byte*)unit + 16);
        Assert.Equal(new[] { 0.25, 0.5, 0.75, 0.125 }, new[] { *Module.ColorRed(colour), *Module.ColorGreen(colour), *Module.ColorBlue(colour), *Module.ColorAlpha(colour) });
    }
}
