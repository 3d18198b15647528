// CModel's construction, its categories and their minigames, the current minigame's draw, and
// the growth of the program's vectors (4-byte slots: first +0, last +4, end of storage +8).
using System;

internal unsafe partial class Module1
{
    // The categories' vector sits in the model at +220.
    private const int ModelCategories = 220;

    /// <summary>
    /// CModel::CModel: game state 0 (splash), no category, every screen object at its offset, the
    /// four categories with their minigames, the rewards' prices and the two sound windows.
    /// </summary>
    internal static CModel* ModelConstruct(CModel* model)
    {
        *(int*)model = (int)GameState.GAME_STATE_SPLASH;
        ModelSetCategory(model, CategoryType.CATEGORY_TYPE_NONE);
        // Prices of the four rewards, read by ModelGetRewardPrice and ModelCanAffordReward.
        for (int i = 0; i < 4; i++)
        {
            *(int*)((byte*)model + 56 + i * 4) = 10 * (i + 1);
        }
        *(float*)((byte*)model + 748) = 0f;
        *(int*)((byte*)model + 216) = (int)ClickableImageConstruct((CClickableImage*)@new(32), Text("points.png"));
        *(int*)((byte*)model + 240) = (int)SplashConstruct((CSplash*)@new(28), model);
        *(int*)((byte*)model + 244) = (int)TitleConstruct((CTitle*)@new(24), model);
        *(int*)((byte*)model + 248) = (int)CreditsConstruct((CCredits*)@new(12), model);
        *(int*)((byte*)model + 252) = (int)MainMenuConstruct((CMainMenu*)@new(52), model);
        *(int*)((byte*)model + 256) = (int)SubMenuConstruct((CSubMenu*)@new(32), model);
        // The categories' vector at +220 is set up here, before the loop below pushes the four
        // categories into it.
        var categories = CategoryVectorConstruct((std.CategoryVector*)((byte*)model + ModelCategories));
        // Every minigame is built now, 1024 bytes each and holding the model. Each inner array's
        // position is the slot the minigame will take in its category's vector, which
        // MinigameIndex relies on.
        CAbstractMinigame*[][] minigames =
        {
            new[]
            {
                (CAbstractMinigame*)Minigame1_1Construct((CMinigame1_1*)@new(1024), model),
                (CAbstractMinigame*)Minigame1_2Construct((CMinigame1_2*)@new(1024), model),
                (CAbstractMinigame*)Minigame1_3Construct((CMinigame1_3*)@new(1024), model),
                (CAbstractMinigame*)Minigame1_4Construct((CMinigame1_4*)@new(1024), model),
                (CAbstractMinigame*)Minigame1_5Construct((CMinigame1_5*)@new(1024), model),
                (CAbstractMinigame*)Minigame1_6Construct((CMinigame1_6*)@new(1024), model),
                (CAbstractMinigame*)Minigame1_7Construct((CMinigame1_7*)@new(1024), model),
                (CAbstractMinigame*)Minigame1_8Construct((CMinigame1_8*)@new(1024), model),
                (CAbstractMinigame*)Minigame1_9Construct((CMinigame1_9*)@new(1024), model),
                (CAbstractMinigame*)Minigame1_10Construct((CMinigame1_10*)@new(1024), model),
            },
            new[]
            {
                (CAbstractMinigame*)Minigame2_1Construct((CMinigame2_1*)@new(1024), model),
                (CAbstractMinigame*)Minigame2_2Construct((CMinigame2_2*)@new(1024), model),
                (CAbstractMinigame*)Minigame2_3Construct((CMinigame2_3*)@new(1024), model),
                (CAbstractMinigame*)Minigame2_4Construct((CMinigame2_4*)@new(1024), model),
                (CAbstractMinigame*)Minigame2_5Construct((CMinigame2_5*)@new(1024), model),
                (CAbstractMinigame*)Minigame2_6Construct((CMinigame2_6*)@new(1024), model),
                (CAbstractMinigame*)Minigame2_7Construct((CMinigame2_7*)@new(1024), model),
                (CAbstractMinigame*)Minigame2_8Construct((CMinigame2_8*)@new(1024), model),
                (CAbstractMinigame*)Minigame2_9Construct((CMinigame2_9*)@new(1024), model),
            },
            new[]
            {
                (CAbstractMinigame*)Minigame3_1Construct((CMinigame3_1*)@new(1024), model),
                (CAbstractMinigame*)Minigame3_2Construct((CMinigame3_2*)@new(1024), model),
                (CAbstractMinigame*)Minigame3_3Construct((CMinigame3_3*)@new(1024), model),
                (CAbstractMinigame*)Minigame3_4Construct((CMinigame3_4*)@new(1024), model),
                (CAbstractMinigame*)Minigame3_5Construct((CMinigame3_5*)@new(1024), model),
            },
            new[]
            {
                (CAbstractMinigame*)MinigameRewardsConstruct((CMinigameRewards*)@new(1024), model),
            },
        };
        // minigames.Length is 4, so the loop index runs 0 to 3 and serves as each category's type.
        for (int type = 0; type < minigames.Length; type++)
        {
            // Category type equals the loop index, so the images are "category0.png" to
            // "category3.png". The categories are pushed in that order, so a category's vector
            // index is its type.
            CCategory* category = CategoryConstruct((CCategory*)@new(20), model, (CategoryType)type);
            foreach (CAbstractMinigame* minigame in minigames[type])
            {
                // PushBack takes the element by address, so the pointer is copied into a local
                // whose address can be passed.
                CAbstractMinigame* slot = minigame;
                // The minigames are appended in array order. For example, the third entry of the
                // second array lands at index 2 of category 1's vector.
                MinigameVectorPushBack(GetCategoryMinigames(category), &slot);
            }
            // A category is pushed only after its own minigame vector has been filled.
            CategoryVectorPushBack(categories, &category);
        }
        *(int*)((byte*)model + 752) = MCIWndCreateA(0, 0, 0, Text("music.wav"));
        *(int*)((byte*)model + 756) = MCIWndCreateA(0, 0, 0, Text("sound.wav"));
        // The same pointer is returned, so the caller can use the result of construction directly.
        return model;
    }

