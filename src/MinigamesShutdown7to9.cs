// Must-shut-down minigames 2_7 to 2_9 (format countdown, power-off button, after-effect off shutdown).
using System;

internal unsafe partial class Module1
{
    /// <summary>CMinigame2_7::CMinigame2_7.</summary>
    internal static CMinigame2_7* Minigame2_7Construct(CMinigame2_7* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame2_7.png");
        return minigame;
    }

    /// <summary>
    /// CMinigame2_7's draw. State 0 intro and 2 (the rules again, the countdown stopped): the tiles
    /// under the dimmed screen, the rules card and start. State 1: the countdown runs one frame a
    /// call (1800, about 30 seconds); at 0 the disk is formatted and the game ends with no points.
    /// The tiles still to click are drawn with their numbers. State 4: the reward scene (10 at most).
    /// </summary>
    internal static void Minigame2_7Draw(CMinigame2_7* minigame, int w, int h)
    {
        byte* m = (byte*)minigame;
        var model = (CModel*)*(int*)(m + 4);
        *(int*)(m + 16) = w;
        *(int*)(m + 20) = h;
        if (m[12] != 0)
        {
            Minigame2_7Build(m);
            Minigame2_7Layout(m, w, h);
        }
        DrawImageStretched(*(int*)(m + 32), w, h);
        TopRowPlace(m, FormatTopRow, w);
        switch (*(int*)(m + 24))
        {
            case 0:
            case 2:
                Minigame2_7DrawTiles(m);
                ModelDimScreen(model, w, h);
                SetImagePosition(*(int*)(m + 60), w / 2, h / 2 - 200);
                DrawImage(*(int*)(m + 60));
                MinigameText(m, w / 2 - 210, h / 2 - 225, "Format in progress! Stop it before the countdown ends:");
                MinigameText(m, w / 2 - 210, h / 2 - 200, "click the numbers from 10 down to 1.");
                MinigameText(m, w / 2 - 210, h / 2 - 175, "Each wrong number costs one of the 10 points.");
                CustomButtonDraw(*(int*)(m + 48));
                break;
            case 1:
                int frames = *(int*)(m + 244) - 1;
                *(int*)(m + 244) = frames;
                if (frames <= 0)
                {
                    MinigameEnd(m, 24, 56, 1, 6, 0);
                    break;
                }
                Minigame2_7DrawTiles(m);
                MinigameText(m, w / 2 - 60, 120, "Format in " + (frames + 59) / 60 + " s", font: 8);
                CustomButtonDraw(*(int*)(m + 40));
                break;
            case 4:
                RewardSceneSetMaxPoints(*(int*)(m + 56), 10);
                RewardSceneDraw(*(int*)(m + 56), w, h);
                break;
        }
        CustomButtonDraw(*(int*)(m + 52));
        CustomButtonDraw(*(int*)(m + 36));
        CustomButtonDraw(*(int*)(m + 44));
    }

    /// <summary>The tiles not yet clicked (number 10 - i for tile i, at most the next number) with their numbers.</summary>
    private static void Minigame2_7DrawTiles(byte* m)
    {
        for (int i = 0; i < 10; i++)
        {
            if (10 - i <= *(int*)(m + 240))
            {
                DrawImage(*(int*)(m + 112 + i * 4));
                CPoint place = ((CPoint*)(m + 160))[m[252 + i]];
                MinigameText(m, place.x - 10, place.y + 6, (10 - i).ToString(), font: 8);
            }
        }
    }

    /// <summary>
    /// CMinigame2_7's build: what Minigame2_7Teardown frees (background, buttons, rules card, ten tiles), the reward
    /// scene; the next number 10, the countdown, no mistakes, the tiles shuffled over the places.
    /// The state is left as Minigame2_7Teardown set it (1: a second play starts at once).
    /// </summary>
    private static void Minigame2_7Build(byte* m)
    {
        *(int*)(m + 32) = (int)LoadImage("minigame2_7_background.png");
        TopRowBuild(m, FormatTopRow, true);
        *(int*)(m + 56) = (int)RewardSceneConstruct((CRewardScene*)@new(60), (CModel*)*(int*)(m + 4));
        *(int*)(m + 60) = (int)LoadImage("minigame2_7_intro.png");
        for (int i = 0; i < 10; i++)
        {
            *(int*)(m + 112 + i * 4) = (int)LoadImage("minigame2_7_tile.png");
            m[252 + i] = (byte)i;
        }
        for (int i = 9; i > 0; i--)
        {
            int j = rand() % (i + 1);
            byte place = m[252 + i];
            m[252 + i] = m[252 + j];
            m[252 + j] = place;
        }
        *(int*)(m + 240) = 10;
        *(int*)(m + 244) = 1800;
        *(int*)(m + 248) = 0;
        m[12] = 0;
    }

