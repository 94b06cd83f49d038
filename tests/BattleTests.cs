/*
 * Checks the battle containers by reading raw offsets rather than calling accessors. Rows and
 * grids are start/end buffers, and tile lists are circular doubly linked lists around a head
 * sentinel. Values is the shared check that a list's links and count agree before any contents are
 * compared, so each list test asserts both shape and order.
 */
using System;
using Xunit;

public unsafe class BattleTests
{
    /// <summary>
    /// Each call makes a new tile over a new site tile, giving distinct addresses for the tests to
    /// compare.
    /// </summary>
    static BattleTile* Tile(int row)
    {
        SiteTile* site = Module.SiteTileConstruct((SiteTile*)Heap.New(32), 0, row, 0, 0, 0);
        return Module.BattleTileConstruct((BattleTile*)Heap.New(4), site);
    }

    /// <summary>
    /// Walks next pointers from the head sentinel for count steps, checking that each node's
    /// previous pointer is the node before it, and collects the value at +8. The walk must land
    /// back on the head, and the head's previous must be the last node. For an empty list the loop
    /// never runs, so the head's next and previous must both be the head itself.
    /// </summary>
    static int[] Values(void* list)
    {
        int head = *(int*)((byte*)list + 4);
        int[] values = new int[*(int*)((byte*)list + 8)];
        int previous = head;
        int node = *(int*)head;
        for (int i = 0; i < values.Length; i++, previous = node, node = *(int*)node)
        {
            Assert.Equal(previous, *(int*)(node + 4));
            values[i] = *(int*)(node + 8);
        }
        Assert.Equal(head, node);
        Assert.Equal(previous, *(int*)(head + 4));
        return values;
    }

    [Fact]
    public void A_battle_grid_builds_rows_from_one_assigns_a_row_and_frees_it_all()
    {
        std.BattleTileRow* row = (std.BattleTileRow*)Heap.New(16);
        BattleTile* tile = Tile(1);
        // The fill returns the end of what it wrote, and the line below stores that end at +8 as
        // the row's filled end.
        Module.BattleTileRowBuy(row, 2);
        *(int*)((byte*)row + 8) = (int)Module.BattleTileRowUninitializedFill(row, (BattleTile**)*(int*)((byte*)row + 4), 2, &tile);

        std.BattleTileGrid* grid = (std.BattleTileGrid*)Heap.New(16);
        Module.BattleTileGridBuy(grid, 2);
        *(int*)((byte*)grid + 8) = (int)Module.BattleTileGridUninitializedFill(grid, (std.BattleTileRow*)*(int*)((byte*)grid + 4), 2, row);
        Assert.Equal(2u, Module.BattleTileGridSize(grid));
        // The grid's second row is 16 bytes past its first.
        std.BattleTileRow* second = (std.BattleTileRow*)(*(int*)((byte*)grid + 4) + 16);
        Assert.Equal(new[] { (int)tile, (int)tile }, new ReadOnlySpan<int>((void*)*(int*)((byte*)second + 4), 2).ToArray());
        // Each grid row has its own buffer rather than sharing the source row's.
        Assert.NotEqual(*(int*)((byte*)row + 4), *(int*)((byte*)second + 4));
        std.BattleTileRow* copies = (std.BattleTileRow*)Heap.New(32);
        // second + 1 is the end of the two-row grid, and the copy must return the destination's
        // end, 32 bytes past copies.
        Assert.True(Module.BattleTileGridUninitializedCopy(grid, (std.BattleTileRow*)*(int*)((byte*)grid + 4), second + 1, copies) == copies + 2);
        Assert.Equal(2u, Module.BattleTileRowSize(copies + 1));

        BattleTile* other = Tile(2);
        std.BattleTileRow* single = (std.BattleTileRow*)Heap.New(16);
        Module.BattleTileRowBuy(single, 1);
        *(int*)((byte*)single + 8) = (int)Module.BattleTileRowUninitializedFill(single, (BattleTile**)*(int*)((byte*)single + 4), 1, &other);
        // Assigning a one-tile row shrinks the second row to one tile.
        Module.BattleTileRowAssign(second, single);
        Assert.Equal(1u, Module.BattleTileRowSize(second));
        Assert.Equal((int)other, *(int*)*(int*)((byte*)second + 4));

        Module.BattleTileGridDestruct(grid);
        // Destruction zeroes all three pointers at +4, +8 and +12.
        Assert.Equal(new[] { 0, 0, 0 }, new ReadOnlySpan<int>((byte*)grid + 4, 3).ToArray());
    }

