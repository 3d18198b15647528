// Stand-in for MFC's and Win32's types that the program reads (see README, stubs/). Pointer
// fields keep 4-byte slots, as the program's raw offsets expect.
using System.Runtime.InteropServices;

// A message map: its entries (message, command id, handler kind, handler) and their count.
internal unsafe struct AFX_MSGMAP
{
    internal AFX_MSGMAP_ENTRY* entries;
    internal int count;
}
internal unsafe struct AFX_MSGMAP_ENTRY
{
    internal uint message;
    internal uint id;
    internal int signature;
    internal System.IntPtr handler;
}
internal unsafe struct CArchive { }
internal unsafe struct CDC { }
// CDataExchange: the direction (1 saves the controls into the fields), the dialog, and whether a
// value was refused.
internal unsafe struct CDataExchange
{
    internal int m_bSaveAndValidate;
    internal int dialog;
    internal int failed;
}
internal unsafe struct CDumpContext { }
internal unsafe struct CObject { }
// A runtime class: its name, object size and the function that creates an object of it.
internal unsafe struct CRuntimeClass
{
    internal System.IntPtr className;
    internal int objectSize;
    internal System.IntPtr createObject;
}
[StructLayout(LayoutKind.Explicit, Size = 116)]
internal unsafe struct CDialog
{
    [FieldOffset(32)] internal int hWnd;
    [FieldOffset(64)] internal int templateId;
    [FieldOffset(68)] internal int parent;
}
internal unsafe struct CView { }
internal unsafe struct CFrameWnd { }
internal unsafe struct CDocTemplate { }
internal unsafe struct CSingleDocTemplate { }
internal unsafe struct _iobuf { }
internal unsafe struct _GUID { }
internal unsafe struct StringGcroot { }
[StructLayout(LayoutKind.Explicit, Size = 64)]
internal unsafe struct CWnd
{
    [FieldOffset(32)] internal int hWnd;
}
[StructLayout(LayoutKind.Explicit, Size = 68)]
internal unsafe struct CWinApp
{
    [FieldOffset(64)] internal int restartManagerSupportFlags;
}
[StructLayout(LayoutKind.Explicit)]
internal unsafe struct CDocument
{
    [FieldOffset(64)] internal int modified;
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct CDocumentAdapter
    {
        [FieldOffset(0)] private int _document;
        internal void* document { get => (void*)_document; set => _document = (int)value; }
    }
}
internal struct CPoint
{
    internal int x;
    internal int y;
}
internal struct tagCREATESTRUCTA
{
    internal int lpCreateParams;
    internal int hInstance;
    internal int hMenu;
    internal int hwndParent;
    internal int cy;
    internal int cx;
    internal int y;
    internal int x;
    internal int style;
    internal int lpszName;
    internal int lpszClass;
    internal int dwExStyle;
}