    /// <summary>CMinigame2_7's layout: ten places in two rows of five, 110 pixels apart; each tile on its place.</summary>
    private static void Minigame2_7Layout(byte* m, int w, int h)
    {
        var places = (CPoint*)(m + 160);
        for (int i = 0; i < 10; i++)
        {
            places[i].x = w / 2 + (i % 5 - 2) * 110;
            places[i].y = h / 2 - 20 + i / 5 * 120;
        }
        for (int i = 0; i < 10; i++)
        {
            SetImagePosition(*(int*)(m + 112 + i * 4), places[m[252 + i]].x, places[m[252 + i]].y);
        }
    }

    /// <summary>CMinigame2_8::CMinigame2_8.</summary>
    internal static CMinigame2_8* Minigame2_8Construct(CMinigame2_8* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame2_8.png");
        return minigame;
    }

    /// <summary>CMinigame2_9::CMinigame2_9.</summary>
    internal static CMinigame2_9* Minigame2_9Construct(CMinigame2_9* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame2_9.png");
        return minigame;
    }

    /// <summary>
    /// CMinigame2_9's draw. State 0 intro and 2 (the rules again): the after-effects under the
    /// dimmed screen, the rules card and start. State 1: the shutdown dialog with its two menus and
    /// the after-effects still on (Minigame2_9DrawAfterEffects). State 3: the screen goes off (Minigame2_9DrawFade: in, held 60 frames,
    /// out), then the end with 5 points less one a wrong choice. State 4: the reward scene.
    /// </summary>
    internal static void Minigame2_9Draw(CMinigame2_9* minigame, int w, int h)
    {
        byte* m = (byte*)minigame;
        var model = (CModel*)*(int*)(m + 4);
        *(int*)(m + 16) = w;
        *(int*)(m + 20) = h;
        if (m[12] != 0)
        {
            Minigame2_9Build(m);
            Minigame2_9Layout(m, w, h);
        }
        DrawImageStretched(*(int*)(m + 32), w, h);
        TopRowPlace(m, AfterEffectOffTopRow, w);
        switch (*(int*)(m + 24))
        {
            case 0:
            case 2:
                Minigame2_9DrawAfterEffects((int*)m, w, h);
                ModelDimScreen(model, w, h);
                DrawImage(*(int*)(m + 36));
                MinigameText(m, w / 2 - 210, h / 2 - 235, "Shut the computer down with its after-effects off:");
                MinigameText(m, w / 2 - 210, h / 2 - 210, "click the five glowing after-effects away, then choose");
                MinigameText(m, w / 2 - 210, h / 2 - 185, "Off for After-effects and Shut down for Action.");
                MinigameText(m, w / 2 - 210, h / 2 - 160, "A wrong choice brings them back and costs one of 5 points.");
                CustomButtonDraw(*(int*)(m + 72));
                break;
            case 1:
                DrawImage(*(int*)(m + 44));
                DrawImage(*(int*)(m + 48));
                MinigameText(m, w / 2 - 230, h / 2 - 110, "Shut down the computer, its after-effects off.");
                Minigame2_9DrawAfterEffects((int*)m, w, h);
                DropDownMenuDraw((CDropDownMenu*)*(int*)(m + 88));
                DropDownMenuDraw((CDropDownMenu*)*(int*)(m + 92));
                CustomButtonDraw(*(int*)(m + 64));
                break;
            case 3:
                DrawImage(*(int*)(m + 44));
                Minigame2_9DrawFade((int*)m, (int*)*(int*)(m + 56), 60);
                if (*(int*)(m + 668) > 60 && *(float*)(m + 664) <= 0f)
                {
                    MinigameEnd(m, 24, 84, 1, 8, 5 - *(int*)(m + 240));
                }
                break;
            case 4:
                RewardSceneSetMaxPoints(*(int*)(m + 84), 5);
                RewardSceneDraw(*(int*)(m + 84), w, h);
                break;
        }
        CustomButtonDraw(*(int*)(m + 76));
        CustomButtonDraw(*(int*)(m + 60));
        CustomButtonDraw(*(int*)(m + 68));
    }

