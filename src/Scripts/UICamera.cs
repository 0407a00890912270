/*
 * In Start, fits the Canvas scale factor to a 640 by 1136 reference and rotates panels for wide
 * screens. Then it hands its AudioSource to UIGameManager and opens StartImage.
 */
using UnityEngine;
using UnityEngine.UI;

public class UICamera : MonoBehaviour {

    public GameObject canvas;

    float screenHeight;
    float screenWidth;

    void Start () {

        canvas = GameObject.Find("Canvas");
        screenHeight = Screen.height;
        screenWidth = Screen.width;
        if (screenWidth > screenHeight)
        {
            ChangeDirection();
            //横屏
            ChangeScaleFactor(1136, 640);
        }
        else
        {
            //竖屏
            ChangeScaleFactor(640, 1136);
        }
        UIGameManager._instance.audioSource = transform.GetComponent<AudioSource> ();
        UIGameManager._instance.OpenPanel(PanelName.StartImage);
    }

    void Update () {
	}

    void ChangeDirection()
    {
        foreach (var item in UIGameManager._instance.panelList)
        {
            item.Value.transform.Rotate(new Vector3(0, 0, 90));
        }
    }

    void ChangeScaleFactor(int width,int height)
    {
        // Picks the ratio that fits both sides. For a 1080 by 1920 screen, 1920/1136 ≈ 1.690, but
        // 1.690 × 640 ≈ 1082 exceeds 1080, so 1080/640 = 1.6875 is used.
        float val = screenHeight / height;
        if (screenWidth < val * width)
        {
            val = screenWidth / width;
        }
        canvas.GetComponent<CanvasScaler>().scaleFactor = val;
    }

}
