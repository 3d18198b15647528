// The document, the frame and the view: their constructors, message maps and runtime classes;
// the view's GL set-up and its frame loop (the timer's handler).
using System;

internal unsafe partial class Module1
{
    private static CRuntimeClass* jeuDocClass, jeuViewClass, mainFrameClass;
    private static AFX_MSGMAP* jeuAppMap, jeuDocMap, jeuViewMap, mainFrameMap;

    /// <summary>CJeuDoc::CJeuDoc.</summary>
    internal static CJeuDoc* JeuDocConstruct(CJeuDoc* document)
    {
        AfxSetVirtuals(document, (IntPtr)(delegate*<CRuntimeClass*>)&JeuDocGetRuntimeClass, (IntPtr)(delegate*<CJeuDoc*, AFX_MSGMAP*>)&JeuDocGetMessageMap, (IntPtr)(delegate*<CJeuDoc*, int>)&JeuDocOnNewDocument);
        return document;
    }

    /// <summary>CJeuView::CJeuView: no controller yet, so the mouse is ignored until the set-up (JeuViewInitialize).</summary>
    internal static CJeuView* JeuViewConstruct(CJeuView* view)
    {
        AfxSetVirtuals(view, (IntPtr)(delegate*<CRuntimeClass*>)&JeuViewGetRuntimeClass, (IntPtr)(delegate*<CJeuView*, AFX_MSGMAP*>)&JeuViewGetMessageMap, (IntPtr)(delegate*<CJeuView*, tagCREATESTRUCTA*, int>)&JeuViewPreCreateWindow);
        view->controller = null;
        view->controllerReady = 0;
        view->animationEnabled = false;
        return view;
    }

    /// <summary>CMainFrame::CMainFrame.</summary>
    internal static CMainFrame* MainFrameConstruct(CMainFrame* mainFrame)
    {
        AfxSetVirtuals(mainFrame, (IntPtr)(delegate*<CRuntimeClass*>)&MainFrameGetRuntimeClass, (IntPtr)(delegate*<CMainFrame*, AFX_MSGMAP*>)&MainFrameGetMessageMap, (IntPtr)(delegate*<CMainFrame*, tagCREATESTRUCTA*, int>)&MainFramePreCreateWindow);
        return mainFrame;
    }

    internal static CRuntimeClass* JeuDocGetThisClass() => jeuDocClass != null ? jeuDocClass : jeuDocClass = AfxRuntimeClass("CJeuDoc", 216, (IntPtr)(delegate*<CObject*>)&JeuDocCreateObject);
    internal static CRuntimeClass* JeuViewGetThisClass() => jeuViewClass != null ? jeuViewClass : jeuViewClass = AfxRuntimeClass("CJeuView", 172, (IntPtr)(delegate*<CObject*>)&JeuViewCreateObject);
    internal static CRuntimeClass* MainFrameGetThisClass() => mainFrameClass != null ? mainFrameClass : mainFrameClass = AfxRuntimeClass("CMainFrame", 508, (IntPtr)(delegate*<CObject*>)&MainFrameCreateObject);

    /// <summary>CJeuApp's message map: About, File New.</summary>
    internal static AFX_MSGMAP* JeuAppGetThisMessageMap() => jeuAppMap != null ? jeuAppMap : jeuAppMap = AfxMessageMap(
        (WM_COMMAND, ID_APP_ABOUT, AfxSig.Command, (IntPtr)(delegate*<CJeuApp*, void>)&JeuAppOnAppAbout),
        (WM_COMMAND, ID_FILE_NEW, AfxSig.Command, (IntPtr)(delegate*<CWinApp*, void>)&CWinAppOnFileNew));

    /// <summary>CJeuDoc's message map: no entries.</summary>
    internal static AFX_MSGMAP* JeuDocGetThisMessageMap() => jeuDocMap != null ? jeuDocMap : jeuDocMap = AfxMessageMap();

