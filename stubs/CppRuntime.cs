// Stand-in for the C++ runtime DLL's exports that the module calls: _Xran, the zero file position
// _Fpz, the stream buffer's mutex lock and unlock (MutexLock, MutexUnlock), and the console stream
// pieces: ostream put and flush (OstreamPut, OstreamFlush) on Console.Out, and the basic_ios and
// ifstream destructors (BasicIosDestruct, FileStreamDestruct).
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
    public static void _Xran(std._String_base* self)
    {
        throw new ArgumentOutOfRangeException(null, "invalid string position");
    }

    public static void MutexLock(std._Mutex* self)
    {
        Monitor.Enter(mutexes.GetOrAdd((int)self, address => new object()));
    }

    public static void MutexUnlock(std._Mutex* self)
    {
        Monitor.Exit(mutexes[(int)self]);
    }

    /// <summary>
    /// ostream::put: the basic_ios sits at +4; a good state and a stream buffer let the character
    /// through to Console.Out, anything else sets badbit.
    /// </summary>
    public static std.Ostream* OstreamPut(std.Ostream* _Ostr, sbyte _Ch)
    {
        std.BasicIos* ios = (std.BasicIos*)((byte*)_Ostr + 4);
        if (IosBaseGood((std.ios_base*)ios) && BasicIosRdbuf(ios) != null)
        {
            Console.Out.Write((char)(byte)_Ch);
        }
        else
        {
            BasicIosSetstate(ios, 4, false);
        }
        return _Ostr;
    }

    /// <summary>
    /// ostream::flush: flushes Console.Out when the stream has a buffer.
    /// </summary>
    public static std.Ostream* OstreamFlush(std.Ostream* _Ostr)
    {
        if (BasicIosRdbuf((std.BasicIos*)((byte*)_Ostr + 4)) != null)
        {
            Console.Out.Flush();
        }
        return _Ostr;
    }

    /// <summary>
    /// basic_ios destructor: frees the locale held at +36.
    /// </summary>
    public static void BasicIosDestruct(std.BasicIos* self)
    {
        delete(*(int*)((byte*)self + 36));
    }

    /// <summary>
    /// ifstream destructor: nothing in the module opens a file, so there is nothing to close.
    /// </summary>
    public static void FileStreamDestruct(std.FileStream* self)
    {
    }
}
