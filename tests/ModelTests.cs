using JeuDeMaterielAuthentique;
using Xunit;
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class ModelTests
{
    [Fact]
    public void PointsBuyOnlyWhatTheyCover()
    {
        var model = (CModel*)Module1.@new(760);
        Module1.dfh(model, 50);
        *(int*)((byte*)model + 56 + 4) = 30;
        *(int*)((byte*)model + 56 + 8) = 40;
        Assert.True(Module1.dev(model, 1));
        Module1.dex(model, 1);
        Assert.True(Module1.dew(model, 1));
        Assert.Equal(20, Module1.dfi(model));
        Assert.False(Module1.dev(model, 2));
        Assert.False(Module1.dew(model, 2));
    }

    [Fact]
    public void ModelHoldsItsCategoriesAndMinigames()
    {
        var model = Module1.ModelConstruct((CModel*)Module1.@new(760));
        Module1.dfm(model, CategoryType.CATEGORY_TYPE_MUST_SHUT_DOWN);
        Module1.dgb(model, MinigameType.MINIGAME_TYPE_POWER_OFF_BUTTON);
        var minigames = Module1.dfo(model);
        Assert.Equal(9, (*((int*)minigames + 1) - *(int*)minigames) / 4);
        Assert.Equal(*(int*)Module1.cnz(minigames, 7), (int)Module1.CurrentMinigame(model));
    }
}
