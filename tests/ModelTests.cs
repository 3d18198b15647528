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
}
