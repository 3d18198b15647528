// The program's own object types. Each is a block of memory that the functions of Module1 read
// and write at fixed byte offsets; pointers are kept in 4-byte slots.
global using JeuDeMaterielAuthentique;
using System.Runtime.InteropServices;

namespace JeuDeMaterielAuthentique
{
    /// <summary>
    /// Module1 reaches the contents of these empty structs by casting the pointer to byte* and
    /// adding byte offsets, as RewardSceneConstruct does for CRewardScene. An empty C# struct has a
    /// size of 1, so adding to the typed pointer itself would step one byte per unit, not one slot.
    /// </summary>
    internal unsafe struct CAboutDlg { }
    internal unsafe struct CAbstractMinigame { }
    internal unsafe struct CAnimation { }
    internal unsafe struct CCalculatorDlg { }
    internal unsafe struct CCategory { }
    /// <summary>
    /// LoadImage and RewardSceneConstruct allocate each of these as a 32-byte block and hand it to
    /// ClickableImageConstruct to fill.
    /// </summary>
    internal unsafe struct CClickableImage { }
    /// <summary>
    /// Explicit layout pins every field to the byte offset the block is read at. Each pointer is
    /// stored as an int, and its property casts between that slot and the typed pointer.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct CController
    {
        /// <summary>
        /// The model sits at offset 0 here and in the other controllers. TitleControllerPlay and
        /// RewardsOf read it with *(int*)controller alone, without knowing the controller's type.
        /// </summary>
        [FieldOffset(0)] private int _model;
        internal CModel* model { get => (CModel*)_model; set => _model = (int)value; }
        /// <summary>
        /// The start menu's controller has the CTitleController type; TitleControllerPlay takes the
        /// game from this screen on to the main menu.
        /// </summary>
        [FieldOffset(4)] private int _startMenuController;
        internal CTitleController* startMenuController { get => (CTitleController*)_startMenuController; set => _startMenuController = (int)value; }
        [FieldOffset(8)] private int _mainMenuController;
        internal CMainMenuController* mainMenuController { get => (CMainMenuController*)_mainMenuController; set => _mainMenuController = (int)value; }
        [FieldOffset(12)] private int _subMenuController;
        internal CSubMenuController* subMenuController { get => (CSubMenuController*)_subMenuController; set => _subMenuController = (int)value; }
        [FieldOffset(16)] private int _creditsController;
        internal CCreditsController* creditsController { get => (CCreditsController*)_creditsController; set => _creditsController = (int)value; }
        /// <summary>
        /// The minigame slots run 4 bytes apart from 20 to 116 and follow MinigameType with its gap
        /// at 10 closed. For example, BACKDOOR (9) is at 20 + 9 * 4 = 56, START_MENU_SHUTDOWN (11)
        /// is at 20 + 10 * 4 = 60, and REWARDS (25) is at 20 + 24 * 4 = 116.
        /// </summary>
        [FieldOffset(20)] private int _crosshairsController;
        internal CMinigame1_1Controller* crosshairsController { get => (CMinigame1_1Controller*)_crosshairsController; set => _crosshairsController = (int)value; }
        [FieldOffset(24)] private int _cableUnpluggingController;
        internal CMinigame1_2Controller* cableUnpluggingController { get => (CMinigame1_2Controller*)_cableUnpluggingController; set => _cableUnpluggingController = (int)value; }
        [FieldOffset(28)] private int _floppyDiskInsertionController;
        internal CMinigame1_3Controller* floppyDiskInsertionController { get => (CMinigame1_3Controller*)_floppyDiskInsertionController; set => _floppyDiskInsertionController = (int)value; }
        [FieldOffset(32)] private int _trashingDiskController;
        internal CMinigame1_4Controller* trashingDiskController { get => (CMinigame1_4Controller*)_trashingDiskController; set => _trashingDiskController = (int)value; }
        [FieldOffset(36)] private int _upsideDownKeyboardController;
        internal CMinigame1_5Controller* upsideDownKeyboardController { get => (CMinigame1_5Controller*)_upsideDownKeyboardController; set => _upsideDownKeyboardController = (int)value; }
        [FieldOffset(40)] private int _bsodInfoController;
        internal CMinigame1_6Controller* bsodInfoController { get => (CMinigame1_6Controller*)_bsodInfoController; set => _bsodInfoController = (int)value; }
        [FieldOffset(44)] private int _bsodOpFailedInfoController;
        internal CMinigame1_7Controller* bsodOpFailedInfoController { get => (CMinigame1_7Controller*)_bsodOpFailedInfoController; set => _bsodOpFailedInfoController = (int)value; }
        [FieldOffset(48)] private int _bsodFileNotFoundController;
        internal CMinigame1_8Controller* bsodFileNotFoundController { get => (CMinigame1_8Controller*)_bsodFileNotFoundController; set => _bsodFileNotFoundController = (int)value; }
        [FieldOffset(52)] private int _hornController;
        internal CMinigame1_9Controller* hornController { get => (CMinigame1_9Controller*)_hornController; set => _hornController = (int)value; }
        [FieldOffset(56)] private int _backdoorController;
        internal CMinigame1_10Controller* backdoorController { get => (CMinigame1_10Controller*)_backdoorController; set => _backdoorController = (int)value; }
        [FieldOffset(60)] private int _startMenuShutdownController;
        internal CMinigame2_1Controller* startMenuShutdownController { get => (CMinigame2_1Controller*)_startMenuShutdownController; set => _startMenuShutdownController = (int)value; }
        [FieldOffset(64)] private int _afterEffectOnShutdownController;
        internal CMinigame2_2Controller* afterEffectOnShutdownController { get => (CMinigame2_2Controller*)_afterEffectOnShutdownController; set => _afterEffectOnShutdownController = (int)value; }
        [FieldOffset(68)] private int _ledShutdownController;
        internal CMinigame2_3Controller* ledShutdownController { get => (CMinigame2_3Controller*)_ledShutdownController; set => _ledShutdownController = (int)value; }
        [FieldOffset(72)] private int _updateDiskController;
        internal CMinigame2_4Controller* updateDiskController { get => (CMinigame2_4Controller*)_updateDiskController; set => _updateDiskController = (int)value; }
        [FieldOffset(76)] private int _restartCountdownController;
        internal CMinigame2_5Controller* restartCountdownController { get => (CMinigame2_5Controller*)_restartCountdownController; set => _restartCountdownController = (int)value; }
        [FieldOffset(80)] private int _fileSearchController;
        internal CMinigame2_6Controller* fileSearchController { get => (CMinigame2_6Controller*)_fileSearchController; set => _fileSearchController = (int)value; }
        [FieldOffset(84)] private int _formatCountdownController;
        internal CMinigame2_7Controller* formatCountdownController { get => (CMinigame2_7Controller*)_formatCountdownController; set => _formatCountdownController = (int)value; }
        [FieldOffset(88)] private int _powerOffButtonController;
        internal CMinigame2_8Controller* powerOffButtonController { get => (CMinigame2_8Controller*)_powerOffButtonController; set => _powerOffButtonController = (int)value; }
        [FieldOffset(92)] private int _afterEffectOffShutdownController;
        internal CMinigame2_9Controller* afterEffectOffShutdownController { get => (CMinigame2_9Controller*)_afterEffectOffShutdownController; set => _afterEffectOffShutdownController = (int)value; }
        [FieldOffset(96)] private int _cursorOffsetController;
        internal CMinigame3_1Controller* cursorOffsetController { get => (CMinigame3_1Controller*)_cursorOffsetController; set => _cursorOffsetController = (int)value; }
        [FieldOffset(100)] private int _capsLockOffController;
        internal CMinigame3_2Controller* capsLockOffController { get => (CMinigame3_2Controller*)_capsLockOffController; set => _capsLockOffController = (int)value; }
        [FieldOffset(104)] private int _cursorMovementController;
        internal CMinigame3_3Controller* cursorMovementController { get => (CMinigame3_3Controller*)_cursorMovementController; set => _cursorMovementController = (int)value; }
        [FieldOffset(108)] private int _bsodNeverDateController;
        internal CMinigame3_4Controller* bsodNeverDateController { get => (CMinigame3_4Controller*)_bsodNeverDateController; set => _bsodNeverDateController = (int)value; }
        [FieldOffset(112)] private int _windowsSoundController;
        internal CMinigame3_5Controller* windowsSoundController { get => (CMinigame3_5Controller*)_windowsSoundController; set => _windowsSoundController = (int)value; }
        /// <summary>
        /// The Boss key category is run by the rewards shop's controller. RewardsOf takes the
        /// current category's minigame 0 as the CMinigameRewards that its mouse events go to.
        /// </summary>
        [FieldOffset(116)] private int _bossKeyController;
        internal CMinigameRewardsController* bossKeyController { get => (CMinigameRewardsController*)_bossKeyController; set => _bossKeyController = (int)value; }
    }
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct CCredits
    {
        [FieldOffset(0)] private int _model;
        internal CModel* model { get => (CModel*)_model; set => _model = (int)value; }
        [FieldOffset(4)] private int _background;
        internal CClickableImage* background { get => (CClickableImage*)_background; set => _background = (int)value; }
        /// <summary>
        /// menuButton is a plain CClickableImage with no lit image, unlike the CCustomButton the
        /// title uses.
        /// </summary>
        [FieldOffset(8)] private int _menuButton;
        internal CClickableImage* menuButton { get => (CClickableImage*)_menuButton; set => _menuButton = (int)value; }
    }
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct CCreditsController
    {
        [FieldOffset(0)] private int _model;
        internal CModel* model { get => (CModel*)_model; set => _model = (int)value; }
    }
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct CCrosshairsIcon
    {
        [FieldOffset(0)] private int _image;
        internal CClickableImage* image { get => (CClickableImage*)_image; set => _image = (int)value; }
        [FieldOffset(4)] internal float baseScale;
        /// <summary>
        /// At 8, the double keeps an 8-byte boundary after the 4-byte float, so the block spans 16
        /// bytes.
        /// </summary>
        [FieldOffset(8)] internal double pulsePhase;
    }
    /// <summary>
    /// LoadButton and RewardSceneConstruct allocate 12 bytes for each button. The two image slots
    /// take bytes 0 to 7 and the three one-byte flags take 8 to 10, so 11 bytes are used.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct CCustomButton
    {
        [FieldOffset(0)] private int _buttonImage;
        internal CClickableImage* buttonImage { get => (CClickableImage*)_buttonImage; set => _buttonImage = (int)value; }
        [FieldOffset(4)] private int _lightImage;
        internal CClickableImage* lightImage { get => (CClickableImage*)_lightImage; set => _lightImage = (int)value; }
        /// <summary>
        /// In the rewards shop, CustomButtonSetLit writes this on every mouse move from a hit test
        /// of the button against the pointer.
        /// </summary>
        [FieldOffset(8)] internal bool lit;
        [FieldOffset(9)] internal bool lightOnTop;
        /// <summary>
        /// The rewards shop sets this on each draw from ModelIsRewardBought, so a reward's button
        /// shows as selected once it is bought.
        /// </summary>
        [FieldOffset(10)] internal bool selected;
    }
    internal unsafe struct CDropDownMenu { }
    /// <summary>
    /// Main allocates this block as 200 bytes, and JeuAppConstruct builds a CWinApp in it before
    /// the program's own virtuals are set.
    /// </summary>
    internal unsafe struct CJeuApp { }
    internal unsafe struct CJeuDoc { }
    /// <summary>
    /// Only the named fields are pinned; the bytes between them have no names here but keep their
    /// offsets. The window, device and rendering handles are each held as a 4-byte int.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct CJeuView
    {
        [FieldOffset(32)] internal int hWnd;
        [FieldOffset(140)] internal int hDC;
        [FieldOffset(144)] internal int hRC;
        [FieldOffset(152)] private int _controller;
        internal CController* controller { get => (CController*)_controller; set => _controller = (int)value; }
        [FieldOffset(156)] internal int controllerReady;
        [FieldOffset(160)] internal bool animationEnabled;
        [FieldOffset(164)] internal int lastWidth;
        [FieldOffset(168)] internal int lastHeight;
    }
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct CLoginDialog
    {
        [FieldOffset(116)] internal ATL.CString login;
    }
    internal unsafe struct CMainFrame { }
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct CMainMenu
    {
        [FieldOffset(0)] private int _model;
        internal CModel* model { get => (CModel*)_model; set => _model = (int)value; }
        /// <summary>
        /// This stays null until MainMenuDraw's first call, which builds every image of the menu.
        /// While it is null, MainMenuHitTest returns -1 for any point.
        /// </summary>
        [FieldOffset(4)] private int _backgroundImage;
        internal CClickableImage* backgroundImage { get => (CClickableImage*)_backgroundImage; set => _backgroundImage = (int)value; }
        [FieldOffset(8)] private int _titleImage;
        internal CClickableImage* titleImage { get => (CClickableImage*)_titleImage; set => _titleImage = (int)value; }
        /// <summary>
        /// MainMenuDraw and MainMenuHitTest reach these four slots as 12 + i * 4 and not by name,
        /// so their order and 4-byte spacing must stay. For example, i = 2 reads offset 20,
        /// thirdButtonImage.
        /// </summary>
        [FieldOffset(12)] private int _firstButtonImage;
        internal CClickableImage* firstButtonImage { get => (CClickableImage*)_firstButtonImage; set => _firstButtonImage = (int)value; }
        [FieldOffset(16)] private int _secondButtonImage;
        internal CClickableImage* secondButtonImage { get => (CClickableImage*)_secondButtonImage; set => _secondButtonImage = (int)value; }
        [FieldOffset(20)] private int _thirdButtonImage;
        internal CClickableImage* thirdButtonImage { get => (CClickableImage*)_thirdButtonImage; set => _thirdButtonImage = (int)value; }
        [FieldOffset(24)] private int _fourthButtonImage;
        internal CClickableImage* fourthButtonImage { get => (CClickableImage*)_fourthButtonImage; set => _fourthButtonImage = (int)value; }
        [FieldOffset(28)] private int _highlightImage;
        internal CClickableImage* highlightImage { get => (CClickableImage*)_highlightImage; set => _highlightImage = (int)value; }
        [FieldOffset(32)] private int _descriptionImage;
        internal CClickableImage* descriptionImage { get => (CClickableImage*)_descriptionImage; set => _descriptionImage = (int)value; }
        [FieldOffset(36)] private int _backImage;
        internal CClickableImage* backImage { get => (CClickableImage*)_backImage; set => _backImage = (int)value; }
        /// <summary>
        /// Despite its name, MainMenuDraw sets this on every draw from the model's category at
        /// model + 4, or to -1 outside 0 to 3. It picks which button gets the highlight and which
        /// description is shown.
        /// </summary>
        [FieldOffset(40)] internal int hoveredButton;
        /// <summary>
        /// MainMenuClick stores MainMenuHitTest's result here: -1 for nothing, 0 to 3 for a
        /// category, or 4 for the back button.
        /// </summary>
        [FieldOffset(44)] internal int pressedButton;
        /// <summary>
        /// While this is RESTRICTED, the next MainMenuDraw sets it back to NORMAL and moves the
        /// game to the sub menu.
        /// </summary>
        [FieldOffset(48)] internal MainMenuState state;
    }
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct CMainMenuController
    {
        [FieldOffset(0)] private int _model;
        internal CModel* model { get => (CModel*)_model; set => _model = (int)value; }
    }
    internal unsafe struct CMinigame1_1 { }
    internal unsafe struct CMinigame1_10 { }
    internal unsafe struct CMinigame1_10Controller { }
    internal unsafe struct CMinigame1_1Controller { }
    internal unsafe struct CMinigame1_2 { }
    internal unsafe struct CMinigame1_2Controller { }
    internal unsafe struct CMinigame1_3 { }
    internal unsafe struct CMinigame1_3Controller { }
    internal unsafe struct CMinigame1_4 { }
    internal unsafe struct CMinigame1_4Controller { }
    internal unsafe struct CMinigame1_5 { }
    internal unsafe struct CMinigame1_5Controller { }
    internal unsafe struct CMinigame1_6 { }
    internal unsafe struct CMinigame1_6Controller { }
    internal unsafe struct CMinigame1_7 { }
    internal unsafe struct CMinigame1_7Controller { }
    internal unsafe struct CMinigame1_8 { }
    internal unsafe struct CMinigame1_8Controller { }
    internal unsafe struct CMinigame1_9 { }
    internal unsafe struct CMinigame1_9Controller { }
    internal unsafe struct CMinigame2_1 { }
    internal unsafe struct CMinigame2_1Controller { }
    internal unsafe struct CMinigame2_2 { }
    internal unsafe struct CMinigame2_2Controller { }
    internal unsafe struct CMinigame2_3 { }
    internal unsafe struct CMinigame2_3Controller { }
    internal unsafe struct CMinigame2_4 { }
    internal unsafe struct CMinigame2_4Controller { }
    internal unsafe struct CMinigame2_5 { }
    internal unsafe struct CMinigame2_5Controller { }
    internal unsafe struct CMinigame2_6 { }
    internal unsafe struct CMinigame2_6Controller { }
    internal unsafe struct CMinigame2_7 { }
    internal unsafe struct CMinigame2_7Controller { }
    internal unsafe struct CMinigame2_8 { }
    internal unsafe struct CMinigame2_8Controller { }
    internal unsafe struct CMinigame2_9 { }
    internal unsafe struct CMinigame2_9Controller { }
    internal unsafe struct CMinigame3_1 { }
    internal unsafe struct CMinigame3_1Controller { }
    internal unsafe struct CMinigame3_2 { }
    internal unsafe struct CMinigame3_2Controller { }
    internal unsafe struct CMinigame3_3 { }
    internal unsafe struct CMinigame3_3Controller { }
    internal unsafe struct CMinigame3_4 { }
    internal unsafe struct CMinigame3_4Controller { }
    internal unsafe struct CMinigame3_5 { }
    internal unsafe struct CMinigame3_5Controller { }
    /// <summary>
    /// Besides the slots its own summaries name, +16 and +20 hold the width and height of the last
    /// draw, written before the build check. The mouse handlers ignore all input while the build
    /// byte at +12 is nonzero.
    /// </summary>
    internal unsafe struct CMinigameRewards { }
    internal unsafe struct CMinigameRewardsController { }
    /// <summary>
    /// Read by offset: +4 is the current category index and +16 a byte that silences the click
    /// sound when nonzero. A purchase sets +744 to 0 and +748 to 1f, and +756 is the window that
    /// receives the click's MCI_PLAY.
    /// </summary>
    internal unsafe struct CModel { }
    internal unsafe struct CRewardScene { }
    internal unsafe struct CSplash { }
    /// <summary>
    /// SubMenuDraw compares the choice at +28 as unsigned against 11. -1 becomes 0xFFFFFFFF and
    /// fails the test, while a minigame index from 0 up, or BACK (11), starts the transition.
    /// </summary>
    internal unsafe struct CSubMenu { }
    internal unsafe struct CSubMenuController { }
    /// <summary>
    /// Slots +4, +8 and +12 hold Play, Quit and Credits in that order, but TitleDraw puts them on
    /// rows 0, 2 and 1. Quit at +8, for example, is drawn at h / 2 + 140.
    /// </summary>
    internal unsafe struct CTitle { }
    internal unsafe struct CTitleController { }

