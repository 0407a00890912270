/*
 * A ScriptableObject asset collecting StageConfigData entries; Test appends to it.
 */
using System.Collections.Generic;
using UnityEngine;


public class StageDataGrounp : ScriptableObject
{
    [SerializeField]
    public List<StageConfigData> stageConfig;
}
