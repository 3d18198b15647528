// Stand-in for the MFC host the program is built on, made with Windows Forms: the application
// and its WinMain, the single-document template, CDocument, CFrameWnd (a Form), CView (a
// Control), message maps, runtime classes, and the base-class calls the program's handlers make.
// An object's virtual functions sit in a table whose address is the object's first 4 bytes:
// slot 0 GetRuntimeClass, 1 GetMessageMap, 2 PreCreateWindow / OnNewDocument / InitInstance.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    internal const uint WM_CREATE = 0x1, WM_SIZE = 0x5, WM_SETFOCUS = 0x7, WM_CLOSE = 0x10,
        WM_ERASEBKGND = 0x14, WM_SHOWWINDOW = 0x18, WM_COMMAND = 0x111, WM_TIMER = 0x113,
        WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202;
    internal const uint ID_FILE_NEW = 0xE100, ID_APP_ABOUT = 0xE140, ID_APP_EXIT = 0xE141;

    // The handler kinds a message map entry can name.
    internal enum AfxSig { Create, Size, EraseBkgnd, Timer, Mouse, ShowWindow, Focus, Command }

    private static readonly Dictionary<int, Control> windows = new Dictionary<int, Control>();
    private static int nextWindowHandle = 0x100;
    private static CWinApp* currentApp;
    private static CWnd* mainWnd;
    private static CDocTemplate* docTemplate;
    private static void* moduleState;

    /// <summary>Builds a message map from its entries (kept for the life of the program).</summary>
    internal static AFX_MSGMAP* AfxMessageMap(params (uint message, uint id, AfxSig signature, IntPtr handler)[] entries)
    {
        var map = (AFX_MSGMAP*)Marshal.AllocHGlobal(sizeof(AFX_MSGMAP));
        map->count = entries.Length;
        map->entries = (AFX_MSGMAP_ENTRY*)Marshal.AllocHGlobal(sizeof(AFX_MSGMAP_ENTRY) * Math.Max(1, entries.Length));
        for (int i = 0; i < entries.Length; i++)
        {
            map->entries[i].message = entries[i].message;
            map->entries[i].id = entries[i].id;
            map->entries[i].signature = (int)entries[i].signature;
            map->entries[i].handler = entries[i].handler;
        }
        return map;
    }

    internal static CRuntimeClass* AfxRuntimeClass(string name, int size, IntPtr createObject)
    {
        var runtimeClass = (CRuntimeClass*)Marshal.AllocHGlobal(sizeof(CRuntimeClass));
        runtimeClass->className = Marshal.StringToHGlobalAnsi(name);
        runtimeClass->objectSize = size;
        runtimeClass->createObject = createObject;
        return runtimeClass;
    }

    /// <summary>Gives an object its table of virtual functions (slots of 8 bytes in the low block).</summary>
    internal static void AfxSetVirtuals(void* obj, params IntPtr[] slots)
    {
        var table = (IntPtr*)@new((uint)(slots.Length * 8));
        for (int i = 0; i < slots.Length; i++)
        {
            table[i] = slots[i];
        }
        *(int*)obj = (int)table;
    }

    private static IntPtr Virtual(void* obj, int slot)
    {
        var table = (IntPtr*)*(int*)obj;
        return table == null ? IntPtr.Zero : table[slot];
    }

    private static AFX_MSGMAP_ENTRY* FindEntry(void* obj, uint message, uint id)
    {
        IntPtr getMap = Virtual(obj, 1);
        if (getMap == IntPtr.Zero)
        {
            return null;
        }
        AFX_MSGMAP* map = ((delegate*<void*, AFX_MSGMAP*>)getMap)(obj);
        for (int i = 0; i < map->count; i++)
        {
            if (map->entries[i].message == message && (message != WM_COMMAND || map->entries[i].id == id))
            {
                return &map->entries[i];
            }
        }
        return null;
    }

    /// <summary>Sends a window message to an object through its message map. False when no entry takes it.</summary>
    internal static bool AfxDispatch(void* obj, uint message, uint wParam, int x, int y, out int result)
    {
        result = 0;
        AFX_MSGMAP_ENTRY* entry = FindEntry(obj, message, wParam);
        if (entry == null)
        {
            return false;
        }
        IntPtr handler = entry->handler;
        switch ((AfxSig)entry->signature)
        {
            case AfxSig.Create:
                var cs = new tagCREATESTRUCTA { cx = x, cy = y };
                result = ((delegate*<void*, tagCREATESTRUCTA*, int>)handler)(obj, &cs);
                break;
            case AfxSig.Size: ((delegate*<void*, uint, int, int, void>)handler)(obj, wParam, x, y); break;
            case AfxSig.EraseBkgnd: result = ((delegate*<void*, CDC*, int>)handler)(obj, null); break;
            case AfxSig.Timer: ((delegate*<void*, uint, void>)handler)(obj, wParam); break;
            case AfxSig.Mouse: ((delegate*<void*, uint, CPoint, void>)handler)(obj, wParam, new CPoint { x = x, y = y }); break;
            case AfxSig.ShowWindow: ((delegate*<void*, int, uint, void>)handler)(obj, (int)wParam, 0u); break;
            case AfxSig.Focus: ((delegate*<void*, CWnd*, void>)handler)(obj, (CWnd*)x); break;
            case AfxSig.Command: ((delegate*<void*, void>)handler)(obj); break;
        }
        return true;
    }

    internal static Control AfxWindow(int hWnd)
    {
        windows.TryGetValue(hWnd, out Control control);
        return control;
    }

    private static int AfxAttach(CWnd* wnd, Control control)
    {
        int handle = nextWindowHandle++;
        windows[handle] = control;
        wnd->hWnd = handle;
        return handle;
    }

    /// <summary>The frame window: a Form whose messages go to the CFrameWnd's message map.</summary>
    internal sealed class FrameForm : Form
    {
        internal readonly IntPtr frame;
        internal FrameForm(IntPtr frame)
        {
            this.frame = frame;
        }
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            AfxDispatch((void*)frame, WM_SETFOCUS, 0, 0, 0, out _);
        }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            Application.ExitThread();
        }
    }

    /// <summary>The view: a Control whose window messages go to the CView's message map.</summary>
    internal sealed class ViewControl : Control
    {
        internal readonly IntPtr view;
        internal ViewControl(IntPtr view)
        {
            this.view = view;
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }
        private void Send(uint message, uint wParam, int x, int y)
        {
            AfxDispatch((void*)view, message, wParam, x, y, out _);
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AfxDispatch((void*)view, WM_CREATE, 0, Width, Height, out int created);
            if (created == -1)
            {
                throw new InvalidOperationException("the view refused to be created");
            }
            Send(WM_SIZE, 0, Width, Height);
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (IsHandleCreated)
            {
                Send(WM_SIZE, 0, Width, Height);
            }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Send(WM_ERASEBKGND, 0, 0, 0);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Send(WM_ERASEBKGND, 0, 0, 0);
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            Send(WM_SHOWWINDOW, Visible ? 1u : 0u, 0, 0);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                Send(WM_LBUTTONDOWN, 1, e.X, e.Y);
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // As WM_SETCURSOR does first: the view's window class shows the arrow until the handler sets another.
            SetCursor(LoadCursorA(0, 32512));
            Send(WM_MOUSEMOVE, 0, e.X, e.Y);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                Send(WM_LBUTTONUP, 0, e.X, e.Y);
            }
        }
        internal void Timer(uint id)
        {
            Send(WM_TIMER, id, 0, 0);
        }
    }

    // ---- CWinApp ----

    /// <summary>CWinApp::CWinApp: the application object becomes the current one.</summary>
    internal static void AfxWinAppConstruct(CWinApp* app)
    {
        currentApp = app;
    }

    /// <summary>AfxWinMain: InitInstance through the application's table, then the message loop.</summary>
    internal static int AfxWinMain()
    {
        Application.EnableVisualStyles();
        if (((delegate*<void*, int>)Virtual(currentApp, 2))(currentApp) == 0)
        {
            return 0;
        }
        Application.Run((FrameForm)AfxWindow(mainWnd->hWnd));
        return 0;
    }

    /// <summary>CWinApp::LoadStdProfileSettings: no most-recently-used file list is kept here.</summary>
    internal static void CWinAppLoadStdProfileSettings(CWinApp* app, int maxMruFiles)
    {
    }

    /// <summary>CWinApp::AddDocTemplate.</summary>
    internal static void CWinAppAddDocTemplate(CWinApp* app, CDocTemplate* template)
    {
        docTemplate = template;
    }

    /// <summary>
    /// CWinApp::OnFileNew through the single-document template: the document, the frame (a Form)
    /// and the view (a Control in it) are made from their runtime classes, then the frame shows.
    /// </summary>
    internal static void CWinAppOnFileNew(CWinApp* app)
    {
        if (docTemplate == null)
        {
            return;
        }
        var classes = (CRuntimeClass**)((byte*)docTemplate + 8);
        var document = (CDocument*)((delegate*<CObject*>)classes[0]->createObject)();
        var frame = (CWnd*)((delegate*<CObject*>)classes[1]->createObject)();
        var view = (CWnd*)((delegate*<CObject*>)classes[2]->createObject)();
        var cs = new tagCREATESTRUCTA { style = 0x00CF0000 | 0x8000, cx = 1024, cy = 768 };
        ((delegate*<void*, tagCREATESTRUCTA*, int>)Virtual(frame, 2))(frame, &cs);
        var form = new FrameForm((IntPtr)frame)
        {
            Text = "JeuDeMaterielAuthentique",
            ClientSize = new System.Drawing.Size(cs.cx, cs.cy),
            StartPosition = FormStartPosition.Manual,
            Location = new System.Drawing.Point(0, 0),
        };
        AfxAttach(frame, form);
        mainWnd = frame;
        AfxLoadMenu(form, *(int*)((byte*)docTemplate + 4));
        var viewCs = new tagCREATESTRUCTA();
        ((delegate*<void*, tagCREATESTRUCTA*, int>)Virtual(view, 2))(view, &viewCs);
        var control = new ViewControl((IntPtr)view) { Dock = DockStyle.Fill };
        AfxAttach(view, control);
        form.Controls.Add(control);
        ((delegate*<void*, int>)Virtual(document, 2))(document);
        form.Show();
    }

    /// <summary>The frame's menu from the program's menu resource; a command goes to the frame, then the application.</summary>
    private static void AfxLoadMenu(FrameForm form, int resourceId)
    {
        var menu = new MainMenu();
        foreach (var (name, item, id) in MenuResource(resourceId))
        {
            MenuItem top = null;
            foreach (MenuItem existing in menu.MenuItems)
            {
                if (existing.Text == name)
                {
                    top = existing;
                }
            }
            top = top ?? menu.MenuItems.Add(name);
            top.MenuItems.Add(item, (sender, args) => AfxCommand(id));
        }
        form.Menu = menu;
    }

    internal static void AfxCommand(uint id)
    {
        foreach (void* target in new void*[] { mainWnd, currentApp })
        {
            if (target != null && AfxDispatch(target, WM_COMMAND, id, 0, 0, out _))
            {
                return;
            }
        }
    }

    /// <summary>CWinApp::~CWinApp.</summary>
    internal static void CWinAppDestruct(CWinApp* app)
    {
        currentApp = null;
    }

    /// <summary>CSingleDocTemplate::CSingleDocTemplate: keeps its resource id and the three runtime classes.</summary>
    internal static CSingleDocTemplate* CSingleDocTemplateConstruct(CSingleDocTemplate* template, uint resourceId, CRuntimeClass* documentClass, CRuntimeClass* frameClass, CRuntimeClass* viewClass)
    {
        *(uint*)((byte*)template + 4) = resourceId;
        var classes = (CRuntimeClass**)((byte*)template + 8);
        classes[0] = documentClass;
        classes[1] = frameClass;
        classes[2] = viewClass;
        return template;
    }

    private static CRuntimeClass* documentRuntimeClass, viewRuntimeClass, frameRuntimeClass, dialogRuntimeClass;

    /// <summary>CDocument's runtime class.</summary>
    internal static CRuntimeClass* CDocumentGetThisClass() => documentRuntimeClass != null ? documentRuntimeClass : documentRuntimeClass = AfxRuntimeClass("CDocument", 64, IntPtr.Zero);
    /// <summary>CView's runtime class.</summary>
    internal static CRuntimeClass* CViewGetThisClass() => viewRuntimeClass != null ? viewRuntimeClass : viewRuntimeClass = AfxRuntimeClass("CView", 64, IntPtr.Zero);
    /// <summary>CFrameWnd's runtime class.</summary>
    internal static CRuntimeClass* CFrameWndGetThisClass() => frameRuntimeClass != null ? frameRuntimeClass : frameRuntimeClass = AfxRuntimeClass("CFrameWnd", 64, IntPtr.Zero);
    /// <summary>CDialog's runtime class.</summary>
    internal static CRuntimeClass* CDialogGetThisClass() => dialogRuntimeClass != null ? dialogRuntimeClass : dialogRuntimeClass = AfxRuntimeClass("CDialog", 116, IntPtr.Zero);

    /// <summary>CDocument::OnNewDocument: the document starts unmodified.</summary>
    internal static int CDocumentOnNewDocument(CDocument* document)
    {
        document->modified = 0;
        return 1;
    }

    /// <summary>CWnd::Default: what Windows does by default for these messages is nothing here.</summary>
    internal static int CWndDefault(CWnd* window)
    {
        return 0;
    }

    /// <summary>CView::PreCreateWindow.</summary>
    internal static int CViewPreCreateWindow(CView* view, tagCREATESTRUCTA* cs) => 1;

    /// <summary>CView::OnCreate.</summary>
    internal static int CViewOnCreate(CView* view, tagCREATESTRUCTA* cs) => 0;

    /// <summary>CFrameWnd::PreCreateWindow.</summary>
    internal static int CFrameWndPreCreateWindow(CFrameWnd* frame, tagCREATESTRUCTA* cs) => 1;

    /// <summary>CFrameWnd::OnSetFocus: focus passes to the frame's view.</summary>
    internal static void CFrameWndOnSetFocus(CFrameWnd* frame, CWnd* previous)
    {
        foreach (Control window in windows.Values)
        {
            if (window is ViewControl view && view.FindForm() == AfxWindow(((CWnd*)frame)->hWnd))
            {
                view.Focus();
            }
        }
    }

    internal static CWnd* AfxGetMainWnd() => mainWnd;

    internal static void* AfxGetModuleState()
    {
        if (moduleState == null)
        {
            moduleState = @new(64);
        }
        return moduleState;
    }
}
