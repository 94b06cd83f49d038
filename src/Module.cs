internal partial class Module {
    /// <summary>
    /// Copies one byte from _Right into _Left; both must point at valid storage, and no terminator
    /// is added.
    /// </summary>
    public static unsafe void CharAssign(sbyte* _Left, sbyte* _Right) {
        *_Left = *_Right;
    }

    /// <summary>
    /// strlen counts bytes up to the first zero byte and leaves that terminator out, so an empty
    /// string gives 0. _First must be zero-terminated.
    /// </summary>
    public static unsafe uint CharLength(sbyte* _First) {
        return strlen(_First);
    }

    /// <summary>
    /// memmove copes with overlapping ranges, and StringAssign relies on that when it shifts part
    /// of a string to its own front. The result is _First1, cast back to a char pointer.
    /// </summary>
    public static unsafe sbyte* CharMove(sbyte* _First1, sbyte* _First2, uint _Count) {
        return (sbyte*)memmove(_First1, _First2, _Count);
    }

    /// <summary>
    /// Placement form: no memory is obtained. The caller's _Where comes back unchanged, so an
    /// object can be built in storage the caller already owns.
    /// </summary>
    public static unsafe void* @new(uint __unnamed000, void* _Where) {
        return _Where;
    }

    public static unsafe void delete(void* __unnamed000, void* __unnamed001) {

    }

    /// <summary>
    /// Copies nothing from the argument and returns self, so an assignment on this type can still
    /// be chained.
    /// </summary>
    public static unsafe std.a* st(std.a* self, std.a* __unnamed000) {
        return self;
    }

    /// <summary>
    /// Returns the character data of the string stored at byte offset 12 of the logic_error object,
    /// through the same short-or-heap rule as StringPtr.
    /// </summary>
    public static unsafe sbyte* LogicErrorWhat(std.logic_error* self) {
        // The string is embedded 12 bytes into the error object. The result points into that
        // string, so it is valid only while self is alive and the string is not reassigned.
        return StringPtr((std.String*)((nint)self + 12));
    }

    /// <summary>
    /// Transfers the single handle from _Right to self and zeroes _Right, so only self owns it
    /// afterwards; calling it twice in a row leaves self holding zero.
    /// </summary>
    public static unsafe std._Timevec* TimevecConstruct(std._Timevec* self, std._Timevec* _Right) {
        *(int*)self = *(int*)_Right;
        *(int*)_Right = 0;
        // Example: if _Right holds 7, self ends with 7 and _Right with 0. Whatever value self held
        // before is overwritten.
        return self;
    }

    /// <summary>
    /// Same transfer as TimevecConstruct: the handle moves to self and _Right is left at zero, so
    /// the source must not release it again.
    /// </summary>
    public static unsafe std._Timevec* TimevecAssign(std._Timevec* self, std._Timevec* _Right) {
        *(int*)self = *(int*)_Right;
        *(int*)_Right = 0;
        // Returns self so that assignments can be chained, as with the = operator.
        return self;
    }

    /// <summary>
    /// Counts one more reference to the locale implementation at that address, stopping at
    /// uint.MaxValue.
    /// </summary>
    public static unsafe void LocaleIncref(int implementation) {
        // The reference count is the uint stored 4 bytes into the implementation object, reached
        // by widening the int handle to an address.
        uint* references = (uint*)((nint)implementation + 4);
        // Saturating count: a value already at uint.MaxValue stays there, so it cannot wrap round
        // to 0.
        if (*references < uint.MaxValue) {
            *references = *references + 1u;
        }
    }

    /// <summary>
    /// Copies the implementation handle and passes it to LocaleIncref before returning, so self and
    /// _Right both hold it afterwards.
    /// </summary>
    public static unsafe std.locale* LocaleConstruct(std.locale* self, std.locale* _Right) {
        // Only the 4-byte handle at offset 0 is shared; the implementation it refers to is not
        // copied.
        int implementation = *(int*)_Right;
        *(int*)self = implementation;
        // The count is raised after the handle is copied, so that self and _Right both count as
        // holders of the same implementation.
        LocaleIncref(implementation);
        return self;
    }

    /// <summary>
    /// Offset 8 of a BattleObj holds the tile address as a 32-bit value. The result is that
    /// pointer, not a copy of the tile.
    /// </summary>
    public static unsafe BattleTile* BattleObjTile(BattleObj* self) {
        return (BattleTile*)*(int*)((nint)self + 8);
    }

    /// <summary>
    /// Stores the three raw pointers in order: targeting range at offset 0, effect range at 4,
    /// effect at 8. The Action takes them as they are and ActionDestruct later frees all three, so
    /// each must be a separate heap object that nothing else frees.
    /// </summary>
    public static unsafe Action* ActionConstruct(Action* self, Targeter* pTargetingRange, Targeter* pEffectRange_, Effect* pEffect) {
        *(int*)self = (int)pTargetingRange;
        *(int*)((nint)self + 4) = (int)pEffectRange_;
        *(int*)((nint)self + 8) = (int)pEffect;
        return self;
    }

    /// <summary>
    /// Tears down the three parts stored by ActionConstruct, in slot order: targeting range, effect
    /// range, effect. Each slot is tested for zero first, so a missing part is skipped rather than
    /// destroyed. The slots are not zeroed afterwards, so an Action must be destroyed only once.
    /// </summary>
    public static unsafe void ActionDestruct(Action* self) {
        Effect* effect;
        uint effectAddress;
        Targeter* effectRange;
        uint effectRangeAddress;
        Targeter* targetingRange;
        // Offset 0 holds the targeting range; zero means none was given.
        uint targetingRangeAddress = (uint)(*(int*)self);
        if (targetingRangeAddress != 0u) {
            targetingRange = (Targeter*)targetingRangeAddress;
            // The teardown runs before delete, so the object is still intact while it is being
            // destroyed.
            TargeterDestruct(targetingRange);
            delete(targetingRange);
        }

        // Offset 4 holds the effect range, handled the same way as the targeting range.
        effectRangeAddress = (uint)(*(int*)((nint)self + 4));
        if (effectRangeAddress != 0u) {
            effectRange = (Targeter*)effectRangeAddress;
            TargeterDestruct(effectRange);
            delete(effectRange);
        }

        // Offset 8 holds the effect, which goes through EffectDestruct instead of the Targeter
        // teardown.
        effectAddress = (uint)(*(int*)((nint)self + 8));
        if (effectAddress != 0u) {
            effect = (Effect*)effectAddress;
            EffectDestruct(effect);
            delete(effect);
        }
    }

    /// <summary>
    /// Runs the Targeter teardown and frees the memory only when bit 0 of flags is set. With flags
    /// even the object is destroyed in place and its storage stays with the caller.
    /// </summary>
    public static unsafe void* TargeterDeletingDestruct(Targeter* self, uint flags) {
        // The teardown runs whatever the flags are, so destroying in place and destroying with
        // delete do the same cleanup.
        TargeterDestruct(self);
        if ((flags & 1u) != 0u) {
            delete(self);
        }
        // The same address is returned in both cases. After a delete it must not be dereferenced.
        return self;
    }

    /// <summary>
    /// Same flag rule as TargeterDeletingDestruct, for an Effect: EffectDestruct always runs,
    /// delete only when bit 0 of flags is set.
    /// </summary>
    public static unsafe void* EffectDeletingDestruct(Effect* self, uint flags) {
        EffectDestruct(self);
        if ((flags & 1u) != 0u) {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// The body is empty, so for a Targeter both ActionDestruct and TargeterDeletingDestruct come
    /// down to the delete alone.
    /// </summary>
    public static unsafe void TargeterDestruct(Targeter* self) {

    }

    /// <summary>
    /// The body is empty, so freeing an Effect through ActionDestruct or EffectDeletingDestruct
    /// comes down to the delete alone.
    /// </summary>
    public static unsafe void EffectDestruct(Effect* self) {

    }

    /// <summary>
    /// Puts self into the empty short state first (capacity 15, length 0, terminator at offset 4),
    /// then copies all of _Right through StringAssign. uint.MaxValue as the count means "to the end
    /// of _Right".
    /// </summary>
    public static unsafe std.String* StringConstruct(std.String* self, std.String* _Right) {
        *(int*)((nint)self + 24) = 15;
        *(int*)((nint)self + 20) = 0;
        *(sbyte*)((nint)self + 4) = 0;
        // StringAssign clips uint.MaxValue to the length of _Right, so the whole source is copied.
        // If self needs more room, the pointer overload grows it from this short start.
        StringAssign(self, _Right, 0u, uint.MaxValue);
        return self;
    }

    /// <summary>
    /// A capacity of 16 or more means offset 4 holds a heap pointer to free; a short string keeps
    /// its characters inline and has nothing to free. The reset afterwards leaves the same state as
    /// a fresh object, so a second call frees nothing.
    /// </summary>
    public static unsafe void StringDestruct(std.String* self) {
        if (16u <= (uint)(*(int*)((nint)self + 24))) {
            delete((void*)*(int*)((nint)self + 4));
        }
        *(int*)((nint)self + 24) = 15;
        *(int*)((nint)self + 20) = 0;
        *(sbyte*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Offset 20 holds the character count, not counting the terminator.
    /// </summary>
    public static unsafe uint StringLength(std.String* self) {
        return (uint)(*(int*)((nint)self + 20));
    }

    /// <summary>
    /// Clear frees every element node first. Only then is the head node itself freed and its slot
    /// zeroed. Clear reads the head, so after this the list cannot be cleared or used again until
    /// it gets a new head.
    /// </summary>
    public static unsafe void BattleTileListDestruct(std.BattleTileList* self) {
        BattleTileListClear(self);
        delete((void*)*(int*)((nint)self + 4));
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// The length comes from strlen, so _Ptr must be zero-terminated, and an embedded zero byte
    /// ends the copy early.
    /// </summary>
    public static unsafe std.String* StringAssign(std.String* self, sbyte* _Ptr) {
        uint length = strlen(_Ptr);
        return StringAssign(self, _Ptr, length);
    }

    /// <summary>
    /// Characters from inside self are taken through the other overload. Otherwise a count above
    /// the capacity buys a heap buffer of count + 1 bytes and frees the old heap buffer, if any.
    /// </summary>
    public static unsafe std.String* StringAssign(std.String* self, sbyte* _Ptr, uint _Count) {
        // A source inside self is passed to the String overload as an offset and a count, which
        // shifts the characters in place. Growing the buffer first would free the very bytes being
        // copied.
        if (StringInside(self, _Ptr)) {
            // Example: self holds five characters inline, _Ptr is StringPtr(self)+2 and _Count is
            // 3. The offset is 2, and the last three characters move to the front.
            return StringAssign(self, self, (uint)(_Ptr - StringPtr(self)), _Count);
        }
        // Storage only grows: a count at or below the current capacity reuses the current storage,
        // whether short or heap.
        if ((uint)(*(int*)((nint)self + 24)) < _Count) {
            // One extra byte holds the terminator written below. Example: a count of 20 on
            // capacity 15 gets 21 bytes, and the capacity becomes 20.
            int buffer = (int)@new(_Count + 1u);
            // The old buffer is freed only if it was heap storage, since the inline area is part
            // of self.
            if (16u <= (uint)(*(int*)((nint)self + 24))) {
                delete((void*)*(int*)((nint)self + 4));
            }
            *(int*)((nint)self + 4) = buffer;
            *(int*)((nint)self + 24) = (int)_Count;
        }
        // The bytes are copied before the length and terminator are set, so StringPtr still picks
        // the storage chosen above. Example: count 3 writes 3 bytes, length 3, and a zero at
        // position 3.
        CharMove(StringPtr(self), _Ptr, _Count);
        *(int*)((nint)self + 20) = (int)_Count;
        *(sbyte*)((nint)StringPtr(self) + _Count) = 0;
        return self;
    }

    /// <summary>
    /// Takes up to _Count characters of _Right from _Off; uint.MaxValue takes the rest. An offset
    /// past the length goes to _Xran. When _Right is self, only that part of self is kept.
    /// </summary>
    public static unsafe std.String* StringAssign(std.String* self, std.String* _Right, uint _Off, uint _Count) {
        // The offset check and the count below use the length of _Right before anything in self is
        // changed.
        uint length = StringLength(_Right);
        // An offset equal to the length is allowed and gives an empty result; only a larger offset
        // goes to _Xran.
        if (length < _Off) {
            _Xran((std._String_base*)_Right);
        }
        // This is the number of characters available from _Off, and the smaller of it and _Count
        // is used. Example: length 10 and _Off 3 with _Count uint.MaxValue gives 7; with _Count 4
        // it gives 4.
        uint count = length - _Off;
        if (_Count < count) {
            count = _Count;
        }
        // Different strings go through the pointer overload, which can grow self and writes the
        // terminator itself.
        if (self != _Right) {
            return StringAssign(self, StringPtr(_Right) + _Off, count);
        }
        // When the source is self, the kept part moves to the front through memmove, which copes
        // with the overlap. No allocation is needed, because count never exceeds the current
        // length.
        CharMove(StringPtr(self), StringPtr(self) + _Off, count);
        *(int*)((nint)self + 20) = (int)count;
        *(sbyte*)((nint)StringPtr(self) + count) = 0;
        return self;
    }

    /// <summary>
    /// A capacity of 16 or more means offset 4 holds a pointer to heap storage; otherwise the
    /// characters are stored inline starting at offset 4. Example: capacity 15 returns self+4,
    /// capacity 31 returns the pointer read from self+4.
    /// </summary>
    public static unsafe sbyte* StringPtr(std.String* self) {
        nint data;
        // Capacities 15 and below keep the characters inline. The inline area at offset 4 is 16
        // bytes, which gives room for 15 characters plus the terminator.
        if (16u <= (uint)(*(int*)((nint)self + 24))) {
            data = *(int*)((nint)self + 4);
        } else {
            data = (nint)self + 4;
        }
        return (sbyte*)data;
    }

    /// <summary>
    /// This value object holds no state here: nothing is written and self is returned.
    /// </summary>
    public static unsafe std.StringVal* StringValConstruct(std.StringVal* self, std.CharAllocator* _Al) {
        return self;
    }

    /// <summary>
    /// The allocator copy holds no state: the source is ignored and self is returned.
    /// </summary>
    public static unsafe std.CharAllocator* CharAllocatorConstruct(std.CharAllocator* self, std.CharAllocator* __unnamed000) {
        return self;
    }

    /// <summary>
    /// The iterator receives the node pointer stored at offset 4 of the list, the same node that
    /// BattleTileListClear treats as the head.
    /// </summary>
    public static unsafe std.BattleTileList.const_iterator* BattleTileListBegin(std.BattleTileList* self, std.BattleTileList.const_iterator* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Same steps as BattleTileListDestruct: clear the nodes, free the head, zero the slot.
    /// </summary>
    public static unsafe void BattleTileListTidy(std.BattleTileList* self) {
        BattleTileListClear(self);
        delete((void*)*(int*)((nint)self + 4));
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// A new head node from BattleTileListNodeAllocatorAllocate whose next and prev point at
    /// itself.
    /// </summary>
    public static unsafe std.BattleTileListNodeBase._Node* BattleTileListBuyNode(std.BattleTileList* self) {
        // Gets room for one 12-byte node: next at offset 0, prev at 4, value at 8. Only the two
        // links are written here; the value slot is left as allocated.
        std.BattleTileListNodeBase._Node* node = BattleTileListNodeAllocatorAllocate((std.BattleTileListNodeAllocator*)self, 1u);
        *(int*)node = (int)node;
        *(int*)((nint)node + 4) = (int)node;
        return node;
    }

    /// <summary>
    /// Frees every node but the head, links the head to itself and sets the size to 0.
    /// </summary>
    public static unsafe void BattleTileListClear(std.BattleTileList* self) {
        // Offset 4 holds the head, and the head's next link at offset 0 is the first element.
        std.BattleTileListNodeBase._Node* head = (std.BattleTileListNodeBase._Node*)*(int*)((nint)self + 4);
        // The chain is taken before the head is relinked, so it can still be walked after the list
        // already reads as empty.
        std.BattleTileListNodeBase._Node* node = (std.BattleTileListNodeBase._Node*)*(int*)head;
        *(int*)head = (int)head;
        *(int*)((nint)head + 4) = (int)head;
        *(int*)((nint)self + 8) = 0;
        // The loop stops when it comes back to the head, because the last node's next link points
        // at it; the head itself is not freed here. On an empty list the first node is the head,
        // and nothing is freed.
        while (node != head) {
            // next is read before delete, because the node's memory is gone afterwards.
            std.BattleTileListNodeBase._Node* next = (std.BattleTileListNodeBase._Node*)*(int*)node;
            delete(node);
            node = next;
        }
    }

    /// <summary>
    /// Holds no state: the allocator is not read and self is returned.
    /// </summary>
    public static unsafe std.BattleTileListPtrBase* BattleTileListPtrBaseConstruct(std.BattleTileListPtrBase* self, std.BattleTileAllocator* _Al) {
        return self;
    }

    /// <summary>
    /// Copying this allocator copies nothing; self is returned.
    /// </summary>
    public static unsafe std.BattleTileAllocator* BattleTileAllocatorConstruct(std.BattleTileAllocator* self, std.BattleTileAllocator* __unnamed000) {
        return self;
    }

    /// <summary>
    /// Same short-or-heap choice as StringPtr. The assign, construct and destruct paths all write a
    /// zero after the last character, so the result can be handed to strlen.
    /// </summary>
    public static unsafe sbyte* StringCStr(std.String* self) {
        nint data;
        if (16u <= (uint)(*(int*)((nint)self + 24))) {
            data = *(int*)((nint)self + 4);
        } else {
            data = (nint)self + 4;
        }
        return (sbyte*)data;
    }

    /// <summary>
    /// The size argument is not used; delete frees by address alone.
    /// </summary>
    public static unsafe void CharAllocatorDeallocate(std.CharAllocator* self, sbyte* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }

    /// <summary>
    /// The next link is stored at offset 0 of a node, so the node's address is also the address of
    /// its next slot.
    /// </summary>
    public static unsafe std.BattleTileListNodeBase._Node** BattleTileListNodeNext(std.BattleTileListNodeBase._Node* _Pnode) {
        return (std.BattleTileListNodeBase._Node**)_Pnode;
    }

    /// <summary>
    /// The prev link is stored 4 bytes into the node.
    /// </summary>
    public static unsafe std.BattleTileListNodeBase._Node** BattleTileListNodePrev(std.BattleTileListNodeBase._Node* _Pnode) {
        return (std.BattleTileListNodeBase._Node**)((nint)_Pnode + 4);
    }

    public static unsafe std.BattleTileListValBase* BattleTileListValBaseConstruct(std.BattleTileListValBase* self, std.BattleTileAllocator* _Al) {
        return self;
    }

    /// <summary>
    /// The count is ignored, as in CharAllocatorDeallocate.
    /// </summary>
    public static unsafe void BattleTileListNodeAllocatorDeallocate(std.BattleTileListNodeAllocator* self, std.BattleTileListNodeBase._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }

    public static unsafe std.BattleTileListNodeBase._Node* BattleTileListNodeAllocatorAllocate(std.BattleTileListNodeAllocator* self, uint _Count) {
        return (std.BattleTileListNodeBase._Node*)@new(_Count * 12u);
    }

    /// <summary>
    /// A null target is skipped; otherwise the 4-byte link value is copied into place.
    /// </summary>
    public static unsafe void BattleTileListNodePtrAllocatorConstructAt(std.BattleTileListNodePtrAllocator* self, std.BattleTileListNodeBase._Node** _Ptr, std.BattleTileListNodeBase._Node** _Val) {
        if (_Ptr != null) {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    /// <summary>
    /// Empty: a link is a plain pointer with nothing to tear down.
    /// </summary>
    public static unsafe void BattleTileListNodePtrAllocatorDestroyAt(std.BattleTileListNodePtrAllocator* self, std.BattleTileListNodeBase._Node** _Ptr) {

    }

    /// <summary>
    /// An iterator is just the node pointer, held in its first 4 bytes.
    /// </summary>
    public static unsafe std.BattleTileList.iterator* BattleTileListIteratorConstruct(std.BattleTileList.iterator* self, std.BattleTileListNodeBase._Node* _Pnode) {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Same layout as the mutable iterator: the node pointer in the first 4 bytes.
    /// </summary>
    public static unsafe std.BattleTileList.const_iterator* BattleTileListConstIteratorConstruct(std.BattleTileList.const_iterator* self, std.BattleTileListNodeBase._Node* _Pnode) {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// One below uint.MaxValue, so a string of this length plus its terminator byte still fits in a
    /// uint count.
    /// </summary>
    public static unsafe uint StringMaxSize(std.String* self) {
        return 4294967294u;
    }

    /// <summary>
    /// Reports whether _Ptr points into this string's current characters, from the first one up to
    /// but not including position start+length. Both ends use the same short-or-heap choice as
    /// StringPtr. A caller can use this to detect a source that overlaps the destination before the
    /// buffer changes.
    /// </summary>
    public static unsafe bool StringInside(std.String* self, sbyte* _Ptr) {
        std.String* storage;
        int start, first;
        uint capacity = (uint)(*(int*)((nint)self + 24));
        if (16u <= capacity) {
            // Both branches point storage at offset 4. What differs is whether first is read
            // through it (heap) or is that address itself (inline).
            storage = (std.String*)((nint)self + 4);
            first = *(int*)storage;
        } else {
            storage = (std.String*)((nint)self + 4);
            first = (int)storage;
        }
        // Lower bound: a pointer below the first character is outside the string.
        if (!((nuint)(nint)_Ptr < (uint)first)) {
            if (16u <= capacity) {
                start = *(int*)storage;
            } else {
                start = (int)storage;
            }
            // The upper bound is start plus length, so the terminator position counts as outside.
            // Example: data at 1000 with length 5 makes 1000 to 1004 inside and 1005 outside.
            if (!((uint)(*(int*)((nint)self + 20) + start) <= (nuint)(nint)_Ptr)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Holds no state: self is returned unchanged.
    /// </summary>
    public static unsafe std.BattleTileListNodeBase* BattleTileListNodeBaseConstruct(std.BattleTileListNodeBase* self, std.BattleTileAllocator* _Al) {
        return self;
    }

    /// <summary>
    /// Empty: a node has nothing to tear down before it is freed.
    /// </summary>
    public static unsafe void BattleTileListNodeAllocatorDestroyAt(std.BattleTileListNodeAllocator* self, std.BattleTileListNodeBase._Node* _Ptr) {

    }

    /// <summary>
    /// Allocates exactly _Count bytes. Callers add room for the terminator themselves, as
    /// StringAssign does with count + 1.
    /// </summary>
    public static unsafe sbyte* CharAllocatorAllocate(std.CharAllocator* self, uint _Count) {
        return (sbyte*)@new(_Count);
    }

    /// <summary>
    /// Reports the full uint range; StringMaxSize gives the tighter limit for strings.
    /// </summary>
    public static unsafe uint CharAllocatorMaxSize(std.CharAllocator* self) {
        return uint.MaxValue;
    }

    /// <summary>
    /// Forwards to the forward-iterator version. tag only picks that overload and carries no data.
    /// </summary>
    public static unsafe void BattleTileListInsert(std.BattleTileList* self, std.BattleTileList.iterator _Where, std.BattleTileList.const_iterator _First, std.BattleTileList.const_iterator _Last) {
        std.forward_iterator_tag tag;
        BattleTileListInsertForward(self, _Where, _First, _Last, tag);
    }

    /// <summary>
    /// Links a new node holding a copy of each value in [_First, _Last) before _Where, in order,
    /// and counts each one into the size at offset 8.
    /// </summary>
    public static unsafe void BattleTileListInsertForward(std.BattleTileList* self, std.BattleTileList.iterator _Where, std.BattleTileList.const_iterator _First, std.BattleTileList.const_iterator _Last, std.forward_iterator_tag __unnamed004) {
        // next is the node that _Where refers to. Each new node goes between it and its current
        // prev, so the inserted values keep their source order.
        std.BattleTileListNodeBase._Node* next = (std.BattleTileListNodeBase._Node*)*(int*)&_Where;
        while (BattleTileListConstIteratorNotEqual(&_First, &_Last)) {
            // prev is read again on each pass, so after the first insert it is the node just
            // added. Example: inserting X then Y before B in A,B gives A,X,B and then A,X,Y,B.
            std.BattleTileListNodeBase._Node* prev = (std.BattleTileListNodeBase._Node*)*(int*)((nint)next + 4);
            // The new node gets its links and a copy of the value pointer before either neighbour
            // points at it.
            std.BattleTileListNodeBase._Node* node = BattleTileListNodeConstruct(BattleTileListNodeAllocatorAllocate((std.BattleTileListNodeAllocator*)self, 1u), next, prev, BattleTileListConstIteratorValue(&_First));
            *(int*)((nint)next + 4) = (int)node;
            *(int*)prev = (int)node;
            *(int*)((nint)self + 8) = *(int*)((nint)self + 8) + 1;
            // Moves _First on by reading the next link at offset 0 of its current node.
            BattleTileListConstIteratorConstruct(&_First, (std.BattleTileListNodeBase._Node*)*(int*)BattleTileListConstIteratorNode(&_First));
        }
    }

    /// <summary>
    /// Holds no state: the source allocator is ignored and self is returned.
    /// </summary>
    public static unsafe std.BattleTileListNodePtrAllocator* BattleTileListNodePtrAllocatorConstruct(std.BattleTileListNodePtrAllocator* self, std.BattleTileAllocator* __unnamed000) {
        return self;
    }

    /// <summary>
    /// Same 12 bytes per node as BattleTileListNodeAllocatorAllocate; the second parameter is not
    /// read.
    /// </summary>
    public static unsafe std.BattleTileListNodeBase._Node* AllocateBattleTileListNodes(uint _Count, std.BattleTileListNodeBase._Node* __unnamed001) {
        return (std.BattleTileListNodeBase._Node*)@new(_Count * 12u);
    }

    /// <summary>
    /// A null target is skipped; otherwise the link value is copied, as in
    /// BattleTileListNodePtrAllocatorConstructAt.
    /// </summary>
    public static unsafe void ConstructBattleTileListNodePtr(std.BattleTileListNodeBase._Node** _Ptr, std.BattleTileListNodeBase._Node** _Val) {
        if (_Ptr != null) {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    /// <summary>
    /// Empty: a link pointer has nothing to destroy.
    /// </summary>
    public static unsafe void DestroyBattleTileListNodePtr(std.BattleTileListNodeBase._Node** _Ptr) {

    }

    public static unsafe std.BattleTileListNodeAllocator* BattleTileListNodeAllocatorConstruct(std.BattleTileListNodeAllocator* self, std.BattleTileAllocator* __unnamed000) {
        return self;
    }

    /// <summary>
    /// Empty: nothing in a node needs tearing down before delete.
    /// </summary>
    public static unsafe void DestroyBattleTileListNode(std.BattleTileListNodeBase._Node* _Ptr) {

    }

    /// <summary>
    /// Allocates _Count bytes; the second parameter is not read.
    /// </summary>
    public static unsafe sbyte* AllocateChars(uint _Count, sbyte* __unnamed001) {
        return (sbyte*)@new(_Count);
    }

    /// <summary>
    /// Returns self unchanged, since the tag has no data.
    /// </summary>
    public static unsafe std.bidirectional_iterator_tag* BattleTileListIteratorCategory(std.bidirectional_iterator_tag* self, std.BattleTileList.const_iterator* __unnamed000) {
        return self;
    }

    /// <summary>
    /// The value sits 8 bytes into the node the iterator points at. The result is the address of
    /// that slot, not the BattleTile pointer stored in it.
    /// </summary>
    public static unsafe BattleTile** BattleTileListConstIteratorValue(std.BattleTileList.const_iterator* self) {
        return (BattleTile**)(*(int*)self + 8);
    }

    /// <summary>
    /// Compares node addresses only, so two iterators are equal exactly when they refer to the same
    /// node.
    /// </summary>
    public static unsafe bool BattleTileListConstIteratorNotEqual(std.BattleTileList.const_iterator* self, std.BattleTileList.const_iterator* _Right) {
        if (*(int*)self != *(int*)_Right)
            return true;
        return false;
    }

    /// <summary>
    /// Address of the value slot, 8 bytes into the node.
    /// </summary>
    public static unsafe BattleTile** BattleTileListNodeValue(std.BattleTileListNodeBase._Node* _Pnode) {
        return (BattleTile**)((nint)_Pnode + 8);
    }

    /// <summary>
    /// Equal when both iterators hold the same node address.
    /// </summary>
    public static unsafe bool BattleTileListConstIteratorEqual(std.BattleTileList.const_iterator* self, std.BattleTileList.const_iterator* _Right) {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Returns the node pointer held in the iterator's first 4 bytes.
    /// </summary>
    public static unsafe std.BattleTileListNodeBase._Node* BattleTileListConstIteratorNode(std.BattleTileList.const_iterator* self) {
        return (std.BattleTileListNodeBase._Node*)*(int*)self;
    }

    /// <summary>
    /// Starts from the same empty short state as the copy constructor. With length 0 set first,
    /// StringInside cannot match, so the copy always takes the plain path; _Ptr must be
    /// zero-terminated.
    /// </summary>
    public static unsafe std.String* StringConstruct(std.String* self, sbyte* _Ptr) {
        *(int*)((nint)self + 24) = 15;
        *(int*)((nint)self + 20) = 0;
        *(sbyte*)((nint)self + 4) = 0;
        uint length = strlen(_Ptr);
        StringAssign(self, _Ptr, length);
        return self;
    }

    /// <summary>
    /// 1073741823 is uint.MaxValue / 4, rounded down.
    /// </summary>
    public static unsafe uint BattleTileListMaxSize(std.BattleTileList* self) {
        return 1073741823u;
    }

    /// <summary>
    /// Writes next, prev and the value copied from *_Myvalarg, in the 12-byte layout that the other
    /// list helpers read.
    /// </summary>
    public static unsafe std.BattleTileListNodeBase._Node* BattleTileListNodeConstruct(std.BattleTileListNodeBase._Node* self, std.BattleTileListNodeBase._Node* _Nextarg, std.BattleTileListNodeBase._Node* _Prevarg, BattleTile** _Myvalarg) {
        *(int*)self = (int)_Nextarg;
        *(int*)((nint)self + 4) = (int)_Prevarg;
        *(int*)((nint)self + 8) = *(int*)_Myvalarg;
        return self;
    }

    /// <summary>
    /// Holds no state: self is returned unchanged.
    /// </summary>
    public static unsafe std.CharAllocator* CharAllocatorConstruct(std.CharAllocator* self) {
        return self;
    }

    /// <summary>
    /// Same limit as BattleTileListMaxSize, uint.MaxValue / 4 rounded down.
    /// </summary>
    public static unsafe uint BattleTileAllocatorMaxSize(std.BattleTileAllocator* self) {
        return 1073741823u;
    }

    /// <summary>
    /// memcmp gives a negative, zero or positive value from the first differing byte. Zero bytes
    /// inside the range are compared like any other byte.
    /// </summary>
    public static unsafe int CharCompare(sbyte* _First1, sbyte* _First2, uint _Count) {
        return memcmp(_First1, _First2, _Count);
    }

    /// <summary>
    /// Copies the string stored at the start of the CharacterData into result, after first putting
    /// result into the empty short state, as in StringConstruct.
    /// </summary>
    public static unsafe std.String* CharacterDataName(CharacterData* self, std.String* result) {
        *(int*)((nint)result + 24) = 15;
        *(int*)((nint)result + 20) = 0;
        *(sbyte*)((nint)result + 4) = 0;
        // Offset 0 of CharacterData is read as a String. uint.MaxValue is clipped to its length,
        // so the whole name is copied.
        StringAssign(result, (std.String*)self, 0u, uint.MaxValue);
        return result;
    }

    /// <summary>
    /// The roster list is embedded 24 bytes into Game, so the pointer returned refers to that
    /// storage and not to a copy.
    /// </summary>
    public static unsafe std.CharacterList* GameRoster(Game* self) {
        return (std.CharacterList*)((nint)self + 24);
    }

    /// <summary>
    /// Elements are 16 bytes, so the byte distance from first (offset 4) to last (offset 8),
    /// shifted right by 4, is the count. Example: first 1000 and last 1048 give 3. A first of zero
    /// means no storage and a count of 0.
    /// </summary>
    public static unsafe uint TileGridSize(std.TileGrid* self) {
        uint first = (uint)(*(int*)((nint)self + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = ((*(int*)((nint)self + 8) - (int)(first)) >> 4);
        }
        return (uint)count;
    }

    /// <summary>
    /// All three pointers at zero means an empty vector with no storage.
    /// </summary>
    public static unsafe std.BattleTileGrid* BattleTileGridConstruct(std.BattleTileGrid* self) {
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Destroys the elements in [first, last) through DestroyBattleTileRowRange before freeing the
    /// block, then zeroes all three pointers so the vector is empty and a second call does nothing.
    /// </summary>
    public static unsafe void BattleTileGridDestruct(std.BattleTileGrid* self) {
        // A first of zero means no block, so the destroy and free steps are skipped and only the
        // zeroing below runs.
        uint first = (uint)(*(int*)((nint)self + 4));
        if (first != 0u) {
            std._Nonscalar_ptr_iterator_tag tag;
            // The rows are destroyed before the outer block is freed, because each BattleTileRow
            // frees its own heap block in its destructor.
            DestroyBattleTileRowRange((std.BattleTileRow*)first, (std.BattleTileRow*)*(int*)((nint)self + 8), (std.BattleTileRowAllocator*)self, tag);
            delete((void*)*(int*)((nint)self + 4));
        }
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
    }

    /// <summary>
    /// Same steps as BattleTileGridDestruct: destroy the rows, free the block, zero the three
    /// pointers.
    /// </summary>
    public static unsafe void BattleTileGridTidy(std.BattleTileGrid* self) {
        uint first = (uint)(*(int*)((nint)self + 4));
        if (first != 0u) {
            std._Nonscalar_ptr_iterator_tag tag;
            DestroyBattleTileRowRange((std.BattleTileRow*)first, (std.BattleTileRow*)*(int*)((nint)self + 8), (std.BattleTileRowAllocator*)self, tag);
            delete((void*)*(int*)((nint)self + 4));
        }
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
    }

    /// <summary>
    /// An empty list starts with its own node from BattleObjListBuyNode at offset 4 and a size of
    /// 0.
    /// </summary>
    public static unsafe std.BattleObjList* BattleObjListConstruct(std.BattleObjList* self) {
        *(int*)((nint)self + 4) = (int)BattleObjListBuyNode(self);
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Same steps as BattleTileListDestruct for BattleObj nodes: clear the list first, then free
    /// the head and zero its slot.
    /// </summary>
    public static unsafe void BattleObjListDestruct(std.BattleObjList* self) {
        BattleObjListClear(self);
        delete((void*)*(int*)((nint)self + 4));
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Same steps as BattleTileListBuyNode: one 12-byte node whose next and prev both point at
    /// itself.
    /// </summary>
    public static unsafe std.BattleObjListNodeBase._Node* BattleObjListBuyNode(std.BattleObjList* self) {
        std.BattleObjListNodeBase._Node* node = BattleObjListNodeAllocatorAllocate((std.BattleObjListNodeAllocator*)self, 1u);
        *(int*)node = (int)node;
        *(int*)((nint)node + 4) = (int)node;
        return node;
    }

    /// <summary>
    /// Same algorithm as BattleTileListClear: detach the chain, reset the head and size, then free
    /// each node. Only the nodes are freed; the BattleObj each value slot points at is left alone.
    /// </summary>
    public static unsafe void BattleObjListClear(std.BattleObjList* self) {
        std.BattleObjListNodeBase._Node* head = (std.BattleObjListNodeBase._Node*)*(int*)((nint)self + 4);
        std.BattleObjListNodeBase._Node* node = (std.BattleObjListNodeBase._Node*)*(int*)head;
        *(int*)head = (int)head;
        *(int*)((nint)head + 4) = (int)head;
        *(int*)((nint)self + 8) = 0;
        while (node != head) {
            std.BattleObjListNodeBase._Node* next = (std.BattleObjListNodeBase._Node*)*(int*)node;
            delete(node);
            node = next;
        }
    }

    /// <summary>
    /// The iterator takes the head node pointer stored at offset 4.
    /// </summary>
    public static unsafe std.BattleObjList.const_iterator* BattleObjListBegin(std.BattleObjList* self, std.BattleObjList.const_iterator* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// The iterator takes the node pointer stored at offset 4 of the character list.
    /// </summary>
    public static unsafe std.CharacterList.iterator* CharacterListBegin(std.CharacterList* self, std.CharacterList.iterator* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// A fresh row with no storage: first, last and end are all zero.
    /// </summary>
    public static unsafe std.BattleTileRow* BattleTileRowConstruct(std.BattleTileRow* self) {
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Copy constructor: buys room for _Right's size through BattleTileRowBuy and copies the
    /// pointers; an empty _Right leaves self empty.
    /// </summary>
    public static unsafe std.BattleTileRow* BattleTileRowConstruct(std.BattleTileRow* self, std.BattleTileRow* _Right) {
        // The capacity is exactly _Right's size. BattleTileRowBuy returns false for 0, which skips
        // the copy and leaves self empty.
        if (BattleTileRowBuy(self, BattleTileRowSize(_Right))) {
            // The elements from _Right's first to last are copied into the new block. The returned
            // end of the copied part becomes last at offset 8.
            std.BattleTileRow.const_iterator first, last;
            *(int*)((nint)self + 8) = (int)BattleTileRowUninitializedCopyRange(self, *BattleTileRowBegin(_Right, &first), *BattleTileRowEnd(_Right, &last), (BattleTile**)*(int*)((nint)self + 4));
        }
        return self;
    }

    /// <summary>
    /// Elements are plain pointers, so only the block is freed; the BattleTiles they point at are
    /// not touched.
    /// </summary>
    public static unsafe void BattleTileRowDestruct(std.BattleTileRow* self) {
        uint first = (uint)(*(int*)((nint)self + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
    }

    /// <summary>
    /// Elements are 4 bytes, hence the shift by 2. Example: first 2000 and last 2012 give 3.
    /// </summary>
    public static unsafe uint TileRowSize(std.TileRow* self) {
        uint first = (uint)(*(int*)((nint)self + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = ((*(int*)((nint)self + 8) - (int)(first)) >> 2);
        }
        return (uint)count;
    }

    /// <summary>
    /// Address of the value slot 8 bytes into the current node; the CharacterData pointer is stored
    /// there.
    /// </summary>
    public static unsafe CharacterData** CharacterListIteratorValue(std.CharacterList.iterator* self) {
        return (CharacterData**)(*(int*)self + 8);
    }

    /// <summary>
    /// Compares node addresses only.
    /// </summary>
    public static unsafe bool CharacterListConstIteratorNotEqual(std.CharacterList.const_iterator* self, std.CharacterList.const_iterator* _Right) {
        if (*(int*)self != *(int*)_Right)
            return true;
        return false;
    }

    /// <summary>
    /// Address of the value slot 8 bytes into the current node, where the BattleObj pointer is
    /// stored.
    /// </summary>
    public static unsafe BattleObj** BattleObjListConstIteratorValue(std.BattleObjList.const_iterator* self) {
        return (BattleObj**)(*(int*)self + 8);
    }

    /// <summary>
    /// Compares node addresses only.
    /// </summary>
    public static unsafe bool BattleObjListConstIteratorNotEqual(std.BattleObjList.const_iterator* self, std.BattleObjList.const_iterator* _Right) {
        if (*(int*)self != *(int*)_Right)
            return true;
        return false;
    }

    /// <summary>
    /// The iterator starts at first, offset 4 of the vector.
    /// </summary>
    public static unsafe std.TileGrid.const_iterator* TileGridBegin(std.TileGrid* self, std.TileGrid.const_iterator* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Capacity measures up to end (offset 12) instead of last (offset 8). Example: first 1000 and
    /// end 1064 give 4 rows.
    /// </summary>
    public static unsafe uint BattleTileGridCapacity(std.BattleTileGrid* self) {
        uint first = (uint)(*(int*)((nint)self + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = ((*(int*)((nint)self + 12) - (int)(first)) >> 4);
        }
        return (uint)count;
    }

    /// <summary>
    /// The iterator starts at first, offset 4.
    /// </summary>
    public static unsafe std.BattleTileGrid.iterator* BattleTileGridBegin(std.BattleTileGrid* self, std.BattleTileGrid.iterator* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// The end iterator is last at offset 8, one past the last row in use.
    /// </summary>
    public static unsafe std.BattleTileGrid.iterator* BattleTileGridEnd(std.BattleTileGrid* self, std.BattleTileGrid.iterator* result) {
        *(int*)result = *(int*)((nint)self + 8);
        return result;
    }

    /// <summary>
    /// Same computation as TileGridSize: a byte distance of 16 per row.
    /// </summary>
    public static unsafe uint BattleTileGridSize(std.BattleTileGrid* self) {
        uint first = (uint)(*(int*)((nint)self + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = ((*(int*)((nint)self + 8) - (int)(first)) >> 4);
        }
        return (uint)count;
    }

    /// <summary>
    /// Zeroes the three pointers before doing anything else, so the vector is always empty if
    /// allocation stops early. A capacity of 0 allocates nothing and returns false. Above 268435455
    /// elements, capacity times 16 would exceed 32 bits, so BattleTileGridXlen is called first. On
    /// success first and last both point at the new block and end = first + capacity*16.
    /// </summary>
    public static unsafe bool BattleTileGridBuy(std.BattleTileGrid* self, uint _Capacity) {
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        if (_Capacity == 0u) {
            return false;
        }
        if (268435455u < _Capacity) {
            BattleTileGridXlen(self);
        }
        int buffer;
        // Example: a capacity of 3 gives 48 bytes, and end becomes buffer + 48.
        uint byteCount = _Capacity * 16u;
        buffer = (int)@new(byteCount);
        *(int*)((nint)self + 4) = buffer;
        *(int*)((nint)self + 8) = buffer;
        *(int*)((nint)self + 12) = (int)(byteCount) + buffer;
        return true;
    }

    /// <summary>
    /// Used for counts that cannot be addressed. BattleTileGridBuy has already zeroed the pointers,
    /// so the grid is left empty.
    /// </summary>
    public static unsafe void BattleTileGridXlen(std.BattleTileGrid* self) {
        throw new System.ArgumentException("vector<T> too long");
    }

    /// <summary>
    /// Same steps as BattleTileGridDestruct.
    /// </summary>
    public static unsafe void BattleTileGridRelease(std.BattleTileGrid* self) {
        uint first = (uint)(*(int*)((nint)self + 4));
        if (first != 0u) {
            std._Nonscalar_ptr_iterator_tag tag;
            DestroyBattleTileRowRange((std.BattleTileRow*)first, (std.BattleTileRow*)*(int*)((nint)self + 8), (std.BattleTileRowAllocator*)self, tag);
            delete((void*)*(int*)((nint)self + 4));
        }
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
    }

    /// <summary>
    /// Hands the fill to UninitializedFillBattleTileRowsNonscalar and returns the address just past
    /// the filled rows, _Count*16 bytes on. Example: _Ptr at 4000 with _Count 2 gives 4032.
    /// </summary>
    public static unsafe std.BattleTileRow* BattleTileGridUninitializedFill(std.BattleTileGrid* self, std.BattleTileRow* _Ptr, uint _Count, std.BattleTileRow* _Val) {
        std._Nonscalar_ptr_iterator_tag tag;
        UninitializedFillBattleTileRowsNonscalar(_Ptr, _Count, _Val, (std.BattleTileRowAllocator*)self, tag);
        return (std.BattleTileRow*)((_Count << 4) + (uint)_Ptr);
    }

    /// <summary>
    /// Holds no state: self is returned unchanged.
    /// </summary>
    public static unsafe std.BattleTileGridVal* BattleTileGridValConstruct(std.BattleTileGridVal* self, std.BattleTileRowAllocator* _Al) {
        return self;
    }

    /// <summary>
    /// Holds no state: self is returned unchanged.
    /// </summary>
    public static unsafe std.BattleTileRowAllocator* BattleTileRowAllocatorConstruct(std.BattleTileRowAllocator* self) {
        return self;
    }

    /// <summary>
    /// The next link is at offset 0 of a node.
    /// </summary>
    public static unsafe std.BattleObjListNodeBase._Node** BattleObjListNodeNext(std.BattleObjListNodeBase._Node* _Pnode) {
        return (std.BattleObjListNodeBase._Node**)_Pnode;
    }

    /// <summary>
    /// The value slot is 8 bytes into a node.
    /// </summary>
    public static unsafe BattleObj** BattleObjListNodeValue(std.BattleObjListNodeBase._Node* _Pnode) {
        return (BattleObj**)((nint)_Pnode + 8);
    }

    /// <summary>
    /// The iterator takes the head node pointer stored at offset 4.
    /// </summary>
    public static unsafe std.BattleObjList.iterator* BattleObjListBegin(std.BattleObjList* self, std.BattleObjList.iterator* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Same steps as BattleObjListDestruct.
    /// </summary>
    public static unsafe void BattleObjListTidy(std.BattleObjList* self) {
        BattleObjListClear(self);
        delete((void*)*(int*)((nint)self + 4));
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Holds no state: self is returned unchanged.
    /// </summary>
    public static unsafe std.BattleObjListPtrBase* BattleObjListPtrBaseConstruct(std.BattleObjListPtrBase* self, std.BattleObjAllocator* _Al) {
        return self;
    }

    /// <summary>
    /// Holds no state: self is returned unchanged.
    /// </summary>
    public static unsafe std.BattleObjAllocator* BattleObjAllocatorConstruct(std.BattleObjAllocator* self) {
        return self;
    }

    /// <summary>
    /// The next link is at offset 0 of a character list node.
    /// </summary>
    public static unsafe std.CharacterListNodeBase._Node** CharacterListNodeNext(std.CharacterListNodeBase._Node* _Pnode) {
        return (std.CharacterListNodeBase._Node**)_Pnode;
    }

    /// <summary>
    /// Measures to end (offset 12) with 4-byte elements. Example: first 2000 and end 2020 give 5.
    /// </summary>
    public static unsafe uint BattleTileRowCapacity(std.BattleTileRow* self) {
        uint first = (uint)(*(int*)((nint)self + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = ((*(int*)((nint)self + 12) - (int)(first)) >> 2);
        }
        return (uint)count;
    }

    /// <summary>
    /// The iterator starts at first, offset 4.
    /// </summary>
    public static unsafe std.BattleTileRow.iterator* BattleTileRowBegin(std.BattleTileRow* self, std.BattleTileRow.iterator* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// The end iterator is last at offset 8.
    /// </summary>
    public static unsafe std.BattleTileRow.iterator* BattleTileRowEnd(std.BattleTileRow* self, std.BattleTileRow.iterator* result) {
        *(int*)result = *(int*)((nint)self + 8);
        return result;
    }

    /// <summary>
    /// A byte distance of 4 per element, as in TileRowSize.
    /// </summary>
    public static unsafe uint BattleTileRowSize(std.BattleTileRow* self) {
        uint first = (uint)(*(int*)((nint)self + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = ((*(int*)((nint)self + 8) - (int)(first)) >> 2);
        }
        return (uint)count;
    }

    /// <summary>
    /// Same steps as BattleTileGridBuy for 4-byte elements. The limit 1073741823 keeps capacity*4
    /// inside 32 bits, and BattleTileRowXlen is called above it. An empty request returns false and
    /// leaves all three pointers zero.
    /// </summary>
    public static unsafe bool BattleTileRowBuy(std.BattleTileRow* self, uint _Capacity) {
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        if (_Capacity == 0u) {
            return false;
        }
        // Counts above this limit go to BattleTileRowXlen before any allocation.
        if (1073741823u < _Capacity) {
            BattleTileRowXlen(self);
        }
        int buffer;
        // Example: a capacity of 5 gives 20 bytes, and end becomes buffer + 20.
        uint byteCount = _Capacity * 4u;
        buffer = (int)@new(byteCount);
        *(int*)((nint)self + 4) = buffer;
        *(int*)((nint)self + 8) = buffer;
        *(int*)((nint)self + 12) = (int)(byteCount) + buffer;
        return true;
    }

    /// <summary>
    /// Used for counts too large for 4-byte elements; the pointers are already zero when
    /// BattleTileRowBuy gets here.
    /// </summary>
    public static unsafe void BattleTileRowXlen(std.BattleTileRow* self) {
        throw new System.ArgumentException("vector<T> too long");
    }

    /// <summary>
    /// Same steps as BattleTileRowDestruct: free the block and zero the pointers.
    /// </summary>
    public static unsafe void BattleTileRowTidy(std.BattleTileRow* self) {
        uint first = (uint)(*(int*)((nint)self + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
    }

    /// <summary>
    /// Returns _Ptr plus _Count*4 bytes. Example: _Ptr at 2000 with _Count 3 gives 2012.
    /// </summary>
    public static unsafe BattleTile** BattleTileRowUninitializedFill(std.BattleTileRow* self, BattleTile** _Ptr, uint _Count, BattleTile** _Val) {
        std._Scalar_ptr_iterator_tag tag;
        UninitializedFillBattleTilesScalar(_Ptr, _Count, _Val, (std.BattleTileAllocator*)self, tag);
        return (BattleTile**)((_Count << 2) + (uint)_Ptr);
    }

    /// <summary>
    /// Holds no state: self is returned unchanged.
    /// </summary>
    public static unsafe std.BattleTileRowVal* BattleTileRowValConstruct(std.BattleTileRowVal* self, std.BattleTileAllocator* _Al) {
        return self;
    }

    /// <summary>
    /// Holds no state: self is returned unchanged.
    /// </summary>
    public static unsafe std.BattleTileAllocator* BattleTileAllocatorConstruct(std.BattleTileAllocator* self) {
        return self;
    }

    /// <summary>
    /// The iterator starts at first, offset 4 of the row.
    /// </summary>
    public static unsafe std.TileRow.const_iterator* TileRowBegin(std.TileRow* self, std.TileRow.const_iterator* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// The iterator holds the node pointer in its first 4 bytes.
    /// </summary>
    public static unsafe std.CharacterList.iterator* CharacterListIteratorConstruct(std.CharacterList.iterator* self, std.CharacterListNodeBase._Node* _Pnode) {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// The value slot is 8 bytes into the current node.
    /// </summary>
    public static unsafe CharacterData** CharacterListConstIteratorValue(std.CharacterList.const_iterator* self) {
        return (CharacterData**)(*(int*)self + 8);
    }

    /// <summary>
    /// Equal when both iterators hold the same node address.
    /// </summary>
    public static unsafe bool CharacterListConstIteratorEqual(std.CharacterList.const_iterator* self, std.CharacterList.const_iterator* _Right) {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// The iterator holds the node pointer in its first 4 bytes.
    /// </summary>
    public static unsafe std.BattleObjList.const_iterator* BattleObjListConstIteratorConstruct(std.BattleObjList.const_iterator* self, std.BattleObjListNodeBase._Node* _Pnode) {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Equal when both iterators hold the same node address.
    /// </summary>
    public static unsafe bool BattleObjListConstIteratorEqual(std.BattleObjList.const_iterator* self, std.BattleObjList.const_iterator* _Right) {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// The iterator is itself a row address, so reading it gives the row.
    /// </summary>
    public static unsafe std.TileRow* TileGridConstIteratorValue(std.TileGrid.const_iterator* self) {
        return (std.TileRow*)*(int*)self;
    }

    /// <summary>
    /// The iterator holds the address of the current row.
    /// </summary>
    public static unsafe std.BattleTileRow* BattleTileGridIteratorValue(std.BattleTileGrid.iterator* self) {
        return (std.BattleTileRow*)*(int*)self;
    }

    /// <summary>
    /// The iterator holds the address of the current element slot.
    /// </summary>
    public static unsafe BattleTile** BattleTileRowIteratorValue(std.BattleTileRow.iterator* self) {
        return (BattleTile**)*(int*)self;
    }

    /// <summary>
    /// The iterator holds the address of the current SiteTile pointer slot.
    /// </summary>
    public static unsafe SiteTile** TileRowConstIteratorValue(std.TileRow.const_iterator* self) {
        return (SiteTile**)*(int*)self;
    }

    /// <summary>
    /// 268435455 is uint.MaxValue / 16 rounded down, the same limit that BattleTileGridBuy checks.
    /// </summary>
    public static unsafe uint BattleTileGridMaxSize(std.BattleTileGrid* self) {
        return 268435455u;
    }

    /// <summary>
    /// Destroys the rows in [_First, _Last) without freeing their outer storage.
    /// </summary>
    public static unsafe void BattleTileGridDestroy(std.BattleTileGrid* self, std.BattleTileRow* _First, std.BattleTileRow* _Last) {
        std._Nonscalar_ptr_iterator_tag tag;
        DestroyBattleTileRowRange(_First, _Last, (std.BattleTileRowAllocator*)self, tag);
    }

    /// <summary>
    /// Copying this allocator copies nothing; self is returned.
    /// </summary>
    public static unsafe std.BattleTileRowAllocator* BattleTileRowAllocatorConstruct(std.BattleTileRowAllocator* self, std.BattleTileRowAllocator* __unnamed000) {
        return self;
    }

    /// <summary>
    /// The size argument is not used.
    /// </summary>
    public static unsafe void BattleTileRowAllocatorDeallocate(std.BattleTileRowAllocator* self, std.BattleTileRow* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }

    /// <summary>
    /// 16 bytes per BattleTileRow: first, last and end at offsets 4, 8 and 12.
    /// </summary>
    public static unsafe std.BattleTileRow* BattleTileRowAllocatorAllocate(std.BattleTileRowAllocator* self, uint _Count) {
        return (std.BattleTileRow*)@new(_Count * 16u);
    }

    /// <summary>
    /// The prev link is 4 bytes into a node.
    /// </summary>
    public static unsafe std.BattleObjListNodeBase._Node** BattleObjListNodePrev(std.BattleObjListNodeBase._Node* _Pnode) {
        return (std.BattleObjListNodeBase._Node**)((nint)_Pnode + 4);
    }

    /// <summary>
    /// Holds no state: self is returned unchanged.
    /// </summary>
    public static unsafe std.BattleObjListValBase* BattleObjListValBaseConstruct(std.BattleObjListValBase* self, std.BattleObjAllocator* _Al) {
        return self;
    }

    /// <summary>
    /// Copying this allocator copies nothing; self is returned.
    /// </summary>
    public static unsafe std.BattleObjAllocator* BattleObjAllocatorConstruct(std.BattleObjAllocator* self, std.BattleObjAllocator* __unnamed000) {
        return self;
    }

    /// <summary>
    /// The count is ignored; delete frees by address.
    /// </summary>
    public static unsafe void BattleObjListNodeAllocatorDeallocate(std.BattleObjListNodeAllocator* self, std.BattleObjListNodeBase._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }

    /// <summary>
    /// 12 bytes per node, the same layout as the BattleTile list nodes.
    /// </summary>
    public static unsafe std.BattleObjListNodeBase._Node* BattleObjListNodeAllocatorAllocate(std.BattleObjListNodeAllocator* self, uint _Count) {
        return (std.BattleObjListNodeBase._Node*)@new(_Count * 12u);
    }

    /// <summary>
    /// A null target is skipped; otherwise the link value is copied.
    /// </summary>
    public static unsafe void BattleObjListNodePtrAllocatorConstructAt(std.BattleObjListNodePtrAllocator* self, std.BattleObjListNodeBase._Node** _Ptr, std.BattleObjListNodeBase._Node** _Val) {
        if (_Ptr != null) {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    /// <summary>
    /// Empty: a link pointer has nothing to destroy.
    /// </summary>
    public static unsafe void BattleObjListNodePtrAllocatorDestroyAt(std.BattleObjListNodePtrAllocator* self, std.BattleObjListNodeBase._Node** _Ptr) {

    }

    /// <summary>
    /// The value slot is 8 bytes into a character list node.
    /// </summary>
    public static unsafe CharacterData** CharacterListNodeValue(std.CharacterListNodeBase._Node* _Pnode) {
        return (CharacterData**)((nint)_Pnode + 8);
    }

    /// <summary>
    /// Matches the limit checked in BattleTileRowBuy.
    /// </summary>
    public static unsafe uint BattleTileRowMaxSize(std.BattleTileRow* self) {
        return 1073741823u;
    }

    /// <summary>
    /// Empty: the elements are plain pointers with nothing to destroy.
    /// </summary>
    public static unsafe void BattleTileRowDestroy(std.BattleTileRow* self, BattleTile** _First, BattleTile** _Last) {

    }

    /// <summary>
    /// The size argument is not used.
    /// </summary>
    public static unsafe void BattleTileAllocatorDeallocate(std.BattleTileAllocator* self, BattleTile** _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }

    /// <summary>
    /// _Count &lt;&lt; 2 is _Count * 4 bytes, one pointer per element.
    /// </summary>
    public static unsafe BattleTile** BattleTileAllocatorAllocate(std.BattleTileAllocator* self, uint _Count) {
        return (BattleTile**)@new(_Count << 2);
    }

    /// <summary>
    /// The iterator holds the node pointer in its first 4 bytes.
    /// </summary>
    public static unsafe std.CharacterList.const_iterator* CharacterListConstIteratorConstruct(std.CharacterList.const_iterator* self, std.CharacterListNodeBase._Node* _Pnode) {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Returns the node pointer held in the iterator.
    /// </summary>
    public static unsafe std.BattleObjListNodeBase._Node* BattleObjListConstIteratorNode(std.BattleObjList.const_iterator* self) {
        return (std.BattleObjListNodeBase._Node*)*(int*)self;
    }

    /// <summary>
    /// The iterator holds the row address directly.
    /// </summary>
    public static unsafe std.TileGrid.const_iterator* TileGridConstIteratorConstruct(std.TileGrid.const_iterator* self, std.TileRow* _Ptr) {
        *(int*)self = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Moves by _Off whole rows of 16 bytes; a negative _Off moves back.
    /// </summary>
    public static unsafe std.TileGrid.const_iterator* TileGridConstIteratorAdvance(std.TileGrid.const_iterator* self, int _Off) {
        *(int*)self = *(int*)self + _Off * 16;
        return self;
    }

    /// <summary>
    /// The iterator holds the row address directly.
    /// </summary>
    public static unsafe std.BattleTileGrid.iterator* BattleTileGridIteratorConstruct(std.BattleTileGrid.iterator* self, std.BattleTileRow* _Ptr) {
        *(int*)self = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Moves by _Off rows of 16 bytes. Example: an _Off of 2 from 1000 gives 1032.
    /// </summary>
    public static unsafe std.BattleTileGrid.iterator* BattleTileGridIteratorAdvance(std.BattleTileGrid.iterator* self, int _Off) {
        *(int*)self = *(int*)self + _Off * 16;
        return self;
    }

    /// <summary>
    /// The iterator is the row address.
    /// </summary>
    public static unsafe std.BattleTileRow* BattleTileGridConstIteratorValue(std.BattleTileGrid.const_iterator* self) {
        return (std.BattleTileRow*)*(int*)self;
    }

    /// <summary>
    /// The iterator holds the node pointer in its first 4 bytes.
    /// </summary>
    public static unsafe std.BattleObjList.iterator* BattleObjListIteratorConstruct(std.BattleObjList.iterator* self, std.BattleObjListNodeBase._Node* _Pnode) {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// The iterator holds the element slot address directly.
    /// </summary>
    public static unsafe std.BattleTileRow.iterator* BattleTileRowIteratorConstruct(std.BattleTileRow.iterator* self, BattleTile** _Ptr) {
        *(int*)self = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// _Off &lt;&lt; 2 moves by whole 4-byte elements.
    /// </summary>
    public static unsafe std.BattleTileRow.iterator* BattleTileRowIteratorAdvance(std.BattleTileRow.iterator* self, int _Off) {
        *(int*)self = *(int*)self + (_Off << 2);
        return self;
    }

    /// <summary>
    /// The iterator is the element slot address.
    /// </summary>
    public static unsafe BattleTile** BattleTileRowConstIteratorValue(std.BattleTileRow.const_iterator* self) {
        return (BattleTile**)*(int*)self;
    }

    /// <summary>
    /// The iterator holds the slot address directly.
    /// </summary>
    public static unsafe std.TileRow.const_iterator* TileRowConstIteratorConstruct(std.TileRow.const_iterator* self, SiteTile** _Ptr) {
        *(int*)self = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Moves by _Off pointer slots of 4 bytes each.
    /// </summary>
    public static unsafe std.TileRow.const_iterator* TileRowConstIteratorAdvance(std.TileRow.const_iterator* self, int _Off) {
        *(int*)self = *(int*)self + (_Off << 2);
        return self;
    }

    /// <summary>
    /// Same 268435455 cap as BattleTileGridMaxSize, because the elements here are 16-byte rows.
    /// </summary>
    public static unsafe uint BattleTileRowAllocatorMaxSize(std.BattleTileRowAllocator* self) {
        return 268435455u;
    }

    /// <summary>
    /// uint.MaxValue / 4, rounded down.
    /// </summary>
    public static unsafe uint BattleObjListMaxSize(std.BattleObjList* self) {
        return 1073741823u;
    }

    /// <summary>
    /// Holds no state: self is returned unchanged.
    /// </summary>
    public static unsafe std.BattleObjListNodeBase* BattleObjListNodeBaseConstruct(std.BattleObjListNodeBase* self, std.BattleObjAllocator* _Al) {
        return self;
    }

    /// <summary>
    /// Empty: nothing in a node needs tearing down.
    /// </summary>
    public static unsafe void BattleObjListNodeAllocatorDestroyAt(std.BattleObjListNodeAllocator* self, std.BattleObjListNodeBase._Node* _Ptr) {

    }

    /// <summary>
    /// The iterator holds the row address directly.
    /// </summary>
    public static unsafe std.BattleTileGrid.const_iterator* BattleTileGridConstIteratorConstruct(std.BattleTileGrid.const_iterator* self, std.BattleTileRow* _Ptr) {
        *(int*)self = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// The subtraction happens before the shift, and the shift is arithmetic, so a negative
    /// distance stays negative. Example: 1064 minus 1000 is 64, which gives 4.
    /// </summary>
    public static unsafe int BattleTileGridConstIteratorDifference(std.BattleTileGrid.const_iterator* self, std.BattleTileGrid.const_iterator* _Right) {
        return *(int*)self - *(int*)_Right >> 4;
    }

    /// <summary>
    /// The iterator holds the element slot address directly.
    /// </summary>
    public static unsafe std.BattleTileRow.const_iterator* BattleTileRowConstIteratorConstruct(std.BattleTileRow.const_iterator* self, BattleTile** _Ptr) {
        *(int*)self = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Byte difference over 4-byte elements. Example: 2012 minus 2000 gives 3.
    /// </summary>
    public static unsafe int BattleTileRowConstIteratorDifference(std.BattleTileRow.const_iterator* self, std.BattleTileRow.const_iterator* _Right) {
        return *(int*)self - *(int*)_Right >> 2;
    }

    /// <summary>
    /// Writes next, prev and a copy of the value pointer, in the same layout as
    /// BattleTileListNodeConstruct.
    /// </summary>
    public static unsafe std.BattleObjListNodeBase._Node* BattleObjListNodeConstruct(std.BattleObjListNodeBase._Node* self, std.BattleObjListNodeBase._Node* _Nextarg, std.BattleObjListNodeBase._Node* _Prevarg, BattleObj** _Myvalarg) {
        *(int*)self = (int)_Nextarg;
        *(int*)((nint)self + 4) = (int)_Prevarg;
        *(int*)((nint)self + 8) = *(int*)_Myvalarg;
        return self;
    }

    /// <summary>
    /// uint.MaxValue / 4, rounded down.
    /// </summary>
    public static unsafe uint BattleObjAllocatorMaxSize(std.BattleObjAllocator* self) {
        return 1073741823u;
    }

    /// <summary>
    /// The iterator starts at first, offset 4.
    /// </summary>
    public static unsafe std.BattleTileRow.const_iterator* BattleTileRowBegin(std.BattleTileRow* self, std.BattleTileRow.const_iterator* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// The end iterator is last at offset 8.
    /// </summary>
    public static unsafe std.BattleTileRow.const_iterator* BattleTileRowEnd(std.BattleTileRow* self, std.BattleTileRow.const_iterator* result) {
        *(int*)result = *(int*)((nint)self + 8);
        return result;
    }

    /// <summary>
    /// Stores _Val1 at offset 0 and _Val2 at offset 4.
    /// </summary>
    public static unsafe std.IntPair* IntPairConstruct(std.IntPair* self, int _Val1, int _Val2) {
        *(int*)self = _Val1;
        *(int*)((nint)self + 4) = _Val2;
        return self;
    }

    /// <summary>
    /// Compares the whole of _Left, using the length at offset 20, with strlen of _Right; true only
    /// when StringCompare returns 0. _Right must be zero-terminated.
    /// </summary>
    public static unsafe bool StringEquals(std.String* _Left, sbyte* _Right) {
        uint rightLength = strlen(_Right);
        if (StringCompare(_Left, 0u, (uint)(*(int*)((nint)_Left + 20)), _Right, rightLength) == 0)
            return true;
        return false;
    }

    /// <summary>
    /// The tag picks the non-scalar fill, which receives _First, _Count, _Val and the allocator
    /// exactly as given.
    /// </summary>
    public static unsafe void UninitializedFillBattleTileRows(std.BattleTileRow* _First, uint _Count, std.BattleTileRow* _Val, std.BattleTileRowAllocator* _Al) {
        std._Nonscalar_ptr_iterator_tag tag;
        UninitializedFillBattleTileRowsNonscalar(_First, _Count, _Val, _Al, tag);
    }
}
