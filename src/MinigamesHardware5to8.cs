// Hardware minigames 1_5 to 1_8 (upside-down keyboard, BSOD info, BSOD operation failed, BSOD file not found).
using System;

internal unsafe partial class Module1
{
    // Each of the four keeps its state at +24 (0 intro, 1 play, 2 failed, 3 done, 4 reward scene)
    // and describes its common fields in one array: the top row (MinigameParts.cs) back, sound,
    // start/next, help and the fifth; the help byte; the reward scene; its level in the hardware
    // category; the most points it gives.
    private const int HwHelpShown = 5, HwScene = 6, HwLevel = 7, HwMost = 8;

    /// <summary>
    /// The common part of a build: the top row, the reward scene, the background and the box of
    /// the intro and help; state 0 (the intro), help hidden, and the build byte cleared.
    /// </summary>
    private static void HwBuild(void* minigame, int[] common, int background, int box)
    {
        byte* game = (byte*)minigame;
        TopRowBuild(game, common, false);
        *(int*)(game + common[HwScene]) = (int)RewardSceneConstruct((CRewardScene*)@new(60), (CModel*)*(int*)(game + 4));
        *(int*)(game + background) = (int)LoadImage("hw5to8_background.png");
        *(int*)(game + box) = (int)LoadImage("hw5to8_box.png");
        *(int*)(game + 24) = 0;
        game[common[HwHelpShown]] = 0;
        game[12] = 0;
    }

    /// <summary>The top-row buttons shown in a state: back and the fifth always, sound and help in play, start/next on the intro and the results.</summary>
    private static int HwShown(int state)
    {
        return 1 << TopRowBack | 1 << TopRowFifth | (state == 1 ? 1 << TopRowSound | 1 << TopRowHelp : state != 4 ? 1 << TopRowStart : 0);
    }

    /// <summary>Marks pop in: the scale falls by 0.5 a frame while it is above 2 (as Minigame1_7DrawMarks does).</summary>
    private static void HwShrink(int image)
    {
        float scale = GetImageScale(image);
        if (scale > 2f)
        {
            SetImageScale(image, scale - 0.5f);
        }
    }

    /// <summary>Begins a frame: the size at +16/+20, the background stretched, the top row placed at y 52.</summary>
    private static void HwBeginDraw(void* minigame, int w, int h, int[] common, int background)
    {
        byte* game = (byte*)minigame;
        *(int*)(game + 16) = w;
        *(int*)(game + 20) = h;
        DrawImageStretched(*(int*)(game + background), w, h);
        TopRowPlace(game, common, w);
    }

    /// <summary>
    /// Ends a frame: the intro over the dimmed screen (state 0) or the help (play, while asked
    /// for) in the box, the reward scene in state 4, then the top-row buttons of the state.
    /// </summary>
    private static void HwEndDraw(void* minigame, int w, int h, int[] common, int box, string[] intro)
    {
        byte* game = (byte*)minigame;
        int state = *(int*)(game + 24);
        if (state == 0)
        {
            ModelDimScreen((CModel*)*(int*)(game + 4), w, h);
        }
        if (state == 0 || (state == 1 && game[common[HwHelpShown]] != 0))
        {
            SetImagePosition(*(int*)(game + box), w / 2 - 9, h / 2 - 120);
            SetImageScale(*(int*)(game + box), 1f);
            SetImageAlpha(*(int*)(game + box), 1f);
            DrawImage(*(int*)(game + box));
            // The help leaves out the intro's last line (Press Start).
            for (int i = 0; i < intro.Length - state; i++)
            {
                MinigameText(game, w / 2 - 239, h / 2 - 170 + 28 * i, intro[i]);
            }
        }
        if (state == 4)
        {
            RewardSceneSetMaxPoints(*(int*)(game + common[HwScene]), common[HwMost]);
            RewardSceneDraw(*(int*)(game + common[HwScene]), w, h);
        }
        TopRowDraw(game, common, HwShown(state));
    }

    /// <summary>
    /// The common part of a move (only while built): the arrow, the top row unlit, then the
    /// shown button under the point lit with the hand (TopRowHover); in state 4 the reward scene takes the
    /// point. True when nothing is left for the minigame's own places (those of play).
    /// </summary>
    private static bool HwMove(void* minigame, CPoint point, int[] common)
    {
        byte* game = (byte*)minigame;
        if (game[12] != 0)
        {
            return true;
        }
        int state = *(int*)(game + 24);
        if (TopRowHover(game, common, HwShown(state), point))
        {
            return true;
        }
        if (state == 4)
        {
            RewardSceneOnMouseMove(*(int*)(game + common[HwScene]), point);
        }
        return state != 1;
    }

