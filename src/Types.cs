/*
 * Gives each native type the module handles an opaque, fieldless layout whose only content is its
 * byte size, so that sizeof, pointer arithmetic and the sizes handed to the allocator agree with
 * the offsets the module reads and writes. Pointers live in 4-byte ints, so a Size of 4 is room
 * for exactly one pointer or int, and the containers are runs of such slots. Nothing is read
 * through fields: callers cast to byte* and add offsets. Changing a Size therefore shifts every
 * array of that type and every allocation made with it.
 */
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct a { }

    /// <summary>
    /// 52 bytes. The destructor frees a pointer kept at +36, and Ostream places one of these at +4,
    /// so 4 + 52 gives Ostream's 56.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 52)]
    internal struct BasicIos { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleObjAllocator { }

    /// <summary>
    /// 12 bytes in three 4-byte slots. As with BattleTileList, +4 holds the head node and +8 the
    /// element count, and the tests' list walker reads both.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct BattleObjList
    {
        /// <summary>
        /// Iterators are 4 bytes, which is room for a single node pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleObjListNodeAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleObjListNodeBase
    {
        /// <summary>
        /// The same 12-byte node shape as the tile list's, described there.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct _Node { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleObjListNodePtrAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleObjListPtrBase { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleObjListValBase { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleTileAllocator { }

    /// <summary>
    /// 16 bytes. +4 holds the first element and +8 the end of the filled ones, and destruction
    /// zeroes +4 through +12. Each element is a 16-byte BattleTileRow, so adding 1 to a row pointer
    /// moves 16 bytes; for a two-row grid, start + 2 is its end.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct BattleTileGrid
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleTileGridVal { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct BattleTileList
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleTileListNodeAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleTileListNodeBase
    {
        /// <summary>
        /// A list node of 12 bytes: the next pointer at +0, the previous one at +4 and the stored
        /// tile pointer at +8. The tests' walker checks the links in that order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct _Node { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleTileListNodePtrAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleTileListPtrBase { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleTileListValBase { }

    /// <summary>
    /// Has the same 16-byte start and end shape as the grid, but its elements are 4-byte BattleTile
    /// pointers, so two tiles take 8 bytes of buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct BattleTileRow
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleTileRowAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BattleTileRowVal { }

    /// <summary>
    /// Tag and allocator types are Size 1, the least a C# struct can be, and they carry no data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct bidirectional_iterator_tag { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CharacterList
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct CharacterListNodeBase
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct _Node { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct CharAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct es { }

    [StructLayout(LayoutKind.Sequential, Size = 152)]
    internal struct FileStream { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct forward_iterator_tag { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IntPair { }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct ios_base { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct KeyCompare { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct locale
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct facet { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct id { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct logic_error { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct Map
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct MapAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct MapNodeAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct MapNodeBase
    {
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        internal struct _Node { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct MapNodePtrAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct MapPtrBase { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct MapTraits { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct MapValBase { }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct MapValue { }

    /// <summary>
    /// 4 bytes. Only its address matters, because the lock functions key a monitor on it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Mutex { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Nonscalar_ptr_iterator_tag { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct Numpunct { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NumPut { }

    /// <summary>
    /// 56 bytes, with its BasicIos at +4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    internal struct Ostream
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct sentry { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct OstreambufIterator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Scalar_ptr_iterator_tag { }

    [StructLayout(LayoutKind.Sequential, Size = 60)]
    internal struct Streambuf { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct StreamPos { }

    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct String { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _String_base { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct StringVal { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct TileAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct TileGrid
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    /// <summary>
    /// Program uses the same start and end layout: +4 is the buffer a fill or copy writes into, and
    /// +8 takes the returned end. At 16 bytes a row, a grid of two rows spans the 32 bytes Program
    /// allocates.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct TileRow
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct TileRowAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct TileRowVal { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Timevec { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct Tree
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct TreeAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct TreeNodeAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct TreeNodeBase
    {
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        internal struct _Node { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct TreeNodePtrAllocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct TreePtrBase { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct TreeValBase { }
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct BattleData { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct Character { }

/// <summary>
/// 4 bytes, built from a single SiteTile pointer. The tests compare tiles only by address.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BattleTile { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Targeter { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct MoveTargeter { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BlastTargeter { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct AllUnitTargeter { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Effect { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct MoveEffect { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct AttackEffect { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HealEffect { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Cvtvec { }

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct TextureLoader { }

/// <summary>
/// 12 bytes. Its first 4 bytes are read back as the Targeter pointer that is handed to
/// TargeterGetTargets.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct Action { }

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct Triangle { }

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct Texture { }

/// <summary>
/// 32 bytes. The geometry tests find its three doubles at +8, +16 and +24. Normal has the same
/// size, which lets a Normal be built through TupleConstruct.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct Tuple { }

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct Normal { }

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct SiteTile { }

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CharacterData { }

[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct Game { }

/// <summary>
/// 40 bytes, reached only through the ColorRed to ColorAlpha accessors. BattleObj keeps one at +16,
/// and 16 + 40 fills BattleObj's 56 bytes exactly.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct Color { }

/// <summary>
/// 56 bytes, reached only through the VertexX to VertexV accessors.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct Vertex { }

[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct BattleObj { }

/// <summary>
/// 68 bytes. Program casts a unit to BattleObj* to set its tint, so the unit's leading bytes are
/// handled with BattleObj's layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 68)]
internal struct BattleObjUnit { }

/// <summary>
/// 72 bytes. Yaw, pitch and distance are doubles at +0, +8 and +16, and a tracked 32-byte Tuple
/// sits at +32, ending at byte 64.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct Camera { }

/// <summary>
/// Three 32-byte Tuple rows starting at +8, so 8 + 3 × 32 = 104. Row r, column c is at 8 + 32r + 8
/// + 8c, which puts row 2, column 2 at bytes 96 to 104.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct Tuplex { }
