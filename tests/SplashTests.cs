/*
 * Boots with no prefs file and times the splash. At 2.5 seconds scene 0 is still shown, with the
 * logo active and the splash image's red channel between 0.2 and 0.3. One second later scene 6 has
 * loaded, and the screen log lists the two scenes in order.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SplashTests
{
    [Fact]
    public void SplashFadesThenLoadsTheMenu()
    {
        StringWriter screen = new StringWriter();
        Host.screen = screen;
        Host.Boot(null, 1);
        Host.Wait(2.5f);
        Assert.Equal(0, Engine.scene);
        Assert.True(GameObject.Find("Logo").activeSelf);
        Assert.InRange(GameObject.Find("Splash").GetComponent<Image>().color.r, 0.2f, 0.3f);
        Host.Wait(1f);
        Assert.Equal(6, Engine.scene);
        // Carriage returns are dropped so the prefix check holds with either line ending.
        Assert.StartsWith("scene 0\nscene 6", screen.ToString().Replace("\r", ""));
    }
}
