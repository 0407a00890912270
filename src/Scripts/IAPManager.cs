/*
 * Shows a wait panel during purchases and hides it when a purchase callback arrives or after five
 * seconds. The ad-removal purchase also saves the bought flag and updates UIGameManager.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using UnityEngine.Purchasing.Extension;

public class IAPManager : MonoBehaviour
{
    public GameObject waitPanel;
    public int isBuy;

    public void ShowWaitPanel()
    {
        // Cancelling first restarts the timer, so repeated calls keep the panel up for five
        // seconds from the latest call.
        CancelInvoke("HideWaitPanel");
        waitPanel.SetActive(true);
        Invoke("HideWaitPanel", 5);
    }

    void  HideWaitPanel()
    {
        waitPanel.SetActive(false);
    }


    public void OnPurchaseComplete1(Product product)
    {
        HideWaitPanel();
    }

    public void OnPurchaseComplete2(Product product)
    {
        HideWaitPanel();
    }

    public void OnPurchaseComplete3(Product product)
    {
        HideWaitPanel();
    }

    public void OnPurchaseRemove(Product product)
    {
        //去除广告
        PlayerPrefs.SetInt(PersonData.isBuy, (int)1);
        // Mirrors the saved flag in the running UIGameManager, then opens its hint and answer
        // views.
        UIGameManager._instance.isBuy = 1;
        UIGameManager._instance.openHit = true;
        UIGameManager._instance.OpenHit();
        UIGameManager._instance.OpenAnswer();
        HideWaitPanel();
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        HideWaitPanel();
    }



}
