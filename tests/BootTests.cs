using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoadingScreenTests : World
{
    [Fact]
    public void LoadingBarFillsInAboutThreeSecondsThenTheScreenHides()
    {
        GameObject root = Make("Canvas", null, false);
        GameObject screen = Make("LOADINGSCREEN", root.transform);
        Slider bar = Add<Slider>("loadingbar", screen.transform);
        GameObject image = Make("image", screen.transform);
        screen.AddComponent<LOADINGSCREEN>();
        root.SetActive(true);

        EngineHost.RunSeconds(1.5f);
        Assert.InRange(bar.value, 0.45f, 0.55f);
        Assert.True(screen.activeSelf);

        EngineHost.RunSeconds(1.6f);
        Assert.Equal(1, bar.value);
        Assert.False(screen.activeSelf);
        Assert.False(image.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }
}
