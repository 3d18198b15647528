// Hardware 1_9 and 1_10 (horn, backdoor), must-shut-down 2_1 and 2_2 (start menu shutdown, after-effect on shutdown).
using System;

internal unsafe partial class Module1
{
    // The pieces these four minigames share; the top row (MinigameParts.cs) is given as the
    // offsets of its five buttons.
    private static ref int IntAt(void* minigame, int offset) => ref *(int*)((byte*)minigame + offset);
    private static CRewardScene* RewardSceneAt(void* minigame, int offset) => (CRewardScene*)*(int*)((byte*)minigame + offset);
    private static CModel* MinigameModel(void* minigame) => (CModel*)*(int*)((byte*)minigame + 4);
    private static CPoint PointAt(void* minigame, int offset) => *(CPoint*)((byte*)minigame + offset);

    /// <summary>
    /// The top-row buttons shown as the draws of the other minigames show the row: sound only in play
    /// (state 1), start/next in the states of its mask (bit n for state n; Minigame2_2Draw: 0, 2 and 3), the
    /// others always.
    /// </summary>
    private static int TopRowShownInState(int state, int nextStates)
    {
        return 1 << TopRowBack | 1 << TopRowHelp | 1 << TopRowFifth | (state == 1 ? 1 << TopRowSound : 0) | (nextStates >> state & 1) << TopRowStart;
    }

    /// <summary>The intro card over the dimmed screen (states 0 and 2), placed as in Minigame2_2Draw, with its text.</summary>
    private static void DrawIntroCard(void* minigame, int card, int w, int h, params string[] lines)
    {
        ModelDimScreen(MinigameModel(minigame), w, h);
        SetImagePosition(ImageAt(minigame, card), w / 2 - 9, h / 2 - 120);
        DrawImage(ImageAt(minigame, card));
        for (int i = 0; i < lines.Length; i++)
        {
            MinigameText(minigame, w / 2 - 250, h / 2 - 210 + i * 22, lines[i]);
        }
    }

    // CMinigame1_9, the horn. +24 state (0 intro, 1 play, 2 failed, 4 reward scene), +36 background,
    // +40 intro card, +44 panel, +112 the horn; top row +56 back, +60 sound, +68 next, +64 help,
    // +72 fifth button (not freed by Minigame1_9Teardown: made once); +76 honks asked, +80 honks made, +84 round,
    // +88 rounds right, +92 reward scene. Three rounds: honk as many times as asked, then Next.
    private static readonly int[] HornTopRow = { 56, 60, 68, 64, 72 };

    /// <summary>CMinigame1_9::CMinigame1_9.</summary>
    internal static CMinigame1_9* Minigame1_9Construct(CMinigame1_9* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame1_9.png");
        return minigame;
    }

    /// <summary>What Minigame1_9Teardown frees, the reward scene, and a new game.</summary>
    private static void Minigame1_9Build(CMinigame1_9* minigame)
    {
        IntAt(minigame, 36) = (int)LoadImage("horn_background.png");
        IntAt(minigame, 40) = (int)LoadImage("horn_intro.png");
        IntAt(minigame, 44) = (int)LoadImage("horn_panel.png");
        IntAt(minigame, 112) = (int)LoadImage("horn_horn.png");
        TopRowBuild(minigame, HornTopRow, true);
        IntAt(minigame, 92) = (int)RewardSceneConstruct((CRewardScene*)@new(60), MinigameModel(minigame));
        Minigame1_9NewGame(minigame);
        *((byte*)minigame + 12) = 0;
    }

    private static void Minigame1_9NewGame(CMinigame1_9* minigame)
    {
        IntAt(minigame, 76) = rand() % 5 + 1;
        IntAt(minigame, 80) = 0;
        IntAt(minigame, 84) = 0;
        IntAt(minigame, 88) = 0;
    }

