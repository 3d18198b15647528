// Lies minigames 3_1 to 3_5 (cursor offset, caps lock off, cursor movement, BSOD never date, Windows sound).
//
// What the five share (their fields, the draws and hovers of Shutdown8to9AndLies1to2.cs and
// Lies2to5RewardsAndModel.cs): +4 model, +12 build
// byte, +16/+20 size, +24 state (0 intro over the dimmed screen, 1 play, 2 help page over the
// dimmed screen, 3 what was right and wrong, 4 reward scene), +32 background, the top row +36
// back to the sub menu, +40 sound (drawn in play), +44 help, +48 start/next (drawn in 0, 2, 3),
// +52 a fifth button that no code gives an action, and +56 the reward scene. The parts a teardown does not free (+52, the titles,
// some labels) are made once and kept; the reward scene is made new at every build, since its
// continue button frees its parts (RewardSceneRelease).
using System;

internal unsafe partial class Module1
{
    /// <summary>CMinigame3_1::CMinigame3_1.</summary>
    internal static CMinigame3_1* Minigame3_1Construct(CMinigame3_1* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame3_1.png");
        return minigame;
    }

    /// <summary>CMinigame3_2::CMinigame3_2.</summary>
    internal static CMinigame3_2* Minigame3_2Construct(CMinigame3_2* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame3_2.png");
        return minigame;
    }

    /// <summary>CMinigame3_3::CMinigame3_3.</summary>
    internal static CMinigame3_3* Minigame3_3Construct(CMinigame3_3* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame3_3.png");
        return minigame;
    }

    /// <summary>CMinigame3_4::CMinigame3_4.</summary>
    internal static CMinigame3_4* Minigame3_4Construct(CMinigame3_4* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame3_4.png");
        return minigame;
    }

    /// <summary>CMinigame3_5::CMinigame3_5.</summary>
    internal static CMinigame3_5* Minigame3_5Construct(CMinigame3_5* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame3_5.png");
        return minigame;
    }

    // ---- Shared by the five ----

    // The top row (MinigameParts.cs): back +36, sound +40, start/next +48, help +44, the fifth +52 (kept).
    private static readonly int[] LiesTopRowButtons = { 36, 40, 48, 44, 52 };

    /// <summary>An image that the teardown keeps: made only while its slot is empty.</summary>
    private static void LiesKeep(byte* m, int offset, string name)
    {
        if (*(int*)(m + offset) == 0)
        {
            *(int*)(m + offset) = (int)LoadImage(name + ".png");
        }
    }

    /// <summary>The background, the top row of buttons (+52 kept), a new reward scene; built.</summary>
    private static void LiesBuildCommon(byte* m)
    {
        *(int*)(m + 32) = (int)LoadImage("lies_background.png");
        TopRowBuild(m, LiesTopRowButtons, true);
        *(int*)(m + 56) = (int)RewardSceneConstruct((CRewardScene*)@new(60), (CModel*)*(int*)(m + 4));
        // Each play's random order comes from the time.
        srand((uint)time(null));
        *(m + 12) = 0;
    }

    /// <summary>Picks count different numbers of 0 to range-1 in a random order.</summary>
    private static void LiesPick(int* order, int count, int range)
    {
        int* all = stackalloc int[range];
        for (int i = 0; i < range; i++)
        {
            all[i] = i;
        }
        for (int i = 0; i < count; i++)
        {
            int j = i + rand() % (range - i);
            order[i] = all[j];
            all[j] = all[i];
        }
    }

    private static int LiesCount(byte* flags, int count)
    {
        int set = 0;
        for (int i = 0; i < count; i++)
        {
            set += flags[i];
        }
        return set;
    }

    /// <summary>
    /// A click on the top row: back to the sub menu, sound in play, help from the intro or play to
    /// the help page and back to play; the fifth button takes the click and does nothing.
    /// True when a button took the click.
    /// </summary>
    private static bool LiesTopRow(byte* m, CPoint point)
    {
        var model = (CModel*)*(int*)(m + 4);
        int state = *(int*)(m + 24);
        switch (TopRowHit(m, LiesTopRowButtons, 1 << TopRowBack | 1 << TopRowFifth | (state == 1 ? 1 << TopRowSound : 0) | (state <= 2 ? 1 << TopRowHelp : 0), point))
        {
            case TopRowBack:
                ModelLeaveMinigame(model);
                return true;
            case TopRowSound:
                ModelToggleMute(model);
                return true;
            case TopRowHelp:
                *(int*)(m + 24) = state == 2 ? 1 : 2;
                return true;
            case TopRowFifth:
                return true;
        }
        return false;
    }

