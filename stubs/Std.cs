// Stand-in for the C++ standard library pieces the program holds (vectors, strings, streams).
using System.Runtime.InteropServices;

namespace std
{
    internal unsafe struct _Bool_struct { }
    internal unsafe struct _Container_base0 { }
    internal unsafe struct _Nonscalar_ptr_iterator_tag { }
    internal unsafe struct basic_string { }
    internal unsafe struct codecvt_base { }
    internal unsafe struct ImageVector { }
    internal unsafe struct ImageAllocator { }
    internal unsafe struct MinigameVector { }
    internal unsafe struct MinigameAllocator { }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal unsafe struct StringVector
    {
        [FieldOffset(0)] private int _first;
        [FieldOffset(4)] private int _last;
        [FieldOffset(8)] private int _end;
        [FieldOffset(12)] internal StringAllocator _Alval;
        internal ATL.CString* _Myfirst { get => (ATL.CString*)_first; set => _first = (int)value; }
        internal ATL.CString* _Mylast { get => (ATL.CString*)_last; set => _last = (int)value; }
        internal ATL.CString* _Myend { get => (ATL.CString*)_end; set => _end = (int)value; }
    }
    internal unsafe struct StringAllocator { }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal unsafe struct CategoryVector
    {
        [FieldOffset(0)] private int _first;
        [FieldOffset(4)] private int _last;
        [FieldOffset(8)] private int _end;
        internal CCategory** _Myfirst { get => (CCategory**)_first; set => _first = (int)value; }
        internal CCategory** _Mylast { get => (CCategory**)_last; set => _last = (int)value; }
        internal CCategory** _Myend { get => (CCategory**)_end; set => _end = (int)value; }
    }
    internal unsafe struct CategoryAllocator { }
    internal unsafe struct codecvt { }
    internal unsafe struct streambuf { }
    internal unsafe struct IntVector { }
    internal unsafe struct IntAllocator { }
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct CategoryIterator
    {
        internal int _Ptr;
    }
    internal unsafe struct locale { internal unsafe struct facet { } }
    internal unsafe struct filebuf { internal enum _Initfl { _Newfl, _Openfl, _Closefl } }
}

// The C++ library functions the program calls on these: the stream buffer's get-area pointers,
// facets, iterator debugging (none here) and uninitialized copies.
internal unsafe partial class Module1
{
    // The get area that setg (StreambufSetg) keeps: +8 eback (StreambufEback), +24 gptr (StreambufGptr), +40 the count to egptr (StreambufEgptr).
    internal static sbyte* StreambufGptr(std.streambuf* buffer) => (sbyte*)*(int*)((byte*)buffer + 24);
    internal static sbyte* StreambufEback(std.streambuf* buffer) => (sbyte*)*(int*)((byte*)buffer + 8);
    internal static sbyte* StreambufEgptr(std.streambuf* buffer) => StreambufGptr(buffer) + *(int*)((byte*)buffer + 40);
    internal static sbyte* StreambufGndec(std.streambuf* buffer)
    {
        *(int*)((byte*)buffer + 24) -= 1;
        *(int*)((byte*)buffer + 40) += 1;
        return StreambufGptr(buffer);
    }
    internal static void StreambufSetg(std.streambuf* buffer, sbyte* first, sbyte* next, sbyte* last)
    {
        *(int*)((byte*)buffer + 8) = (int)first;
        *(int*)((byte*)buffer + 24) = (int)next;
        *(int*)((byte*)buffer + 40) = (int)(last - next);
    }
    internal static void StreambufSetg(std.streambuf* buffer, int first, int next, int last) => StreambufSetg(buffer, (sbyte*)first, (sbyte*)next, (sbyte*)last);
    /// <summary>
    /// Unlike the library's _Init, which also empties the put area, this stub clears only the get
    /// area.
    /// </summary>
    internal static void StreambufInit(std.streambuf* buffer)
    {
        StreambufSetg(buffer, null, null, null);
    }
    /// <summary>
    /// The put-area arguments are ignored here, while the library's _Init sets the put area from
    /// them as well.
    /// </summary>
    internal static void StreambufInit(std.streambuf* buffer, sbyte** getFirst, sbyte** getNext, int* getCount, sbyte** putFirst, sbyte** putNext, int* putCount)
    {
        StreambufSetg(buffer, *getFirst, *getNext, *getNext + *getCount);
    }
    internal static bool FileBufferEndwrite(std.filebuf* buffer) => true;
    /// <summary>
    /// Gives null, where std::use_facet returns a reference to the locale's facet or throws
    /// bad_cast when it has none.
    /// </summary>
    internal static std.codecvt* UseFacetCodecvt(std.locale* locale) => null;
    /// <summary>
    /// Always true here whatever the facet, where the library asks the facet itself.
    /// </summary>
    internal static bool CodecvtAlwaysNoconv(std.codecvt_base* facet) => true;
    internal static void LocaleFacetDestructNative(std.locale.facet* facet)
    {
    }
    internal static void ContainerBaseOrphanAll(std._Container_base0* container)
    {
    }
    internal static CCategory** CategoryUninitCopy(std.CategoryIterator first, std.CategoryIterator last, CCategory** destination, std.CategoryAllocator* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (CCategory** source = (CCategory**)first._Ptr; source != (CCategory**)last._Ptr; source = (CCategory**)((byte*)source + 4))
        {
            *(int*)destination = *(int*)source;
            destination = (CCategory**)((byte*)destination + 4);
        }
        return destination;
    }
    internal static ATL.CString* StringUninitCopy(ATL.CString* first, ATL.CString* last, ATL.CString* destination, std.StringAllocator* allocator, int unused, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; first != last; first = (ATL.CString*)((byte*)first + 4))
        {
            CStringConstructCopy(destination, first);
            destination = (ATL.CString*)((byte*)destination + 4);
        }
        return destination;
    }
}