    internal static void Minigame1_9Draw(CMinigame1_9* minigame, int w, int h)
    {
        IntAt(minigame, 16) = w;
        IntAt(minigame, 20) = h;
        if (*((byte*)minigame + 12) != 0)
        {
            Minigame1_9Build(minigame);
        }
        int state = IntAt(minigame, 24);
        var horn = ImageAt(minigame, 112);
        TopRowPlace(minigame, HornTopRow, w);
        SetImagePosition(ImageAt(minigame, 44), w / 2, h / 2 + 30);
        SetImagePosition(horn, w / 2, h / 2 + 90);
        DrawImageStretched(ImageAt(minigame, 36), w, h);
        if (state == 4)
        {
            RewardSceneSetMaxPoints(RewardSceneAt(minigame, 92), 3);
            RewardSceneDraw(RewardSceneAt(minigame, 92), w, h);
        }
        else
        {
            DrawImage(ImageAt(minigame, 44));
            // A honk swells the horn, which settles back over a few frames.
            SetImageScale(horn, Math.Max(1f, GetImageScale(horn) - 0.05f));
            DrawImage(horn);
            if (state == 1)
            {
                MinigameText(minigame, w / 2 - 290, h / 2 - 130, "Round " + (IntAt(minigame, 84) + 1) + " of 3: honk the horn "
                    + IntAt(minigame, 76) + " times, then press Next.");
            }
            else if (state == 0)
            {
                DrawIntroCard(minigame, 40, w, h, "The computer's horn needs a test.", "Each round asks for a number of honks:",
                    "click the horn that many times, then press Next.", "Three rounds; each right one gives a point.", "Press Next to start.");
            }
            else
            {
                DrawIntroCard(minigame, 40, w, h, "No round was right.", "Press Next to try again.");
            }
        }
        TopRowDraw(minigame, HornTopRow, TopRowShownInState(state, 0b0111));
    }

    /// <summary>Next in play: the round is right when the honks match, and after the third the game ends.</summary>
    private static void Minigame1_9EndRound(CMinigame1_9* minigame)
    {
        if (IntAt(minigame, 80) == IntAt(minigame, 76))
        {
            IntAt(minigame, 88)++;
        }
        IntAt(minigame, 76) = rand() % 5 + 1;
        IntAt(minigame, 80) = 0;
        if (++IntAt(minigame, 84) == 3)
        {
            if (IntAt(minigame, 88) == 0)
            {
                IntAt(minigame, 24) = 2;
            }
            else
            {
                MinigameEnd(minigame, 24, 92, 0, 8, IntAt(minigame, 88));
            }
        }
    }

    private static void Minigame1_9OnMouseUp(CMinigame1_9* minigame, CPoint point)
    {
        if (*((byte*)minigame + 12) != 0)
        {
            return;
        }
        int state = IntAt(minigame, 24);
        switch (TopRowHit(minigame, HornTopRow, TopRowShownInState(state, 0b0111), point))
        {
            case TopRowBack: ModelLeaveMinigame(MinigameModel(minigame)); return;
            case TopRowSound: ModelToggleMute(MinigameModel(minigame)); return;
            case TopRowStart:
                if (state == 1)
                {
                    Minigame1_9EndRound(minigame);
                }
                else
                {
                    if (state == 2)
                    {
                        Minigame1_9NewGame(minigame);
                    }
                    IntAt(minigame, 24) = 1;
                }
                return;
            // Help shows the intro card again; Next goes back to the round.
            case TopRowHelp: if (state == 1) IntAt(minigame, 24) = 0; return;
            case TopRowFifth: return;
        }
        if (state == 1 && ClickableImageHitTest(ImageAt(minigame, 112), point))
        {
            IntAt(minigame, 80)++;
            ModelPlayClickSound(MinigameModel(minigame));
            SetImageScale(ImageAt(minigame, 112), 1.25f);
        }
        else if (state == 4)
        {
            RewardSceneOnMouseUp(RewardSceneAt(minigame, 92), point);
        }
    }

    private static void Minigame1_9OnMouseMove(CMinigame1_9* minigame, CPoint point)
    {
        ModelSetCursor(MinigameModel(minigame), CursorState.Arrow);
        if (*((byte*)minigame + 12) != 0 || TopRowHover(minigame, HornTopRow, TopRowAll, point))
        {
            return;
        }
        if (IntAt(minigame, 24) == 1 && ClickableImageHitTest(ImageAt(minigame, 112), point))
        {
            ModelSetCursor(MinigameModel(minigame), CursorState.Hand);
        }
        else if (IntAt(minigame, 24) == 4)
        {
            RewardSceneOnMouseMove(RewardSceneAt(minigame, 92), point);
        }
    }

    internal static void Minigame1_9ControllerOnMouseMove(CMinigame1_9Controller* controller, CPoint point) => Minigame1_9OnMouseMove((CMinigame1_9*)ControlledMinigame(controller, 8), point);
    internal static void Minigame1_9ControllerOnMouseUp(CMinigame1_9Controller* controller, CPoint point) => Minigame1_9OnMouseUp((CMinigame1_9*)ControlledMinigame(controller, 8), point);

    /// <summary>A press does nothing: the horn acts on release.</summary>
    internal static void Minigame1_9ControllerOnMouseDown(CMinigame1_9Controller* controller, CPoint point)
    {
    }

