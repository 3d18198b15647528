/*
 * Tears down, draws and tracks mouse hover for several minigame screens, and adds controller
 * constructors that store a model pointer plus a wrapper for the C runtime clock. Every game type
 * name is aliased to int, so each object pointer is an int pointer; fields are read by casting it
 * to uint, adding a byte offset and reading an int, float or byte there. An int state field
 * (offset 76 for 2_8, 24 for the others) picks the screen, and the draw and hover methods each
 * switch on it. Each draw first stores w and h at 16 and 20, and calls the build and layout
 * helpers when the byte at 12 is nonzero, which teardown leaves set. After that, the draw
 * positions the buttons and draws the current state.
 */
using System;
using System.Windows.Forms;
using ATL;
using CModel = global::System.Int32;
using CLifeOverlay = global::System.Int32;
using CGeom = global::System.Int32;
using HullState = global::System.Int32;
using CCollidable = global::System.Int32;
using CGun = global::System.Int32;
using CPainting = global::System.Int32;
using Wall = global::System.Int32;
using CProp = global::System.Int32;
using CProp_Box = global::System.Int32;
using CAction = global::System.Int32;
using CSim_Advanced = global::System.Int32;
using CSim = global::System.Int32;
using CShader = global::System.Int32;
using CModel_MiniGame = global::System.Int32;
using ModelParentType = global::System.Int32;
using CModel_Mole = global::System.Int32;
using CLocalization = global::System.Int32;
using CModel_MiniGame_Target = global::System.Int32;
using CParticleGenerator = global::System.Int32;
using CModel_MiniGame_BrickPainting = global::System.Int32;
using CUpgradeModule = global::System.Int32;
using CTransform = global::System.Int32;
using CModel_MiniGame_Notifications_Server = global::System.Int32;
using CModel_MiniGame_Notifications_Client = global::System.Int32;
using HWND = global::System.Int32;
using CTutorial_5_9_6_9 = global::System.Int32;
using CGame = global::System.Int32;
using CSubItem = global::System.Int32;
using CStats = global::System.Int32;
using CImage = global::System.Int32;
using CMenu = global::System.Int32;
using CModel_MiniGameManager = global::System.Int32;
using CTutorialManager = global::System.Int32;
using CModel_ListOfStatsManager = global::System.Int32;
using CModel_Manager = global::System.Int32;
using CModel_Mole_Manager = global::System.Int32;
using CModel_MiniGame_Crane = global::System.Int32;
using CModel_MiniGame_Crane_Manager = global::System.Int32;
using CModel_MiniGame_Notifications_Server_Manager = global::System.Int32;
using CModel_MiniGame_Notifications_Client_Manager = global::System.Int32;
using WPARAM = global::System.Int32;
using LPARAM = global::System.Int32;
using HDC = global::System.Int32;
using HGLRC = global::System.Int32;
using CCombatLevel_9_2 = global::System.Int32;
using CCombatLevel_6_3 = global::System.Int32;
using CCombatLevel_9_1 = global::System.Int32;
using CCombatLevel_9_3 = global::System.Int32;
using CCombatLevel_5_7_8_9 = global::System.Int32;
using CCombatLevel_8_1 = global::System.Int32;
using CCombatLevel_5_8_1 = global::System.Int32;
using CCombatLevel_5_6_9 = global::System.Int32;
using CCombatLevel_8_3 = global::System.Int32;
using CCombatLevel = global::System.Int32;
using CCombatLevel_5_6_7_9 = global::System.Int32;
using CCombatLevel_9 = global::System.Int32;
using CCombatLevel_5_8 = global::System.Int32;
using CCombatLevel_6_6 = global::System.Int32;
using CCombatLevel_8 = global::System.Int32;
using CCombatLevel_7 = global::System.Int32;
using CCombatLevel_5_9 = global::System.Int32;
using CCombatLevel_6_7 = global::System.Int32;
using CCombatLevel_8_2 = global::System.Int32;
using CCombatLevel_5_8_9 = global::System.Int32;
using CCombatLevel_5_9_1 = global::System.Int32;
using CCombatLevel_6_9 = global::System.Int32;
using CCombatLevel_6_9_6_9 = global::System.Int32;
using CCombatLevel_6_9_2 = global::System.Int32;
using CCombatLevel_7_1_4 = global::System.Int32;
using CCombatLevel_6_9_3 = global::System.Int32;
using CCombatLevel_5_6_9_6_9 = global::System.Int32;
using CCombatLevel_6_9_6 = global::System.Int32;
using CCombatLevel_9_7 = global::System.Int32;
using CCombatLevel_5_9_4 = global::System.Int32;
using CCombatLevel_5_9_8_1 = global::System.Int32;
using CCombatLevel_5_9_5 = global::System.Int32;
using CCombatLevel_5_9_2 = global::System.Int32;
using CCombatLevel_5_9_7 = global::System.Int32;
using CCombatLevel_5_7 = global::System.Int32;
using CCombatLevel_5_9_6_9 = global::System.Int32;
using CCombatLevel_5_9_6 = global::System.Int32;
using CCombatLevel_5_9_3 = global::System.Int32;
using CCombatLevel_7_2 = global::System.Int32;
using CCombatLevel_5_9_6_8 = global::System.Int32;
using CCombatLevel_5_9_6_7 = global::System.Int32;
using CCombatLevel_5_9_9 = global::System.Int32;
using CCombatLevel_5_6 = global::System.Int32;
using CCombatLevel_6 = global::System.Int32;
using CCombatLevel_5 = global::System.Int32;
using CCombatLevel_5_1 = global::System.Int32;
using CCombatLevel_5_2 = global::System.Int32;
using CCombatLevel_5_8_2 = global::System.Int32;
using CCombatLevel_9_5 = global::System.Int32;
using CCombatLevel_9_4 = global::System.Int32;
using CCombatLevel_9_6 = global::System.Int32;
using CCombatLevel_5_4 = global::System.Int32;
using CCombatLevel_5_3 = global::System.Int32;
using CCombatLevel_5_5 = global::System.Int32;
using CCustomButton = global::System.Int32;
using CTutorial_2 = global::System.Int32;
using CCombatLevel_8_9_6_9 = global::System.Int32;
using CCombatLevel_8_5 = global::System.Int32;
using CCombatLevel_8_4 = global::System.Int32;
using CCombatLevel_5_9_6_2 = global::System.Int32;
using CCombatLevel_5_9_3_1 = global::System.Int32;
using CCombatLevel_6_5 = global::System.Int32;
using CCombatLevel_5_9_6_7_7 = global::System.Int32;
using CCombatLevel_5_9_6_7_4 = global::System.Int32;
using CCombatLevel_5_9_6_7_6 = global::System.Int32;
using CCombatLevel_5_9_6_7_5 = global::System.Int32;
using CCombatLevel_6_4 = global::System.Int32;
using CCombatLevel_6_1 = global::System.Int32;
using CCombatLevel_5_7_3 = global::System.Int32;
using CCombatLevel_9_8 = global::System.Int32;
using GLuint = global::System.SByte;
using CCombatLevel_7_1 = global::System.Int32;
using CCombatLevel_6_2 = global::System.Int32;
using CCombatLevel_4 = global::System.Int32;
using CCombatLevel_5_9_10 = global::System.Int32;
using CCombatLevel_5_9_12 = global::System.Int32;
using CCombatLevel_5_9_14 = global::System.Int32;
using CModel_MiniGame_Manager = global::System.Int32;
using CMinigame2_8 = global::System.Int32;
using CCrosshairsIcon = global::System.Int32;
using CClickableImage = global::System.Int32;
using CCombatLevel_9_9 = global::System.Int32;
using CMinigame2_8Controller = global::System.Int32;
using CMinigame2_9 = global::System.Int32;
using CDropDownMenu = global::System.Int32;
using CMinigame2_9Controller = global::System.Int32;
using CMinigame3_1 = global::System.Int32;
using CMinigame3_1Controller = global::System.Int32;
using CMinigame3_2 = global::System.Int32;

