/*
 * Checks that fifty points buy a reward priced 30 but not one priced 40, with both prices written
 * straight into the model's bytes; the assembly attribute makes every test collection in the
 * assembly run one after another.
 */
using JeuDeMaterielAuthentique;
using Xunit;
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class ModelTests
{
    [Fact]
    public void PointsBuyOnlyWhatTheyCover()
    {
        var model = (CModel*)Module1.@new(760);
        Module1.ModelAddPoints(model, 50);
        *(int*)((byte*)model + 56 + 4) = 30;
        *(int*)((byte*)model + 56 + 8) = 40;
        Assert.True(Module1.ModelCanAffordReward(model, 1));
        Module1.ModelBuyReward(model, 1);
        Assert.True(Module1.ModelIsRewardBought(model, 1));
        Assert.Equal(20, Module1.ModelGetPointsLeft(model));
        Assert.False(Module1.ModelCanAffordReward(model, 2));
        Assert.False(Module1.ModelIsRewardBought(model, 2));
    }
}
