// The screens around the minigames: title, credits, main menu, sub menu, rewards shop.

internal unsafe partial class Module1
{
    private static readonly string[] CategoryNames = { "Hardware", "Must shut down", "Lies", "Boss key" };
    private static readonly string[] CategoryDescriptions =
    {
        "Hardware: cables, disks, keyboards and screens that do not behave.",
        "Must shut down: find a way to turn the computer off.",
        "Lies: the computer does not tell the truth. Do not believe it.",
        "Boss key: spend your points on rewards.",
    };

    /// <summary>Black text (GLUT font 7) centred on x, its middle on y.</summary>
    private static void ScreenText(CModel* model, int x, int y, string text)
    {
        glDisable(3553u);
        glColor4f(0f, 0f, 0f, 1f);
        sbyte* data = Text(text);
        ModelDrawText(model, x - text.Length * 3, y + 5, (void*)7, data);
        delete(data);
        glEnable(3553u);
    }

    /// <summary>An image of the images folder (name with its .png).</summary>
    private static CClickableImage* LoadImage(string name)
    {
        sbyte* file = Text(name);
        var image = ClickableImageConstruct((CClickableImage*)@new(32), file);
        delete(file);
        return image;
    }

    /// <summary>A button: images/name.png, lit images/name_lit.png.</summary>
    private static CCustomButton* LoadButton(string name = "button")
    {
        sbyte* file = Text(name + ".png"), lit = Text(name + "_lit.png");
        var button = CustomButtonConstruct((CCustomButton*)@new(12), file, lit);
        delete(file);
        delete(lit);
        return button;
    }

    /// <summary>The credits' build, on their first draw: the background and the menu button.</summary>
    internal static void CreditsBuild(CCredits* credits)
    {
        credits->background = LoadImage("credits.png");
        credits->menuButton = LoadImage("credits_menu.png");
    }

    /// <summary>The main menu's click: the button pressed is kept, and the click sound plays.</summary>
    internal static void MainMenuClick(CMainMenu* mainMenu, CPoint point)
    {
        mainMenu->pressedButton = (int)MainMenuHitTest(mainMenu, point);
        ModelPlayClickSound(mainMenu->model);
    }

    /// <summary>
    /// The four category buttons give their category, the back button NONE, anything else -1
    /// (nothing). Nothing is hit until the first draw has built the menu.
    /// </summary>
    internal static MainMenuHit MainMenuHitTest(CMainMenu* mainMenu, CPoint point)
    {
        if (mainMenu->backgroundImage == null)
        {
            return (MainMenuHit)(-1);
        }
        for (int i = 0; i < 4; i++)
        {
            if (ClickableImageHitTest((CClickableImage*)*(int*)((byte*)mainMenu + 12 + i * 4), point))
            {
                return (MainMenuHit)i;
            }
        }
        return ClickableImageHitTest(mainMenu->backImage, point) ? MainMenuHit.NONE : (MainMenuHit)(-1);
    }

