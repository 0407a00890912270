/*
 * Bridges the game to the Android activity through AndroidJavaObject calls that initialize and
 * show banners, interstitials, information ads and rewarded videos. Start fetches the current
 * activity, passes it the ad ids through Init, then schedules the loads. Every other call does
 * nothing until that has set jo. Update quits the app on two Escape presses within 1.5 seconds.
 * ShowRewardADClick stores a callback that TestBackCall runs once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using System;

public class TtadManager : MonoBehaviour
{
    private string appid = "YOUR_APP_ID";
    private string bannerId_600_500 = "YOUR_BANNER_600_500_ID";
    private string bannerId_600_90 = "YOUR_BANNER_600_90_ID";
    private string interaction_Id = "YOUR_INTERACTION_ID";
    private string information_Id = "0";
    private string reward_video_Id_H = "YOUR_REWARD_VIDEO_ID";
    private string reward_video_Id_V = "YOUR_REWARD_VIDEO_ID";
    private string fullScreen_video_Id_H = "0";
    private string fullScreen_video_Id_V = "0";
    private string Splash = "0";

    /// <summary>
    /// jo holds the current activity from Start; each ad method checks it for null first.
    /// </summary>
    private AndroidJavaClass jc = null;
    private AndroidJavaObject jo = null;

    /// <summary>
    /// Set by ShowRewardADClick and cleared once TestBackCall has invoked it.
    /// </summary>
    private Action backCall;

    /// <summary>
    /// Counts Escape presses; the Wait coroutine resets it to 0 after 1.5 seconds.
    /// </summary>
    private int escapeTimes = 0;

    private float scale;

    #region 方法
    public void Start()
    {
        // Uses a 1920-pixel reference height. A 1080-pixel screen gives 0.5625, so LoadBannerFK
        // passes (int)(200 × 0.5625) = 112.
        scale = (float)Screen.height / 1920;
        print(scale);
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
        jo.Call("Init", appid, Splash, bannerId_600_500, bannerId_600_90, interaction_Id, information_Id, reward_video_Id_H, reward_video_Id_V,
                fullScreen_video_Id_H, fullScreen_video_Id_V);

        // Invoke runs these after Init, in the order banner at 0.2 s, interaction at 0.5 s, reward
        // at 0.8 s, then the 600_500 banner at 1.0 s.
        Invoke("LoadBanner", 0.2F);
        Invoke("LoadInteraction", 0.5F);
        Invoke("LoadBannerFK", 1.0F);
        Invoke("LoadReward", 0.8F);

    }

    private void Update()
    {
        // The first press shows a toast. A second press before Wait resets the count raises
        // escapeTimes to 2 and quits.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (jo != null && escapeTimes == 0)
            {
                jo.Call("makeToast", "再次按下返回退出!");
            }
            escapeTimes++;
            // Each press starts another Wait, and each finished Wait sets the count back to 0.
            StartCoroutine("Wait");
            if (escapeTimes > 1)
            {
                StopCoroutine("Wait");
                Application.Quit();
            }
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1.5f);
        escapeTimes = 0;
    }

    IEnumerator Delay(Action action, float timer)
    {
        yield return new WaitForSeconds(timer);
        
        action();
    }

    #region Splash开屏
    public void ShowSplash()
    {
        if (jo != null)
        {
            jo.Call("Splash", gameObject.name);
            Debug.Log("Splash");
        }
    }

    //跳过开屏
    public void skip()
    {
        SceneManager.LoadScene(0);
    }

    #endregion

    #region Banner横幅
    //显示banner
    public void BannerBtnClick()
    {
        // Showing reuses LoadBanner, so it sends the same Init_Banner600_90 call.
        LoadBanner();
    }

    //加载banner
    public void LoadBanner()
    {
        if (jo != null)
        {
            jo.Call("Init_Banner600_90");
            Debug.Log("ad banner");
        }
    }
    //关闭banner
    public void BannerHidden()
    {
        if (jo != null)
        {
            jo.Call("CloseBanner600_90");
            Debug.Log("ad banner");
        }
    }

    //显示banner600_500
    public void BannerBtnClickFK()
    {
        LoadBannerFK();
    }

    //加载banner600_500
    public void LoadBannerFK()
    {
        if (jo != null)
        {
            // Only the fourth integer depends on the screen; the first three are always 0.
            jo.Call("Init_Banner600_500", 0, 0, 0, (int)(200 * scale));
            Debug.Log("ad banner");
        }
    }


    //关闭banner600_500
    public void BannerHiddenFK()
    {
        if (jo != null)
        {
            jo.Call("CloseBanner600_500_custom");
            Debug.Log("ad banner");
        }
    }
    #endregion

    #region Reward激励广告
    public void ShowRewardADClick(Action action)
    {
        if (jo != null)
        {
            jo.Call("VRewardVideo");
            Debug.Log("ad video");
            // The callback is stored only when jo exists; otherwise it is dropped and never
            // called.
            backCall = action;
        }
    }

    public void LoadReward()
    {
        if (jo != null)
        {
            // Passes this object's name to the activity along with the reward init call.
            jo.Call("Init_VRewardVideo", gameObject.name);
            Debug.Log("ad video");
        }
    }
    #endregion

    #region Interaction插屏横幅
    public void LoadInteraction()
    {
        if (jo != null)
        {
            jo.Call("Init_Interaction");
            Debug.Log("ad video");
        }
    }

    //显示插屏
    public void InteractionBtnClick()
    {
        // Showing reuses LoadInteraction and sends Init_Interaction again.
        LoadInteraction();
    }


    #endregion

    #region Information信息流横幅
    public void LoadInformation()
    {
        if (jo != null)
        {
            jo.Call("Init_FkInformation");
            Debug.Log("ad inter");
        }
    }

    public void ShowInformation2()
    {
        if (jo != null)
        {
            jo.Call("OkFKInformation_custom");
            Debug.Log("ad inter");
        }
    }

    public void HideInformation2()
    {
        if (jo != null)
        {
            jo.Call("CloseFkInformation_custom");
            Debug.Log("ad inter");
        }
    }

    public void inInformation()
    {
        if (jo != null)
        {
            jo.Call("OkFKInformation");
            Debug.Log("ad inter");
        }
    }

    public void InfoHidden()
    {
        if (jo != null)
        {
            jo.Call("CloseFkInformation");
            Debug.Log("ad inter");
        }
    }
    #endregion

    public void TestBackCall()
    {
        // Clearing after the call keeps one stored callback from running twice.
        if (backCall != null)
        {
            backCall();
            backCall = null;
        }
    }

    #endregion

}