    // CMinigame1_10, the backdoor: the back of the computer, four ports (+72..+84) labelled with
    // the cables' names (CStrings +140..+152, shuffled after each answer). Eight cables are asked
    // for, each name twice; a click on a port is right when its label is the name (StringEquals). The pairs
    // +108/+112 .. +132/+136 hold a name's first and second right answer: both give its mark (Minigame1_10DrawMarks).
    // +24 state (0 intro, 1 play, 2 failed, 3 results, 4 reward scene), +28 cable asked (0..7),
    // +32 right answers, +36 reward scene, +40 background, +44 intro card, +48 title, +56 panel,
    // +164 mark; top row +88 back, +92 sound, +60 next (Minigame1_10OnMouseDown), +96 help, +100 fifth button.
    private static readonly int[] BackdoorTopRow = { 88, 92, 60, 96, 100 };
    private static readonly string[] BackdoorCables = { "Screen", "Keyboard", "Mouse", "Printer" };

    /// <summary>CMinigame1_10::CMinigame1_10.</summary>
    internal static CMinigame1_10* Minigame1_10Construct(CMinigame1_10* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame1_10.png");
        return minigame;
    }

    private static void Minigame1_10Build(CMinigame1_10* minigame)
    {
        IntAt(minigame, 40) = (int)LoadImage("backdoor_background.png");
        IntAt(minigame, 44) = (int)LoadImage("backdoor_intro.png");
        IntAt(minigame, 48) = (int)LoadImage("backdoor_title.png");
        IntAt(minigame, 56) = (int)LoadImage("backdoor_panel.png");
        for (int i = 0; i < 4; i++)
        {
            IntAt(minigame, 72 + i * 4) = (int)LoadImage("backdoor_port" + i + ".png");
            CStringSet((ATL.CString*)((byte*)minigame + 140 + i * 4), BackdoorCables[i]);
        }
        IntAt(minigame, 164) = (int)LoadImage("backdoor_mark.png");
        TopRowBuild(minigame, BackdoorTopRow, false);
        IntAt(minigame, 36) = (int)RewardSceneConstruct((CRewardScene*)@new(60), MinigameModel(minigame));
        Minigame1_10NewGame(minigame);
        *((byte*)minigame + 12) = 0;
    }

    private static void Minigame1_10NewGame(CMinigame1_10* minigame)
    {
        IntAt(minigame, 28) = 0;
        IntAt(minigame, 32) = 0;
        for (int offset = 108; offset <= 136; offset += 4)
        {
            IntAt(minigame, offset) = 0;
        }
        Minigame1_10Shuffle(minigame);
    }

    /// <summary>The labels change ports: their CStrings (one pointer each) are shuffled.</summary>
    private static void Minigame1_10Shuffle(CMinigame1_10* minigame)
    {
        for (int i = 3; i > 0; i--)
        {
            int j = rand() % (i + 1), label = IntAt(minigame, 140 + i * 4);
            IntAt(minigame, 140 + i * 4) = IntAt(minigame, 140 + j * 4);
            IntAt(minigame, 140 + j * 4) = label;
        }
    }

    /// <summary>An answer: the port clicked, or -1 when Next skips the cable.</summary>
    private static void Minigame1_10Answer(CMinigame1_10* minigame, int port)
    {
        int asked = IntAt(minigame, 28), cable = asked % 4;
        sbyte* name = Text(BackdoorCables[cable]);
        if (port >= 0 && StringEquals((ATL.CString*)((byte*)minigame + 140 + port * 4), name))
        {
            IntAt(minigame, 32)++;
            IntAt(minigame, 108 + cable * 8 + asked / 4 * 4) = 1;
            // A name right twice gets its mark, which lands big and shrinks into place (Minigame1_10DrawMarks).
            if (asked >= 4 && IntAt(minigame, 108 + cable * 8) == 1)
            {
                SetImageScale(ImageAt(minigame, 164), 4f);
            }
        }
        delete(name);
        IntAt(minigame, 28) = ++asked;
        Minigame1_10Shuffle(minigame);
        if (asked == 8)
        {
            IntAt(minigame, 24) = IntAt(minigame, 32) < 4 ? 2 : 3;
        }
    }

