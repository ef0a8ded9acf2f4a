/*
 * Drives the app through scripted commands (opening a scene, waiting, clicking, sending messages
 * to named objects) and checks the resulting scene or which menu images are shown, covering how
 * the loading screen leads to Scene1 and how the menu panels open, toggle and replace each other.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void SplashOpensTheMenuOnAClickOrItsButton()
    {
        App.Open("Loading");
        // Half a second of waiting alone must not leave the loading scene.
        App.Run("wait 0.5");
        Assert.Equal("Loading", Host.Scene);
        App.Run("click");
        Assert.Equal("Scene1", Host.Scene);
        App.Open("Loading");
        // Sending Btn to PluginManager reaches Scene1 without any click.
        App.Run("send PluginManager Btn", "wait 0.1");
        Assert.Equal("Scene1", Host.Scene);
    }

    [Fact]
    public void MenuPanelsToggleAndCloseEachOther()
    {
        App.LogIn(App.Unpaid);
        App.Run("send UIController PayPanel");
        Assert.True(App.Shown("PayImage"));
        App.Run("send UIController AIpayHalf_or_OnePanel");
        Assert.True(App.Shown("AIPAYHalf_or_One"));
        App.Run("send UIController wxpayHalf_or_OnePanel");
        Assert.True(App.Shown("wxPAYHalf_or_One"));
        // Opening one half-or-one panel hides the other.
        Assert.False(App.Shown("AIPAYHalf_or_One"));
        App.Run("send UIController About_Myself");
        Assert.True(App.Shown("aboutImage"));
        Assert.False(App.Shown("PayImage"));
        Assert.False(App.Shown("wxPAYHalf_or_One"));
        App.Run("send UIController PayPanel");
        Assert.True(App.Shown("PayImage"));
        Assert.False(App.Shown("aboutImage"));
        // A second PayPanel send closes the panel it opened.
        App.Run("send UIController PayPanel");
        Assert.False(App.Shown("PayImage"));
        // OFFPayPanel closes the panel, so the next PayPanel send opens it again rather than
        // toggling it shut.
        App.Run("send UIController PayPanel", "send UIController OFFPayPanel", "send UIController PayPanel");
        Assert.True(App.Shown("PayImage"));
    }
}
