/*
 * On Start, finds the button at "bg/CloseBtn", wires it to hide the panel, then hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ad2Panel : MonoBehaviour {

    Button closeBtn;

	void Start () {
        closeBtn = transform.Find("bg/CloseBtn").GetComponent<Button>();
        closeBtn.onClick.AddListener(OnCloseBtn);
        gameObject.SetActive(false);
    }

    void OnCloseBtn()
    {
        gameObject.SetActive(false);
    }
}