    internal static void Minigame1_10Draw(CMinigame1_10* minigame, int w, int h)
    {
        IntAt(minigame, 16) = w;
        IntAt(minigame, 20) = h;
        if (*((byte*)minigame + 12) != 0)
        {
            Minigame1_10Build(minigame);
        }
        int state = IntAt(minigame, 24), cx = w / 2, cy = h / 2;
        TopRowPlace(minigame, BackdoorTopRow, w);
        SetImagePosition(ImageAt(minigame, 48), cx, 56);
        SetImageScale(ImageAt(minigame, 48), 2f);
        SetImagePosition(ImageAt(minigame, 56), cx, cy + 40);
        DrawImageStretched(ImageAt(minigame, 40), w, h);
        if (state == 4)
        {
            RewardSceneSetMaxPoints(RewardSceneAt(minigame, 36), 8);
            RewardSceneDraw(RewardSceneAt(minigame, 36), w, h);
        }
        else
        {
            DrawImage(ImageAt(minigame, 56));
            if (state == 3)
            {
                MinigameText(minigame, cx - 250, cy, "You plugged " + IntAt(minigame, 32) + " of 8 cables into the right port.");
                MinigameText(minigame, cx - 250, cy + 22, "Press Next.");
            }
            else
            {
                for (int port = 0; port < 4; port++)
                {
                    SetImagePosition(ImageAt(minigame, 72 + port * 4), cx - 240 + port * 160, cy + 40);
                    DrawImage(ImageAt(minigame, 72 + port * 4));
                    MinigameText(minigame, cx - 280 + port * 160, cy + 105, CStringText((ATL.CString*)((byte*)minigame + 140 + port * 4)));
                }
                if (state == 1)
                {
                    MinigameText(minigame, cx - 300, cy - 110, "Cable " + (IntAt(minigame, 28) + 1) + " of 8: plug in the "
                        + BackdoorCables[IntAt(minigame, 28) % 4] + " cable. Click its port.");
                }
            }
            if (state == 1 || state == 3)
            {
                Minigame1_10DrawMarks(minigame, w, h);
                DrawImage(ImageAt(minigame, 48));
            }
            else if (state == 0)
            {
                DrawIntroCard(minigame, 44, w, h, "Behind the computer, four ports wait for cables.", "When a cable is named, click the port",
                    "labelled with its name. The labels move each time.", "Eight cables; each right one gives a point.", "Press Next to start.");
            }
            else
            {
                DrawIntroCard(minigame, 44, w, h, "Fewer than four cables found their port.", "Press Next to try again.");
            }
        }
        TopRowDraw(minigame, BackdoorTopRow, TopRowShownInState(state, 0b1111));
    }

    private static void Minigame1_10OnMouseUp(CMinigame1_10* minigame, CPoint point)
    {
        if (*((byte*)minigame + 12) != 0)
        {
            return;
        }
        int state = IntAt(minigame, 24);
        switch (TopRowHit(minigame, BackdoorTopRow, TopRowShownInState(state, 0b1111), point))
        {
            case TopRowBack: ModelLeaveMinigame(MinigameModel(minigame)); return;
            case TopRowSound: ModelToggleMute(MinigameModel(minigame)); return;
            case TopRowStart:
                if (state == 1)
                {
                    Minigame1_10Answer(minigame, -1);
                }
                else if (state == 3)
                {
                    MinigameEnd(minigame, 24, 36, 0, 9, IntAt(minigame, 32));
                }
                else
                {
                    if (state == 2)
                    {
                        Minigame1_10NewGame(minigame);
                    }
                    IntAt(minigame, 24) = 1;
                }
                return;
            case TopRowHelp: if (state == 1) IntAt(minigame, 24) = 0; return;
            case TopRowFifth: return;
        }
        if (state == 4)
        {
            RewardSceneOnMouseUp(RewardSceneAt(minigame, 36), point);
            return;
        }
        for (int port = 0; port < 4 && state == 1; port++)
        {
            if (ClickableImageHitTest(ImageAt(minigame, 72 + port * 4), point))
            {
                Minigame1_10Answer(minigame, port);
                return;
            }
        }
    }

    private static void Minigame1_10OnMouseMove(CMinigame1_10* minigame, CPoint point)
    {
        ModelSetCursor(MinigameModel(minigame), CursorState.Arrow);
        if (*((byte*)minigame + 12) != 0 || TopRowHover(minigame, BackdoorTopRow, TopRowAll, point))
        {
            return;
        }
        if (IntAt(minigame, 24) == 4)
        {
            RewardSceneOnMouseMove(RewardSceneAt(minigame, 36), point);
        }
        for (int port = 0; port < 4 && IntAt(minigame, 24) == 1; port++)
        {
            if (ClickableImageHitTest(ImageAt(minigame, 72 + port * 4), point))
            {
                ModelSetCursor(MinigameModel(minigame), CursorState.Hand);
            }
        }
    }

