/*
 * Low-level helpers for a 32-bit memory layout in which pointers are 4 bytes wide and every object
 * is reached through fixed byte offsets. Rows of BattleTile pointers behave like growable arrays,
 * with the first element, one past the last, and the end of storage at +4, +8 and +12. Copy, fill,
 * assign and destroy over 16-byte rows go through overloads picked by an empty scalar or
 * non-scalar tag: pointer slots move in one memmove, while rows go one at a time through
 * ConstructBattleTileRow and BattleTileRowAssign. Stream helpers keep ios state bits, build
 * printf-style format strings and compare strings whose characters sit inline below capacity 16
 * and on the heap from 16 up. One Camera is created lazily by CameraInstance into SharedCamera,
 * turned and zoomed within clamped pitch and distance, and freed by CameraRelease, after which the
 * next CameraInstance builds a fresh one.
 */
using System;

internal partial class Module
{
	// Method
	public static unsafe void UninitializedFillBattleTiles(BattleTile** _First, uint _Count, BattleTile** _Val, std.BattleTileAllocator* _Al)
	{
		// The tag's value is never read; only its type selects the scalar overload, which fills
		// the slots with plain 4-byte stores.
		std._Scalar_ptr_iterator_tag tag;
		UninitializedFillBattleTilesScalar(_First, _Count, _Val, _Al, tag);
	}

	// Method
	public static unsafe void DestroyBattleTileRowRange(std.BattleTileRow* _First, std.BattleTileRow* _Last, std.BattleTileRowAllocator* _Al)
	{
		// The non-scalar tag routes to the overload that walks the range in 16-byte steps, freeing
		// each row's buffer and zeroing its three pointers.
		std._Nonscalar_ptr_iterator_tag tag;
		DestroyBattleTileRowRange(_First, _Last, _Al, tag);
	}

	// Method
	public static unsafe std.BattleTileRow* BattleTileGridUninitializedCopy(std.BattleTileGrid* self, std.BattleTileRow* _First, std.BattleTileRow* _Last, std.BattleTileRow* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		// The grid is passed as the row allocator through a pointer cast. The overload never reads
		// it and builds each destination row with ConstructBattleTileRow, returning one past the
		// last row built.
		return UninitializedCopyBattleTileRowsNonscalar(_First, _Last, _Ptr, (std.BattleTileRowAllocator*)self, tag);
	}

	// Method
	public static unsafe void FillBattleTileRows(std.BattleTileRow* _First, std.BattleTileRow* _Last, std.BattleTileRow* _Val)
	{
		// Rows are 16 bytes, so _Last must be reachable from _First in 16-byte steps, and an equal
		// pair does nothing. Each destination row already exists and gets a full copy through
		// BattleTileRowAssign, which may free or reallocate that row's buffer.
		if (_First != _Last)
		{
			do
			{
				BattleTileRowAssign(_First, _Val);
				_First = (std.BattleTileRow*)((byte*)_First + 16);
			}
			while (_First != _Last);
		}
	}

	// Method
	public static unsafe std.BattleTileRow* CopyBattleTileRowsBackward(std.BattleTileRow* _First, std.BattleTileRow* _Last, std.BattleTileRow* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		// The result is the start of the written destination block; _Dest marks its end.
		return CopyBattleTileRowsBackwardNonscalar(_First, _Last, _Dest, tag);
	}

