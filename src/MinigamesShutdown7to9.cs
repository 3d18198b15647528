// Must-shut-down minigames 2_7 to 2_9 (format countdown, power-off button, after-effect off shutdown).
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// CMinigame2_7::CMinigame2_7: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame2_7* Minigame2_7Construct(CMinigame2_7* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame2_7.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame2_7Draw(CMinigame2_7* minigame, int w, int h) => throw new NotImplementedException("Minigame2_7Draw: CMinigame2_7 draw");

    /// <summary>
    /// CMinigame2_8::CMinigame2_8: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame2_8* Minigame2_8Construct(CMinigame2_8* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame2_8.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }

    /// <summary>
    /// CMinigame2_9::CMinigame2_9: the model at +4, its image for the sub menu at +8, and the build
    /// byte at +12 set, so that the first draw builds it; every other field starts at 0 (state 0).
    /// </summary>
    internal static CMinigame2_9* Minigame2_9Construct(CMinigame2_9* minigame, CModel* model)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)cej((CClickableImage*)@new(32), Text("minigame2_9.png"));
        *((byte*)minigame + 12) = 1;
        return minigame;
    }
    internal static void Minigame2_9Draw(CMinigame2_9* minigame, int w, int h) => throw new NotImplementedException("Minigame2_9Draw: CMinigame2_9 draw");
    internal static bool cyw(CMinigame2_7* minigame, CPoint target, CPoint point) => throw new NotImplementedException("cyw: CMinigame2_7: hit test of a point against a place");
    internal static void czh(CMinigame2_7Controller* controller, CPoint point) => throw new NotImplementedException("czh: the controller of CMinigame2_7: onMouseMove");
    internal static void czi(CMinigame2_7Controller* controller, CPoint point) => throw new NotImplementedException("czi: the controller of CMinigame2_7: onMouseUp");
    internal static void czj(CMinigame2_7Controller* controller, CPoint point) => throw new NotImplementedException("czj: the controller of CMinigame2_7: onMouseDown");
    // Shared by the three: the top row is five buttons at back, back+4 .. back+16 (back, sound,
    // help, start/next, restart), as their hover functions test them.
    private const int TopRowNone = -1, TopRowBack = 0, TopRowSound = 1, TopRowHelp = 2, TopRowStart = 3, TopRowRestart = 4;

    private static int ShutdownImage(string file)
    {
        sbyte* name = Text(file);
        var image = cej((CClickableImage*)@new(32), name);
        delete(name);
        return (int)image;
    }

    private static int ShutdownButton(string name)
    {
        sbyte* file = Text("shutdown79_" + name + ".png"), lit = Text("shutdown79_" + name + "_lit.png");
        var button = CustomButtonConstruct((CCustomButton*)@new(12), file, lit);
        delete(file);
        delete(lit);
        return (int)button;
    }

    /// <summary>
    /// The top row. No teardown frees the restart button (back+16), so it is made once and kept.
    /// </summary>
    private static void ShutdownBuildTopRow(byte* minigame, int back)
    {
        *(int*)(minigame + back) = ShutdownButton("back");
        *(int*)(minigame + back + 4) = ShutdownButton("sound");
        *(int*)(minigame + back + 8) = ShutdownButton("help");
        *(int*)(minigame + back + 12) = ShutdownButton("start");
        if (*(int*)(minigame + back + 16) == 0)
        {
            *(int*)(minigame + back + 16) = ShutdownButton("restart");
        }
    }

    /// <summary>
    /// The top-row button a click hits, of those that act now: back and restart always, help
    /// outside the reward scene, sound in play and start/next where it is drawn.
    /// </summary>
    private static int ShutdownTopRowHit(byte* minigame, int back, CPoint point, int state, bool startShown)
    {
        if (cgt(*(int*)(minigame + back), point))
        {
            return TopRowBack;
        }
        if (cgt(*(int*)(minigame + back + 16), point))
        {
            return TopRowRestart;
        }
        if (state != 4 && cgt(*(int*)(minigame + back + 8), point))
        {
            return TopRowHelp;
        }
        if (state == 1 && cgt(*(int*)(minigame + back + 4), point))
        {
            return TopRowSound;
        }
        if (startShown && cgt(*(int*)(minigame + back + 12), point))
        {
            return TopRowStart;
        }
        return TopRowNone;
    }

    /// <summary>The end: the points to the reward scene (and the model), the score table, state 4.</summary>
    private static void ShutdownEnd(byte* minigame, int scene, int state, int level, int points)
    {
        dij((CRewardScene*)*(int*)(minigame + scene), points);
        dfg((CModel*)*(int*)(minigame + 4), 1, level, points);
        *(int*)(minigame + state) = 4;
    }

    /// <summary>A controller's minigame: the current category's vector at the index.</summary>
    private static byte* ShutdownControllerMinigame(void* controller, uint index)
    {
        return (byte*)*(int*)cnz(ced(dfn(*(CModel**)controller)), index);
    }

    /// <summary>
    /// CMinigame2_8's build: its texts (help pages 3 and 4, the line of page 5), images, buttons,
    /// crosshairs and reward scene; five marks, and the power-off and reset buttons on two of its
    /// six places. The buttons at 84 and 140 and the restart button are not freed by czm: made once.
    /// </summary>
    internal static void czl(CMinigame2_8* minigame)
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
            CStringSet((ATL.at*)(m + 24 + i * 4), texts[i]);
        }
        *(int*)(m + 80) = 3;
        if (*(int*)(m + 84) == 0)
        {
            *(int*)(m + 84) = ShutdownImage("minigame2_8_reset.png");
        }
        *(int*)(m + 88) = ShutdownImage("minigame2_8_background.png");
        *(int*)(m + 92) = ShutdownImage("minigame2_8_intro.png");
        *(int*)(m + 96) = ShutdownImage("minigame2_8_panel.png");
        *(int*)(m + 100) = ShutdownImage("minigame2_8_computer.png");
        *(int*)(m + 104) = ShutdownImage("minigame2_8_title.png");
        *(int*)(m + 108) = ShutdownImage("minigame2_8_hint.png");
        ShutdownBuildTopRow(m, 112);
        sbyte* crosshairs = Text("shutdown79_crosshairs.png");
        *(int*)(m + 132) = (int)CrosshairsIconConstruct((CCrosshairsIcon*)@new(16), crosshairs);
        delete(crosshairs);
        *(int*)(m + 136) = (int)RewardSceneConstruct((CRewardScene*)@new(60), (CModel*)*(int*)(m + 4));
        if (*(int*)(m + 140) == 0)
        {
            *(int*)(m + 140) = ShutdownImage("minigame2_8_power.png");
        }
        *(int*)(m + 144) = ShutdownImage("minigame2_8_mark.png");
        ceq(*(int*)(m + 144), 2f);
        *(int*)(m + 148) = 0;
        m[152] = 0;
        Minigame2_8MoveButtons(m);
        m[12] = 0;
    }

    /// <summary>The marks left: those whose byte, 148 to 152, is 0 (czz draws them).</summary>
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
    internal static void czn(CMinigame2_8* minigame, int w, int h)
    {
        byte* m = (byte*)minigame;
        var places = (CPoint*)(m + 156);
        for (int i = 0; i < 6; i++)
        {
            places[i].x = w / 2 - 150 + i * 60;
            places[i].y = h / 2 + 90;
        }
        CPoint power = places[*(int*)(m + 204)], reset = places[*(int*)(m + 208)];
        cer(*(int*)(m + 140), power.x, power.y);
        cer(*(int*)(m + 84), reset.x, reset.y);
    }

    /// <summary>A place is hit within the power-off button's size around it.</summary>
    internal static bool czo(CMinigame2_8* minigame, CPoint point, CPoint target)
    {
        int button = *(int*)((byte*)minigame + 140);
        return Math.Abs(point.x - target.x) <= cel(button) / 2 && Math.Abs(point.y - target.y) <= cen(button) / 2;
    }

    /// <summary>
    /// CMinigame2_8's onMouseUp. State 0 intro and 2 (again after a wrong press): start, or a
    /// click on one of the six places, goes to play (1). In play the power-off button wins 2
    /// points and one per mark left; the reset button takes the last mark, shows the marks (3)
    /// with the line of page 5 for the next try and moves both buttons; a click elsewhere on
    /// the screen hides the help. In state 3, next: again (2), or with no mark left the end
    /// with no points. Help shows the play with its next help page (3, 4, none).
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
        switch (ShutdownTopRowHit(m, 112, point, state, state == 0 || state == 2 || state == 3))
        {
            case TopRowBack:
                dfp(model);
                return;
            case TopRowRestart:
                czm((int*)m);
                return;
            case TopRowSound:
                dey(model);
                return;
            case TopRowHelp:
                int page = *(int*)(m + 80);
                *(int*)(m + 80) = page == 3 ? 4 : page == 4 ? 0 : 3;
                *(int*)(m + 76) = 1;
                return;
            case TopRowStart:
                if (state != 3)
                {
                    *(int*)(m + 76) = 1;
                }
                else if (Minigame2_8Marks(m) == 0)
                {
                    ShutdownEnd(m, 136, 76, 7, 0);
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
                if (czo(minigame, point, ((CPoint*)(m + 156))[i]))
                {
                    *(int*)(m + 76) = 1;
                    break;
                }
            }
        }
        else if (state == 1)
        {
            if (ces(*(int*)(m + 140), point))
            {
                ShutdownEnd(m, 136, 76, 7, 2 + Minigame2_8Marks(m));
            }
            else if (ces(*(int*)(m + 84), point))
            {
                int last = 152;
                while (last > 148 && m[last] != 0)
                {
                    last--;
                }
                m[last] = 1;
                ceq(*(int*)(m + 144), 3f);
                *(int*)(m + 80) = 5;
                *(int*)(m + 76) = 3;
                Minigame2_8MoveButtons(m);
                czn(minigame, *(int*)(m + 16), *(int*)(m + 20));
            }
            else if (ces(*(int*)(m + 96), point))
            {
                *(int*)(m + 80) = 0;
            }
        }
        else if (state == 4)
        {
            dim((CRewardScene*)*(int*)(m + 136), point);
        }
    }

    internal static void dad(CMinigame2_8Controller* controller, CPoint point) => czy((int*)ShutdownControllerMinigame(controller, 7), point);
    internal static void dae(CMinigame2_8Controller* controller, CPoint point) => Minigame2_8OnMouseUp((CMinigame2_8*)ShutdownControllerMinigame(controller, 7), point);
    internal static void daf(CMinigame2_8Controller* controller, CPoint point) => czw((int*)ShutdownControllerMinigame(controller, 7), point);
    internal static bool dak(CMinigame2_9* minigame, CPoint point, CPoint target) => throw new NotImplementedException("dak: CMinigame2_9: hit test of a point against a place");
    internal static void dav(CMinigame2_9Controller* controller, CPoint point) => throw new NotImplementedException("dav: the controller of CMinigame2_9: onMouseUp");
    internal static void daw(CMinigame2_9Controller* controller, CPoint point) => throw new NotImplementedException("daw: the controller of CMinigame2_9: onMouseDown");
}