    /// <summary>
    /// Draws the main menu, built on the first draw: background, title, the four category buttons
    /// (the model's current category lit, with its description) and back. In the RESTRICTED state
    /// a category was chosen: the menu goes back to normal and the game on to its sub menu.
    /// </summary>
    internal static void MainMenuDraw(CMainMenu* mainMenu, int w, int h)
    {
        if (mainMenu->backgroundImage == null)
        {
            mainMenu->backgroundImage = LoadImage("menu_background.png");
            mainMenu->titleImage = LoadImage("menu_title.png");
            for (int i = 0; i < 4; i++)
            {
                *(int*)((byte*)mainMenu + 12 + i * 4) = (int)LoadImage("menu_button.png");
            }
            mainMenu->highlightImage = LoadImage("menu_highlight.png");
            mainMenu->descriptionImage = LoadImage("menu_description.png");
            mainMenu->backImage = LoadImage("back.png");
        }
        CModel* model = mainMenu->model;
        int category = *(int*)((byte*)model + 4);
        mainMenu->hoveredButton = category >= 0 && category < 4 ? category : -1;
        DrawImageStretched(mainMenu->backgroundImage, w, h);
        SetImagePosition(mainMenu->titleImage, w / 2, 80);
        DrawImage(mainMenu->titleImage);
        ScreenText(model, w / 2, 80, "Main menu");
        for (int i = 0; i < 4; i++)
        {
            var button = (CClickableImage*)*(int*)((byte*)mainMenu + 12 + i * 4);
            if (mainMenu->hoveredButton == i)
            {
                SetImagePosition(mainMenu->highlightImage, w / 2, 180 + i * 65);
                DrawImage(mainMenu->highlightImage);
            }
            SetImagePosition(button, w / 2, 180 + i * 65);
            DrawImage(button);
            ScreenText(model, w / 2, 180 + i * 65, CategoryNames[i]);
        }
        if (mainMenu->hoveredButton >= 0)
        {
            SetImagePosition(mainMenu->descriptionImage, w / 2, h - 130);
            DrawImage(mainMenu->descriptionImage);
            ScreenText(model, w / 2, h - 130, CategoryDescriptions[mainMenu->hoveredButton]);
        }
        SetImagePosition(mainMenu->backImage, 90, h - 40);
        DrawImage(mainMenu->backImage);
        ScreenText(model, 90, h - 40, "Back");
        if (mainMenu->state == MainMenuState.RESTRICTED)
        {
            MainMenuSetState(mainMenu, MainMenuState.NORMAL);
            ModelSetGameState(model, GameState.GAME_STATE_SUB_MENU);
        }
    }

    /// <summary>Entering the sub menu: no slide yet (+24) and nothing chosen (+28).</summary>
    internal static void SubMenuReset(CSubMenu* subMenu)
    {
        *(int*)((byte*)subMenu + 24) = 0;
        *(int*)((byte*)subMenu + 28) = -1;
    }

    /// <summary>
    /// Draws the sub menu, built on the first draw: +4 the back button, +8/+12/+16 the backgrounds
    /// of categories 0 to 2 (SubMenuLayout places the minigame images on them), +20 the image SubMenuDrawTransition shows while
    /// the chosen minigame starts. Once a choice is made, SubMenuDrawTransition slides and acts on it.
    /// </summary>
    internal static void SubMenuDraw(CSubMenu* subMenu, int w, int h)
    {
        if (*(int*)((byte*)subMenu + 4) == 0)
        {
            *(int*)((byte*)subMenu + 4) = (int)LoadImage("back.png");
            for (int i = 0; i < 3; i++)
            {
                *(int*)((byte*)subMenu + 8 + i * 4) = (int)LoadImage("submenu" + i + ".png");
            }
            *(int*)((byte*)subMenu + 20) = (int)LoadImage("loading.png");
        }
        var model = (CModel*)*(int*)subMenu;
        CCategory* category = ModelGetCurrentCategory(model);
        int type = (int)GetCategoryType(category);
        DrawImageStretched((CClickableImage*)*(int*)((byte*)subMenu + 8 + type * 4), w, h);
        SetImagePosition(GetCategoryImage(category), w / 2, 50);
        DrawImage(GetCategoryImage(category));
        ScreenText(model, w / 2, 50, CategoryNames[type]);
        SubMenuLayout(subMenu, w, h);
        std.MinigameVector* minigames = ModelGetCurrentMinigames(model);
        int count = *(int*)((byte*)minigames + 4) - *(int*)minigames >> 2;
        for (int i = 0; i < count; i++)
        {
            DrawImage(GetMinigameImage((CAbstractMinigame*)*(int*)MinigameVectorSubscript(minigames, (uint)i)));
        }
        var back = (CClickableImage*)*(int*)((byte*)subMenu + 4);
        SetImagePosition(back, 90, h - 40);
        DrawImage(back);
        ScreenText(model, 90, h - 40, "Back");
        if ((uint)*(int*)((byte*)subMenu + 28) <= (uint)SubMenuHit.BACK)
        {
            SubMenuDrawTransition(subMenu, w, h);
        }
    }

    /// <summary>11 on the back button, -1 (nothing) elsewhere or before the first draw.</summary>
    internal static SubMenuHit SubMenuBackHitTest(CSubMenu* subMenu, CPoint point)
    {
        var back = (CClickableImage*)*(int*)((byte*)subMenu + 4);
        return back != null && ClickableImageHitTest(back, point) ? SubMenuHit.BACK : (SubMenuHit)(-1);
    }