    private static void LiesHandOver(byte* m, int image, CPoint point)
    {
        if (ClickableImageHitTest(image, point))
        {
            ModelSetCursor(*(int*)(m + 4), CursorState.Hand);
        }
    }

    /// <summary>The top row's places and the title at (w/2, 64), as the draws of
    /// Shutdown8to9AndLies1to2.cs and Lies2to5RewardsAndModel.cs set them.</summary>
    private static void LiesPlaceTop(byte* m, int title, int w)
    {
        SetImageScale(title, 2f);
        SetImagePosition(title, w / 2, 64);
        TopRowPlace(m, LiesTopRowButtons, w);
    }

    /// <summary>A page over the dimmed screen (intro, help): its picture in the middle, start/next, title.</summary>
    private static void LiesDrawPage(byte* m, int picture, int title, int w, int h)
    {
        ModelDimScreen(*(int*)(m + 4), w, h);
        SetImagePosition(picture, w / 2, h / 2);
        DrawImage(picture);
        CustomButtonDraw(*(int*)(m + 48));
        DrawImage(title);
    }

    // ---- Shared by 3_1 and 3_2: +60 the stamp on what was missed, +64..+76 the four pictures
    // of the intro and the help (a click on one, or on +80, starts as +48 does), +80 the help's
    // centre picture, +84..+112 the eight pictures and +116..+144 their copies. ----

    private static void LiesBuildPictures(byte* m, string game, string[] pictures, string[] copies)
    {
        *(int*)(m + 60) = (int)LoadImage(game + "_stamp.png");
        for (int i = 0; i < 4; i++)
        {
            *(int*)(m + 64 + i * 4) = (int)LoadImage(game + "_step" + i + ".png");
        }
        *(int*)(m + 80) = (int)LoadImage(game + "_help_centre.png");
        for (int i = 0; i < 8; i++)
        {
            *(int*)(m + 84 + i * 4) = (int)LoadImage(pictures[i] + ".png");
            *(int*)(m + 116 + i * 4) = (int)LoadImage(copies[i] + ".png");
        }
    }

    private static bool LiesStartHit(byte* m, CPoint point)
    {
        bool hit = CustomButtonHitTest(*(int*)(m + 48), point) || ClickableImageHitTest(*(int*)(m + 80), point);
        for (int i = 0; i < 4; i++)
        {
            hit |= ClickableImageHitTest(*(int*)(m + 64 + i * 4), point);
        }
        return hit;
    }

    /// <summary>States 0, 2, 3 and 4 of 3_1 and 3_2: start or go on, results to reward (the points: the eight flags at flagsOffset), reward scene.</summary>
    private static void LiesPicturesClick(byte* m, CPoint point, int level, int flagsOffset)
    {
        switch (*(int*)(m + 24))
        {
            case 0:
            case 2:
                if (LiesStartHit(m, point))
                {
                    *(int*)(m + 24) = 1;
                }
                break;
            case 3:
                if (CustomButtonHitTest(*(int*)(m + 48), point))
                {
                    MinigameEnd(m, 24, 56, 2, level, LiesCount(m + flagsOffset, 8));
                }
                break;
            case 4:
                RewardSceneOnMouseUp((CRewardScene*)*(int*)(m + 56), point);
                break;
        }
    }

    /// <summary>To the results: the stamps pop in, shrinking to scale 2 (Minigame3_1DrawResults, Minigame3_2DrawResults).</summary>
    private static void LiesToResults(byte* m)
    {
        SetImageScale(*(int*)(m + 60), 6f);
        *(int*)(m + 24) = 3;
    }

    // ---- CMinigame3_1, cursor offset: the eight pictures scroll past (Minigame3_1Draw); the copy of the one
    // to catch (+420) shows below them; one click a round, on the strip: the right picture is
    // caught (its byte at +168 set), any other is that round lost. Eight rounds (+164 the round,
    // +176..+204 their random order), then the results (Minigame3_1DrawResults: stamps on the pictures missed), 8
    // points at most. +28 the label over the copy, +148 the help text, +152 the title. ----

