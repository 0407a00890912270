using System.Linq;
using UnityEngine;
using Xunit;

//广告：读安卓 activity 替身记录的调用
public partial class GameTests
{
    static void Press(KeyCode key, float seconds = 0.1f)
    {
        Input.held = key;
        Wait(seconds);
        Input.held = KeyCode.None;
        Engine.Step(0.1f);
    }

    [Fact]
    public void AdManagerInitsThenLoadsTheAds()
    {
        Engine.Step(0.1f);
        Assert.Equal("Init(YOUR_APP_ID, 0, YOUR_BANNER_600_500_ID, YOUR_BANNER_600_90_ID, YOUR_INTERACTION_ID, 0, YOUR_REWARD_VIDEO_ID, YOUR_REWARD_VIDEO_ID, 0, 0)", Assert.Single(AndroidJavaObject.calls));
        Wait(0.9f);
        Assert.Equal(new[] { "Init_Banner600_90()", "Init_Interaction()", "Init_VRewardVideo(AdManager)", "Init_Banner600_500(0, 0, 0, 200)" }, AndroidJavaObject.calls.Skip(1));
    }

    [Fact]
    public void BannerAndRectCallsReachTheActivity()
    {
        Engine.Step(0.1f);
        AndroidJavaObject.calls.Clear();
        AdmobInterface.instance.ShowBanner();
        AdmobInterface.instance.HideBanner();
        AdmobInterface.instance.ShowRect();
        AdmobInterface.instance.HiddenShowRect();
        AdmobInterface.instance.RemoveBanner();
        Assert.Equal(new[] { "Init_Banner600_90()", "CloseBanner600_90()", "Init_Banner600_500(0, 0, 0, 200)", "CloseBanner600_500_custom()", "CloseBanner600_90()" }, AndroidJavaObject.calls);
    }

    [Fact]
    public void InterstitialOnEveryEleventhCall()
    {
        Engine.Step(0.1f);
        AndroidJavaObject.calls.Clear();
        for (int i = 1; i <= 22; i++)
        {
            AdmobInterface.instance.ShowInterstitialIE();
            Assert.Equal(i / 11, AndroidJavaObject.calls.Count);
        }
        Assert.All(AndroidJavaObject.calls, call => Assert.Equal("Init_Interaction()", call));
    }

    [Fact]
    public void RewardRunsItsActionOnce()
    {
        Engine.Step(0.1f);
        int rewards = 0;
        AdmobInterface.instance.ShowRewardVideo(() => rewards++);
        TtadManager ttadManager = AdmobInterface.instance.ttadManager;
        ttadManager.ShowRewardADClick(() => rewards++);
        Assert.Equal("VRewardVideo()", AndroidJavaObject.calls.Last());
        Assert.Equal(1, rewards);
        ttadManager.TestBackCall();
        ttadManager.TestBackCall();
        Assert.Equal(2, rewards);
    }

    [Fact]
    public void SkipReloadsTheSceneAndKeepsTheAds()
    {
        Engine.Step(0.1f);
        AdmobInterface first = AdmobInterface.instance;
        GameObject canvas = GameObject.Find("Canvas");
        first.ttadManager.skip();
        AdmobInterface second = Engine.objects.Last(obj => obj.name == "AdManager").GetComponent<AdmobInterface>();
        Engine.Step(0.1f);
        Assert.True(canvas == null);
        Assert.True(second == null);
        Assert.Same(first, AdmobInterface.instance);
        Assert.True(UIGameManager._instance.panelList[PanelName.StartImage].IsShow);
        Assert.Single(AndroidJavaObject.calls, call => call.StartsWith("Init("));
    }

    [Fact]
    public void BackKeyAsksThenQuits()
    {
        Engine.Step(0.1f);
        Press(KeyCode.Escape);
        Assert.Contains("makeToast(再次按下返回退出!)", AndroidJavaObject.calls);
        Wait(1.5f);
        Press(KeyCode.Escape);
        Assert.False(Application.quit);
        Assert.Equal(2, AndroidJavaObject.calls.Count(call => call.StartsWith("makeToast")));
        Wait(1);
        Press(KeyCode.Escape);
        Assert.True(Application.quit);
    }

    [Fact]
    public void BackKeyHeldIsOnePress()
    {
        Engine.Step(0.1f);
        Press(KeyCode.Escape, 0.5f);
        Assert.False(Application.quit);
        Press(KeyCode.Escape);
        Assert.True(Application.quit);
    }
}