    /// <summary>The index of the minigame image under the point; otherwise as SubMenuBackHitTest.</summary>
    internal static SubMenuHit SubMenuHitTest(CSubMenu* subMenu, CPoint point)
    {
        std.MinigameVector* minigames = ModelGetCurrentMinigames((CModel*)*(int*)subMenu);
        int count = *(int*)((byte*)minigames + 4) - *(int*)minigames >> 2;
        for (int i = 0; i < count; i++)
        {
            if (ClickableImageHitTest(GetMinigameImage((CAbstractMinigame*)*(int*)MinigameVectorSubscript(minigames, (uint)i)), point))
            {
                return (SubMenuHit)i;
            }
        }
        return SubMenuBackHitTest(subMenu, point);
    }

    /// <summary>Draws the title, built on the first draw: background +16, logo +20, Play +4, Credits +12, Quit +8.</summary>
    internal static void TitleDraw(CTitle* title, int w, int h)
    {
        if (*(int*)((byte*)title + 16) == 0)
        {
            *(int*)((byte*)title + 16) = (int)LoadImage("title_background.png");
            *(int*)((byte*)title + 20) = (int)LoadImage("title_logo.png");
            for (int offset = 4; offset <= 12; offset += 4)
            {
                *(int*)((byte*)title + offset) = (int)LoadButton();
            }
        }
        var model = (CModel*)*(int*)title;
        DrawImageStretched((CClickableImage*)*(int*)((byte*)title + 16), w, h);
        var logo = (CClickableImage*)*(int*)((byte*)title + 20);
        SetImagePosition(logo, w / 2, h / 4);
        DrawImage(logo);
        ScreenText(model, w / 2, h / 4, "Jeu de Materiel Authentique");
        string[] labels = { "Play", "Quit", "Credits" };
        int[] rows = { 0, 2, 1 };
        for (int i = 0; i < 3; i++)
        {
            var button = (CCustomButton*)*(int*)((byte*)title + 4 + i * 4);
            CustomButtonSetPosition(button, w / 2, h / 2 + rows[i] * 70);
            CustomButtonDraw(button);
            ScreenText(model, w / 2, h / 2 + rows[i] * 70, labels[i]);
        }
    }

    /// <summary>Play: on to the main menu.</summary>
    internal static void TitleControllerPlay(CTitleController* controller)
    {
        ModelSetGameState((CModel*)*(int*)controller, GameState.GAME_STATE_MAIN_MENU);
    }

    private static CMinigameRewards* RewardsOf(CMinigameRewardsController* controller)
    {
        return (CMinigameRewards*)*(int*)MinigameVectorSubscript(GetCategoryMinigames(ModelGetCurrentCategory((CModel*)*(int*)controller)), 0u);
    }

    internal static void MinigameRewardsControllerOnMouseMove(CMinigameRewardsController* controller, CPoint point)
    {
        MinigameRewardsOnMouseMove(RewardsOf(controller), point);
    }

    internal static void MinigameRewardsControllerOnMouseUp(CMinigameRewardsController* controller, CPoint point)
    {
        MinigameRewardsOnMouseUp(RewardsOf(controller), point);
    }

    /// <summary>A press does nothing: the shop acts on release.</summary>
    internal static void MinigameRewardsControllerOnMouseDown(CMinigameRewardsController* controller, CPoint point)
    {
    }

    /// <summary>CMinigameRewards::CMinigameRewards: the model at +4, its image at +8, the build byte at +12 set.</summary>
    internal static CMinigameRewards* MinigameRewardsConstruct(CMinigameRewards* minigame, CModel* model)
    {
        AbstractMinigameConstruct(minigame, model, "rewards.png");
        return minigame;
    }

