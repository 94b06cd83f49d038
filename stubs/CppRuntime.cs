// Stand-in for the C++ runtime DLL's exports that the module calls: _Xran (bqd), the zero file
// position _Fpz, the stream buffer's mutex lock and unlock (bqj, bqk), and the console stream pieces:
// ostream put and flush (afh, afi) on Console.Out, and the basic_ios and ifstream destructors (axa, blm).
using System;
using System.Collections.Concurrent;
using System.Threading;

internal unsafe partial class Module
{
    public static long _Fpz;

    static readonly ConcurrentDictionary<int, object> mutexes = new ConcurrentDictionary<int, object>();

    /// <summary>
    /// _Xran: throws as out_of_range("invalid string position") does.
    /// </summary>
    public static void bqd(std._String_base* b)
    {
        throw new ArgumentOutOfRangeException(null, "invalid string position");
    }

    public static void bqj(std._Mutex* b)
    {
        Monitor.Enter(mutexes.GetOrAdd((int)b, address => new object()));
    }

    public static void bqk(std._Mutex* b)
    {
        Monitor.Exit(mutexes[(int)b]);
    }

    /// <summary>
    /// ostream::put: the basic_ios sits at +4; a good state and a stream buffer let the character
    /// through to Console.Out, anything else sets badbit.
    /// </summary>
    public static std.j* afh(std.j* _Ostr, sbyte _Ch)
    {
        std.t* ios = (std.t*)((byte*)_Ostr + 4);
        if (aed((std.ios_base*)ios) && afk(ios) != null)
        {
            Console.Out.Write((char)(byte)_Ch);
        }
        else
        {
            afj(ios, 4, false);
        }
        return _Ostr;
    }

    /// <summary>
    /// ostream::flush: flushes Console.Out when the stream has a buffer.
    /// </summary>
    public static std.j* afi(std.j* _Ostr)
    {
        if (afk((std.t*)((byte*)_Ostr + 4)) != null)
        {
            Console.Out.Flush();
        }
        return _Ostr;
    }

    /// <summary>
    /// basic_ios destructor: frees the locale held at +36.
    /// </summary>
    public static void axa(std.t* b)
    {
        delete(*(int*)((byte*)b + 36));
    }

    /// <summary>
    /// ifstream destructor: nothing in the module opens a file, so there is nothing to close.
    /// </summary>
    public static void blm(std.fh* b)
    {
    }
}
