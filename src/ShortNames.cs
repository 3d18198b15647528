// Short names that stand under a full name: each hands on to the full function.
internal unsafe partial class Module1
{
    internal static void* cck(CClickableImage* image, uint flags) => DeleteClickableImage(image, flags);
    internal static CClickableImage* ccl(CAbstractMinigame* minigame) => GetMinigameImage(minigame);
    internal static void ccr(CAnimation* animation, int x, int y) => SetAnimationPosition(animation, x, y);
    internal static void ccs(CAnimation* animation, float scale) => SetAnimationScale(animation, scale);
    internal static float cct(CAnimation* animation) => GetAnimationScale(animation);
    internal static bool ccu(CAnimation* animation) => IsAnimationOnLastFrame(animation);
    internal static bool cec(CCategory* category) => GetCategoryFlag(category);
    internal static std.di* ced(CCategory* category) => GetCategoryMinigames(category);
    internal static CategoryType cef(CCategory* category) => GetCategoryType(category);
    internal static void cek(CClickableImage* image) => DestroyClickableImage(image);
    internal static int cel(CClickableImage* image) => GetImageWidth(image);
    internal static float cem(CClickableImage* image) => GetImageScale(image);
    internal static int cen(CClickableImage* image) => GetImageHeight(image);
    internal static void ceo(CClickableImage* image, float alpha) => SetImageAlpha(image, alpha);
    internal static void ceq(CClickableImage* image, float scale) => SetImageScale(image, scale);
    internal static void cer(CClickableImage* image, int x, int y) => SetImagePosition(image, x, y);
    internal static CPoint* cet(CClickableImage* image, CPoint* result) => GetImagePosition(image, result);
    internal static void ceu(CClickableImage* image) => DrawImage(image);
    internal static void cev(CClickableImage* image, int screenWidth, int screenHeight) => DrawImageStretched(image, screenWidth, screenHeight);
    internal static void cgb(CCredits* credits, int screenWidth, int screenHeight) => CreditsDraw(credits, screenWidth, screenHeight);
    internal static CCreditsController* cgd(CCreditsController* creditsController, CModel* model) => CreditsControllerConstruct(creditsController, model);
    internal static void cge(CCreditsController* creditsController) => CreditsControllerDestruct(creditsController);
    internal static void cgh(CCrosshairsIcon* icon) => CrosshairsIconDestruct(icon);
    internal static void cgm(CCustomButton* customButton) => CustomButtonDestruct(customButton);
    internal static void cgq(CCustomButton* customButton, bool lit) => CustomButtonSetLit(customButton, lit);
    internal static bool cgt(CCustomButton* customButton, CPoint point) => CustomButtonHitTest(customButton, point);
    internal static void cgu(CCustomButton* customButton, int x, int y) => CustomButtonSetPosition(customButton, x, y);
    internal static void cgw(CCustomButton* customButton) => CustomButtonDraw(customButton);
    internal static void cmh(CMainMenu* mainMenu, MainMenuState state) => MainMenuSetState(mainMenu, state);
    internal static CMainMenuController* cmp(CMainMenuController* mainMenuController, CModel* model) => MainMenuControllerConstruct(mainMenuController, model);
    internal static void cmq(CMainMenuController* mainMenuController) => MainMenuControllerDestruct(mainMenuController);
}
