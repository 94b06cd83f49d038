/*
 * Memory routines for several containers and for texture code, all reached through raw byte
 * offsets on a 32-bit layout. A tile row keeps first, last and end-of-storage pointers at +4, +8
 * and +12 into a buffer of 4-byte SiteTile pointers, and a tile grid is a run of these 16-byte
 * rows. The copy, fill and assign helpers build or overwrite rows and tiles through TileRowBuy,
 * TileRowAssign and memmove. Map and tree nodes share one layout (links at 0, 4 and 8, value at
 * +12, colour at +44, nil flag at +45), and the map helpers walk and erase these trees from a head
 * node kept at +4 of the container. TextureLoaderInstance creates one shared loader on first use,
 * which holds such a map until TextureLoaderRelease tears it down; texture setup and binding,
 * image flips, format checks, stream positions and empty-list targeters make up the rest.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module
{
    /// <summary>
    /// The shared texture loader, and the zero conversion state of a stream position.
    /// </summary>
    public static TextureLoader* SharedTextureLoader;
    /// <summary>
    /// Copied into offset 16 of every position that StreamPosConstruct builds.
    /// </summary>
    public static int _Stinit;
    /// <summary>
    /// Runs TreeNodeDestruct, which empties the node's key string; the node memory itself stays
    /// allocated and must be freed separately.
    /// </summary>
    public static void TreeNodeAllocatorDestroyAt(std.TreeNodeAllocator* allocator, std.TreeNodeBase._Node* _Ptr)
    {
        TreeNodeDestruct(_Ptr);
    }
    /// <summary>
    /// A slot that holds a node pointer has nothing to tear down, so this is empty.
    /// </summary>
    public static void TreeNodePtrAllocatorDestroyAt(std.TreeNodePtrAllocator* allocator, std.TreeNodeBase._Node** _Ptr)
    {
    }
    [SpecialName]
    public static std.Tree.const_iterator* TreeConstIteratorConstruct(std.Tree.const_iterator* iterator, std.TreeNodeBase._Node* _Pnode)
    {
        *(int*)(iterator) = (int)(_Pnode);
        return iterator;
    }
    /// <summary>
    /// Begin is the row's first pointer at +4, which is null for a row left empty by TileRowTidy or
    /// by a zero-capacity TileRowBuy.
    /// </summary>
    public static std.TileRow.iterator* TileRowBegin(std.TileRow* row, std.TileRow.iterator* result)
    {
        *(int*)(result) = *(int*)((int)(row) + 4);
        return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool TileRowBuy(std.TileRow* row, uint _Capacity)
    {
        *(int*)((int)(row) + 4) = default(int);
        *(int*)((int)(row) + 8) = default(int);
        *(int*)((int)(row) + 12) = default(int);
        if (_Capacity == 0u)
        {
            return false;
        }
        // 1073741823 is the largest count whose byte size, count*4, still fits in 32 bits; larger
        // counts go to TileRowXlen before any allocation.
        if (1073741823u < _Capacity)
        {
            TileRowXlen(row);
        }
        int buffer;
        // Example: a capacity of 5 gives 20 bytes, so first and last are both the buffer start and
        // the end pointer is start plus 20; the row is empty but can take five tiles without
        // reallocating.
        uint byteCount = _Capacity * 4u;
        buffer = (int)@new(byteCount);
        *(int*)((int)(row) + 4) = buffer;
        *(int*)((int)(row) + 8) = buffer;
        *(int*)((int)(row) + 12) = (int)(byteCount + buffer);
        return true;
    }
    public static void TileRowXlen(std.TileRow* row)
    {
        // TileRowXlen only leaves by this exception, so TileRowBuy never reaches the allocation
        // with an oversized count.
        throw new System.ArgumentException("vector<T> too long");
    }
    [SpecialName]
    public static std.TileRowVal* TileRowValConstruct(std.TileRowVal* value, std.TileAllocator* _Al)
    {
        // Stores nothing; _Al is not read.
        return value;
    }
    [SpecialName]
    public static std.TileAllocator* TileAllocatorConstruct(std.TileAllocator* allocator)
    {
        return allocator;
    }
    [SpecialName]
    public static std.TileGrid.iterator* TileGridIteratorConstruct(std.TileGrid.iterator* iterator, std.TileRow* _Ptr)
    {
        *(int*)(iterator) = (int)(_Ptr);
        // Holds the row address, and TileGridIteratorAdvance moves it in 16-byte steps.
        return iterator;
    }
    /// <summary>
    /// Rows are 16 bytes, so an offset of 3 moves the address by 48 bytes and an offset of -1 moves
    /// it back one row.
    /// </summary>
    public static std.TileGrid.iterator* TileGridIteratorAdvance(std.TileGrid.iterator* iterator, int _Off)
    {
        *(int*)(iterator) = *(int*)(iterator) + _Off * 16;
        return iterator;
    }
    [SpecialName]
    public static std.TileRow.iterator* TileRowIteratorConstruct(std.TileRow.iterator* iterator, SiteTile** _Ptr)
    {
        *(int*)(iterator) = (int)(_Ptr);
        return iterator;
    }
    /// <summary>
    /// Counts the 16-byte rows between the grid's first pointer at +4 and its end-of-storage
    /// pointer at +12. A null first pointer means no storage and gives 0. Example: 64 bytes between
    /// the two gives 4.
    /// </summary>
    public static uint TileGridCapacity(std.TileGrid* grid)
    {
        uint first = (uint)*(int*)((int)(grid) + 4);
        int capacity;
        if (first == 0u)
        {
            capacity = 0;
        }
        else
        {
            capacity = (int)(*(int*)((int)(grid) + 12) - first >> 4);
        }
        return (uint)capacity;
    }
    public static std.TileRow* TileGridUninitializedFill(std.TileGrid* grid, std.TileRow* _Ptr, uint _Count, std.TileRow* _Val)
    {
        // The tag carries no data; it only selects the row-by-row overload, which copy-constructs
        // each row.
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        UninitializedFillTileRowsNonscalar(_Ptr, _Count, _Val, (std.TileRowAllocator*)(grid), category);
        // Returns one past the last filled row, so 3 rows filled from address A give A + 48.
        return (std.TileRow*)((int)(_Count * 16u) + (int)(_Ptr));
    }
    public static std.TreeNodeBase._Node** TreeRoot(std.Tree* tree)
    {
        // The container keeps its head node pointer at +4, and the root link sits 4 bytes into
        // that head.
        return (std.TreeNodeBase._Node**)(*(int*)((int)(tree) + 4) + 4);
    }
    [SpecialName]
    public static std.TreePtrBase* TreePtrBaseConstruct(std.TreePtrBase* value, std.KeyCompare* _Parg, std.TreeAllocator* _Al)
    {
        return value;
    }
    public static uint TileRowMaxSize(std.TileRow* row)
    {
        // Same limit as the overflow check in TileRowBuy.
        return 1073741823u;
    }
    [SpecialName]
    public static std.TileAllocator* TileAllocatorConstruct(std.TileAllocator* allocator, std.TileAllocator* __unnamed000)
    {
        return allocator;
    }
    public static SiteTile** TileAllocatorAllocate(std.TileAllocator* allocator, uint _Count)
    {
        // Four bytes per SiteTile pointer, so 5 pointers take 20 bytes; the memory is not
        // initialised.
        return (SiteTile**)@new(_Count << 2);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool TileGridConstIteratorNotEqual(std.TileGrid.const_iterator* iterator, std.TileGrid.const_iterator* _Right)
    {
        // Compares addresses only, so two iterators are equal only when they hold the same row
        // address.
        return *(int*)iterator != *(int*)_Right;
    }
    /// <summary>
    /// Tile row steps are 4 bytes, so an offset of 3 adds 12.
    /// </summary>
    public static std.TileRow.iterator* TileRowIteratorAdvance(std.TileRow.iterator* iterator, int _Off)
    {
        *(int*)(iterator) = *(int*)(iterator) + (_Off << 2);
        return iterator;
    }
    public static int TileRowConstIteratorDifference(std.TileRow.const_iterator* iterator, std.TileRow.const_iterator* _Right)
    {
        // The byte distance shifted right by 2 gives the pointer count, so addresses 12 bytes
        // apart give 3; the order of operands makes the result iterator minus _Right.
        return *(int*)iterator - *(int*)_Right >> 2;
    }
    public static sbyte* TreeNodeColor(std.TreeNodeBase._Node* _Pnode)
    {
        // Colour byte of a tree node, at the same offset that MapNodeColor uses.
        return (sbyte*)((int)(_Pnode) + 44);
    }
    [SpecialName]
    public static std.TreeNodeBase* TreeNodeBaseConstruct(std.TreeNodeBase* value, std.KeyCompare* _Parg, std.TreeAllocator* _Al)
    {
        return value;
    }
    public static std.TreeNodeBase._Node* TreeNodeAllocatorAllocate(std.TreeNodeAllocator* allocator, uint _Count)
    {
        // 48 bytes per node, so two nodes take 96 bytes; the memory is raw and nothing is
        // constructed in it.
        return (std.TreeNodeBase._Node*)@new(_Count * 48u);
    }
    public static void TreeNodePtrAllocatorConstructAt(std.TreeNodePtrAllocator* allocator, std.TreeNodeBase._Node** _Ptr, std.TreeNodeBase._Node** _Val)
    {
        // A null destination is skipped instead of written.
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }
    public static std.TileRow.const_iterator* TileRowEnd(std.TileRow* row, std.TileRow.const_iterator* result)
    {
        *(int*)(result) = *(int*)((int)(row) + 8);
        return result;
    }
    public static uint TileAllocatorMaxSize(std.TileAllocator* allocator)
    {
        return 1073741823u;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool TileGridConstIteratorEqual(std.TileGrid.const_iterator* iterator, std.TileGrid.const_iterator* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }
    [SpecialName]
    public static std.TreeValBase* TreeValBaseConstruct(std.TreeValBase* value, std.KeyCompare _Parg)
    {
        return value;
    }
    /// <summary>
    /// Writes the pointer held in *_Val into _Count consecutive slots, through
    /// UninitializedFillTilesScalar.
    /// </summary>
    public static void UninitializedFillTiles(SiteTile** _First, uint _Count, SiteTile** _Val, std.TileAllocator* _Al)
    {
        std._Scalar_ptr_iterator_tag category = default(std._Scalar_ptr_iterator_tag);
        UninitializedFillTilesScalar(_First, _Count, _Val, _Al, category);
    }
    /// <summary>
    /// Overwrites rows that already exist, in order, through TileRowAssign, and returns one past
    /// the last row written.
    /// </summary>
    public static std.TileRow* CopyTileRows(std.TileRow* _First, std.TileRow* _Last, std.TileRow* _Dest)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return CopyTileRowsNonscalar(_First, _Last, _Dest, category);
    }
    public static std.TileRow* TileGridUninitializedCopy(std.TileGrid* grid, std.TileRow* _First, std.TileRow* _Last, std.TileRow* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        // The grid is passed as the allocator argument, which the row-by-row copy does not read.
        return UninitializedCopyTileRowsNonscalar(_First, _Last, _Ptr, (std.TileRowAllocator*)(grid), category);
    }
    /// <summary>
    /// Each row in [_First, _Last) gets its own copy of _Val's tile pointers, and an empty range
    /// does nothing. TileRowAssign skips a row assigned to itself, so _Val may lie inside the
    /// range.
    /// </summary>
    public static void FillTileRows(std.TileRow* _First, std.TileRow* _Last, std.TileRow* _Val)
    {
        if ((int)(_First) != (int)(_Last))
        {
            do
            {
                TileRowAssign(_First, _Val);
                _First = (std.TileRow*)((int)(_First) + 16);
            } while ((int)(_First) != (int)_Last);
        }
    }
    /// <summary>
    /// Copies from the end backward so that, when the destination overlaps the source at higher
    /// addresses, each source row is read before it is overwritten; _Dest is one past the last
    /// destination row.
    /// </summary>
    public static std.TileRow* CopyTileRowsBackward(std.TileRow* _First, std.TileRow* _Last, std.TileRow* _Dest)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return CopyTileRowsBackwardNonscalar(_First, _Last, _Dest, category);
    }
    public static void DestroyTreeNode(std.TreeNodeBase._Node* _Ptr)
    {
        TreeNodeDestruct(_Ptr);
    }
    public static void DestroyTreeNodePtr(std.TreeNodeBase._Node** _Ptr)
    {
    }
    /// <summary>
    /// The row is passed as the allocator argument, which UninitializedCopyTilesScalar ignores; the
    /// result is the new last pointer.
    /// </summary>
    public static SiteTile** TileRowUninitializedCopy(std.TileRow* row, SiteTile** _First, SiteTile** _Last, SiteTile** _Ptr)
    {
        std._Scalar_ptr_iterator_tag category = default(std._Scalar_ptr_iterator_tag);
        return UninitializedCopyTilesScalar(_First, _Last, _Ptr, (std.TileAllocator*)(row), category);
    }
    /// <summary>
    /// Overwrites each slot in [_First, _Last) with the pointer held in *_Val, so the pointed-to
    /// tiles are shared, not copied.
    /// </summary>
    public static void FillTiles(SiteTile** _First, SiteTile** _Last, SiteTile** _Val)
    {
        if ((int)(_First) != (int)(_Last))
        {
            do
            {
                *(int*)(_First) = *(int*)(_Val);
                _First = (SiteTile**)((int)(_First) + 4);
            } while ((int)(_First) != (int)_Last);
        }
    }
    public static SiteTile** CopyTilesBackward(SiteTile** _First, SiteTile** _Last, SiteTile** _Dest)
    {
        std._Scalar_ptr_iterator_tag category = default(std._Scalar_ptr_iterator_tag);
        return CopyTilesBackwardScalar(_First, _Last, _Dest, category);
    }
    public static void UninitializedFillTileRows(std.TileRow* _First, uint _Count, std.TileRow* _Val, std.TileRowAllocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        UninitializedFillTileRowsNonscalar(_First, _Count, _Val, _Al, category);
    }
    [SpecialName]
    public static std.TreeNodePtrAllocator* TreeNodePtrAllocatorCopyConstruct(std.TreeNodePtrAllocator* allocator, std.TreeAllocator* __unnamed000)
    {
        return allocator;
    }
    public static SiteTile** TileRowUninitializedCopyRange(std.TileRow* row, std.TileRow.const_iterator _First, std.TileRow.const_iterator _Last, SiteTile** _Ptr)
    {
        return UninitializedCopyTileRange(_First, _Last, _Ptr, (std.TileAllocator*)(row));
    }
    /// <summary>
    /// Same byte count as TileAllocatorAllocate; the second argument only selects the type and is
    /// not read.
    /// </summary>
    public static SiteTile** AllocateTiles(uint _Count, SiteTile** __unnamed001)
    {
        return (SiteTile**)@new(_Count << 2);
    }
    [SpecialName]
    public static std.TreeNodeAllocator* TreeNodeAllocatorCopyConstruct(std.TreeNodeAllocator* allocator, std.TreeAllocator* __unnamed000)
    {
        return allocator;
    }
    public static std.TreeNodeBase._Node* AllocateTreeNodes(uint _Count, std.TreeNodeBase._Node* __unnamed001)
    {
        // Same 48-byte node size as TreeNodeAllocatorAllocate.
        return (std.TreeNodeBase._Node*)@new(_Count * 48u);
    }
    public static void ConstructTreeNodePtr(std.TreeNodeBase._Node** _Ptr, std.TreeNodeBase._Node** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }
    /// <summary>
    /// Bit 0 of flags chooses whether the node memory is freed after its contents are torn down;
    /// the node address is returned either way.
    /// </summary>
    public static void* TreeNodeDeletingDestruct(std.TreeNodeBase._Node* node, uint flags)
    {
        TreeNodeDestruct(node);
        if ((flags & 1u) != 0u)
        {
            delete(node);
        }
        return node;
    }
    public static void TreeNodeDestruct(std.TreeNodeBase._Node* node)
    {
        // The key string starts 12 bytes into the node, after the three link words.
        std.TreeNodeBase._Node* key = (std.TreeNodeBase._Node*)((int)(node) + 12);
        std.TreeNodeBase._Node* reserved = (std.TreeNodeBase._Node*)((int)(key) + 24);
        // The word at +24 of the string decides where its text lives. At 16 or more, the word at
        // +4 points to a separate heap block, which is freed here; below 16, the characters sit
        // inline and nothing is freed. Afterwards +24 is set to 15, +20 to 0 and the byte at +4 to
        // 0, which leaves an empty inline string.
        if (16u <= (uint)*(int*)(reserved))
        {
            delete((void*)(*(int*)((int)(key) + 4)));
        }
        *(int*)(reserved) = 15;
        *(int*)((int)(key) + 20) = default(int);
        *(sbyte*)((int)(key) + 4) = default(sbyte);
    }
    /// <summary>
    /// The same teardown as for a tree node's key, applied to a string directly; afterwards the
    /// string is empty, so a second call frees nothing.
    /// </summary>
    public static void StringTidy(std.es* text)
    {
        std.es* reserved = (std.es*)((int)(text) + 24);
        if (16u <= (uint)*(int*)(reserved))
        {
            delete((void*)(*(int*)((int)(text) + 4)));
        }
        *(int*)(reserved) = 15;
        *(int*)((int)(text) + 20) = default(int);
        *(sbyte*)((int)(text) + 4) = default(sbyte);
    }
    /// <summary>
    /// After the self-assignment check there are four cases. An empty source frees this row's
    /// buffer entirely. A source no longer than this row's size is copied over the front, and the
    /// last pointer is pulled back. A source that fits the capacity overwrites the existing tiles
    /// first and then appends the rest. Otherwise the old buffer is freed and a new one is bought
    /// at the source's exact size.
    /// </summary>
    public static std.TileRow* TileRowAssign(std.TileRow* row, std.TileRow* _Right)
    {
        if ((int)(row) != (int)(_Right))
        {
            SiteTile** rightFirst = (SiteTile**)(*(int*)((int)(_Right) + 4));
            int rightCount = 0;
            if (rightFirst != null)
            {
                // The size is the byte distance from first to last divided by 4; a null first
                // pointer means an empty row.
                rightCount = (*(int*)((int)(_Right) + 8) - (int)(rightFirst)) >> 2;
            }
            if (rightCount == 0)
            {
                SiteTile** oldFirst = (SiteTile**)(*(int*)((int)(row) + 4));
                if (oldFirst != null)
                {
                    delete(oldFirst);
                }
                *(int*)((int)(row) + 4) = default(int);
                *(int*)((int)(row) + 8) = default(int);
                *(int*)((int)(row) + 12) = default(int);
                return row;
            }
            SiteTile** rightLast = (SiteTile**)(*(int*)((int)(_Right) + 8));
            SiteTile** first = (SiteTile**)(*(int*)((int)(row) + 4));
            int size;
            if (first == null)
            {
                size = 0;
            }
            else
            {
                size = (*(int*)((int)(row) + 8) - (int)(first)) >> 2;
            }
            // Example: a source of 3 into a row holding 5 copies three pointers over the front and
            // sets last to first + 12, leaving the capacity unchanged.
            if ((uint)rightCount <= (uint)size)
            {
                CopyTilesScalar(rightFirst, rightLast, first, default(std._Scalar_ptr_iterator_tag));
                *(int*)((int)(row) + 8) = rightCount * 4 + *(int*)((int)(row) + 4);
            }
            else
            {
                int capacity;
                if (first == null)
                {
                    capacity = 0;
                }
                else
                {
                    capacity = (*(int*)((int)(row) + 12) - (int)(first)) >> 2;
                }
                if ((uint)rightCount <= (uint)capacity)
                {
                    // Example: with size 2, capacity 8 and a source of 5, the first 2 source
                    // pointers overwrite the existing slots, rightMid is the source first + 8, and
                    // the remaining 3 are appended after the old last, which becomes first + 20.
                    SiteTile** rightMid = (SiteTile**)((int)(rightFirst) + (int)(TileRowSize(row) * 4u));
                    CopyTilesScalar(rightFirst, rightMid, first, default(std._Scalar_ptr_iterator_tag));
                    SiteTile** last = (SiteTile**)(*(int*)((int)(row) + 8));
                    *(int*)((int)(row) + 8) = (int)(UninitializedCopyTilesScalar(rightMid, rightLast, last, (std.TileAllocator*)(row), default(std._Scalar_ptr_iterator_tag)));
                }
                else
                {
                    // The old buffer is released before TileRowBuy, which clears all three
                    // pointers before it allocates; if the count is over the limit, TileRowXlen
                    // throws with this row already empty.
                    if (first != null)
                    {
                        delete(first);
                    }
                    if (TileRowBuy(row, TileRowSize(_Right)))
                    {
                        SiteTile** newFirst = (SiteTile**)(*(int*)((int)(row) + 4));
                        *(int*)((int)(row) + 8) = (int)(UninitializedCopyTilesScalar(rightFirst, rightLast, newFirst, (std.TileAllocator*)(row), default(std._Scalar_ptr_iterator_tag)));
                    }
                }
            }
        }
        return row;
    }
    /// <summary>
    /// Frees the pointer buffer, not the tiles it points to, and nulls all three pointers, so a
    /// second call frees nothing.
    /// </summary>
    public static void TileRowTidy(std.TileRow* row)
    {
        uint first = (uint)*(int*)((int)(row) + 4);
        if (first != 0u)
        {
            delete((void*)first);
        }
        *(int*)((int)(row) + 4) = default(int);
        *(int*)((int)(row) + 8) = default(int);
        *(int*)((int)(row) + 12) = default(int);
    }
    public static void UninitializedFillTilesScalar(SiteTile** _First, uint _Count, SiteTile** _Val, std.TileAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        uint remaining;
        SiteTile** current = _First;
        // The guard stops a zero count from writing anything, since the do-while would otherwise
        // write once before its first test.
        if (0u < _Count)
        {
            remaining = _Count;
            do
            {
                *(int*)(current) = *(int*)(_Val);
                current = (SiteTile**)((int)(current) + 4);
                remaining = remaining - 1u;
            } while (remaining > 0u);
        }
    }
    /// <summary>
    /// Assigns forward, element by element, so overlapping ranges work only when _Dest is at or
    /// before _First; the result is one past the last row written.
    /// </summary>
    public static std.TileRow* CopyTileRowsNonscalar(std.TileRow* _First, std.TileRow* _Last, std.TileRow* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        if ((int)(_First) != (int)(_Last))
        {
            do
            {
                TileRowAssign(_Dest, _First);
                _Dest = (std.TileRow*)((int)(_Dest) + 16);
                _First = (std.TileRow*)((int)(_First) + 16);
            } while ((int)(_First) != (int)_Last);
        }
        return _Dest;
    }
    public static std.TileRow* UninitializedCopyTileRows(std.TileRow* _First, std.TileRow* _Last, std.TileRow* _Dest, std.TileRowAllocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return UninitializedCopyTileRowsNonscalar(_First, _Last, _Dest, _Al, category);
    }
    /// <summary>
    /// Builds _Count rows at _First, each a copy of _Val with its own tile buffer.
    /// </summary>
    public static void UninitializedFillTileRowsNonscalar(std.TileRow* _First, uint _Count, std.TileRow* _Val, std.TileRowAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        // Each row gets its own buffer from TileRowConstruct, so the built rows share no storage
        // with _Val; a zero count builds nothing.
        for (uint remaining = _Count; remaining > 0u; remaining = remaining - 1u)
        {
            ConstructTileRow(_First, _Val);
            _First = (std.TileRow*)((int)(_First) + 16);
        }
    }
    /// <summary>
    /// Builds a copy of each row of [_First, _Last) at _Dest and returns one past the last built.
    /// </summary>
    public static std.TileRow* UninitializedCopyTileRowsNonscalar(std.TileRow* _First, std.TileRow* _Last, std.TileRow* _Dest, std.TileRowAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        // _Al is not read.
        for (; (int)(_First) != (int)(_Last); _First = (std.TileRow*)((int)(_First) + 16))
        {
            ConstructTileRow(_Dest, _First);
            _Dest = (std.TileRow*)((int)(_Dest) + 16);
        }
        return _Dest;
    }
    /// <summary>
    /// Returns the first destination row written, which is _Dest minus 16 times the number of rows.
    /// </summary>
    public static std.TileRow* CopyTileRowsBackwardNonscalar(std.TileRow* _First, std.TileRow* _Last, std.TileRow* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        if ((int)(_First) != (int)(_Last))
        {
            do
            {
                // Both pointers step back before each assign, because _Last and _Dest are
                // exclusive ends.
                _Last = (std.TileRow*)((int)(_Last) - 16);
                _Dest = (std.TileRow*)((int)(_Dest) - 16);
                TileRowAssign(_Dest, _Last);
            } while ((int)(_Last) != (int)_First);
        }
        return _Dest;
    }
    public static SiteTile** UninitializedCopyTiles(SiteTile** _First, SiteTile** _Last, SiteTile** _Dest, std.TileAllocator* _Al)
    {
        std._Scalar_ptr_iterator_tag category = default(std._Scalar_ptr_iterator_tag);
        return UninitializedCopyTilesScalar(_First, _Last, _Dest, _Al, category);
    }
    public static SiteTile** CopyTilesBackwardScalar(SiteTile** _First, SiteTile** _Last, SiteTile** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
    {
        // The byte count is the pointer count times 4, so ends 12 bytes apart give 3 pointers and
        // 12 bytes. memmove copes with overlap; the block is placed so that it ends at _Dest, and
        // the return value is its new start.
        uint byteCount = (uint)(((int)_Last - (int)_First >> 2) * 4);
        return (SiteTile**)(memmove((byte*)_Dest - byteCount, _First, byteCount));
    }
    public static SiteTile** UninitializedCopyTileRange(std.TileRow.const_iterator _First, std.TileRow.const_iterator _Last, SiteTile** _Dest, std.TileAllocator* _Al)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return UninitializedCopyTileRangeNonscalar(_First, _Last, _Dest, _Al, category);
    }
    public static SiteTile** UninitializedCopyTileRangeNonscalar(std.TileRow.const_iterator _First, std.TileRow.const_iterator _Last, SiteTile** _Dest, std.TileAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        // Walks the source one pointer at a time through const iterators and
        // TileRowConstIteratorValue instead of using a single memmove; the result is one past the
        // last slot written.
        for (; TileRowConstIteratorNotEqual(&_First, &_Last); TileRowConstIteratorIncrement(&_First))
        {
            *(int*)(_Dest) = *(int*)(TileRowConstIteratorValue(&_First));
            _Dest = (SiteTile**)((int)(_Dest) + 4);
        }
        return _Dest;
    }
    public static SiteTile** CopyTiles(SiteTile** _First, SiteTile** _Last, SiteTile** _Dest)
    {
        std._Scalar_ptr_iterator_tag category = default(std._Scalar_ptr_iterator_tag);
        return CopyTilesScalar(_First, _Last, _Dest, category);
    }
    public static void TileRowAllocatorConstructAt(std.TileRowAllocator* allocator, std.TileRow* _Ptr, std.TileRow* _Val)
    {
        // Builds the row in place through ConstructTileRow, giving it its own copy of _Val's
        // pointer buffer.
        ConstructTileRow(_Ptr, _Val);
    }
    /// <summary>
    /// Same as UninitializedFillTilesScalar, without the allocator and tag arguments.
    /// </summary>
    public static void UninitializedFillTileCount(SiteTile** _First, uint _Count, SiteTile** _Val)
    {
        if (0u < _Count)
        {
            uint remaining = _Count;
            do
            {
                *(int*)(_First) = *(int*)(_Val);
                _First = (SiteTile**)((int)(_First) + 4);
                remaining = remaining - 1u;
            } while (remaining > 0u);
        }
    }
    /// <summary>
    /// Copies the block with one memmove and returns _Dest advanced by the copied byte count; an
    /// empty range copies 0 bytes and returns _Dest.
    /// </summary>
    public static SiteTile** UninitializedCopyTilesScalar(SiteTile** _First, SiteTile** _Last, SiteTile** _Dest, std.TileAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        uint byteCount = (uint)(((int)_Last - (int)_First >> 2) * 4);
        return (SiteTile**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }
    public static std._Nonscalar_ptr_iterator_tag TileRangeCategory(std.TileRow.const_iterator* __unnamed000, SiteTile*** __unnamed001)
    {
        // Always reports the nonscalar category; neither argument is read.
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Does the same copy as UninitializedCopyTilesScalar, because overwriting existing pointer
    /// slots needs no teardown first.
    /// </summary>
    public static SiteTile** CopyTilesScalar(SiteTile** _First, SiteTile** _Last, SiteTile** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
    {
        uint byteCount = (uint)(((int)_Last - (int)_First >> 2) * 4);
        return (SiteTile**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }
    /// <summary>
    /// If TileRowConstruct throws, the finally block runs the matching placement delete on the same
    /// memory; a null _Ptr counts as constructed.
    /// </summary>
    public static void ConstructTileRow(std.TileRow* _Ptr, std.TileRow* _Val)
    {
        // memory keeps the original address for the placement delete in the finally block.
        std.TileRow* memory = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                TileRowConstruct(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, _Ptr);
            }
        }
    }
    /// <summary>
    /// Copy constructor: buys room for _Right's tiles and copies the pointers into it.
    /// </summary>
    public static std.TileRow* TileRowConstruct(std.TileRow* row, std.TileRow* _Right)
    {
        // TileRowSize of _Right gives the pointer count. A count of zero makes TileRowBuy return
        // false, which leaves the row empty with null pointers and skips the copy. Example: a
        // 4-tile source gives a 16-byte buffer whose last pointer ends 16 bytes in.
        if (TileRowBuy(row, TileRowSize(_Right)))
        {
            std.TileRow.const_iterator first;
            std.TileRow.const_iterator last;
            *(int*)((int)(row) + 8) = (int)(TileRowUninitializedCopyRange(row, *TileRowBegin(_Right, &first), *TileRowEnd(_Right, &last), (SiteTile**)(*(int*)((int)(row) + 4))));
        }
        return row;
    }
    public static void TileAllocatorConstructAt(std.TileAllocator* allocator, SiteTile** _Ptr, SiteTile** _Val)
    {
        // A null destination is skipped.
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }
    public static void TileAllocatorDestroyAt(std.TileAllocator* allocator, SiteTile** _Ptr)
    {
    }
    /// <summary>
    /// One tile pointer is 4 bytes.
    /// </summary>
    public static std.TileRow.const_iterator* TileRowConstIteratorIncrement(std.TileRow.const_iterator* iterator)
    {
        *(int*)(iterator) = *(int*)(iterator) + 4;
        return iterator;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool TileRowConstIteratorNotEqual(std.TileRow.const_iterator* iterator, std.TileRow.const_iterator* _Right)
    {
        return *(int*)iterator != *(int*)_Right;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool TileRowConstIteratorEqual(std.TileRow.const_iterator* iterator, std.TileRow.const_iterator* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }
    public static void ConstructTilePtr(SiteTile** _Ptr, SiteTile** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }
    public static void DestroyTilePtr(SiteTile** _Ptr)
    {
    }
    /// <summary>
    /// The arguments arrive as height, row, col, but the fields are stored as row at 0, col at +4
    /// and height at +8, followed by centerZ and centerX at +16 and +24; the stored layout does not
    /// follow the parameter order, and the fields end at byte 32.
    /// </summary>
    [SpecialName]
    public static SiteTile* SiteTileConstruct(SiteTile* tile, double height, int row, int col, double centerZ, double centerX)
    {
        *(int*)(tile) = row;
        *(int*)((int)(tile) + 4) = col;
        *(double*)((int)(tile) + 8) = height;
        *(double*)((int)(tile) + 16) = centerZ;
        *(double*)((int)(tile) + 24) = centerX;
        return tile;
    }
    /// <summary>
    /// Plain data, so there is nothing to release.
    /// </summary>
    public static void SiteTileDestruct(SiteTile* tile)
    {
    }
    /// <summary>
    /// Every targeter returns an empty list: BattleTileListBuyNode gives the list head node stored
    /// at +4, and the size at +8 is set to 0.
    /// </summary>
    public static std.BattleTileList* TargeterGetTargets(Targeter* targeter, std.BattleTileList* result, BattleTile* position, BattleData* battleData)
    {
        *(int*)((int)(result) + 4) = (int)(BattleTileListBuyNode(result));
        *(int*)((int)(result) + 8) = default(int);
        return result;
    }
    /// <summary>
    /// Same empty result as TargeterGetTargets; targeter, position and battleData are not read.
    /// </summary>
    public static std.BattleTileList* MoveTargeterGetTargets(MoveTargeter* targeter, std.BattleTileList* result, BattleTile* position, BattleData* battleData)
    {
        *(int*)((int)(result) + 4) = (int)(BattleTileListBuyNode(result));
        *(int*)((int)(result) + 8) = default(int);
        return result;
    }
    /// <summary>
    /// Same empty result as TargeterGetTargets, with none of the other arguments read.
    /// </summary>
    public static std.BattleTileList* BlastTargeterGetTargets(BlastTargeter* targeter, std.BattleTileList* result, BattleTile* position, BattleData* battleData)
    {
        *(int*)((int)(result) + 4) = (int)(BattleTileListBuyNode(result));
        *(int*)((int)(result) + 8) = default(int);
        return result;
    }
    /// <summary>
    /// Same empty result as TargeterGetTargets, with none of the other arguments read.
    /// </summary>
    public static std.BattleTileList* AllUnitTargeterGetTargets(AllUnitTargeter* targeter, std.BattleTileList* result, BattleTile* position, BattleData* battleData)
    {
        *(int*)((int)(result) + 4) = (int)(BattleTileListBuyNode(result));
        *(int*)((int)(result) + 8) = default(int);
        return result;
    }
    /// <summary>
    /// An empty list is a head node from BattleTileListBuyNode plus a count of 0.
    /// </summary>
    [SpecialName]
    public static std.BattleTileList* ListConstruct(std.BattleTileList* list)
    {
        *(int*)((int)(list) + 4) = (int)(BattleTileListBuyNode(list));
        *(int*)((int)(list) + 8) = default(int);
        return list;
    }
    /// <summary>
    /// The GL name at offset 0 starts as 0. Width, height and depth follow at +4, +8 and +12, the
    /// caller's pixel pointer is kept at +16, and the byte at +20 is cleared.
    /// </summary>
    [SpecialName]
    public static Texture* TextureConstruct(Texture* texture, int width, int height, int depth, byte* pImg)
    {
        *(int*)(texture) = 0;
        *(int*)((int)(texture) + 4) = width;
        *(int*)((int)(texture) + 8) = height;
        *(int*)((int)(texture) + 12) = depth;
        *(int*)((int)(texture) + 16) = (int)(pImg);
        *(sbyte*)((int)(texture) + 20) = default(sbyte);
        return texture;
    }
    /// <summary>
    /// Both capabilities are set explicitly on every call, so an env-mapped bind never carries over
    /// into the next plain bind. The texture bound is whatever GL name sits at offset 0, which
    /// TextureConstruct sets to 0.
    /// </summary>
    public static void TextureBind(Texture* texture, [MarshalAs(UnmanagedType.U1)] bool envMap)
    {
        if (envMap)
        {
            glEnable(3168u);
            glEnable(3169u);
        }
        else
        {
            glDisable(3168u);
            glDisable(3169u);
        }
        glBindTexture(3553u, (uint)*(int*)(texture));
    }
    /// <summary>
    /// The pixels stay the caller's and no GL name is made, so a texture frees nothing.
    /// </summary>
    public static void TextureDestruct(Texture* texture)
    {
    }
    /// <summary>
    /// Same flag rule: TextureDestruct cleans up the texture, and bit 0 decides whether the Texture
    /// block itself is deleted.
    /// </summary>
    public static void* TextureDeletingDestruct(Texture* texture, uint flags)
    {
        TextureDestruct(texture);
        if ((flags & 1u) != 0u)
        {
            delete(texture);
        }
        return texture;
    }
    /// <summary>
    /// Lazily creates the one shared loader in SharedTextureLoader. A failed 12-byte allocation
    /// stores null, so the next call tries again.
    /// </summary>
    public static TextureLoader* TextureLoaderInstance()
    {
        if (SharedTextureLoader == null)
        {
            TextureLoader* memory = (TextureLoader*)@new(12u);
            bool constructed = false;
            TextureLoader* loader;
            try
            {
                if (memory != null)
                {
                    loader = TextureLoaderConstruct(memory);
                }
                else
                {
                    loader = null;
                }
                constructed = true;
            }
            finally
            {
                // Runs only if TextureLoaderConstruct throws; the raw memory is freed so a failed
                // construction leaks nothing and SharedTextureLoader stays unset.
                if (!constructed)
                {
                    delete(memory);
                }
            }
            SharedTextureLoader = loader;
        }
        return SharedTextureLoader;
    }
    /// <summary>
    /// An empty map: a black nil head node whose three links point at itself, and a size of 0.
    /// </summary>
    [SpecialName]
    public static TextureLoader* TextureLoaderConstruct(TextureLoader* loader)
    {
        // The loader's own memory is passed as the node allocator, and while the map is empty the
        // head is its only allocated node.
        std.MapNodeBase._Node* head = AllocateNodes((std.MapNodeAllocator*)(loader), 1u);
        *(int*)(head) = (int)(head);
        *(int*)((int)(head) + 4) = (int)(head);
        *(int*)((int)(head) + 8) = (int)(head);
        *MapNodeColor(head) = 1;
        *MapNodeIsNil(head) = 1;
        *(int*)((int)(loader) + 4) = (int)(head);
        *(int*)((int)(loader) + 8) = default(int);
        return loader;
    }
    /// <summary>
    /// The tree is erased from the root while the head still exists, because MapErase stops on nil
    /// nodes and the head is one; only then is the head freed. For an empty map the root link is
    /// the head, so MapErase does nothing. The loader's own memory is left to the caller.
    /// </summary>
    public static void TextureLoaderDestruct(TextureLoader* loader)
    {
        MapErase((std.Map*)(loader), (std.MapNodeBase._Node*)(*(int*)(MapRoot((std.Map*)(loader)))));
        delete((void*)(*(int*)((int)(loader) + 4)));
    }
    /// <summary>
    /// SharedTextureLoader is cleared here, so calling Instance after Release makes a fresh loader.
    /// </summary>
    public static void TextureLoaderRelease()
    {
        if (SharedTextureLoader != null)
        {
            TextureLoader* loader = SharedTextureLoader;
            TextureLoaderDestruct(SharedTextureLoader);
            delete(loader);
            SharedTextureLoader = null;
        }
    }
    /// <summary>
    /// Bit 0 of flags decides whether the loader memory is deleted after TextureLoaderDestruct
    /// tears it down.
    /// </summary>
    public static void* TextureLoaderDeletingDestruct(TextureLoader* loader, uint flags)
    {
        TextureLoaderDestruct(loader);
        if ((flags & 1u) != 0u)
        {
            delete(loader);
        }
        return loader;
    }
    /// <summary>
    /// Strips trailing zero bits and checks whether exactly 1 remains. Example: 8 goes to 4, 2 and
    /// then 1, giving true; 12 goes to 6 and then 3, giving false; 1 is odd and already 1, giving
    /// true. Zero is rejected first, because its loop would never find a set bit.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsPowerOfTwo(ushort n)
    {
        if (n == 0)
        {
            return false;
        }
        ushort value = n;
        if ((n & 1) == 0)
        {
            do
            {
                value = (ushort)(value >> 1);
            } while ((value & 1) == 0);
        }
        return value == 1;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsSupportedDepth(ushort depth, byte alpha)
    {
        if (depth == 24)
        {
            return alpha == 0;
        }
        return depth == 32 && alpha == 8;
    }
    /// <summary>
    /// depth is used as bytes per pixel, and each row is width*depth bytes with no padding. In
    /// every row, column c is swapped with column width-1-c for each c below width/2. Example:
    /// width 5 gives halfWidth 2, so columns 0 and 4 are swapped, then 1 and 3, and column 2 stays
    /// in place.
    /// </summary>
    public static void FlipImageHorizontal(byte* pImg, ushort width, ushort height, ushort depth)
    {
        int channel;
        int column;
        int line = 0;
        if (0u < height)
        {
            byte* right;
            byte* left;
            int bytesPerPixel;
            int rowWidth;
            int pixelDepth;
            uint halfWidth = (uint)width >> 1;
            do
            {
                column = 0;
                if (0 < (int)halfWidth)
                {
                    do
                    {
                        channel = 0;
                        pixelDepth = (int)depth;
                        if (0 < pixelDepth)
                        {
                            rowWidth = (int)width;
                            bytesPerPixel = pixelDepth;
                            // left is at (line*width + column)*depth and right at ((line+1)*width
                            // - column - 1)*depth, the mirrored pixel in the same row.
                            left = pImg + (rowWidth * line + column) * bytesPerPixel;
                            right = pImg + ((line + 1) * rowWidth - column - 1) * bytesPerPixel;
                            do
                            {
                                byte swap = *(byte*)(channel + left);
                                *(byte*)(channel + left) = *(byte*)(channel + right);
                                *(byte*)(channel + right) = swap;
                                channel = channel + 1;
                            } while (channel < (int)depth);
                        }
                        column = column + 1;
                    } while (column < (int)halfWidth);
                }
                line = line + 1;
            } while (line < (int)(height));
        }
    }
    /// <summary>
    /// Swaps line l with line height-1-l for each l below height/2, byte by byte across the whole
    /// row. Example: height 4 swaps rows 0 and 3, then 1 and 2; height 5 leaves row 2 in place. A
    /// zero height or width does nothing.
    /// </summary>
    public static void FlipImageVertical(byte* pImg, ushort width, ushort height, ushort depth)
    {
        int channel;
        int column;
        int line = 0;
        int rowWidth;
        byte* bottom;
        byte* top;
        int bytesPerPixel;
        int stride;
        int pixelDepth;
        uint halfHeight = (uint)height >> 1;
        if (0 < (int)halfHeight)
        {
            do
            {
                column = 0;
                rowWidth = (int)width;
                if (0 < rowWidth)
                {
                    do
                    {
                        channel = 0;
                        pixelDepth = (int)depth;
                        if (0 < pixelDepth)
                        {
                            stride = rowWidth;
                            bytesPerPixel = pixelDepth;
                            top = pImg + (stride * line + column) * bytesPerPixel;
                            // height - line - 1 picks the mirror row counted from the bottom.
                            bottom = pImg + ((height - line - 1) * stride + column) * bytesPerPixel;
                            do
                            {
                                byte swap = *(byte*)(channel + top);
                                *(byte*)(channel + top) = *(byte*)(channel + bottom);
                                *(byte*)(channel + bottom) = swap;
                                channel = channel + 1;
                            } while (channel < (int)depth);
                        }
                        column = column + 1;
                        rowWidth = (int)width;
                    } while (column < rowWidth);
                }
                line = line + 1;
            } while (line < (int)halfHeight);
        }
    }
    /// <summary>
    /// The virtual base sits 100 bytes into the stream object and is torn down there first with
    /// FileStreamDestruct, then with BasicIosDestruct.
    /// </summary>
    public static void FileStreamVbaseDestruct(std.FileStream* stream)
    {
        std.FileStream* baseStream = (std.FileStream*)((int)(stream) + 100);
        FileStreamDestruct(baseStream);
        BasicIosDestruct((std.BasicIos*)(baseStream));
    }
    /// <summary>
    /// The map's head node pointer is at +4, and begin is the head's left link, the leftmost node.
    /// </summary>
    public static std.Map.iterator* MapBegin(std.Map* map, std.Map.iterator* result)
    {
        *(int*)result = *(int*)MapLeftmost(map);
        return result;
    }
    public static std.MapValue* MapIteratorValue(std.Map.iterator* iterator)
    {
        // The value starts at +12, after the three links, as in MapNodeValue.
        return (std.MapValue*)(*(int*)(iterator) + 12);
    }
    public static std.Map.iterator* MapIteratorIncrement(std.Map.iterator* iterator)
    {
        // Passed as a const iterator, since both kinds hold only the node address.
        MapConstIteratorNext((std.Map.const_iterator*)(iterator));
        return iterator;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool MapConstIteratorNotEqual(std.Map.const_iterator* iterator, std.Map.const_iterator* _Right)
    {
        return *(int*)iterator != *(int*)_Right;
    }
    public static int StreamPosToOffset(std.StreamPos* pos)
    {
        // Example: an offset field of 10 and a position of 100 give 110; only the low 32 bits of
        // the 64-bit position count.
        return (int)((int)(*(long*)((int)(pos) + 8))) + *(int*)(pos);
    }
    /// <summary>
    /// The same string teardown as StringTidy, applied to a map value whose string sits at its
    /// start.
    /// </summary>
    public static void MapValueDestruct(std.MapValue* value)
    {
        std.MapValue* reserved = (std.MapValue*)((int)(value) + 24);
        if (16u <= (uint)*(int*)(reserved))
        {
            delete((void*)(*(int*)((int)(value) + 4)));
        }
        *(int*)(reserved) = 15;
        *(int*)((int)(value) + 20) = default(int);
        *(sbyte*)((int)(value) + 4) = default(sbyte);
    }
    public static std.String* MapNodeKey(std.MapNodeBase._Node* _Pnode)
    {
        // The key is the first member of the value at +12, so MapNodeKey and MapNodeValue return
        // the same address.
        return (std.String*)((int)(_Pnode) + 12);
    }
    public static std.Map.iterator* MapLowerBound(std.Map* map, std.Map.iterator* result, std.String* _Keyval)
    {
        *(int*)(result) = (int)(MapLbound(map, _Keyval));
        return result;
    }
    /// <summary>
    /// Going down from the root, the last node passed on the left is the first whose key is not
    /// less than _Keyval; the head when there is none.
    /// </summary>
    public static std.MapNodeBase._Node* MapLbound(std.Map* map, std.String* _Keyval)
    {
        std.MapNodeBase._Node* wherenode = (std.MapNodeBase._Node*)(*(int*)((int)(map) + 4));
        std.MapNodeBase._Node* node = (std.MapNodeBase._Node*)(*(int*)(MapRoot(map)));
        while (*MapNodeIsNil(node) == 0)
        {
            std.String* key = MapNodeKey(node);
            // Keys are compared as strings through StringCompare; a negative result means the
            // node's key sorts before _Keyval, so the search goes right.
            if (StringCompare(key, 0u, StringLength(key), StringPtr(_Keyval), StringLength(_Keyval)) < 0)
            {
                node = (std.MapNodeBase._Node*)(*(int*)((int)(node) + 8));
            }
            else
            {
                wherenode = node;
                node = (std.MapNodeBase._Node*)(*(int*)(node));
            }
        }
        return wherenode;
    }
    /// <summary>
    /// Erases right subtrees recursively and walks left iteratively, stopping at nil nodes, which
    /// have the byte at offset 45 set. Each node's value is torn down with DestroyNodeValue before
    /// it is freed.
    /// </summary>
    public static void MapErase(std.Map* map, std.MapNodeBase._Node* _Rootnode)
    {
        std.MapNodeBase._Node* next = _Rootnode;
        if (*(sbyte*)((int)(_Rootnode) + 45) == 0)
        {
            do
            {
                MapErase(map, (std.MapNodeBase._Node*)(*(int*)((int)(next) + 8)));
                // The left link is read before the node is freed below.
                next = (std.MapNodeBase._Node*)(*(int*)(next));
                DestroyNodeValue(_Rootnode);
                delete(_Rootnode);
                _Rootnode = next;
            } while (*(sbyte*)((int)(next) + 45) == 0);
        }
    }
    public static std.MapNodeBase._Node** MapLeftmost(std.Map* map)
    {
        // The head's left link, which MapBegin takes as the leftmost node.
        return (std.MapNodeBase._Node**)(*(int*)((int)(map) + 4));
    }
    public static std.MapNodeBase._Node** MapRightmost(std.Map* map)
    {
        // The head's right link, the rightmost node; MapConstIteratorPrevious reads the same link
        // when stepping back from the head.
        return (std.MapNodeBase._Node**)(*(int*)((int)(map) + 4) + 8);
    }
    public static std.MapNodeBase._Node** MapRoot(std.Map* map)
    {
        // The root is the head's parent link at +4; in an empty map it points back at the head.
        return (std.MapNodeBase._Node**)(*(int*)((int)(map) + 4) + 4);
    }
    [SpecialName]
    public static std.MapAllocator* MapAllocatorConstruct(std.MapAllocator* allocator)
    {
        return allocator;
    }
    [SpecialName]
    public static std.Map.iterator* MapIteratorConstruct(std.Map.iterator* iterator, std.MapNodeBase._Node* _Pnode)
    {
        *(int*)(iterator) = (int)(_Pnode);
        return iterator;
    }
    public static std.MapValue* MapConstIteratorValue(std.Map.const_iterator* iterator)
    {
        // Same value address as MapIteratorValue.
        return (std.MapValue*)(*(int*)(iterator) + 12);
    }
    public static std.Map.const_iterator* MapConstIteratorIncrement(std.Map.const_iterator* iterator)
    {
        MapConstIteratorNext(iterator);
        return iterator;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool MapConstIteratorEqual(std.Map.const_iterator* iterator, std.Map.const_iterator* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }
    public static std.MapNodeBase._Node* MapConstIteratorNode(std.Map.const_iterator* iterator)
    {
        return (std.MapNodeBase._Node*)(*(int*)(iterator));
    }
    /// <summary>
    /// The position fields at +8 and +16 are taken from the globals _Fpz and _Stinit; only the
    /// offset comes from the caller.
    /// </summary>
    [SpecialName]
    public static std.StreamPos* StreamPosConstruct(std.StreamPos* pos, int _Off)
    {
        *(int*)(pos) = _Off;
        *(long*)((int)(pos) + 8) = _Fpz;
        *(int*)((int)(pos) + 16) = _Stinit;
        return pos;
    }
    public static sbyte* MapNodeIsNil(std.MapNodeBase._Node* _Pnode)
    {
        // Traversals and MapErase stop where this byte is nonzero; TextureLoaderConstruct sets it
        // to 1 on the head.
        return (sbyte*)((int)(_Pnode) + 45);
    }
    public static std.MapNodeBase._Node** MapNodeLeft(std.MapNodeBase._Node* _Pnode)
    {
        // Links are left at 0, parent at 4 and right at 8, matching the raw offsets used by the
        // traversal code.
        return (std.MapNodeBase._Node**)(_Pnode);
    }
    public static std.MapNodeBase._Node** MapNodeParent(std.MapNodeBase._Node* _Pnode)
    {
        return (std.MapNodeBase._Node**)((int)(_Pnode) + 4);
    }
    public static std.MapNodeBase._Node** MapNodeRight(std.MapNodeBase._Node* _Pnode)
    {
        return (std.MapNodeBase._Node**)((int)(_Pnode) + 8);
    }
    public static std.MapValue* MapNodeValue(std.MapNodeBase._Node* _Pnode)
    {
        return (std.MapValue*)((int)(_Pnode) + 12);
    }
    public static uint MapSize(std.Map* map)
    {
        // The count sits at +8, which TextureLoaderConstruct sets to 0.
        return (uint)*(int*)((int)(map) + 8);
    }
    [SpecialName]
    public static std.MapValBase* MapValBaseConstruct(std.MapValBase* value, std.KeyCompare* _Parg, std.MapAllocator* _Al)
    {
        return value;
    }
    public static std.String* MapValueKey(std.MapValue* _Val)
    {
        // The key is the first field of the value, so the address is unchanged.
        return (std.String*)(_Val);
    }
    [SpecialName]
    public static std.MapAllocator* MapAllocatorConstruct(std.MapAllocator* allocator, std.MapAllocator* __unnamed000)
    {
        return allocator;
    }
    public static void MapNodeDeallocate(std.MapNodeAllocator* allocator, std.MapNodeBase._Node* _Ptr, uint __unnamed001)
    {
        // The third argument, a count, is not read.
        delete(_Ptr);
    }
    public static void MapNodeDestroyAt(std.MapNodeAllocator* allocator, std.MapNodeBase._Node* _Ptr)
    {
        // Tears down the value through DestroyNodeValue but leaves the node memory allocated.
        DestroyNodeValue(_Ptr);
    }
    public static void MapNodePtrDestroyAt(std.MapNodePtrAllocator* allocator, std.MapNodeBase._Node** _Ptr)
    {
    }
    [SpecialName]
    public static std.Map.iterator* MapIteratorConstruct(std.Map.iterator* iterator)
    {
        *(int*)(iterator) = 0;
        // A default iterator holds a null node and must be assigned before use.
        return iterator;
    }
    public static std.Map.iterator* MapIteratorDecrement(std.Map.iterator* iterator)
    {
        MapConstIteratorPrevious((std.Map.const_iterator*)(iterator));
        return iterator;
    }
    [SpecialName]
    public static std.Map.const_iterator* MapConstIteratorConstruct(std.Map.const_iterator* iterator, std.MapNodeBase._Node* _Pnode)
    {
        *(int*)(iterator) = (int)(_Pnode);
        return iterator;
    }
    public static sbyte* MapNodeColor(std.MapNodeBase._Node* _Pnode)
    {
        // Colour byte; TextureLoaderConstruct stores 1 here on the head.
        return (sbyte*)((int)(_Pnode) + 44);
    }
    public static uint MapMaxSize(std.Map* map)
    {
        return 134217727u;
    }
    public static std.MapNodeBase._Node** MapRootRef(std.Map* map)
    {
        // Same address as MapRoot.
        return (std.MapNodeBase._Node**)(*(int*)((int)(map) + 4) + 4);
    }
    /// <summary>
    /// The next node in key order: the leftmost of the right subtree, else the first ancestor
    /// reached from its left. Past the last node is the head, and the head stays put.
    /// </summary>
    public static void MapConstIteratorNext(std.Map.const_iterator* iterator)
    {
        std.MapNodeBase._Node* node = MapConstIteratorNode(iterator);
        // The head is nil, so incrementing an end iterator leaves it at end.
        if (*MapNodeIsNil(node) != 0)
        {
            return;
        }
        std.MapNodeBase._Node* next = (std.MapNodeBase._Node*)(*(int*)((int)(node) + 8));
        if (*MapNodeIsNil(next) == 0)
        {
            // Descends to the leftmost node of the right subtree. Example: from 5, whose right
            // child is 7 and 7's left child is 6, next moves to 7 and then to 6.
            while (*MapNodeIsNil((std.MapNodeBase._Node*)(*(int*)(next))) == 0)
            {
                next = (std.MapNodeBase._Node*)(*(int*)(next));
            }
        }
        else
        {
            // Climbs while node is its parent's right child, stopping at the first parent reached
            // through a left link, or at the head when node was the last one.
            while (*MapNodeIsNil(next = (std.MapNodeBase._Node*)(*(int*)((int)(node) + 4))) == 0 && (int)(node) == *(int*)((int)(next) + 8))
            {
                node = next;
            }
        }
        *(int*)(iterator) = (int)(next);
    }
    /// <summary>
    /// The previous node in key order; from the head, the rightmost node.
    /// </summary>
    public static void MapConstIteratorPrevious(std.Map.const_iterator* iterator)
    {
        std.MapNodeBase._Node* node = MapConstIteratorNode(iterator);
        std.MapNodeBase._Node* previous;
        if (*MapNodeIsNil(node) != 0)
        {
            previous = (std.MapNodeBase._Node*)(*(int*)((int)(node) + 8));
        }
        else if (*MapNodeIsNil(previous = (std.MapNodeBase._Node*)(*(int*)(node))) == 0)
        {
            // Takes the rightmost node of the left subtree. Example: from 5, whose left child is 2
            // and 2's right child is 4, previous moves to 2 and then to 4.
            while (*MapNodeIsNil((std.MapNodeBase._Node*)(*(int*)((int)(previous) + 8))) == 0)
            {
                previous = (std.MapNodeBase._Node*)(*(int*)((int)(previous) + 8));
            }
        }
        else
        {
            // Climbs while node is its parent's left child. From the leftmost node the climb
            // passes the root and ends at the head, because the root's parent link is the head.
            while (*MapNodeIsNil(previous = (std.MapNodeBase._Node*)(*(int*)((int)(node) + 4))) == 0 && (int)(node) == *(int*)(previous))
            {
                node = previous;
            }
        }
        *(int*)(iterator) = (int)(previous);
    }
}
