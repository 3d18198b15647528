// Hardware minigames 1_1 to 1_4 (crosshairs, cable unplugging, floppy disk insertion, trashing disk).
using System;

internal unsafe partial class Module1
{
    // These four use the hardware minigames' common parts in MinigamesHardware5to8.cs (HwBuild,
    // HwBeginDraw, HwEndDraw, HwMove, HwClick, ...) and MinigameParts.cs: state +24 (0 intro, 1 play, 2 failed,
    // 3 done, 4 reward scene), the top row (back, sound, start/next, help, the fifth) placed as
    // the other minigames' draws place theirs, +32 background and +36 the box of the intro and help.
    // They act on the release, as the empty onMouseDown of 2_2, 2_5 and 2_8 implies; 1_4, the only
    // one that gets moves, also picks its icons up on the press.

    /// <summary>CMinigame1_1::CMinigame1_1.</summary>
    internal static CMinigame1_1* Minigame1_1Construct(CMinigame1_1* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame1_1.png");
        return minigame;
    }

    /// <summary>
    /// CMinigame1_2::CMinigame1_2: as 1_1, and the first of its seven menus (+84), which lives as
    /// long as the minigame: its teardown (Minigame1_2Teardown) frees the other six only, its hover (Minigame1_2OnMouseMove) reads it.
    /// </summary>
    internal static CMinigame1_2* Minigame1_2Construct(CMinigame1_2* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame1_2.png");
        *(int*)((byte*)minigame + 84) = Minigame1_2or3Menu(model, 0);
        return minigame;
    }

    /// <summary>CMinigame1_3::CMinigame1_3: as 1_2 (Minigame1_3Teardown frees what Minigame1_2Teardown frees).</summary>
    internal static CMinigame1_3* Minigame1_3Construct(CMinigame1_3* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame1_3.png");
        *(int*)((byte*)minigame + 84) = Minigame1_2or3Menu(model, 1);
        return minigame;
    }

