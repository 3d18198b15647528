/*
 * Plays the horn and backdoor hardware minigames and the start-menu shutdown and after-effect
 * minigames, each to a win and to a loss. Open sets up the model, draws it once and returns the
 * minigame. Every Click sends a move, a press and a release, then draws again. Field reads an int
 * at a byte offset, and Points follows a reward-scene pointer held in such a field and reads the
 * int at +12.
 */
using JeuDeMaterielAuthentique;
using Xunit;

public unsafe class Minigames1_9to2_2Tests
{
    private CModel* model;
    private CController* controller;

    /// <summary>A model in the minigame, drawn once (built), and its controller.</summary>
    private byte* Open(CategoryType category, MinigameType type)
    {
        model = Module1.ModelConstruct((CModel*)Module1.@new(760));
        Module1.ModelSetCategory(model, category);
        Module1.ModelSetMinigameType(model, type);
        Module1.ModelSetGameState(model, GameState.GAME_STATE_MINIGAMES);
        controller = Module1.ConstructController((CController*)Module1.@new(120), model);
        Module1.ModelDrawCurrentMinigame(model, 1024, 768);
        return (byte*)Module1.CurrentMinigame(model);
    }

    private void Click(int x, int y)
    {
        var point = new CPoint { x = x, y = y };
        Module1.ControllerOnMouseMove(controller, point);
        Module1.ControllerOnMouseDown(controller, point);
        Module1.ControllerOnMouseUp(controller, point);
        Module1.ModelDrawCurrentMinigame(model, 1024, 768);
    }

    private static int Field(byte* minigame, int offset) => *(int*)(minigame + offset);

    private static int Points(byte* minigame, int scene) => *(int*)(Field(minigame, scene) + 12);

    /// <summary>The points reached the model and its score table (category, level).</summary>
    private void Scored(int category, int level, int points)
    {
        Assert.Equal(points, Module1.ModelGetPointsLeft(model));
        // The score table is made of ints from byte 260, eleven per category. Category 1, level 1
        // is entry 12, at byte 308.
        Assert.Equal(points, *(int*)((byte*)model + 260 + (category * 11 + level) * 4));
    }

    [Fact]
    public void HornPlayedToTheRewardScene()
    {
        byte* horn = Open(CategoryType.CATEGORY_TYPE_HARDWARE, MinigameType.MINIGAME_TYPE_HORN);
        // (774, 52) starts the game from the intro and moves on after each round.
        Click(774, 52);
        Assert.Equal(1, Field(horn, 24));
        for (int round = 0; round < 3; round++)
        {
            // The int at +76 is how many honks this round asks for, and each click at (512, 474)
            // honks once.
            for (int honks = Field(horn, 76); honks > 0; honks--)
            {
                Click(512, 474);
            }
            Click(774, 52);
        }
        Assert.Equal(4, Field(horn, 24));
        Assert.Equal(3, Points(horn, 92));
        Scored(0, 8, 3);
    }

    [Fact]
    public void HornRoundsWithoutTheAskedHonksFail()
    {
        byte* horn = Open(CategoryType.CATEGORY_TYPE_HARDWARE, MinigameType.MINIGAME_TYPE_HORN);
        Click(774, 52);
        for (int round = 0; round < 3; round++)
        {
            // One honk too many in each round fails all three rounds. (774, 52) then restarts the
            // game at state 1, with +84 back to 0.
            for (int honks = Field(horn, 76) + 1; honks > 0; honks--)
            {
                Click(512, 474);
            }
            Click(774, 52);
        }
        Assert.Equal(2, Field(horn, 24));
        Click(774, 52);
        Assert.Equal(1, Field(horn, 24));
        Assert.Equal(0, Field(horn, 84));
    }

    private static readonly string[] Cables = { "Screen", "Keyboard", "Mouse", "Printer" };

    /// <summary>The port whose label is (or, when right is false, is not) the cable asked for.</summary>
    private static int Port(byte* backdoor, bool right)
    {
        for (int port = 0; ; port++)
        {
            // The int at +28 selects the cable asked for through % 4 into Cables. Each port's
            // label is a C string pointer stored from +140.
            if ((new string((sbyte*)Field(backdoor, 140 + port * 4)) == Cables[Field(backdoor, 28) % 4]) == right)
            {
                return port;
            }
        }
    }

    [Fact]
    public void BackdoorPlayedToTheRewardScene()
    {
        byte* backdoor = Open(CategoryType.CATEGORY_TYPE_HARDWARE, MinigameType.MINIGAME_TYPE_BACKDOOR);
        Click(774, 52);
        for (int cable = 0; cable < 8; cable++)
        {
            // Ports are 160 pixels apart from x 272 on y 424, so port 2 is at x 592.
            Click(272 + Port(backdoor, true) * 160, 424);
        }
        Assert.Equal(3, Field(backdoor, 24));
        for (int pair = 108; pair <= 132; pair += 8)
        {
            Assert.Equal(2, Field(backdoor, pair) + Field(backdoor, pair + 4));
        }
        Click(774, 52);
        Assert.Equal(4, Field(backdoor, 24));
        Assert.Equal(8, Points(backdoor, 36));
        Scored(0, 9, 8);
    }