    internal static void Minigame3_1Build(CMinigame3_1* minigame)
    {
        var m = (byte*)minigame;
        LiesBuildCommon(m);
        var pictures = new string[8];
        var copies = new string[8];
        for (int i = 0; i < 8; i++)
        {
            pictures[i] = "3_1_picture" + i;
            copies[i] = "3_1_copy" + i;
            m[168 + i] = 0;
        }
        LiesBuildPictures(m, "3_1", pictures, copies);
        LiesKeep(m, 28, "3_1_label");
        LiesKeep(m, 148, "3_1_help");
        LiesKeep(m, 152, "3_1_title");
        LiesPick((int*)(m + 176), 8, 8);
        *(int*)(m + 164) = 0;
        *(int*)(m + 420) = *(int*)(m + 176);
    }

    /// <summary>
    /// Places what Minigame3_1Draw does not: the label, the help's pictures; the stamp's scale, and the strip's
    /// pictures' scale, as Minigame3_1Draw spaces them (w/1358).
    /// </summary>
    internal static void Minigame3_1Layout(CMinigame3_1* minigame, int w, int h)
    {
        var m = (byte*)minigame;
        for (int i = 0; i < 8; i++)
        {
            SetImageScale(*(int*)(m + 84 + i * 4), w / 1358f);
        }
        SetImagePosition(*(int*)(m + 28), w / 2, h / 2 + 75);
        SetImagePosition(*(int*)(m + 80), w / 2, h / 2);
        SetImagePosition(*(int*)(m + 148), w / 2, h * 3 / 4);
        SetImageScale(*(int*)(m + 60), 2f);
    }

    private static void Minigame3_1OnMouseUp(byte* m, CPoint point)
    {
        if (m[12] != 0 || LiesTopRow(m, point))
        {
            return;
        }
        if (*(int*)(m + 24) != 1)
        {
            LiesPicturesClick(m, point, 0, 168);
            return;
        }
        for (int i = 0; i < 8; i++)
        {
            if (ClickableImageHitTest(*(int*)(m + 84 + i * 4), point))
            {
                if (i == *(int*)(m + 420))
                {
                    m[168 + i] = 1;
                }
                int round = ++*(int*)(m + 164);
                if (round == 8)
                {
                    LiesToResults(m);
                }
                else
                {
                    *(int*)(m + 420) = *(int*)(m + 176 + round * 4);
                }
                return;
            }
        }
    }

    internal static void Minigame3_1ControllerOnMouseMove(CMinigame3_1Controller* controller, CPoint point) => Minigame3_1OnMouseMove((int*)ControlledMinigame(controller, 0), point);
    internal static void Minigame3_1ControllerOnMouseUp(CMinigame3_1Controller* controller, CPoint point) => Minigame3_1OnMouseUp(ControlledMinigame(controller, 0), point);
    internal static void Minigame3_1ControllerOnMouseDown(CMinigame3_1Controller* controller, CPoint point) => Minigame3_1OnMouseDown((int*)ControlledMinigame(controller, 0), point);

    // ---- CMinigame3_2, caps lock off: the eight cards come one by one (+176) to (w/2, h/4)
    // (+184 3); pressed (Minigame3_2OnMouseDown, +184 2) a card follows the mouse and is let go on one of the two
    // boxes, +148 "caps lock on" (upper-case cards) or +152 "caps lock off": the box of its kind
    // (+196..+203, 0 the first) sorts it right (its byte at +188 set); let go elsewhere it goes
    // back. Then the results (Minigame3_2DrawResults), 8 points at most. +28 a label between the boxes, +156 the
    // caps lock light, +160 the help text, +164 the title. ----

    internal static void Minigame3_2Build(CMinigame3_2* minigame)
    {
        var m = (byte*)minigame;
        LiesBuildCommon(m);
        var pictures = new string[8];
        for (int i = 0; i < 8; i++)
        {
            m[196 + i] = (byte)(rand() & 1);
            m[188 + i] = 0;
            pictures[i] = m[196 + i] == 0 ? "3_2_upper" : "3_2_lower";
        }
        LiesBuildPictures(m, "3_2", pictures, pictures);
        *(int*)(m + 148) = (int)LoadImage("3_2_on.png");
        *(int*)(m + 152) = (int)LoadImage("3_2_off.png");
        *(int*)(m + 156) = (int)LoadImage("3_2_light.png");
        LiesKeep(m, 28, "3_2_label");
        LiesKeep(m, 160, "3_2_help");
        LiesKeep(m, 164, "3_2_title");
        SetImagePosition(*(int*)(m + 28), *(int*)(m + 16) / 2, *(int*)(m + 20) / 2);
        *(int*)(m + 176) = 0;
        *(int*)(m + 184) = 3;
    }

