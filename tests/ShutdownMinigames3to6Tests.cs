/*
 * Plays four shutdown minigames through a model and controller that Open builds fresh, reading and
 * sometimes writing the built minigame's bytes through m. A click is a move, press and release
 * followed by one frame, so its effects can be read at once. Start clicks (774, 52). Each minigame
 * keeps a phase int, at byte 24 or byte 40 depending on the minigame. It reads 1 after Start, 3
 * when play ends and 4 after Start is pressed again; after that the reward scene's points are
 * checked.
 */
using JeuDeMaterielAuthentique;
using Xunit;

public unsafe class ShutdownMinigames3to6Tests
{
    private CModel* model;
    private CController* controller;

    private byte* Open(MinigameType type)
    {
        // Every call replaces both fields, so each test begins from a minigame of the chosen type
        // built by one frame. The pointer returned below gives access to that minigame's bytes.
        model = Module1.ModelConstruct((CModel*)Module1.@new(760));
        Module1.ModelSetCategory(model, CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN);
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
        // The frame drawn after the release lets the assertions see the minigame as it stands once
        // the click has been handled.
        Module1.ModelDrawCurrentMinigame(model, 1024, 768);
    }

    // A place from a minigame's table of points.
    private void Click(byte* m, int offset) => Click(*(int*)(m + offset), *(int*)(m + offset + 4));

    private void Start() => Click(1024 - 250, 52);

    /// <summary>
    /// The int at the given byte is read as the reward scene's address, a pointer stored in 32
    /// bits.
    /// </summary>
    private int RewardPoints(byte* m, int scene) => Module1.RewardSceneGetPoints((CRewardScene*)*(int*)(m + scene));

    [Fact]
    public void LedShutdownEndsWithAllLedsOff()
    {
        byte* m = Open(MinigameType.MINIGAME_TYPE_LED_SHUTDOWN);
        Start();
        Assert.Equal(1, *(int*)(m + 24));
        // The clicks that switch the row off: each flips an LED and its neighbours.
        int solution = 0;
        // Tries each of the 1023 nonzero sets of clicks over ten LEDs and keeps the first set that
        // leaves none lit.
        for (int mask = 1; mask < 1024 && solution == 0; mask++)
        {
            int lit = 0;
            for (int i = 0; i < 10; i++)
            {
                // Packs the ten LED bytes from byte 248 into bits 0 to 9.
                lit |= m[248 + i] << i;
            }
            for (int i = 0; i < 10; i++)
            {
                // 7 << i >> 1 covers bits i - 1, i and i + 1. For i = 0 it is 3 (LEDs 0 and 1);
                // for i = 9 it is bits 8 to 10, and & 1023 drops bit 10.
                lit ^= (mask >> i & 1) * (7 << i >> 1) & 1023;
            }
            // solution stays 0 until some mask clears the row, and the outer condition stops the
            // search at the first match.
            solution = lit == 0 ? mask : 0;
        }
        for (int i = 0; i < 10; i++)
        {
            if ((solution >> i & 1) != 0)
            {
                // The LEDs' click places are 8-byte points starting at byte 168.
                Click(m, 168 + i * 8);
            }
        }
        Assert.Equal(3, *(int*)(m + 24));
        Start();
        Assert.Equal(4, *(int*)(m + 24));
        Assert.Equal(5, RewardPoints(m, 56));
        Assert.Equal(5, Module1.ModelGetPointsLeft(model));
    }

    [Fact]
    public void LedShutdownIsLostAfterFiveClicksTooMany()
    {
        byte* m = Open(MinigameType.MINIGAME_TYPE_LED_SHUTDOWN);
        Start();
        // Seven clicks on the first LED leave play going, and the eighth ends it with the int at
        // byte 264 at 0.
        for (int i = 0; i < 7; i++)
        {
            Click(m, 168);
        }
        Assert.Equal(1, *(int*)(m + 24));
        Click(m, 168);
        Assert.Equal(3, *(int*)(m + 24));
        Assert.Equal(0, *(int*)(m + 264));
    }

    [Fact]
    public void UpdateDiskSwitchesOffOnceTheDiskIsOut()
    {
        byte* m = Open(MinigameType.MINIGAME_TYPE_UPDATE_DISK);
        Start();
        // The first click sets byte 28 to 1, and only after that does the click on power end play.
        Click(512 - 250, 384 + 10);
        Assert.Equal(1, *(int*)(m + 28));
        Click(512 - 250, 384 + 150);
        Assert.Equal(3, *(int*)(m + 24));
        Start();
        Assert.Equal(4, *(int*)(m + 24));
        Assert.Equal(5, RewardPoints(m, 60));
    }

