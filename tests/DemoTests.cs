/*
 * Reaches the Demo scene from the pay menu and drives it with send commands and waits. It checks
 * the step text with its rich-text colour tags, the step buttons' sprites, scales and animation,
 * and the Animator's normalized time. It also checks the audio time label, the slider, the
 * interaction flags and where leaving the scene goes. HillStart puts a fresh login on the
 * hill-start demo, which most of the tests use.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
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
        // The tapped button ends its pulse at scale 1.2, and the button that was not tapped stays
        // at 1.
        Assert.Equal(1.2f, tapped.transform.localScale.x);
        Assert.False(tapped.GetComponent<Animation>().IsPlaying("BTNScale"));
        Assert.Equal(1f, GameObject.Find("ThreeBtn1").transform.localScale.x);
    }

    /// <summary>
    /// Each key word of a step is wrapped in one of these opening tags and closed with
    /// &lt;/size&gt;&lt;/color&gt;; red marks a word not yet tapped and green one that has been
    /// done.
    /// </summary>
    const string Red = "<color=#FF0000FF><size=45>";
    const string Green = "<color=#00C700FF><size=45>";

    static string Step => App.Get<Text>("txt").text;

    /// <summary>
    /// Fraction of the current state's clip played on layer 0 of Tracy1's Animator; the tests read
    /// it as the playback position.
    /// </summary>
    static float AnimationTime => App.Get<Animator>("Tracy1").GetCurrentAnimatorStateInfo(0).normalizedTime;

    static void HillStart()
    {
        App.LogIn(App.Unpaid);
        App.Run("send pay ClickThree", "wait 0.1");
    }

    [Fact]
    public void PlaybackShowsTheRulesAndTheStepForTheTime()
    {
        HillStart();
        App.Run("wait 20");
        Assert.Equal("坡道定点停车和起步驾考规则", App.Get<Text>("title").text);
        Assert.StartsWith("3.要求停车后", App.Get<Text>("Rulestxt2").text);
        // At 20 seconds only the rules are up and the step text is still empty; step one appears
        // by 40 seconds and step three by 60.
        Assert.Equal("", Step);
        App.Run("wait 20");
        Assert.Equal("步骤一：" + Red + "挂一档</size></color>，" + Red + "松手刹</size></color>，打开" + Red + "左转向灯</size></color>，低速驶入考区。", Step);
        App.Run("wait 20");
        Assert.StartsWith("步骤三：", Step);
        Assert.True(App.Shown("X_sign1") && App.Shown("sign5") && App.Shown("ChangeWinColor1"));
        Assert.False(App.Shown("mCamera2"));
        float time = App.Get<AudioSource>("testvoice").time;
        // The label is the audio time as whole minutes and seconds, each padded to two digits,
        // over the 01:41 total; for example, 61.5 seconds gives 01:01/01:41.
        Assert.Equal($"{(int)time / 60:D2}:{(int)time % 60:D2}/01:41", App.Get<Text>("audioTimeText").text);
        // The slider follows the animation position within 0.001.
        Assert.Equal(AnimationTime, App.Get<Slider>("Slider").value, 0.001f);
    }

    [Fact]
    public void GuidedStepWaitsForTheTapsThenResumes()
    {
        HillStart();
        App.Run("wait 36");
        Assert.True(App.Shown("MaskImage"));
        // While the mask is up the handle is drawn at this reduced alpha; it goes back to 1 once
        // the step ends.
        Assert.Equal(0.5019608f, App.Get<Image>("Handle").color.a);
        App.Run("send Sence ThreeStep1", "send Sence ThreeMethod", "wait 0.1");
        float held = AnimationTime;
        App.Run("wait 1");
        Assert.Equal(new[] { "rear0", "inital3", "inital1" }, new[] { "ThreeBtn0", "ThreeBtn1", "ThreeBtn2" }.Select(b => App.Get<Image>(b).sprite.name));
        // Playback holds while the step waits for its taps.
        Assert.Equal(held, AnimationTime, 0.001f);
        Assert.StartsWith("步骤一：" + Green + "挂一档</size></color>，" + Red + "松手刹", Step);
        App.Run("send Sence ThreeMethod", "send Sence ThreeMethod", "wait 0.1");
        // Two more taps finish the three key words of step one, so no red word is left.
        Assert.Equal(3, Sence.msence.Step);
        Assert.DoesNotContain(Red, Step);
        App.Run("wait 1.5");
        Assert.False(App.Shown("ThreeBtn0") || App.Shown("ThreeBtn2") || App.Shown("MaskImage"));
        Assert.Equal(1f, App.Get<Image>("Handle").color.a);
        App.Run("wait 1");
        // Playback has moved on after the mask went away.
        Assert.True(AnimationTime > held + 0.005f);
    }

    [Fact]
    public void SideParkingTapsTurnItsKeyWordGreenAndHideItsButtons()
    {
        App.LogIn(App.Paid);
        App.Run("send pay ClickTwo", "wait 0.2", "wait 23", "send Sence TwoStep1");
        Assert.True(App.Shown("TwoBtn0") && App.Shown("MaskImage"));
        App.Run("send Sence TwoMethod1", "wait 0.1");
        Assert.Equal(1, Sence.msence.Step);
        Assert.StartsWith("步骤一：" + Green + "挂一档", Step);
        App.Run("wait 1.5");
        Assert.False(App.Shown("TwoBtn0") || App.Shown("MaskImage"));
        // Step is forced to 3 so that TwoMethod5 acts on a later button; once it is done, button
        // 11's Methodes script is switched off.
        App.Run("set Sence Step 3", "send Sence TwoMethod5", "wait 1.6");
        Assert.False(Sence.msence.TwoBtn[11].GetComponent<Methodes>().enabled);
    }

    [Fact]
    public void InteractionEventsFollowTheNarration()
    {
        HillStart();
        var voice = testvoice.mtestvoice;
        App.Run("send testvoice eventtest", "send Sence Anim_transmit", "send Sence startInteraction");
        // The first narration event does not start interaction, and the play button still shows
        // its pause sprite.
        Assert.False(voice.isplay || voice.ISFiveInteraction || Sence.msence.transmit);
        Assert.Equal("pause", App.Get<Image>("StartandEnd").sprite.name);
        App.Run("send testvoice eventtest2", "send Sence startInteraction");
        Assert.True(voice.isplay && voice.ISFiveInteraction);
        // Transmit is set only after a delay, so it is still false right away and true after 0.3
        // seconds.
        Assert.False(Sence.msence.transmit);
        App.Run("wait 0.3");
        Assert.True(Sence.msence.transmit);
        App.Run("send testvoice eventtest", "send testvoice eventtest2", "send Sence Anim_transmit");
        // Once set, transmit stays on through a later pair of events.
        Assert.True(Sence.msence.transmit);
    }

    [Fact]
    public void PauseHoldsPlaybackAndTheSliderSeeks()
    {
        HillStart();
        App.Run("wait 5", "send testvoice animatorstop");
        string label = App.Get<Text>("audioTimeText").text;
        float time = AnimationTime;
        App.Run("wait 1");
        Assert.Equal(label, App.Get<Text>("audioTimeText").text);
        Assert.Equal(time, AnimationTime, 0.001f);
        Assert.Equal("pause", App.Get<Image>("StartandEnd").sprite.name);
        // Setting the value fires the slider's onValueChanged listeners, which seek the playback.
        App.Get<Slider>("Slider").value = 0.5f;
        App.Run("wait 0.1");
        Assert.Equal(0.5f, AnimationTime, 0.001f);
        // Half of the 101 second clip is 50.5 seconds, shown as 00:50.
        Assert.Equal("00:50/01:41", App.Get<Text>("audioTimeText").text);
        App.Run("send testvoice animatorstop", "wait 2");
        Assert.Equal("00:52/01:41", App.Get<Text>("audioTimeText").text);
        // After 2 more seconds the label reads 00:52, and 2/101 ≈ 0.0198 moves the position past
        // 0.515.
        Assert.True(AnimationTime > 0.515f);
    }

    [Fact]
    public void LeavingGoesBackToTheMenuOrOnToTheChurch()
    {
        HillStart();
        App.Run("wait 0.2");
        var pos = GameObject.Find("Pos").transform;
        Assert.Same(GameObject.Find("ic").transform, pos.parent);
        // Pos hangs under ic and sits at ic's world position.
        Assert.Equal(GameObject.Find("ic").transform.position, pos.position);
        App.Run("send mTrigger mquit", "wait 0.1");
        Assert.Equal("Scene1", Host.Scene);
        App.Run("send pay ClickThree", "wait 0.1", "send Sence tiaozhuan", "wait 0.1");
        // From the menu, the hill demo can hand over to the church scene 001.
        Assert.Equal("001", Host.Scene);
    }

    [Fact]
    public void ShengchengPlacesTheMarkersAtTheHandle()
    {
        HillStart();
        App.Run("send testvoice shengcheng");
        Assert.Equal(0.685f, App.Get<Slider>("Slider").value);
        Assert.Equal(-115f, App.Get<RectTransform>("gam0").anchoredPosition.x, 0.01f);
        App.Run("send testvoice shengcheng");
        // A second call places the next marker, gam1, further along the slider.
        Assert.Equal(185f, App.Get<RectTransform>("gam1").anchoredPosition.x, 0.01f);
    }
}
