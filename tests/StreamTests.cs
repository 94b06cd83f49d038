/*
 * Tests stream state, endl output, printf-style number formats, facets, locales, numpunct and
 * stream positions by running Module routines on objects built by hand in zeroed heap blocks. The
 * Stream helper lays out a basic_ios inside an ostream at the offsets given in its comment, and
 * the tests then write more fields by offset before calling the routine under test. The endl test
 * redirects Console.Out to capture what reaches the console.
 */
using System;
using System.IO;
using Xunit;

public unsafe class StreamTests
{
    // An ostream: its basic_ios sits at +4, with the state at +8, the exception mask at +12, the
    // stream buffer at +40, the tie at +44 and the fill at +48 of the basic_ios.
    static std.BasicIos* Stream(std.Ostream* stream, bool buffered)
    {
        // Pointers are stored as 32-bit ints here, so each cast depends on heap addresses fitting
        // in an int.
        std.BasicIos* ios = (std.BasicIos*)((byte*)stream + 4);
        *(int*)((byte*)ios + 40) = buffered ? (int)Heap.New(60) : 0;
        *(int*)((byte*)ios + 44) = (int)Heap.New(56);
        *((byte*)ios + 48) = (byte)' ';
        return ios;
    }

    [Fact]
    public void State_changes_throw_where_the_mask_asks_and_force_badbit_without_a_buffer()
    {
        std.BasicIos* ios = Stream((std.Ostream*)Heap.New(56), false);
        // Clearing to state 0 on a stream with no buffer still leaves state 4, which fail() then
        // reports.
        Module.BasicIosClear(ios, 0, false);
        Assert.Equal(4, Module.IosBaseRdstate((std.ios_base*)ios));
        Assert.True(Module.IosBaseFail((std.ios_base*)ios));

        *(int*)((byte*)ios + 12) = 2;
        IOException failure = Assert.Throws<IOException>(() => Module.BasicIosSetstate(ios, 2, false));
        Assert.Equal("ios_base::failbit set", failure.Message);
        Assert.Equal(6, Module.IosBaseRdstate((std.ios_base*)ios));
    }

    [Fact]
    public void A_new_line_reaches_the_console_only_through_a_buffer()
    {
        std.Ostream* stream = (std.Ostream*)Heap.New(56);
        std.BasicIos* ios = Stream(stream, true);
        std.Ostream* unbuffered = (std.Ostream*)Heap.New(56);
        // A second stream with a null buffer, to show that endl on it writes nothing.
        Stream(unbuffered, false);
        // tie and rdbuf return the pointers stored at +44 and +40.
        Assert.Equal((nint)(*(int*)((byte*)ios + 44)), (nint)Module.BasicIosTie(ios));
        Assert.Equal((nint)(*(int*)((byte*)ios + 40)), (nint)Module.BasicIosRdbuf(ios));

        TextWriter console = Console.Out;
        StringWriter written = new StringWriter();
        // The original writer is restored in finally so a failing call does not leave the console
        // redirected for other tests.
        Console.SetOut(written);
        try
        {
            Module.Endl(stream);
            Module.Endl(unbuffered);
        }
        finally
        {
            Console.SetOut(console);
        }
        // A single newline: only the buffered stream wrote, while the unbuffered one stays
        // good-free with state 4 and the buffered one stays good.
        Assert.Equal("\n", written.ToString());
        Assert.True(Module.IosBaseGood((std.ios_base*)ios));
        Assert.Equal(4, Module.IosBaseRdstate((std.ios_base*)((byte*)unbuffered + 4)));
    }