    /// <summary>A drop-down menu 200 pixels wide with its title and items.</summary>
    private static int Minigame2_9Menu(CModel* model, string title, params string[] items)
    {
        sbyte* text = Text(title);
        var menu = DropDownMenuConstruct((CDropDownMenu*)@new(48), model, text, 200);
        delete(text);
        foreach (string item in items)
        {
            text = Text(item);
            DropDownMenuAddItem(menu, text);
            delete(text);
        }
        return (int)menu;
    }

    /// <summary>
    /// CMinigame2_9's build: what Minigame2_9Teardown frees (images, buttons, crosshairs, the two menus), the
    /// reward scene, and the after-effect image at 52 (not freed by Minigame2_9Teardown: made once); the five
    /// after-effects on, the menus closed (128, 132), the fade at 0, no wrong choice (240).
    /// </summary>
    private static void Minigame2_9Build(byte* m)
    {
        var model = (CModel*)*(int*)(m + 4);
        *(int*)(m + 32) = (int)LoadImage("minigame2_9_background.png");
        *(int*)(m + 36) = (int)LoadImage("minigame2_9_intro.png");
        *(int*)(m + 44) = (int)LoadImage("minigame2_9_title.png");
        *(int*)(m + 48) = (int)LoadImage("minigame2_9_dialog.png");
        if (*(int*)(m + 52) == 0)
        {
            *(int*)(m + 52) = (int)LoadImage("minigame2_9_spot.png");
        }
        SetImageScale(*(int*)(m + 52), 2f);
        *(int*)(m + 56) = (int)LoadImage("minigame2_9_screenoff.png");
        TopRowBuild(m, AfterEffectOffTopRow, true);
        *(int*)(m + 80) = LoadCrosshairs("shutdown79_crosshairs.png");
        *(int*)(m + 84) = (int)RewardSceneConstruct((CRewardScene*)@new(60), model);
        *(int*)(m + 88) = Minigame2_9Menu(model, "After-effects", "On", "Off");
        *(int*)(m + 92) = Minigame2_9Menu(model, "Action", "Stand by", "Restart", "Shut down");
        *(int*)(m + 128) = 0;
        *(int*)(m + 132) = 0;
        *(int*)(m + 240) = 0;
        *(float*)(m + 664) = 0f;
        *(int*)(m + 668) = 0;
        *(int*)(m + 682) = 0;
        m[686] = 0;
        m[12] = 0;
    }

    /// <summary>
    /// CMinigame2_9's layout: the title, the dialog with its two menus side by side, the five
    /// after-effects' places below it, the screen-off image over the whole screen.
    /// </summary>
    private static void Minigame2_9Layout(byte* m, int w, int h)
    {
        SetImagePosition(*(int*)(m + 36), w / 2, h / 2 - 200);
        SetImagePosition(*(int*)(m + 44), w / 2, 56);
        SetImageScale(*(int*)(m + 44), 2f);
        SetImagePosition(*(int*)(m + 48), w / 2, h / 2 - 60);
        DropDownMenuSetPosition((CDropDownMenu*)*(int*)(m + 88), w / 2 - 230, h / 2 - 80);
        DropDownMenuSetPosition((CDropDownMenu*)*(int*)(m + 92), w / 2 + 30, h / 2 - 80);
        var places = (CPoint*)(m + 196);
        for (int i = 0; i < 5; i++)
        {
            places[i].x = w / 2 + (i - 2) * 150;
            places[i].y = h / 2 + (i % 2 == 0 ? 150 : 230);
        }
        int screen = *(int*)(m + 56);
        SetImagePosition(screen, w / 2, h / 2);
        SetImageScale(screen, Math.Max((float)w / GetImageWidth(screen), (float)h / GetImageHeight(screen)));
    }
    /// <summary>A place is hit within a tile's size around it.</summary>
    internal static bool Minigame2_7HitTest(CMinigame2_7* minigame, CPoint target, CPoint point)
    {
        int tile = *(int*)((byte*)minigame + 112);
        return Math.Abs(point.x - target.x) <= GetImageWidth(tile) / 2 && Math.Abs(point.y - target.y) <= GetImageHeight(tile) / 2;
    }