    internal static void Minigame1_10ControllerOnMouseMove(CMinigame1_10Controller* controller, CPoint point) => Minigame1_10OnMouseMove((CMinigame1_10*)ControlledMinigame(controller, 9), point);
    internal static void Minigame1_10ControllerOnMouseUp(CMinigame1_10Controller* controller, CPoint point) => Minigame1_10OnMouseUp((CMinigame1_10*)ControlledMinigame(controller, 9), point);
    internal static void Minigame1_10ControllerOnMouseDown(CMinigame1_10Controller* controller, CPoint point) => Minigame1_10OnMouseDown((CMinigame1_10*)ControlledMinigame(controller, 9), point);

    // CMinigame2_1, the start menu shutdown: a desktop (+44) whose Start button (place 0 of the 58
    // at +156) opens a start menu (+52, faded in by Minigame2_1DrawFade) of 57 programs (places 1 to 57). One of
    // them, at a new place each time (+88), is "Shut Down..."; it opens the drop-down menu +84,
    // where "Shut down" turns the computer off: the desktop fades out (state 3), then the reward
    // scene. Any other program or choice is a mistake (+96); the third fails the game (state 2).
    // +24 state, +92 step (0 desktop, 1 start menu, 2 drop-down), +32 background, +36 intro card,
    // +76 crosshairs on the Start button, +80 reward scene; top row +56 back, +60 sound, +68 start,
    // +64 help, +72 fifth button (not freed by Minigame2_1Teardown: made once).
    private static readonly int[] StartMenuTopRow = { 56, 60, 68, 64, 72 };
    private static readonly string[] StartMenuChoices = { "Stand by", "Shut down", "Restart", "Log off" };

    /// <summary>CMinigame2_1::CMinigame2_1.</summary>
    internal static CMinigame2_1* Minigame2_1Construct(CMinigame2_1* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame2_1.png");
        return minigame;
    }

    private static void Minigame2_1Build(CMinigame2_1* minigame)
    {
        IntAt(minigame, 32) = (int)LoadImage("startmenu_background.png");
        IntAt(minigame, 36) = (int)LoadImage("startmenu_intro.png");
        IntAt(minigame, 44) = (int)LoadImage("startmenu_desktop.png");
        IntAt(minigame, 52) = (int)LoadImage("startmenu_menu.png");
        TopRowBuild(minigame, StartMenuTopRow, true);
        IntAt(minigame, 76) = LoadCrosshairs("startmenu_crosshairs.png");
        IntAt(minigame, 80) = (int)RewardSceneConstruct((CRewardScene*)@new(60), MinigameModel(minigame));
        sbyte* text = Text("What do you want the computer to do?");
        var menu = DropDownMenuConstruct((CDropDownMenu*)@new(48), MinigameModel(minigame), text, 330);
        delete(text);
        foreach (string choice in StartMenuChoices)
        {
            text = Text(choice);
            DropDownMenuAddItem(menu, text);
            delete(text);
        }
        IntAt(minigame, 84) = (int)menu;
        IntAt(minigame, 92) = 0;
        IntAt(minigame, 96) = 0;
        *((byte*)minigame + 12) = 0;
    }

    /// <summary>Places: the Start button at the desktop's bottom left, the menu's three columns of 19 above it.</summary>
    private static void Minigame2_1Layout(CMinigame2_1* minigame, int w, int h)
    {
        int left = w / 2 - 430, bottom = h / 2 + 300;
        TopRowPlace(minigame, StartMenuTopRow, w);
        SetImagePosition(ImageAt(minigame, 44), w / 2, h / 2 + 40);
        SetImagePosition(ImageAt(minigame, 52), left + 255, bottom - 229);
        SetPoint(minigame, 156, left + 50, bottom);
        for (int i = 1; i < 58; i++)
        {
            SetPoint(minigame, 156 + i * 8, left + 85 + (i - 1) / 19 * 170, bottom - 427 + (i - 1) % 19 * 22);
        }
        CrosshairsIconSetPosition((CCrosshairsIcon*)IntAt(minigame, 76), left + 50, bottom);
        DropDownMenuSetPosition((CDropDownMenu*)IntAt(minigame, 84), w / 2 - 165, h / 2 - 60);
    }

    /// <summary>The hit test of a place: a menu line, 160 by 20 pixels, centred on it.</summary>
    internal static bool Minigame2_1HitTest(CMinigame2_1* minigame, CPoint point, CPoint target)
    {
        return Math.Abs(point.x - target.x) <= 80 && Math.Abs(point.y - target.y) <= 10;
    }