    /// <summary>
    /// The common part of a release (only while built): in state 4 the reward scene takes what the
    /// top row leaves. Back leaves for the sub menu, sound mutes or unmutes, help shows or hides the
    /// help, the fifth does nothing; start begins the play from the intro and, on the results (2
    /// and 3), ends the minigame: its points to the reward scene (and so to the model) and to the
    /// score table, then state 4. True when nothing is left for the minigame's own places.
    /// </summary>
    private static bool HwClick(void* minigame, CPoint point, int[] common, int points)
    {
        byte* game = (byte*)minigame;
        if (game[12] != 0)
        {
            return true;
        }
        var model = (CModel*)*(int*)(game + 4);
        int state = *(int*)(game + 24);
        int hit = TopRowHit(game, common, HwShown(state), point);
        if (state == 4 && hit == TopRowNone)
        {
            RewardSceneOnMouseUp((CRewardScene*)*(int*)(game + common[HwScene]), point);
            return true;
        }
        switch (hit)
        {
            case TopRowBack:
                ModelLeaveMinigame(model);
                break;
            case TopRowSound:
                ModelToggleMute(model);
                break;
            case TopRowStart:
                if (state == 0)
                {
                    *(int*)(game + 24) = 1;
                    break;
                }
                MinigameEnd(game, 24, common[HwScene], 0, common[HwLevel], points);
                break;
            case TopRowHelp:
                game[common[HwHelpShown]] ^= 1;
                break;
        }
        return hit != TopRowNone || state != 1;
    }

    // ---- CMinigame1_5, the upside-down keyboard: type a word on a keyboard turned half a turn.
    // +40 background, +44 box, +48 panel, +52 keyboard, +56 Enter, +60..+76 the five letter
    // slots, +80 back, +84 sound, +88 help, +92 start/next, +96 fifth, +100 crosshairs (on the
    // next slot), +104 reward scene, +108 right mark, +112 wrong mark, +116 letters typed,
    // +120..+124 the letters, +128 help shown.
    private static readonly int[] Game1_5 = { 80, 84, 92, 88, 96, 128, 104, 4, 5 };
    private const string Word1_5 = "MOUSE";
    private static readonly string[] Rows1_5 = { "QWERTYUIOP", "ASDFGHJKL", "ZXCVBNM" };
    private static readonly string[] Intro1_5 = { "The keyboard is upside down.", "Type the word MOUSE on it, then press Enter.", "A typed letter cannot be taken back.", "Press Start." };

    /// <summary>CMinigame1_5::CMinigame1_5.</summary>
    internal static CMinigame1_5* Minigame1_5Construct(CMinigame1_5* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame1_5.png");
        return minigame;
    }

    /// <summary>The build: what Minigame1_5Teardown frees, the keyboard turned 180 degrees, nothing typed (the letters cleared).</summary>
    private static void Minigame1_5Build(CMinigame1_5* minigame)
    {
        byte* game = (byte*)minigame;
        HwBuild(game, Game1_5, 40, 44);
        *(int*)(game + 48) = (int)LoadImage("hw5to8_panel.png");
        *(int*)(game + 52) = (int)LoadImage("minigame1_5_keyboard.png");
        *(float*)(*(int*)(game + 52) + 28) = 180f;
        *(int*)(game + 56) = (int)LoadButton("minigame1_5_enter");
        for (int i = 0; i < 5; i++)
        {
            *(int*)(game + 60 + 4 * i) = (int)LoadImage("minigame1_5_slot.png");
        }
        *(int*)(game + 100) = LoadCrosshairs("minigame1_5_crosshairs.png");
        *(int*)(game + 108) = (int)LoadImage("hw5to8_check.png");
        *(int*)(game + 112) = (int)LoadImage("minigame1_5_cross.png");
        *(int*)(game + 116) = 0;
        for (int i = 0; i < 5; i++)
        {
            game[120 + i] = 0;
        }
    }

    /// <summary>
    /// The centre of a key: upright, rows are 44 pixels apart, keys 44 apart and centred; the
    /// keyboard (centred at w/2, h/2 + 110) is turned half a turn, so Q sits bottom right.
    /// </summary>
    internal static CPoint Minigame1_5Key(int w, int h, int row, int index)
    {
        CPoint key;
        key.x = w / 2 - (index * 44 - (Rows1_5[row].Length - 1) * 22);
        key.y = h / 2 + 110 - (row - 1) * 44;
        return key;
    }

    /// <summary>Letters typed in their right place.</summary>
    private static int Minigame1_5Points(CMinigame1_5* minigame)
    {
        int points = 0;
        for (int i = 0; i < 5; i++)
        {
            points += *((byte*)minigame + 120 + i) == Word1_5[i] ? 1 : 0;
        }
        return points;
    }

