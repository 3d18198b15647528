/*
 * Handles mouse input for the main menu and several mini-games, tears those mini-games down, and
 * provides small delete, string and int-vector helpers. The menu handlers read a model handle from
 * offset 0 of their controller. A press only previews a category and a cursor, while a release
 * confirms the category, enters a mini-game or returns to the start menu. Mini-game objects are
 * reached through raw byte offsets: the handle at +4 feeds ModelSetCursor, +24 holds a state and
 * the byte at +12 is a flag. Each teardown frees the non-null objects it owns, then sets state 0
 * and flag 1, which the mouse-move handlers check before touching any button.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Press handler for the main menu. Each of the four category buttons shows its description and
    /// the hand cursor. Anything else, including no button at all, falls to the default.
    /// </summary>
    internal static unsafe void MainMenuControllerOnMouseDown(CMainMenuController* mainMenuController, CPoint point)
    {
        // The int at offset 0 of the controller is passed to every Model call as the model handle,
        // and the menu returned for it is hit-tested against the point. A press changes only the
        // category and the cursor. Menu state and game state are left for
        // MainMenuControllerOnMouseUp to set.
        switch (MainMenuHitTest(ModelGetMainMenu(*(int*)(mainMenuController)), point))
        {
        // The four button cases differ only in the category they store. Each then switches to the
        // hand cursor, so the cursor follows whichever button is under the press.
        case MainMenuHit.HARDWARE:
        {
            ModelSetCategory(*(int*)(mainMenuController), CategoryType.CATEGORY_TYPE_HARDWARE);
            ModelSetCursor(*(int*)(mainMenuController), CursorState.Hand);
            break;
        }

        case MainMenuHit.MUST_SHUT_DOWN:
        {
            ModelSetCategory(*(int*)(mainMenuController), CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN);
            ModelSetCursor(*(int*)(mainMenuController), CursorState.Hand);
            break;
        }

        case MainMenuHit.LIES:
        {
            ModelSetCategory(*(int*)(mainMenuController), CategoryType.CATEGORY_TYPE_LIES);
            ModelSetCursor(*(int*)(mainMenuController), CursorState.Hand);
            break;
        }

        case MainMenuHit.BOSS_KEY:
        {
            ModelSetCategory(*(int*)(mainMenuController), CategoryType.CATEGORY_TYPE_BOSS_KEY);
            ModelSetCursor(*(int*)(mainMenuController), CursorState.Hand);
            break;
        }

        // Covers NONE and any other hit value. Moving off the buttons therefore resets the
        // category to None and restores the arrow pointer.
        default:
        {
            ModelSetCategory(*(int*)(mainMenuController), CategoryType.CATEGORY_TYPE_NONE);
            ModelSetCursor(*(int*)(mainMenuController), CursorState.Arrow);
            break;
        }
        }
    }

    /// <summary>
    /// Click handler for the main menu. Hardware, must shut down and lies only select a category
    /// and put the menu into the restricted state. The boss key skips that step and starts its
    /// rewards minigame at once.
    /// </summary>
    internal static unsafe void MainMenuControllerOnMouseUp(CMainMenuController* mainMenuController, CPoint point)
    {
        // The menu pointer is fetched once. That same object receives the hit test, MainMenuClick
        // and, for three of the buttons, MainMenuSetState.
        CMainMenu* mainMenu = ModelGetMainMenu(*(int*)(mainMenuController));
        // The hit is taken before MainMenuClick runs, so the switch acts on where the point fell in the menu
        // as it was before MainMenuClick. MainMenuClick itself runs on every click, whether or not anything was hit.
        MainMenuHit buttonHit = MainMenuHitTest(mainMenu, point);
        MainMenuClick(mainMenu, point);

        switch (buttonHit)
        {
        // Hardware, must shut down and lies share one pattern: store the category, then put the
        // menu into RESTRICTED. The game state is left untouched on these paths, so the game stays
        // on the main menu.
        case MainMenuHit.HARDWARE:
        {
            ModelSetCategory(*(int*)(mainMenuController), CategoryType.CATEGORY_TYPE_HARDWARE);
            MainMenuSetState(mainMenu, MainMenuState.RESTRICTED);
            break;
        }

        case MainMenuHit.MUST_SHUT_DOWN:
        {
            ModelSetCategory(*(int*)(mainMenuController), CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN);
            MainMenuSetState(mainMenu, MainMenuState.RESTRICTED);
            break;
        }

        case MainMenuHit.LIES:
        {
            ModelSetCategory(*(int*)(mainMenuController), CategoryType.CATEGORY_TYPE_LIES);
            MainMenuSetState(mainMenu, MainMenuState.RESTRICTED);
            break;
        }

        // The boss key stores its category like the others but leaves the menu state alone.
        // Instead it stores rewards as the minigame type before changing the game state to
        // minigames, so both values are in place when the state switch is made.
        case MainMenuHit.BOSS_KEY:
        {
            ModelSetCategory(*(int*)(mainMenuController), CategoryType.CATEGORY_TYPE_BOSS_KEY);
            ModelSetMinigameType(*(int*)(mainMenuController), MinigameType.MINIGAME_TYPE_REWARDS);
            ModelSetGameState(*(int*)(mainMenuController), GameState.GAME_STATE_MINIGAMES);
            break;
        }

        // A hit value not named here does nothing. Only NONE, the back button, sends the game back
        // to the start menu.
        case MainMenuHit.NONE:
        {
            // Unlike the button cases, this path writes no category. The category seen afterwards
            // is whatever an earlier call stored.
            ModelSetGameState(*(int*)(mainMenuController), GameState.GAME_STATE_START_MENU);
            break;
        }
        }
    }

    /// <summary>
    /// Frees every button, image and crosshairs icon this mini-game holds; a null field is skipped.
    /// The pointers stay in their fields, so this must run only once per set of objects. Afterwards
    /// the state at +24 becomes 0 and the flag at +12 becomes 1. Minigame1_1OnMouseMove does nothing while that flag
    /// is nonzero, which keeps it off the freed buttons.
    /// </summary>
    internal static unsafe void Minigame1_1Teardown(CMinigame1_1* minigame)
    {
        // Each field is read once and freed at most once, in an order that does not follow address
        // order. Buttons sit at +48 to +64, images at +32 to +44 and the crosshairs icon at +68. A
        // zero field is skipped, so a mini-game that never created an object tears down without
        // it.
        CCustomButton* fifthButton = (CCustomButton*)*(int*)((byte*)(minigame) + 64);

        if (fifthButton != null)
        {
            // The destructor runs before delete so the button can release what it holds while its
            // own memory is still valid. Swapping the two would run the destructor on freed
            // memory.
            CustomButtonDestruct(fifthButton);
            delete(fifthButton);
        }

        CClickableImage* background = (CClickableImage*)*(int*)((byte*)(minigame) + 32);

        if (background != null)
        {
            // DestroyClickableImage plays the same role for images that CustomButtonDestruct plays
            // for buttons, and it always comes before the delete.
            DestroyClickableImage(background);
            delete(background);
        }

        CClickableImage* box = (CClickableImage*)*(int*)((byte*)(minigame) + 36);

        if (box != null)
        {
            DestroyClickableImage(box);
            delete(box);
        }

        CCustomButton* backButton = (CCustomButton*)*(int*)((byte*)(minigame) + 48);

        if (backButton != null)
        {
            CustomButtonDestruct(backButton);
            delete(backButton);
        }

        CCustomButton* soundButton = (CCustomButton*)*(int*)((byte*)(minigame) + 52);

        if (soundButton != null)
        {
            CustomButtonDestruct(soundButton);
            delete(soundButton);
        }

        CCustomButton* helpButton = (CCustomButton*)*(int*)((byte*)(minigame) + 56);

        if (helpButton != null)
        {
            CustomButtonDestruct(helpButton);
            delete(helpButton);
        }

        CCustomButton* startButton = (CCustomButton*)*(int*)((byte*)(minigame) + 60);

        if (startButton != null)
        {
            CustomButtonDestruct(startButton);
            delete(startButton);
        }

        CClickableImage* panel = (CClickableImage*)*(int*)((byte*)(minigame) + 40);

        if (panel != null)
        {
            DestroyClickableImage(panel);
            delete(panel);
        }

        CCrosshairsIcon* crosshairsIcon = (CCrosshairsIcon*)*(int*)((byte*)(minigame) + 68);

        if (crosshairsIcon != null)
        {
            // The crosshairs icon has its own destructor, CrosshairsIconDestruct.
            // DeleteCrosshairsIcon calls the same destructor before its optional free.
            CrosshairsIconDestruct(crosshairsIcon);
            delete(crosshairsIcon);
        }

        CClickableImage* flash = (CClickableImage*)*(int*)((byte*)(minigame) + 44);

        if (flash != null)
        {
            DestroyClickableImage(flash);
            delete(flash);
        }

        *(int*)((byte*)(minigame) + 24) = 0;
        *(byte*)((byte*)(minigame) + 12) = 1;
    }

    /// <summary>
    /// Destroys a button in place and frees its memory only when bit 0 of flags is set. With
    /// flags = 0 the storage stays allocated for whoever holds it. The same pointer is returned
    /// either way.
    /// </summary>
    internal static unsafe void* DeleteCustomButton(CCustomButton* customButton, uint flags)
    {
        // The destructor always runs, whatever flags holds. Even with flags = 0 the button is
        // finished afterwards; only its storage survives.
        CustomButtonDestruct(customButton);

        // Only bit 0 is tested: flags 1 and 3 free the memory, while flags 0 and 2 do not.
        // Minigame1_10Teardown passes 1.
        if ((flags & 1) != 0)
        {
            delete(customButton);
        }

        // When bit 0 was set, this address no longer points at live memory. The returned value is
        // then good only for comparison, not for reading through.
        return customButton;
    }

    /// <summary>
    /// Same rule as DeleteCustomButton, for a crosshairs icon: destroy, then free only if bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteCrosshairsIcon(CCrosshairsIcon* icon, uint flags)
    {
        // Destruction comes first and is unconditional, as in DeleteCustomButton, so the icon is
        // finished whichever way flags goes.
        CrosshairsIconDestruct(icon);

        if ((flags & 1) != 0)
        {
            delete(icon);
        }

        return icon;
    }

    /// <summary>
    /// One step of a fade on image, driven by the alpha at +160 and the hold counter at +164. Alpha
    /// climbs 0.02 per call up to full, holds there while the counter counts past holdFrames, then
    /// drops 0.02 per call. Starting from alpha 0 and counter 0 with holdFrames = 30, that is about
    /// 50 calls rising, 31 calls held and about 50 falling.
    /// </summary>
    internal static unsafe void Minigame1_1DrawFade(CMinigame1_1* minigame, CClickableImage* image, int holdFrames)
    {
        // The counter is read once here. Only the hold branch writes it, as this copy plus one;
        // the other two branches never touch it.
        int holdCount = *(int*)((byte*)(minigame) + 164);

        // Fading out needs both the hold to be over and alpha above 0. Once alpha has fallen to 0
        // or just below, this test fails and the last branch adds 0.02 again. Later calls
        // therefore keep alpha moving between about 0 and 0.02 rather than stopping, and the
        // counter is never reset here.
        if ((holdCount > holdFrames) && (*(float*)((byte*)(minigame) + 160) > 0.0f))
        {
            // The new alpha is stored back before drawing, so the next call continues from it.
            // Starting at 1.0, it takes about 50 calls to reach 0.
            var alpha = *(float*)((byte*)(minigame) + 160) - 0.02f;
            *(float*)((byte*)(minigame) + 160) = alpha;
            SetImageAlpha(image, alpha);
            // Every branch sets the alpha and then draws, so each call draws the image exactly
            // once whichever branch is taken.
            DrawImage(image);
        }
        else if (*(float*)((byte*)(minigame) + 160) >= 1.0f)
        {
            *(int*)((byte*)(minigame) + 164) = holdCount + 1;
            // Reached only while the counter is at most holdFrames, because full alpha with the
            // hold over is taken by the branch above. The check uses >= rather than == because 0.02
            // is not exact in binary floating point, so the running sum can pass 1.0 without
            // landing on it.
            SetImageAlpha(image, *(float*)((byte*)(minigame) + 160));
            DrawImage(image);
        }
        else
        {
            // This branch is reached when alpha is below 1 and the hold is not over, or when the
            // hold is over and alpha is at or below 0. From 0, fifty steps of 0.02 bring alpha to
            // about 1.0, after which the hold branch takes over.
            var alpha = *(float*)((byte*)(minigame) + 160) + 0.02f;
            *(float*)((byte*)(minigame) + 160) = alpha;
            SetImageAlpha(image, alpha);
            DrawImage(image);
        }
    }

    /// <summary>
    /// Hover handler. While the flag at +12 is 0, it unlights all five buttons, then lights the
    /// first one that contains the point and shows the hand. The test order is +48, +64, +60, +56,
    /// +52, so where buttons overlap the earlier one wins. With the flag set, as after
    /// Minigame1_1Teardown, nothing happens, not even a cursor change.
    /// </summary>
    internal static unsafe void Minigame1_1OnMouseMove(CMinigame1_1* minigame, CPoint point)
    {
        if (*(byte*)((byte*)(minigame) + 12) == 0)
        {
            // Unlighting all five before any test makes a button the pointer has just left go
            // dark, and leaves at most one button lit after each call.
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 48), false);
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 60), false);
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 52), false);
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 56), false);
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 64), false);

            if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 48), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 48), true);
                // The handle at +4 is the model whose cursor is set. It plays the same role that
                // offset 0 plays in a controller.
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 64), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 64), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 60), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 60), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 56), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 56), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 52), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 52), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else
            {
                // No button was hit. In states 1 and 2 the ten points at +76 are tested, 8 bytes
                // each, filling +76 to +155 just below the fade fields at +160 and +164. In state
                // 4 RewardSceneOnMouseMove gets the point and the cursor stays the arrow. Any other state only sets
                // the arrow.
                bool isTargetHit = false;
                int state = *(int*)((byte*)(minigame) + 24);

                switch (state)
                {
                case 1:
                case 2:
                {
                    // The loop stops at the first stored point the mouse is on. Only whether any
                    // point matched is kept, not which one.
                    for (int i = 0; i < 10; i += 1)
                    {
                        // Point i is read 8 bytes apart from +76, so i = 9 reads +148. Here the
                        // stored point is passed before the mouse point, while the Minigame1_2 and
                        // Minigame1_3 loops pass the mouse point first.
                        if (Minigame1_1HitTest(minigame, *(CPoint*)((byte*)(minigame) + 8 * i + 76), point))
                        {
                            isTargetHit = true;
                            break;
                        }
                    }

                    break;
                }

                case 4:
                {
                    RewardSceneOnMouseMove(*(int*)((byte*)(minigame) + 72), point);
                    break;
                }
                }

                if (isTargetHit)
                {
                    ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                }
                else
                {
                    ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Arrow);
                }
            }
        }
    }

    /// <summary>
    /// Frees this mini-game's images and buttons, then sets the same state 0 and flag 1 as the
    /// other teardowns. Buttons go through DeleteCustomButton with 1, which destroys and frees them. Images go
    /// through DeleteClickableImage with the same flag.
    /// </summary>
    internal static unsafe void Minigame1_10Teardown(CMinigame1_10* minigame)
    {
        // The first two images are destroyed and deleted directly. The later images and the
        // buttons go through the delete helpers instead.
        CClickableImage* background = (CClickableImage*)*(int*)((byte*)(minigame) + 40);

        if (background != null)
        {
            DestroyClickableImage(background);
            delete(background);
        }

        CClickableImage* introCard = (CClickableImage*)*(int*)((byte*)(minigame) + 44);

        if (introCard != null)
        {
            DestroyClickableImage(introCard);
            delete(introCard);
        }

        CCustomButton* backButton = (CCustomButton*)*(int*)((byte*)(minigame) + 88);

        if (backButton != null)
        {
            // Passing 1 sets bit 0, so the button is both destroyed and freed. The returned
            // pointer is not kept, and the field at +88 still holds the old address afterwards.
            DeleteCustomButton(backButton, 1);
        }

        CCustomButton* soundButton = (CCustomButton*)*(int*)((byte*)(minigame) + 92);

        if (soundButton != null)
        {
            DeleteCustomButton(soundButton, 1);
        }

        CCustomButton* helpButton = (CCustomButton*)*(int*)((byte*)(minigame) + 96);

        if (helpButton != null)
        {
            DeleteCustomButton(helpButton, 1);
        }

        CCustomButton* fifthButton = (CCustomButton*)*(int*)((byte*)(minigame) + 100);

        if (fifthButton != null)
        {
            DeleteCustomButton(fifthButton, 1);
        }

        CClickableImage* title = (CClickableImage*)*(int*)((byte*)(minigame) + 48);

        if (title != null)
        {
            DeleteClickableImage(title, 1);
        }

        // The mark at +164 is the single image that Minigame1_10DrawMarks shrinks and draws at up
        // to four places. Freeing it here removes all four marks at once.
        CClickableImage* mark = (CClickableImage*)*(int*)((byte*)(minigame) + 164);

        if (mark != null)
        {
            DeleteClickableImage(mark, 1);
        }

        CClickableImage* panel = (CClickableImage*)*(int*)((byte*)(minigame) + 56);

        if (panel != null)
        {
            DeleteClickableImage(panel, 1);
        }

        // The button at +60 is the one Minigame1_10OnMouseDown tests in state 1.
        CCustomButton* nextButton = (CCustomButton*)*(int*)((byte*)(minigame) + 60);

        if (nextButton != null)
        {
            DeleteCustomButton(nextButton, 1);
        }

        CClickableImage* fourthPort = (CClickableImage*)*(int*)((byte*)(minigame) + 84);

        if (fourthPort != null)
        {
            DeleteClickableImage(fourthPort, 1);
        }

        CClickableImage* firstPort = (CClickableImage*)*(int*)((byte*)(minigame) + 72);

        if (firstPort != null)
        {
            DeleteClickableImage(firstPort, 1);
        }

        CClickableImage* secondPort = (CClickableImage*)*(int*)((byte*)(minigame) + 76);

        if (secondPort != null)
        {
            DeleteClickableImage(secondPort, 1);
        }

        CClickableImage* thirdPort = (CClickableImage*)*(int*)((byte*)(minigame) + 80);

        if (thirdPort != null)
        {
            DeleteClickableImage(thirdPort, 1);
        }

        *(int*)((byte*)(minigame) + 24) = 0;
        *(byte*)((byte*)(minigame) + 12) = 1;
    }

    /// <summary>
    /// Same rule as DeleteCustomButton, for a drop-down menu.
    /// </summary>
    internal static unsafe void* DeleteDropDownMenu(CDropDownMenu* dropDownMenu, uint flags)
    {
        // The Minigame1_2 and Minigame1_3 teardowns destroy and delete their drop-downs in two
        // direct steps. This helper instead lets the caller keep the storage by clearing bit 0.
        DropDownMenuDestruct(dropDownMenu);

        if ((flags & 1) != 0)
        {
            delete(dropDownMenu);
        }

        return dropDownMenu;
    }

    /// <summary>
    /// A press acts only in state 1, where the point is tested against the button at +60 through
    /// CustomButtonHitTest. In any other state, including 0 after teardown, a press does nothing.
    /// </summary>
    internal static unsafe void Minigame1_10OnMouseDown(CMinigame1_10* minigame, CPoint point)
    {
        if (*(int*)((byte*)(minigame) + 24) == 1)
        {
            CustomButtonHitTest(*(int*)((byte*)(minigame) + 60), point);
        }
    }

    /// <summary>
    /// Lowers the value GetImageScale reads from the image at +164 by 0.5 per call while it is above 2.0. For
    /// example 4.0 goes to 3.5, 3.0, 2.5, 2.0 and then stays. A value such as 2.3 steps once, to
    /// 1.8.
    /// </summary>
    internal static unsafe void Minigame1_10DrawMarks(CMinigame1_10* minigame, int w, int h)
    {
        // The scale lives in the image and is read back on each call, so the shrink carries over
        // from one frame to the next. Once the scale is at or below 2.0, it is written back
        // unchanged.
        float scale = GetImageScale(*(int*)((byte*)(minigame) + 164));

        if (scale > 2.0f)
        {
            scale = scale - 0.5f;
        }

        SetImageScale(*(int*)((byte*)(minigame) + 164), scale);

        // There are four slots, each guarded by a pair of ints: +108 with +112, +116 with +120,
        // +124 with +128, and +132 with +136. A slot shows its mark when the pair sums to 2 or
        // more, for example 1 and 1, or 2 and 0.
        if ((*(int*)((byte*)(minigame) + 112) + *(int*)((byte*)(minigame) + 108)) >= 2)
        {
            // Slots sit 50 pixels apart at y = 100, at w/2 minus 90, minus 40, plus 10 and plus
            // 60; with w = 800 that is x = 310, 360, 410 and 460. The one image is moved and drawn
            // for each slot in turn, so its stored position ends at the last slot drawn.
            SetImagePosition(*(int*)((byte*)(minigame) + 164), w / 2 - 90, 100);
            DrawImage(*(int*)((byte*)(minigame) + 164));
        }

        if ((*(int*)((byte*)(minigame) + 120) + *(int*)((byte*)(minigame) + 116)) >= 2)
        {
            SetImagePosition(*(int*)((byte*)(minigame) + 164), w / 2 - 40, 100);
            DrawImage(*(int*)((byte*)(minigame) + 164));
        }

        if ((*(int*)((byte*)(minigame) + 128) + *(int*)((byte*)(minigame) + 124)) >= 2)
        {
            SetImagePosition(*(int*)((byte*)(minigame) + 164), w / 2 + 10, 100);
            DrawImage(*(int*)((byte*)(minigame) + 164));
        }

        if ((*(int*)((byte*)(minigame) + 136) + *(int*)((byte*)(minigame) + 132)) >= 2)
        {
            SetImagePosition(*(int*)((byte*)(minigame) + 164), w / 2 + 60, 100);
            DrawImage(*(int*)((byte*)(minigame) + 164));
        }
    }

    /// <summary>
    /// True when CStringCompare reports 0 for the two strings. The U1 marshalling returns the bool as a single
    /// byte to native callers.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringEquals(ATL.CString* str1, sbyte* psz2)
    {
        return CStringCompare(str1, psz2) == 0;
    }

    /// <summary>
    /// Opposite sense to StringEquals: true when CStringCompare reports nonzero. str2 goes through CStringGetString before the
    /// comparison.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringNotEqualsString(ATL.CString* str1, ATL.CString* str2)
    {
        // str2 is viewed as its ATL.CSimpleString base to obtain its character buffer. That buffer
        // is then compared the same way as the plain string in StringEquals.
        return CStringCompare(str1, CStringGetString((ATL.CSimpleString*)(str2))) != 0;
    }

    /// <summary>
    /// Constructor: stores the model address as an int at offset 0 and returns the same controller
    /// pointer. The controller neither copies nor frees the model object.
    /// </summary>
    internal static unsafe CMinigame1_10Controller* Minigame1_10ControllerConstruct(CMinigame1_10Controller* controller, CModel* model)
    {
        *(int*)(controller) = (int)(model);
        return controller;
    }

    /// <summary>
    /// Nothing to release here: the controller holds only the model address, which it does not own.
    /// </summary>
    internal static unsafe void Minigame1_10ControllerDestruct(CMinigame1_10Controller* controller)
    {
    }

    /// <summary>
    /// Same layout and ownership as Minigame1_10ControllerConstruct: the model pointer sits at offset 0 and is never freed
    /// here.
    /// </summary>
    internal static unsafe CMinigame1_1Controller* Minigame1_1ControllerConstruct(CMinigame1_1Controller* controller, CModel* model)
    {
        *(int*)(controller) = (int)(model);
        return controller;
    }

    /// <summary>
    /// Empty for the same reason as Minigame1_10ControllerDestruct.
    /// </summary>
    internal static unsafe void Minigame1_1ControllerDestruct(CMinigame1_1Controller* controller)
    {
    }

    /// <summary>
    /// Teardown for this mini-game. Frees the images, the buttons, the crosshairs icon and the six
    /// drop-down menus at +88 to +108, each only if non-null. Then it sets state 0 and flag 1 so
    /// that Minigame1_2OnMouseMove stops acting.
    /// </summary>
    internal static unsafe void Minigame1_2Teardown(CMinigame1_2* minigame)
    {
        // The layout differs from Minigame1_1. Images sit at +32, +36, +44 and +48, buttons at +56
        // to +68, the crosshairs icon at +76, and drop-down menus from +88 to +108, 4 bytes apart.
        CClickableImage* background = (CClickableImage*)*(int*)((byte*)(minigame) + 32);

        if (background != null)
        {
            DestroyClickableImage(background);
            delete(background);
        }

        CClickableImage* box = (CClickableImage*)*(int*)((byte*)(minigame) + 36);

        if (box != null)
        {
            DestroyClickableImage(box);
            delete(box);
        }

        CCustomButton* backButton = (CCustomButton*)*(int*)((byte*)(minigame) + 56);

        if (backButton != null)
        {
            CustomButtonDestruct(backButton);
            delete(backButton);
        }

        CCustomButton* soundButton = (CCustomButton*)*(int*)((byte*)(minigame) + 60);

        if (soundButton != null)
        {
            CustomButtonDestruct(soundButton);
            delete(soundButton);
        }

        CCustomButton* helpButton = (CCustomButton*)*(int*)((byte*)(minigame) + 64);

        if (helpButton != null)
        {
            CustomButtonDestruct(helpButton);
            delete(helpButton);
        }

        CCustomButton* startButton = (CCustomButton*)*(int*)((byte*)(minigame) + 68);

        if (startButton != null)
        {
            CustomButtonDestruct(startButton);
            delete(startButton);
        }

        CClickableImage* panel = (CClickableImage*)*(int*)((byte*)(minigame) + 44);

        if (panel != null)
        {
            DestroyClickableImage(panel);
            delete(panel);
        }

        CCrosshairsIcon* crosshairsIcon = (CCrosshairsIcon*)*(int*)((byte*)(minigame) + 76);

        if (crosshairsIcon != null)
        {
            CrosshairsIconDestruct(crosshairsIcon);
            delete(crosshairsIcon);
        }

        CClickableImage* flash = (CClickableImage*)*(int*)((byte*)(minigame) + 48);

        if (flash != null)
        {
            DestroyClickableImage(flash);
            delete(flash);
        }

        // Each drop-down is destroyed and deleted in place. These are the same two steps
        // DeleteDropDownMenu performs when bit 0 of its flags is set.
        CDropDownMenu* dropDownMenu = (CDropDownMenu*)*(int*)((byte*)(minigame) + 88);

        if (dropDownMenu != null)
        {
            DropDownMenuDestruct(dropDownMenu);
            delete(dropDownMenu);
        }

        CDropDownMenu* dropDownMenu2 = (CDropDownMenu*)*(int*)((byte*)(minigame) + 92);

        if (dropDownMenu2 != null)
        {
            DropDownMenuDestruct(dropDownMenu2);
            delete(dropDownMenu2);
        }

        CDropDownMenu* dropDownMenu3 = (CDropDownMenu*)*(int*)((byte*)(minigame) + 96);

        if (dropDownMenu3 != null)
        {
            DropDownMenuDestruct(dropDownMenu3);
            delete(dropDownMenu3);
        }

        CDropDownMenu* dropDownMenu4 = (CDropDownMenu*)*(int*)((byte*)(minigame) + 100);

        if (dropDownMenu4 != null)
        {
            DropDownMenuDestruct(dropDownMenu4);
            delete(dropDownMenu4);
        }

        CDropDownMenu* dropDownMenu5 = (CDropDownMenu*)*(int*)((byte*)(minigame) + 104);

        if (dropDownMenu5 != null)
        {
            DropDownMenuDestruct(dropDownMenu5);
            delete(dropDownMenu5);
        }

        CDropDownMenu* dropDownMenu6 = (CDropDownMenu*)*(int*)((byte*)(minigame) + 108);

        if (dropDownMenu6 != null)
        {
            DropDownMenuDestruct(dropDownMenu6);
            delete(dropDownMenu6);
        }

        *(int*)((byte*)(minigame) + 24) = 0;
        *(byte*)((byte*)(minigame) + 12) = 1;
    }

    /// <summary>
    /// Same fade as Minigame1_1DrawFade, with the alpha at +300 and the hold counter at +304. The step sizes and
    /// the worked timing given for Minigame1_1DrawFade apply here too.
    /// </summary>
    internal static unsafe void Minigame1_2DrawFade(CMinigame1_2* minigame, CClickableImage* image, int holdFrames)
    {
        int holdCount = *(int*)((byte*)(minigame) + 304);

        // With holdFrames = 0, full alpha is still held for one call. The first call at 1.0 sees
        // count 0, which is not above 0, so it takes the hold branch and raises the count to 1.
        // The next call starts the fall.
        if ((holdCount > holdFrames) && (*(float*)((byte*)(minigame) + 300) > 0.0f))
        {
            var alpha = *(float*)((byte*)(minigame) + 300) - 0.02f;
            *(float*)((byte*)(minigame) + 300) = alpha;
            SetImageAlpha(image, alpha);
            DrawImage(image);
        }
        else if (*(float*)((byte*)(minigame) + 300) >= 1.0f)
        {
            *(int*)((byte*)(minigame) + 304) = holdCount + 1;
            SetImageAlpha(image, *(float*)((byte*)(minigame) + 300));
            DrawImage(image);
        }
        else
        {
            var alpha = *(float*)((byte*)(minigame) + 300) + 0.02f;
            *(float*)((byte*)(minigame) + 300) = alpha;
            SetImageAlpha(image, alpha);
            DrawImage(image);
        }
    }

    /// <summary>
    /// Hover handler, active only while the flag at +12 is 0. All five buttons at +56 to +72 are
    /// unlit. The first one containing the point, tested in the order +72, +56, +68, +64, +60, is
    /// then lit and the hand is shown. Otherwise, state 1 may hand the point to one drop-down menu
    /// and return, and state 4 passes it to the reward scene. Outside state 4, the 14 stored points
    /// decide between hand and arrow.
    /// </summary>
    internal static unsafe void Minigame1_2OnMouseMove(CMinigame1_2* minigame, CPoint point)
    {
        if (*(byte*)((byte*)(minigame) + 12) == 0)
        {
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 56), false);
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 68), false);
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 64), false);
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 60), false);
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 72), false);

            if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 72), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 72), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 56), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 56), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 68), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 68), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 64), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 64), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 60), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 60), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else
            {
                bool isDropDownHit = false;
                int state = *(int*)((byte*)(minigame) + 24);

                // States other than 1 and 4 do nothing in this block and go straight to the point
                // test below.
                if (state != 1)
                {
                    if (state == 4)
                    {
                        // In state 4 the reward scene at +80 gets the point. The point test below
                        // is then skipped and the arrow is set.
                        RewardSceneOnMouseMove(*(int*)((byte*)(minigame) + 80), point);
                    }
                }
                else
                {
                    // In state 1 the index at +180 picks which drop-down menu gets the point. The
                    // finger cursor is shown whether or not DropDownMenuOnMouseMove found anything. Indexes 4 and 5
                    // map to +104 and +100, out of address order. An index outside 0 to 6 falls
                    // through to the point test below.
                    switch (*(int*)((byte*)(minigame) + 180))
                    {
                    case 0:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 84), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }

                    case 1:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 88), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }

                    case 2:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 92), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }

                    case 3:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 96), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }

                    case 4:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 104), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }

                    case 5:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 100), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }

                    case 6:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 108), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }
                    }
                }

                // The state is read again from memory here. This line is reached in any state
                // other than 1, and in state 1 only when the index at +180 is outside 0 to 6.
                if (*(int*)((byte*)(minigame) + 24) != 4)
                {
                    // There are 14 points, 8 bytes each, from +184 to +295, ending just below the
                    // fade alpha at +300. The loop stops at the first match.
                    for (int i = 0; i < 14; i += 1)
                    {
                        // Here the mouse point is passed before the stored point, the reverse of
                        // the Minigame1_1 loop.
                        if (Minigame1_2HitTest(minigame, point, *(CPoint*)((byte*)(minigame) + 8 * i + 184)))
                        {
                            isDropDownHit = true;
                            break;
                        }
                    }

                    if (isDropDownHit)
                    {
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }
                }

                // Reached in state 4, or when no stored point matched.
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Arrow);
            }
        }
    }

    /// <summary>
    /// Same layout and ownership as Minigame1_10ControllerConstruct.
    /// </summary>
    internal static unsafe CMinigame1_2Controller* Minigame1_2ControllerConstruct(CMinigame1_2Controller* controller, CModel* model)
    {
        *(int*)(controller) = (int)(model);
        return controller;
    }

    internal static unsafe void Minigame1_2ControllerDestruct(CMinigame1_2Controller* controller)
    {
    }

    /// <summary>
    /// Teardown with the same fields, null checks and closing state 0 and flag 1 as Minigame1_2Teardown.
    /// </summary>
    internal static unsafe void Minigame1_3Teardown(CMinigame1_3* minigame)
    {
        CClickableImage* background = (CClickableImage*)*(int*)((byte*)(minigame) + 32);

        if (background != null)
        {
            DestroyClickableImage(background);
            delete(background);
        }

        CClickableImage* box = (CClickableImage*)*(int*)((byte*)(minigame) + 36);

        if (box != null)
        {
            DestroyClickableImage(box);
            delete(box);
        }

        CCustomButton* backButton = (CCustomButton*)*(int*)((byte*)(minigame) + 56);

        if (backButton != null)
        {
            CustomButtonDestruct(backButton);
            delete(backButton);
        }

        CCustomButton* soundButton = (CCustomButton*)*(int*)((byte*)(minigame) + 60);

        if (soundButton != null)
        {
            CustomButtonDestruct(soundButton);
            delete(soundButton);
        }

        CCustomButton* helpButton = (CCustomButton*)*(int*)((byte*)(minigame) + 64);

        if (helpButton != null)
        {
            CustomButtonDestruct(helpButton);
            delete(helpButton);
        }

        CCustomButton* startButton = (CCustomButton*)*(int*)((byte*)(minigame) + 68);

        if (startButton != null)
        {
            CustomButtonDestruct(startButton);
            delete(startButton);
        }

        CClickableImage* panel = (CClickableImage*)*(int*)((byte*)(minigame) + 44);

        if (panel != null)
        {
            DestroyClickableImage(panel);
            delete(panel);
        }

        CCrosshairsIcon* crosshairsIcon = (CCrosshairsIcon*)*(int*)((byte*)(minigame) + 76);

        if (crosshairsIcon != null)
        {
            CrosshairsIconDestruct(crosshairsIcon);
            delete(crosshairsIcon);
        }

        // The image freed just before the drop-downs comes from +52 here, whereas
        // Minigame1_2Teardown reads it from +48.
        CClickableImage* flash = (CClickableImage*)*(int*)((byte*)(minigame) + 52);

        if (flash != null)
        {
            DestroyClickableImage(flash);
            delete(flash);
        }

        CDropDownMenu* dropDownMenu = (CDropDownMenu*)*(int*)((byte*)(minigame) + 88);

        if (dropDownMenu != null)
        {
            DropDownMenuDestruct(dropDownMenu);
            delete(dropDownMenu);
        }

        CDropDownMenu* dropDownMenu2 = (CDropDownMenu*)*(int*)((byte*)(minigame) + 92);

        if (dropDownMenu2 != null)
        {
            DropDownMenuDestruct(dropDownMenu2);
            delete(dropDownMenu2);
        }

        CDropDownMenu* dropDownMenu3 = (CDropDownMenu*)*(int*)((byte*)(minigame) + 96);

        if (dropDownMenu3 != null)
        {
            DropDownMenuDestruct(dropDownMenu3);
            delete(dropDownMenu3);
        }

        CDropDownMenu* dropDownMenu4 = (CDropDownMenu*)*(int*)((byte*)(minigame) + 100);

        if (dropDownMenu4 != null)
        {
            DropDownMenuDestruct(dropDownMenu4);
            delete(dropDownMenu4);
        }

        CDropDownMenu* dropDownMenu5 = (CDropDownMenu*)*(int*)((byte*)(minigame) + 104);

        if (dropDownMenu5 != null)
        {
            DropDownMenuDestruct(dropDownMenu5);
            delete(dropDownMenu5);
        }

        CDropDownMenu* dropDownMenu6 = (CDropDownMenu*)*(int*)((byte*)(minigame) + 108);

        if (dropDownMenu6 != null)
        {
            DropDownMenuDestruct(dropDownMenu6);
            delete(dropDownMenu6);
        }

        *(int*)((byte*)(minigame) + 24) = 0;
        *(byte*)((byte*)(minigame) + 12) = 1;
    }

    /// <summary>
    /// Same fade as Minigame1_1DrawFade and Minigame1_2DrawFade, with the alpha at +300 and the counter at +304.
    /// </summary>
    internal static unsafe void Minigame1_3DrawFade(CMinigame1_3* minigame, CClickableImage* image, int holdFrames)
    {
        int holdCount = *(int*)((byte*)(minigame) + 304);

        // The fade-out, hold and rise tests are the same as in Minigame1_1DrawFade, including the
        // return to rising once alpha falls to 0.
        if ((holdCount > holdFrames) && (*(float*)((byte*)(minigame) + 300) > 0.0f))
        {
            var alpha = *(float*)((byte*)(minigame) + 300) - 0.02f;
            *(float*)((byte*)(minigame) + 300) = alpha;
            SetImageAlpha(image, alpha);
            DrawImage(image);
        }
        else if (*(float*)((byte*)(minigame) + 300) >= 1.0f)
        {
            *(int*)((byte*)(minigame) + 304) = holdCount + 1;
            SetImageAlpha(image, *(float*)((byte*)(minigame) + 300));
            DrawImage(image);
        }
        else
        {
            var alpha = *(float*)((byte*)(minigame) + 300) + 0.02f;
            *(float*)((byte*)(minigame) + 300) = alpha;
            SetImageAlpha(image, alpha);
            DrawImage(image);
        }
    }

    /// <summary>
    /// Same hover rules as Minigame1_2OnMouseMove, with Minigame1_3HitTest doing the point test.
    /// </summary>
    internal static unsafe void Minigame1_3OnMouseMove(CMinigame1_3* minigame, CPoint point)
    {
        // While the flag at +12 is nonzero, as after Minigame1_3Teardown, no button is unlit and
        // the cursor is left as it was.
        if (*(byte*)((byte*)(minigame) + 12) == 0)
        {
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 56), false);
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 68), false);
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 64), false);
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 60), false);
            CustomButtonSetLit(*(int*)((byte*)(minigame) + 72), false);

            if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 72), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 72), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 56), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 56), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 68), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 68), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 64), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 64), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else if (CustomButtonHitTest(*(int*)((byte*)(minigame) + 60), point))
            {
                CustomButtonSetLit(*(int*)((byte*)(minigame) + 60), true);
                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
            }
            else
            {
                bool isDropDownHit = false;
                int state = *(int*)((byte*)(minigame) + 24);

                if (state != 1)
                {
                    if (state == 4)
                    {
                        RewardSceneOnMouseMove(*(int*)((byte*)(minigame) + 80), point);
                    }
                }
                else
                {
                    // Index 4 reaches +104 and index 5 reaches +100, exactly as in
                    // Minigame1_2OnMouseMove. For every index from 0 to 6 the hand is shown and
                    // the call returns.
                    switch (*(int*)((byte*)(minigame) + 180))
                    {
                    case 0:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 84), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }

                    case 1:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 88), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }

                    case 2:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 92), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }

                    case 3:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 96), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }

                    case 4:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 104), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }

                    case 5:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 100), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }

                    case 6:
                    {
                        DropDownMenuOnMouseMove(*(int*)((byte*)(minigame) + 108), point);
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }
                    }
                }

                if (*(int*)((byte*)(minigame) + 24) != 4)
                {
                    for (int i = 0; i < 14; i += 1)
                    {
                        // The 14 stored points start at +184, 8 bytes apart, and the mouse point
                        // goes first, as in Minigame1_2OnMouseMove.
                        if (Minigame1_3HitTest(minigame, point, *(CPoint*)((byte*)(minigame) + 8 * i + 184)))
                        {
                            isDropDownHit = true;
                            break;
                        }
                    }

                    if (isDropDownHit)
                    {
                        ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Hand);
                        return;
                    }
                }

                ModelSetCursor(*(int*)((byte*)(minigame) + 4), CursorState.Arrow);
            }
        }
    }

    /// <summary>
    /// Same layout and ownership as Minigame1_10ControllerConstruct.
    /// </summary>
    internal static unsafe CMinigame1_3Controller* Minigame1_3ControllerConstruct(CMinigame1_3Controller* controller, CModel* model)
    {
        *(int*)(controller) = (int)(model);
        return controller;
    }

    /// <summary>
    /// Empty for the same reason as Minigame1_10ControllerDestruct.
    /// </summary>
    internal static unsafe void Minigame1_3ControllerDestruct(CMinigame1_3Controller* controller)
    {
    }

    /// <summary>
    /// Frees this mini-game's objects, each only when its field is non-null. These are images at
    /// +32, +36, +44, +48, +52 and +84 to +96, nine more images at +100 to +132, four buttons at
    /// +56 to +68 and the crosshairs icon at +76. It ends like the other teardowns, with state 0 at
    /// +24 and flag 1 at +12.
    /// </summary>
    internal static unsafe void Minigame1_4Teardown(CMinigame1_4* minigame)
    {
        CClickableImage* background = (CClickableImage*)*(int*)((byte*)(minigame) + 32);

        if (background != null)
        {
            DestroyClickableImage(background);
            delete(background);
        }

        CClickableImage* box = (CClickableImage*)*(int*)((byte*)(minigame) + 36);

        if (box != null)
        {
            DestroyClickableImage(box);
            delete(box);
        }

        CCustomButton* backButton = (CCustomButton*)*(int*)((byte*)(minigame) + 56);

        if (backButton != null)
        {
            CustomButtonDestruct(backButton);
            delete(backButton);
        }

        CCustomButton* soundButton = (CCustomButton*)*(int*)((byte*)(minigame) + 60);

        if (soundButton != null)
        {
            CustomButtonDestruct(soundButton);
            delete(soundButton);
        }

        CCustomButton* helpButton = (CCustomButton*)*(int*)((byte*)(minigame) + 64);

        if (helpButton != null)
        {
            CustomButtonDestruct(helpButton);
            delete(helpButton);
        }

        CCustomButton* startButton = (CCustomButton*)*(int*)((byte*)(minigame) + 68);

        if (startButton != null)
        {
            CustomButtonDestruct(startButton);
            delete(startButton);
        }

        CClickableImage* desktop = (CClickableImage*)*(int*)((byte*)(minigame) + 44);

        if (desktop != null)
        {
            DestroyClickableImage(desktop);
            delete(desktop);
        }

        CCrosshairsIcon* crosshairsIcon = (CCrosshairsIcon*)*(int*)((byte*)(minigame) + 76);

        if (crosshairsIcon != null)
        {
            CrosshairsIconDestruct(crosshairsIcon);
            delete(crosshairsIcon);
        }

        CClickableImage* floppyDrive = (CClickableImage*)*(int*)((byte*)(minigame) + 48);

        if (floppyDrive != null)
        {
            DestroyClickableImage(floppyDrive);
            delete(floppyDrive);
        }

        CClickableImage* shadow = (CClickableImage*)*(int*)((byte*)(minigame) + 96);

        if (shadow != null)
        {
            DestroyClickableImage(shadow);
            delete(shadow);
        }

        // The offset is 100 + 36 - 4 * remaining. remaining = 9 gives +100 and remaining = 1 gives +132,
        // so the do-while visits nine consecutive fields in rising order and stops once remaining
        // reaches 0.
        uint remaining = 9;

        do
        {
            CClickableImage* icon = (CClickableImage*)*(int*)((byte*)(minigame) + 100 + 0x4 * 0x9 - 0x4 * remaining);

            if (icon != null)
            {
                DestroyClickableImage(icon);
                delete(icon);
            }

            // The counter is unsigned and checked after the body, so starting at 9 gives exactly
            // nine passes, the last at remaining = 1.
            remaining -= 1;
        }
        while (remaining != 0);

        CClickableImage* trash = (CClickableImage*)*(int*)((byte*)(minigame) + 84);

        if (trash != null)
        {
            DestroyClickableImage(trash);
            delete(trash);
        }

        CClickableImage* floppyDisk = (CClickableImage*)*(int*)((byte*)(minigame) + 52);

        if (floppyDisk != null)
        {
            DestroyClickableImage(floppyDisk);
            delete(floppyDisk);
        }

        CClickableImage* fullTrash = (CClickableImage*)*(int*)((byte*)(minigame) + 88);

        if (fullTrash != null)
        {
            DestroyClickableImage(fullTrash);
            delete(fullTrash);
        }

        CClickableImage* litTrash = (CClickableImage*)*(int*)((byte*)(minigame) + 92);

        if (litTrash != null)
        {
            DestroyClickableImage(litTrash);
            delete(litTrash);
        }

        *(int*)((byte*)(minigame) + 24) = 0;
        *(byte*)((byte*)(minigame) + 12) = 1;
    }

    /// <summary>
    /// Same layout and ownership as Minigame1_10ControllerConstruct.
    /// </summary>
    internal static unsafe CMinigame1_4Controller* Minigame1_4ControllerConstruct(CMinigame1_4Controller* controller, CModel* model)
    {
        *(int*)(controller) = (int)(model);
        return controller;
    }

    internal static unsafe void Minigame1_4ControllerDestruct(CMinigame1_4Controller* controller)
    {
    }

    /// <summary>
    /// Teardown for this layout: background +40, box +44, panel +48, keyboard +52, enter button
    /// +56, five slot images +60 to +76, four buttons +80 to +92, crosshairs icon +100, and two
    /// mark images at +108 and +112. Each non-null object is destroyed and deleted. State 0 and
    /// flag 1 are then set as in the other teardowns.
    /// </summary>
    internal static unsafe void Minigame1_5Teardown(CMinigame1_5* minigame)
    {
        CClickableImage* background = (CClickableImage*)*(int*)((byte*)(minigame) + 40);

        if (background != null)
        {
            DestroyClickableImage(background);
            delete(background);
        }

        CCustomButton* enterButton = (CCustomButton*)*(int*)((byte*)(minigame) + 56);

        if (enterButton != null)
        {
            CustomButtonDestruct(enterButton);
            delete(enterButton);
        }

        CClickableImage* box = (CClickableImage*)*(int*)((byte*)(minigame) + 44);

        if (box != null)
        {
            DestroyClickableImage(box);
            delete(box);
        }

        CCustomButton* backButton = (CCustomButton*)*(int*)((byte*)(minigame) + 80);

        if (backButton != null)
        {
            CustomButtonDestruct(backButton);
            delete(backButton);
        }

        CCustomButton* soundButton = (CCustomButton*)*(int*)((byte*)(minigame) + 84);

        if (soundButton != null)
        {
            CustomButtonDestruct(soundButton);
            delete(soundButton);
        }

        CCustomButton* helpButton = (CCustomButton*)*(int*)((byte*)(minigame) + 88);

        if (helpButton != null)
        {
            CustomButtonDestruct(helpButton);
            delete(helpButton);
        }

        CCustomButton* startButton = (CCustomButton*)*(int*)((byte*)(minigame) + 92);

        if (startButton != null)
        {
            CustomButtonDestruct(startButton);
            delete(startButton);
        }

        CClickableImage* panel = (CClickableImage*)*(int*)((byte*)(minigame) + 48);

        if (panel != null)
        {
            DestroyClickableImage(panel);
            delete(panel);
        }

        CClickableImage* keyboard = (CClickableImage*)*(int*)((byte*)(minigame) + 52);

        if (keyboard != null)
        {
            DestroyClickableImage(keyboard);
            delete(keyboard);
        }

        CClickableImage* firstSlot = (CClickableImage*)*(int*)((byte*)(minigame) + 60);

        if (firstSlot != null)
        {
            DestroyClickableImage(firstSlot);
            delete(firstSlot);
        }

        CClickableImage* fourthSlot = (CClickableImage*)*(int*)((byte*)(minigame) + 72);

        if (fourthSlot != null)
        {
            DestroyClickableImage(fourthSlot);
            delete(fourthSlot);
        }

        CCrosshairsIcon* crosshairsIcon = (CCrosshairsIcon*)*(int*)((byte*)(minigame) + 100);

        if (crosshairsIcon != null)
        {
            CrosshairsIconDestruct(crosshairsIcon);
            delete(crosshairsIcon);
        }

        CClickableImage* secondSlot = (CClickableImage*)*(int*)((byte*)(minigame) + 64);

        if (secondSlot != null)
        {
            DestroyClickableImage(secondSlot);
            delete(secondSlot);
        }

        CClickableImage* wrongMark = (CClickableImage*)*(int*)((byte*)(minigame) + 112);

        if (wrongMark != null)
        {
            DestroyClickableImage(wrongMark);
            delete(wrongMark);
        }

        CClickableImage* thirdSlot = (CClickableImage*)*(int*)((byte*)(minigame) + 68);

        if (thirdSlot != null)
        {
            DestroyClickableImage(thirdSlot);
            delete(thirdSlot);
        }

        CClickableImage* fifthSlot = (CClickableImage*)*(int*)((byte*)(minigame) + 76);

        if (fifthSlot != null)
        {
            DestroyClickableImage(fifthSlot);
            delete(fifthSlot);
        }

        CClickableImage* rightMark = (CClickableImage*)*(int*)((byte*)(minigame) + 108);

        if (rightMark != null)
        {
            DestroyClickableImage(rightMark);
            delete(rightMark);
        }

        *(int*)((byte*)(minigame) + 24) = 0;
        *(byte*)((byte*)(minigame) + 12) = 1;
    }

    /// <summary>
    /// Same layout and ownership as Minigame1_10ControllerConstruct.
    /// </summary>
    internal static unsafe CMinigame1_5Controller* Minigame1_5ControllerConstruct(CMinigame1_5Controller* controller, CModel* model)
    {
        *(int*)(controller) = (int)(model);
        return controller;
    }

    internal static unsafe void Minigame1_5ControllerDestruct(CMinigame1_5Controller* controller)
    {
    }

    /// <summary>
    /// Shorter teardown: images at +36, +40, +44 and +112, and four buttons at +56 to +68. Each
    /// non-null object is destroyed, then deleted, and state 0 with flag 1 closes it as in the
    /// other teardowns.
    /// </summary>
    internal static unsafe void Minigame1_6Teardown(CMinigame1_6* minigame)
    {
        CClickableImage* background = (CClickableImage*)*(int*)((byte*)(minigame) + 36);

        if (background != null)
        {
            DestroyClickableImage(background);
            delete(background);
        }

        CClickableImage* box = (CClickableImage*)*(int*)((byte*)(minigame) + 40);

        if (box != null)
        {
            DestroyClickableImage(box);
            delete(box);
        }

        CCustomButton* backButton = (CCustomButton*)*(int*)((byte*)(minigame) + 56);

        if (backButton != null)
        {
            CustomButtonDestruct(backButton);
            delete(backButton);
        }

        CCustomButton* soundButton = (CCustomButton*)*(int*)((byte*)(minigame) + 60);

        if (soundButton != null)
        {
            CustomButtonDestruct(soundButton);
            delete(soundButton);
        }

        CCustomButton* helpButton = (CCustomButton*)*(int*)((byte*)(minigame) + 64);

        if (helpButton != null)
        {
            CustomButtonDestruct(helpButton);
            delete(helpButton);
        }

        CCustomButton* startButton = (CCustomButton*)*(int*)((byte*)(minigame) + 68);

        if (startButton != null)
        {
            CustomButtonDestruct(startButton);
            delete(startButton);
        }

        CClickableImage* blueScreen = (CClickableImage*)*(int*)((byte*)(minigame) + 44);

        if (blueScreen != null)
        {
            DestroyClickableImage(blueScreen);
            delete(blueScreen);
        }

        CClickableImage* bar = (CClickableImage*)*(int*)((byte*)(minigame) + 112);

        if (bar != null)
        {
            DestroyClickableImage(bar);
            delete(bar);
        }

        *(int*)((byte*)(minigame) + 24) = 0;
        *(byte*)((byte*)(minigame) + 12) = 1;
    }

    /// <summary>
    /// Appends the int at _Val, growing the buffer by one 4-byte element. Fields: +0 is the first
    /// element, +4 is one past the last, +8 is the end of capacity, and the allocator sits at +12.
    /// When _Val points into this vector's own elements, its index is saved before IntVectorReserve may grow the
    /// buffer. The address is then rebuilt from the new start, because growing can move the
    /// elements. For example, start 1000 and _Val at 1008 give index 2; after growth to start 2000
    /// the value is read from 2008.
    /// </summary>
    internal static unsafe void IntVectorPushBackMove(std.IntVector* vector, int* _Val)
    {
        // The end pointer is read once as unsigned. Both the alias test and the full-buffer test
        // use this value, taken before any growth.
        uint last = *(uint*)((byte*)(vector) + 4);

        // The alias range is half-open: an address equal to the end counts as outside, since no
        // element lives there.
        if (((uint)(_Val) < last) && (*(uint*)(vector) <= (uint)(_Val)))
        {
            // Byte distance divided by 4 gives the element index. The index is kept rather than
            // the address because IntVectorReserve may move the buffer.
            int index = ((int)(_Val) - *(int*)(vector)) / 0x4;

            // The end equal to the capacity end means the buffer is full, so IntVectorReserve grows it before
            // anything is built at the end.
            if (last == *(uint*)((byte*)(vector) + 8))
            {
                IntVectorReserve(vector, 1);
            }

            // Both the end and the start are re-read after the possible growth. The new element is
            // built at the current end from the element at the new start plus 4 times index.
            IntAllocatorConstructMoved((std.IntAllocator*)((byte*)(vector) + 12), *(int*)((byte*)(vector) + 4), (int*)(0x4 * index + *(int*)(vector)));
            *(int*)((byte*)(vector) + 4) = *(int*)((byte*)(vector) + 4) + 4;
        }
        else
        {
            // The source lies outside the element range, so its address is used unchanged after
            // any growth.
            if (last == *(uint*)((byte*)(vector) + 8))
            {
                IntVectorReserve(vector, 1);
            }

            // After construction, the end pointer moves up by 4 bytes, one int.
            IntAllocatorConstructMoved((std.IntAllocator*)((byte*)(vector) + 12), *(int*)((byte*)(vector) + 4), _Val);
            *(int*)((byte*)(vector) + 4) = *(int*)((byte*)(vector) + 4) + 4;
        }
    }

    /// <summary>
    /// Releases the buffer and empties the vector. If the start field is nonzero,
    /// ContainerBaseOrphanAll runs on the container base at the vector's address and then the
    /// buffer is deleted. In every case start, end and capacity end are set to 0, so a second call
    /// sees start 0 and only rewrites the zeros. The allocator field at +12 is not touched.
    /// </summary>
    internal static unsafe void IntVectorTidy(std.IntVector* vector)
    {
        if (*(int*)(vector) != 0)
        {
            // The orphan call comes before the delete, while the buffer still exists.
            ContainerBaseOrphanAll((std._Container_base0*)(vector));
            delete((void*)(*(int*)(vector)));
        }

        *(int*)(vector) = 0;
        *(int*)((byte*)(vector) + 4) = 0;
        *(int*)((byte*)(vector) + 8) = 0;
    }
}
