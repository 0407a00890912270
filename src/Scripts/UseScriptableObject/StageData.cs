/*
 * One stage: its id, name, illust string, sections and whether it is open.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class StageData
{
    public int stageId;
    public string stageName;
    public string illust;

    [SerializeField]
    public List<SectionData> section;

    public bool isStageOpen;
}
