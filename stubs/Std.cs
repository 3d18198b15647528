// Stand-in for the C++ standard library pieces the program holds (vectors, strings, streams).
using System.Runtime.InteropServices;

namespace std
{
    internal unsafe struct _Bool_struct { }
    internal unsafe struct _Container_base0 { }
    internal unsafe struct _Nonscalar_ptr_iterator_tag { }
    internal unsafe struct av { }
    internal unsafe struct codecvt_base { }
    internal unsafe struct dd { }
    internal unsafe struct de { }
    internal unsafe struct di { }
    internal unsafe struct dj { }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal unsafe struct dl
    {
        [FieldOffset(0)] private int _first;
        [FieldOffset(4)] private int _last;
        [FieldOffset(8)] private int _end;
        [FieldOffset(12)] internal dm _Alval;
        internal ATL.at* _Myfirst { get => (ATL.at*)_first; set => _first = (int)value; }
        internal ATL.at* _Mylast { get => (ATL.at*)_last; set => _last = (int)value; }
        internal ATL.at* _Myend { get => (ATL.at*)_end; set => _end = (int)value; }
    }
    internal unsafe struct dm { }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal unsafe struct ec
    {
        [FieldOffset(0)] private int _first;
        [FieldOffset(4)] private int _last;
        [FieldOffset(8)] private int _end;
        internal CCategory** _Myfirst { get => (CCategory**)_first; set => _first = (int)value; }
        internal CCategory** _Mylast { get => (CCategory**)_last; set => _last = (int)value; }
        internal CCategory** _Myend { get => (CCategory**)_end; set => _end = (int)value; }
    }
    internal unsafe struct ed { }
    internal unsafe struct es { }
    internal unsafe struct et { }
    internal unsafe struct ff { }
    internal unsafe struct fg { }
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct fw
    {
        internal int _Ptr;
    }
    internal unsafe struct locale { internal unsafe struct facet { } }
    internal unsafe struct fz { internal enum _Initfl { _Newfl, _Openfl, _Closefl } }
}

// The C++ library functions the program calls on these: the stream buffer's get-area pointers,
// facets, iterator debugging (none here) and uninitialized copies.
internal unsafe partial class Module1
{
    // The get area that setg (dqj) keeps: +8 eback (dpu), +24 gptr (dpv), +40 the count to egptr (dpx).
    internal static sbyte* dpv(std.et* buffer) => (sbyte*)*(int*)((byte*)buffer + 24);
    internal static sbyte* dpu(std.et* buffer) => (sbyte*)*(int*)((byte*)buffer + 8);
    internal static sbyte* dpx(std.et* buffer) => dpv(buffer) + *(int*)((byte*)buffer + 40);
    internal static sbyte* dpz(std.et* buffer)
    {
        *(int*)((byte*)buffer + 24) -= 1;
        *(int*)((byte*)buffer + 40) += 1;
        return dpv(buffer);
    }
    internal static void dqj(std.et* buffer, sbyte* first, sbyte* next, sbyte* last)
    {
        *(int*)((byte*)buffer + 8) = (int)first;
        *(int*)((byte*)buffer + 24) = (int)next;
        *(int*)((byte*)buffer + 40) = (int)(last - next);
    }
    internal static void dqj(std.et* buffer, int first, int next, int last) => dqj(buffer, (sbyte*)first, (sbyte*)next, (sbyte*)last);
    internal static void dqk(std.et* buffer)
    {
        dqj(buffer, null, null, null);
    }
    internal static void dqk(std.et* buffer, sbyte** getFirst, sbyte** getNext, int* getCount, sbyte** putFirst, sbyte** putNext, int* putCount)
    {
        dqj(buffer, *getFirst, *getNext, *getNext + *getCount);
    }
    internal static bool dhk(std.fz* buffer) => true;
    internal static std.es* dib(std.locale* locale) => null;
    internal static bool dpd(std.codecvt_base* facet) => true;
    internal static void dly(std.locale.facet* facet)
    {
    }
    internal static void dmc(std._Container_base0* container)
    {
    }
    internal static CCategory** dig(std.fw first, std.fw last, CCategory** destination, std.ed* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (CCategory** source = (CCategory**)first._Ptr; source != (CCategory**)last._Ptr; source = (CCategory**)((byte*)source + 4))
        {
            *(int*)destination = *(int*)source;
            destination = (CCategory**)((byte*)destination + 4);
        }
        return destination;
    }
    internal static ATL.at* chq(ATL.at* first, ATL.at* last, ATL.at* destination, std.dm* allocator, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; first != last; first = (ATL.at*)((byte*)first + 4))
        {
            dmb(destination, first);
            destination = (ATL.at*)((byte*)destination + 4);
        }
        return destination;
    }
}
