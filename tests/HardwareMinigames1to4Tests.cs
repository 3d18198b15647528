/*
 * Plays four hardware minigames through the controller's mouse handlers and reads each minigame's
 * progress from its raw memory. Each test builds a model, opens one minigame, draws it, and
 * presses the button at (774, 52) to leave the intro. After every click the minigame is drawn
 * again. The int at byte 24 is the game state: 0 intro, 1 playing, 2 failed, 3 done, 4 reward
 * scene.
 */
using JeuDeMaterielAuthentique;
using Xunit;

// Hardware minigames 1_1 to 1_4 through the controller, from the intro to the reward scene.
public unsafe class HardwareMinigames1to4Tests
{
    private const int W = 1024, H = 768;
    private CModel* model;
    private CController* controller;

    /// <summary>Opens a hardware minigame, draws it (it builds) and clicks its start button.</summary>
    private byte* Start(MinigameType type)
    {
        model = Module1.ModelConstruct((CModel*)Module1.@new(760));
        Module1.ModelSetCategory(model, CategoryType.CATEGORY_TYPE_HARDWARE);
        Module1.ModelSetMinigameType(model, type);
        Module1.ModelSetGameState(model, GameState.GAME_STATE_MINIGAMES);
        controller = Module1.ConstructController((CController*)Module1.@new(120), model);
        // The minigame is fetched only after this first draw, and its state is checked to be 0,
        // the intro.
        Module1.ModelDrawCurrentMinigame(model, W, H);
        var minigame = (byte*)Module1.CurrentMinigame(model);
        Assert.Equal(0, State(minigame));
        Click(W - 250, 52);
        Module1.ModelDrawCurrentMinigame(model, W, H);
        Assert.Equal(1, State(minigame));
        return minigame;
    }

    private void Click(int x, int y)
    {
        var point = new CPoint { x = x, y = y };
        Module1.ControllerOnMouseDown(controller, point);
        Module1.ControllerOnMouseUp(controller, point);
        Module1.ModelDrawCurrentMinigame(model, W, H);
    }

    private void Click(CPoint point) => Click(point.x, point.y);

    private static int State(byte* minigame) => *(int*)(minigame + 24);

    /// <summary>From the end (2 failed, 3 done) Next leads to the reward scene; the points reach the model.</summary>
    private void AssertRewarded(byte* minigame, int end, int points)
    {
        Assert.Equal(end, State(minigame));
        // The start button at (W - 250, 52) = (774, 52) also serves as Next on the end screen.
        Click(W - 250, 52);
        Assert.Equal(4, State(minigame));
        // The model's points equal the score reached, for example 10 for ten crosshair hits and 0
        // after a failed cable game.
        Assert.Equal(points, Module1.ModelGetPointsLeft(model));
    }

    [Fact]
    public void CrosshairsTenHitsEarnTenPoints()
    {
        var game = Start(MinigameType.MINIGAME_TYPE_CROSSHAIRS);
        for (int i = 0; i < 10; i++)
        {
            Click(((CPoint*)(game + 76))[i]);
        }
        AssertRewarded(game, 3, 10);
    }

    [Fact]
    public void CrosshairsClickBesideItIsAMissAndItStays()
    {
        var game = Start(MinigameType.MINIGAME_TYPE_CROSSHAIRS);
        var target = ((CPoint*)(game + 76))[0];
        // A point 40 pixels right of the first target misses it: the count at +28 stays 0 and the
        // field at +168 turns to 1, and the same target can still be hit afterwards.
        Click(target.x + 40, target.y);
        Assert.Equal(0, *(int*)(game + 28));
        Assert.Equal(1, *(int*)(game + 168));
        Click(target);
        Assert.Equal(1, *(int*)(game + 28));
    }

    /// <summary>Opens an item's menu by a click on the item (or on its menu's title) and picks a choice.</summary>
    private void Choose(byte* game, int item, int choice, bool onTitle)
    {
        // The CPoints from byte 184 hold items 0 to 6 and then their menu titles, so entry item +
        // 7 is that item's title.
        var points = (CPoint*)(game + 184);
        Click(points[onTitle ? item + 7 : item]);
        Assert.Equal(item, *(int*)(game + 180));
        // Menu choices sit 24 pixels apart below the title: choice 0 is at title y + 24, and
        // choice 2 at title y + 72.
        Click(points[item + 7].x, points[item + 7].y + 24 * (choice + 1));
    }

