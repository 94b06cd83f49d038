internal partial class Module {
    public static unsafe void sp(sbyte* _Left, sbyte* _Right) {
        *_Left = *_Right;
    }

    public static unsafe uint sq(sbyte* _First) {
        return strlen(_First);
    }

    public static unsafe sbyte* ss(sbyte* _First1, sbyte* _First2, uint _Count) {
        return (sbyte*)memmove(_First1, _First2, _Count);
    }

    public static unsafe void* @new(uint __unnamed000, void* _Where) {
        return _Where;
    }

    public static unsafe void delete(void* __unnamed000, void* __unnamed001) {

    }

    public static unsafe std.a* st(std.a* b, std.a* __unnamed000) {
        return b;
    }

    /// <summary>
    /// Returns the character data of the string stored at byte offset 12 of the logic_error object,
    /// through the same short-or-heap rule as tu.
    /// </summary>
    public static unsafe sbyte* sw(std.logic_error* b) {
        return tu((std.c*)((nint)b + 12));
    }

    /// <summary>
    /// Transfers the single handle from _Right to b and zeroes _Right, so only b owns it
    /// afterwards; calling it twice in a row leaves b holding zero.
    /// </summary>
    public static unsafe std._Timevec* tb(std._Timevec* b, std._Timevec* _Right) {
        *(int*)b = *(int*)_Right;
        *(int*)_Right = 0;
        return b;
    }

    /// <summary>
    /// Same transfer as tb: the handle moves to b and _Right is left at zero, so the source must
    /// not release it again.
    /// </summary>
    public static unsafe std._Timevec* tc(std._Timevec* b, std._Timevec* _Right) {
        *(int*)b = *(int*)_Right;
        *(int*)_Right = 0;
        return b;
    }

    /// <summary>
    /// Counts one more reference to the locale implementation at that address, stopping at
    /// uint.MaxValue.
    /// </summary>
    public static unsafe void td(int implementation) {
        uint* references = (uint*)((nint)implementation + 4);
        if (*references < uint.MaxValue) {
            *references = *references + 1u;
        }
    }

    /// <summary>
    /// Copies the implementation handle and passes it to td before returning, so b and _Right both
    /// hold it afterwards.
    /// </summary>
    public static unsafe std.locale* te(std.locale* b, std.locale* _Right) {
        int implementation = *(int*)_Right;
        *(int*)b = implementation;
        td(implementation);
        return b;
    }

    public static unsafe BattleTile* tf(BattleObj* b) {
        return (BattleTile*)*(int*)((nint)b + 8);
    }

    /// <summary>
    /// Stores the three raw pointers in order: targeting range at offset 0, effect range at 4,
    /// effect at 8. The Action takes them as they are and th later frees all three, so each must be
    /// a separate heap object that nothing else frees.
    /// </summary>
    public static unsafe Action* tg(Action* b, Targeter* pTargetingRange, Targeter* pEffectRange_, Effect* pEffect) {
        *(int*)b = (int)pTargetingRange;
        *(int*)((nint)b + 4) = (int)pEffectRange_;
        *(int*)((nint)b + 8) = (int)pEffect;
        return b;
    }

    /// <summary>
    /// Tears down an Action in field order: targeting range, effect range, then effect. A null slot
    /// is skipped, so a partly built Action can be destroyed. The slots are not cleared afterwards,
    /// so running this twice on the same Action frees the same objects twice.
    /// </summary>
    public static unsafe void th(Action* b) {
        Effect* effect;
        uint effectAddress;
        Targeter* effectRange;
        uint effectRangeAddress;
        Targeter* targetingRange;
        uint targetingRangeAddress = (uint)(*(int*)b);
        if (targetingRangeAddress != 0u) {
            targetingRange = (Targeter*)targetingRangeAddress;
            bju(targetingRange);
            delete(targetingRange);
        }

        effectRangeAddress = (uint)(*(int*)((nint)b + 4));
        if (effectRangeAddress != 0u) {
            effectRange = (Targeter*)effectRangeAddress;
            bju(effectRange);
            delete(effectRange);
        }

        effectAddress = (uint)(*(int*)((nint)b + 8));
        if (effectAddress != 0u) {
            effect = (Effect*)effectAddress;
            aij(effect);
            delete(effect);
        }
    }

    /// <summary>
    /// Runs the Targeter teardown and frees the memory only when bit 0 of g is set. With g even the
    /// object is destroyed in place and its storage stays with the caller.
    /// </summary>
    public static unsafe void* ti(Targeter* b, uint g) {
        bju(b);
        if ((g & 1u) != 0u) {
            delete(b);
        }
        return b;
    }

    /// <summary>
    /// Same flag rule as ti, for an Effect: aij always runs, delete only when bit 0 of g is set.
    /// </summary>
    public static unsafe void* tj(Effect* b, uint g) {
        aij(b);
        if ((g & 1u) != 0u) {
            delete(b);
        }
        return b;
    }

    public static unsafe void bju(Targeter* b) {

    }

    public static unsafe void aij(Effect* b) {

    }

    /// <summary>
    /// Puts b into the empty short state first (capacity 15, length 0, terminator at offset 4),
    /// then copies all of _Right through ts. uint.MaxValue as the count means "to the end of
    /// _Right".
    /// </summary>
    public static unsafe std.c* tn(std.c* b, std.c* _Right) {
        *(int*)((nint)b + 24) = 15;
        *(int*)((nint)b + 20) = 0;
        *(sbyte*)((nint)b + 4) = 0;
        ts(b, _Right, 0u, uint.MaxValue);
        return b;
    }

    /// <summary>
    /// Frees the heap buffer only when capacity is 16 or more; below that the characters sit inline
    /// at offset 4 and were never allocated. Afterwards the string is back in the empty short
    /// state, so destroying it again frees nothing.
    /// </summary>
    public static unsafe void to(std.c* b) {
        if (16u <= (uint)(*(int*)((nint)b + 24))) {
            delete((void*)*(int*)((nint)b + 4));
        }
        *(int*)((nint)b + 24) = 15;
        *(int*)((nint)b + 20) = 0;
        *(sbyte*)((nint)b + 4) = 0;
    }

    public static unsafe uint tp(std.c* b) {
        return (uint)(*(int*)((nint)b + 20));
    }

    public static unsafe void tr(std.m* b) {
        uk(b);
        delete((void*)*(int*)((nint)b + 4));
        *(int*)((nint)b + 4) = 0;
    }

    public static unsafe std.c* ts(std.c* b, sbyte* _Ptr) {
        uint length = strlen(_Ptr);
        return ts(b, _Ptr, length);
    }

    /// <summary>
    /// Characters from inside b are taken through the other overload. Otherwise a count above the
    /// capacity buys a heap buffer of count + 1 bytes and frees the old heap buffer, if any.
    /// </summary>
    public static unsafe std.c* ts(std.c* b, sbyte* _Ptr, uint _Count) {
        if (uu(b, _Ptr)) {
            return ts(b, b, (uint)(_Ptr - tu(b)), _Count);
        }
        if ((uint)(*(int*)((nint)b + 24)) < _Count) {
            int buffer = (int)@new(_Count + 1u);
            if (16u <= (uint)(*(int*)((nint)b + 24))) {
                delete((void*)*(int*)((nint)b + 4));
            }
            *(int*)((nint)b + 4) = buffer;
            *(int*)((nint)b + 24) = (int)_Count;
        }
        ss(tu(b), _Ptr, _Count);
        *(int*)((nint)b + 20) = (int)_Count;
        *(sbyte*)((nint)tu(b) + _Count) = 0;
        return b;
    }

    /// <summary>
    /// Takes up to _Count characters of _Right from _Off; uint.MaxValue takes the rest. An offset
    /// past the length goes to bqd. When _Right is b, only that part of b is kept.
    /// </summary>
    public static unsafe std.c* ts(std.c* b, std.c* _Right, uint _Off, uint _Count) {
        uint length = tp(_Right);
        if (length < _Off) {
            bqd((std._String_base*)_Right);
        }
        uint count = length - _Off;
        if (_Count < count) {
            count = _Count;
        }
        if (b != _Right) {
            return ts(b, tu(_Right) + _Off, count);
        }
        ss(tu(b), tu(b) + _Off, count);
        *(int*)((nint)b + 20) = (int)count;
        *(sbyte*)((nint)tu(b) + count) = 0;
        return b;
    }

    /// <summary>
    /// A capacity of 16 or more means offset 4 holds a pointer to heap storage; otherwise the
    /// characters are stored inline starting at offset 4. Example: capacity 15 returns b+4,
    /// capacity 31 returns the pointer read from b+4.
    /// </summary>
    public static unsafe sbyte* tu(std.c* b) {
        nint data;
        if (16u <= (uint)(*(int*)((nint)b + 24))) {
            data = *(int*)((nint)b + 4);
        } else {
            data = (nint)b + 4;
        }
        return (sbyte*)data;
    }

    public static unsafe std.aa* tw(std.aa* b, std.o* _Al) {
        return b;
    }

    public static unsafe std.o* tx(std.o* b, std.o* __unnamed000) {
        return b;
    }

    public static unsafe std.m.const_iterator* tz(std.m* b, std.m.const_iterator* g) {
        *(int*)g = *(int*)((nint)b + 4);
        return g;
    }

    public static unsafe void ub(std.m* b) {
        uk(b);
        delete((void*)*(int*)((nint)b + 4));
        *(int*)((nint)b + 4) = 0;
    }

    /// <summary>
    /// A new head node from un whose next and prev point at itself.
    /// </summary>
    public static unsafe std.ab._Node* ua(std.m* b) {
        std.ab._Node* node = un((std.ae*)b, 1u);
        *(int*)node = (int)node;
        *(int*)((nint)node + 4) = (int)node;
        return node;
    }

    /// <summary>
    /// Frees every node but the head, links the head to itself and sets the size to 0.
    /// </summary>
    public static unsafe void uk(std.m* b) {
        std.ab._Node* head = (std.ab._Node*)*(int*)((nint)b + 4);
        std.ab._Node* node = (std.ab._Node*)*(int*)head;
        *(int*)head = (int)head;
        *(int*)((nint)head + 4) = (int)head;
        *(int*)((nint)b + 8) = 0;
        while (node != head) {
            std.ab._Node* next = (std.ab._Node*)*(int*)node;
            delete(node);
            node = next;
        }
    }

    public static unsafe std.ac* uc(std.ac* b, std.w* _Al) {
        return b;
    }

    public static unsafe std.w* ud(std.w* b, std.w* __unnamed000) {
        return b;
    }

    public static unsafe sbyte* brj(std.c* b) {
        nint data;
        if (16u <= (uint)(*(int*)((nint)b + 24))) {
            data = *(int*)((nint)b + 4);
        } else {
            data = (nint)b + 4;
        }
        return (sbyte*)data;
    }

    public static unsafe void uh(std.o* b, sbyte* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }

    public static unsafe std.ab._Node** ui(std.ab._Node* _Pnode) {
        return (std.ab._Node**)_Pnode;
    }

    public static unsafe std.ab._Node** uj(std.ab._Node* _Pnode) {
        return (std.ab._Node**)((nint)_Pnode + 4);
    }

    public static unsafe std.ad* ul(std.ad* b, std.w* _Al) {
        return b;
    }

    public static unsafe void um(std.ae* b, std.ab._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }

    public static unsafe std.ab._Node* un(std.ae* b, uint _Count) {
        return (std.ab._Node*)@new(_Count * 12u);
    }

    public static unsafe void uo(std.af* b, std.ab._Node** _Ptr, std.ab._Node** _Val) {
        if (_Ptr != null) {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    public static unsafe void up(std.af* b, std.ab._Node** _Ptr) {

    }

    public static unsafe std.m.iterator* uq(std.m.iterator* b, std.ab._Node* _Pnode) {
        *(int*)b = (int)_Pnode;
        return b;
    }

    public static unsafe std.m.const_iterator* ur(std.m.const_iterator* b, std.ab._Node* _Pnode) {
        *(int*)b = (int)_Pnode;
        return b;
    }

    public static unsafe uint us(std.c* b) {
        return 4294967294u;
    }

    /// <summary>
    /// Reports whether _Ptr points into this string's current characters, from the first one up to
    /// but not including position start+length. Both ends use the same short-or-heap choice as tu.
    /// A caller can use this to detect a source that overlaps the destination before the buffer
    /// changes.
    /// </summary>
    public static unsafe bool uu(std.c* b, sbyte* _Ptr) {
        std.c* storage;
        int start, first;
        uint capacity = (uint)(*(int*)((nint)b + 24));
        if (16u <= capacity) {
            storage = (std.c*)((nint)b + 4);
            first = *(int*)storage;
        } else {
            storage = (std.c*)((nint)b + 4);
            first = (int)storage;
        }
        if (!((nuint)(nint)_Ptr < (uint)first)) {
            if (16u <= capacity) {
                start = *(int*)storage;
            } else {
                start = (int)storage;
            }
            if (!((uint)(*(int*)((nint)b + 20) + start) <= (nuint)(nint)_Ptr)) {
                return true;
            }
        }
        return false;
    }

    public static unsafe std.ab* uv(std.ab* b, std.w* _Al) {
        return b;
    }

    public static unsafe void uw(std.ae* b, std.ab._Node* _Ptr) {

    }

    public static unsafe sbyte* ux(std.o* b, uint _Count) {
        return (sbyte*)@new(_Count);
    }

    public static unsafe uint uy(std.o* b) {
        return uint.MaxValue;
    }

    public static unsafe void uz(std.m* b, std.m.iterator _Where, std.m.const_iterator _First, std.m.const_iterator _Last) {
        std.forward_iterator_tag tag;
        vi(b, _Where, _First, _Last, tag);
    }

    /// <summary>
    /// Links a new node holding a copy of each value in [_First, _Last) before _Where, in order,
    /// and counts each one into the size at offset 8.
    /// </summary>
    public static unsafe void vi(std.m* b, std.m.iterator _Where, std.m.const_iterator _First, std.m.const_iterator _Last, std.forward_iterator_tag __unnamed004) {
        std.ab._Node* next = (std.ab._Node*)*(int*)&_Where;
        while (vo(&_First, &_Last)) {
            std.ab._Node* prev = (std.ab._Node*)*(int*)((nint)next + 4);
            std.ab._Node* node = vw(un((std.ae*)b, 1u), next, prev, vm(&_First));
            *(int*)((nint)next + 4) = (int)node;
            *(int*)prev = (int)node;
            *(int*)((nint)b + 8) = *(int*)((nint)b + 8) + 1;
            ur(&_First, (std.ab._Node*)*(int*)vu(&_First));
        }
    }

    public static unsafe std.af* va(std.af* b, std.w* __unnamed000) {
        return b;
    }

    public static unsafe std.ab._Node* vb(uint _Count, std.ab._Node* __unnamed001) {
        return (std.ab._Node*)@new(_Count * 12u);
    }

    public static unsafe void vc(std.ab._Node** _Ptr, std.ab._Node** _Val) {
        if (_Ptr != null) {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    public static unsafe void vd(std.ab._Node** _Ptr) {

    }

    public static unsafe std.ae* ve(std.ae* b, std.w* __unnamed000) {
        return b;
    }

    public static unsafe void vf(std.ab._Node* _Ptr) {

    }

    public static unsafe sbyte* vg(uint _Count, sbyte* __unnamed001) {
        return (sbyte*)@new(_Count);
    }

    public static unsafe std.bidirectional_iterator_tag* vh(std.bidirectional_iterator_tag* b, std.m.const_iterator* __unnamed000) {
        return b;
    }

    public static unsafe BattleTile** vm(std.m.const_iterator* b) {
        return (BattleTile**)(*(int*)b + 8);
    }

    public static unsafe bool vo(std.m.const_iterator* b, std.m.const_iterator* _Right) {
        if (*(int*)b != *(int*)_Right)
            return 1 != 0;
        return (byte)0 != 0;
    }

    public static unsafe BattleTile** vp(std.ab._Node* _Pnode) {
        return (BattleTile**)((nint)_Pnode + 8);
    }

    public static unsafe bool vt(std.m.const_iterator* b, std.m.const_iterator* _Right) {
        return *(int*)b == *(int*)_Right;
    }

    public static unsafe std.ab._Node* vu(std.m.const_iterator* b) {
        return (std.ab._Node*)*(int*)b;
    }

    /// <summary>
    /// Builds from a null-terminated C string: resets to the empty short state, then appends
    /// strlen(_Ptr) characters. _Ptr must not be null, since strlen reads it.
    /// </summary>
    public static unsafe std.c* tn(std.c* b, sbyte* _Ptr) {
        *(int*)((nint)b + 24) = 15;
        *(int*)((nint)b + 20) = 0;
        *(sbyte*)((nint)b + 4) = 0;
        uint length = strlen(_Ptr);
        ts(b, _Ptr, length);
        return b;
    }

    public static unsafe uint vv(std.m* b) {
        return 1073741823u;
    }

    public static unsafe std.ab._Node* vw(std.ab._Node* b, std.ab._Node* _Nextarg, std.ab._Node* _Prevarg, BattleTile** _Myvalarg) {
        *(int*)b = (int)_Nextarg;
        *(int*)((nint)b + 4) = (int)_Prevarg;
        *(int*)((nint)b + 8) = *(int*)_Myvalarg;
        return b;
    }

    public static unsafe std.o* tx(std.o* b) {
        return b;
    }

    public static unsafe uint vx(std.w* b) {
        return 1073741823u;
    }

    public static unsafe int vy(sbyte* _First1, sbyte* _First2, uint _Count) {
        return memcmp(_First1, _First2, _Count);
    }

    /// <summary>
    /// Copies the string stored at the start of the CharacterData into g, after first putting g
    /// into the empty short state, as in tn.
    /// </summary>
    public static unsafe std.c* vz(CharacterData* b, std.c* g) {
        *(int*)((nint)g + 24) = 15;
        *(int*)((nint)g + 20) = 0;
        *(sbyte*)((nint)g + 4) = 0;
        ts(g, (std.c*)b, 0u, uint.MaxValue);
        return g;
    }

    public static unsafe std.ar* wa(Game* b) {
        return (std.ar*)((nint)b + 24);
    }

    /// <summary>
    /// Element count from (last - first) / 16 using the pointers at offsets 4 and 8. A null first
    /// pointer means no storage was ever allocated and gives 0. Example: a 48-byte span holds 3
    /// elements.
    /// </summary>
    public static unsafe uint wf(std.ay* b) {
        uint first = (uint)(*(int*)((nint)b + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = ((*(int*)((nint)b + 8) - (int)(first)) >> 4);
        }
        return (uint)count;
    }

    public static unsafe std.ba* wh(std.ba* b) {
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
        return b;
    }

    /// <summary>
    /// Destroys the elements in [first, last) through aau before freeing the block, then zeroes all
    /// three pointers so the vector is empty and a second call does nothing.
    /// </summary>
    public static unsafe void wi(std.ba* b) {
        uint first = (uint)(*(int*)((nint)b + 4));
        if (first != 0u) {
            std._Nonscalar_ptr_iterator_tag tag, defaultTag;
            tag = defaultTag;
            aau((std.at*)first, (std.at*)*(int*)((nint)b + 8), (std.az*)b, tag);
            delete((void*)*(int*)((nint)b + 4));
        }
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
    }

    public static unsafe void wl(std.ba* b) {
        uint first = (uint)(*(int*)((nint)b + 4));
        if (first != 0u) {
            std._Nonscalar_ptr_iterator_tag tag, defaultTag;
            tag = defaultTag;
            aau((std.at*)first, (std.at*)*(int*)((nint)b + 8), (std.az*)b, tag);
            delete((void*)*(int*)((nint)b + 4));
        }
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
    }

    /// <summary>
    /// An empty list starts with its own node from xt at offset 4 and a size of 0.
    /// </summary>
    public static unsafe std.au* wm(std.au* b) {
        *(int*)((nint)b + 4) = (int)xt(b);
        *(int*)((nint)b + 8) = 0;
        return b;
    }

    public static unsafe void wn(std.au* b) {
        zd(b);
        delete((void*)*(int*)((nint)b + 4));
        *(int*)((nint)b + 4) = 0;
    }

    public static unsafe std.be._Node* xt(std.au* b) {
        std.be._Node* node = zh((std.bk*)b, 1u);
        *(int*)node = (int)node;
        *(int*)((nint)node + 4) = (int)node;
        return node;
    }

    public static unsafe void zd(std.au* b) {
        std.be._Node* head = (std.be._Node*)*(int*)((nint)b + 4);
        std.be._Node* node = (std.be._Node*)*(int*)head;
        *(int*)head = (int)head;
        *(int*)((nint)head + 4) = (int)head;
        *(int*)((nint)b + 8) = 0;
        while (node != head) {
            std.be._Node* next = (std.be._Node*)*(int*)node;
            delete(node);
            node = next;
        }
    }

    public static unsafe std.au.const_iterator* wp(std.au* b, std.au.const_iterator* g) {
        *(int*)g = *(int*)((nint)b + 4);
        return g;
    }

    public static unsafe std.ar.iterator* ws(std.ar* b, std.ar.iterator* g) {
        *(int*)g = *(int*)((nint)b + 4);
        return g;
    }

    public static unsafe std.at* wt(std.at* b) {
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
        return b;
    }

    /// <summary>
    /// Copy constructor: buys room for _Right's size through yd and copies the pointers; an empty
    /// _Right leaves b empty.
    /// </summary>
    public static unsafe std.at* wt(std.at* b, std.at* _Right) {
        if (yd(b, yb(_Right))) {
            std.at.const_iterator first, last;
            *(int*)((nint)b + 8) = (int)abk(b, *xz(_Right, &first), *ya(_Right, &last), (BattleTile**)*(int*)((nint)b + 4));
        }
        return b;
    }

    public static unsafe void wu(std.at* b) {
        uint first = (uint)(*(int*)((nint)b + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
    }

    /// <summary>
    /// Count of 4-byte elements: (last - first) &gt;&gt; 2, or 0 when nothing is allocated.
    /// Example: a span of 12 bytes gives 3.
    /// </summary>
    public static unsafe uint wx(std.bc* b) {
        uint first = (uint)(*(int*)((nint)b + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = ((*(int*)((nint)b + 8) - (int)(first)) >> 2);
        }
        return (uint)count;
    }

    public static unsafe CharacterData** wz(std.ar.iterator* b) {
        return (CharacterData**)(*(int*)b + 8);
    }

    public static unsafe bool xb(std.ar.const_iterator* b, std.ar.const_iterator* _Right) {
        if (*(int*)b != *(int*)_Right)
            return 1 != 0;
        return (byte)0 != 0;
    }

    public static unsafe BattleObj** xc(std.au.const_iterator* b) {
        return (BattleObj**)(*(int*)b + 8);
    }

    public static unsafe bool xe(std.au.const_iterator* b, std.au.const_iterator* _Right) {
        if (*(int*)b != *(int*)_Right)
            return 1 != 0;
        return (byte)0 != 0;
    }

    public static unsafe std.ay.const_iterator* xf(std.ay* b, std.ay.const_iterator* g) {
        *(int*)g = *(int*)((nint)b + 4);
        return g;
    }

    /// <summary>
    /// Uses the end-of-storage pointer at offset 12, so this returns capacity, not size. Example: a
    /// 64-byte block gives 4 even if no element has been built.
    /// </summary>
    public static unsafe uint xg(std.ba* b) {
        uint first = (uint)(*(int*)((nint)b + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = ((*(int*)((nint)b + 12) - (int)(first)) >> 4);
        }
        return (uint)count;
    }

    public static unsafe std.ba.iterator* xh(std.ba* b, std.ba.iterator* g) {
        *(int*)g = *(int*)((nint)b + 4);
        return g;
    }

    public static unsafe std.ba.iterator* xi(std.ba* b, std.ba.iterator* g) {
        *(int*)g = *(int*)((nint)b + 8);
        return g;
    }

    public static unsafe uint xj(std.ba* b) {
        uint first = (uint)(*(int*)((nint)b + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = ((*(int*)((nint)b + 8) - (int)(first)) >> 4);
        }
        return (uint)count;
    }

    /// <summary>
    /// Zeroes the three pointers before doing anything else, so the vector is always empty if
    /// allocation stops early. A capacity of 0 allocates nothing and returns false. Above 268435455
    /// elements, capacity times 16 would exceed 32 bits, so yz is called first. On success first
    /// and last both point at the new block and end = first + capacity*16.
    /// </summary>
    public static unsafe bool xl(std.ba* b, uint _Capacity) {
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
        if (_Capacity == 0u) {
            return (byte)0 != 0;
        }
        if (268435455u < _Capacity) {
            yz(b);
        }
        int buffer;
        uint byteCount = _Capacity * 16u;
        buffer = (int)@new(byteCount);
        *(int*)((nint)b + 4) = buffer;
        *(int*)((nint)b + 8) = buffer;
        *(int*)((nint)b + 12) = (int)(byteCount) + buffer;
        return 1 != 0;
    }

    public static unsafe void yz(std.ba* b) {
        throw new System.ArgumentException("vector<T> too long");
    }

    public static unsafe void xm(std.ba* b) {
        uint first = (uint)(*(int*)((nint)b + 4));
        if (first != 0u) {
            std._Nonscalar_ptr_iterator_tag tag, defaultTag;
            tag = defaultTag;
            aau((std.at*)first, (std.at*)*(int*)((nint)b + 8), (std.az*)b, tag);
            delete((void*)*(int*)((nint)b + 4));
        }
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
    }

    /// <summary>
    /// Fills _Count 16-byte slots starting at _Ptr with copies of _Val and returns the slot just
    /// past the last one. Example: _Count 3 returns _Ptr + 48.
    /// </summary>
    public static unsafe std.at* xn(std.ba* b, std.at* _Ptr, uint _Count, std.at* _Val) {
        std._Nonscalar_ptr_iterator_tag tag, defaultTag;
        tag = defaultTag;
        abq(_Ptr, _Count, _Val, (std.az*)b, tag);
        return (std.at*)((_Count << 4) + (uint)_Ptr);
    }

    public static unsafe std.bd* xo(std.bd* b, std.az* _Al) {
        return b;
    }

    public static unsafe std.az* xp(std.az* b) {
        return b;
    }

    public static unsafe std.be._Node** xq(std.be._Node* _Pnode) {
        return (std.be._Node**)_Pnode;
    }

    public static unsafe BattleObj** xr(std.be._Node* _Pnode) {
        return (BattleObj**)((nint)_Pnode + 8);
    }

    public static unsafe std.au.iterator* wp(std.au* b, std.au.iterator* g) {
        *(int*)g = *(int*)((nint)b + 4);
        return g;
    }

    public static unsafe void xu(std.au* b) {
        zd(b);
        delete((void*)*(int*)((nint)b + 4));
        *(int*)((nint)b + 4) = 0;
    }

    public static unsafe std.bf* xv(std.bf* b, std.bb* _Al) {
        return b;
    }

    public static unsafe std.bb* xw(std.bb* b) {
        return b;
    }

    public static unsafe std.bg._Node** xx(std.bg._Node* _Pnode) {
        return (std.bg._Node**)_Pnode;
    }

    /// <summary>
    /// Capacity in 4-byte slots, taken from the end-of-storage pointer at offset 12.
    /// </summary>
    public static unsafe uint xy(std.at* b) {
        uint first = (uint)(*(int*)((nint)b + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = ((*(int*)((nint)b + 12) - (int)(first)) >> 2);
        }
        return (uint)count;
    }

    public static unsafe std.at.iterator* xz(std.at* b, std.at.iterator* g) {
        *(int*)g = *(int*)((nint)b + 4);
        return g;
    }

    public static unsafe std.at.iterator* ya(std.at* b, std.at.iterator* g) {
        *(int*)g = *(int*)((nint)b + 8);
        return g;
    }

    public static unsafe uint yb(std.at* b) {
        uint first = (uint)(*(int*)((nint)b + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = ((*(int*)((nint)b + 8) - (int)(first)) >> 2);
        }
        return (uint)count;
    }

    /// <summary>
    /// Same steps as xl for 4-byte elements. The limit 1073741823 keeps capacity*4 inside 32 bits,
    /// and zo is called above it. An empty request returns false and leaves all three pointers
    /// zero.
    /// </summary>
    public static unsafe bool yd(std.at* b, uint _Capacity) {
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
        if (_Capacity == 0u) {
            return (byte)0 != 0;
        }
        if (1073741823u < _Capacity) {
            zo(b);
        }
        int buffer;
        uint byteCount = _Capacity * 4u;
        buffer = (int)@new(byteCount);
        *(int*)((nint)b + 4) = buffer;
        *(int*)((nint)b + 8) = buffer;
        *(int*)((nint)b + 12) = (int)(byteCount) + buffer;
        return 1 != 0;
    }

    public static unsafe void zo(std.at* b) {
        throw new System.ArgumentException("vector<T> too long");
    }

    public static unsafe void ye(std.at* b) {
        uint first = (uint)(*(int*)((nint)b + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
    }

    /// <summary>
    /// Fills _Count pointer slots with _Val and returns the slot just past the last one. Example:
    /// _Count 5 returns _Ptr + 20.
    /// </summary>
    public static unsafe BattleTile** yf(std.at* b, BattleTile** _Ptr, uint _Count, BattleTile** _Val) {
        std._Scalar_ptr_iterator_tag tag, defaultTag;
        tag = defaultTag;
        abs(_Ptr, _Count, _Val, (std.w*)b, tag);
        return (BattleTile**)((_Count << 2) + (uint)_Ptr);
    }

    public static unsafe std.bh* yg(std.bh* b, std.w* _Al) {
        return b;
    }

    public static unsafe std.w* ud(std.w* b) {
        return b;
    }

    public static unsafe std.bc.const_iterator* yh(std.bc* b, std.bc.const_iterator* g) {
        *(int*)g = *(int*)((nint)b + 4);
        return g;
    }

    public static unsafe std.ar.iterator* yi(std.ar.iterator* b, std.bg._Node* _Pnode) {
        *(int*)b = (int)_Pnode;
        return b;
    }

    public static unsafe CharacterData** yj(std.ar.const_iterator* b) {
        return (CharacterData**)(*(int*)b + 8);
    }

    public static unsafe bool yl(std.ar.const_iterator* b, std.ar.const_iterator* _Right) {
        return *(int*)b == *(int*)_Right;
    }

    public static unsafe std.au.const_iterator* ym(std.au.const_iterator* b, std.be._Node* _Pnode) {
        *(int*)b = (int)_Pnode;
        return b;
    }

    public static unsafe bool yn(std.au.const_iterator* b, std.au.const_iterator* _Right) {
        return *(int*)b == *(int*)_Right;
    }

    public static unsafe std.bc* yo(std.ay.const_iterator* b) {
        return (std.bc*)*(int*)b;
    }

    public static unsafe std.at* yq(std.ba.iterator* b) {
        return (std.at*)*(int*)b;
    }

    public static unsafe BattleTile** ys(std.at.iterator* b) {
        return (BattleTile**)*(int*)b;
    }

    public static unsafe SiteTile** yu(std.bc.const_iterator* b) {
        return (SiteTile**)*(int*)b;
    }

    public static unsafe uint yw(std.ba* b) {
        return 268435455u;
    }

    public static unsafe void yx(std.ba* b, std.at* _First, std.at* _Last) {
        std._Nonscalar_ptr_iterator_tag tag, defaultTag;
        tag = defaultTag;
        aau(_First, _Last, (std.az*)b, tag);
    }

    public static unsafe std.az* xp(std.az* b, std.az* __unnamed000) {
        return b;
    }

    public static unsafe void za(std.az* b, std.at* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }

    public static unsafe std.at* zb(std.az* b, uint _Count) {
        return (std.at*)@new(_Count * 16u);
    }

    public static unsafe std.be._Node** zc(std.be._Node* _Pnode) {
        return (std.be._Node**)((nint)_Pnode + 4);
    }

    public static unsafe std.bj* zf(std.bj* b, std.bb* _Al) {
        return b;
    }

    public static unsafe std.bb* xw(std.bb* b, std.bb* __unnamed000) {
        return b;
    }

    public static unsafe void zg(std.bk* b, std.be._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }

    public static unsafe std.be._Node* zh(std.bk* b, uint _Count) {
        return (std.be._Node*)@new(_Count * 12u);
    }

    public static unsafe void zi(std.bl* b, std.be._Node** _Ptr, std.be._Node** _Val) {
        if (_Ptr != null) {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    public static unsafe void zj(std.bl* b, std.be._Node** _Ptr) {

    }

    public static unsafe CharacterData** zk(std.bg._Node* _Pnode) {
        return (CharacterData**)((nint)_Pnode + 8);
    }

    public static unsafe uint zl(std.at* b) {
        return 1073741823u;
    }

    public static unsafe void zm(std.at* b, BattleTile** _First, BattleTile** _Last) {

    }

    public static unsafe void zp(std.w* b, BattleTile** _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }

    public static unsafe BattleTile** zq(std.w* b, uint _Count) {
        return (BattleTile**)@new(_Count << 2);
    }

    public static unsafe std.ar.const_iterator* zr(std.ar.const_iterator* b, std.bg._Node* _Pnode) {
        *(int*)b = (int)_Pnode;
        return b;
    }

    public static unsafe std.be._Node* zs(std.au.const_iterator* b) {
        return (std.be._Node*)*(int*)b;
    }

    public static unsafe std.ay.const_iterator* zt(std.ay.const_iterator* b, std.bc* _Ptr) {
        *(int*)b = (int)_Ptr;
        return b;
    }

    /// <summary>
    /// Advances by _Off whole 16-byte elements; a negative _Off moves backward. Nothing checks the
    /// range.
    /// </summary>
    public static unsafe std.ay.const_iterator* zu(std.ay.const_iterator* b, int _Off) {
        *(int*)b = *(int*)b + _Off * 16;
        return b;
    }

    public static unsafe std.ba.iterator* zv(std.ba.iterator* b, std.at* _Ptr) {
        *(int*)b = (int)_Ptr;
        return b;
    }

    public static unsafe std.ba.iterator* zw(std.ba.iterator* b, int _Off) {
        *(int*)b = *(int*)b + _Off * 16;
        return b;
    }

    public static unsafe std.at* zy(std.ba.const_iterator* b) {
        return (std.at*)*(int*)b;
    }

    public static unsafe std.au.iterator* zz(std.au.iterator* b, std.be._Node* _Pnode) {
        *(int*)b = (int)_Pnode;
        return b;
    }

    public static unsafe std.at.iterator* aaa(std.at.iterator* b, BattleTile** _Ptr) {
        *(int*)b = (int)_Ptr;
        return b;
    }

    /// <summary>
    /// Steps in 4-byte pointer slots, so an _Off of 3 moves 12 bytes.
    /// </summary>
    public static unsafe std.at.iterator* aab(std.at.iterator* b, int _Off) {
        *(int*)b = *(int*)b + (_Off << 2);
        return b;
    }

    public static unsafe BattleTile** aad(std.at.const_iterator* b) {
        return (BattleTile**)*(int*)b;
    }

    public static unsafe std.bc.const_iterator* aae(std.bc.const_iterator* b, SiteTile** _Ptr) {
        *(int*)b = (int)_Ptr;
        return b;
    }

    public static unsafe std.bc.const_iterator* aaf(std.bc.const_iterator* b, int _Off) {
        *(int*)b = *(int*)b + (_Off << 2);
        return b;
    }

    public static unsafe uint aag(std.az* b) {
        return 268435455u;
    }

    public static unsafe uint aah(std.au* b) {
        return 1073741823u;
    }

    public static unsafe std.be* aai(std.be* b, std.bb* _Al) {
        return b;
    }

    public static unsafe void aaj(std.bk* b, std.be._Node* _Ptr) {

    }

    public static unsafe std.ba.const_iterator* aak(std.ba.const_iterator* b, std.at* _Ptr) {
        *(int*)b = (int)_Ptr;
        return b;
    }

    /// <summary>
    /// Distance in 16-byte elements. The &gt;&gt; binds after the subtraction, so a negative byte
    /// difference gives a negative element count.
    /// </summary>
    public static unsafe int aal(std.ba.const_iterator* b, std.ba.const_iterator* _Right) {
        return *(int*)b - *(int*)_Right >> 4;
    }

    public static unsafe std.at.const_iterator* aam(std.at.const_iterator* b, BattleTile** _Ptr) {
        *(int*)b = (int)_Ptr;
        return b;
    }

    public static unsafe int aan(std.at.const_iterator* b, std.at.const_iterator* _Right) {
        return *(int*)b - *(int*)_Right >> 2;
    }

    public static unsafe std.be._Node* aao(std.be._Node* b, std.be._Node* _Nextarg, std.be._Node* _Prevarg, BattleObj** _Myvalarg) {
        *(int*)b = (int)_Nextarg;
        *(int*)((nint)b + 4) = (int)_Prevarg;
        *(int*)((nint)b + 8) = *(int*)_Myvalarg;
        return b;
    }

    public static unsafe uint aap(std.bb* b) {
        return 1073741823u;
    }

    public static unsafe std.at.const_iterator* xz(std.at* b, std.at.const_iterator* g) {
        *(int*)g = *(int*)((nint)b + 4);
        return g;
    }

    public static unsafe std.at.const_iterator* ya(std.at* b, std.at.const_iterator* g) {
        *(int*)g = *(int*)((nint)b + 8);
        return g;
    }

    public static unsafe std.d* aaq(std.d* b, int _Val1, int _Val2) {
        *(int*)b = _Val1;
        *(int*)((nint)b + 4) = _Val2;
        return b;
    }

    /// <summary>
    /// True only when the whole stored string, from position 0 for its full length at offset 20,
    /// compares equal to the entire C string _Right. A prefix match alone is not enough.
    /// </summary>
    public static unsafe bool aar(std.c* _Left, sbyte* _Right) {
        uint rightLength = strlen(_Right);
        if (abl(_Left, 0u, (uint)(*(int*)((nint)_Left + 20)), _Right, rightLength) == 0)
            return 1 != 0;
        return (byte)0 != 0;
    }

    public static unsafe void aas(std.at* _First, uint _Count, std.at* _Val, std.az* _Al) {
        std._Nonscalar_ptr_iterator_tag tag, defaultTag;
        tag = defaultTag;
        abq(_First, _Count, _Val, _Al, tag);
    }
}