    /// <summary>CCategory::CCategory: its image, its type, an empty minigame vector and the flag cleared.</summary>
    internal static CCategory* CategoryConstruct(CCategory* category, CModel* model, CategoryType type)
    {
        *(int*)category = (int)model;
        *(int*)((byte*)category + 4) = (int)ClickableImageConstruct((CClickableImage*)@new(32), Text("category" + (int)type + ".png"));
        *(int*)((byte*)category + 8) = (int)type;
        *(int*)((byte*)category + 12) = (int)@new(16);
        SetCategoryFlag(category, false);
        return category;
    }

    /// <summary>
    /// What every minigame's constructor does first: the model at +4, its image for the sub menu at
    /// +8, and the build byte at +12 set, so that its first draw builds it; every other field starts
    /// at 0 (state 0).
    /// </summary>
    internal static void AbstractMinigameConstruct(void* minigame, CModel* model, string image)
    {
        *(int*)((byte*)minigame + 4) = (int)model;
        *(int*)((byte*)minigame + 8) = (int)ClickableImageConstruct((CClickableImage*)@new(32), Text(image));
        *((byte*)minigame + 12) = 1;
    }

    /// <summary>A text the program keeps (file names), as a C string in the low block.</summary>
    internal static sbyte* Text(string text)
    {
        // The block is Length + 1 bytes: one per character plus one after them for the C string's
        // end.
        var data = (sbyte*)@new((uint)text.Length + 1u);
        for (int i = 0; i < text.Length; i++)
        {
            // Casting to sbyte keeps only the low 8 bits of each char, so characters above 0xFF do
            // not keep their value.
            data[i] = (sbyte)text[i];
        }
        return data;
    }