    /// <summary>
    /// The rewards shop: the background at +28 and the buttons of the four rewards at +56 to +68.
    /// The state at +24 is the last purchase's outcome: 0 none, 1 bought, 2 too few points, 3
    /// bought already.
    /// </summary>
    internal static void MinigameRewardsBuild(CMinigameRewards* minigame)
    {
        *(int*)((byte*)minigame + 28) = (int)LoadImage("rewards_background.png");
        for (int i = 0; i < 4; i++)
        {
            *(int*)((byte*)minigame + 56 + i * 4) = (int)LoadButton();
        }
        *(int*)((byte*)minigame + 24) = 0;
        *((byte*)minigame + 12) = 0;
    }

    internal static void MinigameRewardsDraw(CMinigameRewards* minigame, int w, int h)
    {
        *(int*)((byte*)minigame + 16) = w;
        *(int*)((byte*)minigame + 20) = h;
        if (*((byte*)minigame + 12) != 0)
        {
            MinigameRewardsBuild(minigame);
        }
        var model = (CModel*)*(int*)((byte*)minigame + 4);
        DrawImageStretched((CClickableImage*)*(int*)((byte*)minigame + 28), w, h);
        ScreenText(model, w / 2, 80, "Rewards shop. Your points: " + ModelGetPointsLeft(model));
        string[] outcomes = { "", "Bought!", "You do not have enough points.", "You have this reward already." };
        ScreenText(model, w / 2, 130, outcomes[*(int*)((byte*)minigame + 24)]);
        for (int i = 0; i < 4; i++)
        {
            var button = (CCustomButton*)*(int*)((byte*)minigame + 56 + i * 4);
            int x = w / 2 - 130 + i % 2 * 260, y = h / 2 - 50 + i / 2 * 110;
            CustomButtonSetSelected(button, ModelIsRewardBought(model, i));
            CustomButtonSetPosition(button, x, y);
            CustomButtonDraw(button);
            ScreenText(model, x, y, "Reward " + (i + 1));
            ScreenText(model, x, y + 40, ModelIsRewardBought(model, i) ? "Bought" : ModelGetRewardPrice(model, i) + " points");
        }
        ScreenText(model, w / 2, h - 60, "Click a reward to buy it. Click anywhere else to go back.");
        ModelDrawFloatingImage(model, w, h);
    }

    /// <summary>Lights the button under the point, with the hand cursor.</summary>
    internal static void MinigameRewardsOnMouseMove(CMinigameRewards* minigame, CPoint point)
    {
        if (*((byte*)minigame + 12) != 0)
        {
            return;
        }
        var model = (CModel*)*(int*)((byte*)minigame + 4);
        ModelSetCursor(model, CursorState.Arrow);
        for (int i = 0; i < 4; i++)
        {
            var button = (CCustomButton*)*(int*)((byte*)minigame + 56 + i * 4);
            CustomButtonSetLit(button, CustomButtonHitTest(button, point));
            if (CustomButtonHitTest(button, point))
            {
                ModelSetCursor(model, CursorState.Hand);
            }
        }
    }

    /// <summary>
    /// A reward's button buys it when it is not bought yet and the points cover its price (the
    /// points float up); a click on no button leaves for the main menu, the shop torn down.
    /// </summary>
    internal static void MinigameRewardsOnMouseUp(CMinigameRewards* minigame, CPoint point)
    {
        if (*((byte*)minigame + 12) != 0)
        {
            return;
        }
        var model = (CModel*)*(int*)((byte*)minigame + 4);
        for (int i = 0; i < 4; i++)
        {
            if (CustomButtonHitTest((CCustomButton*)*(int*)((byte*)minigame + 56 + i * 4), point))
            {
                if (ModelIsRewardBought(model, i))
                {
                    *(int*)((byte*)minigame + 24) = 3;
                }
                else if (ModelCanAffordReward(model, i))
                {
                    ModelBuyReward(model, i);
                    *(int*)((byte*)minigame + 24) = 1;
                    *(int*)((byte*)model + 744) = 0;
                    *(float*)((byte*)model + 748) = 1f;
                }
                else
                {
                    *(int*)((byte*)minigame + 24) = 2;
                }
                return;
            }
        }
        MinigameRewardsTeardown(minigame);
        ModelSetCursor(model, CursorState.Arrow);
        ModelSetGameState(model, GameState.GAME_STATE_MAIN_MENU);
    }
}