    /// <summary>
    /// CMinigame2_7's onMouseUp. States 0 and 2: start, or a click on a tile's place, plays (1);
    /// help shows the rules (2). In play the tile with the next number goes (10, then 9 .. 1; its
    /// 10 points less one a mistake when the last goes); another number is a mistake.
    /// </summary>
    internal static void Minigame2_7OnMouseUp(CMinigame2_7* minigame, CPoint point)
    {
        byte* m = (byte*)minigame;
        if (m[12] != 0)
        {
            return;
        }
        var model = (CModel*)*(int*)(m + 4);
        int state = *(int*)(m + 24);
        switch (TopRowHit(m, FormatTopRow, ShutdownTopRowShown(state, state == 0 || state == 2), point))
        {
            case TopRowBack:
                ModelLeaveMinigame(model);
                return;
            case TopRowFifth:
                return;
            case TopRowSound:
                ModelToggleMute(model);
                return;
            case TopRowHelp:
                *(int*)(m + 24) = 2;
                return;
            case TopRowStart:
                *(int*)(m + 24) = 1;
                return;
        }
        if (state == 0 || state == 2)
        {
            for (int i = 0; i < 10; i++)
            {
                if (Minigame2_7HitTest(minigame, ((CPoint*)(m + 160))[i], point))
                {
                    *(int*)(m + 24) = 1;
                    break;
                }
            }
        }
        else if (state == 1)
        {
            int next = *(int*)(m + 240);
            for (int i = 10 - next; i < 10; i++)
            {
                if (!ClickableImageHitTest(*(int*)(m + 112 + i * 4), point))
                {
                    continue;
                }
                if (10 - i != next)
                {
                    *(int*)(m + 248) += 1;
                }
                else if ((*(int*)(m + 240) = next - 1) == 0)
                {
                    MinigameEnd(m, 24, 56, 1, 6, Math.Max(0, 10 - *(int*)(m + 248)));
                }
                break;
            }
        }
        else if (state == 4)
        {
            RewardSceneOnMouseUp((CRewardScene*)*(int*)(m + 56), point);
        }
    }

    internal static void Minigame2_7ControllerOnMouseMove(CMinigame2_7Controller* controller, CPoint point) => Minigame2_7OnMouseMove((CMinigame2_7*)ControlledMinigame(controller, 6), point);
    internal static void Minigame2_7ControllerOnMouseUp(CMinigame2_7Controller* controller, CPoint point) => Minigame2_7OnMouseUp((CMinigame2_7*)ControlledMinigame(controller, 6), point);
    internal static void Minigame2_7ControllerOnMouseDown(CMinigame2_7Controller* controller, CPoint point) => Minigame2_7OnMouseDown((CMinigame2_7*)ControlledMinigame(controller, 6), point);

    // Shared by the three: the top row (MinigameParts.cs) is five buttons at back, back+4 ..
    // back+16 (back, sound, help, start/next, and a fifth), as their hover functions test them.
    private static readonly int[] FormatTopRow = { 36, 40, 48, 44, 52 };
    private static readonly int[] PowerOffTopRow = { 112, 116, 124, 120, 128 };
    private static readonly int[] AfterEffectOffTopRow = { 60, 64, 72, 68, 76 };

    /// <summary>
    /// The top-row buttons that act now: back and the fifth always, help outside the reward
    /// scene, sound in play and start/next where it is drawn.
    /// </summary>
    private static int ShutdownTopRowShown(int state, bool startShown)
    {
        return 1 << TopRowBack | 1 << TopRowFifth | (state != 4 ? 1 << TopRowHelp : 0) | (state == 1 ? 1 << TopRowSound : 0) | (startShown ? 1 << TopRowStart : 0);
    }

