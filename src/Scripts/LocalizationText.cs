/*
 * In Start, treats the Text's current content as a key and replaces it with the localized value;
 * an unknown key assigns null.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizationText : MonoBehaviour
{

    void Start()
    {
        string text = GetComponent<Text>().text;
        //将读取到的文字传递给LocalizationManager的GetValue函数（）内的key，获取用于显示的字符串
        GetComponent<Text>().text = LocalizationManager.GetInstance.GetValue(text);

    }

}