    private static void Minigame3_2OnMouseMove(byte* m, CPoint point)
    {
        if (m[12] != 0)
        {
            return;
        }
        int state = *(int*)(m + 24), card = *(int*)(m + 84 + *(int*)(m + 176) * 4);
        if (state == 1 && *(int*)(m + 184) == 2)
        {
            SetImagePosition(card, point.x, point.y);
        }
        if (TopRowHover(m, LiesTopRowButtons, TopRowAll, point))
        {
            return;
        }
        switch (state)
        {
            case 0:
            case 2:
                for (int offset = 64; offset <= 80; offset += 4)
                {
                    LiesHandOver(m, *(int*)(m + offset), point);
                }
                break;
            case 1:
                LiesHandOver(m, card, point);
                break;
            case 4:
                RewardSceneOnMouseMove(*(int*)(m + 56), point);
                break;
        }
    }

    private static void Minigame3_2OnMouseUp(byte* m, CPoint point)
    {
        if (m[12] != 0)
        {
            return;
        }
        if (*(int*)(m + 24) == 1 && *(int*)(m + 184) == 2)
        {
            *(int*)(m + 184) = 3;
            int box = ClickableImageHitTest(*(int*)(m + 148), point) ? 0 : ClickableImageHitTest(*(int*)(m + 152), point) ? 1 : -1;
            if (box >= 0)
            {
                int card = *(int*)(m + 176);
                if (box == m[196 + card])
                {
                    m[188 + card] = 1;
                }
                if (++*(int*)(m + 176) == 8)
                {
                    LiesToResults(m);
                }
            }
            return;
        }
        if (!LiesTopRow(m, point) && *(int*)(m + 24) != 1)
        {
            LiesPicturesClick(m, point, 1, 188);
        }
    }

    internal static void Minigame3_2ControllerOnMouseMove(CMinigame3_2Controller* controller, CPoint point) => Minigame3_2OnMouseMove(ControlledMinigame(controller, 1), point);
    internal static void Minigame3_2ControllerOnMouseUp(CMinigame3_2Controller* controller, CPoint point) => Minigame3_2OnMouseUp(ControlledMinigame(controller, 1), point);
    internal static void Minigame3_2ControllerOnMouseDown(CMinigame3_2Controller* controller, CPoint point) => Minigame3_2OnMouseDown((int*)ControlledMinigame(controller, 1), point);

    // ---- CMinigame3_3, cursor movement: fifteen cards (+64..+120), each of one of three kinds
    // (+196..+252); eight of them (+256..+284) come one by one (+160) to (w/2, h/4) (+152 5);
    // pressed (Minigame3_3OnMouseDown, +152 3) a card follows the mouse and is let go on one of the three boxes
    // (+124, +128, +132): the box is the answer (+164..+192), right when it is the card's kind
    // (+156 counts them). Then the results (Minigame3_3DrawResults: stamps on the right ones), 8 points at most.
    // +136 the title, +140 the intro, +144 the help. ----

    private static void Minigame3_3Build(byte* m)
    {
        LiesBuildCommon(m);
        *(int*)(m + 60) = (int)LoadImage("3_3_stamp.png");
        for (int i = 0; i < 15; i++)
        {
            *(int*)(m + 64 + i * 4) = (int)LoadImage("3_3_card" + i % 3 + ".png");
            *(int*)(m + 196 + i * 4) = i % 3;
        }
        for (int i = 0; i < 3; i++)
        {
            *(int*)(m + 124 + i * 4) = (int)LoadImage("3_3_box" + i + ".png");
        }
        *(int*)(m + 136) = (int)LoadImage("3_3_title.png");
        *(int*)(m + 140) = (int)LoadImage("3_3_intro.png");
        *(int*)(m + 144) = (int)LoadImage("3_3_help.png");
        LiesPick((int*)(m + 256), 8, 15);
        *(int*)(m + 152) = 5;
        *(int*)(m + 156) = 0;
        *(int*)(m + 160) = 0;
    }

    /// <summary>The current card's slot value (its image).</summary>
    private static int Minigame3_3Card(byte* m)
    {
        return *(int*)(m + 64 + *(int*)(m + 256 + *(int*)(m + 160) * 4) * 4);
    }

