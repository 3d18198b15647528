// The screens around the minigames: title, credits, main menu, sub menu, rewards shop.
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