    internal static void Minigame1_5Draw(CMinigame1_5* minigame, int w, int h)
    {
        byte* game = (byte*)minigame;
        if (game[12] != 0)
        {
            Minigame1_5Build(minigame);
        }
        HwBeginDraw(game, w, h, Game1_5, 40);
        int state = *(int*)(game + 24), cx = w / 2, cy = h / 2, typed = *(int*)(game + 116);
        if (state >= 1 && state <= 3)
        {
            SetImagePosition(*(int*)(game + 48), cx, cy + 40);
            DrawImage(*(int*)(game + 48));
            if (state == 1 && typed < 5)
            {
                CrosshairsIconSetPosition((CCrosshairsIcon*)*(int*)(game + 100), cx + (typed - 2) * 60, cy - 110);
                CrosshairsIconDraw((CCrosshairsIcon*)*(int*)(game + 100));
            }
            for (int i = 0; i < 5; i++)
            {
                SetImagePosition(*(int*)(game + 60 + 4 * i), cx + (i - 2) * 60, cy - 110);
                DrawImage(*(int*)(game + 60 + 4 * i));
                if (i < typed)
                {
                    MinigameText(game, cx + (i - 2) * 60 - 6, cy - 103, ((char)game[120 + i]).ToString());
                }
            }
        }
        if (state == 1)
        {
            MinigameText(game, cx - 320, cy - 140, "Type: " + Word1_5);
            SetImagePosition(*(int*)(game + 52), cx, cy + 110);
            DrawImage(*(int*)(game + 52));
            for (int row = 0; row < 3; row++)
            {
                for (int i = 0; i < Rows1_5[row].Length; i++)
                {
                    CPoint key = Minigame1_5Key(w, h, row, i);
                    MinigameText(game, key.x - 6, key.y + 6, Rows1_5[row][i].ToString());
                }
            }
            CustomButtonSetPosition(*(int*)(game + 56), cx + 240, cy - 110);
            CustomButtonDraw(*(int*)(game + 56));
            MinigameText(game, cx + 222, cy - 104, "Enter");
        }
        if (state == 2 || state == 3)
        {
            // A right mark over each right letter, a wrong mark over the others.
            HwShrink(*(int*)(game + 108));
            HwShrink(*(int*)(game + 112));
            for (int i = 0; i < 5; i++)
            {
                int mark = *(int*)(game + (game[120 + i] == Word1_5[i] ? 108 : 112));
                SetImagePosition(mark, cx + (i - 2) * 60, cy - 160);
                DrawImage(mark);
            }
            MinigameText(game, cx - 150, cy, state == 3 ? "Well done: the word is right." : "Wrong word: " + Minigame1_5Points(minigame) + " of 5 letters right.");
            MinigameText(game, cx - 150, cy + 30, "Press Next.");
        }
        HwEndDraw(game, w, h, Game1_5, 44, Intro1_5);
    }

    /// <summary>The move: the top row, then in play the hand over Enter (lit) and, while letters are left to type, over a key.</summary>
    private static void Minigame1_5OnMouseMove(CMinigame1_5* minigame, CPoint point)
    {
        byte* game = (byte*)minigame;
        if (HwMove(game, point, Game1_5))
        {
            return;
        }
        CustomButtonSetLit(*(int*)(game + 56), false);
        if (CustomButtonHitTest(*(int*)(game + 56), point))
        {
            CustomButtonSetLit(*(int*)(game + 56), true);
            ModelSetCursor((CModel*)*(int*)(game + 4), CursorState.Hand);
        }
        else if (*(int*)(game + 116) < 5 && Minigame1_5KeyAt(minigame, point) != 0)
        {
            ModelSetCursor((CModel*)*(int*)(game + 4), CursorState.Hand);
        }
    }

    /// <summary>The letter of the key under the point (within 20 pixels of its centre), or 0.</summary>
    private static char Minigame1_5KeyAt(CMinigame1_5* minigame, CPoint point)
    {
        int w = *(int*)((byte*)minigame + 16), h = *(int*)((byte*)minigame + 20);
        for (int row = 0; row < 3; row++)
        {
            for (int i = 0; i < Rows1_5[row].Length; i++)
            {
                CPoint key = Minigame1_5Key(w, h, row, i);
                if (Math.Abs(point.x - key.x) <= 20 && Math.Abs(point.y - key.y) <= 20)
                {
                    return Rows1_5[row][i];
                }
            }
        }
        return (char)0;
    }