    [Fact]
    public void A_tile_list_takes_tiles_of_another_in_order_and_clears()
    {
        std.BattleTileList* source = Module.ListConstruct((std.BattleTileList*)Heap.New(12));
        int head = *(int*)((byte*)source + 4);
        BattleTile*[] tiles = { Tile(1), Tile(2), Tile(3) };
        foreach (BattleTile* tile in tiles)
        {
            BattleTile* value = tile;
            int tail = *(int*)(head + 4);
            // The new node goes between the current tail and the head sentinel. The next two lines
            // point the tail's next and the head's previous at it, and the count at +8 is raised
            // by hand.
            std.BattleTileListNodeBase._Node* node = Module.BattleTileListNodeConstruct((std.BattleTileListNodeBase._Node*)Heap.New(12), (std.BattleTileListNodeBase._Node*)head, (std.BattleTileListNodeBase._Node*)tail, &value);
            *(int*)tail = (int)node;
            *(int*)(head + 4) = (int)node;
            *(int*)((byte*)source + 8) += 1;
        }

        std.BattleTileList* list = Module.ListConstruct((std.BattleTileList*)Heap.New(12));
        std.BattleTileList.iterator end;
        std.BattleTileList.const_iterator first, last;
        Module.BattleTileListIteratorConstruct(&end, (std.BattleTileListNodeBase._Node*)*(int*)((byte*)list + 4));
        // The range runs from the head's next, the first real node, up to the head itself, so all
        // three tiles are copied.
        Module.BattleTileListConstIteratorConstruct(&first, (std.BattleTileListNodeBase._Node*)*(int*)head);
        Module.BattleTileListConstIteratorConstruct(&last, (std.BattleTileListNodeBase._Node*)head);
        Module.BattleTileListInsert(list, end, first, last);
        Assert.Equal(new[] { (int)tiles[0], (int)tiles[1], (int)tiles[2] }, Values(list));

        Module.BattleTileListClear(list);
        Assert.Empty(Values(list));
        Module.BattleTileListDestruct(list);
        // Destruction leaves the head pointer zeroed.
        Assert.Equal(0, *(int*)((byte*)list + 4));
        Module.BattleTileListTidy(source);

        std.BattleObjList* objects = Module.BattleObjListConstruct((std.BattleObjList*)Heap.New(12));
        Assert.Empty(Values(objects));
        Module.BattleObjListDestruct(objects);
        Assert.Equal(0, *(int*)((byte*)objects + 4));
    }

    [Fact]
    public void An_action_asks_its_targeters_for_empty_lists_and_tears_down()
    {
        Action* action = Module.ActionConstruct((Action*)Heap.New(12), (Targeter*)Heap.New(4), (Targeter*)Heap.New(4), (Effect*)Heap.New(4));
        std.BattleTileList* targets = (std.BattleTileList*)Heap.New(12);
        BattleTile* position = Tile(0);
        // Each targeter is asked about one tile with null for the last argument, and every result
        // must be an empty list.
        Module.TargeterGetTargets((Targeter*)*(int*)action, targets, position, null);
        Assert.Empty(Values(targets));
        // These calls pass null as the targeter itself.
        Module.MoveTargeterGetTargets(null, targets, position, null);
        Assert.Empty(Values(targets));
        Module.BlastTargeterGetTargets(null, targets, position, null);
        Assert.Empty(Values(targets));
        Module.AllUnitTargeterGetTargets(null, targets, position, null);
        Assert.Empty(Values(targets));
        Module.ActionDestruct(action);
    }
}