    /// <summary>CJeuView's message map: create, size, erase background, timer, show, the left button and moves.</summary>
    internal static AFX_MSGMAP* JeuViewGetThisMessageMap() => jeuViewMap != null ? jeuViewMap : jeuViewMap = AfxMessageMap(
        (WM_CREATE, 0u, AfxSig.Create, (IntPtr)(delegate*<CJeuView*, tagCREATESTRUCTA*, int>)&JeuViewOnCreate),
        (WM_SIZE, 0u, AfxSig.Size, (IntPtr)(delegate*<CJeuView*, uint, int, int, void>)&JeuViewOnSize),
        (WM_ERASEBKGND, 0u, AfxSig.EraseBkgnd, (IntPtr)(delegate*<CJeuView*, CDC*, int>)&JeuViewOnEraseBkgnd),
        (WM_TIMER, 0u, AfxSig.Timer, (IntPtr)(delegate*<CJeuView*, uint, void>)&JeuViewOnTimer),
        (WM_SHOWWINDOW, 0u, AfxSig.ShowWindow, (IntPtr)(delegate*<CWnd*, int, uint, void>)&WndOnShowWindow),
        (WM_LBUTTONDOWN, 0u, AfxSig.Mouse, (IntPtr)(delegate*<CJeuView*, uint, CPoint, void>)&JeuViewOnLButtonDown),
        (WM_MOUSEMOVE, 0u, AfxSig.Mouse, (IntPtr)(delegate*<CJeuView*, uint, CPoint, void>)&JeuViewOnMouseMove),
        (WM_LBUTTONUP, 0u, AfxSig.Mouse, (IntPtr)(delegate*<CJeuView*, uint, CPoint, void>)&JeuViewOnLButtonUp));

    /// <summary>CMainFrame's message map: focus.</summary>
    internal static AFX_MSGMAP* MainFrameGetThisMessageMap() => mainFrameMap != null ? mainFrameMap : mainFrameMap = AfxMessageMap(
        (WM_SETFOCUS, 0u, AfxSig.Focus, (IntPtr)(delegate*<CMainFrame*, CWnd*, void>)&MainFrameOnSetFocus));

    /// <summary>
    /// The view's set-up when it is created: the GL context on its window, GL state for textured,
    /// blended 2D drawing, then the model and its controller; the mouse and the frame loop start.
    /// </summary>
    internal static void JeuViewInitialize(CJeuView* view)
    {
        view->hDC = GetDC(view->hWnd);
        view->hRC = wglCreateContext(view->hDC);
        wglMakeCurrent(view->hDC, view->hRC);
        glEnable(3553u);
        glEnable(3042u);
        // GL_SRC_ALPHA, GL_ONE_MINUS_SRC_ALPHA.
        glBlendFunc(0x302u, 0x303u);
        glClearColor(0f, 0f, 0f, 1f);
        CModel* model = ModelConstruct((CModel*)@new(760));
        view->controller = ConstructController((CController*)@new(120), model);
        view->controllerReady = 1;
        view->animationEnabled = true;
    }

    /// <summary>The view's timer: one frame of the game at the view's size, then the buffers swap.</summary>
    internal static void JeuViewOnTimer(CJeuView* view, uint id)
    {
        if (view->controller == null)
        {
            return;
        }
        // GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT.
        glClear(0x4100u);
        ModelDraw(view->controller->model, view->lastWidth, view->lastHeight);
        SwapBuffers(view->hDC);
    }

    /// <summary>When the frame gets the focus back from another window, its view is drawn again at once.</summary>
    internal static void MainFrameRedraw(CMainFrame* mainFrame)
    {
        RedrawWindow(*(int*)((byte*)mainFrame + 32), 0, 0, 0x105u);
    }

    /// <summary>The static cleanup registered at start-up: nothing of this program needs it.</summary>
    internal static void StaticCleanup()
    {
    }
}
