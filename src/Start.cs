// The program's start: the application object theApp (CJeuApp) and the entry point that hands
// it to the MFC stand-in's WinMain.
using System;

internal unsafe partial class Module1
{
    internal static CJeuApp* theApp;

    /// <summary>CJeuApp::CJeuApp: a CWinApp whose InitInstance and message map are the program's.</summary>
    internal static CJeuApp* JeuAppConstruct(CJeuApp* app)
    {
        AfxWinAppConstruct((CWinApp*)app);
        AfxSetVirtuals(app, IntPtr.Zero, (IntPtr)(delegate*<CJeuApp*, AFX_MSGMAP*>)&JeuAppGetMessageMap, (IntPtr)(delegate*<CJeuApp*, int>)&JeuAppInitInstance);
        return app;
    }

    [STAThread]
    internal static int Main()
    {
        theApp = JeuAppConstruct((CJeuApp*)@new(200));
        return AfxWinMain();
    }
}
