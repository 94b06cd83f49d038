/*
 * Provides raw-memory helpers for an ordered map's nodes and iterators, plus the geometry math and
 * drawing that use them. All of it reads fields at fixed byte offsets from untyped pointers. A
 * Tuple keeps three doubles at offsets 8, 16 and 24. A Tuplex is three such Tuples laid out 32
 * bytes apart. Vertex and Normal use the same x, y, z offsets, and a Vertex adds texture
 * coordinates. A Triangle stores six 32-bit pointers to Vertex and Normal data it does not own,
 * and draws them through OpenGL immediate mode.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module
{
    /// <summary>
    /// Does no work and reads neither argument; it only returns self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.MapPtrBase* MapPtrBaseConstruct(std.MapPtrBase* self, std.KeyCompare* _Parg, std.MapAllocator* _Al)
    {
        return self;
    }

    /// <summary>
    /// Zeroes the first 4 bytes of the iterator, which is the node pointer slot, so a new iterator
    /// points at no node.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.Map.const_iterator* ConstructConstIterator(std.Map.const_iterator* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Moves the iterator by calling MapConstIteratorPrevious on it, then returns the same pointer
    /// so the result can be chained.
    /// </summary>
    public unsafe static std.Map.const_iterator* PreIncrementConstIterator(std.Map.const_iterator* self)
    {
        MapConstIteratorPrevious(self);
        return self;
    }

    /// <summary>
    /// Like the map base constructor, it leaves memory untouched and returns self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.MapNodeBase* MapNodeBaseConstruct(std.MapNodeBase* self, std.KeyCompare* _Parg, std.MapAllocator* _Al)
    {
        return self;
    }

    /// <summary>
    /// Returns a fixed bound that ignores the allocator's state.
    /// </summary>
    public unsafe static uint MaxSize(std.MapAllocator* self)
    {
        return 134217727u;
    }

    public unsafe static std.MapNodeBase._Node* AllocateNodes(std.MapNodeAllocator* self, uint _Count)
    {
        return (std.MapNodeBase._Node*)@new(_Count * 48u);
    }

    /// <summary>
    /// Copies one 32-bit word from _Val into _Ptr. A null _Ptr is skipped, and _Val is read only
    /// when _Ptr is non-null.
    /// </summary>
    public unsafe static void ConstructNodePointer(std.MapNodePtrAllocator* self, std.MapNodeBase._Node** _Ptr, std.MapNodeBase._Node** _Val)
    {
        if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_Val;
            }
    }

    /// <summary>
    /// Neither the comparer nor the memory is touched; self comes back unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.MapTraits* MapTraitsConstruct(std.MapTraits* self, std.KeyCompare _Parg)
    {
        return self;
    }

    /// <summary>
    /// Releases only what the node's stored value owns, through DestroyNodeValue; the node's own
    /// memory is left for the caller.
    /// </summary>
    public unsafe static void DestroyNode(std.MapNodeBase._Node* _Ptr)
    {
        DestroyNodeValue(_Ptr);
    }

    /// <summary>
    /// Has an empty body, so destroying a stored node pointer leaves both the pointer and its
    /// target alone.
    /// </summary>
    public unsafe static void DestroyNodePointer(std.MapNodeBase._Node** _Ptr)
    {
    }

    /// <summary>
    /// Keeps no state taken from the source allocator, which is unnamed and unread.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.MapNodePtrAllocator* ConstructNodePointerAllocator(std.MapNodePtrAllocator* self, std.MapAllocator* __unnamed000)
    {
        return self;
    }

    /// <summary>
    /// Like the pointer-allocator constructor, it only returns self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static std.MapNodeAllocator* ConstructNodeAllocator(std.MapNodeAllocator* self, std.MapAllocator* __unnamed000)
    {
        return self;
    }

    /// <summary>
    /// Sizes the block the same way as AllocateNodes, at 48 bytes per node; the second argument is
    /// not used.
    /// </summary>
    public unsafe static std.MapNodeBase._Node* AllocateNodesRaw(uint _Count, std.MapNodeBase._Node* __unnamed001)
    {
        return (std.MapNodeBase._Node*)@new(_Count * 48u);
    }

    /// <summary>
    /// Has the same null-guarded 32-bit copy as ConstructNodePointer, without an allocator
    /// argument.
    /// </summary>
    public unsafe static void ConstructPointer(std.MapNodeBase._Node** _Ptr, std.MapNodeBase._Node** _Val)
    {
        if (_Ptr != null)
            {
                *(int*)_Ptr = *(int*)_Val;
            }
    }

    /// <summary>
    /// Always clears the node's value first. Bit 0 of flags then decides whether the node's memory
    /// is also freed. With flags 1 the block is deleted, and with flags 0 it stays allocated.
    /// Either way the original address is returned, so after a delete it must not be dereferenced.
    /// </summary>
    public unsafe static void* DeletingDestructorNode(std.MapNodeBase._Node* self, uint flags)
    {
        DestroyNodeValue(self);

        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }

        return (void*)self;
    }

    /// <summary>
    /// Treats the value at node offset 12 as a string-like record. A capacity word at record offset
    /// 24 that is 16 or more means the word at offset 4 holds a separate buffer, which is deleted.
    /// Then capacity is set to 15, the length at offset 20 to 0, and the first byte at offset 4 to
    /// 0, leaving an empty value.
    /// </summary>
    public unsafe static void DestroyNodeValue(std.MapNodeBase._Node* self)
    {
        std.MapNodeBase._Node* stringValue = (std.MapNodeBase._Node*)((nint)(self) + 12);

        std.MapNodeBase._Node* capacityField = (std.MapNodeBase._Node*)((nint)(stringValue) + 24);

        if (16u <= (uint)(*(int*)capacityField))
        {
            delete((void*)*(int*)((nint)(stringValue) + 4));
        }

        *(int*)capacityField = 15;
        *(int*)((nint)(stringValue) + 20) = 0;
        *(sbyte*)((nint)(stringValue) + 4) = 0;
    }

    /// <summary>
    /// Stores the three vertex pointers at offsets 0, 4 and 8 and the matching normals at 12, 16
    /// and 20, each cast to 32 bits. Only the addresses are kept, so the referenced Vertex and
    /// Normal data must outlive the triangle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static Triangle* ConstructTriangle(Triangle* self, Vertex* v1, Vertex* v2, Vertex* v3, Normal* n1, Normal* n2, Normal* n3)
    {
        *(int*)self = (int)v1;
        *(int*)((nint)(self) + 4) = (int)v2;
        *(int*)((nint)(self) + 8) = (int)v3;
        *(int*)((nint)(self) + 12) = (int)n1;
        *(int*)((nint)(self) + 16) = (int)n2;
        *(int*)((nint)(self) + 20) = (int)n3;
        return self;
    }

    /// <summary>
    /// Frees nothing, since the triangle does not own the vertices and normals it points to.
    /// </summary>
    public unsafe static void DestroyTriangle(Triangle* self)
    {
    }

    public unsafe static void DrawTriangle(Triangle* self)
    {
        // Mode 4 is GL_TRIANGLES, so each call emits one independent triangle between glBegin and
        // glEnd.
        glBegin(4);
        // Each normal is sent before its vertex because OpenGL attaches the current normal to the
        // next glVertex call. Swapping the order would shade each corner with the previous
        // corner's normal.
        EmitNormal((Normal*)*(int*)((nint)(self) + 12));
        EmitVertex((Vertex*)*(int*)self);
        EmitNormal((Normal*)*(int*)((nint)(self) + 16));
        EmitVertex((Vertex*)*(int*)((nint)(self) + 4));
        EmitNormal((Normal*)*(int*)((nint)(self) + 20));
        EmitVertex((Vertex*)*(int*)((nint)(self) + 8));
        glEnd();
    }

    /// <summary>
    /// Copies the pointed-to values into offsets 8, 16 and 24. Offset 0 is never written by the
    /// shown code.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static Tuple* TupleConstruct(Tuple* self, double* x, double* y, double* z)
    {
        *(double*)((nint)(self) + 8) = *x;
        *(double*)((nint)(self) + 16) = *y;
        *(double*)((nint)(self) + 24) = *z;
        return self;
    }

    /// <summary>
    /// There is nothing to release, as a Tuple holds only plain doubles.
    /// </summary>
    public unsafe static void TupleDestruct(Tuple* self)
    {
    }

    public unsafe static Tuple* AssignTuple(Tuple* self, Tuple* toCopy)
    {
        // When both pointers are the same the copy is skipped, so self-assignment is a no-op.
        if ((nint)(self) != (nint)(toCopy))
            {
                *(double*)((nint)(self) + 8) = *(double*)((nint)(toCopy) + 8);
                *(double*)((nint)(self) + 16) = *(double*)((nint)(toCopy) + 16);
                *(double*)((nint)(self) + 24) = *(double*)((nint)(toCopy) + 24);
            }

        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool TupleEquals(Tuple* self, Tuple* toCompare)
    {
        byte equal;

        // Compares x, then y, then z with exact double equality and stops at the first mismatch. A
        // NaN component makes tuples unequal even to themselves, while 0.0 and -0.0 compare equal.
        if (*(double*)((nint)(self) + 8) == *(double*)((nint)(toCompare) + 8))
        {
            if (*(double*)((nint)(self) + 16) == *(double*)((nint)(toCompare) + 16))
            {
                if (*(double*)((nint)(self) + 24) == *(double*)((nint)(toCompare) + 24))
                {
                    equal = 1;
                }
                else
                {
                    equal = 0;
                }
            }
            else
            {
                equal = 0;
            }
        }
        else
        {
            equal = 0;
        }

        return equal != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool TupleNotEquals(Tuple* self, Tuple* toCompare)
    {
        byte equal;

        // Repeats the TupleEquals test inline and returns its negation, so the two always disagree
        // for the same inputs.
        if (*(double*)((nint)(self) + 8) == *(double*)((nint)(toCompare) + 8))
        {
            if (*(double*)((nint)(self) + 16) == *(double*)((nint)(toCompare) + 16))
            {
                if (*(double*)((nint)(self) + 24) == *(double*)((nint)(toCompare) + 24))
                {
                    equal = 1;
                }
                else
                {
                    equal = 0;
                }
            }
            else
            {
                equal = 0;
            }
        }
        else
        {
            equal = 0;
        }

        return equal == 0;
    }

    /// <summary>
    /// Adds in place and returns self, so calls can chain. For example (1,2,3) plus (4,5,6) leaves
    /// self at (5,7,9).
    /// </summary>
    public unsafe static Tuple* AddToTuple(Tuple* self, Tuple* toAdd)
    {
        *(double*)((nint)(self) + 8) = *(double*)((nint)(toAdd) + 8) + *(double*)((nint)(self) + 8);
        *(double*)((nint)(self) + 16) = *(double*)((nint)(toAdd) + 16) + *(double*)((nint)(self) + 16);
        *(double*)((nint)(self) + 24) = *(double*)((nint)(toAdd) + 24) + *(double*)((nint)(self) + 24);
        return self;
    }

    /// <summary>
    /// Subtracts component-wise in place: (5,7,9) minus (4,5,6) leaves (1,2,3).
    /// </summary>
    public unsafe static Tuple* SubtractFromTuple(Tuple* self, Tuple* toSub)
    {
        *(double*)((nint)(self) + 8) = *(double*)((nint)(self) + 8) - *(double*)((nint)(toSub) + 8);
        *(double*)((nint)(self) + 16) = *(double*)((nint)(self) + 16) - *(double*)((nint)(toSub) + 16);
        *(double*)((nint)(self) + 24) = *(double*)((nint)(self) + 24) - *(double*)((nint)(toSub) + 24);
        return self;
    }

    /// <summary>
    /// Scales each component in place by the same factor read through the pointer.
    /// </summary>
    public unsafe static Tuple* MultiplyTuple(Tuple* self, double* scaleFactor)
    {
        *(double*)((nint)(self) + 8) = *scaleFactor * *(double*)((nint)(self) + 8);
        *(double*)((nint)(self) + 16) = *(double*)((nint)(self) + 16) * *scaleFactor;
        *(double*)((nint)(self) + 24) = *(double*)((nint)(self) + 24) * *scaleFactor;
        return self;
    }

    /// <summary>
    /// Divides in place with IEEE rules, so a zero factor gives infinities, or NaN for a zero
    /// component.
    /// </summary>
    public unsafe static Tuple* DivideTuple(Tuple* self, double* scaleFactor)
    {
        *(double*)((nint)(self) + 8) = *(double*)((nint)(self) + 8) / *scaleFactor;
        *(double*)((nint)(self) + 16) = *(double*)((nint)(self) + 16) / *scaleFactor;
        *(double*)((nint)(self) + 24) = *(double*)((nint)(self) + 24) / *scaleFactor;
        return self;
    }

    public unsafe static double* TupleElementAt(Tuple* self, int* index)
    {
        int position = *index;

        // Index 0 yields x and 1 yields y; any other value, including 5 or -1, falls through to z
        // rather than failing.
        switch (position)
        {
        case 0:
            return (double*)((nint)(self) + 8);
        case 1:
            return (double*)((nint)(self) + 16);
        }

        return (double*)((nint)(self) + 24);
    }

    public unsafe static double DotTuple(Tuple* self, Tuple* toDot)
    {
        // Sums the products of matching components: (1,2,3)·(4,5,6) gives 18 + 10 + 4 = 32.
        return *(double*)((nint)(toDot) + 24) * *(double*)((nint)(self) + 24) + *(double*)((nint)(toDot) + 16) * *(double*)((nint)(self) + 16) + *(double*)((nint)(toDot) + 8) * *(double*)((nint)(self) + 8);
    }

    public unsafe static double TupleMagnitude(Tuple* self)
    {
        double x;
        double y;
        double z = *(double*)((nint)(self) + 24);
        y = *(double*)((nint)(self) + 16);
        x = *(double*)((nint)(self) + 8);
        // Returns the Euclidean length, so (3,4,0) gives 5.
        return System.Math.Sqrt(x * x + y * y + z * z);
    }

    /// <summary>
    /// The scaled copy is built in result, so toMultiply keeps its values.
    /// </summary>
    public unsafe static Tuple* MultiplyByScalar(Tuple* result, Tuple* toMultiply, double* scaleFactor)
    {
        TupleConstruct(result, (double*)((nint)(toMultiply) + 8), (double*)((nint)(toMultiply) + 16), (double*)((nint)(toMultiply) + 24));
        return MultiplyTuple(result, scaleFactor);
    }

    public unsafe static Tuple* MultiplyScalarByTuple(Tuple* self, double* scaleFactor, Tuple* toMultiply)
    {
        // Writes the scaled copy of toMultiply into self and returns self.
        MultiplyByScalar(self, toMultiply, scaleFactor);
        return self;
    }

    public unsafe static Tuple* TuplexRow0(Tuplex* self)
    {
        // Row 0 begins at offset 8. Each row is a full 32-byte Tuple, so rows 1 and 2 start at 40
        // and 72.
        return (Tuple*)((nint)(self) + 8);
    }

    public unsafe static Tuple* TuplexRow1(Tuplex* self)
    {
        return (Tuple*)((nint)(self) + 40);
    }

    public unsafe static Tuple* TuplexRow2(Tuplex* self)
    {
        return (Tuple*)((nint)(self) + 72);
    }

    public unsafe static Tuple* TuplexColumn0(Tuplex* self, Tuple* result)
    {
        // Gathers each row's first double, at offsets 16, 48 and 80, into result, building a new
        // Tuple from one column of the matrix.
        TupleConstruct(result, (double*)((nint)(self) + 16), (double*)((nint)(self) + 48), (double*)((nint)(self) + 80));
        return result;
    }

    public unsafe static Tuple* TuplexColumn1(Tuplex* self, Tuple* result)
    {
        // Takes each row's middle double, at offsets 24, 56 and 88, as column 1.
        TupleConstruct(result, (double*)((nint)(self) + 24), (double*)((nint)(self) + 56), (double*)((nint)(self) + 88));
        return result;
    }

    public unsafe static Tuple* TuplexColumn2(Tuplex* self, Tuple* result)
    {
        // Column 2 comes from each row's last double, at offsets 32, 64 and 96.
        TupleConstruct(result, (double*)((nint)(self) + 32), (double*)((nint)(self) + 64), (double*)((nint)(self) + 96));
        return result;
    }

    public unsafe static Tuplex* AssignTuplex(Tuplex* self, Tuplex* toCopy)
    {
        // Copies row by row through AssignTuple and skips the copy entirely when both pointers
        // match.
        if ((nint)(self) != (nint)(toCopy))
            {
                AssignTuple((Tuple*)((nint)(self) + 8), (Tuple*)((nint)(toCopy) + 8));
                AssignTuple((Tuple*)((nint)(self) + 40), (Tuple*)((nint)(toCopy) + 40));
                AssignTuple((Tuple*)((nint)(self) + 72), (Tuple*)((nint)(toCopy) + 72));
            }

        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool TuplexEquals(Tuplex* self, Tuplex* toCompare)
    {
        byte equal;

        // Checks rows in order and stops at the first row that differs, using TupleEquals' exact
        // per-component test.
        if (TupleEquals((Tuple*)((nint)(self) + 8), (Tuple*)((nint)(toCompare) + 8)))
        {
            if (TupleEquals((Tuple*)((nint)(self) + 40), (Tuple*)((nint)(toCompare) + 40)))
            {
                if (TupleEquals((Tuple*)((nint)(self) + 72), (Tuple*)((nint)(toCompare) + 72)))
                {
                    equal = 1;
                }
                else
                {
                    equal = 0;
                }
            }
            else
            {
                equal = 0;
            }
        }
        else
        {
            equal = 0;
        }

        return equal != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool TuplexNotEquals(Tuplex* self, Tuplex* toCompare)
    {
        return !TuplexEquals(self, toCompare);
    }

    public unsafe static Tuplex* AddToTuplex(Tuplex* self, Tuplex* toAdd)
    {
        // Adds matching rows in place, as three separate AddToTuple calls.
        AddToTuple((Tuple*)((nint)(self) + 8), (Tuple*)((nint)(toAdd) + 8));
        AddToTuple((Tuple*)((nint)(self) + 40), (Tuple*)((nint)(toAdd) + 40));
        AddToTuple((Tuple*)((nint)(self) + 72), (Tuple*)((nint)(toAdd) + 72));
        return self;
    }

    public unsafe static Tuplex* SubtractFromTuplex(Tuplex* self, Tuplex* toSub)
    {
        // Subtracts matching rows in place through SubtractFromTuple.
        SubtractFromTuple((Tuple*)((nint)(self) + 8), (Tuple*)((nint)(toSub) + 8));
        SubtractFromTuple((Tuple*)((nint)(self) + 40), (Tuple*)((nint)(toSub) + 40));
        SubtractFromTuple((Tuple*)((nint)(self) + 72), (Tuple*)((nint)(toSub) + 72));
        return self;
    }

    public unsafe static Tuplex* MultiplyTuplex(Tuplex* self, double* scaleFactor)
    {
        // Scales each row by the same factor, so every element is multiplied once.
        MultiplyTuple((Tuple*)((nint)(self) + 8), scaleFactor);
        MultiplyTuple((Tuple*)((nint)(self) + 40), scaleFactor);
        MultiplyTuple((Tuple*)((nint)(self) + 72), scaleFactor);
        return self;
    }

    public unsafe static Tuplex* DivideTuplex(Tuplex* self, double* scaleFactor)
    {
        // Every element is divided by the factor, with the same zero-factor results as
        // DivideTuple.
        DivideTuple((Tuple*)((nint)(self) + 8), scaleFactor);
        DivideTuple((Tuple*)((nint)(self) + 40), scaleFactor);
        DivideTuple((Tuple*)((nint)(self) + 72), scaleFactor);
        return self;
    }

    public unsafe static Tuple* TuplexRowAt(Tuplex* self, int* index)
    {
        int position = *index;

        // Clamps the index the same way TupleElementAt does: anything other than 0 or 1 returns
        // row 2.
        switch (position)
        {
        case 0:
            return (Tuple*)((nint)(self) + 8);
        case 1:
            return (Tuple*)((nint)(self) + 40);
        }

        return (Tuple*)((nint)(self) + 72);
    }

    public unsafe static Tuplex* MultiplyByScalar(Tuplex* result, Tuplex* toMultiply, double* scaleFactor)
    {
        // Copies toMultiply into result and then scales result. When result and toMultiply are the
        // same matrix the copy is skipped and the scaling happens in place.
        AssignTuplex(result, toMultiply);
        return MultiplyTuplex(result, scaleFactor);
    }

    public unsafe static Tuplex* MultiplyScalarByTuplex(Tuplex* self, double* scaleFactor, Tuplex* toMultiply)
    {
        // Fills self with the scaled copy and returns self.
        MultiplyByScalar(self, toMultiply, scaleFactor);
        return self;
    }

    public unsafe static double* VertexX(Vertex* self)
    {
        // Vertex position uses the Tuple offsets 8, 16 and 24, and the texture coordinates sit at
        // 40 and 48.
        return (double*)((nint)(self) + 8);
    }

    public unsafe static double* VertexY(Vertex* self)
    {
        return (double*)((nint)(self) + 16);
    }

    public unsafe static double* VertexZ(Vertex* self)
    {
        return (double*)((nint)(self) + 24);
    }

    public unsafe static double* VertexU(Vertex* self)
    {
        return (double*)((nint)(self) + 40);
    }

    public unsafe static double* VertexV(Vertex* self)
    {
        return (double*)((nint)(self) + 48);
    }

    public unsafe static void EmitNormal(Normal* self)
    {
        // Reads a Normal with the same x, y, z offsets as a Tuple.
        glNormal3d(*(double*)((nint)(self) + 8), *(double*)((nint)(self) + 16), *(double*)((nint)(self) + 24));
    }

    public unsafe static void EmitVertex(Vertex* self)
    {
        // Sets the texture coordinate before glVertex3d so it applies to this vertex; glVertex3d
        // is what emits the vertex with the current attributes.
        glTexCoord2d(*(double*)((nint)(self) + 40), *(double*)((nint)(self) + 48));
        glVertex3d(*(double*)((nint)(self) + 8), *(double*)((nint)(self) + 16), *(double*)((nint)(self) + 24));
    }
}
