using System;
using System.Windows.Forms;
using static dp.ATL;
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

    internal static unsafe void czm(CMinigame2_8* self)
    {
        // Every field is a 4-byte int at a fixed offset from self, and pointers pass through int,
        // so this layout holds only in a 32-bit process. Each owned part is checked for null and
        // skipped if absent, so teardown works whatever subset was created. Afterwards the fields
        // keep their old addresses. The state at 76 goes back to 0 and the flag at 12 is set to 1.
        // That flag makes onMouseMove do nothing and makes daa call czl and czn before placing
        // anything.
        CCustomButton* image;
        CCustomButton* numberImage;
        CCustomButton* controlPlaque;
        CCustomButton* theSolid;
        CClickableImage* controlMenu;
        CClickableImage* squareTile;

        controlMenu = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (88));
        if (controlMenu != null)
        {
            cek(controlMenu);

            delete((void*)controlMenu);
        }
        squareTile = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (92));
        if (squareTile != null)
        {
            cek(squareTile);

            delete((void*)squareTile);
        }
        controlPlaque = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (112));
        if (controlPlaque != null)
        {
            cgm(controlPlaque);

            delete((void*)controlPlaque);
        }
        numberImage = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (116));
        if (numberImage != null)
        {
            cgm(numberImage);

            delete((void*)numberImage);
        }
        theSolid = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (120));
        if (theSolid != null)
        {
            cgm(theSolid);

            delete((void*)theSolid);
        }
        image = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (124));
        if (image != null)
        {
            cgm(image);

            delete((void*)image);
        }
        CClickableImage* solid = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (96));
        if (solid != null)
        {
            cek(solid);

            delete((void*)solid);
        }
        CClickableImage* sphere = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (100));
        if (sphere != null)
        {
            cek(sphere);

            delete((void*)sphere);
        }

        CClickableImage* nextButton;
        CCrosshairsIcon* crosshairs;
        CClickableImage* number;
        // These four parts are released through a single call with argument 1 rather than a call
        // followed by delete.
        CClickableImage* axisIcon = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (104));
        if (axisIcon != null)
        {
            cck(axisIcon, 1);
        }
        crosshairs = (CCrosshairsIcon*)*(int*)((unchecked((uint)((int)self))) + (132));
        if (crosshairs != null)
        {
            cmx(crosshairs, 1);
        }
        nextButton = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (108));
        if (nextButton != null)
        {
            cck(nextButton, 1);
        }
        number = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (144));
        if (number != null)
        {
            cck(number, 1);
        }
        *(int*)((unchecked((uint)((int)self))) + (76)) = (0);
        *(sbyte*)(((unchecked((uint)((int)self))) + (12))) = (1);
    }

    //CMinigame2_8::onMouseDown

    internal static unsafe void czw(CMinigame2_8* self, CPoint point)
    {
    }

    //CMinigame2_8::onMouseMove

    internal static unsafe void czy(CMinigame2_8* self, CPoint point)
    {
        // Hover handling runs only while the flag at 12 is 0, so after teardown sets it to 1,
        // mouse moves change nothing here.
        if ((int)(*(sbyte*)((unchecked((uint)((int)self))) + (12))) == 0)
        {
            // All five highlights are cleared first, so at most one is on after this call.
            cgq(*(int*)((unchecked((uint)((int)self))) + (112)), false);
            cgq(*(int*)((unchecked((uint)((int)self))) + (124)), false);
            cgq(*(int*)((unchecked((uint)((int)self))) + (120)), false);
            cgq(*(int*)((unchecked((uint)((int)self))) + (116)), false);
            cgq(*(int*)((unchecked((uint)((int)self))) + (128)), false);
            // Buttons are tested in this order and only the first hit is highlighted, so where two
            // overlap the earlier one wins. The per-state checks run only when no button is hit.
            if ((cgt(*(int*)((unchecked((uint)((int)self))) + (112)), point)))
            {
                cgq(*(int*)((unchecked((uint)((int)self))) + (112)), true);
            }
            else if ((cgt(*(int*)((unchecked((uint)((int)self))) + (128)), point)))
            {
                cgq(*(int*)((unchecked((uint)((int)self))) + (128)), true);
            }
            else if ((cgt(*(int*)((unchecked((uint)((int)self))) + (124)), point)))
            {
                cgq(*(int*)((unchecked((uint)((int)self))) + (124)), true);
            }
            else if ((cgt(*(int*)((unchecked((uint)((int)self))) + (120)), point)))
            {
                cgq(*(int*)((unchecked((uint)((int)self))) + (120)), true);
            }
            else if ((cgt(*(int*)((unchecked((uint)((int)self))) + (116)), point)))
            {
                cgq(*(int*)((unchecked((uint)((int)self))) + (116)), true);
            }
            else
            {
                switch ((int)(*(int*)((unchecked((uint)((int)self))) + (76))))
                {
                    case 0:
                    case 2:

                    {
                        // Six points are checked, each 8 bytes, starting at offset 156. More than
                        // one hit just sets Hand again.
                        var numberBoxButton = (byte*)self + 156;
                        var remaining = 6;
                        do
                        {
                            if (czo(self, point, *((CPoint*)(numberBoxButton))))
                            {
                                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
                            }
                            numberBoxButton += 8;
                            --remaining;
                        }
                        while ((int)(remaining) > 0);
                        break;
                    }
                    case 1:

                        if ((ces(*(int*)((unchecked((uint)((int)self))) + (96)), point)))
                        {
                            deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
                        }
                        break;
                    case 3:
                        break;
                    case 4:
                        din(*(int*)((unchecked((uint)((int)self))) + (136)), point);
                        break;
                }
            }
        }
    }

    internal static unsafe void czz(CMinigame2_8* self, int w, int h)
    {
        float timeScale;

        // The value read from the image at 144 drops by 0.5 per call while it is above 2, then is
        // written back. So 3.0 goes to 2.5 and then 2.0, and 2.0 is left alone. Because the test
        // comes before the subtraction, 2.3 ends at 1.8.
        timeScale = (cem(*(int*)((unchecked((uint)((int)self))) + (144))));
        if ((float)(timeScale) > (2.0))
        {
            timeScale = (timeScale) - (0.5f);
        }

        ceq(*(int*)((unchecked((uint)((int)self))) + (144)), timeScale);
        // A single image object serves all five slots. It is moved and drawn once for each slot
        // whose flag byte at 148 to 152 is 0. Each draw must stay right after its own move, or
        // every copy lands at the last position.
        if ((int)(*(sbyte*)((unchecked((uint)((int)self))) + (148))) == 0)
        {

            // Slots are 51 pixels apart around w/2, all at y 99. For w 800 that gives x 295, 346,
            // 397, 448, 499.
            cer(*(int*)((unchecked((uint)((int)self))) + (144)), ((w) / (2)) - (105), (99));

            ceu(*(int*)((unchecked((uint)((int)self))) + (144)));
        }
        if ((int)(*(sbyte*)((unchecked((uint)((int)self))) + (149))) == 0)
        {

            cer(*(int*)((unchecked((uint)((int)self))) + (144)), ((w) / (2)) - (54), (99));

            ceu(*(int*)((unchecked((uint)((int)self))) + (144)));
        }
        if ((int)(*(sbyte*)((unchecked((uint)((int)self))) + (150))) == 0)
        {

            cer(*(int*)((unchecked((uint)((int)self))) + (144)), ((w) / (2)) - (3), (99));

            ceu(*(int*)((unchecked((uint)((int)self))) + (144)));
        }
        if ((int)(*(sbyte*)((unchecked((uint)((int)self))) + (151))) == 0)
        {

            cer(*(int*)((unchecked((uint)((int)self))) + (144)), ((w) / (2)) + (48), (99));

            ceu(*(int*)((unchecked((uint)((int)self))) + (144)));
        }
        if ((int)(*(sbyte*)((unchecked((uint)((int)self))) + (152))) == 0)
        {

            cer(*(int*)((unchecked((uint)((int)self))) + (144)), ((w) / (2)) + (99), (99));

            ceu(*(int*)((unchecked((uint)((int)self))) + (144)));
        }
    }

    internal static unsafe void daa(CMinigame2_8* self, int w, int h)
    {
        int halfHeight;
        float textX;
        int halfWidth;
        sbyte* text;

        *(int*)((unchecked((uint)((int)self))) + (16)) = (w);
        *(int*)((unchecked((uint)((int)self))) + (20)) = (h);
        // Width and height are stored first. When the flag at 12 is set, which teardown does, the
        // rebuild calls run with the new size before anything is placed.
        if ((int)(*(sbyte*)((unchecked((uint)((int)self))) + (12))) != 0)
        {

            czl(self);
            czn(self, (int)w, (int)h);
        }

        // These are integer halves: for w 801, halfWidth is 400 and textX is the same 400.0 as a
        // float.
        halfHeight = ((h) / (2));
        textX = (float)(double)((int)((w) / (2)));
        halfWidth = ((w) / (2));

        cer(*(int*)((unchecked((uint)((int)self))) + (100)), (int)halfWidth, ((halfHeight) + (40)));
        ceq(*(int*)((unchecked((uint)((int)self))) + (100)), 2f);

        cev(*(int*)((unchecked((uint)((int)self))) + (88)), w, h);

        cer(*(int*)((unchecked((uint)((int)self))) + (96)), (int)halfWidth, (int)halfHeight);

        // The top button row is at y 52: one button at x 80 and four spaced 96 pixels apart from
        // the right edge. For w 1024 those four sit at x 678, 774, 870, 966.
        cgu(*(int*)((unchecked((uint)((int)self))) + (112)), (80), (52));
        cgu(*(int*)((unchecked((uint)((int)self))) + (116)), ((w) - (346)), (52));
        cgu(*(int*)((unchecked((uint)((int)self))) + (124)), ((w) - (250)), (52));
        cgu(*(int*)((unchecked((uint)((int)self))) + (120)), ((w) - (154)), (52));
        cgu(*(int*)((unchecked((uint)((int)self))) + (128)), ((w) - (58)), (52));

        cer(*(int*)((unchecked((uint)((int)self))) + (104)), (int)halfWidth, (52 + (4)));
        ceq(*(int*)((unchecked((uint)((int)self))) + (104)), 2f);

        // The state at 76 decides the screen. States 0 and 2 draw the same content, and 1 draws
        // images plus the text page chosen by the int at 80. State 3 draws through czz, and 4
        // hands drawing to the object at 136.
        switch ((int)(*(int*)((unchecked((uint)((int)self))) + (76))))
        {
            case 0:

                ceu(*(int*)((unchecked((uint)((int)self))) + (100)));

                dfr(*(int*)((unchecked((uint)((int)self))) + (4)), (int)w, (int)h);

                cer(*(int*)((unchecked((uint)((int)self))) + (92)), ((halfWidth) - ((int)(9))), ((halfHeight) - ((int)(120))));

                ceu(*(int*)((unchecked((uint)((int)self))) + (92)));

                cgw(*(int*)((unchecked((uint)((int)self))) + (124)));
                break;
            case 1:
                ceu(*(int*)((unchecked((uint)((int)self))) + (96)));
                ceu(*(int*)((unchecked((uint)((int)self))) + (140)));
                ceu(*(int*)((unchecked((uint)((int)self))) + (84)));
                // Sub-states 3 and 4 each print six text fields, from offsets 24–44 and 48–68.
                // Sub-state 5 prints the single field at 72, and any other value prints nothing.
                switch ((int)(*(int*)((unchecked((uint)((int)self))) + (80))))
                {
                    case 3:

                        // 3553 is GL_TEXTURE_2D. Texturing is off while the text is drawn in
                        // opaque black.
                        glDisable(3553);
                        glColor4f(0.0f, 0.0f, 0.0f, 1.0f);
                        // Each field's text pointer comes from dmt and is drawn before dmv is
                        // called on the same field with −1. Keep these three calls together and in
                        // this order for every field.
                        text = dmt((au*)((byte*)self + 24), dmu((au*)((byte*)self + 24)));
                        // textX moves left only once per call, since only one case runs; for w 800
                        // the text starts at x 220. The lines sit 135, 110, 90, 70, 50 and 30
                        // pixels above the middle.
                        textX -= 180;
                        dfq(*(int*)((unchecked((uint)((int)self))) + (4)), textX, (halfHeight) - (135), (7), text);
                        dmv((au*)((byte*)self + 24), (-1));
                        text = dmt((au*)((byte*)self + 28), dmu((au*)((byte*)self + 28)));
                        dfq(*(int*)((unchecked((uint)((int)self))) + (4)), textX, (halfHeight) - (110), (7), text);
                        dmv((au*)((byte*)self + 28), (-1));
                        text = dmt((au*)((byte*)self + 32), dmu((au*)((byte*)self + 32)));
                        dfq(*(int*)((unchecked((uint)((int)self))) + (4)), textX, (halfHeight) - (90), (7), text);
                        dmv((au*)((byte*)self + 32), (-1));
                        text = dmt((au*)((byte*)self + 36), dmu((au*)((byte*)self + 36)));
                        dfq(*(int*)((unchecked((uint)((int)self))) + (4)), textX, (halfHeight) - (70), (7), text);
                        dmv((au*)((byte*)self + 36), (-1));
                        text = dmt((au*)((byte*)self + 40), dmu((au*)((byte*)self + 40)));
                        dfq(*(int*)((unchecked((uint)((int)self))) + (4)), textX, (halfHeight) - (50), (7), text);
                        dmv((au*)((byte*)self + 40), (-1));
                        text = dmt((au*)((byte*)self + 44), dmu((au*)((byte*)self + 44)));
                        dfq(*(int*)((unchecked((uint)((int)self))) + (4)), textX, (halfHeight) - (30), (7), text);
                        dmv((au*)((byte*)self + 44), (-1));
                        // Texturing is switched back on before the buttons below are drawn.
                        glEnable(3553);
                        break;
                    case 4:

                        glDisable(3553);
                        glColor4f(0.0f, 0.0f, 0.0f, 1.0f);
                        text = dmt((au*)((byte*)self + 48), dmu((au*)((byte*)self + 48)));
                        textX -= 180;
                        dfq(*(int*)((unchecked((uint)((int)self))) + (4)), textX, (halfHeight) - (135), (7), text);
                        dmv((au*)((byte*)self + 48), (-1));
                        text = dmt((au*)((byte*)self + 52), dmu((au*)((byte*)self + 52)));
                        dfq(*(int*)((unchecked((uint)((int)self))) + (4)), textX, (halfHeight) - (110), (7), text);
                        dmv((au*)((byte*)self + 52), (-1));
                        text = dmt((au*)((byte*)self + 56), dmu((au*)((byte*)self + 56)));
                        dfq(*(int*)((unchecked((uint)((int)self))) + (4)), textX, (halfHeight) - (90), (7), text);
                        dmv((au*)((byte*)self + 56), (-1));
                        text = dmt((au*)((byte*)self + 60), dmu((au*)((byte*)self + 60)));
                        dfq(*(int*)((unchecked((uint)((int)self))) + (4)), textX, (halfHeight) - (70), (7), text);
                        dmv((au*)((byte*)self + 60), (-1));
                        text = dmt((au*)((byte*)self + 64), dmu((au*)((byte*)self + 64)));
                        dfq(*(int*)((unchecked((uint)((int)self))) + (4)), textX, (halfHeight) - (50), (7), text);
                        dmv((au*)((byte*)self + 64), (-1));
                        text = dmt((au*)((byte*)self + 68), dmu((au*)((byte*)self + 68)));
                        dfq(*(int*)((unchecked((uint)((int)self))) + (4)), textX, (halfHeight) - (30), (7), text);
                        dmv((au*)((byte*)self + 68), (-1));
                        glEnable(3553);
                        break;
                    case 5:

                        glDisable(3553);
                        glColor4f(0.0f, 0.0f, 0.0f, 1.0f);
                        text = dmt((au*)((byte*)self + 72), dmu((au*)((byte*)self + 72)));
                        dfq(*(int*)((unchecked((uint)((int)self))) + (4)), (halfWidth) - (180), (halfHeight) - (100), (7), text);
                        dmv((au*)((byte*)self + 72), (-1));
                        glEnable(3553);
                        break;

                    default:
                        break;
                }
                cgw(*(int*)((unchecked((uint)((int)self))) + (112)));
                cgw(*(int*)((unchecked((uint)((int)self))) + (116)));
                cgw(*(int*)((unchecked((uint)((int)self))) + (120)));
                break;
            case 2:

                ceu(*(int*)((unchecked((uint)((int)self))) + (100)));

                dfr(*(int*)((unchecked((uint)((int)self))) + (4)), (int)w, (int)h);

                cer(*(int*)((unchecked((uint)((int)self))) + (92)), ((halfWidth) - ((int)(9))), ((halfHeight) - ((int)(120))));

                ceu(*(int*)((unchecked((uint)((int)self))) + (92)));

                cgw(*(int*)((unchecked((uint)((int)self))) + (124)));
                break;

            case 3:

                ceu(*(int*)((unchecked((uint)((int)self))) + (96)));
                ceu(*(int*)((unchecked((uint)((int)self))) + (140)));
                cgw(*(int*)((unchecked((uint)((int)self))) + (124)));
                czz(self, (int)w, (int)h);
                break;
            case 4:
                dik(*(int*)((unchecked((uint)((int)self))) + (136)), (7));
                dip(*(int*)((unchecked((uint)((int)self))) + (136)), w, h);
                break;
        }
        // The image at 104 is drawn in every state except 0, 2 and 4.
        switch ((int)(*(int*)((unchecked((uint)((int)self))) + (76))))
        {
            case 0:

            case 2:

            case 4:

                break;
            default:
                ceu(*(int*)((unchecked((uint)((int)self))) + (104)));
                break;
        }
        // These three buttons are drawn last in every state, after the state's own content.
        cgw(*(int*)((unchecked((uint)((int)self))) + (128)));
        cgw(*(int*)((unchecked((uint)((int)self))) + (112)));
        cgw(*(int*)((unchecked((uint)((int)self))) + (120)));
    }

    //CMinigame2_8Controller::CMinigame2_8Controller

    internal static unsafe CMinigame2_8Controller* dab(CMinigame2_8Controller* self, CModel* model)
    {
        *(int*)(unchecked((uint)((int)self))) = (int)(model);
        // The model pointer is stored in the first four bytes, and self is returned so the call
        // can be used as an expression.
        return self;
    }

    //CMinigame2_8Controller::~CMinigame2_8Controller

    internal static unsafe void dac(CMinigame2_8Controller* self)
    {
    }

    //CMinigame2_9::~CMinigame2_9

    internal static unsafe void dai(CMinigame2_9* self)
    {
        // The null-skip and end state work as in czm, with the state kept at 24.
        CClickableImage* controlMenu;
        CClickableImage* squareTile;
        CCustomButton* controlPlaque;
        CCustomButton* numberBox;
        CCustomButton* numberBoxButton;
        CCustomButton* menuButton;
        CClickableImage* theSolid;
        CCrosshairsIcon* crosshairs;

        controlMenu = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (32));
        if (controlMenu != null)
        {
            cek(controlMenu);

            delete((void*)controlMenu);
        }
        squareTile = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (36));
        if (squareTile != null)
        {
            cek(squareTile);

            delete((void*)squareTile);
        }
        controlPlaque = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (60));
        if (controlPlaque != null)
        {
            cgm(controlPlaque);

            delete((void*)controlPlaque);
        }
        numberBox = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (64));
        if (numberBox != null)
        {
            cgm(numberBox);

            delete((void*)numberBox);
        }
        numberBoxButton = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (68));
        if (numberBoxButton != null)
        {
            cgm(numberBoxButton);

            delete((void*)numberBoxButton);
        }
        menuButton = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (72));
        if (menuButton != null)
        {
            cgm(menuButton);

            delete((void*)menuButton);
        }
        theSolid = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (48));
        if (theSolid != null)
        {
            cek(theSolid);

            delete((void*)theSolid);
        }
        crosshairs = (CCrosshairsIcon*)*(int*)((unchecked((uint)((int)self))) + (80));
        if (crosshairs != null)
        {
            cgh(crosshairs);

            delete((void*)crosshairs);
        }

        CClickableImage* nextButton;
        CDropDownMenu* secondDropDown;
        CDropDownMenu* dropDown;
        CClickableImage* gridIcon = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (56));
        if (gridIcon != null)
        {
            cck(gridIcon, 1);
        }
        dropDown = (CDropDownMenu*)*(int*)((unchecked((uint)((int)self))) + (88));
        if (dropDown != null)
        {
            cnn(dropDown, 1);
        }
        secondDropDown = (CDropDownMenu*)*(int*)((unchecked((uint)((int)self))) + (92));
        if (secondDropDown != null)
        {
            cnn(secondDropDown, 1);
        }
        nextButton = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (44));
        if (nextButton != null)
        {
            cck(nextButton, 1);
        }
        *(int*)((unchecked((uint)((int)self))) + (24)) = (0);
        *(sbyte*)(((unchecked((uint)((int)self))) + (12))) = (1);
    }

    //CMinigame2_9::fadeIn

    internal static unsafe void dam(CMinigame2_9* self, CClickableImage* img, int framesIn)
    {
        float alpha;
        float nextAlpha;
        int frames = *(int*)((unchecked((uint)((int)self))) + (668));
        // Three phases share the alpha at offset 664 and the counter at 668. While alpha is below
        // 1 it rises by 0.02 per call. Once it reaches 1 it holds, and the counter goes up by one
        // per call. Once the counter exceeds framesIn, alpha falls by 0.02 per call. Example
        // starting from alpha 0, counter 0 and framesIn 30: about 50 calls to fade in, 31 held
        // calls, then about 50 calls to fade out. If the counter already exceeds framesIn while
        // alpha is above 0, fading out starts at once.
        if (((int)(frames)) > ((int)(framesIn)) &&
            ((float)(double)(*(float*)((unchecked((uint)((int)self))) + (664)))) > (0.0f))
        {
            // The counter is never lowered here. After alpha reaches zero or just below it, the
            // next call takes the last branch and adds 0.02, and the call after that subtracts it
            // again. So alpha hovers near zero for as long as the counter at 668 stays above
            // framesIn.
            alpha = (float)(((*(float*)((unchecked((uint)((int)self))) + (664)))) - ((float)(double)(0.02)));

            *(float*)((unchecked((uint)((int)self))) + (664)) = alpha;

            ceo(img, alpha);
            ceu(img);
        }
        else if (((float)(double)(*(float*)((unchecked((uint)((int)self))) + (664)))) >= (1.0f))
        {
            *(int*)((unchecked((uint)((int)self))) + (668)) = ((frames) + (1));

            // Steps of 0.02 in float need not land exactly on 1, so alpha can settle slightly
            // above 1. The >= test still catches that, and the held value is passed on unchanged.
            ceo(img, (float)(double)(*(float*)((unchecked((uint)((int)self))) + (664))));
            ceu(img);
        }
        else
        {
            // This branch is reached only while alpha is below 1 and either the counter is at most
            // framesIn or alpha is already at or below 0.
            nextAlpha = (float)((*(float*)((unchecked((uint)((int)self))) + (664)))
                                  + ((float)(double)(0.02)));

            *(float*)((unchecked((uint)((int)self))) + (664)) = nextAlpha;

            ceo(img, nextAlpha);
            ceu(img);
        }
    }

    //CMinigame2_9::onMouseMove

    internal static unsafe void dap(CMinigame2_9* self, CPoint point)
    {
        if ((int)(*(sbyte*)((unchecked((uint)((int)self))) + (12))) == 0)
        {
            // The cursor is put back to Default first, so it shows Hand only while one of the
            // tests below hits.
            deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Default);
            cgq(*(int*)((unchecked((uint)((int)self))) + (60)), false);
            cgq(*(int*)((unchecked((uint)((int)self))) + (72)), false);
            cgq(*(int*)((unchecked((uint)((int)self))) + (68)), false);
            cgq(*(int*)((unchecked((uint)((int)self))) + (64)), false);
            cgq(*(int*)((unchecked((uint)((int)self))) + (76)), false);
            // The test order is 60, 76, 72, 68, 64, and the first hit wins.
            if ((cgt(*(int*)((unchecked((uint)((int)self))) + (60)), point)))
            {
                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
                cgq(*(int*)((unchecked((uint)((int)self))) + (60)), true);
            }
            else if ((cgt(*(int*)((unchecked((uint)((int)self))) + (76)), point)))
            {
                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
                cgq(*(int*)((unchecked((uint)((int)self))) + (76)), true);
            }
            else if ((cgt(*(int*)((unchecked((uint)((int)self))) + (72)), point)))
            {
                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
                cgq(*(int*)((unchecked((uint)((int)self))) + (72)), true);
            }
            else if ((cgt(*(int*)((unchecked((uint)((int)self))) + (68)), point)))
            {
                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
                cgq(*(int*)((unchecked((uint)((int)self))) + (68)), true);
            }
            else if ((cgt(*(int*)((unchecked((uint)((int)self))) + (64)), point)))
            {
                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
                cgq(*(int*)((unchecked((uint)((int)self))) + (64)), true);
            }
            else
            {
                switch ((int)(*(int*)((unchecked((uint)((int)self))) + (24))))
                {
                    case 0:
                    case 2:
                    {
                        var gridButton = (byte*)self + 196;
                        var remaining = 5;
                        do
                        {
                            if (dak(self, point, *((CPoint*)(gridButton))))
                            {
                                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
                            }
                            gridButton += 8;
                            --remaining;
                        }
                        while ((int)(remaining) > 0);
                        break;
                    }
                    case 1:
                    {
                        var gridButton = (byte*)self + 196;
                        var remaining = 5;
                        do
                        {
                            if (dak(self, point, *((CPoint*)(gridButton))))
                            {
                                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
                            }
                            gridButton += 8;
                            --remaining;
                        }
                        while ((int)(remaining) > 0);
                        // Each drop-down receives the point only while its int, at 128 or 132,
                        // equals 2.
                        if ((int)(*(int*)((unchecked((uint)((int)self))) + (128))) == 2)
                        {
                            chd(*(int*)((unchecked((uint)((int)self))) + (88)), point);
                        }
                        if ((int)(*(int*)((unchecked((uint)((int)self))) + (132))) == 2)
                        {
                            chd(*(int*)((unchecked((uint)((int)self))) + (92)), point);
                        }
                        break;
                    }
                    case 3:
                        break;
                    case 4:
                        din(*(int*)((unchecked((uint)((int)self))) + (84)), point);
                        break;
                }
            }
        }
    }

    internal static unsafe void daq(CMinigame2_9* self, int w, int h)
    {
        float timeScale;
        var index = 0;
        var gridButton = (byte*)self + 196;

        // This is the same step-down as above: above 2 the value falls by 0.5 per call.
        timeScale = (cem(*(int*)((unchecked((uint)((int)self))) + (52))));
        if ((float)(timeScale) > (2.0))
        {
            timeScale = (timeScale) - (0.5f);
        }

        ceq(*(int*)((unchecked((uint)((int)self))) + (52)), timeScale);
        // The five points start at offset 196, 8 bytes each, with x at +0 and y at +4. The image
        // at 52 is moved to each point and drawn only where the byte at 682 + index is 0, so each
        // draw must follow its own move.
        do
        {
            if ((int)(*((byte*)self + 682 + (index))) == 0)
            {
                cer(*(int*)((unchecked((uint)((int)self))) + (52)), *(int*)(gridButton),
                    *(int*)((unchecked((uint)(gridButton))) + (4)));
                ceu(*(int*)((unchecked((uint)((int)self))) + (52)));
            }
            ++index;
            gridButton += 8;
        }
        while (index < 5);
    }

    //CMinigame2_9Controller::CMinigame2_9Controller

    internal static unsafe CMinigame2_9Controller* dat(CMinigame2_9Controller* self, CModel* model)
    {
        *(int*)(unchecked((uint)((int)self))) = (int)(model);
        return self;
    }

    //CMinigame2_9Controller::~CMinigame2_9Controller

    internal static unsafe void dau(CMinigame2_9Controller* self)
    {
    }

    //CMinigame3_1::~CMinigame3_1

    internal static unsafe void daz(CMinigame3_1* self)
    {
        CClickableImage* image;
        uint remainingImages;
        CClickableImage* numberImage;
        uint remainingPairs;
        CClickableImage* pairedImage;
        CCustomButton* controlPlaque;
        CCustomButton* numberBox;
        CCustomButton* controlMenu;
        CCustomButton* theSolid;
        CClickableImage* menuImage;
        CClickableImage* squareTile;

        menuImage = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (32));
        if (menuImage != null)
        {
            cek(menuImage);

            delete((void*)menuImage);
        }
        theSolid = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (36));
        if (theSolid != null)
        {
            cgm(theSolid);

            delete((void*)theSolid);
        }
        controlMenu = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (40));
        if (controlMenu != null)
        {
            cgm(controlMenu);

            delete((void*)controlMenu);
        }
        numberBox = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (44));
        if (numberBox != null)
        {
            cgm(numberBox);

            delete((void*)numberBox);
        }
        controlPlaque = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (48));
        if (controlPlaque != null)
        {
            cgm(controlPlaque);

            delete((void*)controlPlaque);
        }
        squareTile = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (60));
        if (squareTile != null)
        {
            cek(squareTile);

            delete((void*)squareTile);
        }
        // Eight pointers start at 84, and each one's pair sits 32 bytes (eight pointers) later, at
        // 116 to 144. Each pass releases the pair before the first.
        var imageSlot = (byte*)self + 84;
        remainingPairs = 8;
        do
        {
            pairedImage = (CClickableImage*)*(int*)((unchecked((uint)(imageSlot))) + (32));
            if (pairedImage != null)
            {
                cek(pairedImage);

                delete((void*)pairedImage);
            }
            numberImage = (CClickableImage*)*(int*)imageSlot;
            if (numberImage != null)
            {
                cek(numberImage);

                delete((void*)numberImage);
            }
            imageSlot += 4;
            --remainingPairs;
        }
        while ((int)(remainingPairs) > 0);
        // The four choice images follow at 64 to 76, and the image at 80 comes after the loop.
        var choiceSlot = (byte*)self + 64;
        remainingImages = 4;
        do
        {
            image = (CClickableImage*)*(int*)choiceSlot;
            if (image != null)
            {
                cek(image);

                delete((void*)image);
            }
            choiceSlot += 4;
            --remainingImages;
        }
        while ((int)(remainingImages) > 0);

        CClickableImage* axisIcon;
        axisIcon = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (80));
        if (axisIcon != null)
        {
            cek(axisIcon);

            delete((void*)axisIcon);
        }
        *(int*)((unchecked((uint)((int)self))) + (24)) = (0);
        *(sbyte*)(((unchecked((uint)((int)self))) + (12))) = (1);
    }

    //CMinigame3_1::onMouseDown

    internal static unsafe void dbc(CMinigame3_1* self, CPoint point)
    {
    }

    //CMinigame3_1::onMouseMove

    internal static unsafe void dbe(CMinigame3_1* self, CPoint point)
    {
        if ((int)(*(sbyte*)((unchecked((uint)((int)self))) + (12))) == 0)
        {
            // The cursor resets to Default first, as in dap, and the test order is 36, 52, 48, 44,
            // 40.
            deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Default);
            cgq(*(int*)((unchecked((uint)((int)self))) + (36)), false);
            cgq(*(int*)((unchecked((uint)((int)self))) + (48)), false);
            cgq(*(int*)((unchecked((uint)((int)self))) + (44)), false);
            cgq(*(int*)((unchecked((uint)((int)self))) + (40)), false);
            cgq(*(int*)((unchecked((uint)((int)self))) + (52)), false);
            if ((cgt(*(int*)((unchecked((uint)((int)self))) + (36)), point)))
            {
                cgq(*(int*)((unchecked((uint)((int)self))) + (36)), true);
                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
            }
            else if ((cgt(*(int*)((unchecked((uint)((int)self))) + (52)), point)))
            {
                cgq(*(int*)((unchecked((uint)((int)self))) + (52)), true);
                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
            }
            else if ((cgt(*(int*)((unchecked((uint)((int)self))) + (48)), point)))
            {
                cgq(*(int*)((unchecked((uint)((int)self))) + (48)), true);
                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
            }
            else if ((cgt(*(int*)((unchecked((uint)((int)self))) + (44)), point)))
            {
                cgq(*(int*)((unchecked((uint)((int)self))) + (44)), true);
                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
            }
            else if ((cgt(*(int*)((unchecked((uint)((int)self))) + (40)), point)))
            {
                cgq(*(int*)((unchecked((uint)((int)self))) + (40)), true);
                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
            }
            else
            {
                // States 0 and 2 test the four choice images at 64 to 76 and the image at 80,
                // while state 1 tests the eight scrolling images from 84.
                switch ((int)(*(int*)((unchecked((uint)((int)self))) + (24))))
                {
                    case 0:
                    case 2:
                    {
                        var choiceImage = (byte*)self + 64;
                        var remaining = 4;
                        do
                        {
                            if ((ces(*(int*)choiceImage, point)))
                            {
                                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
                            }
                            choiceImage += 4;
                            --remaining;
                        }
                        while ((int)(remaining) > 0);
                        if ((ces(*(int*)((unchecked((uint)((int)self))) + (80)), point)))
                        {
                            deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
                        }
                        break;
                    }
                    case 1:
                    {
                        var scrollImage = (byte*)self + 84;
                        var remaining = 8;
                        do
                        {
                            if ((ces(*(int*)scrollImage, point)))
                            {
                                deu(*(int*)((unchecked((uint)((int)self))) + (4)), CursorState.Hand);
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
                        din(*(int*)((unchecked((uint)((int)self))) + (56)), point);
                        break;
                }
            }
        }
    }

    internal static unsafe void dbf(CMinigame3_1* self, int w, int h)
    {
        float timeScale;
        var index = 0;
        int x;
        int y;
        var minigameImage = (byte*)self + 84;
        var dottedLineImage = (byte*)self + 168;

        timeScale = (cem(*(int*)((unchecked((uint)((int)self))) + (60))));
        if ((float)(timeScale) > (2.0))
        {
            timeScale = (timeScale) - (0.5f);
        }

        ceq(*(int*)((unchecked((uint)((int)self))) + (60)), timeScale);
        // Only the first image at offset 84 is measured. All eight images are scaled and spaced
        // using its height and width, so they are laid out as if they were the same size.
        var imageHeight = cen(*(int*)((unchecked((uint)((int)self))) + (84)));
        var height = (double)(h);
        var rowSpan = (double)(imageHeight) * 3;
        // The scale is h divided by three image heights: h 600 with an image height of 100 gives a
        // scale of 2. If the first image reports a height of 0, rowSpan is 0, and the scale and x
        // values are no longer finite.
        var scale = (float)(double)((double)(height) / (double)(rowSpan));
        var centerY = (double)(height) * 0.5;
        var rowStep = (double)((int)(h) * 5) / 12;
        var rowOffset = (double)((int)(h) * 2) / 12;
        var centerX = (double)(w) * 0.5;
        var imageWidth = cel(*(int*)((unchecked((uint)((int)self))) + (84)));
        var columnWidth = (double)((int)(imageWidth));
        do
        {
            ceq(*(int*)minigameImage, scale);

            // index >> 2 is the row: 0 for indices 0–3 and 1 for indices 4–7. Row 0 sits at h/2 +
            // h/6 and row 1 at h/2 − 5h/12 + h/6, so h 600 gives y 400 and y 150.
            y = (int)((double)(centerY) - (double)((int)((int)(index) >>
                (2))) * rowStep
                + rowOffset);
            // index & 3 is the column. Subtracting 1.5 centres the four columns on w/2, and the
            // minus sign puts index 0 furthest right. Each step is one scaled image width. Example
            // with w 800, width 100 and scale 2: x 700, 500, 300, 100.
            x = (int)(centerX
                       - (double)((int)((int)(index) & 3) - 1.5) *
                       (double)(columnWidth) * (double)(height) / (double)(rowSpan));

            // The image at offset 60 is moved to each cell in turn, so each draw must follow its
            // own move. It is drawn only where the byte at 168 + index is 0, and always after that
            // cell's image.
            cer(*(int*)((unchecked((uint)((int)self))) + (60)), (int)x, (int)y);

            cer(*(int*)minigameImage, x, y);
            ceu(*(int*)minigameImage);

            if ((int)(*(sbyte*)(dottedLineImage + (index))) == 0)
            {
                ceu(*(int*)((unchecked((uint)((int)self))) + (60)));
            }

            index += 1;
            minigameImage += 4;
        }
        while ((int)(index) < 8);
    }

    internal static unsafe void dbg(CMinigame3_1* self, int w, int h)
    {
        int buttonY;

        *(int*)((unchecked((uint)((int)self))) + (16)) = (w);
        *(int*)((unchecked((uint)((int)self))) + (20)) = (h);
        if ((int)(*(sbyte*)((unchecked((uint)((int)self))) + (12))) != 0)
        {
            day(self);
            dba(self, w, h);
        }
        // The eight images from offset 116 and the one at 152 are set to scale 2 on every call,
        // not just once.
        ceq(*(int*)((unchecked((uint)((int)self))) + (116)), 2f);
        ceq(*(int*)((unchecked((uint)((int)self))) + (120)), 2f);
        ceq(*(int*)((unchecked((uint)((int)self))) + (124)), 2f);
        ceq(*(int*)((unchecked((uint)((int)self))) + (128)), 2f);
        ceq(*(int*)((unchecked((uint)((int)self))) + (132)), 2f);
        ceq(*(int*)((unchecked((uint)((int)self))) + (136)), 2f);
        ceq(*(int*)((unchecked((uint)((int)self))) + (140)), 2f);
        ceq(*(int*)((unchecked((uint)((int)self))) + (144)), 2f);
        ceq(*(int*)((unchecked((uint)((int)self))) + (152)), 2f);
        int buttonWidth, centerX;
        var halfWidth = (int)(w) / 2;
        cer(*(int*)((unchecked((uint)((int)self))) + (152)), halfWidth, 64);
        cev(*(int*)((unchecked((uint)((int)self))) + (32)), w, h);

        cgu(*(int*)((unchecked((uint)((int)self))) + (36)), (80), (52));
        cgu(*(int*)((unchecked((uint)((int)self))) + (40)), ((w) - (346)), (52));
        cgu(*(int*)((unchecked((uint)((int)self))) + (48)), ((w) - (250)), (52));
        cgu(*(int*)((unchecked((uint)((int)self))) + (44)), ((w) - (154)), (52));
        cgu(*(int*)((unchecked((uint)((int)self))) + (52)), ((w) - (58)), (52));
        // Each width is read from the first image of its group, and the rest of the group is
        // placed as if it had that width.
        var buttonImageWidth = cel(*(int*)((unchecked((uint)((int)self))) + (64)));
        var scrollImageWidth = cel(*(int*)((unchecked((uint)((int)self))) + (84)));
        switch ((int)(*(int*)((unchecked((uint)((int)self))) + (24))))
        {
            case 0:
            {
                dfr(*(int*)((unchecked((uint)((int)self))) + (4)), (int)w, (int)h);
                cgw(*(int*)((unchecked((uint)((int)self))) + (48)));

                var rowY = ((h) / (2));
                var width = (double)(w);
                // The four choices sit at w/5, 2w/5, 3w/5 and 4w/5 on the middle row, so w 1000
                // gives x 200, 400, 600, 800.
                cer(*(int*)((unchecked((uint)((int)self))) + (64)), (int)((width) / (double)(5)), ((rowY)));
                cer(*(int*)((unchecked((uint)((int)self))) + (68)), (int)((width) * (double)(2) / (double)(5)), ((rowY)));
                cer(*(int*)((unchecked((uint)((int)self))) + (72)), (int)((width) * (double)(3) / (double)(5)), ((rowY)));
                cer(*(int*)((unchecked((uint)((int)self))) + (76)), (int)((width) * (double)(4) / (double)(5)), ((rowY)));
                ceu(*(int*)((unchecked((uint)((int)self))) + (64)));
                ceu(*(int*)((unchecked((uint)((int)self))) + (68)));
                ceu(*(int*)((unchecked((uint)((int)self))) + (72)));
                ceu(*(int*)((unchecked((uint)((int)self))) + (76)));
                ceu(*(int*)((unchecked((uint)((int)self))) + (152)));
                break;
            }
            // The scroll offset at 160 grows by 2 on every call in this state. The strip therefore
            // moves a fixed step per call, not per unit of time.
            case 1:
            {
                *(int*)((unchecked((uint)((int)self))) + (160)) =
                    ((*(int*)((unchecked((uint)((int)self))) + (160)))) + (2);

                var index = 0;
                var rowY = (int)(h) / 2;
                var widthScale = (double)(w) / 1358;
                var imageWidth = (double)(scrollImageWidth);
                // Eight images spaced 1.2 widths apart fill a loop of 8 × 1.2 = 9.6 widths, and
                // viewRange is that length truncated to an int. With an image width of 100,
                // viewRange is 960. With an image width of 0, viewRange is 0 and the integer %
                // below throws DivideByZeroException.
                var viewLength = (double)(imageWidth) * 9.6;
                var viewRange = (int)(viewLength);

                var scrollImage = (byte*)self + 84;
                do
                {
                    // Each x is (slot start + offset) mod viewRange, minus one image width so an
                    // image can sit partly past the left edge, and the result is then scaled by
                    // w/1358. Example with width 100, offset 50, index 3 and w 1358: (360 + 50) %
                    // 960 − 100 = 310, times 1.0, gives 310. At w 679 the factor is 0.5 and the
                    // same image lands at 155.
                    cer(*(int*)scrollImage, (int)((int)(((int)((double)((int)(index)) * 1.2 * imageWidth) +
                                          *(int*)((unchecked((uint)((int)self))) + (160))) % (int)(viewRange) - (int)(scrollImageWidth)) *
                               widthScale), (int)rowY);
                    ceu(*(int*)scrollImage);

                    // Wrapping the offset moves no image, because for non-negative values (a +
                    // offset) mod R equals (a + offset mod R) mod R. It only keeps the counter
                    // small. That is also why the wrap can happen partway through the loop: later
                    // indices get the same positions either way.
                    if ((int)*(int*)((unchecked((uint)((int)self))) + (160)) > viewLength)
                    {
                        *(int*)((unchecked((uint)((int)self))) + (160)) =
                            ((*(int*)((unchecked((uint)((int)self))) + (160))) % (int)((int)(viewRange)));
                    }

                    index = ((index) + ((int)(1)));
                    scrollImage += 4;
                }
                while ((int)(index) < 8);

                // The int at offset 420 picks one of the eight pointers starting at offset 116,
                // the ones set to scale 2 above. It must stay within 0 to 7 for the read to land
                // on one of them. The picked image is placed 200 pixels below the row.
                cer(*(int*)(((*(int*)((unchecked((uint)((int)self))) + (420))) * 4) +
                        ((unchecked((uint)((int)self))) + (116))), ((halfWidth)), (int)((double)((int)(rowY)) + 200.0));
                ceu(*(int*)(((*(int*)((unchecked((uint)((int)self))) + (420))) * 4) +
                            ((unchecked((uint)((int)self))) + (116))));

                cgw(*(int*)((unchecked((uint)((int)self))) + (36)));
                cgw(*(int*)((unchecked((uint)((int)self))) + (40)));
                cgw(*(int*)((unchecked((uint)((int)self))) + (44)));

                ceu(*(int*)((unchecked((uint)((int)self))) + (28)));
                ceu(*(int*)((unchecked((uint)((int)self))) + (152)));
                break;
            }
            case 2:
            {
                dfr(*(int*)((unchecked((uint)((int)self))) + (4)), (int)w, (int)h);
                cgw(*(int*)((unchecked((uint)((int)self))) + (48)));

                ceu(*(int*)((unchecked((uint)((int)self))) + (148)));

                var halfHeight = ((h) / (2));
                // buttonY is a quarter of the height above the middle: h 600 gives 300 − 150 =
                // 150.
                buttonY = (int)((double)((int)(halfHeight)) - (double)((int)(h)) * 0.25);

                centerX = ((halfWidth));
                buttonWidth = (int)((int)(buttonImageWidth));
                var width = (double)(w);
                // The inner choices sit one scaled button width from the centre and the outer ones
                // three, so neighbours are two widths apart. Example with w 1358, button width 100
                // and centre 679: x 379, 579, 779, 979.
                var outerOffset = (double)((int)(buttonWidth)) * 3 / 1358 * (int)width;
                cer(*(int*)((unchecked((uint)((int)self))) + (64)),
                    (int)((double)((int)(centerX)) - outerOffset), (int)((double)(buttonY)));
                cer(*(int*)((unchecked((uint)((int)self))) + (68)),
                    (int)((double)((int)(centerX)) - (double)((int)(buttonWidth)) / 1358 * width), (int)((double)(buttonY)));
                cer(*(int*)((unchecked((uint)((int)self))) + (72)),
                    (int)((double)((int)(buttonWidth)) / 1358 * width + (double)((int)(centerX))), (int)((double)(buttonY)));
                cer(*(int*)((unchecked((uint)((int)self))) + (76)),
                    (int)(outerOffset + (double)((int)(centerX))), (int)((double)(buttonY)));
                cer(*(int*)((unchecked((uint)((int)self))) + (80)), ((halfWidth)), (int)((double)((int)(halfHeight))));

                var choiceImage = (byte*)self + 64;
                var remaining = (int)(4);
                do
                {
                    ceu(*(int*)choiceImage);
                    choiceImage += 4;
                    remaining = ((remaining) - (1));
                }
                while ((int)(remaining) > 0);

                ceu(*(int*)((unchecked((uint)((int)self))) + (80)));
                ceu(*(int*)((unchecked((uint)((int)self))) + (152)));
                break;
            }
            case 3:
            {
                cgw(*(int*)((unchecked((uint)((int)self))) + (48)));

                dbf(self, w, h);

                ceu(*(int*)((unchecked((uint)((int)self))) + (152)));
                break;
            }

            case 4:
            {
                dik(*(int*)((unchecked((uint)((int)self))) + (56)), (8));
                dip(*(int*)((unchecked((uint)((int)self))) + (56)), w, h);
                break;
            }
        }

        // These three buttons are drawn after the state's content in every state.
        cgw(*(int*)((unchecked((uint)((int)self))) + (52)));
        cgw(*(int*)((unchecked((uint)((int)self))) + (36)));
        cgw(*(int*)((unchecked((uint)((int)self))) + (44)));
    }

    //CMinigame3_1Controller::CMinigame3_1Controller

    internal static unsafe CMinigame3_1Controller* dbi(CMinigame3_1Controller* self, CModel* model)
    {
        *(int*)(unchecked((uint)((int)self))) = (int)(model);
        return self;
    }

    //CMinigame3_1Controller::~CMinigame3_1Controller

    internal static unsafe void dbj(CMinigame3_1Controller* self)
    {
    }

    //time

    internal static unsafe long dbn(long* _Time)
    {
        // _time64 returns the current time and also writes it through _Time when that pointer is
        // not null.
        return _time64(_Time);
    }

    //CMinigame3_2::~CMinigame3_2

    internal static unsafe void dbq(CMinigame3_2* self)
    {
        CClickableImage* image;
        uint remainingImages;
        CClickableImage* numberImage;
        uint remainingPairs;
        CClickableImage* pairedImage;
        CCustomButton* controlPlaque;
        CCustomButton* controlMenu;
        CCustomButton* theSolid;
        CCustomButton* numberBox;
        CClickableImage* menuImage;
        CClickableImage* squareTile;
        CClickableImage* firstIcon;
        CClickableImage* secondIcon;
        CClickableImage* thirdIcon;

        menuImage = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (32));
        if (menuImage != null)
        {
            cek(menuImage);

            delete((void*)menuImage);
        }
        theSolid = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (36));
        if (theSolid != null)
        {
            cgm(theSolid);

            delete((void*)theSolid);
        }
        controlMenu = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (40));
        if (controlMenu != null)
        {
            cgm(controlMenu);

            delete((void*)controlMenu);
        }
        numberBox = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (44));
        if (numberBox != null)
        {
            cmw(numberBox, 1);
        }
        controlPlaque = (CCustomButton*)*(int*)((unchecked((uint)((int)self))) + (48));
        if (controlPlaque != null)
        {
            cmw(controlPlaque, 1);
        }
        squareTile = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (60));
        if (squareTile != null)
        {
            cck(squareTile, 1);
        }
        secondIcon = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (152));
        if (secondIcon != null)
        {
            cck(secondIcon, 1);
        }
        firstIcon = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (148));
        if (firstIcon != null)
        {
            cck(firstIcon, 1);
        }
        thirdIcon = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (156));
        if (thirdIcon != null)
        {
            cck(thirdIcon, 1);
        }
        // This uses the same pairing as daz: slots 84 to 112 and their partners 32 bytes later.
        var imageSlot = (byte*)self + 84;
        remainingPairs = 8;
        do
        {
            pairedImage = (CClickableImage*)*(int*)((unchecked((uint)(imageSlot))) + (32));
            if (pairedImage != null)
            {
                cck(pairedImage, 1);
            }
            image = (CClickableImage*)*(int*)imageSlot;
            if (image != null)
            {
                cck(image, 1);
            }
            imageSlot += 4;
            --remainingPairs;
        }
        while ((int)(remainingPairs) > 0);
        var choiceSlot = (byte*)self + 64;
        remainingImages = 4;
        do
        {
            numberImage = (CClickableImage*)*(int*)choiceSlot;
            if (numberImage != null)
            {
                cck(numberImage, 1);
            }
            choiceSlot += 4;
            --remainingImages;
        }
        while ((int)(remainingImages) > 0);

        CClickableImage* axisIcon;
        axisIcon = (CClickableImage*)*(int*)((unchecked((uint)((int)self))) + (80));
        if (axisIcon != null)
        {
            cck(axisIcon, 1);
        }
        *(int*)((unchecked((uint)((int)self))) + (24)) = (0);
        *(sbyte*)(((unchecked((uint)((int)self))) + (12))) = (1);
    }

    internal static unsafe void dbr(CMinigame3_2* self, int w, int h)
    {
        // h * 3 is computed before dividing by 4. For h 602 this gives 451 − 25, whereas h / 4 * 3
        // would give 450 − 25. For w 800 and h 600 the image sits at (200, 425).
        cer(*(int*)((unchecked((uint)((int)self))) + (160)), ((w) / (4)), (h * 3 / 4 - (25)));
    }

    internal static unsafe void dbt(CMinigame3_2* self, CPoint point)
    {
        // This acts only in state 1. The int at 176 picks one of the eight images from offset 84
        // and must stay within 0 to 7 to land on one of them. A hit sets the int at 184 to 2; a
        // miss leaves it unchanged.
        if ((int)*(int*)((unchecked((uint)((int)self))) + (24)) == 1 &&
            ces(*(int*)(((*(int*)((unchecked((uint)((int)self))) + (176))) * 4) + ((unchecked((uint)((int)self))) + (84))),
                point))
        {
            *(int*)((unchecked((uint)((int)self))) + (184)) = (2);
        }
    }
}