    /// <summary>
    /// CMinigame2_8's build: its texts (help pages 3 and 4, the line of page 5), images, buttons,
    /// crosshairs and reward scene; five marks, and the power-off and reset buttons on two of its
    /// six places. The buttons at 84 and 140 and the fifth button are not freed by Minigame2_8Teardown: made once.
    /// </summary>
    internal static void Minigame2_8Build(CMinigame2_8* minigame)
    {
        byte* m = (byte*)minigame;
        string[] texts =
        {
            "The computer must be switched off.",
            "Its front has two buttons: the power-off",
            "button (red) and the reset button (grey).",
            "Click the power-off button to switch it off.",
            "The reset button only restarts the computer",
            "and costs you one of your five marks.",
            "Points: 2, and 1 more for each mark left.",
            "With no mark left, the game is lost.",
            "The buttons move after each wrong press.",
            "Click the screen to hide this help,",
            "the help button to turn its pages.",
            "Good luck!",
            "Wrong button: the computer restarted. Try again!",
        };
        for (int i = 0; i < texts.Length; i++)
        {
            CStringSet((ATL.CString*)(m + 24 + i * 4), texts[i]);
        }
        *(int*)(m + 80) = 3;
        if (*(int*)(m + 84) == 0)
        {
            *(int*)(m + 84) = (int)LoadImage("minigame2_8_reset.png");
        }
        *(int*)(m + 88) = (int)LoadImage("minigame2_8_background.png");
        *(int*)(m + 92) = (int)LoadImage("minigame2_8_intro.png");
        *(int*)(m + 96) = (int)LoadImage("minigame2_8_panel.png");
        *(int*)(m + 100) = (int)LoadImage("minigame2_8_computer.png");
        *(int*)(m + 104) = (int)LoadImage("minigame2_8_title.png");
        *(int*)(m + 108) = (int)LoadImage("minigame2_8_hint.png");
        TopRowBuild(m, PowerOffTopRow, true);
        *(int*)(m + 132) = LoadCrosshairs("shutdown79_crosshairs.png");
        *(int*)(m + 136) = (int)RewardSceneConstruct((CRewardScene*)@new(60), (CModel*)*(int*)(m + 4));
        if (*(int*)(m + 140) == 0)
        {
            *(int*)(m + 140) = (int)LoadImage("minigame2_8_power.png");
        }
        *(int*)(m + 144) = (int)LoadImage("minigame2_8_mark.png");
        SetImageScale(*(int*)(m + 144), 2f);
        *(int*)(m + 148) = 0;
        m[152] = 0;
        Minigame2_8MoveButtons(m);
        m[12] = 0;
    }

    /// <summary>The marks left: those whose byte, 148 to 152, is 0 (Minigame2_8DrawMarks draws them).</summary>
    private static int Minigame2_8Marks(byte* m)
    {
        int marks = 0;
        for (int i = 148; i <= 152; i++)
        {
            marks += m[i] == 0 ? 1 : 0;
        }
        return marks;
    }

    /// <summary>The power-off button (its place at 204) and the reset button (208) go to two other places.</summary>
    private static void Minigame2_8MoveButtons(byte* m)
    {
        int power = rand() % 6;
        *(int*)(m + 204) = power;
        *(int*)(m + 208) = (power + 1 + rand() % 5) % 6;
    }

    /// <summary>
    /// CMinigame2_8's layout: its six places in a row on the lower half of the computer's front
    /// (the panel at the centre), 60 pixels apart, and the two buttons on theirs.
    /// </summary>
    internal static void Minigame2_8Layout(CMinigame2_8* minigame, int w, int h)
    {
        byte* m = (byte*)minigame;
        var places = (CPoint*)(m + 156);
        for (int i = 0; i < 6; i++)
        {
            places[i].x = w / 2 - 150 + i * 60;
            places[i].y = h / 2 + 90;
        }
        CPoint power = places[*(int*)(m + 204)], reset = places[*(int*)(m + 208)];
        SetImagePosition(*(int*)(m + 140), power.x, power.y);
        SetImagePosition(*(int*)(m + 84), reset.x, reset.y);
    }

    /// <summary>A place is hit within the power-off button's size around it.</summary>
    internal static bool Minigame2_8HitTest(CMinigame2_8* minigame, CPoint point, CPoint target)
    {
        int button = *(int*)((byte*)minigame + 140);
        return Math.Abs(point.x - target.x) <= GetImageWidth(button) / 2 && Math.Abs(point.y - target.y) <= GetImageHeight(button) / 2;
    }