    internal static void Minigame2_1Draw(CMinigame2_1* minigame, int w, int h)
    {
        IntAt(minigame, 16) = w;
        IntAt(minigame, 20) = h;
        if (*((byte*)minigame + 12) != 0)
        {
            Minigame2_1Build(minigame);
        }
        Minigame2_1Layout(minigame, w, h);
        int state = IntAt(minigame, 24), step = IntAt(minigame, 92);
        DrawImageStretched(ImageAt(minigame, 32), w, h);
        if (state == 4)
        {
            RewardSceneSetMaxPoints(RewardSceneAt(minigame, 80), 5);
            RewardSceneDraw(RewardSceneAt(minigame, 80), w, h);
        }
        else if (state == 3)
        {
            // Shut down: the desktop fades out, then the reward scene: 5 points less the mistakes.
            Minigame2_1DrawFade(minigame, ImageAt(minigame, 44), 0);
            if (*(float*)((byte*)minigame + 624) <= 0f)
            {
                MinigameEnd(minigame, 24, 80, 1, 0, 5 - IntAt(minigame, 96));
            }
        }
        else
        {
            DrawImage(ImageAt(minigame, 44));
            if (step == 0)
            {
                CrosshairsIconDraw((CCrosshairsIcon*)IntAt(minigame, 76));
            }
            CPoint start = PointAt(minigame, 156);
            MinigameText(minigame, start.x - 25, start.y + 6, "Start");
            if (step == 1)
            {
                Minigame2_1DrawFade(minigame, ImageAt(minigame, 52), int.MaxValue);
                int shutDown = IntAt(minigame, 88);
                for (int i = 1; i < 58; i++)
                {
                    CPoint place = PointAt(minigame, 156 + i * 8);
                    MinigameText(minigame, place.x - 75, place.y + 6, i == shutDown ? "Shut Down..." : "Program " + (i < shutDown ? i : i - 1));
                }
            }
            else if (step == 2)
            {
                DropDownMenuDraw((CDropDownMenu*)IntAt(minigame, 84));
            }
            if (state == 0)
            {
                DrawIntroCard(minigame, 36, w, h, "Shut the computer down from its start menu.", "Click Start, find Shut Down... among the programs,",
                    "then choose Shut down in the list that opens.", "Three wrong clicks and you start again.", "Press Next to start.");
            }
            else if (state == 2)
            {
                DrawIntroCard(minigame, 36, w, h, "Three wrong clicks: the computer is still on.", "Press Next to try again.");
            }
        }
        TopRowDraw(minigame, StartMenuTopRow, TopRowShownInState(state, 0b0101));
    }

    /// <summary>A wrong program or choice: back to the desktop; the third fails the game.</summary>
    private static void Minigame2_1Mistake(CMinigame2_1* minigame)
    {
        IntAt(minigame, 92) = 0;
        // The drop-down menu forgets its choice (+24).
        *(int*)(IntAt(minigame, 84) + 24) = -1;
        if (++IntAt(minigame, 96) == 3)
        {
            IntAt(minigame, 24) = 2;
        }
    }

    private static void Minigame2_1OnMouseUp(CMinigame2_1* minigame, CPoint point)
    {
        if (*((byte*)minigame + 12) != 0)
        {
            return;
        }
        int state = IntAt(minigame, 24), step = IntAt(minigame, 92);
        switch (TopRowHit(minigame, StartMenuTopRow, TopRowShownInState(state, 0b0101), point))
        {
            case TopRowBack: ModelLeaveMinigame(MinigameModel(minigame)); return;
            case TopRowSound: ModelToggleMute(MinigameModel(minigame)); return;
            case TopRowStart:
                if (state == 2)
                {
                    IntAt(minigame, 92) = 0;
                    IntAt(minigame, 96) = 0;
                }
                IntAt(minigame, 24) = 1;
                return;
            case TopRowHelp: if (state == 1) IntAt(minigame, 24) = 0; return;
            case TopRowFifth: return;
        }
        if (state == 4)
        {
            RewardSceneOnMouseUp(RewardSceneAt(minigame, 80), point);
        }
        if (state != 1)
        {
            return;
        }
        if (step == 2)
        {
            int choice = DropDownMenuClick((CDropDownMenu*)IntAt(minigame, 84), point);
            if (choice == 1)
            {
                IntAt(minigame, 24) = 3;
                *(float*)((byte*)minigame + 624) = 1f;
                IntAt(minigame, 628) = 0;
            }
            else if (choice >= 0)
            {
                Minigame2_1Mistake(minigame);
            }
        }
        else if (step == 1)
        {
            // Shut Down... opens the choice, another program is a mistake, a click beside the menu closes it.
            IntAt(minigame, 92) = 0;
            for (int i = 1; i < 58; i++)
            {
                if (Minigame2_1HitTest(minigame, point, PointAt(minigame, 156 + i * 8)))
                {
                    if (i == IntAt(minigame, 88))
                    {
                        IntAt(minigame, 92) = 2;
                    }
                    else
                    {
                        Minigame2_1Mistake(minigame);
                    }
                    return;
                }
            }
        }
        else if (Minigame2_1HitTest(minigame, point, PointAt(minigame, 156)))
        {
            // The menu opens, fading in, with Shut Down... at a new place.
            IntAt(minigame, 92) = 1;
            IntAt(minigame, 88) = 1 + rand() % 57;
            *(float*)((byte*)minigame + 624) = 0f;
            IntAt(minigame, 628) = 0;
        }
    }