    internal static void Minigame3_3Draw(CMinigame3_3* minigame, int w, int h)
    {
        var m = (byte*)minigame;
        *(int*)(m + 16) = w;
        *(int*)(m + 20) = h;
        if (m[12] != 0)
        {
            Minigame3_3Build(m);
            SetImageScale(*(int*)(m + 60), 2f);
        }
        DrawImageStretched(*(int*)(m + 32), w, h);
        LiesPlaceTop(m, *(int*)(m + 136), w);
        switch (*(int*)(m + 24))
        {
            case 0:
                LiesDrawPage(m, *(int*)(m + 140), *(int*)(m + 136), w, h);
                break;
            case 1:
                for (int i = 0; i < 3; i++)
                {
                    SetImagePosition(*(int*)(m + 124 + i * 4), w * (i + 1) / 4, h * 3 / 4);
                    DrawImage(*(int*)(m + 124 + i * 4));
                }
                // The card waits at its place until pressed; then the mouse moves it.
                if (*(int*)(m + 152) == 5)
                {
                    SetImagePosition(Minigame3_3Card(m), w / 2, h / 4);
                }
                DrawImage(Minigame3_3Card(m));
                DrawImage(*(int*)(m + 136));
                CustomButtonDraw(*(int*)(m + 36));
                CustomButtonDraw(*(int*)(m + 40));
                CustomButtonDraw(*(int*)(m + 44));
                break;
            case 2:
                LiesDrawPage(m, *(int*)(m + 144), *(int*)(m + 136), w, h);
                break;
            case 3:
                CustomButtonDraw(*(int*)(m + 48));
                Minigame3_3DrawResults(minigame, w, h);
                DrawImage(*(int*)(m + 136));
                break;
            case 4:
                RewardSceneSetMaxPoints(*(int*)(m + 56), 8);
                RewardSceneDraw(*(int*)(m + 56), w, h);
                break;
        }
        CustomButtonDraw(*(int*)(m + 52));
        CustomButtonDraw(*(int*)(m + 36));
        CustomButtonDraw(*(int*)(m + 44));
    }

    private static void Minigame3_3OnMouseMove(byte* m, CPoint point)
    {
        if (m[12] != 0)
        {
            return;
        }
        int state = *(int*)(m + 24);
        if (state == 1 && *(int*)(m + 152) == 3)
        {
            SetImagePosition(Minigame3_3Card(m), point.x, point.y);
        }
        if (!TopRowHover(m, LiesTopRowButtons, TopRowAll, point))
        {
            if (state == 1)
            {
                LiesHandOver(m, Minigame3_3Card(m), point);
            }
            else if (state == 4)
            {
                RewardSceneOnMouseMove(*(int*)(m + 56), point);
            }
        }
    }

    private static void Minigame3_3OnMouseUp(byte* m, CPoint point)
    {
        if (m[12] != 0)
        {
            return;
        }
        int state = *(int*)(m + 24);
        if (state == 1 && *(int*)(m + 152) == 3)
        {
            *(int*)(m + 152) = 5;
            for (int box = 0; box < 3; box++)
            {
                if (ClickableImageHitTest(*(int*)(m + 124 + box * 4), point))
                {
                    int position = *(int*)(m + 160);
                    *(int*)(m + 164 + position * 4) = box;
                    if (box == *(int*)(m + 196 + *(int*)(m + 256 + position * 4) * 4))
                    {
                        *(int*)(m + 156) += 1;
                    }
                    if (++*(int*)(m + 160) == 8)
                    {
                        LiesToResults(m);
                    }
                    break;
                }
            }
            return;
        }
        if (LiesTopRow(m, point))
        {
            return;
        }
        if ((state == 0 || state == 2) && CustomButtonHitTest(*(int*)(m + 48), point))
        {
            *(int*)(m + 24) = 1;
        }
        else if (state == 3 && CustomButtonHitTest(*(int*)(m + 48), point))
        {
            MinigameEnd(m, 24, 56, 2, 2, *(int*)(m + 156));
        }
        else if (state == 4)
        {
            RewardSceneOnMouseUp((CRewardScene*)*(int*)(m + 56), point);
        }
    }

