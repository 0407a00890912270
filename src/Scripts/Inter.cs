/*
 * Every ten seconds, shows notNet while the device has no internet and isBuy is 0, and hides it
 * otherwise.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;


public class Inter : MonoBehaviour
{
    public GameObject notNet;
    void Start()
    {
        StartCoroutine(Refresh());
    }

    IEnumerator Refresh()
    {
        while (true)
        {
            // The wait comes before the check, so the first check happens ten seconds after Start.
            yield return new WaitForSeconds(10);

            if (Application.internetReachability == NetworkReachability.NotReachable && UIGameManager._instance.isBuy == 0)
            {
                if (!notNet.activeInHierarchy)
                {
                    notNet.SetActive(true);
                }
            }
            else
            {
                if (notNet.activeInHierarchy)
                {
                    notNet.SetActive(false);
                }
            }

        }
    }

}