    [Fact]
    public void UpdateDiskPowerDuringTheUpdateIsWrongAndTheEndOfTheUpdateLoses()
    {
        byte* m = Open(MinigameType.MINIGAME_TYPE_UPDATE_DISK);
        Start();
        // Power pressed first sets the int at byte 232 to 1 but play goes on.
        Click(512 - 250, 384 + 150);
        Assert.Equal(1, *(int*)(m + 232));
        Assert.Equal(1, *(int*)(m + 24));
        *(long*)(m + 224) -= 20;
        Module1.ModelDrawCurrentMinigame(model, 1024, 768);
        Assert.Equal(100, *(int*)(m + 220));
        Assert.Equal(3, *(int*)(m + 24));
        Assert.Equal(0, *(int*)(m + 236));
    }

    [Fact]
    public void RestartCountdownTurnedOffThroughF4()
    {
        byte* m = Open(MinigameType.MINIGAME_TYPE_RESTART_COUNTDOWN);
        Start();
        Assert.Equal(1, *(int*)(m + 40));
        // Bytes 272 and 240 begin two rows of 8-byte places. 272 + 4 * 8 is the fifth place of the
        // first row and 240 + 8 the second of the other, and each click raises the int at byte 44
        // by one.
        Click(m, 272 + 4 * 8);
        Assert.Equal(1, *(int*)(m + 44));
        Click(m, 240 + 8);
        Assert.Equal(2, *(int*)(m + 44));
        *(long*)(m + 616) -= 2;
        Module1.ModelDrawCurrentMinigame(model, 1024, 768);
        Assert.Equal(3, *(int*)(m + 40));
        Start();
        Assert.Equal(4, *(int*)(m + 40));
        Assert.Equal(9, RewardPoints(m, 96));
    }

    [Fact]
    public void RestartCountdownWrongClicksLoseMarksAndTheCountLosesAll()
    {
        byte* m = Open(MinigameType.MINIGAME_TYPE_RESTART_COUNTDOWN);
        Start();
        Click(m, 184);
        Click(m, 272);
        // Two wrong clicks set the mark bytes at 120 and 121.
        Assert.Equal(new byte[] { 1, 1, 0 }, new[] { m[120], m[121], m[122] });
        Click(m, 272 + 4 * 8);
        Click(m, 240 + 3 * 8);
        // The right first click followed by a different second one leaves the count at byte 44 at
        // 0.
        Assert.Equal(0, *(int*)(m + 44));
        Assert.Equal(1, *(int*)(m + 40));
        *(long*)(m + 616) -= 30;
        Module1.ModelDrawCurrentMinigame(model, 1024, 768);
        Assert.Equal(3, *(int*)(m + 40));
        // Running out also sets the third mark byte.
        Assert.Equal(1, m[122]);
    }

    [Fact]
    public void FileSearchFindsTheFileThroughTheMenu()
    {
        byte* m = Open(MinigameType.MINIGAME_TYPE_FILE_SEARCH);
        Start();
        Assert.Equal(1, *(int*)(m + 24));
        // The menu's title row, then its third item (shutdown.exe), 24 px rows.
        Click(512 - 270, 384 - 168);
        Click(512 - 270, 384 - 168 + 3 * 24);
        // Opening that menu item sets the int at byte 92 to 3. The file index at byte 96 then
        // picks that file's place from the table at byte 156.
        Assert.Equal(3, *(int*)(m + 92));
        Click(m, 156 + *(int*)(m + 96) * 8);
        Assert.Equal(3, *(int*)(m + 24));
        Start();
        Assert.Equal(4, *(int*)(m + 24));
        Assert.Equal(5, RewardPoints(m, 80));
    }

    [Fact]
    public void FileSearchWrongFilesCostPointsAndAReplayStartsClean()
    {
        byte* m = Open(MinigameType.MINIGAME_TYPE_FILE_SEARCH);
        Start();
        // For any index from 0 to 57, adding one modulo 58 gives a different file, with 57
        // wrapping to 0.
        int wrongFile = (*(int*)(m + 96) + 1) % 58;
        for (int i = 1; i <= 5; i++)
        {
            Assert.Equal(1, *(int*)(m + 24));
            Click(m, 156 + wrongFile * 8);
            // Each wrong file raises the int at byte 100 by one. The fifth ends play and leaves
            // byte 104 at 0.
            Assert.Equal(i, *(int*)(m + 100));
        }
        Assert.Equal(3, *(int*)(m + 24));
        Assert.Equal(0, *(int*)(m + 104));
        // The checks below still read through m, so they rely on the rebuilt minigame sitting at
        // the same address and starting again from 1, 0 and 2.
        Module1.TeardownCurrentMinigame(model);
        Module1.ModelDrawCurrentMinigame(model, 1024, 768);
        Assert.Equal(1, *(int*)(m + 24));
        Assert.Equal(0, *(int*)(m + 100));
        Assert.Equal(2, *(int*)(m + 92));
    }
}
