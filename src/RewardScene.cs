// CRewardScene, shown when a minigame ends (its state 4): the points won out of the most it gives,
// a button that goes back to the sub menu and one that does nothing; and the model's side of it.
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// CRewardScene::CRewardScene: the model at 0, no points yet (+12, the most at +16), its two
    /// buttons (+32 continue, +36 a second one) and its images (+40 title, +44 to +56 marks).
    /// </summary>
    internal static CRewardScene* RewardSceneConstruct(CRewardScene* scene, CModel* model)
    {
        *(int*)scene = (int)model;
        *(int*)((byte*)scene + 12) = 0;
        *(int*)((byte*)scene + 16) = 0;
        *(int*)((byte*)scene + 32) = (int)CustomButtonConstruct((CCustomButton*)@new(12), Text("reward_continue.png"), Text("reward_continue_lit.png"));
        *(int*)((byte*)scene + 36) = (int)CustomButtonConstruct((CCustomButton*)@new(12), Text("reward_points.png"), Text("reward_points.png"));
        *(int*)((byte*)scene + 40) = (int)ClickableImageConstruct((CClickableImage*)@new(32), Text("reward_title.png"));
        for (int offset = 44; offset <= 56; offset += 4)
        {
            *(int*)((byte*)scene + offset) = (int)ClickableImageConstruct((CClickableImage*)@new(32), Text("reward_mark.png"));
        }
        return scene;
    }

    /// <summary>Draws the scene: its panel, the title, one mark for each quarter of the most points won, the points and the buttons.</summary>
    internal static void RewardSceneDraw(CRewardScene* scene, int w, int h)
    {
        RewardSceneDrawPanel(scene, w, h);
        var title = (CClickableImage*)*(int*)((byte*)scene + 40);
        SetImagePosition(title, w / 2, 170);
        DrawImage(title);
        int points = RewardSceneGetPoints(scene), most = *(int*)((byte*)scene + 16);
        for (int i = 0; i < 4; i++)
        {
            var mark = (CClickableImage*)*(int*)((byte*)scene + 44 + i * 4);
            SetImagePosition(mark, w / 2 - 120 + i * 80, h / 2 - 20);
            SetImageAlpha(mark, most > 0 && points * 4 >= most * (i + 1) ? 1f : 0.2f);
            DrawImage(mark);
        }
        var model = (CModel*)*(int*)scene;
        glDisable(3553u);
        glColor4f(0f, 0f, 0f, 1f);
        sbyte* text = Text("Points: " + points + " / " + most + "    Total: " + ModelGetPointsLeft(model));
        ModelDrawText(model, w / 2 - 120, h / 2 + 50, (void*)8, text);
        delete(text);
        glEnable(3553u);
        CustomButtonSetPosition(*(int*)((byte*)scene + 36), w / 2 - 100, h - 170);
        CustomButtonDraw(*(int*)((byte*)scene + 36));
        CustomButtonSetPosition(*(int*)((byte*)scene + 32), w / 2 + 100, h - 170);
        CustomButtonDraw(*(int*)((byte*)scene + 32));
    }

    /// <summary>On every click in a reward scene: the click sound, on the second sound window, unless muted.</summary>
    internal static void ModelPlayClickSound(CModel* model)
    {
        if (*((byte*)model + 16) == 0)
        {
            // 0x806 is MCI_PLAY.
            SendMessageA(*(int*)((byte*)model + 756), 0x806u, 0u, 0);
        }
    }

    /// <summary>After a minigame (its reward scene's button, or its back button): it is torn down and the player is back in the sub menu.</summary>
    internal static void ModelLeaveMinigame(CModel* model)
    {
        TeardownCurrentMinigame(model);
        ModelSetCursor(model, CursorState.Arrow);
        ModelSetGameState(model, GameState.GAME_STATE_SUB_MENU);
    }
}
