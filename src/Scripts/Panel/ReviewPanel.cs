/*
 * A review prompt that hides itself on Start; either button closes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReviewPanel : MonoBehaviour {

    Button noThanksBtn;
    Button reviewBtn;

    int num;

	void Start () {
        noThanksBtn = transform.Find("bg/NoThanksBtn").GetComponent<Button>();
        reviewBtn = transform.Find("bg/ReviewBtn").GetComponent<Button>();

        noThanksBtn.onClick.AddListener(OnNoThanksBtn);
        reviewBtn.onClick.AddListener(OnReviewBtn);

        gameObject.SetActive(false);
    }

    void OnNoThanksBtn()
    {
        gameObject.SetActive(false);
    }

    void OnReviewBtn()
    {
        // Comment runs only while isShow is 0. Setting it to 1 and saving it under the "isShow"
        // preference keeps later presses from calling Comment again.
        if(UIGameManager._instance.isShow == 0)
        {
            UIGameManager._instance.Comment();
            UIGameManager._instance.isShow = 1;
            PlayerPrefs.SetInt("isShow", UIGameManager._instance.isShow);
        }
        gameObject.SetActive(false);
    }

}
