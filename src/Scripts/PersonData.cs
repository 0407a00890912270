/*
 * Names the PlayerPrefs keys for progress ids, the bought flag and shown flags; IAPManager writes
 * isBuy. Every key except Over and First begins with the same prefix.
 */
using UnityEngine;

public class PersonData {

    public const string maxJsonId = "ZTSSXS10maxJsonId";
    public const string maxStageId = "ZTSSXS10maxStageId";
    public const string maxSectionId = "ZTSSXS10maxSectionId";

    public const string CurrentJsonId = "ZTSSXS10JsonId";
    public const string CurrentStageId = "ZTSSXS10StageId";
    public const string CurrentSectionId = "ZTSSXS10SectionId";

    public const string isBuy = "ZTSSXS10isBuy";
    public const string isShow = "ZTSSXS10isShow";
    public const string lastMaxStageId = "ZTSSXS10astMaxStageId";
    public const string lastMaxSectionId = "ZTSSXS10lastMaxSectionId";
    public const string Over = "Over";
    public const string First = "First";


}