    [Fact]
    public void CableUnpluggingRightWaysUnplugAllSeven()
    {
        var game = Start(MinigameType.MINIGAME_TYPE_CABLE_UNPLUGGING);
        int[] ways = { 1, 1, 2, 0, 0, 0, 0 };
        for (int i = 0; i < 7; i++)
        {
            Choose(game, i, ways[i], false);
        }
        AssertRewarded(game, 3, 7);
    }

    [Fact]
    public void CableUnpluggingWrongWayKeepsTheCableAndThreeEndIt()
    {
        var game = Start(MinigameType.MINIGAME_TYPE_CABLE_UNPLUGGING);
        // A VGA plug is screwed in: pulling it is a wrong move, and it stays plugged.
        Choose(game, 0, 0, false);
        // The byte at 112 + item marks a cable as unplugged; it stays 0 after this wrong pull, and
        // the count at +28 becomes 1.
        Assert.Equal(0, game[112]);
        Assert.Equal(1, *(int*)(game + 28));
        // A keyboard plug pulls straight out.
        Choose(game, 3, 0, false);
        Assert.Equal(1, game[115]);
        Choose(game, 0, 3, false);
        Assert.Equal(1, State(game));
        // The third wrong move ends the game as failed (state 2), and the reward is 0 points.
        Choose(game, 2, 0, false);
        AssertRewarded(game, 2, 0);
    }

    [Fact]
    public void FloppyDiskInsertionEveryItemInItsPlace()
    {
        var game = Start(MinigameType.MINIGAME_TYPE_FLOPPY_DISK_INSERTION);
        int[] drives = { 0, 1, 2, 0, 1, 2, 2 };
        for (int i = 0; i < 7; i++)
        {
            Choose(game, i, drives[i], true);
        }
        AssertRewarded(game, 3, 7);
    }

    /// <summary>Presses on an icon, moves to a point and releases there.</summary>
    private void Drag(byte* game, int icon, int x, int y)
    {
        // Icon images are pointers stored as ints from byte 100, four bytes apart; the press lands
        // at the image's x and y, read from +12 and +16.
        var image = (byte*)*(int*)(game + 100 + 4 * icon);
        Module1.ControllerOnMouseDown(controller, new CPoint { x = *(int*)(image + 12), y = *(int*)(image + 16) });
        Module1.ControllerOnMouseMove(controller, new CPoint { x = x, y = y });
        Module1.ModelDrawCurrentMinigame(model, W, H);
        Module1.ControllerOnMouseUp(controller, new CPoint { x = x, y = y });
        Module1.ModelDrawCurrentMinigame(model, W, H);
    }

    [Fact]
    public void TrashingDiskFloppyOnTheTrashComesOut()
    {
        var game = Start(MinigameType.MINIGAME_TYPE_TRASHING_DISK);
        // The trash lies at (W/2 + 300, H/2 + 220) = (812, 604), and dropping icon 4 there
        // finishes the game with 3 points.
        Drag(game, 4, W / 2 + 300, H / 2 + 220);
        AssertRewarded(game, 3, 3);
    }

    [Fact]
    public void TrashingDiskAFileOnTheTrashIsLostElsewhereItMoves()
    {
        var game = Start(MinigameType.MINIGAME_TYPE_TRASHING_DISK);
        Drag(game, 0, W / 2 + 300, H / 2 + 220);
        Assert.Equal(1, game[152]);
        Assert.Equal(1, *(int*)(game + 28));
        Drag(game, 1, 600, 300);
        var image = (byte*)*(int*)(game + 104);
        Assert.Equal(0, game[153]);
        Assert.Equal(600, *(int*)(image + 12));
        Assert.Equal(300, *(int*)(image + 16));
        Assert.Equal(1, *(int*)(game + 28));
        Assert.Equal(1, State(game));
    }
}
