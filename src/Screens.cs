// Gaps of the screens, the start and the dialogs (placeholders).
using System;

internal unsafe partial class Module1
{
    internal static CClickableImage* cej(CClickableImage* image, sbyte* fileName) => throw new NotImplementedException("cej: CClickableImage constructor");
    internal static bool ces(CClickableImage* image, CPoint point) => throw new NotImplementedException("ces: CClickableImage hit test");
    internal static void ccp(CAnimation* animation) => throw new NotImplementedException("ccp: CAnimation destructor");
    internal static void ccv(CAnimation* animation) => throw new NotImplementedException("ccv: CAnimation draw");
    internal static void ccz(std.dd* vector, uint count) => throw new NotImplementedException("ccz: image vector growth");
    internal static void dhf(std.ec* vector, uint count) => throw new NotImplementedException("dhf: category vector growth");
    internal static void dhg(std.di* vector, uint count) => throw new NotImplementedException("dhg: minigame vector growth");
    internal static void crm(std.ff* vector, uint count) => throw new NotImplementedException("crm: int vector growth");
    internal static void chh(std.dl* vector, uint count) => throw new NotImplementedException("chh: string vector growth");
    internal static CAbstractMinigame** cnz(std.di* vector, uint index) => throw new NotImplementedException("cnz: minigame vector operator[]");
    internal static CCategory* dfn(CModel* model) => throw new NotImplementedException("dfn: the model's current category");
    internal static void dgc(CModel* model, int w, int h) => throw new NotImplementedException("dgc: draw of the current minigame");
    internal static void dir(CSplash* splash) => throw new NotImplementedException("dir: splash build");
    internal static void diu(CSplash* splash) => throw new NotImplementedException("diu: splash start");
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
    internal static void dip(CRewardScene* scene, int w, int h) => throw new NotImplementedException("dip: reward scene draw");
    internal static void dfa(CModel* model) => throw new NotImplementedException("dfa: the model on a reward scene click");
    internal static void dfp(CModel* model) => throw new NotImplementedException("dfp: the model after the reward scene");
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
}
