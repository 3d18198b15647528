// The document, the frame and the view: construction, message maps, runtime classes, the GL set-up and the frame loop.
using System;

internal unsafe partial class Module1
{
    internal static CJeuDoc* cjx(CJeuDoc* document) => throw new NotImplementedException("cjx: CJeuDoc constructor");
    internal static CJeuView* ckn(CJeuView* view) => throw new NotImplementedException("ckn: CJeuView constructor");
    internal static CMainFrame* clv(CMainFrame* mainFrame) => throw new NotImplementedException("clv: CMainFrame constructor");
    internal static void ckw(CJeuView* view) => throw new NotImplementedException("ckw: the view's set-up");
    internal static void cmb(CMainFrame* mainFrame) => throw new NotImplementedException("cmb: the frame's focus helper");
    internal static AFX_MSGMAP* cie() => throw new NotImplementedException("cie: CJeuApp message map");
    internal static AFX_MSGMAP* cjw() => throw new NotImplementedException("cjw: CJeuDoc message map");
    internal static AFX_MSGMAP* ckm() => throw new NotImplementedException("ckm: CJeuView message map");
    internal static AFX_MSGMAP* clu() => throw new NotImplementedException("clu: CMainFrame message map");
    internal static CRuntimeClass* cjt() => throw new NotImplementedException("cjt: CJeuDoc runtime class");
    internal static CRuntimeClass* ckj() => throw new NotImplementedException("ckj: CJeuView runtime class");
    internal static CRuntimeClass* clr() => throw new NotImplementedException("clr: CMainFrame runtime class");
    internal static void cci() => throw new NotImplementedException("cci: static cleanup");
}
