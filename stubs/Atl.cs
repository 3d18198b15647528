// Stand-in for ATL's CString and its CSimpleStringT base (CSimpleString): one 4-byte pointer to
// the characters, kept in the program's low memory block.
using System.Runtime.InteropServices;

namespace ATL
{
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    internal unsafe struct CString
    {
        [FieldOffset(0)] internal int data;
    }
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    internal unsafe struct CSimpleString
    {
        [FieldOffset(0)] internal int data;
    }
    internal unsafe struct IDocument
    {
        internal int refCount;
    }
}
