using System;

internal partial class Module
{
	// Method
	public static unsafe void aat(BattleTile** _First, uint _Count, BattleTile** _Val, std.w* _Al)
	{
		std._Scalar_ptr_iterator_tag tag;
		std._Scalar_ptr_iterator_tag _Ptr_iter_cat_result = (tag = tag);
		abs(_First, _Count, _Val, _Al, _Ptr_iter_cat_result);
	}

	// Method
	public static unsafe void aau(std.at* _First, std.at* _Last, std.az* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		std._Nonscalar_ptr_iterator_tag _Ptr_iter_cat_result = (tag = tag);
		aau(_First, _Last, _Al, _Ptr_iter_cat_result);
	}

	// Method
	public static unsafe std.at* aav(std.ba* b, std.at* _First, std.at* _Last, std.at* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		std._Nonscalar_ptr_iterator_tag _Ptr_iter_cat_result = (tag = tag);
		return acc(_First, _Last, _Ptr, (std.az*)b, _Ptr_iter_cat_result);
	}

	// Method
	public static unsafe void aaw(std.at* _First, std.at* _Last, std.at* _Val)
	{
		if (_First != _Last)
		{
			do
			{
				abn(_First, _Val);
				_First = (std.at*)((byte*)_First + 16);
			}
			while (_First != _Last);
		}
	}

	// Method
	public static unsafe std.at* aax(std.at* _First, std.at* _Last, std.at* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		std._Nonscalar_ptr_iterator_tag _Ptr_iter_cat_result = (tag = tag);
		return abu(_First, _Last, _Dest, _Ptr_iter_cat_result);
	}

