using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public enum PanelName
{
    StartImage,
}

public class UIGameManager : MonoBehaviour
{
    public static UIGameManager _instance;

    public Dictionary<PanelName, BasePanel> panelList = new Dictionary<PanelName, BasePanel>();
    public AudioSource audioSource;
    public int isBuy;
    public int isShow;
    public bool openHit;

    public Text hintText;
    public Text answerText;

    void Awake()
    {
        _instance = this;
        isBuy = PlayerPrefs.GetInt(PersonData.isBuy);
        isShow = PlayerPrefs.GetInt("isShow");
        openHit = isBuy == 1;
        LocalizationManager.GetInstance.Init();
        StartCoroutine(LocalizationManager.GetInstance.Read());
        //关卡只加载一次
        if (GameDataManager.Instance.stageConfig == null)
        {
            GameDataManager.Instance.UpdateStageNum(Resources.Load<TextAsset>("StageConfig").text);
            foreach (UseStageData stage in GameDataManager.Instance.stageConfig.stage)
            {
                GameDataManager.Instance.UpdateData(Resources.Load<TextAsset>(GetStagePath(stage)).text);
            }
        }
        foreach (PanelName panelName in System.Enum.GetValues(typeof(PanelName)))
        {
            panelList[panelName] = transform.Find(panelName.ToString()).GetComponent<BasePanel>();
        }
    }

    string GetStagePath(UseStageData stage)
    {
        string language = LocalizationManager.GetInstance.language;
        if (language == LocalizationManager.chinese)
        {
            return stage.CnStagePath;
        }
        if (language == LocalizationManager.russian)
        {
            return stage.RuStagePath;
        }
        return stage.EnStagePath;
    }

    public void OpenPanel(PanelName panelName)
    {
        panelList[panelName].Show();
    }

    //当前的题
    SectionData CurrentSection()
    {
        JsonData jsonData = GameDataManager.Instance.jsonDataList[PlayerPrefs.GetInt(PersonData.CurrentJsonId)];
        return jsonData.stage[PlayerPrefs.GetInt(PersonData.CurrentStageId)].section[PlayerPrefs.GetInt(PersonData.CurrentSectionId)];
    }

    //显示提示
    public void OpenHit()
    {
        if (openHit)
        {
            SectionData section = CurrentSection();
            section.isHint = true;
            hintText.text = section.hint;
        }
    }

    //显示答案
    public void OpenAnswer()
    {
        if (isBuy == 1)
        {
            answerText.text = CurrentSection().answer;
        }
    }

    //去商店评论
    public void Comment()
    {
        Application.OpenURL("market://details?id=" + Application.identifier);
    }
}