    /// <summary>The model's current category: the category at +4 in the categories' vector, or null.</summary>
    internal static CCategory* ModelGetCurrentCategory(CModel* model)
    {
        var categories = (std.CategoryVector*)((byte*)model + ModelCategories);
        // The model's field at +4 is used as the index into the categories' vector.
        int index = *(int*)((byte*)model + 4);
        // The count is the byte span between first and last divided by 4. With the four categories
        // pushed, the span is 16 bytes, giving 4. An index of 4 or more, or a negative one,
        // returns null.
        if (index < 0 || index >= (int)((byte*)categories->_Mylast - (byte*)categories->_Myfirst) / 4)
        {
            return null;
        }
        // The slot holds the category's address as a 4-byte int, which is read and cast back to a
        // pointer.
        return (CCategory*)*(int*)((byte*)categories->_Myfirst + index * 4);
    }

    /// <summary>The minigame vector's operator[]: the address of slot index.</summary>
    internal static CAbstractMinigame** MinigameVectorSubscript(std.MinigameVector* vector, uint index)
    {
        // *(int*)vector is the vector's first pointer, and each slot is 4 bytes. For example,
        // index 3 gives first + 12.
        return (CAbstractMinigame**)(*(int*)vector + (int)(index * 4u));
    }

    /// <summary>Where the current minigame type stands in its category's vector.</summary>
    internal static uint MinigameIndex(MinigameType type)
    {
        int value = (int)type;
        // Types of 25 or more map to 0, which fits the rewards category holding a single minigame.
        // Types 20 to 24 subtract 20, 11 to 19 subtract 11, and lower values stay as they are. For
        // example, type 13 gives 2 and type 22 gives 2.
        return (uint)(value >= 25 ? 0 : value >= 20 ? value - 20 : value >= 11 ? value - 11 : value);
    }

    /// <summary>The current minigame: the category's vector at the type's place.</summary>
    internal static CAbstractMinigame* CurrentMinigame(CModel* model)
    {
        // Callers need a current category, because the minigame vector comes from it;
        // ModelDrawCurrentMinigame checks for one before it gets here.
        return (CAbstractMinigame*)*(int*)MinigameVectorSubscript(ModelGetCurrentMinigames(model), MinigameIndex(ModelGetMinigameType(model)));
    }

