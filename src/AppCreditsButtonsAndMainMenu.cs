/*
 * Routes mouse input from the view's handlers to the controller for the current game state and, in
 * the minigame state, to the controller chosen by category and minigame type. It also holds the
 * credits screen, a two-image button, a pulsing crosshairs icon, main menu setup and teardown,
 * string and category vector helpers, and the MFC application, document, view and frame hooks. The
 * game state is read from the shared model on each event, so a handler that changes it, such as
 * the credits menu button, redirects the next event. Destruct functions free an image only when
 * its pointer is non-null.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Dispatches a button press by game state. A press in the credits state does nothing, because
    /// the credits screen reacts only on release in ControllerOnMouseUp. Any state not listed here
    /// falls out of the switch and the press is dropped.
    /// </summary>
    internal static void ControllerOnMouseDown(CController* controller, CPoint point)
    {
        switch (ModelGetGameState(controller->model))
        {
            case GameState.GAME_STATE_START_MENU: TitleControllerOnMouseDown(controller->startMenuController, point); break;
            case GameState.GAME_STATE_CREDITS: break;
            case GameState.GAME_STATE_MAIN_MENU: MainMenuControllerOnMouseDown(controller->mainMenuController, point); break;
            case GameState.GAME_STATE_SUB_MENU: SubMenuControllerOnMouseDown(controller->subMenuController, point); break;
            case GameState.GAME_STATE_MINIGAMES:
                // In the minigame state, the category type picks a group and the minigame type
                // picks the controller within it. A minigame type with no matching branch, or a
                // category other than the four tested, drops the press. ModelGetMinigameType is
                // read again for each comparison, so it has to return the same value throughout
                // one event.
                CCategory* category;
                category = ModelGetCurrentCategory(controller->model);
                if (GetCategoryType(category) == CategoryType.CATEGORY_TYPE_HARDWARE)
                {
                    if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_CROSSHAIRS) Minigame1_1ControllerOnMouseDown(controller->crosshairsController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_CABLE_UNPLUGGING) Minigame1_2ControllerOnMouseDown(controller->cableUnpluggingController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_FLOPPY_DISK_INSERTION) Minigame1_3ControllerOnMouseDown(controller->floppyDiskInsertionController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_TRASHING_DISK) Minigame1_4ControllerOnMouseDown(controller->trashingDiskController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_UPSIDE_DOWN_KEYBOARD) Minigame1_5ControllerOnMouseDown(controller->upsideDownKeyboardController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BSOD_INFO) Minigame1_6ControllerOnMouseDown(controller->bsodInfoController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BSOD_OP_FAILED_INFO) Minigame1_7ControllerOnMouseDown(controller->bsodOpFailedInfoController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BSOD_FILE_NOT_FOUND) Minigame1_8ControllerOnMouseDown(controller->bsodFileNotFoundController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_HORN) Minigame1_9ControllerOnMouseDown(controller->hornController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BACKDOOR) Minigame1_10ControllerOnMouseDown(controller->backdoorController, point);
                }
                else if (GetCategoryType(category) == CategoryType.CATEGORY_TYPE_BOSS_KEY)
                {
                    // The boss-key category never looks at the minigame type. Every press in it
                    // goes to bossKeyController through the rewards handler.
                    MinigameRewardsControllerOnMouseDown(controller->bossKeyController, point);
                }
                else if (GetCategoryType(category) == CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN)
                {
                    // The must-shut-down group has nine minigames, and each one gets a press
                    // handler.
                    if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_START_MENU_SHUTDOWN) Minigame2_1ControllerOnMouseDown(controller->startMenuShutdownController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_AFTER_EFFECT_ON_SHUTDOWN) Minigame2_2ControllerOnMouseDown(controller->afterEffectOnShutdownController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_LED_SHUTDOWN) Minigame2_3ControllerOnMouseDown(controller->ledShutdownController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_UPDATE_DISK) Minigame2_4ControllerOnMouseDown(controller->updateDiskController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_RESTART_COUNTDOWN) Minigame2_5ControllerOnMouseDown(controller->restartCountdownController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_FILE_SEARCH) Minigame2_6ControllerOnMouseDown(controller->fileSearchController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_FORMAT_COUNTDOWN) Minigame2_7ControllerOnMouseDown(controller->formatCountdownController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_POWER_OFF_BUTTON) Minigame2_8ControllerOnMouseDown(controller->powerOffButtonController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_AFTER_EFFECT_OFF_SHUTDOWN) Minigame2_9ControllerOnMouseDown(controller->afterEffectOffShutdownController, point);
                }
                else if (GetCategoryType(category) == CategoryType.CATEGORY_TYPE_LIES)
                {
                    // The lies group has five minigames, and each one gets a press handler.
                    if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_CURSOR_OFFSET) Minigame3_1ControllerOnMouseDown(controller->cursorOffsetController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_CAPS_LOCK_OFF) Minigame3_2ControllerOnMouseDown(controller->capsLockOffController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_CURSOR_MOVEMENT) Minigame3_3ControllerOnMouseDown(controller->cursorMovementController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BSOD_NEVER_DATE) Minigame3_4ControllerOnMouseDown(controller->bsodNeverDateController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_WINDOWS_SOUND) Minigame3_5ControllerOnMouseDown(controller->windowsSoundController, point);
                }
                break;
        }
    }
    /// <summary>
    /// Only the start menu and minigame states receive moves. Credits, main menu and sub menu
    /// states get no move events from here.
    /// </summary>
    internal static void ControllerOnMouseMove(CController* controller, CPoint point)
    {
        if (ModelGetGameState(controller->model) == GameState.GAME_STATE_START_MENU)
        {
            TitleControllerOnMouseMove(controller->startMenuController, point);
        }
        else if (ModelGetGameState(controller->model) == GameState.GAME_STATE_MINIGAMES)
        {
            CCategory* category;
            category = ModelGetCurrentCategory(controller->model);
            // Fewer hardware minigames get moves than get presses. Crosshairs, cable unplugging
            // and floppy disk insertion have no branch, and BSOD file-not-found has an empty
            // branch, so moves in those minigames are dropped.
            if (GetCategoryType(category) == CategoryType.CATEGORY_TYPE_HARDWARE)
            {
                if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_TRASHING_DISK)
                {
                    Minigame1_4ControllerOnMouseMove(controller->trashingDiskController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_UPSIDE_DOWN_KEYBOARD)
                {
                    Minigame1_5ControllerOnMouseMove(controller->upsideDownKeyboardController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BSOD_INFO)
                {
                    Minigame1_6ControllerOnMouseMove(controller->bsodInfoController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BSOD_OP_FAILED_INFO)
                {
                    Minigame1_7ControllerOnMouseMove(controller->bsodOpFailedInfoController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BSOD_FILE_NOT_FOUND) { }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_HORN)
                {
                    Minigame1_9ControllerOnMouseMove(controller->hornController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BACKDOOR)
                {
                    Minigame1_10ControllerOnMouseMove(controller->backdoorController, point);
                }
            }
            else if (GetCategoryType(category) == CategoryType.CATEGORY_TYPE_BOSS_KEY)
            {
                // Boss-key moves, like its presses, go to bossKeyController whatever the minigame
                // type.
                MinigameRewardsControllerOnMouseMove(controller->bossKeyController, point);
            }
            else if (GetCategoryType(category) == CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN)
            {
                // Start menu shutdown has no branch here, and file search and after-effect-off
                // shutdown have empty branches. Only the other six minigames in this group receive
                // moves.
                if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_AFTER_EFFECT_ON_SHUTDOWN)
                {
                    Minigame2_2ControllerOnMouseMove(controller->afterEffectOnShutdownController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_LED_SHUTDOWN)
                {
                    Minigame2_3ControllerOnMouseMove(controller->ledShutdownController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_UPDATE_DISK)
                {
                    Minigame2_4ControllerOnMouseMove(controller->updateDiskController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_RESTART_COUNTDOWN)
                {
                    Minigame2_5ControllerOnMouseMove(controller->restartCountdownController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_FILE_SEARCH) { }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_FORMAT_COUNTDOWN)
                {
                    Minigame2_7ControllerOnMouseMove(controller->formatCountdownController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_POWER_OFF_BUTTON)
                {
                    Minigame2_8ControllerOnMouseMove(controller->powerOffButtonController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_AFTER_EFFECT_OFF_SHUTDOWN) { }
            }
            else if (GetCategoryType(category) == CategoryType.CATEGORY_TYPE_LIES)
            {
                // Each of the five lies minigames receives moves, the same set that receives
                // presses and releases.
                if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_CURSOR_OFFSET)
                {
                    Minigame3_1ControllerOnMouseMove(controller->cursorOffsetController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_CAPS_LOCK_OFF)
                {
                    Minigame3_2ControllerOnMouseMove(controller->capsLockOffController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_CURSOR_MOVEMENT)
                {
                    Minigame3_3ControllerOnMouseMove(controller->cursorMovementController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BSOD_NEVER_DATE)
                {
                    Minigame3_4ControllerOnMouseMove(controller->bsodNeverDateController, point);
                }
                else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_WINDOWS_SOUND)
                {
                    Minigame3_5ControllerOnMouseMove(controller->windowsSoundController, point);
                }
            }
        }
    }
    /// <summary>
    /// Release dispatch matches ControllerOnMouseDown, except that the credits state has a handler
    /// here. The state is read once, at the top of the switch. If CreditsControllerOnMouseUp
    /// switches to the start menu, that change first affects the next event, not this one.
    /// </summary>
    internal static void ControllerOnMouseUp(CController* controller, CPoint point)
    {
        switch (ModelGetGameState(controller->model))
        {
            case GameState.GAME_STATE_START_MENU: TitleControllerOnMouseUp(controller->startMenuController, point); break;
            case GameState.GAME_STATE_CREDITS: CreditsControllerOnMouseUp(controller->creditsController, point); break;
            case GameState.GAME_STATE_MAIN_MENU: MainMenuControllerOnMouseUp(controller->mainMenuController, point); break;
            case GameState.GAME_STATE_SUB_MENU: SubMenuControllerOnMouseUp(controller->subMenuController, point); break;
            case GameState.GAME_STATE_MINIGAMES:
                CCategory* category;
                category = ModelGetCurrentCategory(controller->model);
                if (GetCategoryType(category) == CategoryType.CATEGORY_TYPE_HARDWARE)
                {
                    if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_CROSSHAIRS) Minigame1_1ControllerOnMouseUp(controller->crosshairsController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_CABLE_UNPLUGGING) Minigame1_2ControllerOnMouseUp(controller->cableUnpluggingController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_FLOPPY_DISK_INSERTION) Minigame1_3ControllerOnMouseUp(controller->floppyDiskInsertionController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_TRASHING_DISK) Minigame1_4ControllerOnMouseUp(controller->trashingDiskController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_UPSIDE_DOWN_KEYBOARD) Minigame1_5ControllerOnMouseUp(controller->upsideDownKeyboardController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BSOD_INFO) Minigame1_6ControllerOnMouseUp(controller->bsodInfoController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BSOD_OP_FAILED_INFO) Minigame1_7ControllerOnMouseUp(controller->bsodOpFailedInfoController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BSOD_FILE_NOT_FOUND) Minigame1_8ControllerOnMouseUp(controller->bsodFileNotFoundController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_HORN) Minigame1_9ControllerOnMouseUp(controller->hornController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BACKDOOR) Minigame1_10ControllerOnMouseUp(controller->backdoorController, point);
                }
                else if (GetCategoryType(category) == CategoryType.CATEGORY_TYPE_BOSS_KEY)
                {
                    MinigameRewardsControllerOnMouseUp(controller->bossKeyController, point);
                }
                else if (GetCategoryType(category) == CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN)
                {
                    if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_START_MENU_SHUTDOWN) Minigame2_1ControllerOnMouseUp(controller->startMenuShutdownController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_AFTER_EFFECT_ON_SHUTDOWN) Minigame2_2ControllerOnMouseUp(controller->afterEffectOnShutdownController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_LED_SHUTDOWN) Minigame2_3ControllerOnMouseUp(controller->ledShutdownController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_UPDATE_DISK) Minigame2_4ControllerOnMouseUp(controller->updateDiskController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_RESTART_COUNTDOWN) Minigame2_5ControllerOnMouseUp(controller->restartCountdownController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_FILE_SEARCH) Minigame2_6ControllerOnMouseUp(controller->fileSearchController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_FORMAT_COUNTDOWN) Minigame2_7ControllerOnMouseUp(controller->formatCountdownController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_POWER_OFF_BUTTON) Minigame2_8ControllerOnMouseUp(controller->powerOffButtonController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_AFTER_EFFECT_OFF_SHUTDOWN) Minigame2_9ControllerOnMouseUp(controller->afterEffectOffShutdownController, point);
                }
                else if (GetCategoryType(category) == CategoryType.CATEGORY_TYPE_LIES)
                {
                    if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_CURSOR_OFFSET) Minigame3_1ControllerOnMouseUp(controller->cursorOffsetController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_CAPS_LOCK_OFF) Minigame3_2ControllerOnMouseUp(controller->capsLockOffController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_CURSOR_MOVEMENT) Minigame3_3ControllerOnMouseUp(controller->cursorMovementController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_BSOD_NEVER_DATE) Minigame3_4ControllerOnMouseUp(controller->bsodNeverDateController, point);
                    else if (ModelGetMinigameType(controller->model) == MinigameType.MINIGAME_TYPE_WINDOWS_SOUND) Minigame3_5ControllerOnMouseUp(controller->windowsSoundController, point);
                }
                break;
        }
    }
    /// <summary>
    /// Leaves background null, so the first CreditsDraw builds the images through CreditsBuild. The
    /// model pointer is only stored and is never freed by CreditsDestruct.
    /// </summary>
    internal static CCredits* CreditsConstruct(CCredits* credits, CModel* model)
    {
        credits->model = model;
        credits->background = null;
        return credits;
    }
    /// <summary>
    /// Frees background only if it was built. A credits object that was never drawn still has a
    /// null background, so nothing is freed for it.
    /// </summary>
    internal static void CreditsDestruct(CCredits* credits)
    {
        CClickableImage* background;
        background = credits->background;
        if (background != null)
        {
            DestroyClickableImage(background);
            delete(background);
        }
    }
    /// <summary>
    /// CreditsBuild runs once, on the first draw, because it is skipped while background is
    /// non-null. Both positions are recomputed on every frame from the screen size, so a resize
    /// moves the images at the next draw. With an 800x600 screen, the background is placed at (400,
    /// 300), and integer division makes an 801-wide screen give 400 too.
    /// </summary>
    internal static void CreditsDraw(CCredits* credits, int screenWidth, int screenHeight)
    {
        if (credits->background == null)
        {
            CreditsBuild(credits);
        }
        SetImagePosition(credits->background, (screenWidth / 2), (screenHeight / 2));
        DrawImage(credits->background);
        // Half of GetImageWidth and of GetImageHeight is taken off the screen size. With an 800x600 screen, GetImageWidth 100 and
        // GetImageHeight 40, the button goes to (750, 580).
        SetImagePosition(credits->menuButton, screenWidth - (GetImageWidth(credits->menuButton) / 2), screenHeight - (GetImageHeight(credits->menuButton) / 2));
        DrawImage(credits->menuButton);
    }
    /// <summary>
    /// Only the menu button is tested. A click on the background or anywhere else yields
    /// CREDITS_NOTHING_HIT. The test uses whatever position the last CreditsDraw gave the button.
    /// </summary>
    internal static CreditsHit CreditsHitTest(CCredits* credits, CPoint point)
    {
        CreditsHit hit;
        if (!ClickableImageHitTest(credits->menuButton, point))
        {
            hit = CreditsHit.CREDITS_NOTHING_HIT;
        }
        else
        {
            hit = CreditsHit.CREDITS_MENU_HIT;
        }
        return hit;
    }
    /// <summary>
    /// Stores only the model. The credits object is fetched from the model on each release, so the
    /// controller holds no pointer of its own to it.
    /// </summary>
    internal static CCreditsController* CreditsControllerConstruct(CCreditsController* creditsController, CModel* model)
    {
        creditsController->model = model;
        return creditsController;
    }
    /// <summary>
    /// Nothing to release, because the controller owns nothing.
    /// </summary>
    internal static void CreditsControllerDestruct(CCreditsController* creditsController)
    {
    }
    /// <summary>
    /// A release on the menu button sets the start menu state, not the main menu state. A release
    /// anywhere else changes nothing. A press followed by a release is not required; a release over
    /// the button is enough.
    /// </summary>
    internal static void CreditsControllerOnMouseUp(CCreditsController* creditsController, CPoint point)
    {
        if (CreditsHitTest(ModelGetCredits(creditsController->model), point) == CreditsHit.CREDITS_MENU_HIT)
        {
            ModelSetGameState(creditsController->model, GameState.GAME_STATE_START_MENU);
        }
    }
    /// <summary>
    /// Frees the icon's image only if one is set.
    /// </summary>
    internal static void CrosshairsIconDestruct(CCrosshairsIcon* icon)
    {
        CClickableImage* image;
        image = icon->image;
        if (image != null)
        {
            DestroyClickableImage(image);
            delete(image);
        }
    }
    /// <summary>
    /// Only the base is stored. The visible scale changes at the next CrosshairsIconDraw, which
    /// adds the pulse on top of this value.
    /// </summary>
    internal static void CrosshairsIconSetScale(CCrosshairsIcon* icon, float scale)
    {
        icon->baseScale = scale;
    }
    /// <summary>
    /// The drawn scale is baseScale plus 0.2 times the sine of pulsePhase, so a base of 1.0 stays
    /// between 0.8 and 1.2. Math.Sin treats the phase as radians. The scale uses the phase from
    /// before this call's step of 0.1, so a phase of 1.6, reached after 16 draws, gives about 1.2.
    /// The pulse advances once per draw, so its speed follows the frame rate.
    /// </summary>
    internal static void CrosshairsIconDraw(CCrosshairsIcon* icon)
    {
        double phase;
        var pulsedScale = (((Math.Sin(icon->pulsePhase) * 0.2) + icon->baseScale));
        phase = icon->pulsePhase + 0.1;
        icon->pulsePhase = phase;
        // Once the phase passes 90, which takes about 900 draws, it restarts at zero. Without this
        // reset it would keep growing.
        if (phase > 90)
        {
            icon->pulsePhase = (0);
        }
        // The double result is narrowed to float, which SetImageScale takes.
        SetImageScale(icon->image, (float)pulsedScale);
        DrawImage(icon->image);
    }
    internal static CCustomButton* CustomButtonConstruct(CCustomButton* customButton, sbyte* button, sbyte* light)
    {
        CClickableImage* lightMemory, buttonMemory;
        // 32 bytes of raw storage are reserved for one image. If ClickableImageConstruct throws, the finally block
        // frees it and the exception continues. A null allocation leaves the image pointer null
        // instead.
        buttonMemory = (CClickableImage*)@new(32);
        bool buttonConstructed = false;
        try
        {
            if (buttonMemory != null)
            {
                customButton->buttonImage = ClickableImageConstruct(buttonMemory, button);
            }
            else
            {
                customButton->buttonImage = null;
            }
            buttonConstructed = true;
        }
        finally
        {
            if (!buttonConstructed)
            {
                delete(buttonMemory);
            }
        }
        // The light image is built the same way as the button image, from light, and a null
        // allocation leaves lightImage null.
        lightMemory = (CClickableImage*)@new(32);
        bool lightConstructed = false;
        try
        {
            if (lightMemory != null)
            {
                customButton->lightImage = ClickableImageConstruct(lightMemory, light);
            }
            else
            {
                customButton->lightImage = null;
            }
            lightConstructed = true;
        }
        finally
        {
            if (!lightConstructed)
            {
                delete(lightMemory);
            }
        }
        // All three flags start false. With lit false and lightOnTop false, a new button draws
        // only its button image until CustomButtonSetLit or CustomButtonSetSelected changes that.
        customButton->lit = false;
        customButton->lightOnTop = false;
        customButton->selected = false;
        return customButton;
    }
    /// <summary>
    /// Frees each image that is non-null, the button image first and then the light image.
    /// </summary>
    internal static void CustomButtonDestruct(CCustomButton* customButton)
    {
        CClickableImage* lightImage, buttonImage;
        buttonImage = customButton->buttonImage;
        if (buttonImage != null)
        {
            DestroyClickableImage(buttonImage);
            delete(buttonImage);
        }
        lightImage = customButton->lightImage;
        if (lightImage != null)
        {
            DestroyClickableImage(lightImage);
            delete(lightImage);
        }
    }
    /// <summary>
    /// A selected button gets lit set to true at its next CustomButtonDraw. That lit flag stays set
    /// after deselecting, until CustomButtonSetLit clears it.
    /// </summary>
    internal static void CustomButtonSetSelected(CCustomButton* customButton, [MarshalAs(UnmanagedType.U1)] bool selected)
    {
        customButton->selected = selected;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CustomButtonIsSelected(CCustomButton* customButton)
    {
        return customButton->selected;
    }
    /// <summary>
    /// When true, a lit button shows only its light image. When false, the button image is also
    /// drawn after the light or button image.
    /// </summary>
    internal static void CustomButtonSetLightOnTop(CCustomButton* customButton, [MarshalAs(UnmanagedType.U1)] bool lightOnTop)
    {
        customButton->lightOnTop = lightOnTop;
    }
    /// <summary>
    /// The stored flag picks the light image in CustomButtonDraw. Any value set here is overridden
    /// to true at draw time while the button is selected.
    /// </summary>
    internal static void CustomButtonSetLit(CCustomButton* customButton, [MarshalAs(UnmanagedType.U1)] bool lit)
    {
        customButton->lit = lit;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CustomButtonIsLit(CCustomButton* customButton)
    {
        return customButton->lit;
    }
    /// <summary>
    /// Both images get the same scale, so the light stays the same size as the button it overlays.
    /// </summary>
    internal static void CustomButtonSetScale(CCustomButton* customButton, float scale)
    {
        SetImageScale(customButton->buttonImage, scale);
        SetImageScale(customButton->lightImage, scale);
    }
    /// <summary>
    /// Only buttonImage is tested, so parts of the light image that reach past the button's area do
    /// not count as a hit. The int result is turned into true or false by comparing it with zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CustomButtonHitTest(CCustomButton* customButton, CPoint point)
    {
        int hit;
        if (!ClickableImageHitTest(customButton->buttonImage, point))
        {
            hit = 0;
        }
        else
        {
            hit = 1;
        }
        return hit != 0;
    }
    /// <summary>
    /// Both images move together. CustomButtonGetPosition reads only the button image and relies on
    /// them matching.
    /// </summary>
    internal static void CustomButtonSetPosition(CCustomButton* customButton, int x, int y)
    {
        SetImagePosition(customButton->buttonImage, x, y);
        SetImagePosition(customButton->lightImage, x, y);
    }
    /// <summary>
    /// Writes the button image's position into the caller's CPoint and returns that same pointer,
    /// so the call can be used inside an expression.
    /// </summary>
    internal static CPoint* CustomButtonGetPosition(CCustomButton* customButton, CPoint* position)
    {
        GetImagePosition(customButton->buttonImage, position);
        return position;
    }
    /// <summary>
    /// The outcome depends on lit and lightOnTop. Lit with light on top draws only the light. Lit
    /// without it draws the light and then the button over it. Unlit with light on top draws the
    /// button once. Unlit without it draws the button image twice.
    /// </summary>
    internal static void CustomButtonDraw(CCustomButton* customButton)
    {
        if (CustomButtonIsSelected(customButton))
        {
            // Writing true back to lit makes it persist after selection ends, not just for this
            // frame.
            customButton->lit = true;
        }
        if (customButton->lit)
        {
            DrawImage(customButton->lightImage);
        }
        else
        {
            DrawImage(customButton->buttonImage);
        }
        if (!customButton->lightOnTop)
        {
            DrawImage(customButton->buttonImage);
        }
    }
    /// <summary>
    /// Tears down through StringVectorTidy, which destroys the strings, frees the buffer and nulls
    /// the pointers.
    /// </summary>
    internal static void StringVectorDestruct(std.StringVector* vector)
    {
        StringVectorTidy(vector);
    }
    /// <summary>
    /// Appends a copy of _Val at _Mylast and grows the storage first when the vector is full, with
    /// each element taking 4 bytes. Two paths exist because _Val may point into this same vector.
    /// </summary>
    internal static void StringVectorPushBack(std.StringVector* vector, ATL.CString* _Val)
    {
        ATL.CString* last;
        last = vector->_Mylast;
        // _Val counts as inside when it lies in [_Myfirst, _Mylast), meaning an element of this
        // vector is being appended to the same vector.
        bool insideVector = _Val < last && vector->_Myfirst <= _Val;
        if (insideVector)
        {
            uint index;
            // Elements are 4 bytes apart, so the byte offset from _Myfirst shifted right by 2
            // gives the index. An offset of 12 gives index 3. The index is taken before growing
            // because StringVectorReserve may move the storage and leave _Val pointing at freed memory.
            index = (uint)((int)((nint)_Val - (nint)vector->_Myfirst) >> 2);
            if (last == vector->_Myend)
            {
                StringVectorReserve(vector, 1);
            }
            // The source address is rebuilt from the current _Myfirst and the saved index, which
            // is correct even if the storage moved. The copy goes into the first unused slot at
            // _Mylast.
            ConstructStringInPlace(&vector->_Alval, vector->_Mylast, (ATL.CString*)((nint)vector->_Myfirst + (int)(index * 4)));
            // _Mylast advances one 4-byte slot only after the copy has been made. If the copy
            // throws, the exception leaves before this line and the size is unchanged.
            vector->_Mylast = (ATL.CString*)((nint)vector->_Mylast + 4);
        }
        else
        {
            // A value outside the vector is not moved by growing the storage, so it can be copied
            // directly from _Val.
            if (last == vector->_Myend)
            {
                StringVectorReserve(vector, 1);
            }
            ConstructStringFromValue(&vector->_Alval, vector->_Mylast, _Val);
            vector->_Mylast = (ATL.CString*)((nint)vector->_Mylast + 4);
        }
    }
    /// <summary>
    /// ContainerBaseOrphanAll runs before any element is destroyed. Strings are destroyed front to
    /// back in 4-byte steps from _Myfirst up to _Mylast, and then the buffer is freed. Slots
    /// between _Mylast and _Myend hold no strings and are not touched. If _Myfirst is null, only
    /// the three pointers are reset, so a second call does nothing more.
    /// </summary>
    internal static void StringVectorTidy(std.StringVector* vector)
    {
        ATL.CString* current;
        ATL.CString* last;
        if (vector->_Myfirst != null)
        {
            ContainerBaseOrphanAll((std._Container_base0*)vector);
            last = vector->_Mylast;
            current = vector->_Myfirst;
            // An allocated but empty vector, where _Myfirst equals _Mylast, skips the loop and
            // only frees the buffer.
            if (current != last)
            {
                std.StringAllocator* allocator;
                allocator = &vector->_Alval;
                do
                {
                    DestroyString(allocator, current);
                    current = ((ATL.CString*)((nint)current + 4));
                }
                while (current != last);
            }
            delete(vector->_Myfirst);
        }
        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
    }
    /// <summary>
    /// Destroys the strings in [_First, _Last) in place. It frees no memory and leaves the vector's
    /// pointers as they are. _Last must be _First plus a whole number of 4-byte slots, because the
    /// loop stops only on equality. An empty range destroys nothing.
    /// </summary>
    internal static void StringVectorDestroy(std.StringVector* vector, ATL.CString* _First, ATL.CString* _Last)
    {
        ATL.CString* current;
        current = _First;
        if (_First != _Last)
        {
            std.StringAllocator* allocator;
            allocator = &vector->_Alval;
            do
            {
                DestroyString(allocator, current);
                current = ((ATL.CString*)((nint)current + 4));
            } while (current != _Last);
        }
    }
    /// <summary>
    /// count is ignored, and the whole block is released with one delete. _Ptr must therefore be
    /// the start of an allocated block.
    /// </summary>
    internal static void StringAllocatorDeallocate(std.StringAllocator* allocator, ATL.CString* _Ptr, uint count)
    {
        delete(_Ptr);
    }
    internal static void ConstructStringInPlace(std.StringAllocator* _Alval, ATL.CString* _Pdest, ATL.CString* _Src)
    {
        bool constructed = false;
        try
        {
            // A null destination skips construction. If CStringConstructCopy throws, the matching placement delete
            // runs and the exception continues.
            if (_Pdest != null)
            {
                CStringConstructCopy(_Pdest, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(_Pdest, _Pdest);
            }
        }
    }
    /// <summary>
    /// Same steps as ConstructStringInPlace. This one is used by the path of StringVectorPushBack
    /// where _Val lies outside the vector.
    /// </summary>
    internal static void ConstructStringFromValue(std.StringAllocator* _Alval, ATL.CString* _Pdest, ATL.CString* _Src)
    {
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                CStringConstructCopy(_Pdest, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(_Pdest, (void*)_Pdest);
            }
        }
    }
    /// <summary>
    /// Copy-constructs the strings of [_First, _Last) into uninitialized storage starting at _Ptr
    /// through StringUninitCopy, using the vector's allocator. It returns whatever that call
    /// returns.
    /// </summary>
    internal static ATL.CString* StringVectorUmove(std.StringVector* vector, ATL.CString* _First, ATL.CString* _Last, ATL.CString* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = default;
        return StringUninitCopy(_First, _Last, _Ptr, &vector->_Alval, 0, iteratorTag);
    }
    /// <summary>
    /// Runs the string's destructor only. The slot's memory is not freed here.
    /// </summary>
    internal static void DestroyString(std.StringAllocator* _Alval, ATL.CString* _Pdest)
    {
        CStringDestruct(_Pdest);
    }
    /// <summary>
    /// Same guarded copy as ConstructStringInPlace. A null destination skips construction, and a
    /// throwing copy runs the matching placement delete before the exception continues.
    /// </summary>
    internal static void ConstructString(std.StringAllocator* _Alval, ATL.CString* _Pdest, ATL.CString* _Src)
    {
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                CStringConstructCopy(_Pdest, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(_Pdest, _Pdest);
            }
        }
    }
    /// <summary>
    /// Passed as the delete function to ___CxxCallUnwindDelDtor in JeuAppInitInstance and in the
    /// CreateObject functions, so a block whose constructor threw is released.
    /// </summary>
    internal static void OperatorDelete(void* p)
    {
        delete(p);
    }
    /// <summary>
    /// Each of these returns the masked bit itself, not 1. With flags 0x24, this returns 0, the
    /// autosave-at-restart check returns 4 and the restore-files check returns 0x20. Compare the results with
    /// zero, never with 1.
    /// </summary>
    internal static int WinAppSupportsRestartManager(CWinApp* app)
    {
        return app->restartManagerSupportFlags & 1;
    }
    internal static int WinAppSupportsApplicationRecovery(CWinApp* app)
    {
        return app->restartManagerSupportFlags & 2;
    }
    internal static int WinAppSupportsAutosaveAtInterval(CWinApp* app)
    {
        return app->restartManagerSupportFlags & 8;
    }
    internal static int WinAppSupportsAutosaveAtRestart(CWinApp* app)
    {
        return app->restartManagerSupportFlags & 4;
    }
    internal static int WinAppReopenPreviousFilesAtRestart(CWinApp* app)
    {
        return app->restartManagerSupportFlags & 0x10;
    }
    internal static int WinAppRestoreAutosavedFilesAtRestart(CWinApp* app)
    {
        return app->restartManagerSupportFlags & 0x20;
    }
    /// <summary>
    /// Returns zero whatever the app holds, like the recovery parameter and ping interval getters
    /// below, which also return fixed values.
    /// </summary>
    internal static uint WinAppGetApplicationRestartFlags(CWinApp* app)
    {
        return 0;
    }
    internal static void* WinAppGetApplicationRecoveryParameter(CWinApp* app)
    {
        return null;
    }
    internal static uint WinAppGetApplicationRecoveryPingInterval(CWinApp* app)
    {
        return 5000;
    }
    /// <summary>
    /// Returns the app's own static message map through JeuAppGetThisMessageMap.
    /// </summary>
    internal static AFX_MSGMAP* JeuAppGetMessageMap(CJeuApp* app)
    {
        return JeuAppGetThisMessageMap();
    }
    /// <summary>
    /// Forwards to the CWinApp destruct through a pointer cast. The cast needs the CWinApp part to
    /// sit at the start of CJeuApp.
    /// </summary>
    internal static void JeuAppDestruct(CJeuApp* app)
    {
        CWinAppDestruct((CWinApp*)app);
    }
    /// <summary>
    /// The steps run in this order: profile settings load first, then the single-document template
    /// is built from the document, frame and view runtime classes and registered. Only after
    /// registration can CWinAppOnFileNew create the first document, frame and view from it. The
    /// function returns 1 whatever these calls did.
    /// </summary>
    internal static int JeuAppInitInstance(CJeuApp* app)
    {
        CWinAppLoadStdProfileSettings((CWinApp*)app, 4);
        CSingleDocTemplate* docTemplate = null;
        CSingleDocTemplate* memory;
        // If the template's constructor throws, the unwind helper frees the raw block. A null
        // allocation leaves docTemplate null, and it is still passed to CWinAppAddDocTemplate.
        memory = (CSingleDocTemplate*)@new(140);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                docTemplate = CSingleDocTemplateConstruct(memory, 128, JeuDocGetThisClass(), MainFrameGetThisClass(), JeuViewGetThisClass());
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(((delegate*<void*, void>)(&OperatorDelete)), memory);
            }
        }
        CWinAppAddDocTemplate((CWinApp*)app, (CDocTemplate*)docTemplate);
        CWinAppOnFileNew((CWinApp*)app);
        return 1;
    }
    /// <summary>
    /// Runs only the base CDialog destruct.
    /// </summary>
    internal static void AboutDlgDestruct(CAboutDlg* dialog)
    {
        CDialogDestruct((CDialog*)dialog);
    }
    /// <summary>
    /// Exchanges no control data.
    /// </summary>
    internal static void AboutDlgDoDataExchange(CAboutDlg* dialog, CDataExchange* pDX)
    {
    }
    internal static AFX_MSGMAP* AboutDlgGetMessageMap(CAboutDlg* dialog)
    {
        return AboutDlgGetThisMessageMap();
    }
    /// <summary>
    /// Atomically adds one to refCount and returns the new count, so a count of 1 returns 2.
    /// Concurrent callers each see a distinct value.
    /// </summary>
    internal static int DocumentAddRef(ATL.IDocument* document)
    {
        return InterlockedIncrement(&document->refCount);
    }
    /// <summary>
    /// Returns the stored document pointer untyped, without adding a reference.
    /// </summary>
    internal static void* DocumentAdapterGetDocument(CDocument.CDocumentAdapter* adapter)
    {
        return adapter->document;
    }
    /// <summary>
    /// This handler and the five after it have empty bodies and do nothing when called.
    /// </summary>
    internal static void DocumentDefaultHandler1(CDocument* document)
    {
    }
    internal static void DocumentDefaultHandler2(CDocument* document)
    {
    }
    internal static void DocumentDefaultHandler3(CDocument* document)
    {
    }
    internal static void DocumentDefaultHandler4(CDocument* document)
    {
    }
    internal static void DocumentDefaultHandler5(CDocument* document)
    {
    }
    internal static void DocumentDefaultHandler6(CDocument* document)
    {
    }
    /// <summary>
    /// modified is an int returned as stored, so compare it with zero. DocumentSetModifiedFlag
    /// stores any value unchanged, so 2 stays 2.
    /// </summary>
    internal static int DocumentIsModified(CDocument* document)
    {
        return document->modified;
    }
    internal static void DocumentSetModifiedFlag(CDocument* document, int bModified)
    {
        document->modified = bModified;
    }
    /// <summary>
    /// Allocates 216 bytes and constructs a CJeuDoc in them. If the allocation fails, null is
    /// returned. If JeuDocConstruct throws, the block is released through OperatorDelete and the
    /// exception continues.
    /// </summary>
    internal static CObject* JeuDocCreateObject()
    {
        CJeuDoc* document = null, memory;
        memory = (CJeuDoc*)@new(216);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                document = JeuDocConstruct(memory);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(((delegate*<void*, void>)(&OperatorDelete)), memory);
            }
        }
        return (CObject*)document;
    }
    /// <summary>
    /// Reports the base document class's runtime class, not a class of its own.
    /// </summary>
    internal static CRuntimeClass* JeuDocGetRuntimeClass()
    {
        return CDocumentGetThisClass();
    }
    internal static AFX_MSGMAP* JeuDocGetMessageMap(CJeuDoc* document)
    {
        return JeuDocGetThisMessageMap();
    }
    /// <summary>
    /// Normalizes the base result to exactly 1 or 0, so any nonzero value from
    /// CDocumentOnNewDocument becomes 1.
    /// </summary>
    internal static int JeuDocOnNewDocument(CJeuDoc* document)
    {
        int result;
        if (CDocumentOnNewDocument((CDocument*)document) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    /// <summary>
    /// Writes and reads nothing, whichever direction the archive has.
    /// </summary>
    internal static void JeuDocSerialize(CJeuDoc* document, CArchive* ar)
    {
    }
    /// <summary>
    /// Ignores bShow and nStatus and leaves the message to default handling.
    /// </summary>
    internal static void WndOnShowWindow(CWnd* window, int bShow, uint nStatus)
    {
        CWndDefault(window);
    }
    /// <summary>
    /// Same pattern as JeuDocCreateObject, with a 172-byte block and JeuViewConstruct.
    /// </summary>
    internal static CObject* JeuViewCreateObject()
    {
        CJeuView* view = null, memory;
        memory = (CJeuView*)@new(172);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                view = JeuViewConstruct(memory);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(((delegate*<void*, void>)(&OperatorDelete)), memory);
            }
        }
        return (CObject*)view;
    }
    /// <summary>
    /// Reports the base view class's runtime class.
    /// </summary>
    internal static CRuntimeClass* JeuViewGetRuntimeClass()
    {
        return CViewGetThisClass();
    }
    internal static AFX_MSGMAP* JeuViewGetMessageMap(CJeuView* view)
    {
        return JeuViewGetThisMessageMap();
    }
    /// <summary>
    /// Draws nothing in this handler.
    /// </summary>
    internal static void JeuViewOnDraw(CJeuView* view, CDC* pDC)
    {
    }
    /// <summary>
    /// Sets the bits 0x6000000 in the requested style before the base view handler sees it. Bits
    /// that are already set stay set.
    /// </summary>
    internal static int JeuViewPreCreateWindow(CJeuView* view, tagCREATESTRUCTA* cs)
    {
        cs->style |= 0x6000000;
        return CViewPreCreateWindow((CView*)view, cs);
    }
    /// <summary>
    /// JeuViewInitialize runs only after the base handler succeeds. A -1 from the base aborts
    /// creation and is passed back without initializing.
    /// </summary>
    internal static int JeuViewOnCreate(CJeuView* view, tagCREATESTRUCTA* lpCreateStruct)
    {
        if (CViewOnCreate((CView*)view, lpCreateStruct) == -1)
        {
            return -1;
        }
        else
        {
            JeuViewInitialize(view);
            return 0;
        }
    }
    /// <summary>
    /// Default handling runs first. A height of zero or less skips everything else and leaves the
    /// viewport, projection, lastWidth and lastHeight unchanged.
    /// </summary>
    internal static void JeuViewOnSize(CJeuView* view, uint nType, int cx, int cy)
    {
        CWndDefault((CWnd*)view);
        if (cy > 0)
        {
            glViewport(0, 0, cx, cy);
            // The new size is compared with the previous one before lastWidth and lastHeight are
            // overwritten, so only shrinking in either dimension forces a redraw. Going from
            // 800x600 to 800x500 redraws, while 800x600 to 900x700 does not.
            if ((view->lastWidth > cx) || (view->lastHeight > cy))
            {
                RedrawWindow(view->hWnd, 0, 0, 0x105);
            }
            view->lastWidth = cx;
            view->lastHeight = cy;
            // glOrtho maps x from 0 to cx left to right and y from 0 at the top to cy at the
            // bottom. GL coordinates therefore equal client pixels with y growing downward, the
            // same space as the CPoint values given to the controllers. With cx 800 and cy 600,
            // (400, 300) is the centre.
            glMatrixMode(5889);
            glLoadIdentity();
            glOrtho(0, cx, cy, 0, -1, 1);
            glMatrixMode(5888);
            glDisable(0xb71);
        }
    }
    /// <summary>
    /// Returning 1 reports the background as erased, so no erase is done. When animationEnabled is
    /// set, each call asks for timer id 1 with a 1 ms interval and no callback. Because the window
    /// and id are the same each time, a repeated call replaces the existing timer instead of adding
    /// another.
    /// </summary>
    internal static int JeuViewOnEraseBkgnd(CJeuView* view, CDC* pDC)
    {
        if (view->animationEnabled)
        {
            SetTimer(view->hWnd, 1, 1, 0);
        }
        return 1;
    }
    /// <summary>
    /// Presses are dropped until controllerReady is nonzero and a controller exists. Default
    /// handling runs only for a press that was dispatched.
    /// </summary>
    internal static void JeuViewOnLButtonDown(CJeuView* view, uint nFlags, CPoint point)
    {
        CController* controller;
        if (view->controllerReady != 0)
        {
            controller = view->controller;
            if (controller != null)
            {
                ControllerOnMouseDown(controller, point);
                CWndDefault((CWnd*)view);
            }
        }
    }
    /// <summary>
    /// The controller sees the move before default handling runs.
    /// </summary>
    internal static void JeuViewOnMouseMove(CJeuView* view, uint nFlags, CPoint point)
    {
        ControllerOnMouseMove(view->controller, point);
        CWndDefault((CWnd*)view);
    }
    /// <summary>
    /// The controller sees the release before default handling, so a state change it makes has
    /// already happened when the default handler runs.
    /// </summary>
    internal static void JeuViewOnLButtonUp(CJeuView* view, uint nFlags, CPoint point)
    {
        ControllerOnMouseUp(view->controller, point);
        CWndDefault((CWnd*)view);
    }
    /// <summary>
    /// Reports the base dialog class's runtime class.
    /// </summary>
    internal static CRuntimeClass* LoginDialogGetRuntimeClass()
    {
        return CDialogGetThisClass();
    }
    /// <summary>
    /// DDX_Text moves text between the control with ID 1000 and login, in the direction pDX
    /// selects.
    /// </summary>
    internal static void LoginDialogDoDataExchange(CLoginDialog* dialog, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1000, &dialog->login);
    }
    internal static AFX_MSGMAP* LoginDialogGetMessageMap(CLoginDialog* dialog)
    {
        return LoginDialogGetThisMessageMap();
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool StringNotEquals(ATL.CString* str1, sbyte* psz2)
    {
        int different;
        if (CStringCompare(str1, psz2) == 0)
        {
            different = 0;
        }
        else
        {
            different = 1;
        }
        // Returns true when CStringCompare returns anything other than zero.
        return ((byte)(different)) != 0;
    }
    /// <summary>
    /// Same pattern as JeuDocCreateObject, with a 508-byte block and MainFrameConstruct.
    /// </summary>
    internal static CObject* MainFrameCreateObject()
    {
        CMainFrame* mainFrame = null, memory;
        memory = (CMainFrame*)@new(508);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                mainFrame = MainFrameConstruct(memory);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(((delegate*<void*, void>)(&OperatorDelete)), memory);
            }
        }
        return (CObject*)mainFrame;
    }
    /// <summary>
    /// Reports the base frame window class's runtime class.
    /// </summary>
    internal static CRuntimeClass* MainFrameGetRuntimeClass()
    {
        return CFrameWndGetThisClass();
    }
    internal static AFX_MSGMAP* MainFrameGetMessageMap(CMainFrame* mainFrame)
    {
        return MainFrameGetThisMessageMap();
    }
    internal static void MainFrameOnSetFocus(CMainFrame* mainFrame, CWnd* pFocusWnd)
    {
        CFrameWndOnSetFocus((CFrameWnd*)mainFrame, pFocusWnd);
        // MainFrameRedraw runs only when focus arrives from another window, and only after the base handler.
        if (pFocusWnd != (CWnd*)mainFrame)
        {
            MainFrameRedraw(mainFrame);
        }
    }
    /// <summary>
    /// -32769 is ~0x8000, so the AND clears only bit 15 of the style and keeps every other bit. A
    /// style of 0x00CF8000 becomes 0x00CF0000, and a style without that bit is unchanged.
    /// </summary>
    internal static int MainFramePreCreateWindow(CMainFrame* mainFrame, tagCREATESTRUCTA* cs)
    {
        cs->style &= -32769;
        return CFrameWndPreCreateWindow((CFrameWnd*)mainFrame, cs);
    }
    /// <summary>
    /// hoveredButton and pressedButton use -1 to mean that no button is hovered or pressed. Setting
    /// backgroundImage, descriptionImage and backImage to null lets MainMenuRelease skip them if
    /// they were never built.
    /// </summary>
    internal static CMainMenu* MainMenuConstruct(CMainMenu* mainMenu, CModel* model)
    {
        mainMenu->model = model;
        mainMenu->backgroundImage = null;
        mainMenu->descriptionImage = null;
        mainMenu->backImage = null;
        mainMenu->hoveredButton = -1;
        mainMenu->pressedButton = -1;
        return mainMenu;
    }
    /// <summary>
    /// Teardown is the same as MainMenuRelease.
    /// </summary>
    internal static void MainMenuDestruct(CMainMenu* mainMenu)
    {
        MainMenuRelease(mainMenu);
    }
    /// <summary>
    /// Frees each image the menu holds whose pointer is non-null: description, back, background and
    /// title, then highlight and the third, second, first and fourth buttons.
    /// </summary>
    internal static void MainMenuRelease(CMainMenu* mainMenu)
    {
        CClickableImage* fourthButton, firstButton, secondButton, thirdButton, highlight, title, background, back;
        CClickableImage* description;
        description = mainMenu->descriptionImage;
        if (description != null)
        {
            DestroyClickableImage(description);
            delete(description);
        }
        back = mainMenu->backImage;
        if (back != null)
        {
            DestroyClickableImage(back);
            delete(back);
        }
        background = mainMenu->backgroundImage;
        if (background != null)
        {
            DestroyClickableImage(background);
            delete(background);
        }
        title = mainMenu->titleImage;
        if (title != null)
        {
            DestroyClickableImage(title);
            delete(title);
        }
        highlight = mainMenu->highlightImage;
        if (highlight != null)
        {
            DestroyClickableImage(highlight);
            delete(highlight);
        }
        thirdButton = mainMenu->thirdButtonImage;
        if (thirdButton != null)
        {
            DestroyClickableImage(thirdButton);
            delete(thirdButton);
        }
        secondButton = mainMenu->secondButtonImage;
        if (secondButton != null)
        {
            DestroyClickableImage(secondButton);
            delete(secondButton);
        }
        firstButton = mainMenu->firstButtonImage;
        if (firstButton != null)
        {
            DestroyClickableImage(firstButton);
            delete(firstButton);
        }
        fourthButton = mainMenu->fourthButtonImage;
        if (fourthButton != null)
        {
            DestroyClickableImage(fourthButton);
            delete(fourthButton);
        }
        mainMenu->backgroundImage = null;
    }
    /// <summary>
    /// Stores the state without validating it or changing any image.
    /// </summary>
    internal static void MainMenuSetState(CMainMenu* mainMenu, MainMenuState state)
    {
        mainMenu->state = state;
    }
    /// <summary>
    /// Frees only the array of CCategory pointers. The categories those pointers refer to are not
    /// destroyed here. A null _Myfirst means there is nothing to free, and the three pointers are
    /// reset either way.
    /// </summary>
    internal static void CategoryVectorTidy(std.CategoryVector* vector)
    {
        if (vector->_Myfirst != null)
        {
            ContainerBaseOrphanAll((std._Container_base0*)vector);
            delete(vector->_Myfirst);
        }
        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
    }
    /// <summary>
    /// Same steps as CategoryVectorTidy: orphan, free the pointer array if present, then reset all
    /// three pointers.
    /// </summary>
    internal static void CategoryVectorDestruct(std.CategoryVector* vector)
    {
        if (vector->_Myfirst != null)
        {
            ContainerBaseOrphanAll((std._Container_base0*)vector);
            delete(vector->_Myfirst);
        }
        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
    }
    /// <summary>
    /// count is ignored, and the pointer array is released with one delete, so _Ptr must be the
    /// start of the block.
    /// </summary>
    internal static void CategoryAllocatorDeallocate(std.CategoryAllocator* allocator, CCategory** _Ptr, uint count)
    {
        delete(_Ptr);
    }
    /// <summary>
    /// Stores only the model. The controller reads the menu state from it on each event.
    /// </summary>
    internal static CMainMenuController* MainMenuControllerConstruct(CMainMenuController* mainMenuController, CModel* model)
    {
        mainMenuController->model = model;
        return mainMenuController;
    }
    /// <summary>
    /// Nothing to release, because the controller owns nothing.
    /// </summary>
    internal static void MainMenuControllerDestruct(CMainMenuController* mainMenuController)
    {
    }
}