	// Method
	public static unsafe std.at* aay(uint _Count, std.at* __unnamed001)
	{
		return (std.at*)@new(_Count * 16u);
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.bl* aaz(std.bl* b, std.bb* __unnamed000)
	{
		return b;
	}

	// Method
	public static unsafe std.be._Node* aba(uint _Count, std.be._Node* __unnamed001)
	{
		return (std.be._Node*)@new(_Count * 12u);
	}

	// Method
	public static unsafe void abb(std.be._Node** _Ptr, std.be._Node** _Val)
	{
		if (null != _Ptr)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	// Method
	public static unsafe void abc(std.be._Node** _Ptr)
	{
	}

	// Method
	public static unsafe void abd(BattleTile** _First, BattleTile** _Last, std.w* _Al)
	{
	}

	// Method
	public static unsafe BattleTile** abe(std.at* b, BattleTile** _First, BattleTile** _Last, BattleTile** _Ptr)
	{
		std._Scalar_ptr_iterator_tag tag;
		std._Scalar_ptr_iterator_tag _Ptr_iter_cat_result = (tag = tag);
		return acd(_First, _Last, _Ptr, (std.w*)b, _Ptr_iter_cat_result);
	}

	// Method
	public static unsafe void abf(BattleTile** _First, BattleTile** _Last, BattleTile** _Val)
	{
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
	public static unsafe BattleTile** abg(BattleTile** _First, BattleTile** _Last, BattleTile** _Dest)
	{
		std._Scalar_ptr_iterator_tag tag;
		std._Scalar_ptr_iterator_tag _Ptr_iter_cat_result = (tag = tag);
		return abw(_First, _Last, _Dest, _Ptr_iter_cat_result);
	}

	// Method
	public static unsafe BattleTile** abh(uint _Count, BattleTile** __unnamed001)
	{
		return (BattleTile**)@new(_Count * 4u);
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.bk* abi(std.bk* b, std.bb* __unnamed000)
	{
		return b;
	}

	// Method
	public static unsafe void abj(std.be._Node* _Ptr)
	{
	}

	// Method
	public static unsafe BattleTile** abk(std.at* b, std.at.const_iterator _First, std.at.const_iterator _Last, BattleTile** _Ptr)
	{
		return abx(_First, _Last, _Ptr, (std.w*)b);
	}

	// Method
	public static unsafe int abl(std.c* b, sbyte* _Ptr)
	{
		// Compares the whole string against a null-terminated C string, using the current length
		// at +20 as the span.
		uint num = strlen(_Ptr);
		return Module.abl(b, 0u, (uint)(*(int*)((byte*)b + 20)), _Ptr, num);
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.d* abm(std.d* b, int* _Val1, int* _Val2)
	{
		*(int*)b = *_Val1;
		*(int*)((byte*)b + 4) = *_Val2;
		return b;
	}

	// Method
	public static unsafe std.at* abn(std.at* b, std.at* _Right)
	{
		// Copy-assign of a 16-byte tile list whose begin, end and capacity pointers sit at +4, +8
		// and +12. Self-assignment is skipped, because freeing the buffer first would destroy the
		// source.
		if (b != _Right)
		{
			uint rightFirst = (uint)(*(int*)((byte*)_Right + 4));
			int rightLast = 0;
			int rightCount = 0;
			if (0u != rightFirst)
			{
				rightLast = *(int*)((byte*)_Right + 8);
				// The byte distance divided by 4 gives the element count, for example 12 bytes
				// means 3 tile pointers.
				rightCount = rightLast - (int)rightFirst >> 2;
			}
			// An empty source frees this list's buffer and zeroes all three pointers rather than
			// keeping spare capacity.
			if (rightCount == 0)
			{
				uint num = (uint)(*(int*)((byte*)b + 4));
				if (0u != num)
				{
					delete(num);
				}
				*(int*)((byte*)b + 4) = 0;
				*(int*)((byte*)b + 8) = 0;
				*(int*)((byte*)b + 12) = 0;
			}
			else
			{
				uint first = (uint)(*(int*)((byte*)b + 4));
				int size;
				if (0u == first)
				{
					size = 0;
				}
				else
				{
					size = *(int*)((byte*)b + 8) - (int)first >> 2;
				}
				std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
				// If the source fits in the current element count, it is copied over the front and
				// the end pointer is moved to the new count. Elements are 4-byte pointers, so the
				// end is begin plus count times 4.
				if ((uint)rightCount <= (uint)size)
				{
					Module.acg((BattleTile**)rightFirst, (BattleTile**)rightLast, (BattleTile**)first, tag);
					uint num4 = (uint)(*(int*)((byte*)_Right + 4));
					int num5;
					if (0u == num4)
					{
						num5 = 0;
					}
					else
					{
						num5 = *(int*)((byte*)_Right + 8) - (int)num4 >> 2;
					}
					*(int*)((byte*)b + 8) = num5 * 4 + *(int*)((byte*)b + 4);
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
						capacity = *(int*)((byte*)b + 12) - (int)first >> 2;
					}
					// If the source fits in capacity but not in the current size, the first yb(b)
					// elements overwrite the live range. The rest are appended after the old end,
					// which avoids reallocating.
					if ((uint)rightCount <= (uint)capacity)
					{
						BattleTile** mid = (BattleTile**)(rightFirst + Module.yb(b) * 4u);
						Module.acg((BattleTile**)rightFirst, mid, (BattleTile**)first, tag);
						int last = *(int*)((byte*)b + 8);
						int rightEnd = *(int*)((byte*)_Right + 8);
						*(int*)((byte*)b + 8) = (int)Module.acd(mid, (BattleTile**)rightEnd, (BattleTile**)last, (std.w*)b, tag);
					}
					else
					{
						// If the source exceeds capacity, the old buffer is freed before yd
						// reserves room for the source count. If yd returns false, nothing is
						// copied.
						if (0u != first)
						{
							delete(first);
						}
						if (Module.yd(b, Module.yb(_Right)))
						{
							int dest = *(int*)((byte*)b + 4);
							int rightEnd = *(int*)((byte*)_Right + 8);
							int rightBegin = *(int*)((byte*)_Right + 4);
							*(int*)((byte*)b + 8) = (int)Module.acd((BattleTile**)rightBegin, (BattleTile**)rightEnd, (BattleTile**)dest, (std.w*)b, tag);
						}
					}
				}
			}
		}
		return b;
	}

	// Method
	public static unsafe int abl(std.c* b, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
	{
		// An offset past the current length (at +20) is reported through bqd before any read.
		if ((uint)(*(int*)((byte*)b + 20)) < _Off)
		{
			bqd((std._String_base*)b);
		}
		// The compared span is clamped to what remains after the offset. For example, length 10,
		// offset 7 and _N0 of 5 give 3.
		uint value = (uint)(*(int*)((byte*)b + 20)) - _Off;
		if (value < _N0)
		{
			_N0 = value;
		}
		int result;
		if (_N0 != 0u)
		{
			uint num;
			if (_N0 < _Count)
			{
				num = _N0;
			}
			else
			{
				num = _Count;
			}
			byte* value2;
			// Short-string layout: when capacity (at +24) is 16 or more, the text lives on the
			// heap through the pointer at +4. Otherwise it is stored inline starting at +4.
			if (16u <= (uint)(*(int*)((byte*)b + 24)))
			{
				value2 = (byte*)(*(int*)((byte*)b + 4));
			}
			else
			{
				value2 = (byte*)b + 4;
			}
			uint num2 = (uint)memcmp((void*)(value2 + _Off), (void*)_Ptr, num);
			if (num2 != 0u)
			{
				result = (int)num2;
				return result;
			}
		}
		// When the common prefix matches, the shorter side orders first: -1 if the span is shorter
		// than _Ptr, 1 if longer, 0 if the lengths are equal.
		if (_N0 < _Count)
		{
			result = -1;
		}
		else
		{
			int num3;
			if (_N0 != _Count)
			{
				num3 = 1;
			}
			else
			{
				num3 = 0;
			}
			result = num3;
		}
		return result;
	}

	// Method
	public static unsafe void abo(std.at* b)
	{
		uint num = (uint)(*(int*)((byte*)b + 4));
		if (0u != num)
		{
			delete(num);
		}
		*(int*)((byte*)b + 4) = 0;
		*(int*)((byte*)b + 8) = 0;
		*(int*)((byte*)b + 12) = 0;
	}

	// Method
	public static unsafe std._Nonscalar_ptr_iterator_tag abp(std.at** __unnamed000, std.at** __unnamed001)
	{
		std._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
		return _Nonscalar_ptr_iterator_tag;
	}

	// Method
	public static unsafe std._Scalar_ptr_iterator_tag abr(BattleTile** __unnamed000, BattleTile** __unnamed001)
	{
		std._Scalar_ptr_iterator_tag _Scalar_ptr_iterator_tag;
		return _Scalar_ptr_iterator_tag;
	}

	// Method
	public static unsafe void abs(BattleTile** _First, uint _Count, BattleTile** _Val, std.w* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
	{
		BattleTile** ptr = _First;
		if (0u < _Count)
		{
			uint num = _Count;
			do
			{
				*(int*)ptr = *(int*)_Val;
				ptr = (BattleTile**)((byte*)ptr + 4);
				num -= 1u;
			}
			while (num > 0u);
		}
	}

	// Method
	public static unsafe void aau(std.at* _First, std.at* _Last, std.az* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				uint num = (uint)(*(int*)((byte*)_First + 4));
				if (0u != num)
				{
					delete(num);
				}
				*(int*)((byte*)_First + 4) = 0;
				*(int*)((byte*)_First + 8) = 0;
				*(int*)((byte*)_First + 12) = 0;
				_First = (std.at*)((byte*)_First + 16);
			}
			while (_First != _Last);
		}
	}

	// Method
	public static unsafe void abq(std.at* _First, uint _Count, std.at* _Val, std.az* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		if (0u < _Count)
		{
			uint num = _Count;
			do
			{
				Module.ach(_First, _Val);
				_First = (std.at*)((byte*)_First + 16);
				num -= 1u;
			}
			while (num > 0u);
		}
	}

	// Method
	public static unsafe std.at* acc(std.at* _First, std.at* _Last, std.at* _Dest, std.az* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		// Builds each copy in place and returns one past the last one built.
		if (_First != _Last)
		{
			do
			{
				Module.ach(_Dest, _First);
				_Dest = (std.at*)((byte*)_Dest + 16);
				_First = (std.at*)((byte*)_First + 16);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	// Method
	public static unsafe std.at* abt(std.at* _First, std.at* _Last, std.at* _Dest, std.az* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		std._Nonscalar_ptr_iterator_tag _Ptr_iter_cat_result = (tag = tag);
		return acc(_First, _Last, _Dest, _Al, _Ptr_iter_cat_result);
	}

	// Method
	public static unsafe std.at* abu(std.at* _First, std.at* _Last, std.at* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		// Copies 16-byte lists backward from the ends, so a destination that overlaps the source
		// to the right is not overwritten before it is read. The return value is the new start of
		// the destination.
		if (_First != _Last)
		{
			do
			{
				_Last = (std.at*)((byte*)_Last - 16);
				_Dest = (std.at*)((byte*)_Dest - 16);
				Module.abn(_Dest, _Last);
			}
			while (_Last != _First);
		}
		return _Dest;
	}

	// Method
	public static unsafe BattleTile** acf(std.at.const_iterator _First, std.at.const_iterator _Last, BattleTile** _Dest, std.w* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
	{
		while (Module.acn(&_First, &_Last))
		{
			Module.ack(_Al, _Dest, Module.aad(&_First));
			_Dest = (BattleTile**)((byte*)_Dest + 4);
			Module.acm(&_First);
		}
		return _Dest;
	}

	// Method
	public static unsafe void abd(BattleTile** _First, BattleTile** _Last, std.w* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	// Method
	public static unsafe BattleTile** abv(BattleTile** _First, BattleTile** _Last, BattleTile** _Dest, std.w* _Al)
	{
		std._Scalar_ptr_iterator_tag tag;
		std._Scalar_ptr_iterator_tag _Ptr_iter_cat_result = (tag = tag);
		return acd(_First, _Last, _Dest, _Al, _Ptr_iter_cat_result);
	}

	// Method
	public static unsafe BattleTile** abw(BattleTile** _First, BattleTile** _Last, BattleTile** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
	{
		// Copies a block that ends at _Dest, and returns its start. memmove keeps overlapping
		// ranges correct.
		uint value = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
		return (BattleTile**)memmove((void*)((byte*)_Dest - value), (void*)_First, value);
	}

	// Method
	public static unsafe BattleTile** abx(std.at.const_iterator _First, std.at.const_iterator _Last, BattleTile** _Dest, std.w* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag;
		std._Nonscalar_ptr_iterator_tag _Ptr_iter_cat_result = (tag = tag);
		return acf(_First, _Last, _Dest, _Al, _Ptr_iter_cat_result);
	}

	// Method
	public static unsafe BattleTile** aby(BattleTile** _First, BattleTile** _Last, BattleTile** _Dest)
	{
		std._Scalar_ptr_iterator_tag tag;
		std._Scalar_ptr_iterator_tag _Ptr_iter_cat_result = (tag = tag);
		return acg(_First, _Last, _Dest, _Ptr_iter_cat_result);
	}

	// Method
	public static unsafe void abz(std.az* b, std.at* _Ptr, std.at* _Val)
	{
		Module.ach(_Ptr, _Val);
	}

	// Method
	public static unsafe void aca(std.az* b, std.at* _Ptr)
	{
		uint num = (uint)(*(int*)((byte*)_Ptr + 4));
		if (0u != num)
		{
			delete(num);
		}
		*(int*)((byte*)_Ptr + 4) = 0;
		*(int*)((byte*)_Ptr + 8) = 0;
		*(int*)((byte*)_Ptr + 12) = 0;
	}

	// Method
	public static unsafe void acb(BattleTile** _First, uint _Count, BattleTile** _Val)
	{
		if (0u < _Count)
		{
			uint num = _Count;
			do
			{
				*(int*)_First = *(int*)_Val;
				_First = (BattleTile**)((byte*)_First + 4);
				num -= 1u;
			}
			while (num > 0u);
		}
	}

	// Method
	public static unsafe BattleTile** acd(BattleTile** _First, BattleTile** _Last, BattleTile** _Dest, std.w* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
	{
		// Returns one past the last pointer written, so calls can be chained to append.
		uint value = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
		return (BattleTile**)((byte*)memmove((void*)_Dest, (void*)_First, value) + value);
	}

	// Method
	public static unsafe std._Nonscalar_ptr_iterator_tag ace(std.at.const_iterator* __unnamed000, BattleTile*** __unnamed001)
	{
		std._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
		return _Nonscalar_ptr_iterator_tag;
	}

	// Method
	public static unsafe BattleTile** acg(BattleTile** _First, BattleTile** _Last, BattleTile** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
	{
		uint value = (uint)((((byte*)_Last - (byte*)_First) >> 2) * 4);
		return (BattleTile**)((byte*)memmove((void*)_Dest, (void*)_First, value) + value);
	}

	// Method
	public static unsafe void ach(std.at* _Ptr, std.at* _Val)
	{
		std.at* ptr = _Ptr;
		bool flag = false;
		// The flag stays false only if wt throws. In that case the finally block releases the
		// slot; after normal completion it is left alone.
		try
		{
			if (null == _Ptr)
			{
				flag = true;
			}
			else
			{
				wt(_Ptr, _Val);
				flag = true;
			}
		}
		finally
		{
			if (false == flag)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	// Method
	public static unsafe void aci(std.at* _Ptr)
	{
		uint num = (uint)(*(int*)((byte*)_Ptr + 4));
		if (0u != num)
		{
			delete(num);
		}
		*(int*)((byte*)_Ptr + 4) = 0;
		*(int*)((byte*)_Ptr + 8) = 0;
		*(int*)((byte*)_Ptr + 12) = 0;
	}

	// Method
	public static unsafe void* acj(std.at* b, uint g)
	{
		uint num = (uint)(*(int*)((byte*)b + 4));
		if (0u != num)
		{
			delete(num);
		}
		*(int*)((byte*)b + 4) = 0;
		*(int*)((byte*)b + 8) = 0;
		*(int*)((byte*)b + 12) = 0;
		// Bit 0 of g selects whether the object's own memory is freed as well as its buffer.
		// Without it, only the contents are cleared.
		if ((g & 1u) != 0u)
		{
			delete((void*)b);
		}
		return (void*)b;
	}

	// Method
	public static unsafe void ack(std.w* b, BattleTile** _Ptr, BattleTile** _Val)
	{
		if (null != _Ptr)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	// Method
	public static unsafe void acl(std.w* b, BattleTile** _Ptr)
	{
	}

	// Method
	public static unsafe std.at.const_iterator* acm(std.at.const_iterator* b)
	{
		*(int*)b = *(int*)b + 4;
		return b;
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool acn(std.at.const_iterator* b, std.at.const_iterator* _Right)
	{
		return ! (*(int*)b == *(int*)_Right);
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool aco(std.at.const_iterator* b, std.at.const_iterator* _Right)
	{
		return *(int*)b == *(int*)_Right;
	}

	// Method
	public static unsafe void acp(BattleTile** _Ptr, BattleTile** _Val)
	{
		if (null != _Ptr)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	// Method
	public static unsafe void acq(BattleTile** _Ptr)
	{
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe BattleData* acr(BattleData* b)
	{
		return b;
	}

	// Method
	public static unsafe void acs(BattleData* b)
	{
	}

	// Method
	public static unsafe double act(SiteTile* b)
	{
		return *(double*)((byte*)b + 24);
	}

	// Method
	public static unsafe double acu(SiteTile* b)
	{
		return *(double*)((byte*)b + 8);
	}

	// Method
	public static unsafe double acv(SiteTile* b)
	{
		return *(double*)((byte*)b + 16);
	}

	// Method
	public static unsafe void ade(BattleObj* b, Color* tint)
	{
		// The object's colour sits at +16. The Tuple copy through AssignTuple is followed by an
		// explicit copy of the fourth component at +32.
		BattleObj* ptr = (BattleObj*)((byte*)b + 16);
		AssignTuple((Tuple*)ptr, (Tuple*)tint);
		*(double*)((byte*)ptr + 32) = *(double*)((byte*)tint + 32);
	}

	// Method
	public static unsafe Color* adf(Color* b, Color* g)
	{
		// The Tuple copy covers +8..+24 only; alpha at +32 is copied separately.
		AssignTuple((Tuple*)b, (Tuple*)g);
		*(double*)((byte*)b + 32) = *(double*)((byte*)g + 32);
		return b;
	}

	// Method
	public static unsafe int adg(CharacterData* b)
	{
		return *(int*)((byte*)b + 28);
	}

	// Method
	public static unsafe int adh(BattleObjUnit* b)
	{
		return *(int*)((byte*)b + 60);
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool adj(BattleObjUnit* b)
	{
		return *(sbyte*)((byte*)b + 64) != 0;
	}

	// Method
	public static unsafe void adn(BattleObjUnit* b)
	{
		*(int*)((byte*)b + 60) = 0;
		*(sbyte*)((byte*)b + 64) = 1;
	}

	// Method
	public static unsafe void ado(BattleObjUnit* b, int health)
	{
		// Revival happens only for a unit flagged defeated. Calling it on a living unit leaves its
		// health unchanged.
		if (*(sbyte*)((byte*)b + 64) != 0)
		{
			*(sbyte*)((byte*)b + 64) = 0;
			*(int*)((byte*)b + 60) = health;
		}
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe BattleTile* adp(BattleTile* b, SiteTile* siteTile)
	{
		*(int*)b = (int)siteTile;
		return b;
	}

	// Method
	public static unsafe void adq(BattleTile* b)
	{
	}

	// Method
	public static unsafe int adr(sbyte* _Ch)
	{
		return (byte)(*_Ch);
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool ads(int* _Left, int* _Right)
	{
		return *_Left == *_Right;
	}

	// Method
	public static int adt()
	{
		return -1;
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.locale.id* adv(std.locale.id* b, uint _Val)
	{
		*(int*)b = unchecked((int)_Val);
		return b;
	}

	// Method
	public static unsafe int aec(std.ios_base* b)
	{
		return *(int*)((byte*)b + 8);
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool aed(std.ios_base* b)
	{
		return *(int*)((byte*)b + 8) == 0;
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool aee(std.ios_base* b)
	{
		// True when failbit (2) or badbit (4) is set; eofbit alone does not count.
		return (*(int*)((byte*)b + 8) & 6) != 0;
	}

	// Method
	public static unsafe int aef(std.ios_base* b)
	{
		return *(int*)((byte*)b + 16);
	}

	// Method
	public static unsafe int aeg(std.ios_base* b)
	{
		return *(int*)((byte*)b + 24);
	}

	// Method
	public static unsafe int aeg(std.ios_base* b, int _Newwidth)
	{
		int result = *(int*)((byte*)b + 24);
		*(int*)((byte*)b + 24) = _Newwidth;
		return result;
	}

	// Method
	public static unsafe std.j* aei(std.j* _Ostr)
	{
		afh(_Ostr, 10);
		afi(_Ostr);
		return _Ostr;
	}

	// Method
	public static unsafe double* aej(Tuple* b)
	{
		return (double*)((byte*)b + 8);
	}

	// Method
	public static unsafe double* aek(Tuple* b)
	{
		return (double*)((byte*)b + 16);
	}

	// Method
	public static unsafe double* ael(Tuple* b)
	{
		return (double*)((byte*)b + 24);
	}

	// The shared camera, and the pitch limits that aev clamps to, just inside -pi/2 and pi/2.
	public static unsafe Camera* ki;

	public static float kg = -1.57f;

	public static float jz = 1.57f;

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe Camera* aen(Camera* b)
	{
		// Yaw and pitch start at 0 and the distance at 10, inside the 1 to 128 that zoom keeps.
		// Nothing is tracked, and the camera's own position is the origin.
		*(double*)b = 0.0;
		*(double*)((byte*)b + 8) = 0.0;
		*(double*)((byte*)b + 16) = 10.0;
		*(Tuple**)((byte*)b + 24) = null;
		double zero = 0.0;
		bof((Tuple*)((byte*)b + 32), &zero, &zero, &zero);
		*(long*)((byte*)b + 64) = 0L;
		return b;
	}

	// Method
	public static unsafe void aeo(Camera* b)
	{
		boh((Tuple*)((byte*)b + 32));
	}

	// Method
	public static unsafe Camera* aep()
	{
		// Lazily creates the single shared camera in Module.ki. The 72-byte block is freed if
		// construction through aen throws.
		if (Module.ki == null)
		{
			Camera* ptr = (Camera*)@new(72u);
			Camera* ptr2 = ptr;
			bool flag = false;
			Camera* camera;
			try
			{
				if (null == ptr)
				{
					camera = null;
					flag = true;
				}
				else
				{
					camera = Module.aen(ptr);
					flag = true;
				}
			}
			finally
			{
				if (false == flag)
				{
					delete((void*)ptr2);
				}
			}
			Module.ki = camera;
		}
		return Module.ki;
	}

	// Method
	public static unsafe void aeq()
	{
		// Tears down the shared camera and resets Module.ki, so a later aep call makes a new one.
		if (Module.ki != null)
		{
			Camera* ptr = Module.ki;
			Module.aeo(Module.ki);
			delete((void*)ptr);
			Module.ki = null;
		}
	}

	// Method
	public static unsafe void* aer(Camera* b, uint g)
	{
		Module.aeo(b);
		if ((g & 1u) != 0u)
		{
			delete((void*)b);
		}
		return (void*)b;
	}

	// Method
	public static unsafe void aes(Camera* b)
	{
		// Resets projection (5889) to a 45-degree perspective with aspect 1 and a near/far range
		// of 1 to 3000. It then leaves modelview (5888) as the current matrix at identity.
		glMatrixMode(5889u);
		glLoadIdentity();
		gluPerspective(45.0, 1.0, 1.0, 3000.0);
		glMatrixMode(5888u);
		glLoadIdentity();
	}

	// Method
	public static unsafe void aeu(Camera* b, Tuple* pTrack)
	{
		// Stopping tracking (null) first copies the last tracked position into the camera's own
		// position at +32. That way the view does not jump back.
		if (pTrack == null)
		{
			AssignTuple((Tuple*)((byte*)b + 32), *(Tuple**)((byte*)b + 24));
		}
		*(int*)((byte*)b + 24) = (int)((IntPtr)pTrack);
	}

	// Method
	public static unsafe void aev(Camera* b, double dx, double dy, double width, double height)
	{
		*(double*)b -= dx / width * 3.1415899999999999;
		double num = dy / height * 3.1415899999999999 + *(double*)((byte*)b + 8);
		*(double*)((byte*)b + 8) = num;
		// The vertical angle is clamped to the range from kg to jz, so the camera cannot flip over
		// the top or bottom.
		if (num < (double)Module.kg)
		{
			*(double*)((byte*)b + 8) = (double)Module.kg;
		}
		if (*(double*)((byte*)b + 8) > (double)Module.jz)
		{
			*(double*)((byte*)b + 8) = (double)Module.jz;
		}
	}

	// Method
	public static unsafe void aew(Camera* b, double dist)
	{
		// Zooming in decreases the distance at +16, clamped to the range 1 to 128. For example, 5
		// minus 10 gives 1.
		double num = *(double*)((byte*)b + 16) - dist;
		*(double*)((byte*)b + 16) = num;
		if (num < 1.0)
		{
			*(double*)((byte*)b + 16) = 1.0;
		}
		if (*(double*)((byte*)b + 16) > 128.0)
		{
			*(double*)((byte*)b + 16) = 128.0;
		}
	}

	// Method
	public static unsafe void aex(Camera* b, double dist)
	{
		// Zooming out increases the same distance, with the same 1 to 128 clamp.
		double num = dist + *(double*)((byte*)b + 16);
		*(double*)((byte*)b + 16) = num;
		if (num < 1.0)
		{
			*(double*)((byte*)b + 16) = 1.0;
		}
		if (*(double*)((byte*)b + 16) > 128.0)
		{
			*(double*)((byte*)b + 16) = 128.0;
		}
	}

	// Method
	public static unsafe void afj(std.t* b, int _State, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Except)
	{
		if (_State != 0)
		{
			// New state bits are ORed into the current state. With no stream buffer attached (+40
			// is null), badbit (4) is always added.
			int num = *(int*)((byte*)b + 8) | _State;
			int num2;
			if (*(int*)((byte*)b + 40) == 0)
			{
				num2 = (num | 4);
			}
			else
			{
				num2 = num;
			}
			bqi((std.ios_base*)b, num2, _Except);
		}
	}

	// Method
	public static unsafe std.u* afk(std.t* b)
	{
		return (std.u*)(*(int*)((byte*)b + 40));
	}

	// Method
	public static unsafe void afl(std.t* b, int _State, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Except)
	{
		int num;
		// Replaces the whole state rather than merging it, again forcing badbit when there is no
		// stream buffer.
		if (*(int*)((byte*)b + 40) == 0)
		{
			num = (_State | 4);
		}
		else
		{
			num = _State;
		}
		bqi((std.ios_base*)b, num, _Except);
	}

	// Method
	public static unsafe void bqi(std.ios_base* b, int _State, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Reraise)
	{
		// Keeps the eof, fail, bad and hard-fail bits. A bit that is also in the exception mask at
		// +12 throws, named by the worst one.
		*(int*)((byte*)b + 8) = _State & 23;
		int num = *(int*)((byte*)b + 8) & *(int*)((byte*)b + 12);
		if (num != 0)
		{
			string message;
			if ((num & 4) != 0)
			{
				message = "ios_base::badbit set";
			}
			else if ((num & 2) != 0)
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
	public static unsafe sbyte afm(std.t* b)
	{
		return *(sbyte*)((byte*)b + 48);
	}

	// Method
	public static unsafe void afp(std.u* b)
	{
		bqj((std._Mutex*)((byte*)b + 4));
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool afu(std.j.sentry* b)
	{
		return *(sbyte*)((byte*)b + 4) != 0;
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.bs* afy(std.bs* b, std.u* _Sb)
	{
		*(sbyte*)b = 0;
		*(int*)((byte*)b + 4) = (int)((IntPtr)_Sb);
		return b;
	}

	// Method
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static unsafe bool afz(std.bs* b)
	{
		return *(sbyte*)b != 0;
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.c* tn(std.c* b)
	{
		*(int*)((byte*)b + 24) = 15;
		*(int*)((byte*)b + 20) = 0;
		*(sbyte*)((byte*)b + 4) = 0;
		return b;
	}

	// Method
	public static unsafe std.j* agc(std.t* b)
	{
		return (std.j*)(*(int*)((byte*)b + 44));
	}

	// Method
	public static unsafe void agd(std.u* b)
	{
		bqk((std._Mutex*)((byte*)b + 4));
	}

	// Method
	public static unsafe sbyte* agh(std.bt* b, sbyte* _Fmt, sbyte _Spec, int _Flags)
	{
		*_Fmt = 37;
		sbyte* ptr = (sbyte*)((byte*)_Fmt + 1);
		if ((_Flags & 32) != 0)
		{
			*ptr = 43;
			ptr = (sbyte*)((byte*)ptr + 1);
		}
		if ((_Flags & 16) != 0)
		{
			*ptr = 35;
			ptr = (sbyte*)((byte*)ptr + 1);
		}
		*ptr = 46;
		ptr = (sbyte*)((byte*)ptr + 1);
		*ptr = 42;
		ptr = (sbyte*)((byte*)ptr + 1);
		if (_Spec != 0)
		{
			*ptr = _Spec;
			ptr = (sbyte*)((byte*)ptr + 1);
		}
		int num = _Flags & 12288;
		sbyte b2;
		if (num == 8192)
		{
			b2 = 102;
		}
		else
		{
			sbyte b3;
			if (num == 4096)
			{
				b3 = 101;
			}
			else
			{
				b3 = 103;
			}
			b2 = b3;
		}
		*ptr = b2;
		*(sbyte*)((byte*)ptr + 1) = 0;
		return _Fmt;
	}

	// Method
	public static unsafe sbyte* agj(std.bt* b, sbyte* _Fmt, sbyte* _Spec, int _Flags)
	{
		*_Fmt = 37;
		sbyte* ptr = (sbyte*)((byte*)_Fmt + 1);
		if ((_Flags & 32) != 0)
		{
			*ptr = 43;
			ptr = (sbyte*)((byte*)ptr + 1);
		}
		if ((_Flags & 8) != 0)
		{
			*ptr = 35;
			ptr = (sbyte*)((byte*)ptr + 1);
		}
		sbyte b2 = *_Spec;
		if (b2 != 76)
		{
			*ptr = b2;
			ptr = (sbyte*)((byte*)ptr + 1);
		}
		else
		{
			*ptr = 73;
			ptr = (sbyte*)((byte*)ptr + 1);
			*ptr = 54;
			ptr = (sbyte*)((byte*)ptr + 1);
			*ptr = 52;
			ptr = (sbyte*)((byte*)ptr + 1);
		}
		int num = _Flags & 3584;
		sbyte b3;
		if (num == 1024)
		{
			b3 = 111;
		}
		else
		{
			if (num == 2048)
			{
				b3 = (sbyte)(~(_Flags << 3) & 32 | 88);
			}
			else
			{
				b3 = *(sbyte*)((byte*)_Spec + 1);
			}
		}
		*ptr = b3;
		*(sbyte*)((byte*)ptr + 1) = 0;
		return _Fmt;
	}

	// Method
	public static unsafe sbyte agq(std.bu* b)
	{
		return *(sbyte*)((byte*)b + 12);
	}

	// Method
	public static unsafe sbyte agr(std.bu* b)
	{
		return *(sbyte*)((byte*)b + 13);
	}

	// Method
	public static unsafe std.c* ags(std.bu* b, std.c* g)
	{
		Module.tn(g, (sbyte*)(*(int*)((byte*)b + 8)));
		return g;
	}

	// Method
	public static unsafe std.c* agt(std.bu* b, std.c* g)
	{
		sbyte* name = (sbyte*)(*(int*)((byte*)b + 16));
		*(int*)((byte*)g + 24) = 15;
		*(int*)((byte*)g + 20) = 0;
		*(sbyte*)((byte*)g + 4) = 0;
		uint num3 = strlen(name);
		ts(g, name, num3);
		return g;
	}

	// Method
	public static unsafe std.c* agu(std.bu* b, std.c* g)
	{
		sbyte* name = (sbyte*)(*(int*)((byte*)b + 20));
		*(int*)((byte*)g + 24) = 15;
		*(int*)((byte*)g + 20) = 0;
		*(sbyte*)((byte*)g + 4) = 0;
		uint num3 = strlen(name);
		ts(g, name, num3);
		return g;
	}

	// Method
	public static unsafe void ahb(std.bu* b)
	{
		bqg(*(int*)((byte*)b + 8));
		bqg(*(int*)((byte*)b + 16));
		bqg(*(int*)((byte*)b + 20));
	}

	// Method
	public static unsafe uint ahg(std.locale.facet** _Ppf)
	{
		// Creates the facet only when the slot exists and is still empty; an existing facet is
		// left untouched. The 16-byte block is freed if ahi throws.
		if (_Ppf != null && *(int*)_Ppf == 0)
		{
			std.bt* ptr = (std.bt*)@new(16u);
			std.bt* ptr2 = ptr;
			bool flag = false;
			std.bt* facet;
			try
			{
				if (null == ptr)
				{
					facet = null;
					flag = true;
				}
				else
				{
					facet = ahi(ptr, 0u);
					flag = true;
				}
			}
			finally
			{
				if (false == flag)
				{
					delete((void*)ptr2);
				}
			}
			*(int*)_Ppf = (int)facet;
		}
		return 4u;
	}

	// Method
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe std.bt* ahi(std.bt* b, uint _Refs)
	{
		*(int*)b = 0;
		*(uint*)((byte*)b + 4) = _Refs;
		*(int*)((byte*)b + 8) = 0;
		*(int*)((byte*)b + 12) = 0;
		return b;
	}

	// Method
	public static unsafe sbyte* ahl(sbyte* _Ptr, sbyte* __unnamed001, _Cvtvec* __unnamed002)
	{
		// The count includes the terminator, so the copy is null-terminated.
		uint value = strlen(_Ptr) + 1u;
		sbyte* ptr = (sbyte*)bqr(value);
		sbyte* ptr2 = ptr;
		if (0u < value)
		{
			uint num = value;
			do
			{
				*ptr2 = *_Ptr;
				ptr2 += 1;
				_Ptr += 1;
				num -= 1u;
			}
			while (num > 0u);
		}
		return ptr;
	}

	// Method
	public static unsafe void aho(Character* b, std.c* filename)
	{
		// Releases any heap buffer (capacity 16 or more) and restores the empty short-string
		// state: capacity 15, length 0, first char 0.
		std.c* ptr = (std.c*)((byte*)filename + 24);
		if (16u <= (uint)(*(int*)ptr))
		{
			delete(*(int*)((byte*)filename + 4));
		}
		*(int*)ptr = 15;
		*(int*)((byte*)filename + 20) = 0;
		*(sbyte*)((byte*)filename + 4) = 0;
	}

	// Method
	public static unsafe void ahq(CharacterData* b)
	{
		CharacterData* ptr = (CharacterData*)((byte*)b + 24);
		if (16u <= (uint)(*(int*)ptr))
		{
			delete(*(int*)((byte*)b + 4));
		}
		*(int*)ptr = 15;
		*(int*)((byte*)b + 20) = 0;
		*(sbyte*)((byte*)b + 4) = 0;
	}

	// Method
	public static unsafe void ahr(CharacterData* b, int amount)
	{
		*(int*)((byte*)b + 28) = *(int*)((byte*)b + 28) + amount;
		if (*(int*)((byte*)b + 28) < 1)
		{
			*(int*)((byte*)b + 28) = 1;
		}
	}

	// Method
	public static unsafe double* ahs(Color* b)
	{
		return (double*)((byte*)b + 8);
	}

	// Method
	public static unsafe double* aht(Color* b)
	{
		return (double*)((byte*)b + 16);
	}

	// Method
	public static unsafe double* ahu(Color* b)
	{
		return (double*)((byte*)b + 24);
	}

	// Method
	public static unsafe double* ahv(Color* b)
	{
		return (double*)((byte*)b + 32);
	}

	// Method
	public static unsafe void aif(Color* b)
	{
		boh((Tuple*)b);
	}

	// Method
	public static unsafe void aig(Color* b)
	{
		glColor4d(*(double*)((byte*)b + 8), *(double*)((byte*)b + 16), *(double*)((byte*)b + 24), *(double*)((byte*)b + 32));
	}

	// Method
	public static unsafe void aik(Effect* b, BattleObjUnit* actingUnit, std.m* affectedTiles)
	{
	}

	// Method
	public static unsafe void ain(MoveEffect* b, BattleObjUnit* actingUnit, std.m* affectedTiles)
	{
	}

	// Method
	public static unsafe void aiq(AttackEffect* b, BattleObjUnit* actingUnit, std.m* affectedTiles)
	{
	}

	// Method
	public static unsafe void ait(HealEffect* b, BattleObjUnit* actingUnit, std.m* affectedTiles)
	{
	}

	// Method
	public static unsafe sbyte aiu(int* _Meta)
	{
		return (sbyte)(*_Meta);
	}
}
