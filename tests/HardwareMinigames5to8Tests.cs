/*
 * Plays the upside-down keyboard and three blue-screen hardware minigames by sending the
 * controller a move, a press and a release at computed points. Open builds the model, draws it
 * once and returns the minigame. Start clicks (774, 52), which also acts as Next on the end
 * screen. Finish goes on to the reward scene and checks the points in the model and in its score
 * table.
 */
using JeuDeMaterielAuthentique;
using Xunit;

public unsafe class HardwareMinigames5to8Tests
{
    private CModel* model;
    private CController* controller;

    /// <summary>A model in minigame type in the hardware category, drawn once (built, intro), with its controller.</summary>
    private byte* Open(MinigameType type)
    {
        model = Module1.ModelConstruct((CModel*)Module1.@new(760));
        Module1.ModelSetCategory(model, CategoryType.CATEGORY_TYPE_HARDWARE);
        Module1.ModelSetMinigameType(model, type);
        Module1.ModelSetGameState(model, GameState.GAME_STATE_MINIGAMES);
        controller = Module1.ConstructController((CController*)Module1.@new(120), model);
        Draw();
        return (byte*)Module1.CurrentMinigame(model);
    }

    private void Draw() => Module1.ModelDrawCurrentMinigame(model, 1024, 768);

    private void Click(int x, int y)
    {
        var point = new CPoint { x = x, y = y };
        Module1.ControllerOnMouseMove(controller, point);
        Module1.ControllerOnMouseDown(controller, point);
        Module1.ControllerOnMouseUp(controller, point);
        Draw();
    }

    private void Start() => Click(1024 - 250, 52);

    private void Type1_5(string word)
    {
        foreach (char letter in word)
        {
            // Each letter is found by its row and column in three letter rows, and Minigame1_5Key
            // turns these into the key's point on a 1024 × 768 view. A letter in no row would push
            // row past 2 and throw.
            string[] rows = { "QWERTYUIOP", "ASDFGHJKL", "ZXCVBNM" };
            int row = 0;
            while (rows[row].IndexOf(letter) < 0)
            {
                row++;
            }
            CPoint key = Module1.Minigame1_5Key(1024, 768, row, rows[row].IndexOf(letter));
            Click(key.x, key.y);
        }
        Click(512 + 240, 384 - 110);
    }

    /// <summary>Next ends on the reward scene, the points handed to the model and to its score table.</summary>
    private void Finish(byte* minigame, int points)
    {
        Start();
        Assert.Equal(4, *(int*)(minigame + 24));
        Assert.Equal(points, Module1.ModelGetPointsLeft(model));
        // The score table holds ints from byte 260 of the model, one for each minigame type value.
        Assert.Equal(points, *(int*)((byte*)model + 260 + 4 * (int)Module1.ModelGetMinigameType(model)));
    }

    [Fact]
    public void UpsideDownKeyboardTypedRightEndsWithFivePoints()
    {
        byte* minigame = Open(MinigameType.MINIGAME_TYPE_UPSIDE_DOWN_KEYBOARD);
        Start();
        Type1_5("MOUSE");
        Assert.Equal(3, *(int*)(minigame + 24));
        Finish(minigame, 5);
    }

    [Fact]
    public void UpsideDownKeyboardWrongLetterFailsWithTheRightOnesCounted()
    {
        byte* minigame = Open(MinigameType.MINIGAME_TYPE_UPSIDE_DOWN_KEYBOARD);
        Start();
        // MOUSQQ has four right letters before a Q; the game ends failed and still scores those 4.
        Type1_5("MOUSQQ");
        Assert.Equal(2, *(int*)(minigame + 24));
        Finish(minigame, 4);
    }

    private int Line1_6(byte* minigame, int step)
    {
        int line = 0;
        while (*(int*)(*(int*)(minigame + 96) + 4 * line) != step)
        {
            line++;
        }
        return 384 - 70 + 40 * line;
    }

    [Fact]
    public void BsodInfoLinesReadInOrderEndWithSixPoints()
    {
        byte* minigame = Open(MinigameType.MINIGAME_TYPE_BSOD_INFO);
        Start();
        for (int step = 0; step < 6; step++)
        {
            Click(512, Line1_6(minigame, step));
        }
        Assert.Equal(3, *(int*)(minigame + 24));
        Finish(minigame, 6);
    }