	// Method
	public static unsafe std.BattleTileRow* AllocateBattleTileRows(uint _Count, std.BattleTileRow* __unnamed001)
	{
		// The block is raw memory, so rows in it must be built, for example with
		// UninitializedCopyBattleTileRows, before they are read or assigned. Three rows request 48
		// bytes.
		return (std.BattleTileRow*)@new(_Count * 16u);
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.BattleObjListNodePtrAllocator* BattleObjListNodePtrAllocatorConstruct(std.BattleObjListNodePtrAllocator* self, std.BattleObjAllocator* __unnamed000)
	{
		return self;
	}

	// Method
	public static unsafe std.BattleObjListNodeBase._Node* AllocateBattleObjListNodes(uint _Count, std.BattleObjListNodeBase._Node* __unnamed001)
	{
		// Each node takes 12 bytes, so 4 nodes request 48 bytes. The second parameter only names
		// the element type and is not read.
		return (std.BattleObjListNodeBase._Node*)@new(_Count * 12u);
	}

	// Method
	public static unsafe void ConstructBattleObjListNodePtr(std.BattleObjListNodeBase._Node** _Ptr, std.BattleObjListNodeBase._Node** _Val)
	{
		// A null slot is skipped; otherwise the pointer value is copied as a 4-byte int.
		if (null != _Ptr)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	// Method
	public static unsafe void DestroyBattleObjListNodePtr(std.BattleObjListNodeBase._Node** _Ptr)
	{
	}

	// Method
	public static unsafe void DestroyBattleTileRange(BattleTile** _First, BattleTile** _Last, std.BattleTileAllocator* _Al)
	{
	}

	// Method
	public static unsafe BattleTile** BattleTileRowUninitializedCopy(std.BattleTileRow* self, BattleTile** _First, BattleTile** _Last, BattleTile** _Ptr)
	{
		std._Scalar_ptr_iterator_tag tag;
		// The row doubles as the tile allocator, and the scalar overload copies the whole pointer
		// range in one memmove, returning the end of the destination.
		return UninitializedCopyBattleTilesScalar(_First, _Last, _Ptr, (std.BattleTileAllocator*)self, tag);
	}

	// Method
	public static unsafe void FillBattleTiles(BattleTile** _First, BattleTile** _Last, BattleTile** _Val)
	{
		// Every 4-byte slot in the range receives the same pointer from _Val; a range of 3 slots
		// ends up holding three copies of one tile pointer.
		if (_First != _Last)
		{
			do
			{
				*(int*)_First = *(int*)_Val;
				_First = (BattleTile**)((byte*)_First + 4);
			}
			while (_First != _Last);
		}
	}

	// Method
	public static unsafe BattleTile** CopyBattleTilesBackward(BattleTile** _First, BattleTile** _Last, BattleTile** _Dest)
	{
		std._Scalar_ptr_iterator_tag tag;
		// The scalar overload moves the whole block with memmove, so source and destination may
		// overlap.
		return CopyBattleTilesBackwardScalar(_First, _Last, _Dest, tag);
	}

	// Method
	public static unsafe BattleTile** AllocateBattleTiles(uint _Count, BattleTile** __unnamed001)
	{
		// Slots are 4 bytes, so 10 tiles request 40 bytes. The slots are left uninitialised.
		return (BattleTile**)@new(_Count * 4u);
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.BattleObjListNodeAllocator* BattleObjListNodeAllocatorConstruct(std.BattleObjListNodeAllocator* self, std.BattleObjAllocator* __unnamed000)
	{
		return self;
	}

	// Method
	public static unsafe void DestroyBattleObjListNode(std.BattleObjListNodeBase._Node* _Ptr)
	{
	}

	// Method
	public static unsafe BattleTile** BattleTileRowUninitializedCopyRange(std.BattleTileRow* self, std.BattleTileRow.const_iterator _First, std.BattleTileRow.const_iterator _Last, BattleTile** _Ptr)
	{
		// The source here is a const_iterator pair, so the copy runs element by element through
		// the iterator helpers instead of as one block.
		return UninitializedCopyBattleTileRange(_First, _Last, _Ptr, (std.BattleTileAllocator*)self);
	}

	// Method
	public static unsafe int StringCompare(std.String* self, sbyte* _Ptr)
	{
		// The length at +20 is self's stored size, so the whole string is compared with all
		// strlen(_Ptr) bytes; _Ptr must be nul-terminated.
		uint length = strlen(_Ptr);
		return StringCompare(self, 0u, (uint)(*(int*)((byte*)self + 20)), _Ptr, length);
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.IntPair* IntPairConstruct(std.IntPair* self, int* _Val1, int* _Val2)
	{
		*(int*)self = *_Val1;
		*(int*)((byte*)self + 4) = *_Val2;
		// The two ints are stored in order at +0 and +4.
		return self;
	}

	// Method
	public static unsafe std.BattleTileRow* BattleTileRowAssign(std.BattleTileRow* self, std.BattleTileRow* _Right)
	{
		// Assigning a row to itself returns at once without touching the buffer.
		if (self != _Right)
		{
			// A null first pointer stands for an empty row. The count is the byte span shifted
			// right by 2, because each element is a 4-byte pointer.
			uint rightFirst = (uint)(*(int*)((byte*)_Right + 4));
			int rightLast = 0;
			int rightCount = 0;
			if (0u != rightFirst)
			{
				rightLast = *(int*)((byte*)_Right + 8);
				rightCount = rightLast - (int)rightFirst >> 2;
			}
			// An empty source frees self's buffer and clears all three pointers, so capacity is
			// given up, not just the size.
			if (rightCount == 0)
			{
				uint oldFirst = (uint)(*(int*)((byte*)self + 4));
				if (0u != oldFirst)
				{
					delete(oldFirst);
				}
				*(int*)((byte*)self + 4) = 0;
				*(int*)((byte*)self + 8) = 0;
				*(int*)((byte*)self + 12) = 0;
			}
			else
			{
				uint first = (uint)(*(int*)((byte*)self + 4));
				int size;
				if (0u == first)
				{
					size = 0;
				}
				else
				{
					// Self's current size, read the same way as the source count.
					size = *(int*)((byte*)self + 8) - (int)first >> 2;
				}
				std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
				// When the source fits within the live elements, it is moved over the front and
				// the end pointer is pulled back. Example: self holds 5 tiles and the source 3, so
				// afterwards the end sits 12 bytes past the start and the last 2 slots are
				// dropped.
				if ((uint)rightCount <= (uint)size)
				{
					CopyBattleTilesScalar((BattleTile**)rightFirst, (BattleTile**)rightLast, (BattleTile**)first, tag);
					uint rightStart = (uint)(*(int*)((byte*)_Right + 4));
					int newCount;
					if (0u == rightStart)
					{
						newCount = 0;
					}
					else
					{
						// The source count is read again here instead of reusing rightCount; both
						// give the same number.
						newCount = *(int*)((byte*)_Right + 8) - (int)rightStart >> 2;
					}
					*(int*)((byte*)self + 8) = newCount * 4 + *(int*)((byte*)self + 4);
				}
				else
				{
					int capacity;
					if (0u == first)
					{
						capacity = 0;
					}
					else
					{
						// Capacity comes from the end-of-storage pointer at +12.
						capacity = *(int*)((byte*)self + 12) - (int)first >> 2;
					}
					// If the source fits in capacity but not in the current size, the first
					// BattleTileRowSize(self) elements overwrite the live range. The rest are
					// appended after the old end, which avoids reallocating.
					if ((uint)rightCount <= (uint)capacity)
					{
						// Example: self holds 2 tiles with room for 6, and the source holds 5. mid
						// lies 8 bytes into the source, the first 2 pointers overwrite self's live
						// slots, the other 3 are placed after the old end, and the end pointer
						// becomes the returned address.
						BattleTile** mid = (BattleTile**)(rightFirst + BattleTileRowSize(self) * 4u);
						CopyBattleTilesScalar((BattleTile**)rightFirst, mid, (BattleTile**)first, tag);
						int last = *(int*)((byte*)self + 8);
						int rightEnd = *(int*)((byte*)_Right + 8);
						*(int*)((byte*)self + 8) = (int)UninitializedCopyBattleTilesScalar(mid, (BattleTile**)rightEnd, (BattleTile**)last, (std.BattleTileAllocator*)self, tag);
					}
					else
					{
						// If the source exceeds capacity, the old buffer is freed before
						// BattleTileRowBuy reserves room for the source count. If BattleTileRowBuy
						// returns false, nothing is copied.
						if (0u != first)
						{
							delete(first);
						}
						if (BattleTileRowBuy(self, BattleTileRowSize(_Right)))
						{
							int dest = *(int*)((byte*)self + 4);
							int rightEnd = *(int*)((byte*)_Right + 8);
							int rightBegin = *(int*)((byte*)_Right + 4);
							*(int*)((byte*)self + 8) = (int)UninitializedCopyBattleTilesScalar((BattleTile**)rightBegin, (BattleTile**)rightEnd, (BattleTile**)dest, (std.BattleTileAllocator*)self, tag);
						}
					}
				}
			}
		}
		// Callers in this document, FillBattleTileRows and CopyBattleTileRowsBackwardNonscalar,
		// ignore the returned pointer.
		return self;
	}

	// Method
	public static unsafe int StringCompare(std.String* self, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
	{
		// An offset past the current length (at +20) is reported through _Xran before any read.
		if ((uint)(*(int*)((byte*)self + 20)) < _Off)
		{
			_Xran((std._String_base*)self);
		}
		// _N0 is clipped to the characters left after _Off. Example: length 10, offset 7 and _N0 5
		// give 3.
		uint remaining = (uint)(*(int*)((byte*)self + 20)) - _Off;
		if (remaining < _N0)
		{
			_N0 = remaining;
		}
		int result;
		if (_N0 != 0u)
		{
			uint count;
			if (_N0 < _Count)
			{
				// Only the shorter of the two lengths is compared byte by byte.
				count = _N0;
			}
			else
			{
				count = _Count;
			}
			byte* data;
			// The capacity at +24 shows where the characters live. From 16 up, +4 holds a heap
			// pointer; below that, the characters sit inline from +4, at most 15 plus the
			// terminator.
			if (16u <= (uint)(*(int*)((byte*)self + 24)))
			{
				data = (byte*)(*(int*)((byte*)self + 4));
			}
			else
			{
				data = (byte*)self + 4;
			}
			// Any difference inside the shared prefix decides the result, and memcmp's sign is
			// passed through.
			uint difference = (uint)memcmp((void*)(data + _Off), (void*)_Ptr, count);
			if (difference != 0u)
			{
				result = (int)difference;
				return result;
			}
		}
		// With equal prefixes, the lengths decide: a shorter self gives -1, a longer one 1, and
		// equal lengths 0. Example: self "ab" against "abc" compares 2 bytes, finds no difference
		// and returns -1. An empty self against an empty C string skips memcmp and returns 0.
		if (_N0 < _Count)
		{
			result = -1;
		}
		else
		{
			int order;
			if (_N0 != _Count)
			{
				order = 1;
			}
			else
			{
				order = 0;
			}
			result = order;
		}
		return result;
	}

	// Method
	public static unsafe void BattleTileRowRelease(std.BattleTileRow* self)
	{
		// The teardown matches DestroyBattleTileRow: the buffer is freed once and the three
		// pointers are zeroed, so a second release finds null and frees nothing.
		uint first = (uint)(*(int*)((byte*)self + 4));
		if (0u != first)
		{
			delete(first);
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
	}

	// Method
	public static unsafe std._Nonscalar_ptr_iterator_tag BattleTileRowPtrCategory(std.BattleTileRow** __unnamed000, std.BattleTileRow** __unnamed001)
	{
		// Only the returned type matters. Row pointers get the non-scalar tag, which selects the
		// per-element overloads.
		std._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
		return _Nonscalar_ptr_iterator_tag;
	}

	// Method
	public static unsafe std._Scalar_ptr_iterator_tag BattleTilePtrCategory(BattleTile** __unnamed000, BattleTile** __unnamed001)
	{
		// Tile pointers get the scalar tag, which selects the memmove and plain-store overloads.
		std._Scalar_ptr_iterator_tag _Scalar_ptr_iterator_tag;
		return _Scalar_ptr_iterator_tag;
	}

	// Method
	public static unsafe void UninitializedFillBattleTilesScalar(BattleTile** _First, uint _Count, BattleTile** _Val, std.BattleTileAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
	{
		// A zero count writes nothing. The allocator and the tag are not read.
		BattleTile** slot = _First;
		if (0u < _Count)
		{
			uint remaining = _Count;
			do
			{
				*(int*)slot = *(int*)_Val;
				slot = (BattleTile**)((byte*)slot + 4);
				remaining -= 1u;
			}
			while (remaining > 0u);
		}
	}

	// Method
	public static unsafe void DestroyBattleTileRowRange(std.BattleTileRow* _First, std.BattleTileRow* _Last, std.BattleTileRowAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				// Each row is left empty but in place; the rows' own storage is not freed here.
				uint first = (uint)(*(int*)((byte*)_First + 4));
				if (0u != first)
				{
					delete(first);
				}
				*(int*)((byte*)_First + 4) = 0;
				*(int*)((byte*)_First + 8) = 0;
				*(int*)((byte*)_First + 12) = 0;
				_First = (std.BattleTileRow*)((byte*)_First + 16);
			}
			while (_First != _Last);
		}
	}

	// Method
	public static unsafe void UninitializedFillBattleTileRowsNonscalar(std.BattleTileRow* _First, uint _Count, std.BattleTileRow* _Val, std.BattleTileRowAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		if (0u < _Count)
		{
			uint remaining = _Count;
			do
			{
				// Every new row is built as a copy of the same _Val row, and each gets its own
				// buffer.
				ConstructBattleTileRow(_First, _Val);
				_First = (std.BattleTileRow*)((byte*)_First + 16);
				remaining -= 1u;
			}
			while (remaining > 0u);
		}
	}

	// Method
	public static unsafe std.BattleTileRow* UninitializedCopyBattleTileRowsNonscalar(std.BattleTileRow* _First, std.BattleTileRow* _Last, std.BattleTileRow* _Dest, std.BattleTileRowAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		// Builds each copy in place and returns one past the last one built.
		if (_First != _Last)
		{
			do
			{
				// Source and destination advance together, so 3 source rows leave _Dest 48 bytes
				// past where it started.
				ConstructBattleTileRow(_Dest, _First);
				_Dest = (std.BattleTileRow*)((byte*)_Dest + 16);
				_First = (std.BattleTileRow*)((byte*)_First + 16);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	// Method
	public static unsafe std.BattleTileRow* UninitializedCopyBattleTileRows(std.BattleTileRow* _First, std.BattleTileRow* _Last, std.BattleTileRow* _Dest, std.BattleTileRowAllocator* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		// Plain forwarding to the non-scalar overload; the allocator passes through unread.
		return UninitializedCopyBattleTileRowsNonscalar(_First, _Last, _Dest, _Al, tag);
	}

	// Method
	public static unsafe std.BattleTileRow* CopyBattleTileRowsBackwardNonscalar(std.BattleTileRow* _First, std.BattleTileRow* _Last, std.BattleTileRow* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				// Both pointers step down before each assignment, so the walk runs back to front.
				// A destination overlapping the source to the right is written without overwriting
				// rows not yet read. The return value is the first destination row written.
				_Last = (std.BattleTileRow*)((byte*)_Last - 16);
				_Dest = (std.BattleTileRow*)((byte*)_Dest - 16);
				BattleTileRowAssign(_Dest, _Last);
			}
			while (_Last != _First);
		}
		return _Dest;
	}

	// Method
	public static unsafe BattleTile** UninitializedCopyBattleTileRangeNonscalar(std.BattleTileRow.const_iterator _First, std.BattleTileRow.const_iterator _Last, BattleTile** _Dest, std.BattleTileAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		// Iterators compare by the address they hold. Each element is read through the iterator
		// and placed with BattleTileAllocatorConstructAt, which skips a null destination slot but
		// still advances.
		while (BattleTileRowConstIteratorNotEqual(&_First, &_Last))
		{
			BattleTileAllocatorConstructAt(_Al, _Dest, BattleTileRowConstIteratorValue(&_First));
			_Dest = (BattleTile**)((byte*)_Dest + 4);
			BattleTileRowConstIteratorIncrement(&_First);
		}
		return _Dest;
	}

	// Method
	public static unsafe void DestroyBattleTileRange(BattleTile** _First, BattleTile** _Last, std.BattleTileAllocator* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	// Method
	public static unsafe BattleTile** UninitializedCopyBattleTiles(BattleTile** _First, BattleTile** _Last, BattleTile** _Dest, std.BattleTileAllocator* _Al)
	{
		std._Scalar_ptr_iterator_tag tag;
		return UninitializedCopyBattleTilesScalar(_First, _Last, _Dest, _Al, tag);
	}

	// Method
	public static unsafe BattleTile** CopyBattleTilesBackwardScalar(BattleTile** _First, BattleTile** _Last, BattleTile** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
	{
		// The byte span is rounded down to whole 4-byte slots, so _First and _Last 12 bytes apart
		// move 12 bytes. The block is placed to end at _Dest, and memmove's result, the start of
		// that block, is returned.
		uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
		return (BattleTile**)memmove((void*)((byte*)_Dest - byteCount), (void*)_First, byteCount);
	}

	// Method
	public static unsafe BattleTile** UninitializedCopyBattleTileRange(std.BattleTileRow.const_iterator _First, std.BattleTileRow.const_iterator _Last, BattleTile** _Dest, std.BattleTileAllocator* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		// The non-scalar tag matches BattleTileRangeCategory, which gives that tag for a
		// const_iterator source.
		return UninitializedCopyBattleTileRangeNonscalar(_First, _Last, _Dest, _Al, tag);
	}

	// Method
	public static unsafe BattleTile** CopyBattleTiles(BattleTile** _First, BattleTile** _Last, BattleTile** _Dest)
	{
		std._Scalar_ptr_iterator_tag tag;
		// Forward copy through memmove, returning one past the last slot written.
		return CopyBattleTilesScalar(_First, _Last, _Dest, tag);
	}

	// Method
	public static unsafe void BattleTileRowAllocatorConstructAt(std.BattleTileRowAllocator* self, std.BattleTileRow* _Ptr, std.BattleTileRow* _Val)
	{
		// The allocator is not read; building a row in its storage is just ConstructBattleTileRow.
		ConstructBattleTileRow(_Ptr, _Val);
	}

	// Method
	public static unsafe void BattleTileRowAllocatorDestroyAt(std.BattleTileRowAllocator* self, std.BattleTileRow* _Ptr)
	{
		// Same teardown as DestroyBattleTileRow.
		uint first = (uint)(*(int*)((byte*)_Ptr + 4));
		if (0u != first)
		{
			delete(first);
		}
		*(int*)((byte*)_Ptr + 4) = 0;
		*(int*)((byte*)_Ptr + 8) = 0;
		*(int*)((byte*)_Ptr + 12) = 0;
	}

	// Method
	public static unsafe void UninitializedFillBattleTileCount(BattleTile** _First, uint _Count, BattleTile** _Val)
	{
		// Works like UninitializedFillBattleTilesScalar without the allocator and tag; a zero
		// count writes nothing.
		if (0u < _Count)
		{
			uint remaining = _Count;
			do
			{
				*(int*)_First = *(int*)_Val;
				_First = (BattleTile**)((byte*)_First + 4);
				remaining -= 1u;
			}
			while (remaining > 0u);
		}
	}

	// Method
	public static unsafe BattleTile** UninitializedCopyBattleTilesScalar(BattleTile** _First, BattleTile** _Last, BattleTile** _Dest, std.BattleTileAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
	{
		// The result is memmove's destination advanced by the byte count, one past the last slot.
		// Example: 3 pointers move 12 bytes and return _Dest plus 12 bytes.
		uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
		return (BattleTile**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
	}

	// Method
	public static unsafe std._Nonscalar_ptr_iterator_tag BattleTileRangeCategory(std.BattleTileRow.const_iterator* __unnamed000, BattleTile*** __unnamed001)
	{
		// A const_iterator source is tagged non-scalar, so copies from it take the
		// element-by-element path.
		std._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
		return _Nonscalar_ptr_iterator_tag;
	}

	// Method
	public static unsafe BattleTile** CopyBattleTilesScalar(BattleTile** _First, BattleTile** _Last, BattleTile** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
	{
		uint byteCount = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
		// Same arithmetic as the uninitialised copy; here the destination slots already hold
		// pointers and are simply overwritten.
		return (BattleTile**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
	}

	// Method
	public static unsafe void ConstructBattleTileRow(std.BattleTileRow* _Ptr, std.BattleTileRow* _Val)
	{
		// memory keeps the original slot address for the two-argument delete in the finally block.
		std.BattleTileRow* memory = _Ptr;
		bool constructed = false;
		// The flag stays false only if BattleTileRowConstruct throws. In that case the finally
		// block releases the slot; after normal completion it is left alone.
		try
		{
			// A null slot counts as done, so nothing is built and nothing is freed.
			if (null == _Ptr)
			{
				constructed = true;
			}
			else
			{
				BattleTileRowConstruct(_Ptr, _Val);
				constructed = true;
			}
		}
		finally
		{
			if (false == constructed)
			{
				delete((void*)memory, (void*)_Ptr);
			}
		}
	}

	// Method
	public static unsafe void DestroyBattleTileRow(std.BattleTileRow* _Ptr)
	{
		uint first = (uint)(*(int*)((byte*)_Ptr + 4));
		if (0u != first)
		{
			delete(first);
		}
		*(int*)((byte*)_Ptr + 4) = 0;
		*(int*)((byte*)_Ptr + 8) = 0;
		*(int*)((byte*)_Ptr + 12) = 0;
	}

	// Method
	public static unsafe void* BattleTileRowDeletingDestruct(std.BattleTileRow* self, uint flags)
	{
		uint first = (uint)(*(int*)((byte*)self + 4));
		if (0u != first)
		{
			delete(first);
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		// Bit 0 of flags selects whether the object's own memory is freed as well as its buffer.
		// Without it, only the contents are cleared.
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		// The address is returned even when bit 0 freed the object, so callers must not use it
		// afterwards.
		return (void*)self;
	}

	// Method
	public static unsafe void BattleTileAllocatorConstructAt(std.BattleTileAllocator* self, BattleTile** _Ptr, BattleTile** _Val)
	{
		// A null slot is skipped; otherwise the pointer is copied as a 4-byte int.
		if (null != _Ptr)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	// Method
	public static unsafe void BattleTileAllocatorDestroyAt(std.BattleTileAllocator* self, BattleTile** _Ptr)
	{
	}

	// Method
	public static unsafe std.BattleTileRow.const_iterator* BattleTileRowConstIteratorIncrement(std.BattleTileRow.const_iterator* self)
	{
		*(int*)self = *(int*)self + 4;
		// Advancing moves past one 4-byte pointer element.
		return self;
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool BattleTileRowConstIteratorNotEqual(std.BattleTileRow.const_iterator* self, std.BattleTileRow.const_iterator* _Right)
	{
		// Two iterators are unequal exactly when they hold different addresses.
		return ! (*(int*)self == *(int*)_Right);
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool BattleTileRowConstIteratorEqual(std.BattleTileRow.const_iterator* self, std.BattleTileRow.const_iterator* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	// Method
	public static unsafe void ConstructBattleTilePtr(BattleTile** _Ptr, BattleTile** _Val)
	{
		if (null != _Ptr)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	// Method
	public static unsafe void DestroyBattleTilePtr(BattleTile** _Ptr)
	{
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe BattleData* BattleDataConstruct(BattleData* self)
	{
		// Construction sets no fields and returns the same storage.
		return self;
	}

	// Method
	public static unsafe void BattleDataDestruct(BattleData* self)
	{
	}

	// Method
	public static unsafe double SiteTileCenterX(SiteTile* self)
	{
		// The X centre is a double at +24, the height at +8 and the Z centre at +16.
		return *(double*)((byte*)self + 24);
	}

	// Method
	public static unsafe double SiteTileHeight(SiteTile* self)
	{
		return *(double*)((byte*)self + 8);
	}

	// Method
	public static unsafe double SiteTileCenterZ(SiteTile* self)
	{
		return *(double*)((byte*)self + 16);
	}

	// Method
	public static unsafe void BattleObjSetTint(BattleObj* self, Color* tint)
	{
		// The object's colour sits at +16. The Tuple copy through AssignTuple is followed by an
		// explicit copy of the fourth component at +32.
		BattleObj* color = (BattleObj*)((byte*)self + 16);
		AssignTuple((Tuple*)color, (Tuple*)tint);
		*(double*)((byte*)color + 32) = *(double*)((byte*)tint + 32);
	}

	// Method
	public static unsafe Color* AssignColor(Color* self, Color* toCopy)
	{
		// Same two-step copy as BattleObjSetTint, but self is returned for chaining.
		AssignTuple((Tuple*)self, (Tuple*)toCopy);
		*(double*)((byte*)self + 32) = *(double*)((byte*)toCopy + 32);
		return self;
	}

	// Method
	public static unsafe int CharacterDataLevel(CharacterData* self)
	{
		// The level is an int at +28, the same field CharacterDataChangeLevel adjusts.
		return *(int*)((byte*)self + 28);
	}

	// Method
	public static unsafe int BattleObjUnitHealth(BattleObjUnit* self)
	{
		// Health sits at +60 and the defeated flag at +64; BattleObjUnitDefeat and
		// BattleObjUnitRevive change both together.
		return *(int*)((byte*)self + 60);
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool BattleObjUnitIsDefeated(BattleObjUnit* self)
	{
		return *(sbyte*)((byte*)self + 64) != 0;
	}

	// Method
	public static unsafe void BattleObjUnitDefeat(BattleObjUnit* self)
	{
		*(int*)((byte*)self + 60) = 0;
		*(sbyte*)((byte*)self + 64) = 1;
	}

	// Method
	public static unsafe void BattleObjUnitRevive(BattleObjUnit* self, int health)
	{
		// Only a defeated unit is revived. Example: a defeated unit revived with 30 gets health 30
		// and flag 0; a second revive leaves it unchanged.
		if (*(sbyte*)((byte*)self + 64) != 0)
		{
			*(sbyte*)((byte*)self + 64) = 0;
			*(int*)((byte*)self + 60) = health;
		}
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe BattleTile* BattleTileConstruct(BattleTile* self, SiteTile* siteTile)
	{
		*(int*)self = (int)siteTile;
		// The site tile pointer is stored as a 4-byte int in the tile's first field.
		return self;
	}

	// Method
	public static unsafe void BattleTileDestruct(BattleTile* self)
	{
	}

	// Method
	public static unsafe int CharToIntType(sbyte* _Ch)
	{
		// The char is read through byte, so values above 127 become 128 to 255 instead of
		// negatives and stay distinct from CharEof's -1.
		return (byte)(*_Ch);
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool CharEqIntType(int* _Left, int* _Right)
	{
		return *_Left == *_Right;
	}

	// Method
	public static int CharEof()
	{
		return -1;
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.locale.id* LocaleIdConstruct(std.locale.id* self, uint _Val)
	{
		*(int*)self = unchecked((int)_Val);
		// The id is stored unchecked, so a uint above int.MaxValue keeps its bit pattern.
		return self;
	}

	// Method
	public static unsafe int IosBaseRdstate(std.ios_base* self)
	{
		// The state bits sit at +8; IosBaseGood reports true only when none are set.
		return *(int*)((byte*)self + 8);
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool IosBaseGood(std.ios_base* self)
	{
		return *(int*)((byte*)self + 8) == 0;
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool IosBaseFail(std.ios_base* self)
	{
		// Mask 6 covers the fail bit (2) and the bad bit (4), as named by IosBaseClear's messages.
		return (*(int*)((byte*)self + 8) & 6) != 0;
	}

	// Method
	public static unsafe int IosBaseFlags(std.ios_base* self)
	{
		return *(int*)((byte*)self + 16);
	}

	// Method
	public static unsafe int IosBaseWidth(std.ios_base* self)
	{
		return *(int*)((byte*)self + 24);
	}

	// Method
	public static unsafe int IosBaseWidth(std.ios_base* self, int _Newwidth)
	{
		// The setter stores the new width at +24 and returns the previous one.
		int result = *(int*)((byte*)self + 24);
		*(int*)((byte*)self + 24) = _Newwidth;
		return result;
	}

	// Method
	public static unsafe std.Ostream* Endl(std.Ostream* _Ostr)
	{
		// Writes a newline (10), then flushes, and returns the same stream for chaining.
		OstreamPut(_Ostr, 10);
		OstreamFlush(_Ostr);
		return _Ostr;
	}

	// Method
	public static unsafe double* TupleX(Tuple* self)
	{
		// Components are doubles at +8, +16 and +24. Their addresses are returned, so callers can
		// write through them.
		return (double*)((byte*)self + 8);
	}

	// Method
	public static unsafe double* TupleY(Tuple* self)
	{
		return (double*)((byte*)self + 16);
	}

	// Method
	public static unsafe double* TupleZ(Tuple* self)
	{
		return (double*)((byte*)self + 24);
	}

	// The shared camera, and the pitch limits that CameraRotate clamps to, just inside -pi/2 and
	// pi/2.
	public static unsafe Camera* SharedCamera;

	/// <summary>
	/// The limits are floats; CameraRotate widens them to double when comparing the pitch.
	/// </summary>
	public static float MinPitch = -1.57f;

	public static float MaxPitch = 1.57f;

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe Camera* CameraConstruct(Camera* self)
	{
		// Yaw and pitch start at 0 and the distance at 10, inside the 1 to 128 that zoom keeps.
		// Nothing is tracked, and the camera's own position is the origin.
		*(double*)self = 0.0;
		*(double*)((byte*)self + 8) = 0.0;
		*(double*)((byte*)self + 16) = 10.0;
		*(Tuple**)((byte*)self + 24) = null;
		// The 8-byte field at +64 is cleared after the position; together with the Tuple at +32 it
		// fills the 72 bytes that CameraInstance allocates.
		double zero = 0.0;
		TupleConstruct((Tuple*)((byte*)self + 32), &zero, &zero, &zero);
		*(long*)((byte*)self + 64) = 0L;
		return self;
	}

	// Method
	public static unsafe void CameraDestruct(Camera* self)
	{
		// Only the embedded position Tuple is torn down; the tracked Tuple at +24 is not destroyed
		// here.
		TupleDestruct((Tuple*)((byte*)self + 32));
	}

	// Method
	public static unsafe Camera* CameraInstance()
	{
		// Lazily creates the single shared camera in SharedCamera. The 72-byte block is
		// freed if construction through CameraConstruct throws.
		if (SharedCamera == null)
		{
			Camera* memory = (Camera*)@new(72u);
			bool constructed = false;
			Camera* camera;
			try
			{
				// If @new returns null, SharedCamera stays null and a later call tries again.
				if (null == memory)
				{
					camera = null;
					constructed = true;
				}
				else
				{
					camera = CameraConstruct(memory);
					constructed = true;
				}
			}
			finally
			{
				if (false == constructed)
				{
					delete(memory);
				}
			}
			SharedCamera = camera;
		}
		return SharedCamera;
	}

	// Method
	public static unsafe void CameraRelease()
	{
		// Tears down the shared camera and resets SharedCamera, so a later CameraInstance
		// call makes a new one.
		if (SharedCamera != null)
		{
			// The pointer is kept in a local so the block can still be freed after CameraDestruct.
			Camera* camera = SharedCamera;
			CameraDestruct(SharedCamera);
			delete((void*)camera);
			SharedCamera = null;
		}
	}

	// Method
	public static unsafe void* CameraDeletingDestruct(Camera* self, uint flags)
	{
		CameraDestruct(self);
		// Bit 0 of flags works as in BattleTileRowDeletingDestruct.
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	// Method
	public static unsafe void CameraSetPerspective(Camera* self)
	{
		// With the first matrix mode selected, the matrix is reset and multiplied by a perspective
		// with a 45-degree vertical field, aspect 1, near plane 1 and far plane 3000. The second
		// mode is then selected and reset, so later transforms start from identity. None of the
		// camera's fields are read.
		glMatrixMode(5889u);
		glLoadIdentity();
		gluPerspective(45.0, 1.0, 1.0, 3000.0);
		glMatrixMode(5888u);
		glLoadIdentity();
	}

	// Method
	public static unsafe void CameraTrack(Camera* self, Tuple* pTrack)
	{
		// When tracking stops, the last tracked position is first copied into the camera's own
		// position at +32, so the camera keeps where the target was. The new pointer is then
		// stored as a 4-byte int at +24.
		if (pTrack == null)
		{
			AssignTuple((Tuple*)((byte*)self + 32), *(Tuple**)((byte*)self + 24));
		}
		*(int*)((byte*)self + 24) = (int)pTrack;
	}

	// Method
	public static unsafe void CameraRotate(Camera* self, double dx, double dy, double width, double height)
	{
		*(double*)self -= dx / width * 3.1415899999999999;
		// A drag across the full width turns the yaw by about pi, and one across the full height
		// changes the pitch by about pi. Example: dx 200 on width 800 lowers the yaw by about
		// 0.785; dy 600 on height 600 from pitch 0 gives about 3.14, which is clamped to MaxPitch.
		double pitch = dy / height * 3.1415899999999999 + *(double*)((byte*)self + 8);
		*(double*)((byte*)self + 8) = pitch;
		// The vertical angle is clamped to the range from MinPitch to MaxPitch, so the camera
		// cannot flip over the top or bottom.
		if (pitch < MinPitch)
		{
			*(double*)((byte*)self + 8) = MinPitch;
		}
		if (*(double*)((byte*)self + 8) > MaxPitch)
		{
			*(double*)((byte*)self + 8) = MaxPitch;
		}
	}

	// Method
	public static unsafe void CameraZoomIn(Camera* self, double dist)
	{
		// Example: at distance 10, zooming in by 12 gives -2, which is clamped up to 1.
		double distance = *(double*)((byte*)self + 16) - dist;
		*(double*)((byte*)self + 16) = distance;
		if (distance < 1.0)
		{
			*(double*)((byte*)self + 16) = 1.0;
		}
		if (*(double*)((byte*)self + 16) > 128.0)
		{
			*(double*)((byte*)self + 16) = 128.0;
		}
	}

	// Method
	public static unsafe void CameraZoomOut(Camera* self, double dist)
	{
		// Example: at distance 10, zooming out by 200 gives 210, which is clamped down to 128. A
		// negative dist moves the other way under the same clamps.
		double distance = dist + *(double*)((byte*)self + 16);
		*(double*)((byte*)self + 16) = distance;
		if (distance < 1.0)
		{
			*(double*)((byte*)self + 16) = 1.0;
		}
		if (*(double*)((byte*)self + 16) > 128.0)
		{
			*(double*)((byte*)self + 16) = 128.0;
		}
	}

	// Method
	public static unsafe void BasicIosSetstate(std.BasicIos* self, int _State, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Except)
	{
		// A zero state returns without touching anything, so nothing can throw.
		if (_State != 0)
		{
			int state = *(int*)((byte*)self + 8) | _State;
			int newState;
			// Without a stream buffer at +40, the bad bit (4) is always added. Example: no buffer
			// and an incoming eof bit 1 give 5, and IosBaseClear then throws if the bad bit is in
			// the exception mask.
			if (*(int*)((byte*)self + 40) == 0)
			{
				newState = (state | 4);
			}
			else
			{
				newState = state;
			}
			IosBaseClear((std.ios_base*)self, newState, _Except);
		}
	}

	// Method
	public static unsafe std.Streambuf* BasicIosRdbuf(std.BasicIos* self)
	{
		return (std.Streambuf*)(*(int*)((byte*)self + 40));
	}

	// Method
	public static unsafe void BasicIosClear(std.BasicIos* self, int _State, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Except)
	{
		int newState;
		// Unlike BasicIosSetstate, this replaces the state instead of OR-ing into it.
		if (*(int*)((byte*)self + 40) == 0)
		{
			newState = (_State | 4);
		}
		else
		{
			newState = _State;
		}
		IosBaseClear((std.ios_base*)self, newState, _Except);
	}

	// Method
	public static unsafe void IosBaseClear(std.ios_base* self, int _State, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Reraise)
	{
		// Keeps the eof, fail, bad and hard-fail bits. A bit that is also in the exception mask at
		// +12 throws, named by the worst one.
		*(int*)((byte*)self + 8) = _State & 23;
		// The exception mask sits at +12. Example: state 2 with mask 6 raises 2 and throws with
		// the failbit message. _Reraise is not read.
		int raised = *(int*)((byte*)self + 8) & *(int*)((byte*)self + 12);
		if (raised != 0)
		{
			string message;
			if ((raised & 4) != 0)
			{
				message = "ios_base::badbit set";
			}
			else if ((raised & 2) != 0)
			{
				message = "ios_base::failbit set";
			}
			else
			{
				message = "ios_base::eofbit set";
			}
			throw new System.IO.IOException(message);
		}
	}

	// Method
	public static unsafe sbyte BasicIosFill(std.BasicIos* self)
	{
		// The fill character is the byte at +48.
		return *(sbyte*)((byte*)self + 48);
	}

	// Method
	public static unsafe void StreambufLock(std.Streambuf* self)
	{
		// The mutex sits at +4 of the stream buffer; each lock here pairs with StreambufUnlock.
		MutexLock((std._Mutex*)((byte*)self + 4));
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool OstreamSentryOk(std.Ostream.sentry* self)
	{
		return *(sbyte*)((byte*)self + 4) != 0;
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.OstreambufIterator* OstreambufIteratorConstruct(std.OstreambufIterator* self, std.Streambuf* _Sb)
	{
		*(sbyte*)self = 0;
		*(int*)((byte*)self + 4) = (int)_Sb;
		// The failed flag at +0 starts false, and the stream buffer pointer is stored at +4.
		return self;
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool OstreambufIteratorFailed(std.OstreambufIterator* self)
	{
		return *(sbyte*)self != 0;
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.String* StringConstruct(std.String* self)
	{
		*(int*)((byte*)self + 24) = 15;
		*(int*)((byte*)self + 20) = 0;
		*(sbyte*)((byte*)self + 4) = 0;
		// This is the empty inline state: capacity 15, size 0 and a terminator at +4.
		// NumpunctFalseName, NumpunctTrueName and CharacterDataDestruct write the same three
		// stores.
		return self;
	}

	// Method
	public static unsafe std.Ostream* BasicIosTie(std.BasicIos* self)
	{
		return (std.Ostream*)(*(int*)((byte*)self + 44));
	}

	// Method
	public static unsafe void StreambufUnlock(std.Streambuf* self)
	{
		MutexUnlock((std._Mutex*)((byte*)self + 4));
	}

	// Method
	public static unsafe sbyte* NumPutFloatFormat(std.NumPut* self, sbyte* _Fmt, sbyte _Spec, int _Flags)
	{
		*_Fmt = 37;
		// The format is '%', then '+' if flag 32 is set and '#' if flag 16 is set, then ".*" so
		// the precision is passed as an argument, then the optional length char _Spec and the
		// conversion. Example: flags 32, spec 0 and no floatfield bits give "%+.*g". _Fmt needs
		// room for up to 8 bytes.
		sbyte* cursor = (sbyte*)((byte*)_Fmt + 1);
		if ((_Flags & 32) != 0)
		{
			*cursor = 43;
			cursor = (sbyte*)((byte*)cursor + 1);
		}
		if ((_Flags & 16) != 0)
		{
			*cursor = 35;
			cursor = (sbyte*)((byte*)cursor + 1);
		}
		*cursor = 46;
		cursor = (sbyte*)((byte*)cursor + 1);
		*cursor = 42;
		cursor = (sbyte*)((byte*)cursor + 1);
		if (_Spec != 0)
		{
			*cursor = _Spec;
			cursor = (sbyte*)((byte*)cursor + 1);
		}
		// floatfield 8192 alone picks 'f' and 4096 alone picks 'e'; anything else, both bits
		// included, picks 'g'.
		int floatfield = _Flags & 12288;
		sbyte conversion;
		if (floatfield == 8192)
		{
			conversion = 102;
		}
		else
		{
			sbyte scientificOrGeneral;
			if (floatfield == 4096)
			{
				scientificOrGeneral = 101;
			}
			else
			{
				scientificOrGeneral = 103;
			}
			conversion = scientificOrGeneral;
		}
		*cursor = conversion;
		*(sbyte*)((byte*)cursor + 1) = 0;
		return _Fmt;
	}

	// Method
	public static unsafe sbyte* NumPutIntFormat(std.NumPut* self, sbyte* _Fmt, sbyte* _Spec, int _Flags)
	{
		*_Fmt = 37;
		// Same lead-in as the float format, but '#' depends on flag 8 here. _Spec holds two chars:
		// a length char and a default conversion.
		sbyte* cursor = (sbyte*)((byte*)_Fmt + 1);
		if ((_Flags & 32) != 0)
		{
			*cursor = 43;
			cursor = (sbyte*)((byte*)cursor + 1);
		}
		if ((_Flags & 8) != 0)
		{
			*cursor = 35;
			cursor = (sbyte*)((byte*)cursor + 1);
		}
		sbyte size = *_Spec;
		// A length char 'L' (76) is replaced by the three characters "I64".
		if (size != 76)
		{
			*cursor = size;
			cursor = (sbyte*)((byte*)cursor + 1);
		}
		else
		{
			*cursor = 73;
			cursor = (sbyte*)((byte*)cursor + 1);
			*cursor = 54;
			cursor = (sbyte*)((byte*)cursor + 1);
			*cursor = 52;
			cursor = (sbyte*)((byte*)cursor + 1);
		}
		// basefield 1024 picks 'o'. For 2048 the conversion is 'X' when flag 4 is set and 'x'
		// otherwise: shifting left by 3 moves flag 4 to bit 32, which is inverted and OR-ed into
		// 88. Any other value uses _Spec's second char. Example: flags 2048 and 32 with spec "ld"
		// give "%+lx".
		int basefield = _Flags & 3584;
		sbyte conversion;
		if (basefield == 1024)
		{
			conversion = 111;
		}
		else
		{
			if (basefield == 2048)
			{
				conversion = (sbyte)(~(_Flags << 3) & 32 | 88);
			}
			else
			{
				conversion = *(sbyte*)((byte*)_Spec + 1);
			}
		}
		*cursor = conversion;
		*(sbyte*)((byte*)cursor + 1) = 0;
		return _Fmt;
	}

	// Method
	public static unsafe sbyte NumpunctDecimalPoint(std.Numpunct* self)
	{
		// The decimal point is the byte at +12 and the thousands separator the byte at +13.
		return *(sbyte*)((byte*)self + 12);
	}

	// Method
	public static unsafe sbyte NumpunctThousandsSep(std.Numpunct* self)
	{
		return *(sbyte*)((byte*)self + 13);
	}

	// Method
	public static unsafe std.String* NumpunctGrouping(std.Numpunct* self, std.String* result)
	{
		// The grouping C string pointer stored at +8 is copied into a newly built result.
		StringConstruct(result, (sbyte*)(*(int*)((byte*)self + 8)));
		return result;
	}

	// Method
	public static unsafe std.String* NumpunctFalseName(std.Numpunct* self, std.String* result)
	{
		// The false name comes from +16 and the true name from +20. result is first set to an
		// empty inline string before the assignment, so it must be unconstructed storage on entry.
		sbyte* name = (sbyte*)(*(int*)((byte*)self + 16));
		*(int*)((byte*)result + 24) = 15;
		*(int*)((byte*)result + 20) = 0;
		*(sbyte*)((byte*)result + 4) = 0;
		uint length = strlen(name);
		StringAssign(result, name, length);
		return result;
	}

	// Method
	public static unsafe std.String* NumpunctTrueName(std.Numpunct* self, std.String* result)
	{
		sbyte* name = (sbyte*)(*(int*)((byte*)self + 20));
		*(int*)((byte*)result + 24) = 15;
		*(int*)((byte*)result + 20) = 0;
		*(sbyte*)((byte*)result + 4) = 0;
		uint length = strlen(name);
		StringAssign(result, name, length);
		return result;
	}

	// Method
	public static unsafe void NumpunctTidy(std.Numpunct* self)
	{
		// The grouping, false-name and true-name strings are all freed with array delete.
		DeleteArray(*(int*)((byte*)self + 8));
		DeleteArray(*(int*)((byte*)self + 16));
		DeleteArray(*(int*)((byte*)self + 20));
	}

	// Method
	public static unsafe uint NumPutGetcat(std.locale.facet** _Ppf)
	{
		// Creates the facet only when the slot exists and is still empty; an existing facet is
		// left untouched. The 16-byte block is freed if NumPutConstruct throws.
		if (_Ppf != null && *(int*)_Ppf == 0)
		{
			// A null slot pointer, or a slot that already holds a facet, skips creation, and the
			// return value is 4 either way. A new facet starts with reference count 0.
			std.NumPut* memory = (std.NumPut*)@new(16u);
			bool constructed = false;
			std.NumPut* facet;
			try
			{
				if (null == memory)
				{
					facet = null;
					constructed = true;
				}
				else
				{
					facet = NumPutConstruct(memory, 0u);
					constructed = true;
				}
			}
			finally
			{
				if (false == constructed)
				{
					delete(memory);
				}
			}
			*(int*)_Ppf = (int)facet;
		}
		return 4u;
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.NumPut* NumPutConstruct(std.NumPut* self, uint _Refs)
	{
		*(int*)self = 0;
		*(uint*)((byte*)self + 4) = _Refs;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		// The reference count sits at +4, and the other three ints are cleared.
		return self;
	}

	// Method
	public static unsafe sbyte* MakeLocaleString(sbyte* _Ptr, sbyte* __unnamed001, _Cvtvec* __unnamed002)
	{
		// strlen plus 1 bytes are copied so the terminator comes along; "C" becomes a 2-byte
		// array. The second and third parameters are not read.
		uint count = strlen(_Ptr) + 1u;
		sbyte* copy = (sbyte*)NewArray(count);
		sbyte* cursor = copy;
		if (0u < count)
		{
			uint remaining = count;
			do
			{
				*cursor = *_Ptr;
				cursor += 1;
				_Ptr += 1;
				remaining -= 1u;
			}
			while (remaining > 0u);
		}
		return copy;
	}

	// Method
	public static unsafe void CharacterLoad(Character* self, std.String* filename)
	{
		// When the capacity at +24 is 16 or more, filename's heap buffer is freed; the string is
		// then reset to empty inline storage. self is not read.
		std.String* capacityField = (std.String*)((byte*)filename + 24);
		if (16u <= (uint)(*(int*)capacityField))
		{
			delete(*(int*)((byte*)filename + 4));
		}
		*(int*)capacityField = 15;
		*(int*)((byte*)filename + 20) = 0;
		*(sbyte*)((byte*)filename + 4) = 0;
	}

	// Method
	public static unsafe void CharacterDataDestruct(CharacterData* self)
	{
		// Same reset, applied to the string at the start of CharacterData; the level at +28 is
		// left as is.
		CharacterData* capacityField = (CharacterData*)((byte*)self + 24);
		if (16u <= (uint)(*(int*)capacityField))
		{
			delete(*(int*)((byte*)self + 4));
		}
		*(int*)capacityField = 15;
		*(int*)((byte*)self + 20) = 0;
		*(sbyte*)((byte*)self + 4) = 0;
	}

	// Method
	public static unsafe void CharacterDataChangeLevel(CharacterData* self, int amount)
	{
		*(int*)((byte*)self + 28) = *(int*)((byte*)self + 28) + amount;
		// The level has a floor of 1 and no ceiling. Example: level 3 changed by -5 gives -2,
		// which becomes 1.
		if (*(int*)((byte*)self + 28) < 1)
		{
			*(int*)((byte*)self + 28) = 1;
		}
	}

	// Method
	public static unsafe double* ColorRed(Color* self)
	{
		// Red, green and blue sit at the Tuple offsets +8, +16 and +24, and alpha sits at +32
		// after the Tuple part.
		return (double*)((byte*)self + 8);
	}

	// Method
	public static unsafe double* ColorGreen(Color* self)
	{
		return (double*)((byte*)self + 16);
	}

	// Method
	public static unsafe double* ColorBlue(Color* self)
	{
		return (double*)((byte*)self + 24);
	}

	// Method
	public static unsafe double* ColorAlpha(Color* self)
	{
		return (double*)((byte*)self + 32);
	}

	// Method
	public static unsafe void ColorDestruct(Color* self)
	{
		// Only the Tuple part is torn down; alpha is a plain double.
		TupleDestruct((Tuple*)self);
	}

	// Method
	public static unsafe void ColorApply(Color* self)
	{
		// All four channels are passed to glColor4d in red, green, blue, alpha order.
		glColor4d(*(double*)((byte*)self + 8), *(double*)((byte*)self + 16), *(double*)((byte*)self + 24), *(double*)((byte*)self + 32));
	}

	// Method
	public static unsafe void EffectApply(Effect* self, BattleObjUnit* actingUnit, std.BattleTileList* affectedTiles)
	{
	}

	// Method
	public static unsafe void MoveEffectApply(MoveEffect* self, BattleObjUnit* actingUnit, std.BattleTileList* affectedTiles)
	{
	}

	// Method
	public static unsafe void AttackEffectApply(AttackEffect* self, BattleObjUnit* actingUnit, std.BattleTileList* affectedTiles)
	{
	}

	// Method
	public static unsafe void HealEffectApply(HealEffect* self, BattleObjUnit* actingUnit, std.BattleTileList* affectedTiles)
	{
	}

	// Method
	public static unsafe sbyte CharToCharType(int* _Meta)
	{
		// The int is cut to its low byte, so CharEof's -1 maps to a char of -1.
		return (sbyte)(*_Meta);
	}
}