    /// <summary>
    /// CMinigame2_8's onMouseUp. State 0 intro and 2 (again after a wrong press): start, or a
    /// click on one of the six places, goes to play (1). In play the power-off button wins 2
    /// points and one per mark left; the reset button takes the last mark, shows the marks (3)
    /// with the line of page 5 for the next try and moves both buttons; a click elsewhere on
    /// the screen hides the help. In state 3, next: again (2), or with no mark left the end
    /// with no points. Help shows the play with its next help page (3, 4, none); with no mark
    /// left it only turns the page.
    /// </summary>
    internal static void Minigame2_8OnMouseUp(CMinigame2_8* minigame, CPoint point)
    {
        byte* m = (byte*)minigame;
        if (m[12] != 0)
        {
            return;
        }
        var model = (CModel*)*(int*)(m + 4);
        int state = *(int*)(m + 76);
        switch (TopRowHit(m, PowerOffTopRow, ShutdownTopRowShown(state, state == 0 || state == 2 || state == 3), point))
        {
            case TopRowBack:
                ModelLeaveMinigame(model);
                return;
            case TopRowFifth:
                return;
            case TopRowSound:
                ModelToggleMute(model);
                return;
            case TopRowHelp:
                int page = *(int*)(m + 80);
                *(int*)(m + 80) = page == 3 ? 4 : page == 4 ? 0 : 3;
                if (Minigame2_8Marks(m) > 0)
                {
                    *(int*)(m + 76) = 1;
                }
                return;
            case TopRowStart:
                if (state != 3)
                {
                    *(int*)(m + 76) = 1;
                }
                else if (Minigame2_8Marks(m) == 0)
                {
                    MinigameEnd(m, 76, 136, 1, 7, 0);
                }
                else
                {
                    *(int*)(m + 76) = 2;
                }
                return;
        }
        if (state == 0 || state == 2)
        {
            for (int i = 0; i < 6; i++)
            {
                if (Minigame2_8HitTest(minigame, point, ((CPoint*)(m + 156))[i]))
                {
                    *(int*)(m + 76) = 1;
                    break;
                }
            }
        }
        else if (state == 1)
        {
            if (ClickableImageHitTest(*(int*)(m + 140), point))
            {
                MinigameEnd(m, 76, 136, 1, 7, 2 + Minigame2_8Marks(m));
            }
            else if (ClickableImageHitTest(*(int*)(m + 84), point))
            {
                int last = 152;
                while (last > 148 && m[last] != 0)
                {
                    last--;
                }
                m[last] = 1;
                SetImageScale(*(int*)(m + 144), 3f);
                *(int*)(m + 80) = 5;
                *(int*)(m + 76) = 3;
                Minigame2_8MoveButtons(m);
                Minigame2_8Layout(minigame, *(int*)(m + 16), *(int*)(m + 20));
            }
            else if (ClickableImageHitTest(*(int*)(m + 96), point))
            {
                *(int*)(m + 80) = 0;
            }
        }
        else if (state == 4)
        {
            RewardSceneOnMouseUp((CRewardScene*)*(int*)(m + 136), point);
        }
    }

    internal static void Minigame2_8ControllerOnMouseMove(CMinigame2_8Controller* controller, CPoint point) => Minigame2_8OnMouseMove((int*)ControlledMinigame(controller, 7), point);
    internal static void Minigame2_8ControllerOnMouseUp(CMinigame2_8Controller* controller, CPoint point) => Minigame2_8OnMouseUp((CMinigame2_8*)ControlledMinigame(controller, 7), point);
    internal static void Minigame2_8ControllerOnMouseDown(CMinigame2_8Controller* controller, CPoint point) => Minigame2_8OnMouseDown((int*)ControlledMinigame(controller, 7), point);
    /// <summary>A place is hit within the after-effect image's drawn size around it.</summary>
    internal static bool Minigame2_9HitTest(CMinigame2_9* minigame, CPoint point, CPoint target)
    {
        int image = *(int*)((byte*)minigame + 52);
        float scale = GetImageScale(image);
        return Math.Abs(point.x - target.x) <= GetImageWidth(image) * scale / 2 && Math.Abs(point.y - target.y) <= GetImageHeight(image) * scale / 2;
    }