    /// <summary>
    /// The release: the top row; in play a key fills the next slot (five at most, none taken
    /// back) and Enter checks the word: all five right is done (3), anything else failed (2).
    /// </summary>
    private static void Minigame1_5OnMouseUp(CMinigame1_5* minigame, CPoint point)
    {
        byte* game = (byte*)minigame;
        if (HwClick(game, point, Game1_5, Minigame1_5Points(minigame)))
        {
            return;
        }
        if (CustomButtonHitTest(*(int*)(game + 56), point))
        {
            *(int*)(game + 24) = Minigame1_5Points(minigame) == 5 ? 3 : 2;
            SetImageScale(*(int*)(game + 108), 4f);
            SetImageScale(*(int*)(game + 112), 4f);
            return;
        }
        char letter = Minigame1_5KeyAt(minigame, point);
        int typed = *(int*)(game + 116);
        if (letter != 0 && typed < 5)
        {
            game[120 + typed] = (byte)letter;
            *(int*)(game + 116) = typed + 1;
        }
    }

    internal static void Minigame1_5ControllerOnMouseMove(CMinigame1_5Controller* controller, CPoint point)
    {
        Minigame1_5OnMouseMove((CMinigame1_5*)ControlledMinigame(controller, 4), point);
    }

    internal static void Minigame1_5ControllerOnMouseUp(CMinigame1_5Controller* controller, CPoint point)
    {
        Minigame1_5OnMouseUp((CMinigame1_5*)ControlledMinigame(controller, 4), point);
    }

    /// <summary>The press: this minigame acts on the release.</summary>
    internal static void Minigame1_5ControllerOnMouseDown(CMinigame1_5Controller* controller, CPoint point)
    {
    }

    // ---- CMinigame1_6, BSOD info: a blue screen lists six numbered lines in a shuffled order;
    // click them from 1 to 6. +36 background, +40 box, +44 blue screen, +56 back, +60 sound,
    // +64 help, +68 start/next, +72 fifth, +76 reward scene, +80 lines read, +84 wrong clicks,
    // +88 help shown, +96 the int vector of the step each line shows, +112 the bar behind a
    // line read.
    private static readonly int[] Game1_6 = { 56, 60, 68, 64, 72, 88, 76, 5, 6 };
    private static readonly string[] Steps1_6 = { "1. A problem has been detected.", "2. Windows has been shut down.", "3. Check your new hardware.", "4. Remove any new drivers.", "5. Restart your computer.", "6. Call your technician." };
    private static readonly string[] Intro1_6 = { "A blue screen shows its info in a mixed order.", "Click its lines in order, from 1 to 6.", "Three wrong clicks and it crashes.", "Press Start." };

    /// <summary>CMinigame1_6::CMinigame1_6.</summary>
    internal static CMinigame1_6* Minigame1_6Construct(CMinigame1_6* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame1_6.png");
        return minigame;
    }

    /// <summary>The build: what Minigame1_6Teardown frees, nothing read yet, and the steps 0 to 5 in the vector, shuffled (its old buffer freed first).</summary>
    private static void Minigame1_6Build(CMinigame1_6* minigame)
    {
        byte* game = (byte*)minigame;
        HwBuild(game, Game1_6, 36, 40);
        *(int*)(game + 44) = (int)LoadImage("hw5to8_bsod.png");
        *(int*)(game + 112) = (int)LoadImage("minigame1_6_bar.png");
        *(int*)(game + 80) = 0;
        *(int*)(game + 84) = 0;
        var order = (std.IntVector*)(game + 96);
        IntVectorTidy(order);
        for (int step = 0; step < 6; step++)
        {
            IntVectorPushBackCopy(order, &step);
        }
        IntRandomShuffle((int*)*(int*)(game + 96), (int*)*(int*)(game + 100), null);
    }

    /// <summary>The step shown on line i.</summary>
    private static int Minigame1_6Step(CMinigame1_6* minigame, int line)
    {
        return *(int*)(*(int*)((byte*)minigame + 96) + 4 * line);
    }

