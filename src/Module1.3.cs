using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Hover handler for the main menu. Each of the four category buttons shows its description and
    /// the finger cursor. Anything else, including no button at all, falls to the default.
    /// </summary>
    internal static unsafe void cmr(CMainMenuController* a, CPoint point)
    {
        MainMenuHit buttonHit = cmk(dfu(*(int*)(a)), point);

        switch (buttonHit)
        {
        case MainMenuHit.BASIC_MATH_0:
        {
            dfm(*(int*)(a), CategoryType.Categories_BasicMathDescription_0);
            deu(*(int*)(a), CursorState.FINGER_1);
            break;
        }

        case MainMenuHit.ADDITION_1:
        {
            dfm(*(int*)(a), CategoryType.Categories_Addition_1);
            deu(*(int*)(a), CursorState.FINGER_1);
            break;
        }

        case MainMenuHit.THE_TABLE_2:
        {
            dfm(*(int*)(a), CategoryType.Categories_TheTable_2);
            deu(*(int*)(a), CursorState.FINGER_1);
            break;
        }

        case MainMenuHit.MULTIPLICATION_3:
        {
            dfm(*(int*)(a), CategoryType.Categories_Multiplication_3);
            deu(*(int*)(a), CursorState.FINGER_1);
            break;
        }

        // Covers NONE_4 and any other hit value. Moving off the buttons therefore resets the
        // category to None and restores the arrow pointer.
        default:
        {
            dfm(*(int*)(a), CategoryType.Categories_None_4);
            deu(*(int*)(a), CursorState.POINTER_0);
            break;
        }
        }
    }

    /// <summary>
    /// Click handler for the main menu. Basic math, addition and the table only select a category
    /// and put the menu into the restricted state. Multiplication skips that step and starts its
    /// mini-game at the splash screen.
    /// </summary>
    internal static unsafe void cms(CMainMenuController* a, CPoint point)
    {
        CMainMenu* mainMenu = dfu(*(int*)(a));
        // The hit is taken before cmj runs, so the switch acts on where the point fell in the menu
        // as it was before cmj. cmj itself runs on every click, whether or not anything was hit.
        MainMenuHit buttonHit = cmk(mainMenu, point);
        cmj(mainMenu, point);

        switch (buttonHit)
        {
        case MainMenuHit.BASIC_MATH_0:
        {
            dfm(*(int*)(a), CategoryType.Categories_BasicMathDescription_0);
            cmh(mainMenu, MainMenuState.RESTRICTED_1);
            break;
        }

        case MainMenuHit.ADDITION_1:
        {
            dfm(*(int*)(a), CategoryType.Categories_Addition_1);
            cmh(mainMenu, MainMenuState.RESTRICTED_1);
            break;
        }

        case MainMenuHit.THE_TABLE_2:
        {
            dfm(*(int*)(a), CategoryType.Categories_TheTable_2);
            cmh(mainMenu, MainMenuState.RESTRICTED_1);
            break;
        }

        // Unlike the other three categories, this one sets the mini-game and the game state
        // directly instead of restricting the menu.
        case MainMenuHit.MULTIPLICATION_3:
        {
            dfm(*(int*)(a), CategoryType.Categories_Multiplication_3);
            dgb(*(int*)(a), MinigameType.MULTIPLICATION_25);
            dfw(*(int*)(a), GameState.MINIGAME_SPLASH_5);
            break;
        }

        // A hit value not named here does nothing. Only NONE_4 sends the game back to the main
        // menu state.
        case MainMenuHit.NONE_4:
        {
            dfw(*(int*)(a), GameState.MAIN_MENU_1);
            break;
        }
        }
    }

    /// <summary>
    /// Frees every button, image and crosshairs icon this mini-game holds; a null field is skipped.
    /// The pointers stay in their fields, so this must run only once per set of objects. Afterwards
    /// the state at +24 becomes 0 and the flag at +12 becomes 1. cne does nothing while that flag
    /// is nonzero, which keeps it off the freed buttons.
    /// </summary>
    internal static unsafe void cmv(CMinigame1_1* a)
    {
        CCustomButton* customButton = (CCustomButton*)*(int*)((byte*)(a) + 64);

        if (customButton != (CCustomButton*)(null))
        {
            cgm(customButton);
            delete((void*)(customButton));
        }

        CClickableImage* img = (CClickableImage*)*(int*)((byte*)(a) + 32);

        if (img != (CClickableImage*)(null))
        {
            cek(img);
            delete((void*)(img));
        }

        CClickableImage* img2 = (CClickableImage*)*(int*)((byte*)(a) + 36);

        if (img2 != (CClickableImage*)(null))
        {
            cek(img2);
            delete((void*)(img2));
        }

        CCustomButton* customButton2 = (CCustomButton*)*(int*)((byte*)(a) + 48);

        if (customButton2 != (CCustomButton*)(null))
        {
            cgm(customButton2);
            delete((void*)(customButton2));
        }

        CCustomButton* customButton3 = (CCustomButton*)*(int*)((byte*)(a) + 52);

        if (customButton3 != (CCustomButton*)(null))
        {
            cgm(customButton3);
            delete((void*)(customButton3));
        }

        CCustomButton* customButton4 = (CCustomButton*)*(int*)((byte*)(a) + 56);

        if (customButton4 != (CCustomButton*)(null))
        {
            cgm(customButton4);
            delete((void*)(customButton4));
        }

        CCustomButton* customButton5 = (CCustomButton*)*(int*)((byte*)(a) + 60);

        if (customButton5 != (CCustomButton*)(null))
        {
            cgm(customButton5);
            delete((void*)(customButton5));
        }

        CClickableImage* img3 = (CClickableImage*)*(int*)((byte*)(a) + 40);

        if (img3 != (CClickableImage*)(null))
        {
            cek(img3);
            delete((void*)(img3));
        }

        CCrosshairsIcon* crosshairsIcon = (CCrosshairsIcon*)*(int*)((byte*)(a) + 68);

        if (crosshairsIcon != (CCrosshairsIcon*)(null))
        {
            cgh(crosshairsIcon);
            delete((void*)(crosshairsIcon));
        }

        CClickableImage* img4 = (CClickableImage*)*(int*)((byte*)(a) + 44);

        if (img4 != (CClickableImage*)(null))
        {
            cek(img4);
            delete((void*)(img4));
        }

        *(int*)((byte*)(a) + 24) = 0;
        *(byte*)((byte*)(a) + 12) = 1;
    }

    /// <summary>
    /// Destroys a button in place and frees its memory only when bit 0 of b is set. With b = 0 the
    /// storage stays allocated for whoever holds it. The same pointer is returned either way.
    /// </summary>
    internal static unsafe void* cmw(CCustomButton* a, uint b)
    {
        cgm(a);

        if ((b & 1) != 0)
        {
            delete((void*)(a));
        }

        return (void*)(a);
    }

    /// <summary>
    /// Same rule as cmw, for a crosshairs icon: destroy, then free only if bit 0 of b is set.
    /// </summary>
    internal static unsafe void* cmx(CCrosshairsIcon* a, uint b)
    {
        cgh(a);

        if ((b & 1) != 0)
        {
            delete((void*)(a));
        }

        return (void*)(a);
    }

    /// <summary>
    /// One step of a fade on img, driven by the alpha at +160 and the hold counter at +164. Alpha
    /// climbs 0.02 per call up to full, holds there while the counter counts past framesIn, then
    /// drops 0.02 per call. Starting from alpha 0 and counter 0 with framesIn = 30, that is about
    /// 50 calls rising, 31 calls held and about 50 falling.
    /// </summary>
    internal static unsafe void cnb(CMinigame1_1* a, CClickableImage* img, int framesIn)
    {
        int counterDown = *(int*)((byte*)(a) + 164);

        // Fade-out runs only once the hold is over. Nothing here resets the counter, so after
        // reaching zero the alpha keeps stepping up 0.02 and back down on alternate calls.
        if ((counterDown > framesIn) && (*(float*)((byte*)(a) + 160) > 0.0f))
        {
            var val = *(float*)((byte*)(a) + 160) - 0.02f;
            *(float*)((byte*)(a) + 160) = val;
            ceo(img, val);
            ceu(img);
        }
        else if (*(float*)((byte*)(a) + 160) >= 1.0f)
        {
            *(int*)((byte*)(a) + 164) = counterDown + 1;
            // Reached only while the counter is at most framesIn, because full alpha with the hold
            // over is taken by the branch above. The check uses >= rather than == because 0.02 is
            // not exact in binary floating point, so the running sum can pass 1.0 without landing
            // on it.
            ceo(img, *(float*)((byte*)(a) + 160));
            ceu(img);
        }
        else
        {
            var val2 = *(float*)((byte*)(a) + 160) + 0.02f;
            *(float*)((byte*)(a) + 160) = val2;
            ceo(img, val2);
            ceu(img);
        }
    }

    /// <summary>
    /// Hover handler for this mini-game, active only while the flag at +12 is 0. All five buttons
    /// lose their highlight first, then at most one gets it back. They are tested in the order +48,
    /// +64, +60, +56, +52 and the first hit wins, so this order decides which button lights up
    /// where they overlap.
    /// </summary>
    internal static unsafe void cne(CMinigame1_1* a, CPoint point)
    {
        if (*(byte*)((byte*)(a) + 12) == 0)
        {
            cgq(*(int*)((byte*)(a) + 48), false);
            cgq(*(int*)((byte*)(a) + 60), false);
            cgq(*(int*)((byte*)(a) + 52), false);
            cgq(*(int*)((byte*)(a) + 56), false);
            cgq(*(int*)((byte*)(a) + 64), false);

            if (cgt(*(int*)((byte*)(a) + 48), point))
            {
                cgq(*(int*)((byte*)(a) + 48), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else if (cgt(*(int*)((byte*)(a) + 64), point))
            {
                cgq(*(int*)((byte*)(a) + 64), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else if (cgt(*(int*)((byte*)(a) + 60), point))
            {
                cgq(*(int*)((byte*)(a) + 60), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else if (cgt(*(int*)((byte*)(a) + 56), point))
            {
                cgq(*(int*)((byte*)(a) + 56), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else if (cgt(*(int*)((byte*)(a) + 52), point))
            {
                cgq(*(int*)((byte*)(a) + 52), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else
            {
                // No button was hit. In states 1 and 2 the ten points at +76 are tested, 8 bytes
                // each, filling +76 to +155 just below the fade fields at +160 and +164. In state
                // 4 din gets the point and the cursor stays the arrow. Any other state only sets
                // the arrow.
                bool isNumberButtonHit = false;
                int state = *(int*)((byte*)(a) + 24);

                switch (state)
                {
                case 1:
                case 2:
                {
                    for (int i = 0; i < 10; i += 1)
                    {
                        if (cmz(a, *(CPoint*)((byte*)(a) + 8 * i + 76), point))
                        {
                            isNumberButtonHit = true;
                            break;
                        }
                    }

                    break;
                }

                case 4:
                {
                    din(*(int*)((byte*)(a) + 72), point);
                    break;
                }
                }

                if (isNumberButtonHit == true)
                {
                    deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                }
                else
                {
                    deu(*(int*)((byte*)(a) + 4), CursorState.POINTER_0);
                }
            }
        }
    }

    /// <summary>
    /// Frees this mini-game's images and buttons, then sets the same state 0 and flag 1 as the
    /// other teardowns. Buttons go through cmw with 1, which destroys and frees them. Images go
    /// through cck with the same flag.
    /// </summary>
    internal static unsafe void cni(CMinigame1_10* a)
    {
        CClickableImage* img = (CClickableImage*)*(int*)((byte*)(a) + 40);

        if (img != (CClickableImage*)(null))
        {
            cek(img);
            delete((void*)(img));
        }

        CClickableImage* img2 = (CClickableImage*)*(int*)((byte*)(a) + 44);

        if (img2 != (CClickableImage*)(null))
        {
            cek(img2);
            delete((void*)(img2));
        }

        CCustomButton* customButton = (CCustomButton*)*(int*)((byte*)(a) + 88);

        if (customButton != (CCustomButton*)(null))
        {
            cmw(customButton, 1);
        }

        CCustomButton* customButton2 = (CCustomButton*)*(int*)((byte*)(a) + 92);

        if (customButton2 != (CCustomButton*)(null))
        {
            cmw(customButton2, 1);
        }

        CCustomButton* customButton3 = (CCustomButton*)*(int*)((byte*)(a) + 96);

        if (customButton3 != (CCustomButton*)(null))
        {
            cmw(customButton3, 1);
        }

        CCustomButton* customButton4 = (CCustomButton*)*(int*)((byte*)(a) + 100);

        if (customButton4 != (CCustomButton*)(null))
        {
            cmw(customButton4, 1);
        }

        CClickableImage* img3 = (CClickableImage*)*(int*)((byte*)(a) + 48);

        if (img3 != (CClickableImage*)(null))
        {
            cck(img3, 1);
        }

        CClickableImage* img4 = (CClickableImage*)*(int*)((byte*)(a) + 164);

        if (img4 != (CClickableImage*)(null))
        {
            cck(img4, 1);
        }

        CClickableImage* img5 = (CClickableImage*)*(int*)((byte*)(a) + 56);

        if (img5 != (CClickableImage*)(null))
        {
            cck(img5, 1);
        }

        CCustomButton* customButton5 = (CCustomButton*)*(int*)((byte*)(a) + 60);

        if (customButton5 != (CCustomButton*)(null))
        {
            cmw(customButton5, 1);
        }

        CClickableImage* img6 = (CClickableImage*)*(int*)((byte*)(a) + 84);

        if (img6 != (CClickableImage*)(null))
        {
            cck(img6, 1);
        }

        CClickableImage* img7 = (CClickableImage*)*(int*)((byte*)(a) + 72);

        if (img7 != (CClickableImage*)(null))
        {
            cck(img7, 1);
        }

        CClickableImage* img8 = (CClickableImage*)*(int*)((byte*)(a) + 76);

        if (img8 != (CClickableImage*)(null))
        {
            cck(img8, 1);
        }

        CClickableImage* img9 = (CClickableImage*)*(int*)((byte*)(a) + 80);

        if (img9 != (CClickableImage*)(null))
        {
            cck(img9, 1);
        }

        *(int*)((byte*)(a) + 24) = 0;
        *(byte*)((byte*)(a) + 12) = 1;
    }

    /// <summary>
    /// Same rule as cmw, for a drop-down menu.
    /// </summary>
    internal static unsafe void* cnn(CDropDownMenu* a, uint b)
    {
        cgy(a);

        if ((b & 1) != 0)
        {
            delete((void*)(a));
        }

        return (void*)(a);
    }

    /// <summary>
    /// Acts only in state 1.
    /// </summary>
    internal static unsafe void cno(CMinigame1_10* a, CPoint point)
    {
        if (*(int*)((byte*)(a) + 24) == 1)
        {
            cgt(*(int*)((byte*)(a) + 60), point);
        }
    }

    /// <summary>
    /// Lowers the value cem reads from the image at +164 by 0.5 per call while it is above 2.0. For
    /// example 4.0 goes to 3.5, 3.0, 2.5, 2.0 and then stays. A value such as 2.3 steps once, to
    /// 1.8.
    /// </summary>
    internal static unsafe void cnr(CMinigame1_10* a, int w, int h)
    {
        float val = cem(*(int*)((byte*)(a) + 164));

        if (val > 2.0f)
        {
            val = val - 0.5f;
        }

        ceq(*(int*)((byte*)(a) + 164), val);

        // Each of the four int pairs, from +108/+112 through +132/+136, whose sum reaches 2 places
        // the same image at y = 100. The x positions are w/2 - 90, - 40, + 10 and + 60, spaced 50
        // apart. With w = 800 that gives 310, 360, 410 and 460; w/2 truncates, so w = 801 gives
        // the same values. Since one image is moved each time, it ends at the last qualifying
        // slot.
        if ((*(int*)((byte*)(a) + 112) + *(int*)((byte*)(a) + 108)) >= 2)
        {
            cer(*(int*)((byte*)(a) + 164), w / 2 - 90, 100);
            ceu(*(int*)((byte*)(a) + 164));
        }

        if ((*(int*)((byte*)(a) + 120) + *(int*)((byte*)(a) + 116)) >= 2)
        {
            cer(*(int*)((byte*)(a) + 164), w / 2 - 40, 100);
            ceu(*(int*)((byte*)(a) + 164));
        }

        if ((*(int*)((byte*)(a) + 128) + *(int*)((byte*)(a) + 124)) >= 2)
        {
            cer(*(int*)((byte*)(a) + 164), w / 2 + 10, 100);
            ceu(*(int*)((byte*)(a) + 164));
        }

        if ((*(int*)((byte*)(a) + 136) + *(int*)((byte*)(a) + 132)) >= 2)
        {
            cer(*(int*)((byte*)(a) + 164), w / 2 + 60, 100);
            ceu(*(int*)((byte*)(a) + 164));
        }
    }

    /// <summary>
    /// True when dnw reports 0 for the two strings. The U1 marshalling returns the bool as a single
    /// byte to native callers.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cnt(ATL.at* str1, sbyte* psz2)
    {
        return dnw(str1, psz2) == 0;
    }

    /// <summary>
    /// Opposite sense to cnt: true when dnw reports nonzero. str2 goes through dmn before the
    /// comparison.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool clo(ATL.at* str1, ATL.at* str2)
    {
        return dnw(str1, dmn((ATL.au*)(str2))) != 0;
    }

    /// <summary>
    /// Stores the model pointer in the first 4 bytes of the controller. The int cast works only
    /// because pointers here are 32 bits wide. The empty destructor that follows leaves the model
    /// alone, so the controller never frees it.
    /// </summary>
    internal static unsafe CMinigame1_10Controller* cnu(CMinigame1_10Controller* a, CModel* model)
    {
        *(int*)(a) = (int)(model);
        return a;
    }

    internal static unsafe void cnv(CMinigame1_10Controller* a)
    {
    }

    /// <summary>
    /// Same layout and ownership as cnu: the model pointer sits at offset 0 and is never freed
    /// here.
    /// </summary>
    internal static unsafe CMinigame1_1Controller* coa(CMinigame1_1Controller* a, CModel* model)
    {
        *(int*)(a) = (int)(model);
        return a;
    }

    internal static unsafe void cob(CMinigame1_1Controller* a)
    {
    }

    /// <summary>
    /// Teardown for this mini-game. Frees the images, the buttons, the crosshairs icon and the six
    /// drop-down menus at +88 to +108, each only if non-null. Then it sets state 0 and flag 1 so
    /// that con stops acting.
    /// </summary>
    internal static unsafe void cog(CMinigame1_2* a)
    {
        CClickableImage* img = (CClickableImage*)*(int*)((byte*)(a) + 32);

        if (img != (CClickableImage*)(null))
        {
            cek(img);
            delete((void*)(img));
        }

        CClickableImage* img2 = (CClickableImage*)*(int*)((byte*)(a) + 36);

        if (img2 != (CClickableImage*)(null))
        {
            cek(img2);
            delete((void*)(img2));
        }

        CCustomButton* customButton = (CCustomButton*)*(int*)((byte*)(a) + 56);

        if (customButton != (CCustomButton*)(null))
        {
            cgm(customButton);
            delete((void*)(customButton));
        }

        CCustomButton* customButton2 = (CCustomButton*)*(int*)((byte*)(a) + 60);

        if (customButton2 != (CCustomButton*)(null))
        {
            cgm(customButton2);
            delete((void*)(customButton2));
        }

        CCustomButton* customButton3 = (CCustomButton*)*(int*)((byte*)(a) + 64);

        if (customButton3 != (CCustomButton*)(null))
        {
            cgm(customButton3);
            delete((void*)(customButton3));
        }

        CCustomButton* customButton4 = (CCustomButton*)*(int*)((byte*)(a) + 68);

        if (customButton4 != (CCustomButton*)(null))
        {
            cgm(customButton4);
            delete((void*)(customButton4));
        }

        CClickableImage* img3 = (CClickableImage*)*(int*)((byte*)(a) + 44);

        if (img3 != (CClickableImage*)(null))
        {
            cek(img3);
            delete((void*)(img3));
        }

        CCrosshairsIcon* crosshairsIcon = (CCrosshairsIcon*)*(int*)((byte*)(a) + 76);

        if (crosshairsIcon != (CCrosshairsIcon*)(null))
        {
            cgh(crosshairsIcon);
            delete((void*)(crosshairsIcon));
        }

        CClickableImage* img4 = (CClickableImage*)*(int*)((byte*)(a) + 48);

        if (img4 != (CClickableImage*)(null))
        {
            cek(img4);
            delete((void*)(img4));
        }

        CDropDownMenu* dropDownMenu = (CDropDownMenu*)*(int*)((byte*)(a) + 88);

        if (dropDownMenu != (CDropDownMenu*)(null))
        {
            cgy(dropDownMenu);
            delete((void*)(dropDownMenu));
        }

        CDropDownMenu* dropDownMenu2 = (CDropDownMenu*)*(int*)((byte*)(a) + 92);

        if (dropDownMenu2 != (CDropDownMenu*)(null))
        {
            cgy(dropDownMenu2);
            delete((void*)(dropDownMenu2));
        }

        CDropDownMenu* dropDownMenu3 = (CDropDownMenu*)*(int*)((byte*)(a) + 96);

        if (dropDownMenu3 != (CDropDownMenu*)(null))
        {
            cgy(dropDownMenu3);
            delete((void*)(dropDownMenu3));
        }

        CDropDownMenu* dropDownMenu4 = (CDropDownMenu*)*(int*)((byte*)(a) + 100);

        if (dropDownMenu4 != (CDropDownMenu*)(null))
        {
            cgy(dropDownMenu4);
            delete((void*)(dropDownMenu4));
        }

        CDropDownMenu* dropDownMenu5 = (CDropDownMenu*)*(int*)((byte*)(a) + 104);

        if (dropDownMenu5 != (CDropDownMenu*)(null))
        {
            cgy(dropDownMenu5);
            delete((void*)(dropDownMenu5));
        }

        CDropDownMenu* dropDownMenu6 = (CDropDownMenu*)*(int*)((byte*)(a) + 108);

        if (dropDownMenu6 != (CDropDownMenu*)(null))
        {
            cgy(dropDownMenu6);
            delete((void*)(dropDownMenu6));
        }

        *(int*)((byte*)(a) + 24) = 0;
        *(byte*)((byte*)(a) + 12) = 1;
    }

    /// <summary>
    /// Same fade as cnb, with the alpha at +300 and the hold counter at +304. The step sizes and
    /// the worked timing given for cnb apply here too.
    /// </summary>
    internal static unsafe void cok(CMinigame1_2* a, CClickableImage* img, int framesIn)
    {
        int counterDown = *(int*)((byte*)(a) + 304);

        if ((counterDown > framesIn) && (*(float*)((byte*)(a) + 300) > 0.0f))
        {
            var val = *(float*)((byte*)(a) + 300) - 0.02f;
            *(float*)((byte*)(a) + 300) = val;
            ceo(img, val);
            ceu(img);
        }
        else if (*(float*)((byte*)(a) + 300) >= 1.0f)
        {
            *(int*)((byte*)(a) + 304) = counterDown + 1;
            ceo(img, *(float*)((byte*)(a) + 300));
            ceu(img);
        }
        else
        {
            var val2 = *(float*)((byte*)(a) + 300) + 0.02f;
            *(float*)((byte*)(a) + 300) = val2;
            ceo(img, val2);
            ceu(img);
        }
    }

    /// <summary>
    /// Hover handler, active only while the flag at +12 is 0. The five buttons are cleared, then
    /// tested in the order +72, +56, +68, +64, +60, and the first hit wins.
    /// </summary>
    internal static unsafe void con(CMinigame1_2* a, CPoint point)
    {
        if (*(byte*)((byte*)(a) + 12) == 0)
        {
            cgq(*(int*)((byte*)(a) + 56), false);
            cgq(*(int*)((byte*)(a) + 68), false);
            cgq(*(int*)((byte*)(a) + 64), false);
            cgq(*(int*)((byte*)(a) + 60), false);
            cgq(*(int*)((byte*)(a) + 72), false);

            if (cgt(*(int*)((byte*)(a) + 72), point))
            {
                cgq(*(int*)((byte*)(a) + 72), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else if (cgt(*(int*)((byte*)(a) + 56), point))
            {
                cgq(*(int*)((byte*)(a) + 56), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else if (cgt(*(int*)((byte*)(a) + 68), point))
            {
                cgq(*(int*)((byte*)(a) + 68), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else if (cgt(*(int*)((byte*)(a) + 64), point))
            {
                cgq(*(int*)((byte*)(a) + 64), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else if (cgt(*(int*)((byte*)(a) + 60), point))
            {
                cgq(*(int*)((byte*)(a) + 60), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else
            {
                bool isDropDownHit = false;
                int state = *(int*)((byte*)(a) + 24);

                if (state != 1)
                {
                    if (state == 4)
                    {
                        din(*(int*)((byte*)(a) + 80), point);
                    }
                }
                else
                {
                    // In state 1 the index at +180 picks which drop-down menu gets the point. The
                    // finger cursor is shown whether or not chd found anything. Indexes 4 and 5
                    // map to +104 and +100, out of address order. An index outside 0 to 6 falls
                    // through to the point test below.
                    switch (*(int*)((byte*)(a) + 180))
                    {
                    case 0:
                    {
                        chd(*(int*)((byte*)(a) + 84), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }

                    case 1:
                    {
                        chd(*(int*)((byte*)(a) + 88), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }

                    case 2:
                    {
                        chd(*(int*)((byte*)(a) + 92), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }

                    case 3:
                    {
                        chd(*(int*)((byte*)(a) + 96), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }

                    case 4:
                    {
                        chd(*(int*)((byte*)(a) + 104), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }

                    case 5:
                    {
                        chd(*(int*)((byte*)(a) + 100), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }

                    case 6:
                    {
                        chd(*(int*)((byte*)(a) + 108), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }
                    }
                }

                // State 4 skips this test and always ends on the arrow. The 14 points at +184 take
                // 8 bytes each, filling +184 to +295 just below the fade fields at +300 and +304.
                if (*(int*)((byte*)(a) + 24) != 4)
                {
                    for (int i = 0; i < 14; i += 1)
                    {
                        if (coi(a, point, *(CPoint*)((byte*)(a) + 8 * i + 184)))
                        {
                            isDropDownHit = true;
                            break;
                        }
                    }

                    if (isDropDownHit == true)
                    {
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }
                }

                deu(*(int*)((byte*)(a) + 4), CursorState.POINTER_0);
            }
        }
    }

    /// <summary>
    /// Same layout and ownership as cnu.
    /// </summary>
    internal static unsafe CMinigame1_2Controller* cos(CMinigame1_2Controller* a, CModel* model)
    {
        *(int*)(a) = (int)(model);
        return a;
    }

    internal static unsafe void cot(CMinigame1_2Controller* a)
    {
    }

    /// <summary>
    /// Teardown with the same fields, null checks and closing state 0 and flag 1 as cog.
    /// </summary>
    internal static unsafe void coy(CMinigame1_3* a)
    {
        CClickableImage* img = (CClickableImage*)*(int*)((byte*)(a) + 32);

        if (img != (CClickableImage*)(null))
        {
            cek(img);
            delete((void*)(img));
        }

        CClickableImage* img2 = (CClickableImage*)*(int*)((byte*)(a) + 36);

        if (img2 != (CClickableImage*)(null))
        {
            cek(img2);
            delete((void*)(img2));
        }

        CCustomButton* customButton = (CCustomButton*)*(int*)((byte*)(a) + 56);

        if (customButton != (CCustomButton*)(null))
        {
            cgm(customButton);
            delete((void*)(customButton));
        }

        CCustomButton* customButton2 = (CCustomButton*)*(int*)((byte*)(a) + 60);

        if (customButton2 != (CCustomButton*)(null))
        {
            cgm(customButton2);
            delete((void*)(customButton2));
        }

        CCustomButton* customButton3 = (CCustomButton*)*(int*)((byte*)(a) + 64);

        if (customButton3 != (CCustomButton*)(null))
        {
            cgm(customButton3);
            delete((void*)(customButton3));
        }

        CCustomButton* customButton4 = (CCustomButton*)*(int*)((byte*)(a) + 68);

        if (customButton4 != (CCustomButton*)(null))
        {
            cgm(customButton4);
            delete((void*)(customButton4));
        }

        CClickableImage* img3 = (CClickableImage*)*(int*)((byte*)(a) + 44);

        if (img3 != (CClickableImage*)(null))
        {
            cek(img3);
            delete((void*)(img3));
        }

        CCrosshairsIcon* crosshairsIcon = (CCrosshairsIcon*)*(int*)((byte*)(a) + 76);

        if (crosshairsIcon != (CCrosshairsIcon*)(null))
        {
            cgh(crosshairsIcon);
            delete((void*)(crosshairsIcon));
        }

        CClickableImage* img4 = (CClickableImage*)*(int*)((byte*)(a) + 52);

        if (img4 != (CClickableImage*)(null))
        {
            cek(img4);
            delete((void*)(img4));
        }

        CDropDownMenu* dropDownMenu = (CDropDownMenu*)*(int*)((byte*)(a) + 88);

        if (dropDownMenu != (CDropDownMenu*)(null))
        {
            cgy(dropDownMenu);
            delete((void*)(dropDownMenu));
        }

        CDropDownMenu* dropDownMenu2 = (CDropDownMenu*)*(int*)((byte*)(a) + 92);

        if (dropDownMenu2 != (CDropDownMenu*)(null))
        {
            cgy(dropDownMenu2);
            delete((void*)(dropDownMenu2));
        }

        CDropDownMenu* dropDownMenu3 = (CDropDownMenu*)*(int*)((byte*)(a) + 96);

        if (dropDownMenu3 != (CDropDownMenu*)(null))
        {
            cgy(dropDownMenu3);
            delete((void*)(dropDownMenu3));
        }

        CDropDownMenu* dropDownMenu4 = (CDropDownMenu*)*(int*)((byte*)(a) + 100);

        if (dropDownMenu4 != (CDropDownMenu*)(null))
        {
            cgy(dropDownMenu4);
            delete((void*)(dropDownMenu4));
        }

        CDropDownMenu* dropDownMenu5 = (CDropDownMenu*)*(int*)((byte*)(a) + 104);

        if (dropDownMenu5 != (CDropDownMenu*)(null))
        {
            cgy(dropDownMenu5);
            delete((void*)(dropDownMenu5));
        }

        CDropDownMenu* dropDownMenu6 = (CDropDownMenu*)*(int*)((byte*)(a) + 108);

        if (dropDownMenu6 != (CDropDownMenu*)(null))
        {
            cgy(dropDownMenu6);
            delete((void*)(dropDownMenu6));
        }

        *(int*)((byte*)(a) + 24) = 0;
        *(byte*)((byte*)(a) + 12) = 1;
    }

    /// <summary>
    /// Same fade as cnb and cok, with the alpha at +300 and the counter at +304.
    /// </summary>
    internal static unsafe void cpc(CMinigame1_3* a, CClickableImage* img, int framesIn)
    {
        int counterDown = *(int*)((byte*)(a) + 304);

        if ((counterDown > framesIn) && (*(float*)((byte*)(a) + 300) > 0.0f))
        {
            var val = *(float*)((byte*)(a) + 300) - 0.02f;
            *(float*)((byte*)(a) + 300) = val;
            ceo(img, val);
            ceu(img);
        }
        else if (*(float*)((byte*)(a) + 300) >= 1.0f)
        {
            *(int*)((byte*)(a) + 304) = counterDown + 1;
            ceo(img, *(float*)((byte*)(a) + 300));
            ceu(img);
        }
        else
        {
            var val2 = *(float*)((byte*)(a) + 300) + 0.02f;
            *(float*)((byte*)(a) + 300) = val2;
            ceo(img, val2);
            ceu(img);
        }
    }

    /// <summary>
    /// Same hover rules as con, with cpa doing the point test.
    /// </summary>
    internal static unsafe void cpf(CMinigame1_3* a, CPoint point)
    {
        if (*(byte*)((byte*)(a) + 12) == 0)
        {
            cgq(*(int*)((byte*)(a) + 56), false);
            cgq(*(int*)((byte*)(a) + 68), false);
            cgq(*(int*)((byte*)(a) + 64), false);
            cgq(*(int*)((byte*)(a) + 60), false);
            cgq(*(int*)((byte*)(a) + 72), false);

            if (cgt(*(int*)((byte*)(a) + 72), point))
            {
                cgq(*(int*)((byte*)(a) + 72), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else if (cgt(*(int*)((byte*)(a) + 56), point))
            {
                cgq(*(int*)((byte*)(a) + 56), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else if (cgt(*(int*)((byte*)(a) + 68), point))
            {
                cgq(*(int*)((byte*)(a) + 68), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else if (cgt(*(int*)((byte*)(a) + 64), point))
            {
                cgq(*(int*)((byte*)(a) + 64), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else if (cgt(*(int*)((byte*)(a) + 60), point))
            {
                cgq(*(int*)((byte*)(a) + 60), true);
                deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
            }
            else
            {
                bool isDropDownHit = false;
                int state = *(int*)((byte*)(a) + 24);

                if (state != 1)
                {
                    if (state == 4)
                    {
                        din(*(int*)((byte*)(a) + 80), point);
                    }
                }
                else
                {
                    switch (*(int*)((byte*)(a) + 180))
                    {
                    case 0:
                    {
                        chd(*(int*)((byte*)(a) + 84), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }

                    case 1:
                    {
                        chd(*(int*)((byte*)(a) + 88), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }

                    case 2:
                    {
                        chd(*(int*)((byte*)(a) + 92), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }

                    case 3:
                    {
                        chd(*(int*)((byte*)(a) + 96), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }

                    case 4:
                    {
                        chd(*(int*)((byte*)(a) + 104), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }

                    case 5:
                    {
                        chd(*(int*)((byte*)(a) + 100), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }

                    case 6:
                    {
                        chd(*(int*)((byte*)(a) + 108), point);
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }
                    }
                }

                if (*(int*)((byte*)(a) + 24) != 4)
                {
                    for (int i = 0; i < 14; i += 1)
                    {
                        if (cpa(a, point, *(CPoint*)((byte*)(a) + 8 * i + 184)))
                        {
                            isDropDownHit = true;
                            break;
                        }
                    }

                    if (isDropDownHit == true)
                    {
                        deu(*(int*)((byte*)(a) + 4), CursorState.FINGER_1);
                        return;
                    }
                }

                deu(*(int*)((byte*)(a) + 4), CursorState.POINTER_0);
            }
        }
    }

    /// <summary>
    /// Same layout and ownership as cnu.
    /// </summary>
    internal static unsafe CMinigame1_3Controller* cpk(CMinigame1_3Controller* a, CModel* model)
    {
        *(int*)(a) = (int)(model);
        return a;
    }

    internal static unsafe void cpl(CMinigame1_3Controller* a)
    {
    }

    /// <summary>
    /// Teardown for this mini-game. Besides the named fields, the loop below covers the nine images
    /// at +100 to +132.
    /// </summary>
    internal static unsafe void cpq(CMinigame1_4* a)
    {
        CClickableImage* img = (CClickableImage*)*(int*)((byte*)(a) + 32);

        if (img != (CClickableImage*)(null))
        {
            cek(img);
            delete((void*)(img));
        }

        CClickableImage* img2 = (CClickableImage*)*(int*)((byte*)(a) + 36);

        if (img2 != (CClickableImage*)(null))
        {
            cek(img2);
            delete((void*)(img2));
        }

        CCustomButton* customButton = (CCustomButton*)*(int*)((byte*)(a) + 56);

        if (customButton != (CCustomButton*)(null))
        {
            cgm(customButton);
            delete((void*)(customButton));
        }

        CCustomButton* customButton2 = (CCustomButton*)*(int*)((byte*)(a) + 60);

        if (customButton2 != (CCustomButton*)(null))
        {
            cgm(customButton2);
            delete((void*)(customButton2));
        }

        CCustomButton* customButton3 = (CCustomButton*)*(int*)((byte*)(a) + 64);

        if (customButton3 != (CCustomButton*)(null))
        {
            cgm(customButton3);
            delete((void*)(customButton3));
        }

        CCustomButton* customButton4 = (CCustomButton*)*(int*)((byte*)(a) + 68);

        if (customButton4 != (CCustomButton*)(null))
        {
            cgm(customButton4);
            delete((void*)(customButton4));
        }

        CClickableImage* img3 = (CClickableImage*)*(int*)((byte*)(a) + 44);

        if (img3 != (CClickableImage*)(null))
        {
            cek(img3);
            delete((void*)(img3));
        }

        CCrosshairsIcon* crosshairsIcon = (CCrosshairsIcon*)*(int*)((byte*)(a) + 76);

        if (crosshairsIcon != (CCrosshairsIcon*)(null))
        {
            cgh(crosshairsIcon);
            delete((void*)(crosshairsIcon));
        }

        CClickableImage* img4 = (CClickableImage*)*(int*)((byte*)(a) + 48);

        if (img4 != (CClickableImage*)(null))
        {
            cek(img4);
            delete((void*)(img4));
        }

        CClickableImage* img5 = (CClickableImage*)*(int*)((byte*)(a) + 96);

        if (img5 != (CClickableImage*)(null))
        {
            cek(img5);
            delete((void*)(img5));
        }

        // The offset is 100 + 36 - 4 * numIter. numIter = 9 gives +100 and numIter = 1 gives +132,
        // so the do-while visits nine consecutive fields in rising order and stops once numIter
        // reaches 0.
        uint numIter = 9;

        do
        {
            CClickableImage* img6 = (CClickableImage*)*(int*)((byte*)(a) + 100 + 0x4 * 0x9 - 0x4 * numIter);

            if (img6 != (CClickableImage*)(null))
            {
                cek(img6);
                delete((void*)(img6));
            }

            numIter -= 1;
        }
        while (numIter != 0);

        CClickableImage* img7 = (CClickableImage*)*(int*)((byte*)(a) + 84);

        if (img7 != (CClickableImage*)(null))
        {
            cek(img7);
            delete((void*)(img7));
        }

        CClickableImage* img8 = (CClickableImage*)*(int*)((byte*)(a) + 52);

        if (img8 != (CClickableImage*)(null))
        {
            cek(img8);
            delete((void*)(img8));
        }

        CClickableImage* img9 = (CClickableImage*)*(int*)((byte*)(a) + 88);

        if (img9 != (CClickableImage*)(null))
        {
            cek(img9);
            delete((void*)(img9));
        }

        CClickableImage* img10 = (CClickableImage*)*(int*)((byte*)(a) + 92);

        if (img10 != (CClickableImage*)(null))
        {
            cek(img10);
            delete((void*)(img10));
        }

        *(int*)((byte*)(a) + 24) = 0;
        *(byte*)((byte*)(a) + 12) = 1;
    }

    /// <summary>
    /// Same layout and ownership as cnu.
    /// </summary>
    internal static unsafe CMinigame1_4Controller* cqa(CMinigame1_4Controller* a, CModel* model)
    {
        *(int*)(a) = (int)(model);
        return a;
    }

    internal static unsafe void cqb(CMinigame1_4Controller* a)
    {
    }

    /// <summary>
    /// Teardown with the same null check on every field and the same closing state 0 and flag 1.
    /// </summary>
    internal static unsafe void cqh(CMinigame1_5* a)
    {
        CClickableImage* img = (CClickableImage*)*(int*)((byte*)(a) + 40);

        if (img != (CClickableImage*)(null))
        {
            cek(img);
            delete((void*)(img));
        }

        CCustomButton* customButton = (CCustomButton*)*(int*)((byte*)(a) + 56);

        if (customButton != (CCustomButton*)(null))
        {
            cgm(customButton);
            delete((void*)(customButton));
        }

        CClickableImage* img2 = (CClickableImage*)*(int*)((byte*)(a) + 44);

        if (img2 != (CClickableImage*)(null))
        {
            cek(img2);
            delete((void*)(img2));
        }

        CCustomButton* customButton2 = (CCustomButton*)*(int*)((byte*)(a) + 80);

        if (customButton2 != (CCustomButton*)(null))
        {
            cgm(customButton2);
            delete((void*)(customButton2));
        }

        CCustomButton* customButton3 = (CCustomButton*)*(int*)((byte*)(a) + 84);

        if (customButton3 != (CCustomButton*)(null))
        {
            cgm(customButton3);
            delete((void*)(customButton3));
        }

        CCustomButton* customButton4 = (CCustomButton*)*(int*)((byte*)(a) + 88);

        if (customButton4 != (CCustomButton*)(null))
        {
            cgm(customButton4);
            delete((void*)(customButton4));
        }

        CCustomButton* customButton5 = (CCustomButton*)*(int*)((byte*)(a) + 92);

        if (customButton5 != (CCustomButton*)(null))
        {
            cgm(customButton5);
            delete((void*)(customButton5));
        }

        CClickableImage* img3 = (CClickableImage*)*(int*)((byte*)(a) + 48);

        if (img3 != (CClickableImage*)(null))
        {
            cek(img3);
            delete((void*)(img3));
        }

        CClickableImage* img4 = (CClickableImage*)*(int*)((byte*)(a) + 52);

        if (img4 != (CClickableImage*)(null))
        {
            cek(img4);
            delete((void*)(img4));
        }

        CClickableImage* img5 = (CClickableImage*)*(int*)((byte*)(a) + 60);

        if (img5 != (CClickableImage*)(null))
        {
            cek(img5);
            delete((void*)(img5));
        }

        CClickableImage* img6 = (CClickableImage*)*(int*)((byte*)(a) + 72);

        if (img6 != (CClickableImage*)(null))
        {
            cek(img6);
            delete((void*)(img6));
        }

        CCrosshairsIcon* crosshairsIcon = (CCrosshairsIcon*)*(int*)((byte*)(a) + 100);

        if (crosshairsIcon != (CCrosshairsIcon*)(null))
        {
            cgh(crosshairsIcon);
            delete((void*)(crosshairsIcon));
        }

        CClickableImage* img7 = (CClickableImage*)*(int*)((byte*)(a) + 64);

        if (img7 != (CClickableImage*)(null))
        {
            cek(img7);
            delete((void*)(img7));
        }

        CClickableImage* img8 = (CClickableImage*)*(int*)((byte*)(a) + 112);

        if (img8 != (CClickableImage*)(null))
        {
            cek(img8);
            delete((void*)(img8));
        }

        CClickableImage* img9 = (CClickableImage*)*(int*)((byte*)(a) + 68);

        if (img9 != (CClickableImage*)(null))
        {
            cek(img9);
            delete((void*)(img9));
        }

        CClickableImage* img10 = (CClickableImage*)*(int*)((byte*)(a) + 76);

        if (img10 != (CClickableImage*)(null))
        {
            cek(img10);
            delete((void*)(img10));
        }

        CClickableImage* img11 = (CClickableImage*)*(int*)((byte*)(a) + 108);

        if (img11 != (CClickableImage*)(null))
        {
            cek(img11);
            delete((void*)(img11));
        }

        *(int*)((byte*)(a) + 24) = 0;
        *(byte*)((byte*)(a) + 12) = 1;
    }

    /// <summary>
    /// Same layout and ownership as cnu.
    /// </summary>
    internal static unsafe CMinigame1_5Controller* cqt(CMinigame1_5Controller* a, CModel* model)
    {
        *(int*)(a) = (int)(model);
        return a;
    }

    internal static unsafe void cqu(CMinigame1_5Controller* a)
    {
    }

    /// <summary>
    /// Teardown with the same null-check rule and closing state 0 and flag 1.
    /// </summary>
    internal static unsafe void cra(CMinigame1_6* a)
    {
        CClickableImage* img = (CClickableImage*)*(int*)((byte*)(a) + 36);

        if (img != (CClickableImage*)(null))
        {
            cek(img);
            delete((void*)(img));
        }

        CClickableImage* img2 = (CClickableImage*)*(int*)((byte*)(a) + 40);

        if (img2 != (CClickableImage*)(null))
        {
            cek(img2);
            delete((void*)(img2));
        }

        CCustomButton* customButton = (CCustomButton*)*(int*)((byte*)(a) + 56);

        if (customButton != (CCustomButton*)(null))
        {
            cgm(customButton);
            delete((void*)(customButton));
        }

        CCustomButton* customButton2 = (CCustomButton*)*(int*)((byte*)(a) + 60);

        if (customButton2 != (CCustomButton*)(null))
        {
            cgm(customButton2);
            delete((void*)(customButton2));
        }

        CCustomButton* customButton3 = (CCustomButton*)*(int*)((byte*)(a) + 64);

        if (customButton3 != (CCustomButton*)(null))
        {
            cgm(customButton3);
            delete((void*)(customButton3));
        }

        CCustomButton* customButton4 = (CCustomButton*)*(int*)((byte*)(a) + 68);

        if (customButton4 != (CCustomButton*)(null))
        {
            cgm(customButton4);
            delete((void*)(customButton4));
        }

        CClickableImage* img3 = (CClickableImage*)*(int*)((byte*)(a) + 44);

        if (img3 != (CClickableImage*)(null))
        {
            cek(img3);
            delete((void*)(img3));
        }

        CClickableImage* img4 = (CClickableImage*)*(int*)((byte*)(a) + 112);

        if (img4 != (CClickableImage*)(null))
        {
            cek(img4);
            delete((void*)(img4));
        }

        *(int*)((byte*)(a) + 24) = 0;
        *(byte*)((byte*)(a) + 12) = 1;
    }

    /// <summary>
    /// Appends the int at _Val, growing the buffer by one 4-byte element. Fields: +0 is the first
    /// element, +4 is one past the last, +8 is the end of capacity, and the allocator sits at +12.
    /// When _Val points into this vector's own elements, its index is saved before crm may grow the
    /// buffer. The address is then rebuilt from the new start, because growing can move the
    /// elements. For example, start 1000 and _Val at 1008 give index 2; after growth to start 2000
    /// the value is read from 2008.
    /// </summary>
    internal static unsafe void crj(std.ff* a, int* _Val)
    {
        uint oldSize = *(uint*)((byte*)(a) + 4);

        if (((uint)(_Val) < oldSize) && (*(uint*)(a) <= (uint)(_Val)))
        {
            int idx = ((int)(_Val) - *(int*)(a)) / 0x4;

            // The end equal to the capacity end means the buffer is full, so crm grows it before
            // anything is built at the end.
            if (oldSize == *(uint*)((byte*)(a) + 8))
            {
                crm(a, 1);
            }

            crq((std.fg*)((byte*)(a) + 12), *(int*)((byte*)(a) + 4), (int*)(0x4 * idx + *(int*)(a)));
            *(int*)((byte*)(a) + 4) = *(int*)((byte*)(a) + 4) + 4;
        }
        else
        {
            if (oldSize == *(uint*)((byte*)(a) + 8))
            {
                crm(a, 1);
            }

            crq((std.fg*)((byte*)(a) + 12), *(int*)((byte*)(a) + 4), _Val);
            *(int*)((byte*)(a) + 4) = *(int*)((byte*)(a) + 4) + 4;
        }
    }

    /// <summary>
    /// Releases the buffer and zeroes all three pointers. The vector is then empty, and a second
    /// call finds 0 at +0 and frees nothing.
    /// </summary>
    internal static unsafe void crk(std.ff* a)
    {
        if (*(int*)(a) != 0)
        {
            dmc((std._Container_base0*)(a));
            delete((void*)(*(int*)(a)));
        }

        *(int*)(a) = 0;
        *(int*)((byte*)(a) + 4) = 0;
        *(int*)((byte*)(a) + 8) = 0;
    }
}
