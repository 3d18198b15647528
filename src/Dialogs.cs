// The dialogs: the About box, the login dialog and the calculator dialog.
using System;

internal unsafe partial class Module1
{
    internal static AFX_MSGMAP* ciq() => throw new NotImplementedException("ciq: CAboutDlg message map");
    internal static AFX_MSGMAP* clm() => throw new NotImplementedException("clm: CLoginDialog message map");
    internal static AFX_MSGMAP* cdv() => throw new NotImplementedException("cdv: CCalculatorDlg message map");
    internal static int cdn(CDialog* dialog, ushort templateId, CWnd* parent) => throw new NotImplementedException("cdn: CDialog constructor");
    internal static void dmm(CDialog* dialog) => throw new NotImplementedException("dmm: CDialog destructor");
    internal static void DDX_Text(CDataExchange* pDX, int id, ATL.at* value) => throw new NotImplementedException("DDX_Text: DDX_Text for text");
    internal static void DDX_Text(CDataExchange* pDX, int id, double* value) => throw new NotImplementedException("DDX_Text: DDX_Text for a number");
}
