/*
 * Builds a Windows-sound minigame, then plays a reward scene over the same model and clicks its
 * continue button. The check is that the model returns to the sub menu, the minigame's byte 12
 * goes from 0 to 1 and the scene's points reach the bank.
 */
using JeuDeMaterielAuthentique;
using Xunit;

public unsafe class RewardSceneTests
{
    [Fact]
    public void ContinueReturnsToTheSubMenuAndTheMinigameBuildsAgain()
    {
        var model = Module1.ModelConstruct((CModel*)Module1.@new(760));
        Module1.ModelSetCategory(model, CategoryType.CATEGORY_TYPE_LIES);
        Module1.ModelSetMinigameType(model, MinigameType.MINIGAME_TYPE_WINDOWS_SOUND);
        Module1.ModelSetGameState(model, GameState.GAME_STATE_MINIGAMES);
        Module1.ModelDrawCurrentMinigame(model, 1024, 768);
        var minigame = (byte*)Module1.CurrentMinigame(model);
        Assert.Equal(0, minigame[12]);
        var scene = Module1.RewardSceneConstruct((CRewardScene*)Module1.@new(60), model);
        Module1.RewardSceneSetPoints(scene, 3);
        // The scene is drawn at 1024 by 768 first, so the click at (612, 598) is tested against
        // the button as laid out at that size.
        Module1.RewardSceneDraw(scene, 1024, 768);
        Module1.RewardSceneOnMouseUp(scene, new CPoint { x = 612, y = 598 });
        Assert.Equal(GameState.GAME_STATE_SUB_MENU, Module1.ModelGetGameState(model));
        Assert.Equal(1, minigame[12]);
        // The 3 points set on the scene are what the model reports as left after the click.
        Assert.Equal(3, Module1.ModelGetPointsLeft(model));
    }
}
