// Gaps of the screens, the start and the dialogs (placeholders).
using System;

internal unsafe partial class Module1
{
    internal static void cga(CCredits* credits) => throw new NotImplementedException("cga: credits build");
    internal static void cmj(CMainMenu* mainMenu, CPoint point) => throw new NotImplementedException("cmj: main menu click");
    internal static MainMenuHit cmk(CMainMenu* mainMenu, CPoint point) => throw new NotImplementedException("cmk: main menu hit test");
    internal static void cml(CMainMenu* mainMenu, int w, int h) => throw new NotImplementedException("cml: main menu draw");
    internal static void djf(CSubMenu* subMenu) => throw new NotImplementedException("djf: sub menu reset");
    internal static void djg(CSubMenu* subMenu, int w, int h) => throw new NotImplementedException("djg: sub menu draw");
    internal static SubMenuHit dja(CSubMenu* subMenu, CPoint point) => throw new NotImplementedException("dja: sub menu back hit test");
    internal static SubMenuHit djb(CSubMenu* subMenu, CPoint point) => throw new NotImplementedException("djb: sub menu item hit test");
    internal static void djr(CTitle* title, int w, int h) => throw new NotImplementedException("djr: title draw");
    internal static void djv(CTitleController* controller) => throw new NotImplementedException("djv: title Play");
    internal static void dej(CMinigameRewardsController* controller, CPoint point) => throw new NotImplementedException("dej: rewards controller onMouseMove");
    internal static void dek(CMinigameRewardsController* controller, CPoint point) => throw new NotImplementedException("dek: rewards controller onMouseUp");
    internal static void del(CMinigameRewardsController* controller, CPoint point) => throw new NotImplementedException("del: rewards controller onMouseDown");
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
    internal static AFX_MSGMAP* ciq() => throw new NotImplementedException("ciq: CAboutDlg message map");
    internal static AFX_MSGMAP* clm() => throw new NotImplementedException("clm: CLoginDialog message map");
    internal static AFX_MSGMAP* cdv() => throw new NotImplementedException("cdv: CCalculatorDlg message map");
    internal static int cdn(CDialog* dialog, ushort templateId, CWnd* parent) => throw new NotImplementedException("cdn: CDialog constructor");
    internal static void dmm(CDialog* dialog) => throw new NotImplementedException("dmm: CDialog destructor");
    internal static void DDX_Text(CDataExchange* pDX, int id, ATL.at* value) => throw new NotImplementedException("DDX_Text: DDX_Text for text");
    internal static void DDX_Text(CDataExchange* pDX, int id, double* value) => throw new NotImplementedException("DDX_Text: DDX_Text for a number");
    /// <summary>CMinigameRewards::CMinigameRewards: the model at +4, its image at +8, the build byte at +12 set.</summary>
    internal static CMinigameRewards* MinigameRewardsConstruct(CMinigameRewards* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("rewards.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void MinigameRewardsDraw(CMinigameRewards* minigame, int w, int h) => throw new NotImplementedException("MinigameRewardsDraw: CMinigameRewards draw");
}
