/*
 * Loads a key-to-text table for one language and serves lookups from one lazily created instance.
 * Init picks the language from the saved "Language" preference, or else from the system language,
 * and fills the table from a Resources text asset. Read can merge more pairs from a
 * StreamingAssets file. Each line is split at '=' into key and value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Networking;

//本地化管理类
public class LocalizationManager
{
    //字典
    private Dictionary<string, string> dic = new Dictionary<string, string>();
    //本地化管理的单例
    private static LocalizationManager _instance;
    public static LocalizationManager GetInstance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new LocalizationManager();
            }
            return _instance;
        }
    }
    //四种语言的声明
    public const string chinese = "Chinese";
    public const string english = "English";
    private const string japanese = "Japanese.txt";
    public const string russian = "Russian.txt";
    //判断打开游戏时默认的语言
    public string language;
    /// <summary>
    /// Chinese and ChineseSimplified give "Chinese", Japanese and Russian give their ".txt" names,
    /// and every other language, ChineseTraditional included, gives "English".
    /// </summary>
    public static string GetLanguage()
    {
        if (Application.systemLanguage == SystemLanguage.Chinese)
        {
            return chinese;
        }
        else if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
        {
            return chinese;
        }
        else if (Application.systemLanguage == SystemLanguage.Japanese)
        {
            return japanese;
        }
        else if (Application.systemLanguage == SystemLanguage.Russian)
        {
            return russian;
        }
        else
        {
            return english;
        }
    }

    //初始化
    public void Init()
    {

        // Clearing makes a repeated Init replace the table rather than merge into it.
        dic.Clear();
        //根据此时使用的语言状态决定打开的文本框，如果是中文，就打开中文文本框，以此类推。
        if (string.IsNullOrEmpty(PlayerPrefs.GetString("Language")))
        {
            language = GetLanguage();

        }
        else
        {
            language = PlayerPrefs.GetString("Language");
        }
        //获取选取的语言
        string str = Resources.Load<TextAsset>(language.Replace(".txt", "")).text;

        string[] strArray = str.Split('\n');

        foreach (string str1 in strArray)
        {

            if (str1 != null)
            {
                //分割等号前后的字符串
                string[] strArray1 = str1.Split('=');
                // Lines without '=' are skipped, and the first line for a key wins. For "a=b=c",
                // only "b" is kept.
                if (strArray1.Length > 1 && !dic.ContainsKey(strArray1[0]))
                {
                    //储存一下选取的语言对应的文本框信息
                    dic.Add(strArray1[0], strArray1[1]);
                }
            }

        }

    }
    //得到对应的键值
    public string GetValue(string key)
    {

        // An unknown key yields null.
        if (!dic.ContainsKey(key))
        {
            return null;
        }
        string value = null;
        dic.TryGetValue(key, out value);
        return value;

    }
    //从txt文本中读取键值
    public IEnumerator Read()
    {

        // Uses language unchanged, so Init must set it first. Keys already in the table keep their
        // values.
        UnityWebRequest request = UnityWebRequest.Get(Application.streamingAssetsPath + "/" + language);

        yield return request.SendWebRequest();

        string str = request.downloadHandler.text;
        //分割键值对
        string[] strArray = str.Split('\n');

        foreach (string str1 in strArray)
        {

            if (str1 != null)
            {

                string[] strArray1 = str1.Split('=');
                if (strArray1.Length > 1 && strArray1[0] != null)
                {
                    if (!dic.ContainsKey(strArray1[0]))
                    {
                        dic.Add(strArray1[0], strArray1[1]);
                    }
                }

            }

        }

    }
}
