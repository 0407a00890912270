/*
 * Holds CnStagePath, EnStagePath and RuStagePath strings plus sectionNum for one stage.
 */
using UnityEngine;


[System.Serializable]
public class UseStageData
{
    public int stageId;
    public string CnStagePath;
    public string EnStagePath;
    public string RuStagePath;
    public int sectionNum;
}
