/*
 * Covers the program's start: a scaled image's hit area, the splash running into the title, and
 * the frame that the app's init builds. That frame's view forwards window clicks and mouse moves
 * to the controller. The frame tests run the real init, find the single view control in the form,
 * drive the model behind it and close the form at the end whether or not the checks pass.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JeuDeMaterielAuthentique;
using Xunit;

public unsafe class StartTests
{
    [Fact]
    public void ScaledImageIsHitOnlyInsideItsScaledRectangle()
    {
        var image = Module1.ClickableImageConstruct((CClickableImage*)Module1.@new(32), Module1.Text("points.png"));
        Module1.SetImagePosition(image, 400, 300);
        Module1.SetImageScale(image, 2f);
        // 64 by 64 at scale 2 covers 336..464 both ways.
        Assert.True(Module1.ClickableImageHitTest(image, new CPoint { x = 460, y = 340 }));
        // (470, 300) is past the right edge at 464, and (400, 235) is above the top edge at 336.
        Assert.False(Module1.ClickableImageHitTest(image, new CPoint { x = 470, y = 300 }));
        Assert.False(Module1.ClickableImageHitTest(image, new CPoint { x = 400, y = 235 }));
    }

    [Fact]
    public void SplashPlaysShrinksAndHandsOverToTheTitle()
    {
        var model = Module1.ModelConstruct((CModel*)Module1.@new(760));
        int frames = 0;
        // The 1000-frame cap ends the loop if the splash never hands over.
        while (Module1.ModelGetGameState(model) == GameState.GAME_STATE_SPLASH && frames < 1000)
        {
            Module1.ModelDraw(model, 1024, 768);
            frames++;
        }
        Assert.Equal(GameState.GAME_STATE_START_MENU, Module1.ModelGetGameState(model));
        // 3 frames to the last one, 91 counted there, then 26 shrinking by 0.04 below zero.
        Assert.InRange(frames, 110, 130);
    }

    /// <summary>The program's InitInstance: the frame it shows, with the view inside.</summary>
    private static Form StartFrame()
    {
        var app = Module1.JeuAppConstruct((CJeuApp*)Module1.@new(200));
        Assert.Equal(1, Module1.JeuAppInitInstance(app));
        // The main window's handle is mapped back to its managed Form so the tests can reach its
        // controls.
        return (Form)Module1.AfxWindow(Module1.AfxGetMainWnd()->hWnd);
    }

    [Fact]
    public void InitInstanceMakesTheViewWhoseControllerTakesClicks()
    {
        var frame = StartFrame();
        try
        {
            // The ViewControl carries the view's address. controllerReady at 1 shows that init
            // built the controller.
            var view = (CJeuView*)frame.Controls.OfType<Module1.ViewControl>().Single().view;
            Assert.Equal(1, view->controllerReady);
            var model = view->controller->model;
            Module1.ModelSetGameState(model, GameState.GAME_STATE_CREDITS);
            // Drawing at the view's last size lays out the credits button where the dispatched
            // release will land.
            Module1.ModelDraw(model, view->lastWidth, view->lastHeight);
            var button = Module1.ModelGetCredits(model)->menuButton;
            // The button's ints at bytes 12 and 16 are passed as the release's coordinates.
            Module1.AfxDispatch(view, Module1.WM_LBUTTONUP, 0, *(int*)((byte*)button + 12), *(int*)((byte*)button + 16), out _);
            Assert.Equal(GameState.GAME_STATE_START_MENU, Module1.ModelGetGameState(model));
        }
        finally
        {
            // Closing the form in finally keeps a failed check from leaving it open for the next
            // test.
            frame.Close();
        }
    }

    [Fact]
    public void HandCursorLastsOnlyWhileTheMouseIsOverAPlace()
    {
        var frame = StartFrame();
        try
        {
            var control = frame.Controls.OfType<Module1.ViewControl>().Single();
            var view = (CJeuView*)control.view;
            var model = view->controller->model;
            Module1.ModelSetCategory(model, CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN);
            Module1.ModelSetMinigameType(model, MinigameType.MINIGAME_TYPE_POWER_OFF_BUTTON);
            Module1.ModelSetGameState(model, GameState.GAME_STATE_MINIGAMES);
            Module1.ModelDraw(model, view->lastWidth, view->lastHeight);
            // The first place in the power-off minigame's table at byte 156 gives a point that is
            // known to lie over a place.
            var place = *(CPoint*)((byte*)Module1.CurrentMinigame(model) + 156);
            // OnMouseMove is protected on Control, so reflection calls it on the view control just
            // as a real mouse move would.
            var move = typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);
            move.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.None, 0, place.x, place.y, 0) });
            // The cursor value is 2 over the place and goes back to 1 at (10, 700), so it does not
            // stay set once the pointer leaves.
            Assert.Equal(2, Module1.CurrentCursor);
            move.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, 700, 0) });
            Assert.Equal(1, Module1.CurrentCursor);
        }
        finally
        {
            frame.Close();
        }
    }
}