internal partial class Module1
{

    // Functions

    //CMinigame2_8::~CMinigame2_8

    internal static unsafe void Minigame2_8Teardown(CMinigame2_8* minigame)
    {
        // Every field is a 4-byte int at a fixed offset from minigame, and pointers pass through int,
        // so this layout holds only in a 32-bit process. Each owned part is checked for null and
        // skipped if absent, so teardown works whatever subset was created. Afterwards the fields
        // keep their old addresses. The state at 76 goes back to 0 and the flag at 12 is set to 1.
        // That flag makes onMouseMove do nothing and makes Minigame2_8Draw call Minigame2_8Build and Minigame2_8Layout before placing
        // anything.
        CCustomButton* startButton;
        CCustomButton* soundButton;
        CCustomButton* backButton;
        CCustomButton* helpButton;
        CClickableImage* background;
        CClickableImage* intro;

        // The background at 88 and the intro at 92 are each freed in two calls, destroy and then
        // delete. The block that starts at 104 instead uses one call that takes the pointer and 1.
        background = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (88));
        if (background != null)
        {
            DestroyClickableImage(background);

            delete(background);
        }
        intro = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (92));
        if (intro != null)
        {
            DestroyClickableImage(intro);

            delete(intro);
        }
        // Buttons at 112, 116, 120 and 124 are freed here. These are the same four that the hover
        // and draw methods light, position and draw by these offsets.
        backButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (112));
        if (backButton != null)
        {
            CustomButtonDestruct(backButton);

            delete(backButton);
        }
        soundButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (116));
        if (soundButton != null)
        {
            CustomButtonDestruct(soundButton);

            delete(soundButton);
        }
        helpButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (120));
        if (helpButton != null)
        {
            CustomButtonDestruct(helpButton);

            delete(helpButton);
        }
        startButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (124));
        if (startButton != null)
        {
            CustomButtonDestruct(startButton);

            delete(startButton);
        }
        // The panel at 96 is the image that Minigame2_8Draw centres on the window, and that the
        // state 1 hover test checks.
        CClickableImage* panel = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (96));
        if (panel != null)
        {
            DestroyClickableImage(panel);

            delete(panel);
        }
        // The image at 100 is scaled to 2 and positioned in every Minigame2_8Draw call, but only
        // states 0 and 2 draw it.
        CClickableImage* computer = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (100));
        if (computer != null)
        {
            DestroyClickableImage(computer);

            delete(computer);
        }

        CClickableImage* hint;
        CCrosshairsIcon* crosshairs;
        CClickableImage* mark;
        // Starting here, each object is released with a single delete call that takes 1 as its
        // second argument, instead of a destroy call followed by delete.
        CClickableImage* title = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (104));
        if (title != null)
        {
            DeleteClickableImage(title, 1);
        }
        // The crosshairs object at 132 goes through DeleteCrosshairsIcon. Minigame2_9Teardown
        // frees its own crosshairs with a destruct call and then delete.
        crosshairs = (CCrosshairsIcon*)*(int*)((unchecked((uint)((int)minigame))) + (132));
        if (crosshairs != null)
        {
            DeleteCrosshairsIcon(crosshairs, 1);
        }
        hint = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (108));
        if (hint != null)
        {
            DeleteClickableImage(hint, 1);
        }
        // The image at 144 is the one that Minigame2_8DrawMarks moves and redraws for each of its
        // five slots.
        mark = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (144));
        if (mark != null)
        {
            DeleteClickableImage(mark, 1);
        }
        *(int*)((unchecked((uint)((int)minigame))) + (76)) = (0);
        *(sbyte*)(((unchecked((uint)((int)minigame))) + (12))) = (1);
    }

    //CMinigame2_8::onMouseDown

    internal static unsafe void Minigame2_8OnMouseDown(CMinigame2_8* minigame, CPoint point)
    {
    }

    //CMinigame2_8::onMouseMove

    internal static unsafe void Minigame2_8OnMouseMove(CMinigame2_8* minigame, CPoint point)
    {
        if ((int)(*(sbyte*)((unchecked((uint)((int)minigame))) + (12))) == 0)
        {
            // All five buttons are unlit before testing, so after the chain below at most one
            // button is lit. Unlike Minigame2_9OnMouseMove, this handler never sets the cursor
            // back to Arrow, and lighting a button does not change the cursor.
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (112)), false);
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (124)), false);
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (120)), false);
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (116)), false);
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (128)), false);
            // The tests run in the order 112, 128, 124, 120, 116. The first hit wins and the
            // remaining buttons are not tested, so where buttons overlap, the earlier offset gets
            // the highlight.
            if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (112)), point)))
            {
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (112)), true);
            }
            else if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (128)), point)))
            {
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (128)), true);
            }
            else if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (124)), point)))
            {
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (124)), true);
            }
            else if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (120)), point)))
            {
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (120)), true);
            }
            else if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (116)), point)))
            {
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (116)), true);
            }
            else
            {
                // This runs only when no button is under the point. The state at 76 then decides
                // which extra targets can turn the cursor into a hand.
                switch ((int)(*(int*)((unchecked((uint)((int)minigame))) + (76))))
                {
                    case 0:
                    case 2:

                    {
                        // Six CPoint entries of 8 bytes each start at offset 156, so the last one
                        // sits at 196. The loop tests all six and never stops early, so several
                        // hits just set the hand cursor several times.
                        var place = (byte*)minigame + 156;
                        var remaining = 6;
                        do
                        {
                            if (Minigame2_8HitTest(minigame, point, *((CPoint*)(place))))
                            {
                                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
                            }
                            place += 8;
                            --remaining;
                        }
                        while ((int)(remaining) > 0);
                        break;
                    }
                    case 1:

                        // In state 1, only the panel at 96 can set the hand cursor.
                        if ((ClickableImageHitTest(*(int*)((unchecked((uint)((int)minigame))) + (96)), point)))
                        {
                            ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
                        }
                        break;
                    case 3:
                        break;
                    case 4:
                        // State 4 passes the move to the object at 136. Minigame2_8Draw also hands
                        // all state 4 drawing to that object.
                        RewardSceneOnMouseMove(*(int*)((unchecked((uint)((int)minigame))) + (136)), point);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Draws the shared image at 144 once for each zero flag byte in 148 to 152, moving the image
    /// to each slot before it is drawn. Because one image object serves all five slots, every
    /// position call must be followed by its draw before the next move.
    /// </summary>
    internal static unsafe void Minigame2_8DrawMarks(CMinigame2_8* minigame, int w, int h)
    {
        float markScale;

        // The image scale shrinks by 0.5 per call until it is no longer above 2. Example: 4 goes
        // to 3.5, 3, 2.5, then 2, and stays at 2 because 2 is not above 2. A start of 2.2 drops
        // once to 1.7 and stays there.
        markScale = (GetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (144))));
        if ((float)(markScale) > (2.0))
        {
            markScale = (markScale) - (0.5f);
        }

        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (144)), markScale);
        if ((int)(*(sbyte*)((unchecked((uint)((int)minigame))) + (148))) == 0)
        {

            // The five x positions are w/2 minus 105, minus 54, minus 3, plus 48 and plus 99, so
            // the slots are 51 pixels apart on row y 99. Example with w 800: 295, 346, 397, 448,
            // 499. With integer division, w 801 gives the same centre of 400.
            SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (144)), ((w) / (2)) - (105), (99));

            DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (144)));
        }
        if ((int)(*(sbyte*)((unchecked((uint)((int)minigame))) + (149))) == 0)
        {

            SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (144)), ((w) / (2)) - (54), (99));

            DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (144)));
        }
        if ((int)(*(sbyte*)((unchecked((uint)((int)minigame))) + (150))) == 0)
        {

            SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (144)), ((w) / (2)) - (3), (99));

            DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (144)));
        }
        if ((int)(*(sbyte*)((unchecked((uint)((int)minigame))) + (151))) == 0)
        {

            SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (144)), ((w) / (2)) + (48), (99));

            DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (144)));
        }
        if ((int)(*(sbyte*)((unchecked((uint)((int)minigame))) + (152))) == 0)
        {

            SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (144)), ((w) / (2)) + (99), (99));

            DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (144)));
        }
    }

    /// <summary>
    /// Renders one frame of the 2_8 screen. First comes a full-window background, then the image
    /// positions and the shared buttons, then the content for the current state, then the title for
    /// states other than 0, 2 and 4. Three buttons are drawn last on every frame.
    /// </summary>
    internal static unsafe void Minigame2_8Draw(CMinigame2_8* minigame, int w, int h)
    {
        int halfHeight;
        float textX;
        int halfWidth;
        sbyte* text;

        *(int*)((unchecked((uint)((int)minigame))) + (16)) = (w);
        *(int*)((unchecked((uint)((int)minigame))) + (20)) = (h);
        // The build and layout calls run before anything is positioned or drawn, so the objects
        // read below come from them when the flag at 12 was set.
        if ((int)(*(sbyte*)((unchecked((uint)((int)minigame))) + (12))) != 0)
        {

            Minigame2_8Build(minigame);
            Minigame2_8Layout(minigame, (int)w, (int)h);
        }

        // Halves use integer division. textX is a float copy of the half width, and the text pages
        // shift it left by 180 before drawing.
        halfHeight = ((h) / (2));
        textX = (float)(double)((int)((w) / (2)));
        halfWidth = ((w) / (2));

        // The image at 100 is placed 40 pixels below the centre at scale 2 on every frame, whether
        // or not the current state draws it.
        SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (100)), (int)halfWidth, ((halfHeight) + (40)));
        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (100)), 2f);

        // The background at 88 is stretched to the full w by h first, so everything drawn after it
        // appears on top.
        DrawImageStretched(*(int*)((unchecked((uint)((int)minigame))) + (88)), w, h);

        SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (96)), (int)halfWidth, (int)halfHeight);

        // The button at 112 sits at a fixed x of 80. The other four are measured from the right
        // edge, 96 pixels apart, all on y 52. Example with w 1024: 678, 774, 870 and 966 for the
        // buttons at 116, 124, 120 and 128.
        CustomButtonSetPosition(*(int*)((unchecked((uint)((int)minigame))) + (112)), (80), (52));
        CustomButtonSetPosition(*(int*)((unchecked((uint)((int)minigame))) + (116)), ((w) - (346)), (52));
        CustomButtonSetPosition(*(int*)((unchecked((uint)((int)minigame))) + (124)), ((w) - (250)), (52));
        CustomButtonSetPosition(*(int*)((unchecked((uint)((int)minigame))) + (120)), ((w) - (154)), (52));
        CustomButtonSetPosition(*(int*)((unchecked((uint)((int)minigame))) + (128)), ((w) - (58)), (52));

        // The title at 104 goes at the half width, 56 pixels down, at scale 2. Only the second
        // switch below draws it.
        SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (104)), (int)halfWidth, (52 + (4)));
        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (104)), 2f);

        // The state at 76 decides the screen. States 0 and 2 draw the same content, and 1 draws
        // images plus the text page chosen by the int at 80. State 3 draws through Minigame2_8DrawMarks, and 4
        // hands drawing to the object at 136.
        switch ((int)(*(int*)((unchecked((uint)((int)minigame))) + (76))))
        {
            // The image at 100 is drawn before ModelDimScreen, and the intro and the start button
            // after it, so only those two are layered above what the dim call draws. The intro
            // sits 9 pixels left of centre and 120 pixels above it.
            case 0:

                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (100)));

                ModelDimScreen(*(int*)((unchecked((uint)((int)minigame))) + (4)), (int)w, (int)h);

                SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (92)), ((halfWidth) - ((int)(9))), ((halfHeight) - ((int)(120))));

                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (92)));

                CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (124)));
                break;
            case 1:
                // State 1 draws the panel and the images at 140 and 84, then the text page chosen
                // by the int at 80. Page 3 uses the strings at 24 to 44, page 4 uses 48 to 68, and
                // page 5 uses only 72. Any other value draws no text.
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (96)));
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (140)));
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (84)));
                switch ((int)(*(int*)((unchecked((uint)((int)minigame))) + (80))))
                {
                    case 3:

                        glDisable(3553);
                        glColor4f(0.0f, 0.0f, 0.0f, 1.0f);
                        // Each field's text pointer comes from CStringGetBuffer and is drawn before CStringReleaseBuffer is
                        // called on the same field with −1. Keep these three calls together and in
                        // this order for every field.
                        text = CStringGetBuffer((CSimpleString*)((byte*)minigame + 24), CStringGetLength((CSimpleString*)((byte*)minigame + 24)));
                        // textX drops by 180 once per page, so every line starts at the half width
                        // minus 180. Rows sit at the half height minus 135, 110, 90, 70, 50 and
                        // 30. Example with h 600: 165, 190, 210, 230, 250 and 270.
                        textX -= 180;
                        ModelDrawText(*(int*)((unchecked((uint)((int)minigame))) + (4)), textX, (halfHeight) - (135), (7), text);
                        CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 24), (-1));
                        text = CStringGetBuffer((CSimpleString*)((byte*)minigame + 28), CStringGetLength((CSimpleString*)((byte*)minigame + 28)));
                        ModelDrawText(*(int*)((unchecked((uint)((int)minigame))) + (4)), textX, (halfHeight) - (110), (7), text);
                        CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 28), (-1));
                        text = CStringGetBuffer((CSimpleString*)((byte*)minigame + 32), CStringGetLength((CSimpleString*)((byte*)minigame + 32)));
                        ModelDrawText(*(int*)((unchecked((uint)((int)minigame))) + (4)), textX, (halfHeight) - (90), (7), text);
                        CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 32), (-1));
                        text = CStringGetBuffer((CSimpleString*)((byte*)minigame + 36), CStringGetLength((CSimpleString*)((byte*)minigame + 36)));
                        ModelDrawText(*(int*)((unchecked((uint)((int)minigame))) + (4)), textX, (halfHeight) - (70), (7), text);
                        CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 36), (-1));
                        text = CStringGetBuffer((CSimpleString*)((byte*)minigame + 40), CStringGetLength((CSimpleString*)((byte*)minigame + 40)));
                        ModelDrawText(*(int*)((unchecked((uint)((int)minigame))) + (4)), textX, (halfHeight) - (50), (7), text);
                        CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 40), (-1));
                        text = CStringGetBuffer((CSimpleString*)((byte*)minigame + 44), CStringGetLength((CSimpleString*)((byte*)minigame + 44)));
                        ModelDrawText(*(int*)((unchecked((uint)((int)minigame))) + (4)), textX, (halfHeight) - (30), (7), text);
                        CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 44), (-1));
                        // This re-enables the capability that was disabled before the black text,
                        // so the images and buttons drawn later render with it on again.
                        glEnable(3553);
                        break;
                    case 4:

                        glDisable(3553);
                        glColor4f(0.0f, 0.0f, 0.0f, 1.0f);
                        text = CStringGetBuffer((CSimpleString*)((byte*)minigame + 48), CStringGetLength((CSimpleString*)((byte*)minigame + 48)));
                        // Page 4 uses the same column and the same six row offsets as page 3, with
                        // the next six strings.
                        textX -= 180;
                        ModelDrawText(*(int*)((unchecked((uint)((int)minigame))) + (4)), textX, (halfHeight) - (135), (7), text);
                        CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 48), (-1));
                        text = CStringGetBuffer((CSimpleString*)((byte*)minigame + 52), CStringGetLength((CSimpleString*)((byte*)minigame + 52)));
                        ModelDrawText(*(int*)((unchecked((uint)((int)minigame))) + (4)), textX, (halfHeight) - (110), (7), text);
                        CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 52), (-1));
                        text = CStringGetBuffer((CSimpleString*)((byte*)minigame + 56), CStringGetLength((CSimpleString*)((byte*)minigame + 56)));
                        ModelDrawText(*(int*)((unchecked((uint)((int)minigame))) + (4)), textX, (halfHeight) - (90), (7), text);
                        CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 56), (-1));
                        text = CStringGetBuffer((CSimpleString*)((byte*)minigame + 60), CStringGetLength((CSimpleString*)((byte*)minigame + 60)));
                        ModelDrawText(*(int*)((unchecked((uint)((int)minigame))) + (4)), textX, (halfHeight) - (70), (7), text);
                        CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 60), (-1));
                        text = CStringGetBuffer((CSimpleString*)((byte*)minigame + 64), CStringGetLength((CSimpleString*)((byte*)minigame + 64)));
                        ModelDrawText(*(int*)((unchecked((uint)((int)minigame))) + (4)), textX, (halfHeight) - (50), (7), text);
                        CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 64), (-1));
                        text = CStringGetBuffer((CSimpleString*)((byte*)minigame + 68), CStringGetLength((CSimpleString*)((byte*)minigame + 68)));
                        ModelDrawText(*(int*)((unchecked((uint)((int)minigame))) + (4)), textX, (halfHeight) - (30), (7), text);
                        CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 68), (-1));
                        glEnable(3553);
                        break;
                    case 5:

                        glDisable(3553);
                        glColor4f(0.0f, 0.0f, 0.0f, 1.0f);
                        text = CStringGetBuffer((CSimpleString*)((byte*)minigame + 72), CStringGetLength((CSimpleString*)((byte*)minigame + 72)));
                        ModelDrawText(*(int*)((unchecked((uint)((int)minigame))) + (4)), (halfWidth) - (180), (halfHeight) - (100), (7), text);
                        CStringReleaseBuffer((CSimpleString*)((byte*)minigame + 72), (-1));
                        glEnable(3553);
                        break;

                    default:
                        break;
                }
                // State 1 draws the buttons at 112, 116 and 120 here. The ones at 112 and 120 are
                // drawn again after both switches.
                CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (112)));
                CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (116)));
                CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (120)));
                break;
            // State 2 draws exactly what state 0 draws, in the same order.
            case 2:

                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (100)));

                ModelDimScreen(*(int*)((unchecked((uint)((int)minigame))) + (4)), (int)w, (int)h);

                SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (92)), ((halfWidth) - ((int)(9))), ((halfHeight) - ((int)(120))));

                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (92)));

                CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (124)));
                break;

            case 3:

                // State 3 draws the panel, the image at 140 and the start button, then hands over
                // to Minigame2_8DrawMarks for the five marks.
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (96)));
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (140)));
                CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (124)));
                Minigame2_8DrawMarks(minigame, (int)w, (int)h);
                break;
            case 4:
                // The reward object at 136 gets its max points set to 7 on every frame, just
                // before it draws. Apart from the closing buttons, nothing else is drawn in state
                // 4.
                RewardSceneSetMaxPoints(*(int*)((unchecked((uint)((int)minigame))) + (136)), (7));
                RewardSceneDraw(*(int*)((unchecked((uint)((int)minigame))) + (136)), w, h);
                break;
        }
        // The title at 104 is drawn for every state except 0, 2 and 4, and that includes any value
        // outside 0 to 4.
        switch ((int)(*(int*)((unchecked((uint)((int)minigame))) + (76))))
        {
            case 0:

            case 2:

            case 4:

                break;
            default:
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (104)));
                break;
        }
        // The buttons at 128, 112 and 120 are drawn last on every frame and in every state, so
        // they sit above the dimmed, reward and text screens.
        CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (128)));
        CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (112)));
        CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (120)));
    }

    //CMinigame2_8Controller::CMinigame2_8Controller

    internal static unsafe CMinigame2_8Controller* Minigame2_8ControllerConstruct(CMinigame2_8Controller* controller, CModel* model)
    {
        *(int*)(unchecked((uint)((int)controller))) = (int)(model);
        // The model pointer is stored in the first four bytes, and controller is returned so the call
        // can be used as an expression.
        return controller;
    }

    //CMinigame2_8Controller::~CMinigame2_8Controller

    internal static unsafe void Minigame2_8ControllerDestruct(CMinigame2_8Controller* controller)
    {
    }

    //CMinigame2_9::~CMinigame2_9

    internal static unsafe void Minigame2_9Teardown(CMinigame2_9* minigame)
    {
        // The null-skip and end state work as in Minigame2_8Teardown, with the state kept at 24.
        CClickableImage* background;
        // The background at 32, the intro at 36, the buttons at 60 to 72, the dialog at 48 and the
        // crosshairs at 80 are each freed with a destroy or destruct call and then delete.
        CClickableImage* intro;
        CCustomButton* backButton;
        CCustomButton* soundButton;
        CCustomButton* helpButton;
        CCustomButton* startButton;
        CClickableImage* dialog;
        CCrosshairsIcon* crosshairs;

        background = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (32));
        if (background != null)
        {
            DestroyClickableImage(background);

            delete(background);
        }
        intro = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (36));
        if (intro != null)
        {
            DestroyClickableImage(intro);

            delete(intro);
        }
        backButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (60));
        if (backButton != null)
        {
            CustomButtonDestruct(backButton);

            delete(backButton);
        }
        soundButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (64));
        if (soundButton != null)
        {
            CustomButtonDestruct(soundButton);

            delete(soundButton);
        }
        helpButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (68));
        if (helpButton != null)
        {
            CustomButtonDestruct(helpButton);

            delete(helpButton);
        }
        startButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (72));
        if (startButton != null)
        {
            CustomButtonDestruct(startButton);

            delete(startButton);
        }
        dialog = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (48));
        if (dialog != null)
        {
            DestroyClickableImage(dialog);

            delete(dialog);
        }
        crosshairs = (CCrosshairsIcon*)*(int*)((unchecked((uint)((int)minigame))) + (80));
        if (crosshairs != null)
        {
            CrosshairsIconDestruct(crosshairs);

            delete(crosshairs);
        }

        CClickableImage* title;
        CDropDownMenu* actionMenu;
        CDropDownMenu* afterEffectsMenu;
        // From here on, the image at 56, the two drop-down menus and the title at 44 are each
        // released with a single delete call that takes 1.
        CClickableImage* screenOff = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (56));
        if (screenOff != null)
        {
            DeleteClickableImage(screenOff, 1);
        }
        // The menus at 88 and 92 are the same objects that Minigame2_9OnMouseMove passes moves to
        // when the ints at 128 and 132 equal 2.
        afterEffectsMenu = (CDropDownMenu*)*(int*)((unchecked((uint)((int)minigame))) + (88));
        if (afterEffectsMenu != null)
        {
            DeleteDropDownMenu(afterEffectsMenu, 1);
        }
        actionMenu = (CDropDownMenu*)*(int*)((unchecked((uint)((int)minigame))) + (92));
        if (actionMenu != null)
        {
            DeleteDropDownMenu(actionMenu, 1);
        }
        title = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (44));
        if (title != null)
        {
            DeleteClickableImage(title, 1);
        }
        *(int*)((unchecked((uint)((int)minigame))) + (24)) = (0);
        *(sbyte*)(((unchecked((uint)((int)minigame))) + (12))) = (1);
    }

    //CMinigame2_9::fadeIn

    internal static unsafe void Minigame2_9DrawFade(CMinigame2_9* minigame, CClickableImage* image, int heldFrames)
    {
        float alpha;
        float nextAlpha;
        // The counter is read once, before the branches. The hold branch writes this copy plus one
        // back to 668.
        int frames = *(int*)((unchecked((uint)((int)minigame))) + (668));
        // Three phases share the alpha at offset 664 and the counter at 668. While alpha is below
        // 1 it rises by 0.02 per call. Once it reaches 1 it holds, and the counter goes up by one
        // per call. Once the counter exceeds heldFrames, alpha falls by 0.02 per call. Example
        // starting from alpha 0, counter 0 and heldFrames 30: about 50 calls to fade in, 31 held
        // calls, then about 50 calls to fade out. If the counter already exceeds heldFrames while
        // alpha is above 0, fading out starts at once.
        if (((int)(frames)) > ((int)(heldFrames)) &&
            ((float)(double)(*(float*)((unchecked((uint)((int)minigame))) + (664)))) > (0.0f))
        {
            // The counter is never lowered here. After alpha reaches zero or just below it, the
            // next call takes the last branch and adds 0.02, and the call after that subtracts it
            // again. So alpha hovers near zero for as long as the counter at 668 stays above
            // heldFrames.
            alpha = (float)(((*(float*)((unchecked((uint)((int)minigame))) + (664)))) - ((float)(double)(0.02)));

            *(float*)((unchecked((uint)((int)minigame))) + (664)) = alpha;

            // The alpha is written to the image before every draw, so whatever image is passed in
            // always shows the shared fade value at 664. That holds even if different images are
            // passed on different calls.
            SetImageAlpha(image, alpha);
            DrawImage(image);
        }
        else if (((float)(double)(*(float*)((unchecked((uint)((int)minigame))) + (664)))) >= (1.0f))
        {
            *(int*)((unchecked((uint)((int)minigame))) + (668)) = ((frames) + (1));

            // The stored alpha is passed on unchanged here. Since 0.02 has no exact float form,
            // the value that reached 1 may be slightly above it, and the fade-out can end slightly
            // below 0, because nothing clamps it.
            SetImageAlpha(image, (float)(double)(*(float*)((unchecked((uint)((int)minigame))) + (664))));
            DrawImage(image);
        }
        else
        {
            // This branch is reached only while alpha is below 1 and either the counter is at most
            // heldFrames or alpha is already at or below 0.
            nextAlpha = (float)((*(float*)((unchecked((uint)((int)minigame))) + (664)))
                                  + ((float)(double)(0.02)));

            *(float*)((unchecked((uint)((int)minigame))) + (664)) = nextAlpha;

            SetImageAlpha(image, nextAlpha);
            DrawImage(image);
        }
    }

    //CMinigame2_9::onMouseMove

    internal static unsafe void Minigame2_9OnMouseMove(CMinigame2_9* minigame, CPoint point)
    {
        // The hover handling below runs only while the byte at 12 is zero.
        if ((int)(*(sbyte*)((unchecked((uint)((int)minigame))) + (12))) == 0)
        {
            // The cursor is set to Arrow on every move before any test, so it stays a hand only if
            // a button or target below sets it again.
            ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Arrow);
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (60)), false);
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (72)), false);
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (68)), false);
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (64)), false);
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (76)), false);
            // The tests run in the order 60, 76, 72, 68, 64, and each hit both lights the button
            // and sets the hand cursor. The first hit ends the chain.
            if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (60)), point)))
            {
                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (60)), true);
            }
            else if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (76)), point)))
            {
                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (76)), true);
            }
            else if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (72)), point)))
            {
                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (72)), true);
            }
            else if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (68)), point)))
            {
                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (68)), true);
            }
            else if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (64)), point)))
            {
                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (64)), true);
            }
            else
            {
                // The state at 24 picks the extra hover targets when no button was hit.
                switch ((int)(*(int*)((unchecked((uint)((int)minigame))) + (24))))
                {
                    case 0:
                    case 2:
                    {
                        // Five CPoint entries of 8 bytes each start at 196, so the last is at 228.
                        // Minigame2_9DrawAfterEffects reads the same table as its draw positions.
                        var place = (byte*)minigame + 196;
                        var remaining = 5;
                        do
                        {
                            if (Minigame2_9HitTest(minigame, point, *((CPoint*)(place))))
                            {
                                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
                            }
                            place += 8;
                            --remaining;
                        }
                        while ((int)(remaining) > 0);
                        break;
                    }
                    // State 1 runs the same five point tests as states 0 and 2. Each drop-down
                    // menu then gets the move only when its own int is 2: the one at 128 for the
                    // menu at 88, and the one at 132 for the menu at 92.
                    case 1:
                    {
                        var place = (byte*)minigame + 196;
                        var remaining = 5;
                        do
                        {
                            if (Minigame2_9HitTest(minigame, point, *((CPoint*)(place))))
                            {
                                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
                            }
                            place += 8;
                            --remaining;
                        }
                        while ((int)(remaining) > 0);
                        if ((int)(*(int*)((unchecked((uint)((int)minigame))) + (128))) == 2)
                        {
                            DropDownMenuOnMouseMove(*(int*)((unchecked((uint)((int)minigame))) + (88)), point);
                        }
                        if ((int)(*(int*)((unchecked((uint)((int)minigame))) + (132))) == 2)
                        {
                            DropDownMenuOnMouseMove(*(int*)((unchecked((uint)((int)minigame))) + (92)), point);
                        }
                        break;
                    }
                    case 3:
                        break;
                    case 4:
                        // State 4 passes moves to the object at 84.
                        RewardSceneOnMouseMove(*(int*)((unchecked((uint)((int)minigame))) + (84)), point);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Draws the image at 52 at each of the five table points from offset 196, skipping any point
    /// whose flag byte at 682 plus index is nonzero. The x comes from the first int of the entry
    /// and the y from the int 4 bytes later.
    /// </summary>
    internal static unsafe void Minigame2_9DrawAfterEffects(CMinigame2_9* minigame, int w, int h)
    {
        float effectScale;
        var index = 0;
        var place = (byte*)minigame + 196;

        // The scale shrinks by 0.5 per call while it is above 2, as in Minigame2_8DrawMarks, so a
        // start of 3 goes 2.5 and then 2.
        effectScale = (GetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (52))));
        if ((float)(effectScale) > (2.0))
        {
            effectScale = (effectScale) - (0.5f);
        }

        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (52)), effectScale);
        do
        {
            // The flag bytes sit at 682 to 686, one per point. Zero means the image is drawn at
            // that point.
            if ((int)(*((byte*)minigame + 682 + (index))) == 0)
            {
                SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (52)), *(int*)(place),
                    *(int*)((unchecked((uint)(place))) + (4)));
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (52)));
            }
            ++index;
            place += 8;
        }
        while (index < 5);
    }

    //CMinigame2_9Controller::CMinigame2_9Controller

    internal static unsafe CMinigame2_9Controller* Minigame2_9ControllerConstruct(CMinigame2_9Controller* controller, CModel* model)
    {
        *(int*)(unchecked((uint)((int)controller))) = (int)(model);
        // This stores the model pointer in the first four bytes and returns the same controller,
        // the same way Minigame2_8ControllerConstruct does.
        return controller;
    }

    //CMinigame2_9Controller::~CMinigame2_9Controller

    internal static unsafe void Minigame2_9ControllerDestruct(CMinigame2_9Controller* controller)
    {
    }

    //CMinigame3_1::~CMinigame3_1

    internal static unsafe void Minigame3_1Teardown(CMinigame3_1* minigame)
    {
        CClickableImage* choice;
        uint remainingImages;
        CClickableImage* picture;
        uint remainingPairs;
        CClickableImage* copy;
        CCustomButton* startButton;
        CCustomButton* helpButton;
        CCustomButton* soundButton;
        CCustomButton* backButton;
        CClickableImage* background;
        CClickableImage* stamp;

        // The background at 32, the buttons at 36 to 48 and the stamp at 60 are each freed with a
        // destroy or destruct call and then delete.
        background = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (32));
        if (background != null)
        {
            DestroyClickableImage(background);

            delete(background);
        }
        backButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (36));
        if (backButton != null)
        {
            CustomButtonDestruct(backButton);

            delete(backButton);
        }
        soundButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (40));
        if (soundButton != null)
        {
            CustomButtonDestruct(soundButton);

            delete(soundButton);
        }
        helpButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (44));
        if (helpButton != null)
        {
            CustomButtonDestruct(helpButton);

            delete(helpButton);
        }
        startButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (48));
        if (startButton != null)
        {
            CustomButtonDestruct(startButton);

            delete(startButton);
        }
        stamp = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (60));
        if (stamp != null)
        {
            DestroyClickableImage(stamp);

            delete(stamp);
        }
        // Each of the eight passes frees the image 32 bytes past the slot, then the slot's own
        // image, and then moves on 4 bytes. The first pass frees 116 and then 84, and the last
        // frees 144 and then 112. Minigame3_1Draw scales the images at 116 to 144, and
        // Minigame3_1DrawResults places the images at 84 to 112.
        var pictureSlot = (byte*)minigame + 84;
        remainingPairs = 8;
        do
        {
            copy = (CClickableImage*)*(int*)((unchecked((uint)(pictureSlot))) + (32));
            if (copy != null)
            {
                DestroyClickableImage(copy);

                delete(copy);
            }
            picture = (CClickableImage*)*(int*)pictureSlot;
            if (picture != null)
            {
                DestroyClickableImage(picture);

                delete(picture);
            }
            pictureSlot += 4;
            --remainingPairs;
        }
        while ((int)(remainingPairs) > 0);
        // The four images at 64, 68, 72 and 76 are the choice images that Minigame3_1Draw lays out
        // in states 0 and 2.
        var choiceSlot = (byte*)minigame + 64;
        remainingImages = 4;
        do
        {
            choice = (CClickableImage*)*(int*)choiceSlot;
            if (choice != null)
            {
                DestroyClickableImage(choice);

                delete(choice);
            }
            choiceSlot += 4;
            --remainingImages;
        }
        while ((int)(remainingImages) > 0);

        CClickableImage* helpCentre;
        // The image at 80 is placed at the window centre in state 2, and the state 0 and 2 hover
        // tests check it.
        helpCentre = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (80));
        if (helpCentre != null)
        {
            DestroyClickableImage(helpCentre);

            delete(helpCentre);
        }
        *(int*)((unchecked((uint)((int)minigame))) + (24)) = (0);
        *(sbyte*)(((unchecked((uint)((int)minigame))) + (12))) = (1);
    }

    //CMinigame3_1::onMouseDown

    internal static unsafe void Minigame3_1OnMouseDown(CMinigame3_1* minigame, CPoint point)
    {
    }

    //CMinigame3_1::onMouseMove

    internal static unsafe void Minigame3_1OnMouseMove(CMinigame3_1* minigame, CPoint point)
    {
        // Nothing below runs unless the byte at 12 is zero.
        if ((int)(*(sbyte*)((unchecked((uint)((int)minigame))) + (12))) == 0)
        {
            // The cursor resets to Default first, as in Minigame2_9OnMouseMove, and the test order is 36, 52, 48, 44,
            // 40.
            ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Arrow);
            // All five buttons are unlit before the chain, so at most one stays lit. A hit lights
            // that button and then sets the hand cursor.
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (36)), false);
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (48)), false);
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (44)), false);
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (40)), false);
            CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (52)), false);
            if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (36)), point)))
            {
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (36)), true);
                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
            }
            else if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (52)), point)))
            {
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (52)), true);
                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
            }
            else if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (48)), point)))
            {
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (48)), true);
                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
            }
            else if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (44)), point)))
            {
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (44)), true);
                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
            }
            else if ((CustomButtonHitTest(*(int*)((unchecked((uint)((int)minigame))) + (40)), point)))
            {
                CustomButtonSetLit(*(int*)((unchecked((uint)((int)minigame))) + (40)), true);
                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
            }
            else
            {
                // The state at 24 picks the hover targets once no button was hit.
                switch ((int)(*(int*)((unchecked((uint)((int)minigame))) + (24))))
                {
                    case 0:
                    case 2:
                    {
                        // States 0 and 2 test the four choice images at 64 to 76 and then the
                        // image at 80. Every hit sets the hand cursor, and the loop does not stop
                        // early.
                        var choiceImage = (byte*)minigame + 64;
                        var remaining = 4;
                        do
                        {
                            if ((ClickableImageHitTest(*(int*)choiceImage, point)))
                            {
                                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
                            }
                            choiceImage += 4;
                            --remaining;
                        }
                        while ((int)(remaining) > 0);
                        if ((ClickableImageHitTest(*(int*)((unchecked((uint)((int)minigame))) + (80)), point)))
                        {
                            ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
                        }
                        break;
                    }
                    case 1:
                    {
                        // State 1 tests the eight images at 84 to 112, which are the ones
                        // Minigame3_1Draw scrolls across the window in that state.
                        var scrollImage = (byte*)minigame + 84;
                        var remaining = 8;
                        do
                        {
                            if ((ClickableImageHitTest(*(int*)scrollImage, point)))
                            {
                                ModelSetCursor(*(int*)((unchecked((uint)((int)minigame))) + (4)), CursorState.Hand);
                            }
                            scrollImage += 4;
                            --remaining;
                        }
                        while ((int)(remaining) > 0);
                        break;
                    }
                    case 3:
                        break;
                    case 4:
                        // State 4 passes moves to the object at 56, the same object that draws
                        // state 4.
                        RewardSceneOnMouseMove(*(int*)((unchecked((uint)((int)minigame))) + (56)), point);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Lays out the eight images at 84 to 112 as two rows of four, scaled so that three image
    /// heights span the window height. The stamp at 60 is drawn over each picture whose flag byte
    /// at 168 plus index is zero.
    /// </summary>
    internal static unsafe void Minigame3_1DrawResults(CMinigame3_1* minigame, int w, int h)
    {
        float stampScale;
        var index = 0;
        int x;
        int y;
        var pictureSlot = (byte*)minigame + 84;
        var caughtFlags = (byte*)minigame + 168;

        // The stamp scale shrinks by 0.5 per call while it is above 2, as in the other mark
        // drawers.
        stampScale = (GetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (60))));
        if ((float)(stampScale) > (2.0))
        {
            stampScale = (stampScale) - (0.5f);
        }

        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (60)), stampScale);
        // The height and width of the first image at 84 are used to size and space all eight
        // images.
        var imageHeight = GetImageHeight(*(int*)((unchecked((uint)((int)minigame))) + (84)));
        var height = (double)(h);
        var rowSpan = (double)(imageHeight) * 3;
        // The scale is h divided by three image heights. Example: h 600 and image height 100 give
        // a scale of 2.
        var scale = (float)(double)((double)(height) / (double)(rowSpan));
        var centerY = (double)(height) * 0.5;
        // The row is index shifted right by 2, so 0 for indexes 0 to 3 and 1 for 4 to 7. The y is
        // h/2 minus row times 5h/12, plus 2h/12. With h 600, row 0 lands at y 400 and row 1 at y
        // 150.
        var rowStep = (double)((int)(h) * 5) / 12;
        var rowOffset = (double)((int)(h) * 2) / 12;
        var centerX = (double)(w) * 0.5;
        var imageWidth = GetImageWidth(*(int*)((unchecked((uint)((int)minigame))) + (84)));
        var columnWidth = (double)((int)(imageWidth));
        do
        {
            SetImageScale(*(int*)pictureSlot, scale);

            y = (int)((double)(centerY) - (double)((int)((int)(index) >>
                (2))) * rowStep
                + rowOffset);
            // The column is index and 3, minus 1.5, giving -1.5, -0.5, 0.5 and 1.5. The x is the
            // centre minus that times the scaled image width, so column 0 is rightmost. Example
            // with w 800, width 100 and scale 2: 700, 500, 300 and 100.
            x = (int)(centerX
                       - (double)((int)((int)(index) & 3) - 1.5) *
                       (double)(columnWidth) * (double)(height) / (double)(rowSpan));

            // The stamp is moved to the picture's point before the picture is drawn, and drawn
            // after it, so it lands on top.
            SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (60)), (int)x, (int)y);

            SetImagePosition(*(int*)pictureSlot, x, y);
            DrawImage(*(int*)pictureSlot);

            // The flag bytes at 168 to 175 go one per picture, in the same index order as the
            // slots.
            if ((int)(*(sbyte*)(caughtFlags + (index))) == 0)
            {
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (60)));
            }

            index += 1;
            pictureSlot += 4;
        }
        while ((int)(index) < 8);
    }

    /// <summary>
    /// Renders one frame of the 3_1 screen: background, five buttons, the content of the current
    /// state, and three buttons drawn last. The image at 152 is placed near the top on every frame
    /// and drawn at the end of states 0 to 3.
    /// </summary>
    internal static unsafe void Minigame3_1Draw(CMinigame3_1* minigame, int w, int h)
    {
        int buttonY;

        *(int*)((unchecked((uint)((int)minigame))) + (16)) = (w);
        *(int*)((unchecked((uint)((int)minigame))) + (20)) = (h);
        // Build and layout run first whenever the flag at 12 is set, so the images read below
        // exist.
        if ((int)(*(sbyte*)((unchecked((uint)((int)minigame))) + (12))) != 0)
        {
            Minigame3_1Build(minigame);
            Minigame3_1Layout(minigame, w, h);
        }
        // The eight images at 116 to 144 and the image at 152 are set to scale 2 on every frame.
        // State 1 draws one of the eight, chosen by the int at 420.
        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (116)), 2f);
        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (120)), 2f);
        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (124)), 2f);
        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (128)), 2f);
        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (132)), 2f);
        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (136)), 2f);
        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (140)), 2f);
        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (144)), 2f);
        SetImageScale(*(int*)((unchecked((uint)((int)minigame))) + (152)), 2f);
        int buttonWidth, centerX;
        var halfWidth = (int)(w) / 2;
        // The image at 152 goes at the half width, 64 pixels down.
        SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (152)), halfWidth, 64);
        // The background at 32 is stretched over the whole window before anything else is drawn.
        DrawImageStretched(*(int*)((unchecked((uint)((int)minigame))) + (32)), w, h);

        // These are the same button positions as in Minigame2_8Draw: x 80 for the one at 36, and w
        // minus 346, 250, 154 and 58 for the ones at 40, 48, 44 and 52.
        CustomButtonSetPosition(*(int*)((unchecked((uint)((int)minigame))) + (36)), (80), (52));
        CustomButtonSetPosition(*(int*)((unchecked((uint)((int)minigame))) + (40)), ((w) - (346)), (52));
        CustomButtonSetPosition(*(int*)((unchecked((uint)((int)minigame))) + (48)), ((w) - (250)), (52));
        CustomButtonSetPosition(*(int*)((unchecked((uint)((int)minigame))) + (44)), ((w) - (154)), (52));
        CustomButtonSetPosition(*(int*)((unchecked((uint)((int)minigame))) + (52)), ((w) - (58)), (52));
        // Both widths are read before the switch. The width of the image at 64 sets the state 2
        // spacing, and the width of the image at 84 sets the state 1 scroll span.
        var buttonImageWidth = GetImageWidth(*(int*)((unchecked((uint)((int)minigame))) + (64)));
        var scrollImageWidth = GetImageWidth(*(int*)((unchecked((uint)((int)minigame))) + (84)));
        switch ((int)(*(int*)((unchecked((uint)((int)minigame))) + (24))))
        {
            case 0:
            {
                // State 0 draws the dim, then the start button at 48, then the four choice images
                // at one to four fifths of the width on the middle row. Example with w 1000: x
                // 200, 400, 600 and 800.
                ModelDimScreen(*(int*)((unchecked((uint)((int)minigame))) + (4)), (int)w, (int)h);
                CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (48)));

                var rowY = ((h) / (2));
                var width = (double)(w);
                SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (64)), (int)((width) / (double)(5)), ((rowY)));
                SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (68)), (int)((width) * (double)(2) / (double)(5)), ((rowY)));
                SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (72)), (int)((width) * (double)(3) / (double)(5)), ((rowY)));
                SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (76)), (int)((width) * (double)(4) / (double)(5)), ((rowY)));
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (64)));
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (68)));
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (72)));
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (76)));
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (152)));
                break;
            }
            // The scroll offset at 160 grows by 2 on every frame drawn in this state. That is the
            // only thing that moves the strip.
            case 1:
            {
                *(int*)((unchecked((uint)((int)minigame))) + (160)) =
                    ((*(int*)((unchecked((uint)((int)minigame))) + (160)))) + (2);

                var index = 0;
                var rowY = (int)(h) / 2;
                // Positions are worked out in a space that is then scaled by w over 1358, so at a
                // width of 1358 they map one to one.
                var widthScale = (double)(w) / 1358;
                var imageWidth = (double)(scrollImageWidth);
                // The strip wraps every 9.6 image widths. With width 100, viewRange is 960 and the
                // eight images sit 120 apart. A zero width makes viewRange 0, and the modulo below
                // then throws DivideByZeroException.
                var viewLength = (double)(imageWidth) * 9.6;
                var viewRange = (int)(viewLength);

                var scrollImage = (byte*)minigame + 84;
                do
                {
                    // Each x is int of index times 1.2 times the width, plus the offset, modulo
                    // viewRange, minus one image width, all scaled. Example with width 100, offset
                    // 900 and scale 1: image 0 goes to 800 and image 1 to 60 minus 100, which is
                    // -40, so it has wrapped to the left edge.
                    SetImagePosition(*(int*)scrollImage, (int)((int)(((int)((double)((int)(index)) * 1.2 * imageWidth) +
                                          *(int*)((unchecked((uint)((int)minigame))) + (160))) % (int)(viewRange) - (int)(scrollImageWidth)) *
                               widthScale), (int)rowY);
                    DrawImage(*(int*)scrollImage);

                    // Reducing the offset modulo viewRange does not change any position, because
                    // the position already takes the modulo. It only keeps the int at 160 from
                    // growing without bound, and it can happen partway through the loop.
                    if ((int)*(int*)((unchecked((uint)((int)minigame))) + (160)) > viewLength)
                    {
                        *(int*)((unchecked((uint)((int)minigame))) + (160)) =
                            ((*(int*)((unchecked((uint)((int)minigame))) + (160))) % (int)((int)(viewRange)));
                    }

                    index = ((index) + ((int)(1)));
                    scrollImage += 4;
                }
                while ((int)(index) < 8);

                // The int at 420 picks one of the images at 116 to 144 as offset 116 plus four
                // times the index, so index 3 reads offset 128. That image is drawn centred, 200
                // pixels below the middle row.
                SetImagePosition(*(int*)(((*(int*)((unchecked((uint)((int)minigame))) + (420))) * 4) +
                        ((unchecked((uint)((int)minigame))) + (116))), ((halfWidth)), (int)((double)((int)(rowY)) + 200.0));
                DrawImage(*(int*)(((*(int*)((unchecked((uint)((int)minigame))) + (420))) * 4) +
                            ((unchecked((uint)((int)minigame))) + (116))));

                // State 1 draws the buttons at 36, 40 and 44 here. The ones at 36 and 44 are drawn
                // again after the switch.
                CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (36)));
                CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (40)));
                CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (44)));

                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (28)));
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (152)));
                break;
            }
            case 2:
            {
                // State 2 dims, draws the start button and the image at 148, then lays out the
                // choice images and the image at 80.
                ModelDimScreen(*(int*)((unchecked((uint)((int)minigame))) + (4)), (int)w, (int)h);
                CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (48)));

                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (148)));

                var halfHeight = ((h) / (2));
                // The choice row sits a quarter of the height above centre. Example with h 600: y
                // 150.
                buttonY = (int)((double)((int)(halfHeight)) - (double)((int)(h)) * 0.25);

                centerX = ((halfWidth));
                buttonWidth = (int)((int)(buttonImageWidth));
                var width = (double)(w);
                // The outer offset is three button widths and the inner offset is one width, both
                // scaled by w over 1358. Example with w 1358 and width 100: centre minus 300,
                // minus 100, plus 100 and plus 300.
                var outerOffset = (double)((int)(buttonWidth)) * 3 / 1358 * (int)width;
                SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (64)),
                    (int)((double)((int)(centerX)) - outerOffset), (int)((double)(buttonY)));
                SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (68)),
                    (int)((double)((int)(centerX)) - (double)((int)(buttonWidth)) / 1358 * width), (int)((double)(buttonY)));
                SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (72)),
                    (int)((double)((int)(buttonWidth)) / 1358 * width + (double)((int)(centerX))), (int)((double)(buttonY)));
                SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (76)),
                    (int)(outerOffset + (double)((int)(centerX))), (int)((double)(buttonY)));
                // The image at 80 is placed at the window centre and drawn after the four choices,
                // so it layers above them.
                SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (80)), ((halfWidth)), (int)((double)((int)(halfHeight))));

                var choiceImage = (byte*)minigame + 64;
                var remaining = (int)(4);
                do
                {
                    DrawImage(*(int*)choiceImage);
                    choiceImage += 4;
                    remaining = ((remaining) - (1));
                }
                while ((int)(remaining) > 0);

                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (80)));
                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (152)));
                break;
            }
            case 3:
            {
                // State 3 draws the start button, then the results grid, then the image at 152 on
                // top.
                CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (48)));

                Minigame3_1DrawResults(minigame, w, h);

                DrawImage(*(int*)((unchecked((uint)((int)minigame))) + (152)));
                break;
            }

            case 4:
            {
                // The reward object at 56 gets max points 8 on every frame, where Minigame2_8Draw
                // passes 7, and then draws itself.
                RewardSceneSetMaxPoints(*(int*)((unchecked((uint)((int)minigame))) + (56)), (8));
                RewardSceneDraw(*(int*)((unchecked((uint)((int)minigame))) + (56)), w, h);
                break;
            }
        }

        // The buttons at 52, 36 and 44 are drawn last in every state, so they stay above the
        // dimmed, scrolling and reward screens.
        CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (52)));
        CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (36)));
        CustomButtonDraw(*(int*)((unchecked((uint)((int)minigame))) + (44)));
    }

    //CMinigame3_1Controller::CMinigame3_1Controller

    internal static unsafe CMinigame3_1Controller* Minigame3_1ControllerConstruct(CMinigame3_1Controller* controller, CModel* model)
    {
        *(int*)(unchecked((uint)((int)controller))) = (int)(model);
        return controller;
    }

    //CMinigame3_1Controller::~CMinigame3_1Controller

    internal static unsafe void Minigame3_1ControllerDestruct(CMinigame3_1Controller* controller)
    {
    }

    //time

    internal static unsafe long time(long* _Time)
    {
        // This forwards the argument and the result of the C runtime _time64 unchanged. That call
        // returns seconds since the Unix epoch, and also stores them through _Time when it is not
        // null.
        return _time64(_Time);
    }

    //CMinigame3_2::~CMinigame3_2

    internal static unsafe void Minigame3_2Teardown(CMinigame3_2* minigame)
    {
        // The background and the back and sound buttons are freed in two calls. The help and start
        // buttons, the stamp, the images at 148 to 156 and all the looped slots use a single
        // delete call that takes 1.
        CClickableImage* card;
        uint remainingImages;
        CClickableImage* choice;
        uint remainingPairs;
        CClickableImage* copy;
        CCustomButton* startButton;
        CCustomButton* soundButton;
        CCustomButton* backButton;
        CCustomButton* helpButton;
        CClickableImage* background;
        CClickableImage* stamp;
        CClickableImage* onBox;
        CClickableImage* offBox;
        CClickableImage* capsLockLight;

        background = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (32));
        if (background != null)
        {
            DestroyClickableImage(background);

            delete(background);
        }
        backButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (36));
        if (backButton != null)
        {
            CustomButtonDestruct(backButton);

            delete(backButton);
        }
        soundButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (40));
        if (soundButton != null)
        {
            CustomButtonDestruct(soundButton);

            delete(soundButton);
        }
        helpButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (44));
        if (helpButton != null)
        {
            DeleteCustomButton(helpButton, 1);
        }
        startButton = (CCustomButton*)*(int*)((unchecked((uint)((int)minigame))) + (48));
        if (startButton != null)
        {
            DeleteCustomButton(startButton, 1);
        }
        stamp = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (60));
        if (stamp != null)
        {
            DeleteClickableImage(stamp, 1);
        }
        // The images at 152, 148 and 156 are freed in that order, and each is skipped if null.
        offBox = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (152));
        if (offBox != null)
        {
            DeleteClickableImage(offBox, 1);
        }
        onBox = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (148));
        if (onBox != null)
        {
            DeleteClickableImage(onBox, 1);
        }
        capsLockLight = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (156));
        if (capsLockLight != null)
        {
            DeleteClickableImage(capsLockLight, 1);
        }
        // This uses the same pairing as Minigame3_1Teardown: slots 84 to 112 and their partners 32 bytes later.
        var cardSlot = (byte*)minigame + 84;
        remainingPairs = 8;
        do
        {
            copy = (CClickableImage*)*(int*)((unchecked((uint)(cardSlot))) + (32));
            if (copy != null)
            {
                DeleteClickableImage(copy, 1);
            }
            card = (CClickableImage*)*(int*)cardSlot;
            if (card != null)
            {
                DeleteClickableImage(card, 1);
            }
            cardSlot += 4;
            --remainingPairs;
        }
        while ((int)(remainingPairs) > 0);
        // The choice images at 64 to 76 are freed after the eight slot pairs, and the image at 80
        // after them.
        var choiceSlot = (byte*)minigame + 64;
        remainingImages = 4;
        do
        {
            choice = (CClickableImage*)*(int*)choiceSlot;
            if (choice != null)
            {
                DeleteClickableImage(choice, 1);
            }
            choiceSlot += 4;
            --remainingImages;
        }
        while ((int)(remainingImages) > 0);

        CClickableImage* helpCentre;
        helpCentre = (CClickableImage*)*(int*)((unchecked((uint)((int)minigame))) + (80));
        if (helpCentre != null)
        {
            DeleteClickableImage(helpCentre, 1);
        }
        *(int*)((unchecked((uint)((int)minigame))) + (24)) = (0);
        *(sbyte*)(((unchecked((uint)((int)minigame))) + (12))) = (1);
    }

    /// <summary>
    /// Places the image at 160 a quarter of the way across and 25 pixels above three quarters of
    /// the height. h is multiplied by 3 before the division, so h 602 gives 451 minus 25, which is
    /// 426, where h over 4 times 3 would give 450.
    /// </summary>
    internal static unsafe void Minigame3_2Layout(CMinigame3_2* minigame, int w, int h)
    {
        SetImagePosition(*(int*)((unchecked((uint)((int)minigame))) + (160)), ((w) / (4)), (h * 3 / 4 - (25)));
    }

    /// <summary>
    /// This handler acts only in state 1. It hit-tests the image in slot 84 plus four times the int
    /// at 176, so index 2 reads offset 92, and on a hit it sets the int at 184 to 2. The and
    /// operator stops early, so outside state 1 the index is not read at all, and a miss changes
    /// nothing.
    /// </summary>
    internal static unsafe void Minigame3_2OnMouseDown(CMinigame3_2* minigame, CPoint point)
    {
        if ((int)*(int*)((unchecked((uint)((int)minigame))) + (24)) == 1 &&
            ClickableImageHitTest(*(int*)(((*(int*)((unchecked((uint)((int)minigame))) + (176))) * 4) + ((unchecked((uint)((int)minigame))) + (84))),
                point))
        {
            *(int*)((unchecked((uint)((int)minigame))) + (184)) = (2);
        }
    }
}
