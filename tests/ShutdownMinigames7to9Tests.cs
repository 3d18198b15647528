/*
 * Plays the power-off button, format countdown and after-effect minigames through a model and
 * controller that Open builds fresh. Clicks land on places read from the built minigame's tables
 * of 8-byte points. Each click moves, presses, releases and draws one frame, and (774, 52) starts
 * play. Score(level) reads the model's int at 260 + (11 + level) * 4, which the winning runs
 * expect to match the points left.
 */
using JeuDeMaterielAuthentique;
using Xunit;

public unsafe class ShutdownMinigames7to9Tests
{
    private CModel* model;
    private CController* controller;
    private byte* minigame;

    /// <summary>
    /// The minigame pointer is kept in a field so that Place and the tile helper can read its
    /// tables.
    /// </summary>
    private void Open(MinigameType type)
    {
        model = Module1.ModelConstruct((CModel*)Module1.@new(760));
        Module1.ModelSetCategory(model, CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN);
        Module1.ModelSetMinigameType(model, type);
        Module1.ModelSetGameState(model, GameState.GAME_STATE_MINIGAMES);
        controller = Module1.ConstructController((CController*)Module1.@new(120), model);
        Module1.ModelDrawCurrentMinigame(model, 1024, 768);
        minigame = (byte*)Module1.CurrentMinigame(model);
    }

    private void Click(CPoint point)
    {
        Module1.ControllerOnMouseMove(controller, point);
        Module1.ControllerOnMouseDown(controller, point);
        Module1.ControllerOnMouseUp(controller, point);
        Module1.ModelDrawCurrentMinigame(model, 1024, 768);
    }

    private void Click(int x, int y) => Click(new CPoint { x = x, y = y });

    /// <summary>
    /// Returns the index-th 8-byte point of the table at the given byte offset in the minigame.
    /// </summary>
    private CPoint Place(int offset, int index) => ((CPoint*)(minigame + offset))[index];

    /// <summary>
    /// For level 7 this reads byte 260 + 18 * 4 = 332.
    /// </summary>
    private int Score(int level) => *(int*)((byte*)model + 260 + (11 + level) * 4);

    // 2_8: start, then the power-off button at once: 2 points and one for each of the five marks.
    [Fact]
    public void PowerOffButtonPlaysToTheRewardScene()
    {
        Open(MinigameType.MINIGAME_TYPE_POWER_OFF_BUTTON);
        Assert.Equal(0, *(int*)(minigame + 76));
        Click(1024 - 250, 52);
        Assert.Equal(1, *(int*)(minigame + 76));
        // The int at byte 204 indexes the power-off place in the table at byte 156. Clicking it
        // moves the phase at byte 76 straight from 1 to 4.
        Click(Place(156, *(int*)(minigame + 204)));
        Assert.Equal(4, *(int*)(minigame + 76));
        Assert.Equal(7, Module1.ModelGetPointsLeft(model));
        Assert.Equal(7, Score(7));
    }

    [Fact]
    public void PowerOffResetButtonCostsAMark()
    {
        Open(MinigameType.MINIGAME_TYPE_POWER_OFF_BUTTON);
        Click(1024 - 250, 52);
        // The place indexed by byte 208 ends play at phase 3 and sets byte 152. Start then gives
        // phase 2, and a second Start followed by the power-off place leaves 6 points, one fewer
        // than the clean run.
        Click(Place(156, *(int*)(minigame + 208)));
        Assert.Equal(3, *(int*)(minigame + 76));
        Assert.Equal(1, minigame[152]);
        Click(1024 - 250, 52);
        Assert.Equal(2, *(int*)(minigame + 76));
        Click(1024 - 250, 52);
        Click(Place(156, *(int*)(minigame + 204)));
        Assert.Equal(6, Module1.ModelGetPointsLeft(model));
    }

    [Fact]
    public void PowerOffWithNoMarkLeftIsLost()
    {
        Open(MinigameType.MINIGAME_TYPE_POWER_OFF_BUTTON);
        for (int i = 0; i < 5; i++)
        {
            // Start is pressed until the phase is back at 1, because after a reset it passes
            // through 2 first.
            while (*(int*)(minigame + 76) != 1)
            {
                Click(1024 - 250, 52);
            }
            Click(Place(156, *(int*)(minigame + 208)));
        }
        // Help only turns its page: play does not go on with no mark left.
        Click(1024 - 154, 52);
        Assert.Equal(3, *(int*)(minigame + 76));
        Click(1024 - 250, 52);
        Assert.Equal(4, *(int*)(minigame + 76));
        Assert.Equal(0, Module1.ModelGetPointsLeft(model));
    }