    internal static void Minigame3_3ControllerOnMouseMove(CMinigame3_3Controller* controller, CPoint point) => Minigame3_3OnMouseMove(ControlledMinigame(controller, 2), point);
    internal static void Minigame3_3ControllerOnMouseUp(CMinigame3_3Controller* controller, CPoint point) => Minigame3_3OnMouseUp(ControlledMinigame(controller, 2), point);
    internal static void Minigame3_3ControllerOnMouseDown(CMinigame3_3Controller* controller, CPoint point) => Minigame3_3OnMouseDown((CMinigame3_3*)ControlledMinigame(controller, 2), point);

    // ---- CMinigame3_4, BSOD never date: a memory game. Twelve faces (+72..+116, the slots 2k
    // and 2k+1 a pair); eight places (Minigame3_4DrawCards's grid) hold four random pairs (+240..+268); +60, the
    // card's back, covers a place until its byte (+272..+279) is set. Two cards a try: a pair
    // stays face up, two others turn back at the next click. Eight tries (+288 used, a mark +140
    // for each one left); when all four pairs are found or no try is left, every card shows
    // (state 3, +136 the end picture). 2 points a pair. +280/+284 the places turned in this try
    // (-1 none), +292 the pairs found, +296 what the last try gave (1 a pair +128, 2 none +132);
    // +68 the intro, +120 the title, +124 the help. ----

    private static void Minigame3_4Build(byte* m)
    {
        LiesBuildCommon(m);
        *(int*)(m + 60) = (int)LoadImage("3_4_back.png");
        *(int*)(m + 68) = (int)LoadImage("3_4_intro.png");
        for (int i = 0; i < 12; i++)
        {
            *(int*)(m + 72 + i * 4) = (int)LoadImage("3_4_face" + i / 2 + ".png");
        }
        string[] names = { "3_4_title", "3_4_help", "3_4_pair", "3_4_no_pair", "3_4_end", "3_4_try" };
        for (int i = 0; i < 6; i++)
        {
            *(int*)(m + 120 + i * 4) = (int)LoadImage(names[i] + ".png");
        }
        int* pairs = stackalloc int[4];
        int* places = stackalloc int[8];
        LiesPick(pairs, 4, 6);
        LiesPick(places, 8, 8);
        for (int i = 0; i < 8; i++)
        {
            *(int*)(m + 240 + i * 4) = pairs[places[i] / 2] * 2 + places[i] % 2;
            m[272 + i] = 0;
        }
        *(int*)(m + 280) = -1;
        *(int*)(m + 284) = -1;
        *(int*)(m + 288) = 0;
        *(int*)(m + 292) = 0;
        *(int*)(m + 296) = 0;
    }

    internal static void Minigame3_4Draw(CMinigame3_4* minigame, int w, int h)
    {
        var m = (byte*)minigame;
        *(int*)(m + 16) = w;
        *(int*)(m + 20) = h;
        if (m[12] != 0)
        {
            Minigame3_4Build(m);
            SetImageScale(*(int*)(m + 60), 2f);
        }
        DrawImageStretched(*(int*)(m + 32), w, h);
        LiesPlaceTop(m, *(int*)(m + 120), w);
        switch (*(int*)(m + 24))
        {
            case 0:
                LiesDrawPage(m, *(int*)(m + 68), *(int*)(m + 120), w, h);
                break;
            case 1:
                Minigame3_4DrawCards(minigame, w, h);
                for (int i = *(int*)(m + 288); i < 8; i++)
                {
                    SetImagePosition(*(int*)(m + 140), w / 2 - 105 + i * 30, h - 60);
                    DrawImage(*(int*)(m + 140));
                }
                if (*(int*)(m + 296) != 0)
                {
                    int message = *(int*)(m + 124 + *(int*)(m + 296) * 4);
                    SetImagePosition(message, w / 2, (int)(h * 0.46));
                    DrawImage(message);
                }
                DrawImage(*(int*)(m + 120));
                CustomButtonDraw(*(int*)(m + 36));
                CustomButtonDraw(*(int*)(m + 40));
                CustomButtonDraw(*(int*)(m + 44));
                break;
            case 2:
                LiesDrawPage(m, *(int*)(m + 124), *(int*)(m + 120), w, h);
                break;
            case 3:
                Minigame3_4DrawCards(minigame, w, h);
                SetImagePosition(*(int*)(m + 136), w / 2, (int)(h * 0.46));
                DrawImage(*(int*)(m + 136));
                CustomButtonDraw(*(int*)(m + 48));
                DrawImage(*(int*)(m + 120));
                break;
            case 4:
                RewardSceneSetMaxPoints(*(int*)(m + 56), 8);
                RewardSceneDraw(*(int*)(m + 56), w, h);
                break;
        }
        CustomButtonDraw(*(int*)(m + 52));
        CustomButtonDraw(*(int*)(m + 36));
        CustomButtonDraw(*(int*)(m + 44));
    }

