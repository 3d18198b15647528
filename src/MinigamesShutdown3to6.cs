// Must-shut-down minigames 2_3 to 2_6 (LED shutdown, update disk, restart countdown, file search).
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// CMinigame2_3::CMinigame2_3: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// The fifth top-row button (+52), which the teardown keeps, is made here once.
    /// </summary>
    internal static CMinigame2_3* Minigame2_3Construct(CMinigame2_3* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame2_3.png");
        *(int*)((byte*)minigame + 52) = (int)LoadButton("topbar_fifth");
        return minigame;
    }

    /// <summary>
    /// CMinigame2_4::CMinigame2_4: as 2_3; the parts its draw reads and its teardown keeps (the
    /// monitor +32, the fifth button +56, the power button +88, the intro card +92) are made here once.
    /// </summary>
    internal static CMinigame2_4* Minigame2_4Construct(CMinigame2_4* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame2_4.png");
        *(int*)((byte*)minigame + 32) = (int)LoadImage("m2_4_monitor.png");
        *(int*)((byte*)minigame + 56) = (int)LoadButton("topbar_fifth");
        *(int*)((byte*)minigame + 88) = (int)LoadImage("m2_4_power.png");
        *(int*)((byte*)minigame + 92) = (int)LoadImage("m2_4_intro.png");
        return minigame;
    }

    /// <summary>
    /// CMinigame2_5::CMinigame2_5: as 2_3; the parts its draw reads and its teardown keeps (the
    /// clock +48, the fifth button +88, the dialog's icon +104, the shutting-down picture +112) are made here once.
    /// </summary>
    internal static CMinigame2_5* Minigame2_5Construct(CMinigame2_5* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame2_5.png");
        *(int*)((byte*)minigame + 48) = (int)LoadImage("m2_5_clock.png");
        *(int*)((byte*)minigame + 88) = (int)LoadButton("topbar_fifth");
        *(int*)((byte*)minigame + 104) = (int)LoadImage("m2_5_icon.png");
        *(int*)((byte*)minigame + 112) = (int)LoadImage("m2_5_off.png");
        return minigame;
    }

    /// <summary>
    /// CMinigame2_6::CMinigame2_6: as 2_3, with the fifth top-row button (+72) made here once.
    /// </summary>
    internal static CMinigame2_6* Minigame2_6Construct(CMinigame2_6* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame2_6.png");
        *(int*)((byte*)minigame + 72) = (int)LoadButton("topbar_fifth");
        return minigame;
    }

    // ---- Shared by the four ----

    // What a click on the top row did (TopRowClick).
    private const int TopRowNothing = 0, TopRowTaken = 1, TopRowStarted = 2, TopRowResumed = 3, TopRowNext = 4;

    /// <summary>
    /// A click on the top row, the same for the four: back leaves for the sub menu (ModelLeaveMinigame); sound,
    /// shown while playing, turns the sound off or on (ModelToggleMute); help, while playing, shows the intro
    /// card again (state 2) and a second click goes back; start, shown in states 0, 2 and 3, starts
    /// or resumes the play, and in state 3 leads on to the reward (the caller gives the points).
    /// The fifth button only lights up, as the hover code has it.
    /// </summary>
    private static int TopRowClick(byte* minigame, int stateOffset, int[] buttons, CPoint point)
    {
        var model = (CModel*)*(int*)(minigame + 4);
        int* state = (int*)(minigame + stateOffset);
        int was = *state;
        int shown = 1 << TopRowBack | (was == 1 ? 1 << TopRowSound : 0) | (was != 1 && was != 4 ? 1 << TopRowStart : 0) | (was == 1 || was == 2 ? 1 << TopRowHelp : 0);
        switch (TopRowHit(minigame, buttons, shown, point))
        {
            case TopRowBack:
                ModelLeaveMinigame(model);
                return TopRowTaken;
            case TopRowSound:
                ModelToggleMute(model);
                return TopRowTaken;
            case TopRowStart:
                if (was == 3)
                {
                    return TopRowNext;
                }
                *state = 1;
                return was == 0 ? TopRowStarted : TopRowResumed;
            case TopRowHelp:
                *state = 3 - was;
                return was == 2 ? TopRowResumed : TopRowTaken;
        }
        return TopRowNothing;
    }

    /// <summary>A flat rectangle (texturing off while it is drawn).</summary>
    private static void Box(int x0, int y0, int x1, int y1, float r, float g, float b)
    {
        glDisable(3553u);
        glColor4f(r, g, b, 1f);
        glBegin(7u);
        glVertex2i(x0, y0);
        glVertex2i(x1, y0);
        glVertex2i(x1, y1);
        glVertex2i(x0, y1);
        glEnd();
        glEnable(3553u);
    }

    /// <summary>White boxes framed in black with their texts, one on each point of a table (the art holds no words).</summary>
    private static void Labels(byte* minigame, int table, string[] texts, int halfWidth, int halfHeight)
    {
        for (int i = 0; i < texts.Length; i++)
        {
            var at = *(CPoint*)(minigame + table + i * 8);
            Box(at.x - halfWidth, at.y - halfHeight, at.x + halfWidth, at.y + halfHeight, 0f, 0f, 0f);
            Box(at.x - halfWidth + 2, at.y - halfHeight + 2, at.x + halfWidth - 2, at.y + halfHeight - 2, 1f, 1f, 1f);
            MinigameText(minigame, at.x - halfWidth + 6, at.y + 6, texts[i]);
        }
    }

    // ---- CMinigame2_3, LED shutdown ----
    // +24 state, +32 background, buttons +36 back, +40 sound, +44 help, +48 start, +52 the fifth,
    // +56 reward scene, +60 intro card, +68 front panel, +112..+148 the ten LEDs, +168 their places.
    // Used only here: +248..+257 a byte for each LED (1 lit), +260 clicks, +264 points.
    // A click flips an LED and its neighbours; the build lights the row by three clicks from all off,
    // so three clicks switch it off. Each click past three costs one of the 5 points; at none left
    // the game is lost.
    private const int LedCount = 10, LedPar = 3, LedPoints = 5;
    private static readonly int[] LedTopRow = { 36, 40, 48, 44, 52 };

    internal static void Minigame2_3Build(CMinigame2_3* minigame)
    {
        byte* m = (byte*)minigame;
        *(int*)(m + 32) = (int)LoadImage("m2_3_background.png");
        TopRowBuild(m, LedTopRow, true);
        *(int*)(m + 56) = (int)RewardSceneConstruct((CRewardScene*)@new(60), (CModel*)*(int*)(m + 4));
        *(int*)(m + 60) = (int)LoadImage("m2_3_intro.png");
        *(int*)(m + 68) = (int)LoadImage("m2_3_panel.png");
        for (int i = 0; i < LedCount; i++)
        {
            *(int*)(m + 112 + i * 4) = (int)LoadImage("m2_3_led.png");
            m[248 + i] = 0;
        }
        for (int pressed = 0, chosen = 0; chosen < LedPar; )
        {
            int led = rand() % LedCount;
            if ((pressed & (1 << led)) == 0)
            {
                pressed |= 1 << led;
                LedPress(m, led);
                chosen++;
            }
        }
        *(int*)(m + 260) = 0;
        *(int*)(m + 264) = 0;
        m[12] = 0;
    }

    /// <summary>The LEDs in a row across the middle, 50 px apart.</summary>
    internal static void Minigame2_3Layout(CMinigame2_3* minigame, int w, int h)
    {
        byte* m = (byte*)minigame;
        for (int i = 0; i < LedCount; i++)
        {
            SetPoint(m, 168 + i * 8, w / 2 - 225 + i * 50, h / 2);
            SetImagePosition(*(int*)(m + 112 + i * 4), w / 2 - 225 + i * 50, h / 2);
        }
    }

    private static void LedPress(byte* m, int led)
    {
        for (int i = Math.Max(0, led - 1); i <= Math.Min(LedCount - 1, led + 1); i++)
        {
            m[248 + i] ^= 1;
        }
    }

    internal static void Minigame2_3Draw(CMinigame2_3* minigame, int w, int h)
    {
        byte* m = (byte*)minigame;
        *(int*)(m + 16) = w;
        *(int*)(m + 20) = h;
        if (m[12] != 0)
        {
            Minigame2_3Build(minigame);
            Minigame2_3Layout(minigame, w, h);
        }
        DrawImageStretched(*(int*)(m + 32), w, h);
        TopRowPlace(m, LedTopRow, w);
        int state = *(int*)(m + 24), lit = 0;
        if (state == 4)
        {
            RewardSceneSetMaxPoints(*(int*)(m + 56), LedPoints);
            RewardSceneDraw(*(int*)(m + 56), w, h);
        }
        else
        {
            SetImagePosition(*(int*)(m + 68), w / 2, h / 2);
            DrawImage(*(int*)(m + 68));
            for (int i = 0; i < LedCount; i++)
            {
                lit += m[248 + i];
                SetImageAlpha(*(int*)(m + 112 + i * 4), m[248 + i] != 0 ? 1f : 0.2f);
                DrawImage(*(int*)(m + 112 + i * 4));
            }
            if (state == 1)
            {
                MinigameText(m, w / 2 - 250, h / 2 + 110, "Switch off every LED. Clicks: " + *(int*)(m + 260) + ", LEDs lit: " + lit);
                CustomButtonDraw(*(int*)(m + 36));
                CustomButtonDraw(*(int*)(m + 40));
                CustomButtonDraw(*(int*)(m + 44));
            }
            else if (state == 3)
            {
                MinigameText(m, w / 2 - 250, h / 2 + 110, *(int*)(m + 264) > 0 ? "All LEDs are off: the computer shuts down." : "Too many clicks: the computer stays on.");
                CustomButtonDraw(*(int*)(m + 48));
            }
            else
            {
                ModelDimScreen(*(int*)(m + 4), w, h);
                SetImagePosition(*(int*)(m + 60), w / 2, h / 2 - 160);
                DrawImage(*(int*)(m + 60));
                MinigameText(m, w / 2 - 220, h / 2 - 170, "Switch off all ten LEDs to shut down.");
                MinigameText(m, w / 2 - 220, h / 2 - 145, "A click flips an LED and its neighbours.");
                CustomButtonDraw(*(int*)(m + 48));
            }
        }
        CustomButtonDraw(*(int*)(m + 52));
        CustomButtonDraw(*(int*)(m + 36));
        CustomButtonDraw(*(int*)(m + 44));
    }

    internal static bool Minigame2_3HitTest(CMinigame2_3* minigame, CPoint target, CPoint point)
    {
        return Near(target, point, 16, 16);
    }

    internal static void Minigame2_3OnMouseUp(CMinigame2_3* minigame, CPoint point)
    {
        byte* m = (byte*)minigame;
        int click = TopRowClick(m, 24, LedTopRow, point);
        if (click == TopRowNext)
        {
            MinigameEnd(m, 24, 56, 1, 2, *(int*)(m + 264));
        }
        if (click != TopRowNothing)
        {
            return;
        }
        if (*(int*)(m + 24) == 4)
        {
            RewardSceneOnMouseUp((CRewardScene*)*(int*)(m + 56), point);
            return;
        }
        for (int i = 0; i < LedCount && *(int*)(m + 24) == 1; i++)
        {
            if (Minigame2_3HitTest(minigame, *(CPoint*)(m + 168 + i * 8), point))
            {
                LedPress(m, i);
                int clicks = ++*(int*)(m + 260), points = LedPoints - Math.Max(0, clicks - LedPar);
                bool off = true;
                for (int j = 0; j < LedCount; j++)
                {
                    off &= m[248 + j] == 0;
                }
                if (off || points <= 0)
                {
                    *(int*)(m + 264) = off ? points : 0;
                    *(int*)(m + 24) = 3;
                }
                return;
            }
        }
    }

    internal static void Minigame2_3ControllerOnMouseMove(CMinigame2_3Controller* controller, CPoint point) => Minigame2_3OnMouseMove((CMinigame2_3*)ControlledMinigame(controller, 2), point);
    internal static void Minigame2_3ControllerOnMouseUp(CMinigame2_3Controller* controller, CPoint point) => Minigame2_3OnMouseUp((CMinigame2_3*)ControlledMinigame(controller, 2), point);
    internal static void Minigame2_3ControllerOnMouseDown(CMinigame2_3Controller* controller, CPoint point) => Minigame2_3OnMouseDown((CMinigame2_3*)ControlledMinigame(controller, 2), point);

    // ---- CMinigame2_4, update disk ----
    // +24 state, +28 0 while the update runs (window +80), 1 once the disk is out (window +84),
    // +32 monitor, +36 background, buttons +40 back, +44 sound, +48 help, +52 start, +56 the fifth,
    // +60 reward scene, +64 mark, +68 desk, +72 computer, +76 disk, +88 power button, +92 intro
    // card, +220 the update's percent. Used only here: +224 its start (_time64), +232 wrong clicks,
    // +236 points. The update runs from the disk, 5 % a second; the power button does nothing while
    // it runs (a wrong click, each costing one of the 5 points). Take the disk out, then switch off.
    // At 100 % the update restarts the computer: lost.
    private const int UpdatePoints = 5, UpdatePercentPerSecond = 5;
    private static readonly int[] UpdateTopRow = { 40, 44, 52, 48, 56 };

    internal static void Minigame2_4Build(CMinigame2_4* minigame)
    {
        byte* m = (byte*)minigame;
        *(int*)(m + 36) = (int)LoadImage("m2_4_background.png");
        TopRowBuild(m, UpdateTopRow, true);
        *(int*)(m + 60) = (int)RewardSceneConstruct((CRewardScene*)@new(60), (CModel*)*(int*)(m + 4));
        string[] names = { "m2_4_mark", "m2_4_desk", "m2_4_computer", "m2_4_disk", "m2_4_window", "m2_4_stopped" };
        for (int i = 0; i < names.Length; i++)
        {
            *(int*)(m + 64 + i * 4) = (int)LoadImage(names[i] + ".png");
        }
        *(int*)(m + 28) = 0;
        *(int*)(m + 220) = 0;
        *(int*)(m + 232) = 0;
        *(int*)(m + 236) = 0;
        m[12] = 0;
    }

    /// <summary>The computer with its disk and power button on the left, the monitor and its window on the right, the intro card above the middle.</summary>
    internal static void Minigame2_4Layout(CMinigame2_4* minigame, int w, int h)
    {
        byte* m = (byte*)minigame;
        SetImagePosition(*(int*)(m + 72), w / 2 - 250, h / 2 + 60);
        SetImagePosition(*(int*)(m + 76), w / 2 - 250, h / 2 + 10);
        SetImagePosition(*(int*)(m + 88), w / 2 - 250, h / 2 + 150);
        SetImagePosition(*(int*)(m + 32), w / 2 + 120, h / 2);
        SetImagePosition(*(int*)(m + 80), w / 2 + 120, h / 2 - 10);
        SetImagePosition(*(int*)(m + 84), w / 2 + 120, h / 2 - 10);
        SetImagePosition(*(int*)(m + 92), w / 2, h / 2 - 60);
    }

    /// <summary>The result on the window: its line and a mark for each point won out of 5.</summary>
    internal static void Minigame2_4DrawResults(CMinigame2_4* minigame, int w, int h)
    {
        byte* m = (byte*)minigame;
        int points = *(int*)(m + 236);
        MinigameText(m, w / 2 - 40, h / 2 - 50, points > 0 ? "The computer is off." : "The update restarted it.");
        for (int i = 0; i < UpdatePoints; i++)
        {
            SetImagePosition(*(int*)(m + 64), w / 2 + 20 + i * 50, h / 2 + 10);
            SetImageAlpha(*(int*)(m + 64), i < points ? 1f : 0.2f);
            DrawImage(*(int*)(m + 64));
        }
    }

    /// <summary>The update's step (while the disk is in) and its progress bar, texts and the labels of the disk and the power button.</summary>
    internal static void Minigame2_4DrawProgress(CMinigame2_4* minigame, int progress)
    {
        byte* m = (byte*)minigame;
        int x = *(int*)(m + 16) / 2 - 30, y = *(int*)(m + 20) / 2;
        MinigameText(m, x, y - 45, *(int*)(m + 28) == 0 ? "Installing updates from the disk..." : "Update stopped: the disk is out.");
        MinigameText(m, x, y - 20, progress + " % - do not switch off! Wrong: " + *(int*)(m + 232));
        Box(x, y, x + 300, y + 20, 0f, 0f, 0f);
        Box(x + 2, y + 2, x + 2 + progress * 296 / 100, y + 18, 0.2f, 0.7f, 0.2f);
        int disk = *(int*)(m + 76), power = *(int*)(m + 88);
        MinigameText(m, *(int*)(disk + 12) + 60, *(int*)(disk + 16) + 6, "Disk");
        MinigameText(m, *(int*)(power + 12) + 35, *(int*)(power + 16) + 6, "Power");
        if (*(int*)(m + 28) == 0)
        {
            int percent = (int)Math.Min(100L, (_time64(null) - *(long*)(m + 224)) * UpdatePercentPerSecond);
            *(int*)(m + 220) = percent;
            if (percent >= 100)
            {
                *(int*)(m + 236) = 0;
                *(int*)(m + 24) = 3;
            }
        }
    }

    /// <summary>Hover: the first button under the point lights up; then the disk and the power button (play) or the reward scene show the hand.</summary>
    internal static void Minigame2_4OnMouseMove(CMinigame2_4* minigame, CPoint point)
    {
        byte* m = (byte*)minigame;
        if (m[12] != 0)
        {
            return;
        }
        ModelSetCursor(*(int*)(m + 4), CursorState.Arrow);
        int[] buttons = { 40, 56, 52, 48, 44 };
        foreach (int button in buttons)
        {
            CustomButtonSetLit(*(int*)(m + button), false);
        }
        foreach (int button in buttons)
        {
            if (CustomButtonHitTest(*(int*)(m + button), point))
            {
                CustomButtonSetLit(*(int*)(m + button), true);
                ModelSetCursor(*(int*)(m + 4), CursorState.Hand);
                return;
            }
        }
        int state = *(int*)(m + 24);
        if (state == 1 && (ClickableImageHitTest(*(int*)(m + 76), point) || ClickableImageHitTest(*(int*)(m + 88), point)))
        {
            ModelSetCursor(*(int*)(m + 4), CursorState.Hand);
        }
        else if (state == 4)
        {
            RewardSceneOnMouseMove(*(int*)(m + 60), point);
        }
    }

    internal static void Minigame2_4OnMouseUp(CMinigame2_4* minigame, CPoint point)
    {
        byte* m = (byte*)minigame;
        int click = TopRowClick(m, 24, UpdateTopRow, point);
        if (click == TopRowStarted || click == TopRowResumed)
        {
            *(long*)(m + 224) = _time64(null) - *(int*)(m + 220) / UpdatePercentPerSecond;
        }
        if (click == TopRowNext)
        {
            MinigameEnd(m, 24, 60, 1, 3, *(int*)(m + 236));
        }
        if (click != TopRowNothing)
        {
            return;
        }
        int state = *(int*)(m + 24);
        if (state == 4)
        {
            RewardSceneOnMouseUp((CRewardScene*)*(int*)(m + 60), point);
        }
        else if (state == 1 && *(int*)(m + 28) == 0 && ClickableImageHitTest(*(int*)(m + 76), point))
        {
            *(int*)(m + 28) = 1;
        }
        else if (state == 1 && ClickableImageHitTest(*(int*)(m + 88), point))
        {
            int wrong = *(int*)(m + 232);
            if (*(int*)(m + 28) == 0)
            {
                *(int*)(m + 232) = ++wrong;
            }
            if (*(int*)(m + 28) != 0 || wrong >= UpdatePoints)
            {
                *(int*)(m + 236) = UpdatePoints - wrong;
                *(int*)(m + 24) = 3;
            }
        }
    }

    internal static void Minigame2_4ControllerOnMouseMove(CMinigame2_4Controller* controller, CPoint point) => Minigame2_4OnMouseMove((CMinigame2_4*)ControlledMinigame(controller, 3), point);
    internal static void Minigame2_4ControllerOnMouseUp(CMinigame2_4Controller* controller, CPoint point) => Minigame2_4OnMouseUp((CMinigame2_4*)ControlledMinigame(controller, 3), point);
    internal static void Minigame2_4ControllerOnMouseDown(CMinigame2_4Controller* controller, CPoint point) => Minigame2_4OnMouseDown((CMinigame2_4*)ControlledMinigame(controller, 3), point);

    // ---- CMinigame2_5, restart countdown ----
    // +24..+36 the text rows, +40 state, +44 page (0 the restart dialog, 1 the turn-off dialog, 2
    // shutting down), +48 clock, +52 background, +56 intro card, +60 dialog, +64 title, +68 hint,
    // buttons +72 back, +76 sound, +80 help, +84 start, +88 the fifth, +92 crosshairs, +96 reward
    // scene, +104 dialog icon, +108 mark, +112 shutting-down picture, +116 the hint while shown,
    // +120..+122 the marks lost, +184 the restart dialog's 3 buttons, +208 4 spots of the intro
    // card, +240 the turn-off dialog's 4 choices, +272 the 13 keys Esc, F1..F12, +624 the seconds
    // left. Used only here: +100 wrong clicks, +616 the countdown's start (_time64).
    // The computer restarts when the count ends: none of the restart dialog's buttons shuts it
    // down; F4 opens the turn-off dialog, whose "Turn off" wins. Each wrong click loses one of the
    // three marks; the third, or the end of the count, loses the game. 3 points a mark kept.
    private const int RestartSeconds = 30;
    private static readonly int[] RestartTopRow = { 72, 76, 84, 80, 88 };
    private static readonly string[][] RestartRows =
    {
        new[] { "Updates are installed.", "Windows restarts when the", "count ends. A restart is", "no shutdown: press F4." },
        new[] { "Turn off computer:", "pick the choice that", "switches it off.", "" },
    };
    private static readonly string[] RestartButtons = { "Restart now", "Restart later", "Close" };
    private static readonly string[] RestartChoices = { "Stand by", "Turn off", "Restart", "Cancel" };
    private static readonly string[] RestartKeys = { "Esc", "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12" };

    internal static void Minigame2_5Build(CMinigame2_5* minigame)
    {
        byte* m = (byte*)minigame;
        string[] names = { "m2_5_background", "m2_5_intro", "m2_5_dialog", "m2_5_title", "m2_5_hint" };
        for (int i = 0; i < names.Length; i++)
        {
            *(int*)(m + 52 + i * 4) = (int)LoadImage(names[i] + ".png");
        }
        TopRowBuild(m, RestartTopRow, true);
        *(int*)(m + 92) = LoadCrosshairs("m2_5_crosshairs.png");
        *(int*)(m + 96) = (int)RewardSceneConstruct((CRewardScene*)@new(60), (CModel*)*(int*)(m + 4));
        *(int*)(m + 108) = (int)LoadImage("m2_5_mark.png");
        *(int*)(m + 44) = 0;
        *(int*)(m + 100) = 0;
        *(int*)(m + 116) = 0;
        m[120] = m[121] = m[122] = 0;
        RestartPage(m, 0);
        m[12] = 0;
    }

    private static void RestartPage(byte* m, int page)
    {
        *(int*)(m + 44) = page;
        for (int i = 0; i < 4 && page < 2; i++)
        {
            CStringSet((ATL.CString*)(m + 24 + i * 4), RestartRows[page][i]);
        }
    }

    /// <summary>The dialog's icon, the clock and the picture in the dialog; the buttons and choices along its foot, the keys below it, the spots on the intro card.</summary>
    internal static void Minigame2_5Layout(CMinigame2_5* minigame, int w, int h)
    {
        byte* m = (byte*)minigame;
        int cx = w / 2, cy = h / 2;
        SetImagePosition(*(int*)(m + 104), cx - 220, cy - 10);
        SetImagePosition(*(int*)(m + 48), cx - 270, cy - 100);
        SetImagePosition(*(int*)(m + 112), cx, cy);
        for (int i = 0; i < 3; i++)
        {
            SetPoint(m, 184 + i * 8, cx - 170 + i * 170, cy + 90);
        }
        for (int i = 0; i < 4; i++)
        {
            SetPoint(m, 208 + i * 8, cx - 174 + i * 110, 400);
            SetPoint(m, 240 + i * 8, cx - 225 + i * 150, cy + 90);
        }
        for (int i = 0; i < RestartKeys.Length; i++)
        {
            SetPoint(m, 272 + i * 8, cx + (i - 6) * 62, h - 100);
        }
    }

    /// <summary>A dialog button or choice.</summary>
    internal static bool Minigame2_5ButtonHitTest(CMinigame2_5* minigame, CPoint target, CPoint point)
    {
        return Near(target, point, 70, 15);
    }

    /// <summary>A key.</summary>
    internal static bool Minigame2_5KeyHitTest(CMinigame2_5* minigame, CPoint target, CPoint point)
    {
        return Near(target, point, 26, 15);
    }

    /// <summary>Over the intro card (states 0 and 2, on every move): the hint shows above the spot under the point, or hides.</summary>
    internal static void Minigame2_5UpdateHint(CMinigame2_5* minigame, CPoint point)
    {
        byte* m = (byte*)minigame;
        *(int*)(m + 116) = 0;
        for (int i = 0; i < 4; i++)
        {
            var spot = *(CPoint*)(m + 208 + i * 8);
            if (Minigame2_5ButtonHitTest(minigame, spot, point))
            {
                SetImagePosition(*(int*)(m + 68), spot.x, spot.y - 40);
                *(int*)(m + 116) = *(int*)(m + 68);
            }
        }
    }

    /// <summary>
    /// The count's step and its drawing: the seconds left (secondsLeft) by the pulsing clock, and the
    /// labels of the page's buttons. The end of the count loses every mark; two seconds of the
    /// shutting-down picture end the game.
    /// </summary>
    internal static void Minigame2_5DrawCountdown(CMinigame2_5* minigame, int secondsLeft)
    {
        byte* m = (byte*)minigame;
        int w = *(int*)(m + 16), h = *(int*)(m + 20), page = *(int*)(m + 44);
        long elapsed = _time64(null) - *(long*)(m + 616);
        if (page == 2 && elapsed >= 2)
        {
            RestartEnd(m);
        }
        else if (page != 2)
        {
            *(int*)(m + 624) = (int)Math.Max(0L, RestartSeconds - elapsed);
            if (*(int*)(m + 624) == 0)
            {
                m[120] = m[121] = m[122] = 1;
                RestartEnd(m);
            }
        }
        CrosshairsIconSetPosition((CCrosshairsIcon*)*(int*)(m + 92), w / 2 - 270, h / 2 - 100);
        CrosshairsIconDraw((CCrosshairsIcon*)*(int*)(m + 92));
        MinigameText(m, w / 2 - 245, h / 2 - 93, page == 2 ? "Shutting down..." : "Restart in " + secondsLeft + " s");
        if (page == 0)
        {
            Labels(m, 184, RestartButtons, 70, 15);
            Labels(m, 272, RestartKeys, 26, 15);
        }
        else if (page == 1)
        {
            Labels(m, 240, RestartChoices, 70, 15);
        }
    }

    /// <summary>The result (state 3): the marks kept are stamped in, shrinking from scale 5.</summary>
    private static void RestartEnd(byte* m)
    {
        *(int*)(m + 40) = 3;
        SetImageScale(*(int*)(m + 108), 5f);
    }

    private static void RestartWrong(byte* m)
    {
        int wrong = *(int*)(m + 100);
        m[120 + wrong] = 1;
        *(int*)(m + 100) = ++wrong;
        if (wrong == 3)
        {
            RestartEnd(m);
        }
    }

    internal static void Minigame2_5OnMouseUp(CMinigame2_5* minigame, CPoint point)
    {
        byte* m = (byte*)minigame;
        int click = TopRowClick(m, 40, RestartTopRow, point);
        if (click == TopRowStarted)
        {
            *(int*)(m + 624) = RestartSeconds;
        }
        if ((click == TopRowStarted || click == TopRowResumed) && *(int*)(m + 44) != 2)
        {
            *(long*)(m + 616) = _time64(null) - (RestartSeconds - *(int*)(m + 624));
        }
        if (click == TopRowNext)
        {
            MinigameEnd(m, 40, 96, 1, 4, 3 * (3 - m[120] - m[121] - m[122]));
        }
        if (click != TopRowNothing)
        {
            return;
        }
        int state = *(int*)(m + 40), page = *(int*)(m + 44);
        if (state == 4)
        {
            RewardSceneOnMouseUp((CRewardScene*)*(int*)(m + 96), point);
            return;
        }
        for (int i = 0; i < RestartKeys.Length && state == 1 && page == 0; i++)
        {
            if (i < 3 && Minigame2_5ButtonHitTest(minigame, *(CPoint*)(m + 184 + i * 8), point))
            {
                RestartWrong(m);
                return;
            }
            if (Minigame2_5KeyHitTest(minigame, *(CPoint*)(m + 272 + i * 8), point))
            {
                if (i == 4)
                {
                    RestartPage(m, 1);
                }
                else
                {
                    RestartWrong(m);
                }
                return;
            }
        }
        for (int i = 0; i < 4 && state == 1 && page == 1; i++)
        {
            if (Minigame2_5ButtonHitTest(minigame, *(CPoint*)(m + 240 + i * 8), point))
            {
                if (i == 1)
                {
                    RestartPage(m, 2);
                    *(long*)(m + 616) = _time64(null);
                }
                else if (i == 3)
                {
                    RestartPage(m, 0);
                }
                else
                {
                    RestartWrong(m);
                }
                return;
            }
        }
    }

    internal static void Minigame2_5ControllerOnMouseMove(CMinigame2_5Controller* controller, CPoint point) => Minigame2_5OnMouseMove((CMinigame2_5*)ControlledMinigame(controller, 4), point);
    internal static void Minigame2_5ControllerOnMouseUp(CMinigame2_5Controller* controller, CPoint point) => Minigame2_5OnMouseUp((CMinigame2_5*)ControlledMinigame(controller, 4), point);
    internal static void Minigame2_5ControllerOnMouseDown(CMinigame2_5Controller* controller, CPoint point) => Minigame2_5OnMouseDown((CMinigame2_5*)ControlledMinigame(controller, 4), point);

    // ---- CMinigame2_6, file search ----
    // +24 state (1 after the teardown: a second play skips the intro), +32 background, +36 file
    // icon, +44 search window, +52 intro card and message, buttons +56 back, +60 sound, +64 help,
    // +68 start, +72 the fifth, +76 crosshairs, +80 reward scene, +84 the "search for" menu, +92 2
    // while the menu is in use, 3 once the file is found, +156 the 58 files' places, +624/+628 the
    // message's fade. Used only here: +96 the wanted file, +100 wrong choices, +104 points.
    // Choosing the right name in the menu marks the wanted file with the crosshairs; a click on it
    // wins. A wrong name or file costs one of the 5 points and flashes the message; none left loses.
    private const int FileCount = 58, FilePoints = 5, FileRightName = 2;
    private static readonly int[] SearchTopRow = { 56, 60, 68, 64, 72 };
    private static readonly string[] FileNames = { "holiday.jpg", "letter.doc", "shutdown.exe", "music.mp3" };

    internal static void Minigame2_6Build(CMinigame2_6* minigame)
    {
        byte* m = (byte*)minigame;
        var model = (CModel*)*(int*)(m + 4);
        *(int*)(m + 32) = (int)LoadImage("m2_6_background.png");
        *(int*)(m + 36) = (int)LoadImage("m2_6_file.png");
        *(int*)(m + 44) = (int)LoadImage("m2_6_window.png");
        *(int*)(m + 52) = (int)LoadImage("m2_6_message.png");
        TopRowBuild(m, SearchTopRow, true);
        *(int*)(m + 76) = LoadCrosshairs("m2_6_crosshairs.png");
        *(int*)(m + 80) = (int)RewardSceneConstruct((CRewardScene*)@new(60), model);
        sbyte* text = Text("Search for: choose a name");
        var menu = DropDownMenuConstruct((CDropDownMenu*)@new(48), model, text, 260);
        delete(text);
        foreach (string name in FileNames)
        {
            text = Text(name);
            DropDownMenuAddItem(menu, text);
            delete(text);
        }
        *(int*)(m + 84) = (int)menu;
        *(int*)(m + 92) = 2;
        *(int*)(m + 96) = rand() % FileCount;
        *(int*)(m + 100) = 0;
        *(int*)(m + 104) = 0;
        *(float*)(m + 624) = 0f;
        *(int*)(m + 628) = 0;
        m[12] = 0;
    }

    /// <summary>The files in rows of ten in the search window, the menu at its top left.</summary>
    internal static void Minigame2_6Layout(CMinigame2_6* minigame, int w, int h)
    {
        byte* m = (byte*)minigame;
        for (int i = 0; i < FileCount; i++)
        {
            SetPoint(m, 156 + i * 8, w / 2 - 225 + i % 10 * 50, h / 2 - 95 + i / 10 * 50);
        }
        DropDownMenuSetPosition((CDropDownMenu*)*(int*)(m + 84), w / 2 - 280, h / 2 - 180);
        SetImagePosition(*(int*)(m + 44), w / 2, h / 2 + 10);
        SetImagePosition(*(int*)(m + 52), w / 2, h / 2);
    }

    internal static void Minigame2_6Draw(CMinigame2_6* minigame, int w, int h)
    {
        byte* m = (byte*)minigame;
        *(int*)(m + 16) = w;
        *(int*)(m + 20) = h;
        if (m[12] != 0)
        {
            Minigame2_6Build(minigame);
            Minigame2_6Layout(minigame, w, h);
        }
        DrawImageStretched(*(int*)(m + 32), w, h);
        TopRowPlace(m, SearchTopRow, w);
        int state = *(int*)(m + 24);
        if (state == 4)
        {
            RewardSceneSetMaxPoints(*(int*)(m + 80), FilePoints);
            RewardSceneDraw(*(int*)(m + 80), w, h);
        }
        else
        {
            DrawImage(*(int*)(m + 44));
            for (int i = 0; i < FileCount; i++)
            {
                SetImagePosition(*(int*)(m + 36), *(int*)(m + 156 + i * 8), *(int*)(m + 160 + i * 8));
                DrawImage(*(int*)(m + 36));
            }
            if (*(int*)(m + 92) == 3)
            {
                var found = *(CPoint*)(m + 156 + *(int*)(m + 96) * 8);
                CrosshairsIconSetPosition((CCrosshairsIcon*)*(int*)(m + 76), found.x, found.y);
                CrosshairsIconDraw((CCrosshairsIcon*)*(int*)(m + 76));
            }
            DropDownMenuDraw((CDropDownMenu*)*(int*)(m + 84));
            if (state == 1 || state == 3)
            {
                Minigame2_6DrawFade(minigame, (CClickableImage*)*(int*)(m + 52), 60);
                MinigameText(m, w / 2 - 280, h / 2 + 200, state == 3 ? (*(int*)(m + 104) > 0 ? "Found: the computer shuts down." : "Too many wrong files.")
                    : "Find the program that shuts the computer down. Wrong: " + *(int*)(m + 100));
            }
            if (state == 1)
            {
                CustomButtonDraw(*(int*)(m + 56));
                CustomButtonDraw(*(int*)(m + 60));
                CustomButtonDraw(*(int*)(m + 64));
            }
            else
            {
                if (state != 3)
                {
                    ModelDimScreen(*(int*)(m + 4), w, h);
                    SetImageAlpha(*(int*)(m + 52), 1f);
                    DrawImage(*(int*)(m + 52));
                    MinigameText(m, w / 2 - 165, h / 2 - 10, "Find the file that shuts the");
                    MinigameText(m, w / 2 - 165, h / 2 + 15, "computer down, then click it.");
                }
                CustomButtonDraw(*(int*)(m + 68));
            }
        }
        CustomButtonDraw(*(int*)(m + 72));
        CustomButtonDraw(*(int*)(m + 56));
        CustomButtonDraw(*(int*)(m + 64));
    }

    internal static bool Minigame2_6HitTest(CMinigame2_6* minigame, CPoint point, CPoint target)
    {
        return Near(target, point, 18, 18);
    }

    internal static void Minigame2_6OnMouseUp(CMinigame2_6* minigame, CPoint point)
    {
        byte* m = (byte*)minigame;
        int click = TopRowClick(m, 24, SearchTopRow, point);
        if (click == TopRowNext)
        {
            MinigameEnd(m, 24, 80, 1, 5, *(int*)(m + 104));
        }
        if (click != TopRowNothing)
        {
            return;
        }
        if (*(int*)(m + 24) == 4)
        {
            RewardSceneOnMouseUp((CRewardScene*)*(int*)(m + 80), point);
            return;
        }
        // right: 1 the wanted name or file, 0 a wrong one, -1 neither.
        int right = -1;
        if (*(int*)(m + 24) == 1 && *(int*)(m + 92) == 2)
        {
            int name = DropDownMenuClick((CDropDownMenu*)*(int*)(m + 84), point);
            if (name == FileRightName)
            {
                *(int*)(m + 92) = 3;
                return;
            }
            right = name >= 0 ? 0 : -1;
        }
        for (int i = 0; i < FileCount && *(int*)(m + 24) == 1 && right < 0; i++)
        {
            if (Minigame2_6HitTest(minigame, point, *(CPoint*)(m + 156 + i * 8)))
            {
                right = i == *(int*)(m + 96) ? 1 : 0;
            }
        }
        if (right < 0)
        {
            return;
        }
        // The message flashes again, from 0: the result, or a wrong choice.
        *(float*)(m + 624) = 0f;
        *(int*)(m + 628) = 0;
        int wrong = *(int*)(m + 100) += 1 - right;
        if (right == 1 || wrong >= FilePoints)
        {
            *(int*)(m + 104) = FilePoints - wrong;
            *(int*)(m + 24) = 3;
        }
    }

    internal static void Minigame2_6ControllerOnMouseUp(CMinigame2_6Controller* controller, CPoint point) => Minigame2_6OnMouseUp((CMinigame2_6*)ControlledMinigame(controller, 5), point);

    /// <summary>The file search, like the others, acts on the release (Minigame2_6ControllerOnMouseUp); a press does nothing.</summary>
    internal static void Minigame2_6ControllerOnMouseDown(CMinigame2_6Controller* controller, CPoint point)
    {
    }
}
