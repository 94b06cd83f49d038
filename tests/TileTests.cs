/*
 * Tests vectors of SiteTile pointers and vectors of such rows. Each vector holds its first element
 * pointer at +4, the pointer past its last element at +8 and the pointer past its storage at +12.
 * Helpers build rows by filling the buffer that Buy allocates, then read pointers back as int
 * arrays. The tests cover filling and copying rows into raw memory, assignment that reuses or
 * replaces buffers, filling pointer slots, and the size limit for Buy.
 */
using System;
using System.Collections.Generic;
using Xunit;

public unsafe class TileTests
{
    static SiteTile* Site(int row, int col)
    {
        // Each site gets 1.5 as its first value and coordinates that are twice its row and column.
        return Module.SiteTileConstruct((SiteTile*)Heap.New(32), 1.5, row, col, row * 2.0, col * 2.0);
    }

    // A row of site tiles with room for capacity of them.
    static std.TileRow* Row(uint capacity, params int[] tiles)
    {
        std.TileRow* row = (std.TileRow*)Heap.New(16);
        // Buy allocates room for capacity pointers; the loop writes the given tiles and then moves
        // the last pointer past them.
        Module.TileRowBuy(row, capacity);
        int first = *(int*)((byte*)row + 4);
        for (int i = 0; i < tiles.Length; i++)
        {
            *(int*)(first + i * 4) = tiles[i];
        }
        *(int*)((byte*)row + 8) = first + tiles.Length * 4;
        return row;
    }

    static int[] Slots(void* first, int count)
    {
        return new ReadOnlySpan<int>(first, count).ToArray();
    }

    static int[] Tiles(void* vector)
    {
        int first = *(int*)((byte*)vector + 4);
        // A null first pointer means an empty vector; otherwise the count is the byte distance
        // divided by 4.
        return first == 0 ? new int[0] : Slots((void*)first, (*(int*)((byte*)vector + 8) - first) / 4);
    }

    [Fact]
    public void A_site_grid_fills_each_row_with_its_own_copy()
    {
        int[] sites = { (int)Site(0, 0), (int)Site(0, 1), (int)Site(0, 2) };
        std.TileRow* row = Row(3, sites);
        std.TileRow* grid = (std.TileRow*)Heap.New(32);
        // Two 16-byte rows are built from the one row. Each gets its own buffer, giving three
        // distinct buffers, but all hold the same tile pointers.
        Module.UninitializedFillTileRows(grid, 2, row, null);
        std.TileRow* second = (std.TileRow*)((byte*)grid + 16);
        Assert.Equal(sites, Tiles(grid));
        Assert.Equal(sites, Tiles(second));
        Assert.Equal(3, new HashSet<int> { *(int*)((byte*)row + 4), *(int*)((byte*)grid + 4), *(int*)((byte*)second + 4) }.Count);

        std.TileRow* copies = (std.TileRow*)Heap.New(32);
        // The copy returns the end of the destination, two rows or 32 bytes past its start.
        Assert.True(Module.UninitializedCopyTileRows(grid, (std.TileRow*)((byte*)grid + 32), copies, null) == (byte*)copies + 32);
        Assert.Equal(sites, Tiles((byte*)copies + 16));
    }

    [Fact]
    public void Assigning_a_row_copies_in_place_into_spare_room_or_into_a_new_buffer()
    {
        std.TileRow* source = Row(3, 7, 8, 9);
        std.TileRow* longer = Row(3, 1, 2, 3);
        std.TileRow* roomy = Row(4, 1);
        std.TileRow* small = Row(1, 1);
        int[] buffers = { *(int*)((byte*)longer + 4), *(int*)((byte*)roomy + 4) };

        // Assigning 2 elements into a row of 3, and 3 into a row with room for 4, keeps their
        // buffers. The 3 elements cannot fit into the row with room for 1, so that row gets a new
        // buffer.
        Module.TileRowAssign(longer, Row(2, 5, 6));
        Module.TileRowAssign(roomy, source);
        Module.TileRowAssign(small, source);
        Assert.Equal(new[] { 5, 6 }, Tiles(longer));
        Assert.Equal(new[] { 7, 8, 9 }, Tiles(roomy));
        Assert.Equal(new[] { 7, 8, 9 }, Tiles(small));
        Assert.Equal(buffers, new[] { *(int*)((byte*)longer + 4), *(int*)((byte*)roomy + 4) });
        // The new buffer has room for exactly 3 pointers.
        Assert.Equal(3, Module.TileRowConstIteratorDifference((std.TileRow.const_iterator*)((byte*)small + 12), (std.TileRow.const_iterator*)((byte*)small + 4)));

        // Assigning an empty row sets first, last and the storage end all to null.
        Module.TileRowAssign(small, (std.TileRow*)Heap.New(16));
        Assert.Equal(new[] { 0, 0, 0 }, Slots((byte*)small + 4, 3));
    }

    [Fact]
    public void Fills_write_one_tile_pointer_a_slot()
    {
        std.TileRow* row = Row(4);
        int* slots = (int*)*(int*)((byte*)row + 4);
        SiteTile* one = Site(1, 1);
        SiteTile* two = Site(2, 2);
        // Slots 0 and 1 get the first tile, slots 2 and 3 get the second, and then slot 0 is
        // overwritten with the second.
        Module.UninitializedFillTiles((SiteTile**)slots, 2, &one, null);
        Module.FillTiles((SiteTile**)((byte*)slots + 8), (SiteTile**)((byte*)slots + 16), &two);
        Module.UninitializedFillTileCount((SiteTile**)slots, 1, &two);
        Assert.Equal(new[] { (int)two, (int)one, (int)two, (int)two }, Slots(slots, 4));
    }

    [Fact]
    public void Buying_past_the_limit_throws_and_leaves_the_vector_empty()
    {
        std.BattleTileRow* tiles = (std.BattleTileRow*)Heap.New(16);
        std.TileRow* row = Row(2, 1, 2);
        // Asking for 2^30 elements goes past the limit for both vector types, and each throws,
        // leaving its three pointers null.
        Assert.Throws<ArgumentException>(() => Module.BattleTileRowBuy(tiles, 1073741824u));
        Assert.Throws<ArgumentException>(() => Module.TileRowBuy(row, 1073741824u));
        Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, new[] { *(int*)((byte*)tiles + 4), *(int*)((byte*)tiles + 8), *(int*)((byte*)tiles + 12), *(int*)((byte*)row + 4), *(int*)((byte*)row + 8), *(int*)((byte*)row + 12) });
    }
}