    /// <summary>The face-down place under the point, or -1.</summary>
    private static int Minigame3_4Place(byte* m, CPoint point)
    {
        for (int i = 0; i < 8; i++)
        {
            if (m[272 + i] == 0 && ClickableImageHitTest(*(int*)(m + 72 + *(int*)(m + 240 + i * 4) * 4), point))
            {
                return i;
            }
        }
        return -1;
    }

    private static void Minigame3_4OnMouseMove(byte* m, CPoint point)
    {
        if (m[12] != 0 || TopRowHover(m, LiesTopRowButtons, TopRowAll, point))
        {
            return;
        }
        if (*(int*)(m + 24) == 1 && Minigame3_4Place(m, point) >= 0)
        {
            ModelSetCursor(*(int*)(m + 4), CursorState.Hand);
        }
        else if (*(int*)(m + 24) == 4)
        {
            RewardSceneOnMouseMove(*(int*)(m + 56), point);
        }
    }

    private static void Minigame3_4OnMouseUp(byte* m, CPoint point)
    {
        if (m[12] != 0 || LiesTopRow(m, point))
        {
            return;
        }
        int state = *(int*)(m + 24);
        if ((state == 0 || state == 2) && CustomButtonHitTest(*(int*)(m + 48), point))
        {
            *(int*)(m + 24) = 1;
        }
        else if (state == 3 && CustomButtonHitTest(*(int*)(m + 48), point))
        {
            MinigameEnd(m, 24, 56, 2, 3, *(int*)(m + 292) * 2);
        }
        else if (state == 4)
        {
            RewardSceneOnMouseUp((CRewardScene*)*(int*)(m + 56), point);
        }
        else if (state == 1)
        {
            int* first = (int*)(m + 280), second = (int*)(m + 284);
            // Two cards of the last try that were no pair turn back.
            if (*second >= 0)
            {
                m[272 + *first] = 0;
                m[272 + *second] = 0;
                *first = *second = -1;
                *(int*)(m + 296) = 0;
                SetImageScale(*(int*)(m + 60), 3f);
            }
            int place = Minigame3_4Place(m, point);
            if (place < 0)
            {
                return;
            }
            m[272 + place] = 1;
            *(int*)(m + 296) = 0;
            if (*first < 0)
            {
                *first = place;
                return;
            }
            *(int*)(m + 288) += 1;
            if (*(int*)(m + 240 + *first * 4) / 2 == *(int*)(m + 240 + place * 4) / 2)
            {
                *(int*)(m + 292) += 1;
                *(int*)(m + 296) = 1;
                *first = -1;
            }
            else
            {
                *second = place;
                *(int*)(m + 296) = 2;
            }
            if (*(int*)(m + 292) == 4 || *(int*)(m + 288) == 8)
            {
                for (int i = 0; i < 8; i++)
                {
                    m[272 + i] = 1;
                }
                *(int*)(m + 24) = 3;
            }
        }
    }

    internal static void Minigame3_4ControllerOnMouseMove(CMinigame3_4Controller* controller, CPoint point) => Minigame3_4OnMouseMove(ControlledMinigame(controller, 3), point);
    internal static void Minigame3_4ControllerOnMouseUp(CMinigame3_4Controller* controller, CPoint point) => Minigame3_4OnMouseUp(ControlledMinigame(controller, 3), point);
    internal static void Minigame3_4ControllerOnMouseDown(CMinigame3_4Controller* controller, CPoint point) => Minigame3_4OnMouseDown((CMinigame3_4*)ControlledMinigame(controller, 3), point);

    // ---- CMinigame3_5, Windows sound: five rounds (+160); a round shows what happened (+72 +
    // 4r) and two sounds (+92 + 8r the right one, +96 + 8r another; +140 + 4r puts either on
    // top). A click on one gives the round (+164 + r set when right). Then the results (Minigame3_5DrawResults:
    // each round's picture with +60 right or +68 wrong), 5 points at most. +28 a label, +64 the
    // intro, +132 the help, +136 the title. ----