    [Fact]
    public void BsodInfoThirdWrongLineCrashes()
    {
        byte* minigame = Open(MinigameType.MINIGAME_TYPE_BSOD_INFO);
        Start();
        Click(512, Line1_6(minigame, 0));
        // A second click on the line already read leaves +84 at 0. Three clicks on the step-5
        // line, which is out of order, then end the game failed with 0 points.
        Click(512, Line1_6(minigame, 0));
        Assert.Equal(0, *(int*)(minigame + 84));
        for (int i = 0; i < 3; i++)
        {
            Click(512, Line1_6(minigame, 5));
        }
        Assert.Equal(2, *(int*)(minigame + 24));
        Finish(minigame, 0);
    }

    [Fact]
    public void BsodOperationFailedEveryFixRightEndsWithEightPoints()
    {
        byte* minigame = Open(MinigameType.MINIGAME_TYPE_BSOD_OP_FAILED_INFO);
        Start();
        // These are the fixes in the order they are asked for. The fix button is at x = 512 +
        // (2·error − 3)·100, so kinds 0 to 3 lie at 212, 412, 612 and 812 on y 624; (792, 534)
        // confirms the pick.
        int[] order = { 0, 1, 2, 3, 2, 0, 3, 1 };
        foreach (int error in order)
        {
            Click(512 + (2 * error - 3) * 100, 384 + 240);
            Click(512 + 280, 384 + 150);
        }
        Assert.Equal(3, *(int*)(minigame + 24));
        Finish(minigame, 8);
    }

    [Fact]
    public void BsodOperationFailedCountsOnlyTheFirstFixPicked()
    {
        byte* minigame = Open(MinigameType.MINIGAME_TYPE_BSOD_OP_FAILED_INFO);
        Start();
        // Kind 2 is picked and then kind 0; the asserted fields show the second pick did not
        // replace the first, and confirming sets +64 to 1.
        Click(512 + 100, 384 + 240);
        Click(512 - 300, 384 + 240);
        Assert.Equal(3, *(int*)(minigame + 68));
        Assert.Equal(0, *(int*)(minigame + 108));
        Click(512 + 280, 384 + 150);
        Assert.Equal(1, *(int*)(minigame + 64));
    }

    /// <summary>
    /// Folder centers are int pairs from byte 104, eight bytes apart: x at 104 + 8i and y at 108 +
    /// 8i.
    /// </summary>
    private void Folder1_8(byte* minigame, int i) => Click(*(int*)(minigame + 104 + 8 * i), *(int*)(minigame + 108 + 8 * i));

    [Fact]
    public void BsodFileNotFoundNamedFolderEndsWithThreePoints()
    {
        byte* minigame = Open(MinigameType.MINIGAME_TYPE_BSOD_FILE_NOT_FOUND);
        Start();
        Folder1_8(minigame, *(int*)(minigame + 76));
        Assert.Equal(3, *(int*)(minigame + 24));
        Finish(minigame, 3);
    }

    [Fact]
    public void BsodFileNotFoundBackFromTheRewardSceneLeavesForTheSubMenu()
    {
        byte* minigame = Open(MinigameType.MINIGAME_TYPE_BSOD_FILE_NOT_FOUND);
        Start();
        Folder1_8(minigame, *(int*)(minigame + 76));
        Finish(minigame, 3);
        Click(80, 52);
        Assert.Equal(GameState.GAME_STATE_SUB_MENU, Module1.ModelGetGameState(model));
        Assert.Equal(0, *(int*)(minigame + 24));
    }

    [Fact]
    public void BsodFileNotFoundThreeWrongFoldersLoseTheFile()
    {
        byte* minigame = Open(MinigameType.MINIGAME_TYPE_BSOD_FILE_NOT_FOUND);
        Start();
        int target = *(int*)(minigame + 76);
        for (int i = 1; i <= 3; i++)
        {
            // The int at +76 is the folder to find. Each round clicks a wrong folder, (target + i)
            // % 10 out of ten, and then (target + 1) % 10. The count at +80 reaches 3, and the
            // game fails with 0 points.
            Folder1_8(minigame, (target + i) % 10);
            Folder1_8(minigame, (target + 1) % 10);
        }
        Assert.Equal(3, *(int*)(minigame + 80));
        Assert.Equal(2, *(int*)(minigame + 24));
        Finish(minigame, 0);
    }
}
