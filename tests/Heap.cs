/*
 * Allocates zeroed blocks through Module.@new and builds ASCII C strings and std.String objects in
 * them for the tests. Read turns a std.String back into a managed string from its pointer and
 * length.
 */
using System;
using System.Text;

/// <summary>
/// Zeroed blocks and C strings on the module's own heap, below 2^31.
/// </summary>
internal static unsafe class Heap
{
    public static byte* New(uint size)
    {
        byte* block = (byte*)Module.@new(size);
        new Span<byte>(block, (int)size).Clear();
        return block;
    }

    public static sbyte* Text(string text)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(text);
        // The extra byte stays zero from the clearing in New, so it terminates the copied text.
        byte* block = New((uint)bytes.Length + 1u);
        bytes.CopyTo(new Span<byte>(block, bytes.Length));
        return (sbyte*)block;
    }

    public static std.String* String(string text)
    {
        return Module.StringConstruct((std.String*)New(28), Text(text));
    }

    public static string Read(std.String* text)
    {
        return new string(Module.StringPtr(text), 0, (int)Module.StringLength(text));
    }
}
