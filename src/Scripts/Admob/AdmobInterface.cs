using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class AdmobInterface : MonoBehaviour
{
    public static AdmobInterface instance;
    /// <summary>
    /// Is Reward Video Availavble to show. Instantiate this action on game start to hide Reward Video UI 
    /// </summary>
    [Header("Action")]
    public bool IsRewardVideoAvailable = true;
    /// <summary>
    /// Is Banner Availavble to show. Instantiate this action on game start to hide Reward Video UI 
    /// </summary>
    public bool IsBannerAvailable;
    /// <summary>
    /// Is VideoAdsAvailable Availavble to show. Instantiate this action on game start to hide Reward Video UI 
    /// </summary>
    public bool IsVideoAdsAvailable = true;
    /// <summary>
    /// Is FullScreen Availavble to show. Instantiate this action on game start to hide full screen ads UI 
    /// </summary>
    public bool IsFullScreenAvailable = true;



    [HideInInspector]
    public Action OnCompletedRewardVideo;
    [HideInInspector]
    public Action OnFailedRewardVideo;

    /// <summary>
    /// Call OnCompletedFullScreen after ads full screen dissmissed
    /// </summary>
    [HideInInspector]
    public Action OnCompletedFullScreen;

    /// <summary>
    /// Banner postion enum.
    /// </summary>
    public enum BannerPosition
    {
        ABSOLUTE,
        TOP_LEFT,
        TOP_CENTER,
        TOP_RIGHT,
        MIDDLE_LEFT,
        MIDDLE_CENTER,
        MIDDLE_RIGHT,
        BOTTOM_LEFT,
        BOTTOM_CENTER,
        BOTTOM_RIGHT
    }

    /// <summary>
    /// banner id from AdMod Console
    /// </summary>
    public string bannerID;
    /// <summary>
    /// full screen ad id from AdMob Console
    /// </summary>
    public string fullID;
    /// <summary>
    /// reward video id from AdMob Console
    /// </summary>
    public string videoID;
    /// <summary>
    /// banner position on windows/ Android ABSOLUTE postion will let set postion By default it's show on top
    /// </summary>
    public BannerPosition bannerPosition;

    public TtadManager ttadManager;

    public int AdOnVideo = 0;

    public int AdOnFial = 0;

    private bool IsRemoveAds;

    private Coroutine maskCoroutine;

    private GameObject loadingMask;
    public GameObject LoadingMask { get { return loadingMask; } }



    bool isFinished;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);

        }
        else
        {

            if (instance != this)
            {
                Destroy(transform.gameObject);
            }
        }
    }

    public void RegisterEvent(Action OnCompleted, Action OnFailed)
    {
        OnCompletedRewardVideo = null;
        OnFailedRewardVideo = null;

        OnCompletedRewardVideo = OnCompleted;
        OnFailedRewardVideo = OnFailed;
    }

    public void RegisterEventFullScreen(Action OnCompleted, Action OnFailed)
    {
        OnCompletedFullScreen = OnCompleted;

    }



    /// <summary>
    ///  显示banner广告
    /// </summary>
    public void ShowBanner()
    {
        ttadManager.BannerBtnClick();
    }

    /// <summary>
    /// 隐藏banner广告
    /// </summary> 
    public void HideBanner()
    {
        ttadManager.BannerHidden();
    }

    public void ShowRect()
    {
        ttadManager.BannerBtnClickFK();
    }

    public void HiddenShowRect()
    {
        ttadManager.BannerHiddenFK();
    }


    /// <summary>
    /// 显示插屏广告
    /// </summary>
    public void ShowInterstitialIE()
    {
        if(AdOnFial>=10)
        {
            ttadManager.InteractionBtnClick();

            AdOnFial = 0;
        }
        else
        {
            AdOnFial++;
        }
        
    }

    /// <summary>
    /// 删除banner广告
    /// </summary>
    public void RemoveBanner()
    {
        ttadManager.BannerHidden();
    }

    public void onInterstitialEvent(string eventName, string msg)
    {
        print("onInterstitialEvent");
    }

  
    /// <summary>
    /// 显示视频广告
    /// </summary>
    /// <param name="mback">成功播放视频广告的回调</param>
    public void ShowRewardVideo(System.Action mback)
    {
        mback();
    }

    IEnumerator ShowMask()
    {
        yield return new WaitForSeconds(4);

    }

 
    void onRewardedVideoEvent(string eventName, string msg)
    {
    }
}
