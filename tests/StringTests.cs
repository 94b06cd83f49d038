using System;
using Xunit;

public unsafe class StringTests
{
    [Fact]
    public void Strings_hold_short_text_inline_and_long_text_on_the_heap()
    {
        std.c* text = Heap.String("short");
        Assert.True(Module.tu(text) == (sbyte*)((byte*)text + 4));
        Assert.Equal(("short", 5u), (Heap.Read(text), Module.tp(text)));

        string longText = "a string well past fifteen characters";
        std.c* heap = Heap.String(longText);
        Assert.True(Module.tu(heap) != (sbyte*)((byte*)heap + 4));
        Assert.Equal((longText, (uint)longText.Length), (Heap.Read(heap), Module.tp(heap)));

        std.c* copy = Module.tn((std.c*)Heap.New(28), heap);
        Assert.Equal(longText, Heap.Read(copy));
        Assert.True(Module.tu(copy) != Module.tu(heap));
        Module.to(heap);
        Assert.Equal(longText, Heap.Read(copy));
    }

    [Fact]
    public void Comparing_and_assigning_from_itself()
    {
        std.c* text = Heap.String("tactics");
        Assert.True(Module.aar(text, Heap.Text("tactics")));
        Assert.False(Module.aar(text, Heap.Text("tact")));
        Assert.True(Module.abl(text, Heap.Text("tb")) < 0);

        Module.ts(text, Module.tu(text) + 2, 3u);
        Assert.Equal("cti", Heap.Read(text));
        Assert.Equal(0, *(Module.tu(text) + 3));
        Assert.Throws<ArgumentOutOfRangeException>(() => Module.abl(text, 4u, 1u, Heap.Text("c"), 1u));
    }

    [Fact]
    public void A_character_copies_its_name_and_keeps_its_level_at_least_1()
    {
        CharacterData* character = (CharacterData*)Heap.New(32);
        Module.tn((std.c*)character, Heap.Text("Archer of the northern keep"));
        *(int*)((byte*)character + 28) = 3;
        std.c* name = Module.vz(character, (std.c*)Heap.New(28));
        Assert.Equal("Archer of the northern keep", Heap.Read(name));

        Module.ahr(character, -5);
        Assert.Equal(1, Module.adg(character));
        Module.ahr(character, 2);
        Assert.Equal(3, Module.adg(character));
        Module.ahq(character);
        Assert.Equal(0u, Module.tp((std.c*)character));
    }

    [Fact]
    public void A_unit_is_defeated_and_revived()
    {
        BattleObjUnit* unit = (BattleObjUnit*)Heap.New(68);
        *(int*)((byte*)unit + 60) = 12;
        Module.ado(unit, 30);
        Assert.Equal((12, false), (Module.adh(unit), Module.adj(unit)));
        Module.adn(unit);
        Assert.Equal((0, true), (Module.adh(unit), Module.adj(unit)));
        Module.ado(unit, 30);
        Assert.Equal((30, false), (Module.adh(unit), Module.adj(unit)));
    }
}