    // 2_7: tile i shows 10 - i and sits on the place at byte 252 + i.
    private void ClickTile(int number) => Click(Place(160, minigame[252 + 10 - number]));

    [Fact]
    public void FormatCountdownPlaysToTheRewardScene()
    {
        Open(MinigameType.MINIGAME_TYPE_FORMAT_COUNTDOWN);
        Assert.Equal(0, *(int*)(minigame + 24));
        Click(1024 - 250, 52);
        for (int number = 10; number > 0; number--)
        {
            // ClickTile(10) takes its place index from byte 252, and ClickTile(1) takes it from
            // byte 261.
            ClickTile(number);
        }
        Assert.Equal(4, *(int*)(minigame + 24));
        Assert.Equal(10, Module1.ModelGetPointsLeft(model));
        Assert.Equal(10, Score(6));
    }

    [Fact]
    public void FormatCountdownWrongNumberCostsAPoint()
    {
        Open(MinigameType.MINIGAME_TYPE_FORMAT_COUNTDOWN);
        Click(1024 - 250, 52);
        ClickTile(9);
        // Clicking 9 first is wrong and sets the int at byte 240 to 10. The full run that follows
        // then ends with 9 points instead of 10.
        Assert.Equal(10, *(int*)(minigame + 240));
        for (int number = 10; number > 0; number--)
        {
            ClickTile(number);
        }
        Assert.Equal(9, Module1.ModelGetPointsLeft(model));
    }

    [Fact]
    public void FormatCountdownRunOutFormatsTheDisk()
    {
        Open(MinigameType.MINIGAME_TYPE_FORMAT_COUNTDOWN);
        Click(1024 - 250, 52);
        ClickTile(10);
        *(int*)(minigame + 244) = 1;
        Module1.ModelDrawCurrentMinigame(model, 1024, 768);
        Assert.Equal(4, *(int*)(minigame + 24));
        Assert.Equal(0, Module1.ModelGetPointsLeft(model));
    }

    // 2_9: the menus' rows are 24 pixels from (282, 304) and (542, 304) at 1024 x 768.
    private void Choose(int x, int row)
    {
        // The first click opens the menu at y 310. The second lands row steps of 24 pixels lower,
        // so row 2 is at y 358.
        Click(x + 20, 310);
        Click(x + 20, 310 + row * 24);
    }

    [Fact]
    public void AfterEffectOffShutdownPlaysToTheRewardScene()
    {
        Open(MinigameType.MINIGAME_TYPE_AFTER_EFFECT_OFF_SHUTDOWN);
        Click(1024 - 250, 52);
        for (int i = 0; i < 5; i++)
        {
            Click(Place(196, i));
        }
        Choose(282, 2);
        Choose(542, 3);
        Assert.Equal(3, *(int*)(minigame + 24));
        // Play ends at phase 3, but the change to 4 takes further frames. The 200-frame cap keeps
        // the wait from running forever.
        for (int frame = 0; frame < 200 && *(int*)(minigame + 24) == 3; frame++)
        {
            Module1.ModelDrawCurrentMinigame(model, 1024, 768);
        }
        Assert.Equal(4, *(int*)(minigame + 24));
        Assert.Equal(5, Module1.ModelGetPointsLeft(model));
        Assert.Equal(5, Score(8));
    }

    [Fact]
    public void AfterEffectOnIsAWrongChoice()
    {
        Open(MinigameType.MINIGAME_TYPE_AFTER_EFFECT_OFF_SHUTDOWN);
        Click(1024 - 250, 52);
        Click(Place(196, 0));
        // The first place sets byte 682. Row 1 of the left menu clears it, counts one wrong at
        // byte 240 and resets the menu's choice to -1, while play goes on.
        Assert.Equal(1, minigame[682]);
        Choose(282, 1);
        Assert.Equal(0, minigame[682]);
        Assert.Equal(1, *(int*)(minigame + 240));
        // The int at byte 88 is read as the drop-down menu's address.
        Assert.Equal(-1, Module1.DropDownMenuGetChoice((CDropDownMenu*)*(int*)(minigame + 88)));
        Assert.Equal(1, *(int*)(minigame + 24));
    }
}
