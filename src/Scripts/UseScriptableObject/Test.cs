/*
 * On Start, copies GameDataManager's loaded data into the two assets assigned in the inspector.
 */
using System.Collections.Generic;
using UnityEngine;


public class Test : MonoBehaviour {

    public JsonDataGrounp jsonData;
    public StageDataGrounp stageConfig;

	void Start () {
        Init();
    }

    public void Init()
    {
        JsonData();
        StageConfig();
    }

    public void JsonData()
    {
        List<JsonData> jsonDatas = GameDataManager.Instance.jsonDataList;
        // Assigns the same list, so later UpdateData calls also show up in the asset.
        jsonData.jsonDataGrounp = jsonDatas;
    }

    public void StageConfig()
    {
        // Appends on every call, so each Init adds another entry.
        stageConfig.stageConfig.Add(GameDataManager.Instance.stageConfig);
    }

}
