using UnityEngine;
using Xunit;

public class DemoTests
{
    [Fact]
    public void TappedStepButtonPulsesOnceAndStaysLarger()
    {
        App.LogIn(App.Unpaid);
        App.Run("send pay ClickThree", "wait 0.5", "send Sence ThreeStep1");
        var tapped = GameObject.Find("ThreeBtn0");
        Assert.True(tapped.GetComponent<Animation>().IsPlaying("BTNScale"));
        App.Run("send Sence ThreeMethod", "wait 1");
        Assert.Equal(1.2f, tapped.transform.localScale.x);
        Assert.False(tapped.GetComponent<Animation>().IsPlaying("BTNScale"));
        Assert.Equal(1f, GameObject.Find("ThreeBtn1").transform.localScale.x);
    }
}
