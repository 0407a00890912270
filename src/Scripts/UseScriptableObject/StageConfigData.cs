/*
 * A stage count plus per-stage UseStageData, parsed by GameDataManager.UpdateStageNum.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class StageConfigData
{
    public int stageNum;
    [SerializeField]
    public List<UseStageData> stage;

}