    /// <summary>
    /// TitleControllerPlay and the rewards shop's exit move the game to 3, while MainMenuDraw and
    /// ModelLeaveMinigame move it to 4.
    /// </summary>
    internal enum GameState
    {
        GAME_STATE_SPLASH = 0,
        GAME_STATE_START_MENU = 1,
        GAME_STATE_CREDITS = 2,
        GAME_STATE_MAIN_MENU = 3,
        GAME_STATE_SUB_MENU = 4,
        GAME_STATE_MINIGAMES = 5,
    }
    /// <summary>
    /// Values 0 to 3 index CategoryNames and CategoryDescriptions in the same order as MainMenuHit.
    /// NONE (4) has no entry in those arrays.
    /// </summary>
    internal enum CategoryType
    {
        CATEGORY_TYPE_HARDWARE = 0,
        CATEGORY_TYPE_MUST_SHUT_DOWN = 1,
        CATEGORY_TYPE_LIES = 2,
        CATEGORY_TYPE_BOSS_KEY = 3,
        CATEGORY_TYPE_NONE = 4,
    }
    /// <summary>
    /// The rewards shop sets Arrow on every mouse move, then Hand while the pointer is over one of
    /// its buttons.
    /// </summary>
    internal enum CursorState
    {
        Arrow = 0,
        Hand = 1,
    }
    internal enum MinigameType
    {
        MINIGAME_TYPE_CROSSHAIRS = 0,
        MINIGAME_TYPE_CABLE_UNPLUGGING = 1,
        MINIGAME_TYPE_FLOPPY_DISK_INSERTION = 2,
        MINIGAME_TYPE_TRASHING_DISK = 3,
        MINIGAME_TYPE_UPSIDE_DOWN_KEYBOARD = 4,
        MINIGAME_TYPE_BSOD_INFO = 5,
        MINIGAME_TYPE_BSOD_OP_FAILED_INFO = 6,
        MINIGAME_TYPE_BSOD_FILE_NOT_FOUND = 7,
        MINIGAME_TYPE_HORN = 8,
        MINIGAME_TYPE_BACKDOOR = 9,
        /// <summary>
        /// 10 is unused, so START_MENU_SHUTDOWN follows BACKDOOR at 11.
        /// </summary>
        MINIGAME_TYPE_START_MENU_SHUTDOWN = 11,
        MINIGAME_TYPE_AFTER_EFFECT_ON_SHUTDOWN = 12,
        MINIGAME_TYPE_LED_SHUTDOWN = 13,
        MINIGAME_TYPE_UPDATE_DISK = 14,
        MINIGAME_TYPE_RESTART_COUNTDOWN = 15,
        MINIGAME_TYPE_FILE_SEARCH = 16,
        MINIGAME_TYPE_FORMAT_COUNTDOWN = 17,
        MINIGAME_TYPE_POWER_OFF_BUTTON = 18,
        MINIGAME_TYPE_AFTER_EFFECT_OFF_SHUTDOWN = 19,
        MINIGAME_TYPE_CURSOR_OFFSET = 20,
        MINIGAME_TYPE_CAPS_LOCK_OFF = 21,
        MINIGAME_TYPE_CURSOR_MOVEMENT = 22,
        MINIGAME_TYPE_BSOD_NEVER_DATE = 23,
        MINIGAME_TYPE_WINDOWS_SOUND = 24,
        MINIGAME_TYPE_REWARDS = 25,
    }
    /// <summary>
    /// NONE is what the back button returns, not a miss: MainMenuHitTest gives -1 when nothing is
    /// hit.
    /// </summary>
    internal enum MainMenuHit { HARDWARE = 0, MUST_SHUT_DOWN = 1, LIES = 2, BOSS_KEY = 3, NONE = 4 }
    internal enum MainMenuState { NORMAL = 0, RESTRICTED = 1 }
    /// <summary>
    /// These values match the rows TitleDraw puts the labels on: Play on row 0, Credits on row 1
    /// and Quit on row 2.
    /// </summary>
    internal enum TitleHit { PLAY = 0, CREDITS = 1, QUIT = 2, NONE = 3 }
    /// <summary>
    /// Only the back button has a name here. SubMenuHitTest casts a minigame's index straight in
    /// and returns -1 when nothing is hit, and SubMenuDraw's unsigned range check treats 11 as the
    /// largest choice.
    /// </summary>
    internal enum SubMenuHit { BACK = 11 }
    internal enum CreditsHit { CREDITS_NOTHING_HIT = 0, CREDITS_MENU_HIT = 1 }
}
