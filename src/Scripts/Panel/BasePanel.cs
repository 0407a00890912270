/*
 * Shows or hides a panel through a CanvasGroup added in Start, changing alpha and raycast blocking
 * rather than active state. Show and Hide need Start to have run first.
 */
using UnityEngine;

public class BasePanel : MonoBehaviour {

    private CanvasGroup m_CanvasGroup;
    private bool isShow;                //是否显示
    public bool IsShow
    {
        get { return isShow; }
    }

    protected virtual void Start()
    {
        m_CanvasGroup = gameObject.AddComponent<CanvasGroup>();
    }

    public virtual void Show()
    {
        isShow = true;
        m_CanvasGroup.alpha = 1;
        m_CanvasGroup.blocksRaycasts = true;        //是否射线检测
    }
    public virtual void Hide()
    {
        isShow = false;
        m_CanvasGroup.alpha = 0;
        m_CanvasGroup.blocksRaycasts = false;
    }
}