    /// <summary>CMinigame1_4::CMinigame1_4.</summary>
    internal static CMinigame1_4* Minigame1_4Construct(CMinigame1_4* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "minigame1_4.png");
        return minigame;
    }

    /// <summary>The line under the panel, in white: the progress in play, the result (and Next) at the end.</summary>
    private static void Hw1to4Status(byte* game, int w, int h, string play, string failed, string done)
    {
        int state = *(int*)(game + 24);
        MinigameText(game, w / 2 - 350, h / 2 + 320, state == 1 ? play : (state == 2 ? failed : done) + " Press Next.", 1f);
    }

    /// <summary>A fade's start: alpha and hold counter back to 0.</summary>
    private static void Hw1to4Flash(byte* game, int alpha)
    {
        *(float*)(game + alpha) = 0f;
        *(int*)(game + alpha + 4) = 0;
    }

    // ---- CMinigame1_1, crosshairs: the crosshairs stands on one of ten targets; click it, ten
    // times, as it jumps on; a click elsewhere on the panel is a miss. +28 hits, +32 background,
    // +36 box, +40 panel, +44 a hit's flash (faded by Minigame1_1DrawFade), +48 back, +52 sound, +56 help, +60
    // start/next, +64 fifth, +68 crosshairs, +72 reward scene, +76 the ten targets, +160/+164
    // the fade, +168 misses, +172 help shown.
    private static readonly int[] Game1_1 = { 48, 52, 60, 56, 64, 172, 72, 0, 10 };
    private static readonly string[] Intro1_1 = { "A crosshairs appears on the screen: click on it.", "After each hit it jumps somewhere else, ten times.", "A click beside it is a miss: each miss costs a point.", "Press Start." };
    // The targets from the panel's centre, in the order the crosshairs visits them.
    private static readonly int[] TargetX1_1 = { -250, 140, -60, 260, -200, 40, 300, -120, 110, -320 };
    private static readonly int[] TargetY1_1 = { -180, -40, 150, 170, 40, -200, -130, -60, 90, 200 };

    private static void Minigame1_1Build(byte* game)
    {
        HwBuild(game, Game1_1, 32, 36);
        *(int*)(game + 40) = (int)LoadImage("minigame1_1_panel.png");
        *(int*)(game + 44) = (int)LoadImage("minigame1_1_hit.png");
        *(int*)(game + 68) = LoadCrosshairs("hw1to4_crosshairs.png");
        *(int*)(game + 28) = 0;
        *(int*)(game + 168) = 0;
        Hw1to4Flash(game, 160);
    }

    internal static void Minigame1_1Draw(CMinigame1_1* minigame, int w, int h)
    {
        byte* game = (byte*)minigame;
        if (game[12] != 0)
        {
            Minigame1_1Build(game);
        }
        HwBeginDraw(game, w, h, Game1_1, 32);
        var targets = (CPoint*)(game + 76);
        for (int i = 0; i < 10; i++)
        {
            targets[i].x = w / 2 + TargetX1_1[i];
            targets[i].y = h / 2 + 40 + TargetY1_1[i];
        }
        int state = *(int*)(game + 24), hits = *(int*)(game + 28), misses = *(int*)(game + 168);
        if (state == 1 || state == 3)
        {
            SetImagePosition(ImageAt(game, 40), w / 2, h / 2 + 40);
            DrawImage(ImageAt(game, 40));
            if (state == 1)
            {
                var icon = (CCrosshairsIcon*)*(int*)(game + 68);
                CrosshairsIconSetPosition(icon, targets[hits].x, targets[hits].y);
                CrosshairsIconDraw(icon);
            }
            if (hits > 0)
            {
                SetImagePosition(ImageAt(game, 44), w / 2, 115);
                Minigame1_1DrawFade(minigame, ImageAt(game, 44), 20);
            }
            Hw1to4Status(game, w, h, "Hits: " + hits + " of 10. Misses: " + misses + ".", "", "All ten hit. Misses: " + misses + ".");
        }
        HwEndDraw(game, w, h, Game1_1, 36, Intro1_1);
    }

    /// <summary>A point on a target: within the crosshairs' 48-pixel square around it.</summary>
    internal static bool Minigame1_1HitTest(CMinigame1_1* minigame, CPoint target, CPoint point) => Near(point, target, 24, 24);

    /// <summary>The release: the top row; in play a hit moves the crosshairs on and flashes (ten: done), a click elsewhere on the panel is a miss.</summary>
    private static void Minigame1_1OnMouseUp(byte* game, CPoint point)
    {
        int hits = *(int*)(game + 28), misses = *(int*)(game + 168);
        if (HwClick(game, point, Game1_1, Math.Max(0, 10 - misses)))
        {
            return;
        }
        if (Minigame1_1HitTest((CMinigame1_1*)game, ((CPoint*)(game + 76))[hits], point))
        {
            *(int*)(game + 28) = hits + 1;
            Hw1to4Flash(game, 160);
            if (hits + 1 == 10)
            {
                *(int*)(game + 24) = 3;
            }
        }
        else if (ClickableImageHitTest(ImageAt(game, 40), point))
        {
            *(int*)(game + 168) = misses + 1;
        }
    }

    internal static void Minigame1_1ControllerOnMouseUp(CMinigame1_1Controller* controller, CPoint point)
    {
        Minigame1_1OnMouseUp(ControlledMinigame(controller, 0), point);
    }

    /// <summary>The press: this minigame acts on the release.</summary>
    internal static void Minigame1_1ControllerOnMouseDown(CMinigame1_1Controller* controller, CPoint point)
    {
    }

    // ---- CMinigame1_2, cable unplugging, and CMinigame1_3, floppy disk insertion (the same
    // fields): seven items, each with its menu; a click on an item (or its menu's title) opens
    // its menu, and the right choice settles the item; a wrong one is a wrong move and clears the
    // menu. +28 wrong moves, +32 background, +36 box, +40 items settled, +44 panel, +48 (1_2) or
    // +52 (1_3) a wrong move's flash (faded by Minigame1_2DrawFade, Minigame1_3DrawFade), +56 back, +60 sound, +64 help, +68
    // start/next, +72 fifth, +76 crosshairs (on each item not settled), +80 reward scene, +84 to
    // +108 the seven menus (in the order of Minigame1_2OnMouseMove), +112 settled flags, +120 help shown, +180 the
    // open menu (-1 none), +184 fourteen points: the items (0-6) and their menus' titles (7-13),
    // +300/+304 the fade.
    private static readonly int[] Game1_2 = { 56, 60, 68, 64, 72, 120, 80, 1, 7 };
    private static readonly int[] Game1_3 = { 56, 60, 68, 64, 72, 120, 80, 2, 7 };
    private static readonly int[] Menus1_2or3 = { 84, 88, 92, 96, 104, 100, 108 };
    private static readonly string[][] Intro1_2or3 =
    {
        new[] { "The computer is moving: unplug its seven cables.", "Click a cable, then choose how its plug comes out:", "screwed plugs (VGA, printer) need their screws undone,", "a network plug its clip pressed. Three wrong moves lose.", "Press Start." },
        new[] { "Put each item where it belongs: click it, then choose.", "Drive A: takes 3.5-inch disks, B: 5.25-inch disks.", "Anything else fits neither. Three wrong moves lose.", "Press Start." },
    };
    private static readonly string[] Titles1_2or3 = { "Unplug it how?", "Where does it go?" };
    private static readonly string[][] Choices1_2or3 =
    {
        new[] { "Pull it straight out", "Undo the screws first", "Press the clip first", "Cut the cable" },
        new[] { "Drive A:", "Drive B:", "No floppy drive" },
    };
    private static readonly string[][] Items1_2or3 =
    {
        new[] { "Monitor (VGA)", "Printer (parallel)", "Network (RJ-45)", "Keyboard (PS/2)", "Mouse (PS/2)", "Speakers (jack)", "Power cable" },
        new[] { "3.5-inch disk, 1.44 MB", "5.25-inch disk, 1.2 MB", "Audio CD", "3.5-inch disk, 720 KB", "5.25-inch disk, 360 KB", "Cassette tape", "8-inch disk" },
    };
    private static readonly int[][] Answers1_2or3 = { new[] { 1, 1, 2, 0, 0, 0, 0 }, new[] { 0, 1, 2, 0, 1, 2, 2 } };
    private static readonly string[][] Status1_2or3 =
    {
        new[] { " cables unplugged", "Three wrong moves: the cables stay in.", "All seven cables are out." },
        new[] { " items in place", "Three wrong moves: a disk is stuck.", "Every item is in its place." },
    };

    /// <summary>A menu of the choices of variant 0 (1_2) or 1 (1_3).</summary>
    private static int Minigame1_2or3Menu(CModel* model, int variant)
    {
        sbyte* text = Text(Titles1_2or3[variant]);
        var menu = DropDownMenuConstruct((CDropDownMenu*)@new(48), model, text, 230);
        delete(text);
        foreach (string choice in Choices1_2or3[variant])
        {
            text = Text(choice);
            DropDownMenuAddItem(menu, text);
            delete(text);
        }
        return (int)menu;
    }

    private static void Minigame1_2or3Build(byte* game, int variant, int flash)
    {
        HwBuild(game, variant == 0 ? Game1_2 : Game1_3, 32, 36);
        *(int*)(game + 44) = (int)LoadImage("hw5to8_panel.png");
        *(int*)(game + flash) = (int)LoadImage("hw1to4_wrong.png");
        *(int*)(game + 76) = LoadCrosshairs("hw1to4_crosshairs.png");
        // Small enough that the pulse keeps within its row.
        CrosshairsIconSetScale((CCrosshairsIcon*)*(int*)(game + 76), 0.6f);
        // The first menu is the constructor's, kept by the teardown: closed, nothing chosen.
        var first = (byte*)*(int*)(game + 84);
        first[16] = 0;
        *(int*)(first + 24) = -1;
        for (int i = 0; i < 7; i++)
        {
            if (i > 0)
            {
                *(int*)(game + Menus1_2or3[i]) = Minigame1_2or3Menu((CModel*)*(int*)(game + 4), variant);
            }
            game[112 + i] = 0;
        }
        *(int*)(game + 180) = -1;
        *(int*)(game + 28) = 0;
        *(int*)(game + 40) = 0;
        Hw1to4Flash(game, 300);
    }

    /// <summary>Seven rows: the item's name, its crosshairs while not settled, its menu (the open one on top).</summary>
    private static void Minigame1_2or3Draw(byte* game, int w, int h, int variant, int flash)
    {
        int[] common = variant == 0 ? Game1_2 : Game1_3;
        if (game[12] != 0)
        {
            Minigame1_2or3Build(game, variant, flash);
        }
        HwBeginDraw(game, w, h, common, 32);
        var points = (CPoint*)(game + 184);
        for (int i = 0; i < 7; i++)
        {
            int y = h / 2 - 100 + 50 * i;
            points[i].x = w / 2 - 110;
            points[i].y = y;
            points[i + 7].x = w / 2 + 135;
            points[i + 7].y = y;
            DropDownMenuSetPosition((CDropDownMenu*)*(int*)(game + Menus1_2or3[i]), w / 2 + 20, y - 12);
        }
        int state = *(int*)(game + 24), open = *(int*)(game + 180), wrong = *(int*)(game + 28);
        if (state >= 1 && state <= 3)
        {
            SetImagePosition(ImageAt(game, 44), w / 2, h / 2 + 40);
            DrawImage(ImageAt(game, 44));
            var icon = (CCrosshairsIcon*)*(int*)(game + 76);
            for (int i = 0; i < 7; i++)
            {
                MinigameText(game, w / 2 - 330, points[i].y + 5, Items1_2or3[variant][i]);
                if (game[112 + i] == 0)
                {
                    CrosshairsIconSetPosition(icon, points[i].x, points[i].y);
                    CrosshairsIconDraw(icon);
                }
            }
            for (int i = 0; i < 8; i++)
            {
                int item = i < 7 ? i : open;
                if (item >= 0 && item < 7 && (i == 7 || i != open))
                {
                    DropDownMenuDraw((CDropDownMenu*)*(int*)(game + Menus1_2or3[item]));
                }
            }
            if (wrong > 0)
            {
                SetImagePosition(ImageAt(game, flash), w / 2, 115);
                if (variant == 0)
                {
                    Minigame1_2DrawFade((CMinigame1_2*)game, ImageAt(game, flash), 20);
                }
                else
                {
                    Minigame1_3DrawFade((CMinigame1_3*)game, ImageAt(game, flash), 20);
                }
            }
            Hw1to4Status(game, w, h, *(int*)(game + 40) + " of 7" + Status1_2or3[variant][0] + ". Wrong moves: " + wrong + " of 3.", Status1_2or3[variant][1], Status1_2or3[variant][2]);
        }
        HwEndDraw(game, w, h, common, 36, Intro1_2or3[variant]);
    }

    /// <summary>
    /// The release: the top row; in play a choice in the open menu is checked (all seven right:
    /// done; three wrong: failed), and a click on an item or its menu's title opens its menu.
    /// Points: the items settled less the wrong moves.
    /// </summary>
    private static void Minigame1_2or3OnMouseUp(byte* game, CPoint point, int variant)
    {
        if (HwClick(game, point, variant == 0 ? Game1_2 : Game1_3, Math.Max(0, *(int*)(game + 40) - *(int*)(game + 28))))
        {
            return;
        }
        var points = (CPoint*)(game + 184);
        int open = *(int*)(game + 180);
        if (open >= 0 && open < 7)
        {
            var menu = (CDropDownMenu*)*(int*)(game + Menus1_2or3[open]);
            int choice = DropDownMenuClick(menu, point);
            *(int*)(game + 180) = -1;
            if (choice == Answers1_2or3[variant][open])
            {
                game[112 + open] = 1;
                if ((*(int*)(game + 40) += 1) == 7)
                {
                    *(int*)(game + 24) = 3;
                }
            }
            else if (choice >= 0)
            {
                *(int*)((byte*)menu + 24) = -1;
                Hw1to4Flash(game, 300);
                if ((*(int*)(game + 28) += 1) == 3)
                {
                    *(int*)(game + 24) = 2;
                }
            }
            else if (*((byte*)menu + 16) != 0)
            {
                *(int*)(game + 180) = open;
            }
            // A choice, or a click on its title (which closed it), is all this click does.
            if (choice >= 0 || Near(point, points[open + 7], 115, 12))
            {
                return;
            }
        }
        for (int i = 0; i < 7; i++)
        {
            if (game[112 + i] == 0 && (Near(point, points[i], 115, 12) || Near(point, points[i + 7], 115, 12)))
            {
                *(int*)(game + 180) = i;
                // A click on its title opens it.
                DropDownMenuClick((CDropDownMenu*)*(int*)(game + Menus1_2or3[i]), points[i + 7]);
                return;
            }
        }
    }

    internal static void Minigame1_2Draw(CMinigame1_2* minigame, int w, int h) => Minigame1_2or3Draw((byte*)minigame, w, h, 0, 48);

    /// <summary>A point on an item's row or its menu's title: 230 by 24 pixels around it.</summary>
    internal static bool Minigame1_2HitTest(CMinigame1_2* minigame, CPoint point, CPoint target) => Near(point, target, 115, 12);

    internal static void Minigame1_2ControllerOnMouseUp(CMinigame1_2Controller* controller, CPoint point)
    {
        Minigame1_2or3OnMouseUp(ControlledMinigame(controller, 1), point, 0);
    }

    /// <summary>The press: this minigame acts on the release.</summary>
    internal static void Minigame1_2ControllerOnMouseDown(CMinigame1_2Controller* controller, CPoint point)
    {
    }

    internal static void Minigame1_3Draw(CMinigame1_3* minigame, int w, int h) => Minigame1_2or3Draw((byte*)minigame, w, h, 1, 52);

    /// <summary>The same test as Minigame1_2HitTest.</summary>
    internal static bool Minigame1_3HitTest(CMinigame1_3* minigame, CPoint point, CPoint target) => Near(point, target, 115, 12);

    internal static void Minigame1_3ControllerOnMouseUp(CMinigame1_3Controller* controller, CPoint point)
    {
        Minigame1_2or3OnMouseUp(ControlledMinigame(controller, 2), point, 1);
    }

    /// <summary>The press: this minigame acts on the release.</summary>
    internal static void Minigame1_3ControllerOnMouseDown(CMinigame1_3Controller* controller, CPoint point)
    {
    }

    // ---- CMinigame1_4, trashing disk: the floppy disk has no eject button; dragging its icon to
    // the trash takes it out, while anything else dragged there is lost. +28 things lost, +32
    // background, +36 box, +44 desktop, +48 floppy drive, +52 the disk out of it, +56 back, +60
    // sound, +64 help, +68 start/next, +72 fifth, +76 crosshairs (on the trash while dragging),
    // +80 reward scene, +84 trash, +88 trash with something in it, +92 trash under a dragged
    // icon, +96 the dragged icon's shadow, +100 nine icons, +136 help shown, +140 the icon
    // dragged (-1 none), +144/+148 where it was grabbed, +152 nine trashed flags.
    private static readonly int[] Game1_4 = { 56, 60, 68, 64, 72, 136, 80, 3, 3 };
    private static readonly string[] Intro1_4 = { "Get the floppy disk out of the computer.", "The drive has no button: use the desktop.", "Icons can be dragged with the mouse.", "Three things lost and the game is over.", "Press Start." };
    private static readonly string[] Icons1_4 = { "Letter", "Photos", "Hard disk", "Budget", "Floppy disk", "Games", "Notes", "Recipes", "Music" };
    private const int Floppy1_4 = 4;

    private static void Minigame1_4Build(byte* game, int w, int h)
    {
        HwBuild(game, Game1_4, 32, 36);
        string[] names = { "minigame1_4_desktop", "minigame1_4_drive", "minigame1_4_disk", "minigame1_4_trash", "minigame1_4_trash_full", "minigame1_4_trash_lit", "minigame1_4_shadow" };
        int[] offsets = { 44, 48, 52, 84, 88, 92, 96 };
        for (int i = 0; i < 7; i++)
        {
            *(int*)(game + offsets[i]) = (int)LoadImage(names[i] + ".png");
        }
        *(int*)(game + 76) = LoadCrosshairs("hw1to4_crosshairs.png");
        for (int i = 0; i < 9; i++)
        {
            *(int*)(game + 100 + 4 * i) = (int)LoadImage(i == 2 || i == Floppy1_4 ? "minigame1_4_disk.png" : "minigame1_4_file.png");
            SetImagePosition(ImageAt(game, 100 + 4 * i), w / 2 - 300 + 120 * (i % 3), h / 2 - 100 + 130 * (i / 3));
            game[152 + i] = 0;
        }
        *(int*)(game + 140) = -1;
        *(int*)(game + 28) = 0;
    }

    private static CPoint Minigame1_4IconPosition(byte* game, int icon)
    {
        var image = (byte*)*(int*)(game + 100 + 4 * icon);
        return new CPoint { x = *(int*)(image + 12), y = *(int*)(image + 16) };
    }

    internal static void Minigame1_4Draw(CMinigame1_4* minigame, int w, int h)
    {
        byte* game = (byte*)minigame;
        if (game[12] != 0)
        {
            Minigame1_4Build(game, w, h);
        }
        HwBeginDraw(game, w, h, Game1_4, 32);
        SetImagePosition(ImageAt(game, 44), w / 2, h / 2 + 40);
        SetImagePosition(ImageAt(game, 48), w / 2 + 250, h / 2 - 140);
        SetImagePosition(ImageAt(game, 52), w / 2 + 250, h / 2 - 80);
        for (int offset = 84; offset <= 92; offset += 4)
        {
            SetImagePosition(ImageAt(game, offset), w / 2 + 300, h / 2 + 220);
        }
        int state = *(int*)(game + 24), dragged = *(int*)(game + 140);
        if (state >= 1 && state <= 3)
        {
            DrawImage(ImageAt(game, 44));
            DrawImage(ImageAt(game, 48));
            if (game[152 + Floppy1_4] != 0)
            {
                DrawImage(ImageAt(game, 52));
            }
            CPoint pointer = default;
            if (dragged >= 0)
            {
                pointer = Minigame1_4IconPosition(game, dragged);
                pointer.x += *(int*)(game + 144);
                pointer.y += *(int*)(game + 148);
            }
            DrawImage(ImageAt(game, dragged >= 0 && ClickableImageHitTest(ImageAt(game, 84), pointer) ? 92 : *(int*)(game + 28) > 0 ? 88 : 84));
            MinigameText(game, w / 2 + 280, h / 2 + 290, "Trash");
            MinigameText(game, w / 2 + 200, h / 2 - 170, "Floppy drive");
            // The icon dragged comes last, over the others, on its shadow.
            for (int i = 0; i < 10; i++)
            {
                int item = i < 9 ? i : dragged;
                if (item < 0 || game[152 + item] != 0 || (i < 9 && i == dragged))
                {
                    continue;
                }
                CPoint at = Minigame1_4IconPosition(game, item);
                if (i == 9)
                {
                    SetImagePosition(ImageAt(game, 96), at.x, at.y);
                    DrawImage(ImageAt(game, 96));
                }
                DrawImage(ImageAt(game, 100 + 4 * item));
                MinigameText(game, at.x - 40, at.y + 52, Icons1_4[item]);
            }
            if (dragged >= 0)
            {
                var icon = (CCrosshairsIcon*)*(int*)(game + 76);
                CrosshairsIconSetPosition(icon, w / 2 + 300, h / 2 + 220);
                CrosshairsIconDraw(icon);
            }
            Hw1to4Status(game, w, h, "Things lost: " + *(int*)(game + 28) + " of 3.", "Three things lost, and the disk is still in.", "The floppy disk is out.");
        }
        HwEndDraw(game, w, h, Game1_4, 36, Intro1_4);
    }

    /// <summary>The press in play picks up the topmost icon under the point.</summary>
    private static void Minigame1_4OnMouseDown(byte* game, CPoint point)
    {
        if (game[12] != 0 || *(int*)(game + 24) != 1)
        {
            return;
        }
        for (int i = 8; i >= 0; i--)
        {
            CPoint at = Minigame1_4IconPosition(game, i);
            if (game[152 + i] == 0 && ClickableImageHitTest(ImageAt(game, 100 + 4 * i), point))
            {
                *(int*)(game + 140) = i;
                *(int*)(game + 144) = point.x - at.x;
                *(int*)(game + 148) = point.y - at.y;
                return;
            }
        }
    }

    /// <summary>The move: the icon held follows the point; otherwise the top row, then in play the hand over an icon.</summary>
    private static void Minigame1_4OnMouseMove(byte* game, CPoint point)
    {
        int dragged = *(int*)(game + 140);
        if (game[12] == 0 && dragged >= 0)
        {
            SetImagePosition(ImageAt(game, 100 + 4 * dragged), point.x - *(int*)(game + 144), point.y - *(int*)(game + 148));
            ModelSetCursor((CModel*)*(int*)(game + 4), CursorState.Hand);
            return;
        }
        if (HwMove(game, point, Game1_4))
        {
            return;
        }
        for (int i = 0; i < 9; i++)
        {
            if (game[152 + i] == 0 && ClickableImageHitTest(ImageAt(game, 100 + 4 * i), point))
            {
                ModelSetCursor((CModel*)*(int*)(game + 4), CursorState.Hand);
            }
        }
    }

    /// <summary>
    /// The release drops the icon held: on the trash the floppy disk comes out (done) and anything
    /// else is lost (three: failed); elsewhere it stays where it is dropped. With no icon held,
    /// the top row. Points: three less the things lost, none when failed.
    /// </summary>
    private static void Minigame1_4OnMouseUp(byte* game, CPoint point)
    {
        int dragged = *(int*)(game + 140), lost = *(int*)(game + 28);
        if (game[12] != 0 || dragged < 0)
        {
            HwClick(game, point, Game1_4, *(int*)(game + 24) == 3 ? 3 - lost : 0);
            return;
        }
        *(int*)(game + 140) = -1;
        if (!ClickableImageHitTest(ImageAt(game, 84), point))
        {
            return;
        }
        game[152 + dragged] = 1;
        if (dragged == Floppy1_4)
        {
            *(int*)(game + 24) = 3;
        }
        else if ((*(int*)(game + 28) = lost + 1) == 3)
        {
            *(int*)(game + 24) = 2;
        }
    }

    internal static void Minigame1_4ControllerOnMouseMove(CMinigame1_4Controller* controller, CPoint point)
    {
        Minigame1_4OnMouseMove(ControlledMinigame(controller, 3), point);
    }

    internal static void Minigame1_4ControllerOnMouseUp(CMinigame1_4Controller* controller, CPoint point)
    {
        Minigame1_4OnMouseUp(ControlledMinigame(controller, 3), point);
    }

    internal static void Minigame1_4ControllerOnMouseDown(CMinigame1_4Controller* controller, CPoint point)
    {
        Minigame1_4OnMouseDown(ControlledMinigame(controller, 3), point);
    }
}