    /// <summary>The line under the point (centred at w/2, h/2 - 70 + 40 i, 560 by 32), or -1.</summary>
    private static int Minigame1_6LineAt(CMinigame1_6* minigame, CPoint point)
    {
        int w = *(int*)((byte*)minigame + 16), h = *(int*)((byte*)minigame + 20);
        for (int i = 0; i < 6; i++)
        {
            if (Math.Abs(point.x - w / 2) <= 280 && Math.Abs(point.y - (h / 2 - 70 + 40 * i)) <= 16)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>Lines read, less wrong clicks, at least 0.</summary>
    private static int Minigame1_6Points(CMinigame1_6* minigame)
    {
        return Math.Max(0, *(int*)((byte*)minigame + 80) - *(int*)((byte*)minigame + 84));
    }

    internal static void Minigame1_6Draw(CMinigame1_6* minigame, int w, int h)
    {
        byte* game = (byte*)minigame;
        if (game[12] != 0)
        {
            Minigame1_6Build(minigame);
        }
        HwBeginDraw(game, w, h, Game1_6, 36);
        int state = *(int*)(game + 24), cx = w / 2, cy = h / 2, read = *(int*)(game + 80);
        if (state >= 1 && state <= 3)
        {
            SetImagePosition(*(int*)(game + 44), cx, cy + 40);
            DrawImage(*(int*)(game + 44));
            MinigameText(game, cx - 320, cy - 130, "*** STOP: 0x0000001E  A fatal error has occurred.", 1f);
            for (int i = 0; i < 6; i++)
            {
                // A line read gets its bar and black text.
                bool done = Minigame1_6Step(minigame, i) < read;
                if (done)
                {
                    SetImagePosition(*(int*)(game + 112), cx, cy - 70 + 40 * i);
                    DrawImage(*(int*)(game + 112));
                }
                MinigameText(game, cx - 260, cy - 64 + 40 * i, Steps1_6[Minigame1_6Step(minigame, i)], done ? 0f : 1f);
            }
            MinigameText(game, cx - 320, cy + 200, state == 1 ? "Click the lines from 1 to 6. Wrong clicks: " + *(int*)(game + 84) + " of 3." : state == 2 ? "Three wrong clicks: the screen crashed. Press Next." : "All six lines read in order. Press Next.", 1f);
        }
        HwEndDraw(game, w, h, Game1_6, 40, Intro1_6);
    }

    /// <summary>The move: the top row, then in play the hand over a line not read yet.</summary>
    private static void Minigame1_6OnMouseMove(CMinigame1_6* minigame, CPoint point)
    {
        if (HwMove(minigame, point, Game1_6))
        {
            return;
        }
        int line = Minigame1_6LineAt(minigame, point);
        if (line >= 0 && Minigame1_6Step(minigame, line) >= *(int*)((byte*)minigame + 80))
        {
            ModelSetCursor((CModel*)*(int*)((byte*)minigame + 4), CursorState.Hand);
        }
    }

    /// <summary>
    /// The release: the top row; in play the line of the next step is read (all six: done, 3),
    /// a line of a later step is a wrong click (three: failed, 2), a line read does nothing.
    /// </summary>
    private static void Minigame1_6OnMouseUp(CMinigame1_6* minigame, CPoint point)
    {
        byte* game = (byte*)minigame;
        if (HwClick(game, point, Game1_6, Minigame1_6Points(minigame)))
        {
            return;
        }
        int line = Minigame1_6LineAt(minigame, point);
        if (line < 0)
        {
            return;
        }
        int step = Minigame1_6Step(minigame, line), read = *(int*)(game + 80);
        if (step == read)
        {
            *(int*)(game + 80) = read + 1;
            if (read + 1 == 6)
            {
                *(int*)(game + 24) = 3;
            }
        }
        else if (step > read)
        {
            *(int*)(game + 84) += 1;
            if (*(int*)(game + 84) == 3)
            {
                *(int*)(game + 24) = 2;
            }
        }
    }

    internal static void Minigame1_6ControllerOnMouseMove(CMinigame1_6Controller* controller, CPoint point)
    {
        Minigame1_6OnMouseMove((CMinigame1_6*)ControlledMinigame(controller, 5), point);
    }

    internal static void Minigame1_6ControllerOnMouseUp(CMinigame1_6Controller* controller, CPoint point)
    {
        Minigame1_6OnMouseUp((CMinigame1_6*)ControlledMinigame(controller, 5), point);
    }

    /// <summary>The press: this minigame acts on the release.</summary>
    internal static void Minigame1_6ControllerOnMouseDown(CMinigame1_6Controller* controller, CPoint point)
    {
    }

    // ---- CMinigame1_7, BSOD operation failed: eight errors, each of four twice; pick the fix
    // of each, then Next. +40 background, +44 box, +48 title, +56 blue screen, +60 Next, +64
    // question (0 to 7), +68 the fix picked plus one (0: none yet), +72..+84 the four fixes,
    // +88 back, +92 sound, +96 help, +100 start/next, +104 fifth, +108..+136 for each error a
    // pair: fixed the first time, the second time (Minigame1_7DrawMarks marks an error fixed both times), +140
    // reward scene, +144 help shown, +164 mark.
    private static readonly int[] Game1_7 = { 88, 92, 100, 96, 104, 144, 140, 6, 8 };
    private static readonly int[] Order1_7 = { 0, 1, 2, 3, 2, 0, 3, 1 };
    private static readonly string[] Errors1_7 = { "The disk is full.", "The cable is unplugged.", "The printer has no paper.", "The battery is empty." };
    private static readonly string[] Fixes1_7 = { "Delete files", "Plug it in", "Add paper", "Charge it" };
    private static readonly string[] Intro1_7 = { "An operation keeps failing.", "For each error, click its fix, then Next.", "Each error comes back once more.", "Press Start." };

    /// <summary>CMinigame1_7::CMinigame1_7.</summary>
    internal static CMinigame1_7* Minigame1_7Construct(CMinigame1_7* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame1_7.png");
        return minigame;
    }

    /// <summary>The build: what Minigame1_7Teardown frees, the first question, no fix picked, every pair at 0.</summary>
    private static void Minigame1_7Build(CMinigame1_7* minigame)
    {
        byte* game = (byte*)minigame;
        HwBuild(game, Game1_7, 40, 44);
        *(int*)(game + 48) = (int)LoadImage("minigame1_7_title.png");
        *(int*)(game + 56) = (int)LoadImage("hw5to8_bsod.png");
        *(int*)(game + 60) = (int)LoadButton("minigame1_7_next");
        for (int i = 0; i < 4; i++)
        {
            *(int*)(game + 72 + 4 * i) = (int)LoadImage("minigame1_7_fix.png");
        }
        *(int*)(game + 164) = (int)LoadImage("hw5to8_check.png");
        for (int offset = 64; offset <= 68; offset += 4)
        {
            *(int*)(game + offset) = 0;
        }
        for (int offset = 108; offset <= 136; offset += 4)
        {
            *(int*)(game + offset) = 0;
        }
    }

    /// <summary>Errors fixed, of the eight.</summary>
    private static int Minigame1_7Points(CMinigame1_7* minigame)
    {
        int points = 0;
        for (int offset = 108; offset <= 136; offset += 4)
        {
            points += *(int*)((byte*)minigame + offset);
        }
        return points;
    }

    internal static void Minigame1_7Draw(CMinigame1_7* minigame, int w, int h)
    {
        byte* game = (byte*)minigame;
        if (game[12] != 0)
        {
            Minigame1_7Build(minigame);
        }
        HwBeginDraw(game, w, h, Game1_7, 40);
        int state = *(int*)(game + 24), cx = w / 2, cy = h / 2;
        if (state == 1 || state == 3)
        {
            SetImagePosition(*(int*)(game + 48), cx, 56);
            SetImageScale(*(int*)(game + 48), 2f);
            DrawImage(*(int*)(game + 48));
            SetImagePosition(*(int*)(game + 56), cx, cy - 10);
            DrawImage(*(int*)(game + 56));
            MinigameText(game, cx - 320, cy - 170, "OPERATION FAILED", 1f);
        }
        if (state == 1)
        {
            int question = *(int*)(game + 64), picked = *(int*)(game + 68), error = Order1_7[question];
            MinigameText(game, cx - 320, cy - 120, "Error: " + Errors1_7[error], 1f);
            MinigameText(game, cx - 320, cy - 80, "Question " + (question + 1) + " of 8. Click its fix below.", 1f);
            for (int i = 0; i < 4; i++)
            {
                SetImagePosition(*(int*)(game + 72 + 4 * i), cx + (2 * i - 3) * 100, cy + 240);
                DrawImage(*(int*)(game + 72 + 4 * i));
                MinigameText(game, cx + (2 * i - 3) * 100 - 60, cy + 246, Fixes1_7[i]);
            }
            if (picked != 0)
            {
                MinigameText(game, cx - 320, cy - 30, picked - 1 == error ? "Right." : "Wrong: the fix was " + Fixes1_7[error] + ".", 1f);
                MinigameText(game, cx - 320, cy + 10, "Press Next.", 1f);
                CustomButtonSetPosition(*(int*)(game + 60), cx + 280, cy + 150);
                CustomButtonDraw(*(int*)(game + 60));
                MinigameText(game, cx + 264, cy + 156, "Next");
            }
        }
        if (state == 3)
        {
            Minigame1_7DrawMarks(minigame, w, h);
            MinigameText(game, cx - 320, cy - 120, "Errors fixed: " + Minigame1_7Points(minigame) + " of 8.", 1f);
            MinigameText(game, cx - 320, cy - 80, "A mark for each error fixed both times. Press Next.", 1f);
        }
        HwEndDraw(game, w, h, Game1_7, 44, Intro1_7);
    }

    /// <summary>The move: the top row, then in play Next lit with the hand once a fix is picked, or the hand over a fix until then.</summary>
    private static void Minigame1_7OnMouseMove(CMinigame1_7* minigame, CPoint point)
    {
        byte* game = (byte*)minigame;
        if (HwMove(game, point, Game1_7))
        {
            return;
        }
        CustomButtonSetLit(*(int*)(game + 60), false);
        bool picked = *(int*)(game + 68) != 0;
        if (picked && CustomButtonHitTest(*(int*)(game + 60), point))
        {
            CustomButtonSetLit(*(int*)(game + 60), true);
            ModelSetCursor((CModel*)*(int*)(game + 4), CursorState.Hand);
        }
        for (int i = 0; i < 4 && !picked; i++)
        {
            if (ClickableImageHitTest(*(int*)(game + 72 + 4 * i), point))
            {
                ModelSetCursor((CModel*)*(int*)(game + 4), CursorState.Hand);
            }
        }
    }

    /// <summary>
    /// The release: the top row; in play one fix may be picked a question (the right one counts
    /// in its error's pair for this round), then Next goes on; after the eighth the results (3).
    /// </summary>
    private static void Minigame1_7OnMouseUp(CMinigame1_7* minigame, CPoint point)
    {
        byte* game = (byte*)minigame;
        if (HwClick(game, point, Game1_7, Minigame1_7Points(minigame)))
        {
            return;
        }
        int question = *(int*)(game + 64), error = Order1_7[question];
        if (*(int*)(game + 68) != 0)
        {
            if (CustomButtonHitTest(*(int*)(game + 60), point))
            {
                *(int*)(game + 64) = question + 1;
                *(int*)(game + 68) = 0;
                if (question + 1 == 8)
                {
                    *(int*)(game + 24) = 3;
                    SetImageScale(*(int*)(game + 164), 4f);
                }
            }
            return;
        }
        for (int i = 0; i < 4; i++)
        {
            if (ClickableImageHitTest(*(int*)(game + 72 + 4 * i), point))
            {
                *(int*)(game + 68) = i + 1;
                if (i == error)
                {
                    *(int*)(game + 108 + 8 * error + 4 * (question / 4)) = 1;
                }
                return;
            }
        }
    }

    internal static void Minigame1_7ControllerOnMouseMove(CMinigame1_7Controller* controller, CPoint point)
    {
        Minigame1_7OnMouseMove((CMinigame1_7*)ControlledMinigame(controller, 6), point);
    }

    internal static void Minigame1_7ControllerOnMouseUp(CMinigame1_7Controller* controller, CPoint point)
    {
        Minigame1_7OnMouseUp((CMinigame1_7*)ControlledMinigame(controller, 6), point);
    }

    /// <summary>The press goes to Minigame1_7OnMouseDown.</summary>
    internal static void Minigame1_7ControllerOnMouseDown(CMinigame1_7Controller* controller, CPoint point)
    {
        Minigame1_7OnMouseDown((CMinigame1_7*)ControlledMinigame(controller, 6), point);
    }

    // ---- CMinigame1_8, BSOD file not found: find the folder the blue screen names among ten.
    // +32 background, +36 box (also the fading "Not here" note), +40 blue screen, +44 folder
    // (drawn at each place not searched), +52 back, +56 sound, +60 help, +64 start/next, +68
    // fifth, +72 crosshairs (on the folder found), +76 the folder of the file, +80 wrong
    // folders, +84 the last wrong one plus one, +88 help shown, +100 reward scene, +104..+183
    // the ten folders' places, +184..+193 searched, +252/+256 the note's fade (Minigame1_8DrawFade).
    private static readonly int[] Game1_8 = { 52, 56, 64, 60, 68, 88, 100, 7, 3 };
    private static readonly string[] Folders1_8 = { "SYSTEM", "FONTS", "MUSIC", "GAMES", "PHOTOS", "DRIVERS", "TEMP", "BACKUP", "MAIL", "HELP" };
    private static readonly string[] Intro1_8 = { "A blue screen cannot find a file.", "It names the folder the file is in: click that folder.", "Three wrong folders and the file stays lost.", "Press Start." };

    /// <summary>CMinigame1_8::CMinigame1_8.</summary>
    internal static CMinigame1_8* Minigame1_8Construct(CMinigame1_8* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame1_8.png");
        return minigame;
    }

    /// <summary>The build: what Minigame1_8Teardown frees, a folder picked at random, nothing searched, no note.</summary>
    private static void Minigame1_8Build(CMinigame1_8* minigame)
    {
        byte* game = (byte*)minigame;
        HwBuild(game, Game1_8, 32, 36);
        *(int*)(game + 40) = (int)LoadImage("hw5to8_bsod.png");
        *(int*)(game + 44) = (int)LoadImage("minigame1_8_folder.png");
        *(int*)(game + 72) = LoadCrosshairs("minigame1_8_crosshairs.png");
        *(int*)(game + 76) = rand() % 10;
        *(int*)(game + 80) = 0;
        *(int*)(game + 84) = 0;
        for (int i = 0; i < 10; i++)
        {
            game[184 + i] = 0;
        }
    }

    /// <summary>The layout: the ten folders' places, two rows of five 130 pixels apart, below the screen's text.</summary>
    private static void Minigame1_8Layout(CMinigame1_8* minigame, int w, int h)
    {
        for (int i = 0; i < 10; i++)
        {
            var place = (CPoint*)((byte*)minigame + 104 + 8 * i);
            place->x = w / 2 + (i % 5 - 2) * 130;
            place->y = h / 2 + 60 + i / 5 * 110;
        }
    }

    /// <summary>CMinigame1_8: whether the point falls on the folder image centred at target.</summary>
    internal static bool Minigame1_8HitTest(CMinigame1_8* minigame, CPoint point, CPoint target)
    {
        int folder = *(int*)((byte*)minigame + 44);
        return Math.Abs(point.x - target.x) <= GetImageWidth(folder) / 2 && Math.Abs(point.y - target.y) <= GetImageHeight(folder) / 2;
    }

    /// <summary>Three for the first folder, one less for each wrong one; 0 once the file is lost.</summary>
    private static int Minigame1_8Points(CMinigame1_8* minigame)
    {
        return *(int*)((byte*)minigame + 24) == 2 ? 0 : 3 - *(int*)((byte*)minigame + 80);
    }

    internal static void Minigame1_8Draw(CMinigame1_8* minigame, int w, int h)
    {
        byte* game = (byte*)minigame;
        if (game[12] != 0)
        {
            Minigame1_8Build(minigame);
        }
        HwBeginDraw(game, w, h, Game1_8, 32);
        Minigame1_8Layout(minigame, w, h);
        int state = *(int*)(game + 24), cx = w / 2, cy = h / 2, target = *(int*)(game + 76);
        if (state >= 1 && state <= 3)
        {
            SetImagePosition(*(int*)(game + 40), cx, cy + 40);
            DrawImage(*(int*)(game + 40));
            MinigameText(game, cx - 320, cy - 130, "FILE NOT FOUND: C:\\" + Folders1_8[target] + "\\SETUP.DAT", 1f);
            MinigameText(game, cx - 320, cy - 90, state == 1 ? "Click the folder that holds it. Wrong folders: " + *(int*)(game + 80) + " of 3." : state == 2 ? "Three wrong folders: the file stays lost. Press Next." : "Found. Press Next.", 1f);
            var found = (CPoint*)(game + 104 + 8 * target);
            if (state == 3)
            {
                CrosshairsIconSetPosition((CCrosshairsIcon*)*(int*)(game + 72), found->x, found->y);
                CrosshairsIconDraw((CCrosshairsIcon*)*(int*)(game + 72));
            }
            for (int i = 0; i < 10; i++)
            {
                var place = (CPoint*)(game + 104 + 8 * i);
                if (game[184 + i] == 0)
                {
                    SetImagePosition(*(int*)(game + 44), place->x, place->y);
                    DrawImage(*(int*)(game + 44));
                }
                MinigameText(game, place->x - 40, place->y + 52, Folders1_8[i], 1f);
            }
            // The note over the last wrong folder fades in, holds 40 frames and fades out.
            int last = *(int*)(game + 84);
            if (state == 1 && last != 0 && !(*(int*)(game + 256) > 40 && *(float*)(game + 252) <= 0f))
            {
                var place = (CPoint*)(game + 104 + 8 * (last - 1));
                SetImagePosition(*(int*)(game + 36), place->x, place->y);
                SetImageScale(*(int*)(game + 36), 0.3f);
                Minigame1_8DrawFade(minigame, (CClickableImage*)*(int*)(game + 36), 40);
                MinigameText(game, place->x - 30, place->y + 6, "Not here", 0f, *(float*)(game + 252));
            }
        }
        HwEndDraw(game, w, h, Game1_8, 36, Intro1_8);
    }

    /// <summary>
    /// The release: the top row; in play a folder not searched yet: the named one is found (3);
    /// another is searched, with the note, and the third wrong one loses the file (2).
    /// </summary>
    private static void Minigame1_8OnMouseUp(CMinigame1_8* minigame, CPoint point)
    {
        byte* game = (byte*)minigame;
        if (HwClick(game, point, Game1_8, Minigame1_8Points(minigame)))
        {
            return;
        }
        for (int i = 0; i < 10; i++)
        {
            if (game[184 + i] != 0 || !Minigame1_8HitTest(minigame, point, *(CPoint*)(game + 104 + 8 * i)))
            {
                continue;
            }
            if (i == *(int*)(game + 76))
            {
                *(int*)(game + 24) = 3;
                return;
            }
            game[184 + i] = 1;
            *(int*)(game + 80) += 1;
            *(int*)(game + 84) = i + 1;
            *(float*)(game + 252) = 0f;
            *(int*)(game + 256) = 0;
            if (*(int*)(game + 80) == 3)
            {
                *(int*)(game + 24) = 2;
            }
            return;
        }
    }

    internal static void Minigame1_8ControllerOnMouseUp(CMinigame1_8Controller* controller, CPoint point)
    {
        Minigame1_8OnMouseUp((CMinigame1_8*)ControlledMinigame(controller, 7), point);
    }

    /// <summary>The press: this minigame acts on the release.</summary>
    internal static void Minigame1_8ControllerOnMouseDown(CMinigame1_8Controller* controller, CPoint point)
    {
    }
}
