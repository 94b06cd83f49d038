// Stand-in for the C runtime that the module links against: operator new and delete, new[] and
// delete[], strlen, memmove and memcmp. The module keeps pointers in 32-bit ints, so the heap is one
// region reserved below 2^31 through libc's mmap; freed blocks are kept by size and handed out again.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module
{
    const uint HeapSize = 512u << 20;
    static readonly object heapLock = new object();
    static readonly Dictionary<uint, Stack<int>> freeBlocks = new Dictionary<uint, Stack<int>>();
    static uint heapNext, heapEnd;

    [DllImport("libc", EntryPoint = "mmap")]
    static extern nint mmap(nint address, nuint length, int protection, int flags, int fd, nint offset);

    [DllImport("libc", EntryPoint = "munmap")]
    static extern int munmap(nint address, nuint length);

    static void ReserveHeap()
    {
        // PROT_READ | PROT_WRITE; MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE.
        for (uint hint = 0x10000000u; hint + HeapSize <= 0x80000000u; hint += 0x10000000u)
        {
            nint region = mmap((nint)hint, HeapSize, 3, 0x02 | 0x20 | 0x4000 | 0x100000, -1, 0);
            if (region == (nint)hint)
            {
                heapNext = hint;
                heapEnd = hint + HeapSize;
                return;
            }
            if (region != -1)
            {
                munmap(region, HeapSize);
            }
        }
        throw new OutOfMemoryException("no room for the heap below 2^31");
    }

    /// <summary>
    /// operator new: each block carries its rounded size in the 8 bytes before it.
    /// </summary>
    public static void* @new(uint size)
    {
        uint rounded = size == 0u ? 8u : (size + 7u) & ~7u;
        lock (heapLock)
        {
            Stack<int> free;
            if (freeBlocks.TryGetValue(rounded, out free) && free.Count != 0)
            {
                return (void*)free.Pop();
            }
            if (heapEnd == 0u)
            {
                ReserveHeap();
            }
            if (heapEnd - heapNext < rounded + 8u)
            {
                throw new OutOfMemoryException();
            }
            uint block = heapNext + 8u;
            heapNext += rounded + 8u;
            *(uint*)(block - 8u) = rounded;
            return (void*)block;
        }
    }

    public static void delete(void* block)
    {
        if (block == null)
        {
            return;
        }
        uint rounded = *(uint*)((byte*)block - 8);
        lock (heapLock)
        {
            Stack<int> free;
            if (!freeBlocks.TryGetValue(rounded, out free))
            {
                free = new Stack<int>();
                freeBlocks.Add(rounded, free);
            }
            free.Push((int)block);
        }
    }

    public static void delete(int block)
    {
        delete((void*)block);
    }

    public static void delete(uint block)
    {
        delete((void*)block);
    }

    /// <summary>
    /// operator new[].
    /// </summary>
    public static void* NewArray(uint size)
    {
        return @new(size);
    }

    /// <summary>
    /// operator delete[].
    /// </summary>
    public static void DeleteArray(int block)
    {
        delete((void*)block);
    }

    public static uint strlen(sbyte* text)
    {
        uint length = 0u;
        while (text[length] != 0)
        {
            length++;
        }
        return length;
    }

    public static void* memmove(void* destination, void* source, uint count)
    {
        Buffer.MemoryCopy(source, destination, count, count);
        return destination;
    }

    public static int memcmp(void* left, void* right, uint count)
    {
        return new ReadOnlySpan<byte>(left, (int)count).SequenceCompareTo(new ReadOnlySpan<byte>(right, (int)count));
    }
}
