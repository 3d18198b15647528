// The dialogs: the About box (opened by the application's About command, from the frame's menu),
// the login dialog and the calculator dialog, with their constructors and message maps; and the
// resources they need: the dialog templates and the frame's menu (resource 128).
using System;

internal unsafe partial class Module1
{
    internal const ushort IDD_ABOUTBOX = 100, IDD_LOGIN = 129, IDD_CALCULATOR = 130;
    private static AFX_MSGMAP* aboutDlgMap, loginDialogMap, calculatorMap;

    /// <summary>The dialog templates: a caption and the controls the dialogs bind (id, edit or static, text).</summary>
    internal static (string caption, (int id, bool edit, string text)[] items) DialogTemplate(int id)
    {
        switch (id)
        {
            case IDD_ABOUTBOX: return ("About JeuDeMaterielAuthentique", new[] { (-1, false, "JeuDeMaterielAuthentique, Version 1.0") });
            case IDD_LOGIN: return ("Login", new[] { (-1, false, "Login:"), (1000, true, "") });
            case IDD_CALCULATOR: return ("Calculator", new[] { (-1, false, "Value:"), (1002, true, "") });
        }
        throw new ArgumentException("no dialog template " + id);
    }

    /// <summary>The frame's menu (resource 128): its commands and their ids.</summary>
    internal static (string menu, string item, uint id)[] MenuResource(int id) => new[] { ("&Help", "&About JeuDeMaterielAuthentique...", ID_APP_ABOUT) };

    /// <summary>CAboutDlg::CAboutDlg: CDialog(IDD_ABOUTBOX).</summary>
    internal static CAboutDlg* AboutDlgConstruct(CAboutDlg* dialog)
    {
        CDialogConstruct((CDialog*)dialog, IDD_ABOUTBOX, null);
        AfxSetVirtuals(dialog, (IntPtr)(delegate*<CRuntimeClass*>)&CDialogGetThisClass, (IntPtr)(delegate*<CAboutDlg*, AFX_MSGMAP*>)&AboutDlgGetMessageMap, (IntPtr)(delegate*<CAboutDlg*, CDataExchange*, void>)&AboutDlgDoDataExchange);
        return dialog;
    }

    /// <summary>CJeuApp::OnAppAbout: the About box, modal.</summary>
    internal static void JeuAppOnAppAbout(CJeuApp* app)
    {
        var dialog = AboutDlgConstruct((CAboutDlg*)@new(116));
        AfxDoModal((CDialog*)dialog);
        AboutDlgDestruct(dialog);
        delete(dialog);
    }

    /// <summary>CLoginDialog::CLoginDialog: CDialog(IDD_LOGIN) with an empty login.</summary>
    internal static CLoginDialog* LoginDialogConstruct(CLoginDialog* dialog, CWnd* parent)
    {
        CDialogConstruct((CDialog*)dialog, IDD_LOGIN, parent);
        AfxSetVirtuals(dialog, (IntPtr)(delegate*<CRuntimeClass*>)&LoginDialogGetRuntimeClass, (IntPtr)(delegate*<CLoginDialog*, AFX_MSGMAP*>)&LoginDialogGetMessageMap, (IntPtr)(delegate*<CLoginDialog*, CDataExchange*, void>)&LoginDialogDoDataExchange);
        CStringSet(&dialog->login, "");
        return dialog;
    }

    /// <summary>CCalculatorDlg::CCalculatorDlg: CDialog(IDD_CALCULATOR) with the value at +152 at 0.</summary>
    internal static CCalculatorDlg* CalculatorConstruct(CCalculatorDlg* dialog, CWnd* parent)
    {
        ConstructDialog((CDialog*)dialog, IDD_CALCULATOR, parent);
        AfxSetVirtuals(dialog, (IntPtr)(delegate*<CRuntimeClass*>)&GetThisRuntimeClass, (IntPtr)(delegate*<CCalculatorDlg*, AFX_MSGMAP*>)&CalculatorGetMessageMap, (IntPtr)(delegate*<CCalculatorDlg*, CDataExchange*, void>)&CalculatorDoDataExchange);
        *(double*)((byte*)dialog + 152) = 0;
        return dialog;
    }

    /// <summary>The three dialogs' message maps: none handles a message of its own.</summary>
    internal static AFX_MSGMAP* AboutDlgGetThisMessageMap() => aboutDlgMap != null ? aboutDlgMap : aboutDlgMap = AfxMessageMap();
    internal static AFX_MSGMAP* LoginDialogGetThisMessageMap() => loginDialogMap != null ? loginDialogMap : loginDialogMap = AfxMessageMap();
    internal static AFX_MSGMAP* CalculatorGetThisMessageMap() => calculatorMap != null ? calculatorMap : calculatorMap = AfxMessageMap();
}
