/*
 * Drives the menu screens through one model and controller. Show sets a state and draws a frame at
 * 1024 by 768 so the screen's buttons are laid out, then a press and release is sent through the
 * controller and the game state is read back. The sub menu needs more frames after a click,
 * because it acts on the choice only once its slide has run. OpenShop adds points and reaches the
 * rewards minigame from the main menu.
 */
using JeuDeMaterielAuthentique;
using Xunit;

public unsafe class ScreensTests
{
    /// <summary>
    /// This initializer runs before the constructor, so the controller is built around this model.
    /// xUnit makes a new instance for each test, so no state carries over from one test to the
    /// next.
    /// </summary>
    private CModel* model = Module1.ModelConstruct((CModel*)Module1.@new(760));
    private CController* controller;

    public ScreensTests()
    {
        controller = Module1.ConstructController((CController*)Module1.@new(120), model);
    }

    /// <summary>
    /// The frame drawn here is what places the buttons that later clicks are hit-tested against.
    /// The returned state is the one the model holds after that frame.
    /// </summary>
    private GameState Show(GameState state)
    {
        Module1.ModelSetGameState(model, state);
        Module1.ModelDraw(model, 1024, 768);
        return Module1.ModelGetGameState(model);
    }

    /// <summary>
    /// Both halves are sent because a screen can react on the press as well as on the release, as
    /// the main menu test shows.
    /// </summary>
    private void Click(int x, int y)
    {
        Module1.ControllerOnMouseDown(controller, new CPoint { x = x, y = y });
        Module1.ControllerOnMouseUp(controller, new CPoint { x = x, y = y });
    }

    // The sub menu slides to black before it acts on the choice.
    private void DrawWhileInSubMenu()
    {
        // The 200-frame cap ends the loop if the state never leaves the sub menu, so the following
        // assertion fails instead of the test hanging.
        for (int frame = 0; frame < 200 && Module1.ModelGetGameState(model) == GameState.GAME_STATE_SUB_MENU; frame++)
        {
            Module1.ModelDraw(model, 1024, 768);
        }
    }

    [Fact]
    public void TitleCreditsAndPlayButtons()
    {
        Show(GameState.GAME_STATE_START_MENU);
        Click(512, 454);
        Assert.Equal(GameState.GAME_STATE_CREDITS, Module1.ModelGetGameState(model));
        Show(GameState.GAME_STATE_START_MENU);
        Click(512, 384);
        Assert.Equal(GameState.GAME_STATE_MAIN_MENU, Module1.ModelGetGameState(model));
    }

    [Fact]
    public void CreditsMenuButtonGoesBackToTitle()
    {
        Show(GameState.GAME_STATE_CREDITS);
        Click(300, 300);
        Assert.Equal(GameState.GAME_STATE_CREDITS, Module1.ModelGetGameState(model));
        Click(1000, 750);
        Assert.Equal(GameState.GAME_STATE_START_MENU, Module1.ModelGetGameState(model));
    }

    [Fact]
    public void MainMenuCategoryOpensItsSubMenuAndBackGoesToTitle()
    {
        Show(GameState.GAME_STATE_MAIN_MENU);
        Module1.ControllerOnMouseDown(controller, new CPoint { x = 512, y = 245 });
        // The press alone has already set the model's int at byte 12 to 1, before any release.
        Assert.Equal(1, *(int*)((byte*)model + 12));
        Module1.ControllerOnMouseUp(controller, new CPoint { x = 512, y = 245 });
        Module1.ModelDraw(model, 1024, 768);
        Assert.Equal(GameState.GAME_STATE_SUB_MENU, Module1.ModelGetGameState(model));
        Assert.Equal(CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN, Module1.GetCategoryType(Module1.ModelGetCurrentCategory(model)));
        Show(GameState.GAME_STATE_MAIN_MENU);
        // (90, 728) is the back button's place on both the main menu and the sub menu.
        Click(90, 728);
        Assert.Equal(GameState.GAME_STATE_START_MENU, Module1.ModelGetGameState(model));
    }

    [Fact]
    public void SubMenuStartsTheChosenMinigameAndBackGoesToMainMenu()
    {
        Module1.ModelSetCategory(model, CategoryType.CATEGORY_TYPE_LIES);
        Show(GameState.GAME_STATE_SUB_MENU);
        // Five lies spaced evenly: the second at x = 2 * 1024 / 6.
        Click(341, 645);
        DrawWhileInSubMenu();
        Assert.Equal(GameState.GAME_STATE_MINIGAMES, Module1.ModelGetGameState(model));
        Assert.Equal(MinigameType.MINIGAME_TYPE_CAPS_LOCK_OFF, Module1.ModelGetMinigameType(model));
        Show(GameState.GAME_STATE_SUB_MENU);
        Click(90, 728);
        DrawWhileInSubMenu();
        Assert.Equal(GameState.GAME_STATE_MAIN_MENU, Module1.ModelGetGameState(model));
    }

    private void OpenShop(int points)
    {
        // Points are added before the menu is shown. The click at (512, 375) opens the rewards
        // minigame, and the extra frame lays out its items before the tests click them.
        Module1.ModelAddPoints(model, points);
        Show(GameState.GAME_STATE_MAIN_MENU);
        Click(512, 375);
        Assert.Equal(MinigameType.MINIGAME_TYPE_REWARDS, Module1.ModelGetMinigameType(model));
        Module1.ModelDraw(model, 1024, 768);
    }

    [Fact]
    public void RewardBoughtWithEnoughPoints()
    {
        OpenShop(15);
        // With 15 points this item is bought and 5 are left, so its price is 10.
        Click(382, 334);
        Assert.True(Module1.ModelIsRewardBought(model, 0));
        Assert.Equal(5, Module1.ModelGetPointsLeft(model));
    }

    [Fact]
    public void RewardRefusedWithTooFewPointsThenBackToMainMenu()
    {
        OpenShop(15);
        // The item at (642, 334) is refused with 15 points and the balance stays at 15. A click at
        // (10, 10) then leaves the shop.
        Click(642, 334);
        Assert.False(Module1.ModelIsRewardBought(model, 1));
        Assert.Equal(15, Module1.ModelGetPointsLeft(model));
        Click(10, 10);
        Assert.Equal(GameState.GAME_STATE_MAIN_MENU, Module1.ModelGetGameState(model));
    }
}
