using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using Xunit;

//通过示例的场景测试游戏
public partial class GameTests
{
    /// <summary>
    /// Game singletons and test doubles are static, so every test rebuilds from a clean engine and
    /// empty prefs. The en-US culture makes English the default language, and LAN reachability
    /// keeps the offline notice hidden unless a test changes it.
    /// </summary>
    public GameTests()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Program.BuildScene();
    }

    static void Wait(float seconds)
    {
        // Rounds rather than truncates, so 4.9 seconds is always 49 steps of 0.1 even if 4.9f * 10
        // lands just below 49.
        for (int i = (int)Math.Round(seconds * 10); i > 0; i--)
        {
            Engine.Step(0.1f);
        }
    }

    /// <summary>
    /// Paths are relative to the Canvas, for example "StartImage/Title".
    /// </summary>
    static GameObject Find(string path)
    {
        return GameObject.Find("Canvas").transform.Find(path).gameObject;
    }

    static void Tap(string path)
    {
        // Invokes the listeners directly; no pointer event or interactable check is involved.
        Find(path).GetComponent<Button>().onClick.Invoke();
    }

    [Fact]
    public void StartShowsTheStartImage()
    {
        // One step lets the scene's start-up code run before anything is read.
        Engine.Step(0.1f);
        BasePanel startImage = UIGameManager._instance.panelList[PanelName.StartImage];
        Assert.True(startImage.IsShow);
        Assert.Equal(1, startImage.GetComponent<CanvasGroup>().alpha);
        Assert.Equal(1080f / 640, GameObject.Find("Canvas").GetComponent<CanvasScaler>().scaleFactor);
        Assert.Same(GameObject.Find("Main Camera").GetComponent<AudioSource>(), UIGameManager._instance.audioSource);
        Assert.Equal("Brain Puzzle", Find("StartImage/Title").GetComponent<Text>().text);
        Test test = GameObject.Find("Test").GetComponent<Test>();
        Assert.Same(GameDataManager.Instance.jsonDataList, test.jsonData.jsonDataGrounp);
        Assert.Same(GameDataManager.Instance.stageConfig, Assert.Single(test.stageConfig.stageConfig));
    }

    [Fact]
    public void LandscapeTurnsThePanels()
    {
        Screen.width = 1920;
        Screen.height = 1080;
        Engine.Step(0.1f);
        Assert.Equal(90, Find("StartImage").transform.eulerAngles.z);
        // The factor stays 1080 / 640 = 1.6875 in both orientations, so it follows the 1080 side.
        Assert.Equal(1080f / 640, GameObject.Find("Canvas").GetComponent<CanvasScaler>().scaleFactor);
    }

    [Fact]
    public void SavedLanguageWinsOverTheSystems()
    {
        PlayerPrefs.SetString("Language", "Chinese");
        Engine.Step(0.1f);
        Assert.Equal("烧脑谜题", Find("StartImage/Title").GetComponent<Text>().text);
        // Prefs are not cleared here. The language is read on the first step, not when the scene
        // is built.
        Engine.Reset();
        Program.BuildScene();
        // A saved value with a ".txt" suffix still selects Russian.
        PlayerPrefs.SetString("Language", "Russian.txt");
        Engine.Step(0.1f);
        Assert.Equal("Головоломка", Find("StartImage/Title").GetComponent<Text>().text);
        Assert.Null(LocalizationManager.GetInstance.GetValue("Missing"));
    }

    [Fact]
    public void PurchaseRemovesAdsAndShowsHintAndAnswer()
    {
        Engine.Step(0.1f);
        IAPManager iap = GameObject.Find("IAPManager").GetComponent<IAPManager>();
        GameObject waitPanel = Find("WaitPanel");
        iap.ShowWaitPanel();
        Wait(3);
        // The second call restarts the 5 second timer, so the panel stays up until 8 seconds after
        // the first call.
        iap.ShowWaitPanel();
        Wait(4.9f);
        Assert.True(waitPanel.activeSelf);
        Wait(0.1f);
        Assert.False(waitPanel.activeSelf);
        iap.ShowWaitPanel();
        iap.OnPurchaseFailed(new Product(), PurchaseFailureReason.UserCancelled);
        Assert.False(waitPanel.activeSelf);

        UIGameManager._instance.OpenAnswer();
        Assert.Null(Find("AnswerText").GetComponent<Text>().text);
        // Selects section index 1 of the first stage in the first loaded data set.
        PlayerPrefs.SetInt(PersonData.CurrentSectionId, 1);
        iap.OnPurchaseRemove(new Product());
        Assert.Equal(1, PlayerPrefs.GetInt(PersonData.isBuy));
        SectionData section = GameDataManager.Instance.jsonDataList[0].stage[0].section[1];
        Assert.True(section.isHint);
        Assert.Equal(section.hint, Find("HintText").GetComponent<Text>().text);
        Assert.Equal(section.answer, Find("AnswerText").GetComponent<Text>().text);
    }

    [Fact]
    public void ReviewOpensTheStoreOnceAndPanelsClose()
    {
        Engine.Step(0.1f);
        GameObject review = Find("ReviewPanel");
        review.SetActive(true);
        Tap("ReviewPanel/bg/ReviewBtn");
        Assert.False(review.activeSelf);
        // Only the first tap opens the store; the second tap only closes the panel.
        Assert.Equal(1, PlayerPrefs.GetInt("isShow"));
        review.SetActive(true);
        Tap("ReviewPanel/bg/ReviewBtn");
        Assert.Equal("market://details?id=com.ztssxs.puzzle", Assert.Single(Application.openedURLs));
        review.SetActive(true);
        Tap("ReviewPanel/bg/NoThanksBtn");
        Assert.False(review.activeSelf);
        Find("Ad2Panel").SetActive(true);
        Tap("Ad2Panel/bg/CloseBtn");
        Assert.False(Find("Ad2Panel").activeSelf);
    }

    [Fact]
    public void OfflineNoticeShowsUnlessBought()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        Engine.Step(0.1f);
        Assert.True(Find("EndPos/NetConnect").activeSelf);
        GameObject notNet = Find("NotNet");
        // With the first step this is 9.9 seconds, so the notice appears only once 10 seconds have
        // passed.
        Wait(9.8f);
        Assert.False(notNet.activeSelf);
        Wait(0.1f);
        Assert.True(notNet.activeSelf);
        UIGameManager._instance.isBuy = 1;
        Wait(10);
        Assert.False(notNet.activeSelf);

        Engine.Reset();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Program.BuildScene();
        Engine.Step(0.1f);
        Assert.False(Find("StartPos/NetConnect").activeSelf);
    }
}
