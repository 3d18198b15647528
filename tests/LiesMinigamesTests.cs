/*
 * Plays the five lies-category minigames with clicks and drags sent to the controller, reading
 * each game's answers from its raw memory so a test can answer right or wrong on purpose. Start
 * leaves the intro with the (774, 52) button and checks state 1 at byte 24. Finish expects state 3
 * and moves on to state 4. It then compares the points in the reward scene, reached through the
 * pointer at +56, with those in the model. Image pointers are kept as ints, with an image's x and
 * y at +12 and +16.
 */
using JeuDeMaterielAuthentique;
using Xunit;

public unsafe class LiesMinigamesTests
{
    private CModel* model;
    private CController* controller;

    private byte* Start(MinigameType type)
    {
        model = Module1.ModelConstruct((CModel*)Module1.@new(760));
        controller = Module1.ConstructController((CController*)Module1.@new(120), model);
        Module1.ModelSetCategory(model, CategoryType.CATEGORY_TYPE_LIES);
        Module1.ModelSetMinigameType(model, type);
        Module1.ModelSetGameState(model, GameState.GAME_STATE_MINIGAMES);
        Draw();
        Click(1024 - 250, 52);
        Draw();
        var minigame = (byte*)Module1.CurrentMinigame(model);
        Assert.Equal(1, *(int*)(minigame + 24));
        return minigame;
    }

    private void Draw() => Module1.ModelDrawCurrentMinigame(model, 1024, 768);

    private void Click(int x, int y)
    {
        var point = new CPoint { x = x, y = y };
        Module1.ControllerOnMouseDown(controller, point);
        Module1.ControllerOnMouseUp(controller, point);
    }

    /// <summary>Presses at (x, y), moves to the image's place and lets go there.</summary>
    private void Drag(int x, int y, int image)
    {
        Module1.ControllerOnMouseDown(controller, new CPoint { x = x, y = y });
        var to = new CPoint { x = *(int*)(image + 12), y = *(int*)(image + 16) };
        Module1.ControllerOnMouseMove(controller, to);
        Module1.ControllerOnMouseUp(controller, to);
        Draw();
    }

    private void ClickImage(int image) => Click(*(int*)(image + 12), *(int*)(image + 16));

    /// <summary>From the results, next: the reward scene with the points, in the model too.</summary>
    private void Finish(byte* minigame, int points)
    {
        Assert.Equal(3, *(int*)(minigame + 24));
        Click(1024 - 250, 52);
        Draw();
        Assert.Equal(4, *(int*)(minigame + 24));
        Assert.Equal(points, Module1.RewardSceneGetPoints((CRewardScene*)*(int*)(minigame + 56)));
        Assert.Equal(points, Module1.ModelGetPointsLeft(model));
    }

    private void CatchPictures(byte* m, bool right)
    {
        for (int round = 0; round < 8; round++)
        {
            // The int at +420 is the picture to catch this round, and a wrong pick takes the next
            // one, wrapping 7 to 0. Picture pointers start at +84.
            int target = *(int*)(m + 420), pick = right ? target : (target + 1) % 8;
            ClickImage(*(int*)(m + 84 + pick * 4));
            Draw();
        }
    }

    [Fact]
    public void CursorOffsetCatchesEveryPictureToTheReward()
    {
        var m = Start(MinigameType.MINIGAME_TYPE_CURSOR_OFFSET);
        CatchPictures(m, true);
        Finish(m, 8);
    }

    [Fact]
    public void CursorOffsetLosesTheRoundOfAWrongPictureAndRestartsClean()
    {
        var m = Start(MinigameType.MINIGAME_TYPE_CURSOR_OFFSET);
        CatchPictures(m, false);
        Finish(m, 0);
        // Continue: back to the sub menu; played again, it starts clean.
        Click(612, 598);
        Module1.ModelSetGameState(model, GameState.GAME_STATE_MINIGAMES);
        Draw();
        Assert.Equal(0, *(int*)(m + 24));
        Assert.Equal(0, *(int*)(m + 164) + m[168] + m[12]);
    }

    private void SortCards(byte* m, bool right)
    {
        for (int card = 0; card < 8; card++)
        {
            // A card whose byte at 196 + card is 0 goes to the box image at +148, and any other
            // card goes to +152. With right false, the ^ swaps the two boxes, so every card lands
            // in the wrong one.
            int box = m[196 + card] == 0 ^ !right ? 148 : 152;
            Drag(512, 192, *(int*)(m + box));
        }
    }

    [Fact]
    public void CapsLockOffSortsEveryCardToTheReward()
    {
        var m = Start(MinigameType.MINIGAME_TYPE_CAPS_LOCK_OFF);
        SortCards(m, true);
        Finish(m, 8);
    }

