/*
 * Holds parsed game content in one lazily created shared instance. UpdateData parses each
 * non-empty JSON string into a new JsonData and appends it to jsonDataList, while UpdateStageNum
 * replaces stageConfig with its parse. Both return 1 on success and 0 for null or empty input.
 */
using System.Collections.Generic;
using UnityEngine;


public class GameDataManager


{
    private static GameDataManager m_instance;
    public static GameDataManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new GameDataManager();
            }
            return m_instance;
        }
    }

    [SerializeField]
    public List<JsonData> jsonDataList = new List<JsonData>();
    private JsonData jsonData = new JsonData();
    [SerializeField]
    public StageConfigData stageConfig;
    /// <summary>
    /// 更新Json
    /// </summary>
    /// <param name="json"></param>
    /// <returns></returns>
    public int UpdateData(string json)
    {
        if(string.IsNullOrEmpty(json))
        {
            return 0;
        }
        //解析Json存储数据
        jsonData = JsonUtility.FromJson<JsonData>(json);
        // Every successful call appends, so passing the same JSON twice leaves two entries.
        jsonDataList.Add(jsonData);
        return 1;
    }


    public int UpdateStageNum(string json)
    {
        if (string.IsNullOrEmpty(json))
        {
            return 0;
        }
        //解析Json存储数据
        stageConfig = JsonUtility.FromJson<StageConfigData>(json);
        return 1;
    }
}
