/*
 * One section of a stage: question, answer and hint texts, four integer answer_ fields, an
 * answer_image string and three state flags.
 */
using UnityEngine;

[System.Serializable]
public class SectionData
{
    public int sectionId;
    public string sectionName;
    public string question;
    public string answer;
    public string hint;
    public int answer_x;
    public int answer_y;
    public int answer_w;
    public int answer_h;
    public string answer_image;

    public bool isHint;
    public bool isSectionOpen;

    public bool isPrefect;
}