    [Fact]
    public void BackdoorWrongPortsFail()
    {
        byte* backdoor = Open(CategoryType.CATEGORY_TYPE_HARDWARE, MinigameType.MINIGAME_TYPE_BACKDOOR);
        Click(774, 52);
        Click(272 + Port(backdoor, true) * 160, 424);
        for (int cable = 1; cable < 8; cable++)
        {
            Click(272 + Port(backdoor, false) * 160, 424);
        }
        // After one right port and seven wrong ones, the fields at +32 and +108 are 1 and the game
        // ends failed.
        Assert.Equal(1, Field(backdoor, 32));
        Assert.Equal(1, Field(backdoor, 108));
        Assert.Equal(2, Field(backdoor, 24));
    }

    /// <summary>Opens the start menu and clicks a program: Shut Down... or another one.</summary>
    private void StartMenuClick(byte* shutdown, bool shutDown)
    {
        // (132, 684) opens the start menu, which +92 shows as 1.
        Click(132, 684);
        Assert.Equal(1, Field(shutdown, 92));
        // The int at +88 is the Shut Down entry's index. The other pick is +88 % 57 + 1, which
        // differs from any index from 0 to 56. Entries are point pairs from +156, eight bytes
        // apart.
        int item = shutDown ? Field(shutdown, 88) : Field(shutdown, 88) % 57 + 1;
        Click(Field(shutdown, 156 + item * 8), Field(shutdown, 160 + item * 8));
    }

    [Fact]
    public void StartMenuShutdownPlayedToTheRewardScene()
    {
        byte* shutdown = Open(CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN, MinigameType.MINIGAME_TYPE_START_MENU_SHUTDOWN);
        Click(774, 52);
        StartMenuClick(shutdown, true);
        Assert.Equal(2, Field(shutdown, 92));
        // With the dialog open (+92 at 2), (400, 330) and then (400, 380) end the game done.
        Click(400, 330);
        Click(400, 380);
        Assert.Equal(3, Field(shutdown, 24));
        // From state 3 the game reaches the reward scene over sixty draws, with 5 points.
        for (int frame = 0; frame < 60; frame++)
        {
            Module1.ModelDrawCurrentMinigame(model, 1024, 768);
        }
        Assert.Equal(4, Field(shutdown, 24));
        Assert.Equal(5, Points(shutdown, 80));
        Scored(1, 0, 5);
    }

    [Fact]
    public void StartMenuWrongProgramsAndChoicesAreMistakes()
    {
        byte* shutdown = Open(CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN, MinigameType.MINIGAME_TYPE_START_MENU_SHUTDOWN);
        Click(774, 52);
        StartMenuClick(shutdown, false);
        Assert.Equal(0, Field(shutdown, 92));
        Assert.Equal(1, Field(shutdown, 96));
        StartMenuClick(shutdown, true);
        Click(400, 330);
        // (400, 404) in place of (400, 380) raises the count at +96 to 2, and a third mistake
        // fails the game.
        Click(400, 404);
        Assert.Equal(2, Field(shutdown, 96));
        StartMenuClick(shutdown, false);
        Assert.Equal(2, Field(shutdown, 24));
    }

    [Fact]
    public void AfterEffectPlayedToTheRewardScene()
    {
        byte* afterEffect = Open(CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN, MinigameType.MINIGAME_TYPE_AFTER_EFFECT_ON_SHUTDOWN);
        Click(774, 52);
        Assert.Equal(1, Field(afterEffect, 76));
        Click(422, 384);
        for (int wipe = 0; wipe < 5; wipe++)
        {
            // This minigame keeps its state at +76. The int at +204 is the spot to wipe now, and
            // its point is read from the pairs at 156 + 8·spot.
            int spot = Field(afterEffect, 204);
            Click(Field(afterEffect, 156 + spot * 8), Field(afterEffect, 160 + spot * 8));
        }
        Assert.Equal(3, Field(afterEffect, 76));
        Click(774, 52);
        Assert.Equal(4, Field(afterEffect, 76));
        Assert.Equal(6, Points(afterEffect, 136));
        Scored(1, 1, 6);
    }

    [Fact]
    public void AfterEffectMissesCostMarksUntilTheGameFails()
    {
        byte* afterEffect = Open(CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN, MinigameType.MINIGAME_TYPE_AFTER_EFFECT_ON_SHUTDOWN);
        Click(774, 52);
        for (int miss = 0; miss < 5; miss++)
        {
            // Each miss sets the next byte from 148, and the fifth miss fails the game; restarting
            // clears the marks.
            Assert.Equal(0, afterEffect[148 + miss]);
            Click(422, 384);
            Assert.Equal(1, afterEffect[148 + miss]);
        }
        Assert.Equal(2, Field(afterEffect, 76));
        Click(774, 52);
        Assert.Equal(1, Field(afterEffect, 76));
        Assert.Equal(0, afterEffect[148]);
    }
}
