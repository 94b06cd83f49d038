/*
 * Tests std.String storage, copying, comparison and assignment from its own text, plus two game
 * types: CharacterData, which holds a std.String at its start and a level at +28, and
 * BattleObjUnit, which holds a health value at +60. Every object is built in a zeroed heap block
 * and inspected through Module calls or raw offsets.
 */
using System;
using Xunit;

public unsafe class StringTests
{
    [Fact]
    public void Strings_hold_short_text_inline_and_long_text_on_the_heap()
    {
        std.String* text = Heap.String("short");
        // Short text is stored inline at +4 of the string object itself.
        Assert.True(Module.StringPtr(text) == (sbyte*)((byte*)text + 4));
        Assert.Equal(("short", 5u), (Heap.Read(text), Module.StringLength(text)));

        string longText = "a string well past fifteen characters";
        std.String* heap = Heap.String(longText);
        // The 37-character text no longer fits inline, so the pointer leads elsewhere.
        Assert.True(Module.StringPtr(heap) != (sbyte*)((byte*)heap + 4));
        Assert.Equal((longText, (uint)longText.Length), (Heap.Read(heap), Module.StringLength(heap)));

        // The copy gets its own buffer, so destroying the source leaves the copy readable.
        std.String* copy = Module.StringConstruct((std.String*)Heap.New(28), heap);
        Assert.Equal(longText, Heap.Read(copy));
        Assert.True(Module.StringPtr(copy) != Module.StringPtr(heap));
        Module.StringDestruct(heap);
        Assert.Equal(longText, Heap.Read(copy));
    }

    [Fact]
    public void Comparing_and_assigning_from_itself()
    {
        std.String* text = Heap.String("tactics");
        Assert.True(Module.StringEquals(text, Heap.Text("tactics")));
        Assert.False(Module.StringEquals(text, Heap.Text("tact")));
        // "tactics" orders before "tb" because 'a' is less than 'b' at the second character.
        Assert.True(Module.StringCompare(text, Heap.Text("tb")) < 0);

        // The source points into the string's own buffer: from index 2, 3 characters of "tactics"
        // give "cti", still terminated at index 3.
        Module.StringAssign(text, Module.StringPtr(text) + 2, 3u);
        Assert.Equal("cti", Heap.Read(text));
        Assert.Equal(0, *(Module.StringPtr(text) + 3));
        // Position 4 is past the length of 3, so the comparison throws.
        Assert.Throws<ArgumentOutOfRangeException>(() => Module.StringCompare(text, 4u, 1u, Heap.Text("c"), 1u));
    }

    [Fact]
    public void A_character_copies_its_name_and_keeps_its_level_at_least_1()
    {
        CharacterData* character = (CharacterData*)Heap.New(32);
        Module.StringConstruct((std.String*)character, Heap.Text("Archer of the northern keep"));
        *(int*)((byte*)character + 28) = 3;
        std.String* name = Module.CharacterDataName(character, (std.String*)Heap.New(28));
        Assert.Equal("Archer of the northern keep", Heap.Read(name));

        // Level 3 minus 5 would be -2, but it is held at 1; adding 2 then gives 3.
        Module.CharacterDataChangeLevel(character, -5);
        Assert.Equal(1, Module.CharacterDataLevel(character));
        Module.CharacterDataChangeLevel(character, 2);
        Assert.Equal(3, Module.CharacterDataLevel(character));
        Module.CharacterDataDestruct(character);
        // After destruction the embedded name reports length 0.
        Assert.Equal(0u, Module.StringLength((std.String*)character));
    }

    [Fact]
    public void A_unit_is_defeated_and_revived()
    {
        BattleObjUnit* unit = (BattleObjUnit*)Heap.New(68);
        *(int*)((byte*)unit + 60) = 12;
        Module.BattleObjUnitRevive(unit, 30);
        Assert.Equal((12, false), (Module.BattleObjUnitHealth(unit), Module.BattleObjUnitIsDefeated(unit)));
        Module.BattleObjUnitDefeat(unit);
        Assert.Equal((0, true), (Module.BattleObjUnitHealth(unit), Module.BattleObjUnitIsDefeated(unit)));
        Module.BattleObjUnitRevive(unit, 30);
        Assert.Equal((30, false), (Module.BattleObjUnitHealth(unit), Module.BattleObjUnitIsDefeated(unit)));
    }
}