    [Fact]
    public void CapsLockOffCardLetGoOutsideTheBoxesComesBack()
    {
        var m = Start(MinigameType.MINIGAME_TYPE_CAPS_LOCK_OFF);
        // The image at +28 is neither box, so the card comes back: +176 stays 0 and the card image
        // at +84 is again at x 512.
        Drag(512, 192, *(int*)(m + 28));
        Assert.Equal(0, *(int*)(m + 176));
        Assert.Equal(512, *(int*)(*(int*)(m + 84) + 12));
        SortCards(m, false);
        Finish(m, 0);
    }

    private void AnswerCards(byte* m, bool right)
    {
        for (int position = 0; position < 8; position++)
        {
            // The int at 256 + 4·position gives the card shown at that position, and the int at
            // 196 + 4·card gives its kind, 0 to 2. Answer boxes are pointers from +124, and a
            // wrong answer takes the next kind, wrapping 2 to 0.
            int kind = *(int*)(m + 196 + *(int*)(m + 256 + position * 4) * 4);
            Drag(512, 192, *(int*)(m + 124 + (right ? kind : (kind + 1) % 3) * 4));
        }
    }

    [Fact]
    public void CursorMovementAnswersEveryCardToTheReward()
    {
        var m = Start(MinigameType.MINIGAME_TYPE_CURSOR_MOVEMENT);
        AnswerCards(m, true);
        Finish(m, 8);
    }

    [Fact]
    public void CursorMovementWrongBoxGivesNoPoint()
    {
        var m = Start(MinigameType.MINIGAME_TYPE_CURSOR_MOVEMENT);
        AnswerCards(m, false);
        Finish(m, 0);
    }

    /// <summary>
    /// Place p shows the card whose index is the int at 240 + 4p, and that card's image pointer is
    /// at 72 + 4·index.
    /// </summary>
    private void TurnPlace(byte* m, int place) => ClickImage(*(int*)(m + 72 + *(int*)(m + 240 + place * 4) * 4));

    /// <summary>The place holding the other card of the place's pair.</summary>
    private static int PairOf(byte* m, int place)
    {
        for (int i = 0; i < 8; i++)
        {
            // Cards 2k and 2k + 1 form a pair, so halving matches them: cards 4 and 5 both give 2.
            if (i != place && *(int*)(m + 240 + i * 4) / 2 == *(int*)(m + 240 + place * 4) / 2)
            {
                return i;
            }
        }
        return -1;
    }

    [Fact]
    public void BsodNeverDateFindsEveryPairToTheReward()
    {
        var m = Start(MinigameType.MINIGAME_TYPE_BSOD_NEVER_DATE);
        for (int place = 0; place < 8; place++)
        {
            // The byte at 272 + place is 1 while that card is face up, so places already turned as
            // a partner are skipped.
            if (m[272 + place] == 0)
            {
                TurnPlace(m, place);
                TurnPlace(m, PairOf(m, place));
            }
        }
        Finish(m, 8);
    }

    [Fact]
    public void BsodNeverDateTurnsBackTwoCardsOfNoPair()
    {
        var m = Start(MinigameType.MINIGAME_TYPE_BSOD_NEVER_DATE);
        int other = PairOf(m, 0) == 1 ? 2 : 1;
        TurnPlace(m, 0);
        TurnPlace(m, other);
        Assert.Equal(2, m[272] + m[272 + other]);
        Assert.Equal(2, *(int*)(m + 296));
        // A click between the rows, off the cards: both turn back and the "no pair" message goes.
        Click(512, 360);
        Assert.Equal(0, m[272] + m[272 + other]);
        Assert.Equal(0, *(int*)(m + 296));
        TurnPlace(m, PairOf(m, 0));
        Assert.Equal(1, m[272 + PairOf(m, 0)]);
        Assert.Equal(1, *(int*)(m + 288));
    }

    private void ChooseSounds(byte* m, bool right)
    {
        for (int round = 0; round < 5; round++)
        {
            // Each round's two sound images are pointers 8 bytes apart per round: +92 + 8·round is
            // the right one and +96 + 8·round the wrong one.
            ClickImage(*(int*)(m + (right ? 92 : 96) + round * 8));
            Draw();
        }
    }

    [Fact]
    public void WindowsSoundChoosesEverySoundToTheReward()
    {
        var m = Start(MinigameType.MINIGAME_TYPE_WINDOWS_SOUND);
        ChooseSounds(m, true);
        Finish(m, 5);
    }

    [Fact]
    public void WindowsSoundWrongChoiceGivesNoPoint()
    {
        var m = Start(MinigameType.MINIGAME_TYPE_WINDOWS_SOUND);
        ChooseSounds(m, false);
        Finish(m, 0);
    }
}
