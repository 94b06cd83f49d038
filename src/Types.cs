using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct a { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct aa { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct ab
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct _Node { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct ac { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct ad { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct ae { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct af { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ar
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct at
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct au
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ay
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct az { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ba
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct bb { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct bc
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct bd { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct be
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct _Node { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct bf { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct bg
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        internal struct _Node { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct bh { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct bj { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct bk { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct bl { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bs { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct bt { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bu { }

    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct c { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct d { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct dn { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct ei { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct ek { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct em
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct ep { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct eq
    {
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        internal struct _Node { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct es { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct et { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct eu { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct ev { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct ew { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct ex { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct fb
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 152)]
    internal struct fh { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct fi { }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct fj { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct fk
    {
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        internal struct _Node { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct fm { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct fn { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct fo { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct fp { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct fq { }

    [StructLayout(LayoutKind.Sequential, Size = 56)]
    internal struct j
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct sentry { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct m
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct o { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct s { }

    [StructLayout(LayoutKind.Sequential, Size = 52)]
    internal struct t { }

    [StructLayout(LayoutKind.Sequential, Size = 60)]
    internal struct u { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct w { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Mutex { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Nonscalar_ptr_iterator_tag { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Scalar_ptr_iterator_tag { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _String_base { }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Timevec { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct bidirectional_iterator_tag { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct forward_iterator_tag { }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct ios_base { }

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
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct BattleData { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct Character { }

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

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct Action { }

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct Triangle { }

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct Texture { }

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

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct Color { }

[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct Vertex { }

[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct BattleObj { }

[StructLayout(LayoutKind.Sequential, Size = 68)]
internal struct BattleObjUnit { }

[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct Camera { }

[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct Tuplex { }
