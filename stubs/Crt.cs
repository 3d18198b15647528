// Stand-in for the C runtime the program imports: operator new and delete (one block mapped
// below 2 GiB, so every pointer fits the program's 4-byte slots), memmove, rand, _time64,
// _atexit_m, the FILE lock and stream calls, and the C++ unwind helper.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    [DllImport("libc")]
    private static extern IntPtr mmap(IntPtr address, UIntPtr length, int protection, int flags, int fd, IntPtr offset);
    [DllImport("libc", EntryPoint = "memmove")]
    private static extern IntPtr LibcMemmove(void* destination, void* source, UIntPtr count);

    private const long LowBlockSize = 256L << 20;
    private static byte* lowBlock;
    private static long lowUsed;
    private static readonly Dictionary<uint, Stack<IntPtr>> freedBlocks = new Dictionary<uint, Stack<IntPtr>>();
    private static uint randState = 1;

    private static byte* LowBlock()
    {
        if (lowBlock == null)
        {
            // PROT_READ|PROT_WRITE, MAP_PRIVATE|MAP_ANONYMOUS, hinted at 256 MiB.
            IntPtr block = mmap((IntPtr)0x10000000, (UIntPtr)(ulong)LowBlockSize, 3, 0x22, -1, IntPtr.Zero);
            if (block == (IntPtr)(-1) || (long)block + LowBlockSize > int.MaxValue)
            {
                throw new OutOfMemoryException("no memory block below 2 GiB for 32-bit pointers");
            }
            lowBlock = (byte*)block;
            lowUsed = 16;
        }
        return lowBlock;
    }

    /// <summary>operator new: 8-byte header holding the rounded size, then zeroed storage.</summary>
    internal static void* @new(uint size)
    {
        uint rounded = (size + 15u) & ~15u;
        byte* block;
        lock (freedBlocks)
        {
            if (freedBlocks.TryGetValue(rounded, out var stack) && stack.Count > 0)
            {
                block = (byte*)stack.Pop();
            }
            else
            {
                byte* start = LowBlock();
                if (lowUsed + rounded + 16 > LowBlockSize)
                {
                    throw new OutOfMemoryException();
                }
                block = start + lowUsed + 8;
                lowUsed += rounded + 16;
            }
        }
        *(uint*)(block - 8) = rounded;
        for (uint i = 0; i < rounded; i += 8)
        {
            *(ulong*)(block + i) = 0;
        }
        return block;
    }

    /// <summary>operator delete: the block goes back to the list of its size; null is ignored.</summary>
    internal static void delete(void* memory)
    {
        if (memory == null)
        {
            return;
        }
        uint rounded = *(uint*)((byte*)memory - 8);
        lock (freedBlocks)
        {
            if (!freedBlocks.TryGetValue(rounded, out var stack))
            {
                freedBlocks[rounded] = stack = new Stack<IntPtr>();
            }
            stack.Push((IntPtr)memory);
        }
    }

    /// <summary>memmove: the C library's own, which copes with overlapping ranges (Mono's Buffer.MemoryCopy does not).</summary>
    internal static void* memmove(void* destination, void* source, uint count)
    {
        LibcMemmove(destination, source, (UIntPtr)count);
        return destination;
    }

    /// <summary>The C runtime's rand: a linear congruential generator giving 0 to 32767.</summary>
    internal static int rand()
    {
        randState = randState * 214013u + 2531011u;
        return (int)((randState >> 16) & 0x7fff);
    }

    internal static void srand(uint seed)
    {
        randState = seed;
    }

    internal static long _time64(long* time)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (time != null)
        {
            *time = now;
        }
        return now;
    }

    internal static int _atexit_m(delegate*<void> function)
    {
        AppDomain.CurrentDomain.ProcessExit += (sender, args) => function();
        return 0;
    }

    internal static void _lock_file(uint file)
    {
    }

    internal static void _unlock_file(uint file)
    {
    }

    internal static int fclose(_iobuf* file)
    {
        return 0;
    }

    internal static int setvbuf(_iobuf* file, sbyte* buffer, int mode, uint size)
    {
        return 0;
    }

    internal static int ungetc(int character, _iobuf* file)
    {
        return -1;
    }

    /// <summary>Frees the raw block of an object whose constructor threw.</summary>
    internal static void ___CxxCallUnwindDelDtor(delegate*<void*, void> deleter, void* memory)
    {
        deleter(memory);
    }
}