    internal static void Minigame2_1ControllerOnMouseUp(CMinigame2_1Controller* controller, CPoint point) => Minigame2_1OnMouseUp((CMinigame2_1*)ControlledMinigame(controller, 0), point);

    /// <summary>A press does nothing: the start menu acts on release.</summary>
    internal static void Minigame2_1ControllerOnMouseDown(CMinigame2_1Controller* controller, CPoint point)
    {
    }

    // CMinigame2_2, the after-effect on shutdown: the computer is off, yet its screen (+84 on the
    // monitor +96) keeps a glowing spot (+140) at one of six places (+156, the current one +204).
    // A click on the spot wipes it and it moves (+208 wipes); a click on the monitor beside it
    // loses a mark (flags +148..+152, +212 misses). Five wipes end the game (state 3, the marks
    // left; then the reward scene, 2 points and 1 a mark left); five misses fail it (state 2).
    // Page +80: 0 play, 3 to 5 the help pages (texts +24..+72). Top row +112 back, +116 sound,
    // +124 next, +120 help, +128 fifth button; +84, +140 and +128 are not freed by Minigame2_2Teardown: made once.
    private static readonly int[] AfterEffectTopRow = { 112, 116, 124, 120, 128 };
    private static readonly string[] AfterEffectHelp =
    {
        "The computer is off, yet its screen still glows:", "a bright spot stays on the glass.",
        "Click the spot to wipe it away; it then moves.", "Wipe it five times to finish.",
        "A click on the screen beside the spot", "costs one of your five marks.",
        "Finishing gives 2 points, and 1 more", "for each mark you still have.",
        "Lose all five marks and you start again.", "Next starts the game or goes on.",
        "The sound button turns the sound on or off.", "The left button goes back to the menu.",
        "Press Help again to go back to the screen.",
    };

    /// <summary>CMinigame2_2::CMinigame2_2.</summary>
    internal static CMinigame2_2* Minigame2_2Construct(CMinigame2_2* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame2_2.png");
        return minigame;
    }

    /// <summary>CMinigame2_2's build: what Minigame2_2Teardown frees and what Minigame2_2Draw draws, its help texts, a new game.</summary>
    internal static void Minigame2_2Build(CMinigame2_2* minigame)
    {
        IntAt(minigame, 88) = (int)LoadImage("aftereffect_background.png");
        IntAt(minigame, 92) = (int)LoadImage("aftereffect_intro.png");
        IntAt(minigame, 96) = (int)LoadImage("aftereffect_panel.png");
        IntAt(minigame, 100) = (int)LoadImage("aftereffect_scene.png");
        IntAt(minigame, 104) = (int)LoadImage("aftereffect_title.png");
        IntAt(minigame, 108) = (int)LoadImage("aftereffect_hint.png");
        IntAt(minigame, 144) = (int)LoadImage("aftereffect_mark.png");
        if (IntAt(minigame, 84) == 0)
        {
            IntAt(minigame, 84) = (int)LoadImage("aftereffect_screen.png");
            IntAt(minigame, 140) = (int)LoadImage("aftereffect_spot.png");
        }
        TopRowBuild(minigame, AfterEffectTopRow, true);
        IntAt(minigame, 132) = LoadCrosshairs("aftereffect_crosshairs.png");
        IntAt(minigame, 136) = (int)RewardSceneConstruct((CRewardScene*)@new(60), MinigameModel(minigame));
        for (int i = 0; i < 13; i++)
        {
            CStringSet((ATL.CString*)((byte*)minigame + 24 + i * 4), AfterEffectHelp[i]);
        }
        Minigame2_2NewGame(minigame);
        *((byte*)minigame + 12) = 0;
    }