    /// <summary>Draws the current minigame (game state 5) through its own draw function.</summary>
    internal static void ModelDrawCurrentMinigame(CModel* model, int w, int h)
    {
        // With no current category there is no minigame vector to index, so this returns before
        // CurrentMinigame is called.
        if (ModelGetCurrentCategory(model) == null)
        {
            return;
        }
        // The minigame is looked up once, before the switch, and is then cast to the type that
        // each case's draw function takes.
        void* minigame = CurrentMinigame(model);
        // The case is chosen by the model's minigame type, not by anything stored in the minigame.
        // A type with no case here draws nothing.
        switch (ModelGetMinigameType(model))
        {
            case MinigameType.MINIGAME_TYPE_CROSSHAIRS: Minigame1_1Draw((CMinigame1_1*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_CABLE_UNPLUGGING: Minigame1_2Draw((CMinigame1_2*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_FLOPPY_DISK_INSERTION: Minigame1_3Draw((CMinigame1_3*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_TRASHING_DISK: Minigame1_4Draw((CMinigame1_4*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_UPSIDE_DOWN_KEYBOARD: Minigame1_5Draw((CMinigame1_5*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_BSOD_INFO: Minigame1_6Draw((CMinigame1_6*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_BSOD_OP_FAILED_INFO: Minigame1_7Draw((CMinigame1_7*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_BSOD_FILE_NOT_FOUND: Minigame1_8Draw((CMinigame1_8*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_HORN: Minigame1_9Draw((CMinigame1_9*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_BACKDOOR: Minigame1_10Draw((CMinigame1_10*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_START_MENU_SHUTDOWN: Minigame2_1Draw((CMinigame2_1*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_AFTER_EFFECT_ON_SHUTDOWN: Minigame2_2Draw((CMinigame2_2*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_LED_SHUTDOWN: Minigame2_3Draw((CMinigame2_3*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_UPDATE_DISK: Minigame2_4Draw((CMinigame2_4*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_RESTART_COUNTDOWN: Minigame2_5Draw((CMinigame2_5*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_FILE_SEARCH: Minigame2_6Draw((CMinigame2_6*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_FORMAT_COUNTDOWN: Minigame2_7Draw((CMinigame2_7*)minigame, w, h); break;
            // This draw function takes an int pointer rather than its own minigame type, so the
            // minigame is cast to int*.
            case MinigameType.MINIGAME_TYPE_POWER_OFF_BUTTON: Minigame2_8Draw((int*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_AFTER_EFFECT_OFF_SHUTDOWN: Minigame2_9Draw((CMinigame2_9*)minigame, w, h); break;
            // Like the power-off case, this draw function takes an int pointer.
            case MinigameType.MINIGAME_TYPE_CURSOR_OFFSET: Minigame3_1Draw((int*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_CAPS_LOCK_OFF: Minigame3_2Draw((CMinigame3_2*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_CURSOR_MOVEMENT: Minigame3_3Draw((CMinigame3_3*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_BSOD_NEVER_DATE: Minigame3_4Draw((CMinigame3_4*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_WINDOWS_SOUND: Minigame3_5Draw((CMinigame3_5*)minigame, w, h); break;
            case MinigameType.MINIGAME_TYPE_REWARDS: MinigameRewardsDraw((CMinigameRewards*)minigame, w, h); break;
        }
    }

    /// <summary>Tears the current minigame down, so that its next draw builds it again.</summary>
    internal static void TeardownCurrentMinigame(CModel* model)
    {
        // Unlike the draw path, there is no category check before this lookup.
        void* minigame = CurrentMinigame(model);
        // The dispatch matches the draw switch case by case. Here, four of the teardown functions
        // take int* instead of their own minigame type.
        switch (ModelGetMinigameType(model))
        {
            case MinigameType.MINIGAME_TYPE_CROSSHAIRS: Minigame1_1Teardown((CMinigame1_1*)minigame); break;
            case MinigameType.MINIGAME_TYPE_CABLE_UNPLUGGING: Minigame1_2Teardown((CMinigame1_2*)minigame); break;
            case MinigameType.MINIGAME_TYPE_FLOPPY_DISK_INSERTION: Minigame1_3Teardown((CMinigame1_3*)minigame); break;
            case MinigameType.MINIGAME_TYPE_TRASHING_DISK: Minigame1_4Teardown((CMinigame1_4*)minigame); break;
            case MinigameType.MINIGAME_TYPE_UPSIDE_DOWN_KEYBOARD: Minigame1_5Teardown((CMinigame1_5*)minigame); break;
            case MinigameType.MINIGAME_TYPE_BSOD_INFO: Minigame1_6Teardown((CMinigame1_6*)minigame); break;
            case MinigameType.MINIGAME_TYPE_BSOD_OP_FAILED_INFO: Minigame1_7Teardown((CMinigame1_7*)minigame); break;
            case MinigameType.MINIGAME_TYPE_BSOD_FILE_NOT_FOUND: Minigame1_8Teardown((CMinigame1_8*)minigame); break;
            case MinigameType.MINIGAME_TYPE_HORN: Minigame1_9Teardown((CMinigame1_9*)minigame); break;
            case MinigameType.MINIGAME_TYPE_BACKDOOR: Minigame1_10Teardown((CMinigame1_10*)minigame); break;
            case MinigameType.MINIGAME_TYPE_START_MENU_SHUTDOWN: Minigame2_1Teardown((CMinigame2_1*)minigame); break;
            case MinigameType.MINIGAME_TYPE_AFTER_EFFECT_ON_SHUTDOWN: Minigame2_2Teardown((CMinigame2_2*)minigame); break;
            case MinigameType.MINIGAME_TYPE_LED_SHUTDOWN: Minigame2_3Teardown((CMinigame2_3*)minigame); break;
            case MinigameType.MINIGAME_TYPE_UPDATE_DISK: Minigame2_4Teardown((CMinigame2_4*)minigame); break;
            case MinigameType.MINIGAME_TYPE_RESTART_COUNTDOWN: Minigame2_5Teardown((CMinigame2_5*)minigame); break;
            case MinigameType.MINIGAME_TYPE_FILE_SEARCH: Minigame2_6Teardown((CMinigame2_6*)minigame); break;
            case MinigameType.MINIGAME_TYPE_FORMAT_COUNTDOWN: Minigame2_7Teardown((CMinigame2_7*)minigame); break;
            case MinigameType.MINIGAME_TYPE_POWER_OFF_BUTTON: Minigame2_8Teardown((int*)minigame); break;
            // This teardown takes int* even though the matching draw call above takes
            // CMinigame2_9*.
            case MinigameType.MINIGAME_TYPE_AFTER_EFFECT_OFF_SHUTDOWN: Minigame2_9Teardown((int*)minigame); break;
            case MinigameType.MINIGAME_TYPE_CURSOR_OFFSET: Minigame3_1Teardown((int*)minigame); break;
            // This teardown takes int* even though the matching draw call above takes
            // CMinigame3_2*.
            case MinigameType.MINIGAME_TYPE_CAPS_LOCK_OFF: Minigame3_2Teardown((int*)minigame); break;
            case MinigameType.MINIGAME_TYPE_CURSOR_MOVEMENT: Minigame3_3Teardown((CMinigame3_3*)minigame); break;
            case MinigameType.MINIGAME_TYPE_BSOD_NEVER_DATE: Minigame3_4Teardown((CMinigame3_4*)minigame); break;
            case MinigameType.MINIGAME_TYPE_WINDOWS_SOUND: Minigame3_5Teardown((CMinigame3_5*)minigame); break;
            case MinigameType.MINIGAME_TYPE_REWARDS: MinigameRewardsTeardown((CMinigameRewards*)minigame); break;
        }
    }

    /// <summary>Makes room for count more 4-byte slots: the storage grows by half, or to fit.</summary>
    private static void GrowVector(void* vector, uint count)
    {
        // The vector is read as three 4-byte ints: first at +0, last at +4 and end of storage at
        // +8.
        int first = *(int*)vector, last = *((int*)vector + 1), end = *((int*)vector + 2);
        // Size and capacity are counted in 4-byte slots.
        uint size = (uint)(last - first) / 4u, capacity = (uint)(end - first) / 4u;
        // The new capacity is the larger of size + count and capacity × 1.5. For example, a full
        // vector of capacity 4 asked for 1 more gives max(5, 6) = 6 slots. An empty one (capacity
        // 0) asked for 1 gives max(1, 0) = 1.
        uint wanted = Math.Max(size + count, capacity + capacity / 2u);
        // The new storage is wanted × 4 bytes. For the example of 6 slots, that is 24 bytes.
        var storage = (byte*)@new(wanted * 4u);
        // A first pointer of 0 means no storage yet, so there is nothing to copy or free.
        if (first != 0)
        {
            // The old elements are copied into the new block before the old block is deleted,
            // since the source must still be valid during the copy.
            memmove(storage, (void*)first, size * 4u);
            delete((void*)first);
        }
        *(int*)vector = (int)storage;
        *((int*)vector + 1) = (int)storage + (int)(size * 4u);
        *((int*)vector + 2) = (int)storage + (int)(wanted * 4u);
    }

    /// <summary>
    /// The five vector types share the same first/last/end layout at +0, +4 and +8, so one growth
    /// routine serves all of them.
    /// </summary>
    internal static void ImageVectorReserve(std.ImageVector* vector, uint count) => GrowVector(vector, count);
    internal static void CategoryVectorReserve(std.CategoryVector* vector, uint count) => GrowVector(vector, count);
    internal static void MinigameVectorReserve(std.MinigameVector* vector, uint count) => GrowVector(vector, count);
    internal static void IntVectorReserve(std.IntVector* vector, uint count) => GrowVector(vector, count);
    internal static void StringVectorReserve(std.StringVector* vector, uint count) => GrowVector(vector, count);
}