    internal static void Minigame3_5Build(CMinigame3_5* minigame)
    {
        var m = (byte*)minigame;
        LiesBuildCommon(m);
        *(int*)(m + 60) = (int)LoadImage("3_5_right.png");
        *(int*)(m + 64) = (int)LoadImage("3_5_intro.png");
        *(int*)(m + 68) = (int)LoadImage("3_5_wrong.png");
        for (int round = 0; round < 5; round++)
        {
            *(int*)(m + 72 + round * 4) = (int)LoadImage("3_5_event" + round + ".png");
            *(int*)(m + 92 + round * 8) = (int)LoadImage("3_5_sound" + round + ".png");
            *(int*)(m + 96 + round * 8) = (int)LoadImage("3_5_sound" + (round + 1) % 5 + ".png");
            *(int*)(m + 140 + round * 4) = rand() & 1;
            m[164 + round] = 0;
        }
        *(int*)(m + 132) = (int)LoadImage("3_5_help.png");
        LiesKeep(m, 136, "3_5_title");
        LiesKeep(m, 28, "3_5_label");
        *(int*)(m + 160) = 0;
    }

    /// <summary>Places the label, and every round's sounds where Minigame3_5Draw puts the current round's.</summary>
    internal static void Minigame3_5Layout(CMinigame3_5* minigame, int w, int h)
    {
        var m = (byte*)minigame;
        SetImagePosition(*(int*)(m + 28), w / 2, h - 60);
        for (int round = 0; round < 5; round++)
        {
            int top = *(int*)(m + 140 + round * 4);
            SetImagePosition(*(int*)(m + 92 + (round * 2 + top) * 4), h * 50 / 850 + w / 2, h / 2 - h * 230 / 850);
            SetImagePosition(*(int*)(m + 92 + (round * 2 + 1 - top) * 4), h * 50 / 850 + w / 2, h / 2 + h * 220 / 850);
        }
    }

    /// <summary>The results (state 3): each round's picture in a row, its mark below.</summary>
    internal static void Minigame3_5DrawResults(CMinigame3_5* minigame, int w, int h)
    {
        var m = (byte*)minigame;
        for (int round = 0; round < 5; round++)
        {
            int x = w * (round + 1) / 6, item = *(int*)(m + 72 + round * 4), mark = *(int*)(m + (m[164 + round] != 0 ? 60 : 68));
            SetImageScale(item, 0.8f);
            SetImagePosition(item, x, h / 2);
            DrawImage(item);
            SetImagePosition(mark, x, h / 2 + 110);
            DrawImage(mark);
        }
        DrawImage(*(int*)(m + 136));
    }

    private static void Minigame3_5OnMouseUp(byte* m, CPoint point)
    {
        if (m[12] != 0 || LiesTopRow(m, point))
        {
            return;
        }
        int state = *(int*)(m + 24), round = *(int*)(m + 160);
        if ((state == 0 || state == 2) && CustomButtonHitTest(*(int*)(m + 48), point))
        {
            *(int*)(m + 24) = 1;
        }
        else if (state == 1 && (ClickableImageHitTest(*(int*)(m + 92 + round * 8), point) || ClickableImageHitTest(*(int*)(m + 96 + round * 8), point)))
        {
            m[164 + round] = (byte)(ClickableImageHitTest(*(int*)(m + 92 + round * 8), point) ? 1 : 0);
            if (++*(int*)(m + 160) == 5)
            {
                *(int*)(m + 24) = 3;
            }
        }
        else if (state == 3 && CustomButtonHitTest(*(int*)(m + 48), point))
        {
            RewardSceneSetMaxPoints(*(int*)(m + 56), 5);
            MinigameEnd(m, 24, 56, 2, 4, LiesCount(m + 164, 5));
        }
        else if (state == 4)
        {
            RewardSceneOnMouseUp((CRewardScene*)*(int*)(m + 56), point);
        }
    }

    internal static void Minigame3_5ControllerOnMouseMove(CMinigame3_5Controller* controller, CPoint point) => Minigame3_5OnMouseMove((CMinigame3_5*)ControlledMinigame(controller, 4), point);
    internal static void Minigame3_5ControllerOnMouseUp(CMinigame3_5Controller* controller, CPoint point) => Minigame3_5OnMouseUp(ControlledMinigame(controller, 4), point);
    internal static void Minigame3_5ControllerOnMouseDown(CMinigame3_5Controller* controller, CPoint point) => Minigame3_5OnMouseDown((CMinigame3_5*)ControlledMinigame(controller, 4), point);
}