    private static void Minigame2_2NewGame(CMinigame2_2* minigame)
    {
        IntAt(minigame, 80) = 0;
        IntAt(minigame, 148) = 0;
        *((byte*)minigame + 152) = 0;
        IntAt(minigame, 204) = 0;
        IntAt(minigame, 208) = 0;
        IntAt(minigame, 212) = 0;
        SetImagePosition(ImageAt(minigame, 140), IntAt(minigame, 156), IntAt(minigame, 160));
    }

    /// <summary>CMinigame2_2's layout: the screen on the monitor and the spot's six places, three by two on it.</summary>
    internal static void Minigame2_2Layout(CMinigame2_2* minigame, int w, int h)
    {
        for (int i = 0; i < 6; i++)
        {
            SetPoint(minigame, 156 + i * 8, w / 2 - 180 + i % 3 * 180, h / 2 - 90 + i / 3 * 180);
        }
        SetImagePosition(ImageAt(minigame, 84), w / 2, h / 2);
        CPoint spot = PointAt(minigame, 156 + IntAt(minigame, 204) * 8);
        SetImagePosition(ImageAt(minigame, 140), spot.x, spot.y);
    }

    /// <summary>The hit test of a place: the spot's size centred on it.</summary>
    internal static bool Minigame2_2HitTest(CMinigame2_2* minigame, CPoint point, CPoint target)
    {
        var spot = ImageAt(minigame, 140);
        return Math.Abs(point.x - target.x) <= GetImageWidth(spot) / 2 && Math.Abs(point.y - target.y) <= GetImageHeight(spot) / 2;
    }

    private static void Minigame2_2OnMouseUp(CMinigame2_2* minigame, CPoint point)
    {
        if (*((byte*)minigame + 12) != 0)
        {
            return;
        }
        int state = IntAt(minigame, 76);
        switch (TopRowHit(minigame, AfterEffectTopRow, TopRowShownInState(state, 0b1101), point))
        {
            case TopRowBack: ModelLeaveMinigame(MinigameModel(minigame)); return;
            case TopRowSound: ModelToggleMute(MinigameModel(minigame)); return;
            case TopRowStart:
                if (state == 3)
                {
                    MinigameEnd(minigame, 76, 136, 1, 1, 7 - IntAt(minigame, 212));
                    return;
                }
                if (state == 2)
                {
                    Minigame2_2NewGame(minigame);
                }
                IntAt(minigame, 80) = 0;
                IntAt(minigame, 76) = 1;
                return;
            case TopRowHelp:
                // Help: pages 3, 4 and 5 in turn, then back to play (page 0).
                if (state <= 1)
                {
                    IntAt(minigame, 80) = IntAt(minigame, 80) < 3 ? 3 : (IntAt(minigame, 80) + 1) % 6;
                    IntAt(minigame, 76) = 1;
                }
                return;
            case TopRowFifth: return;
        }
        if (state == 4)
        {
            RewardSceneOnMouseUp(RewardSceneAt(minigame, 136), point);
        }
        else if (state == 1 && IntAt(minigame, 80) < 3 && ClickableImageHitTest(ImageAt(minigame, 96), point))
        {
            if (Minigame2_2HitTest(minigame, point, PointAt(minigame, 156 + IntAt(minigame, 204) * 8)))
            {
                IntAt(minigame, 204) = (IntAt(minigame, 204) + 1 + rand() % 5) % 6;
                CPoint spot = PointAt(minigame, 156 + IntAt(minigame, 204) * 8);
                SetImagePosition(ImageAt(minigame, 140), spot.x, spot.y);
                if (++IntAt(minigame, 208) == 5)
                {
                    // The marks left land big and shrink into place (Minigame2_2DrawMarks).
                    IntAt(minigame, 76) = 3;
                    SetImageScale(ImageAt(minigame, 144), 4f);
                }
            }
            else
            {
                *((byte*)minigame + 148 + IntAt(minigame, 212)) = 1;
                if (++IntAt(minigame, 212) == 5)
                {
                    IntAt(minigame, 76) = 2;
                }
            }
        }
    }

    internal static void Minigame2_2ControllerOnMouseMove(CMinigame2_2Controller* controller, CPoint point) => Minigame2_2OnMouseMove((CMinigame2_2*)ControlledMinigame(controller, 1), point);
    internal static void Minigame2_2ControllerOnMouseUp(CMinigame2_2Controller* controller, CPoint point) => Minigame2_2OnMouseUp((CMinigame2_2*)ControlledMinigame(controller, 1), point);
    internal static void Minigame2_2ControllerOnMouseDown(CMinigame2_2Controller* controller, CPoint point) => Minigame2_2OnMouseDown((CMinigame2_2*)ControlledMinigame(controller, 1), point);
}
