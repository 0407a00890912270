/*
 * A serializable list of stages that GameDataManager.UpdateData fills from JSON.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class JsonData
{

    [SerializeField]
    public List<StageData> stage;

}