    /// <summary>
    /// CMinigame2_9's onMouseUp. States 0 and 2: start, or a click on an after-effect, plays (1);
    /// help shows the rules (2). In play a click switches an after-effect off (its byte at 682 +
    /// i) and goes to both menus (their ints at 128, 132 are 2 while open). Choosing On, Stand by
    /// or Restart is wrong: the choice is undone, the five after-effects come back and one of the
    /// 5 points is lost (at none left the game ends). With all five off, Off and Shut down chosen,
    /// the screen goes off (3).
    /// </summary>
    internal static void Minigame2_9OnMouseUp(CMinigame2_9* minigame, CPoint point)
    {
        byte* m = (byte*)minigame;
        if (m[12] != 0)
        {
            return;
        }
        var model = (CModel*)*(int*)(m + 4);
        int state = *(int*)(m + 24);
        switch (TopRowHit(m, AfterEffectOffTopRow, ShutdownTopRowShown(state, state == 0 || state == 2), point))
        {
            case TopRowBack:
                ModelLeaveMinigame(model);
                return;
            case TopRowFifth:
                return;
            case TopRowSound:
                ModelToggleMute(model);
                return;
            case TopRowHelp:
                *(int*)(m + 24) = 2;
                return;
            case TopRowStart:
                *(int*)(m + 24) = 1;
                return;
        }
        var places = (CPoint*)(m + 196);
        if (state == 0 || state == 2)
        {
            for (int i = 0; i < 5; i++)
            {
                if (Minigame2_9HitTest(minigame, point, places[i]))
                {
                    *(int*)(m + 24) = 1;
                    break;
                }
            }
        }
        else if (state == 1)
        {
            var effectMenu = (CDropDownMenu*)*(int*)(m + 88);
            var actionMenu = (CDropDownMenu*)*(int*)(m + 92);
            int effectChosen = DropDownMenuClick(effectMenu, point), actionChosen = DropDownMenuClick(actionMenu, point);
            *(int*)(m + 128) = *((byte*)effectMenu + 16) != 0 ? 2 : 0;
            *(int*)(m + 132) = *((byte*)actionMenu + 16) != 0 ? 2 : 0;
            for (int i = 0; i < 5; i++)
            {
                if (Minigame2_9HitTest(minigame, point, places[i]))
                {
                    m[682 + i] = 1;
                }
            }
            if (effectChosen == 0)
            {
                Minigame2_9Wrong(m, effectMenu);
            }
            else if (actionChosen == 0 || actionChosen == 1)
            {
                Minigame2_9Wrong(m, actionMenu);
            }
            else if (Minigame2_9EffectsOff(m) && DropDownMenuGetChoice(effectMenu) == 1 && DropDownMenuGetChoice(actionMenu) == 2)
            {
                *(int*)(m + 24) = 3;
            }
        }
        else if (state == 4)
        {
            RewardSceneOnMouseUp((CRewardScene*)*(int*)(m + 84), point);
        }
    }

    private static bool Minigame2_9EffectsOff(byte* m)
    {
        for (int i = 682; i <= 686; i++)
        {
            if (m[i] == 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>A wrong choice: undone (the menu's chosen item at +24 back to none), the after-effects back on, a point lost.</summary>
    private static void Minigame2_9Wrong(byte* m, CDropDownMenu* menu)
    {
        *(int*)((byte*)menu + 24) = -1;
        *(int*)(m + 682) = 0;
        m[686] = 0;
        SetImageScale(*(int*)(m + 52), 3f);
        *(int*)(m + 240) += 1;
        if (*(int*)(m + 240) == 5)
        {
            MinigameEnd(m, 24, 84, 1, 8, 0);
        }
    }

    internal static void Minigame2_9ControllerOnMouseUp(CMinigame2_9Controller* controller, CPoint point) => Minigame2_9OnMouseUp((CMinigame2_9*)ControlledMinigame(controller, 8), point);

    /// <summary>CMinigame2_9 acts on release, as the minigames whose onMouseDown is empty; a press does nothing.</summary>
    internal static void Minigame2_9ControllerOnMouseDown(CMinigame2_9Controller* controller, CPoint point)
    {
    }
}