    [Fact]
    public void Formats_follow_their_flags()
    {
        // Both format builders write into this 16-byte buffer and return a pointer that is read as
        // a C string.
        sbyte* format = (sbyte*)Heap.New(16);
        // Float formats are '%', flag characters, '.*' for a precision passed separately, the
        // length character from the third argument, then a conversion letter; with no flags the
        // letter is 'g'.
        Assert.Equal("%+.*Lf", new string(Module.NumPutFloatFormat(null, format, (sbyte)'L', 0x20 | 0x2000)));
        Assert.Equal("%#.*e", new string(Module.NumPutFloatFormat(null, format, 0, 0x10 | 0x1000)));
        Assert.Equal("%.*g", new string(Module.NumPutFloatFormat(null, format, 0, 0)));
        // Integer formats take the length and conversion from the spec string: an 'L' length
        // becomes I64, and the flags can replace the conversion letter, as 'd' becomes 'X' or 'o'
        // here.
        Assert.Equal("%#lX", new string(Module.NumPutIntFormat(null, format, Heap.Text("ld"), 0x8 | 0x800 | 0x4)));
        Assert.Equal("%+I64o", new string(Module.NumPutIntFormat(null, format, Heap.Text("Ld"), 0x20 | 0x400)));
        Assert.Equal("%lu", new string(Module.NumPutIntFormat(null, format, Heap.Text("lu"), 0)));
    }

    [Fact]
    public void Facets_locales_and_names_are_made_and_shared()
    {
        std.locale.facet* facet = null;
        // The first call fills the null pointer with a new facet and returns category 4; a second
        // call leaves the pointer at that same facet.
        Assert.Equal(4u, Module.NumPutGetcat(&facet));
        Assert.True(facet != null);
        std.locale.facet* made = facet;
        Module.NumPutGetcat(&facet);
        Assert.True(facet == made);
        Assert.Equal(0, *(int*)((byte*)facet + 4));

        // The implementation block starts zeroed, so its int at +4 is 0 before the locale is
        // copied.
        int implementation = (int)Heap.New(8);
        std.locale* locale = (std.locale*)Heap.New(4);
        *(int*)locale = implementation;
        std.locale* shared = Module.LocaleConstruct((std.locale*)Heap.New(4), locale);
        // The copy shares the implementation pointer and raises the int at +4 of the
        // implementation from 0 to 1.
        Assert.Equal((implementation, 1), (*(int*)shared, *(int*)(implementation + 4)));

        sbyte* copy = Module.MakeLocaleString(Heap.Text("numbers"), null, null);
        Assert.Equal("numbers", new string(copy));

        // Grouping, decimal point, thousands separator, false name and true name sit at +8, +12,
        // +13, +16 and +20.
        std.Numpunct* punctuation = (std.Numpunct*)Heap.New(24);
        *(int*)((byte*)punctuation + 8) = (int)Module.MakeLocaleString(Heap.Text("\u0003"), null, null);
        *((byte*)punctuation + 12) = (byte)'.';
        *((byte*)punctuation + 13) = (byte)',';
        *(int*)((byte*)punctuation + 16) = (int)Module.MakeLocaleString(Heap.Text("false"), null, null);
        *(int*)((byte*)punctuation + 20) = (int)Module.MakeLocaleString(Heap.Text("true"), null, null);
        // Each string getter copies into the fresh 28-byte std.String block passed to it.
        Assert.Equal(("\u0003", ".", "false", "true"), (Heap.Read(Module.NumpunctGrouping(punctuation, (std.String*)Heap.New(28))), ((char)Module.NumpunctDecimalPoint(punctuation)).ToString(), Heap.Read(Module.NumpunctFalseName(punctuation, (std.String*)Heap.New(28))), Heap.Read(Module.NumpunctTrueName(punctuation, (std.String*)Heap.New(28)))));
        Module.NumpunctTidy(punctuation);
    }

    [Fact]
    public void A_stream_position_gives_its_offset_back()
    {
        // A position built from offset 1234 converts back to 1234.
        std.StreamPos* position = Module.StreamPosConstruct((std.StreamPos*)Heap.New(24), 1234);
        Assert.Equal(1234, Module.StreamPosToOffset(position));
    }
}
