/*
 * A ScriptableObject asset holding JsonData entries; Test points it at GameDataManager's list.
 */
using System.Collections.Generic;
using UnityEngine;


public class JsonDataGrounp : ScriptableObject
{
    [SerializeField]
    public List<JsonData> jsonDataGrounp;

}
