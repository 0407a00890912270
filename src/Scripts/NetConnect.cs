/*
 * On Awake, shows this object under endPos when offline with isBuy 0, otherwise hides it under
 * startPos.
 */
using UnityEngine;
using UnityEngine.UI;

public class NetConnect : MonoBehaviour {

    public Transform startPos;
    public Transform endPos;

    private void Awake()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable && UIGameManager._instance.isBuy == 0)
        {
            ShowNotNet();
        }
        else
        {
            ShowRecommend();
        }
    }

    public void ShowRecommend()
    {
        // Passing false keeps local position, rotation and scale relative to the new parent.
        transform.SetParent(startPos, false);
        gameObject.SetActive(false);
    }

    public void ShowNotNet()
    {
        transform.SetParent(endPos, false);
        gameObject.SetActive(true);
    }
}
