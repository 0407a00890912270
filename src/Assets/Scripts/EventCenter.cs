using System.Collections.Generic;
using System;

public enum EventType
{
    CHANGE_SCENE,
    ON_COMPLETE,
    ON_ERROR,
    ON_NEWSTAGE,
    ON_HOMESTAGE,
    ON_UNDOSTAGE,
    ON_HOMEPAIHANG,
}

public delegate void CallBack();
public delegate void CallBack<T>(T arg);


/// <summary>
/// Static event hub. Each EventType maps to one multicast delegate, and all listeners on a type
/// must share the exact delegate type, so CallBack&lt;int&gt; and CallBack&lt;long&gt; cannot be
/// mixed.
/// </summary>
public class EventCenter
{
    /// <summary>
    /// Static, so listeners outlive scene loads until they are removed explicitly.
    /// </summary>
    private static Dictionary<EventType, Delegate> m_MessageAction = new Dictionary<EventType, Delegate>();

    #region AddMesssageAction
    private static void OnListenerAdding(EventType eventType, Delegate callBack)
    {
        if (!m_MessageAction.ContainsKey(eventType))
        {
            // The null placeholder lets the cast and + below work, since null plus a delegate
            // yields that delegate.
            m_MessageAction.Add(eventType, null);
        }
        Delegate d = m_MessageAction[eventType];
        if (d != null && d.GetType() != callBack.GetType())
        {
            throw new Exception(string.Format("尝试为事件{0}添加不同类型委托,当前委托类型为{1},要添加的委托类型为{2}", eventType, d.GetType(), callBack.GetType()));
        }
    }

    public static void AddListener(EventType eventType, CallBack callBack)
    {
        OnListenerAdding(eventType, callBack);

        // Adding the same callback twice registers it twice, and it then fires twice per
        // broadcast.
        m_MessageAction[eventType] = (CallBack)m_MessageAction[eventType] + callBack;
    }

    public static void AddListener<T>(EventType eventType, CallBack<T> callBack)
    {
        OnListenerAdding(eventType, callBack);

        m_MessageAction[eventType] = (CallBack<T>)m_MessageAction[eventType] + callBack;
    }
    #endregion

    #region RemoveMessageAction
    //移除监听
    private static void OnListenerRemoving(EventType eventType, Delegate callBack)
    {
        if (m_MessageAction.ContainsKey(eventType))
        {
            Delegate d = m_MessageAction[eventType];
            if (d == null)
            {
                throw new Exception(string.Format("移除监听错误，事件{0}没有对应的委托", eventType));
            }
            else if (d.GetType() != callBack.GetType())
            {
                throw new Exception(string.Format("移除监听错误，尝试为事件{0}移除同类型的委托，当前事件类型为{1},要移除的类型为{2}", eventType, d.GetType(), callBack.GetType()));
            }
        }
        else
        {
            // Removing from an event that has no listeners throws instead of being ignored.
            throw new Exception(string.Format("移除监听错误，没有事件码{0}", eventType));
        }
    }
    /// <summary>
    /// 移除监听
    /// </summary>
    /// <param name="eventType">Event type.</param>
    /// <param name="callBack">Call back.</param>
    public static void RemoveListener(EventType eventType, CallBack callBack)
    {
        OnListenerRemoving(eventType, callBack);

        // Subtracting a callback that was never added leaves the chain unchanged.
        m_MessageAction[eventType] = (CallBack)m_MessageAction[eventType] - callBack;

        OnListenerRemoved(eventType);
    }



    public static void RemoveListener<T>(EventType eventType, CallBack<T> callBack)
    {
        OnListenerRemoving(eventType, callBack);

        m_MessageAction[eventType] = (CallBack<T>)m_MessageAction[eventType] - callBack;

        OnListenerRemoved(eventType);
    }
    #endregion
    #region BroadenMessage

    public static void BroadCast(EventType eventType)
    {
        Delegate d;
        // An event with no listeners is silently skipped.
        if (m_MessageAction.TryGetValue(eventType, out d))
        {
            CallBack callBack = d as CallBack;
            if (callBack != null)
            {
                callBack();
            }
            else
            {
                throw new Exception(string.Format("广播事件错误，事件{0}对应委托有不同类型", eventType));
            }
        }
    }


    public static void BroadCast<T>(EventType eventType, T arg)
    {
        Delegate d;
        if (m_MessageAction.TryGetValue(eventType, out d))
        {
            // T must match the listener type exactly; a broadcast with a different T throws below.
            CallBack<T> callBack = d as CallBack<T>;

            if (callBack != null)
            {
                // Listeners run in the order added, and one that throws stops the rest.
                callBack(arg);
            }
            else
            {
                throw new Exception(string.Format("广播事件错误，事件{0}对应委托有不同类型", eventType));
            }
        }

    }
    #endregion

    //移除监听
    private static void OnListenerRemoved(EventType eventType)
    {
        // Dropping the emptied entry lets the event later take a different delegate type.
        if (m_MessageAction[eventType] == null)
        {
            m_MessageAction.Remove(eventType);
        }
    }
}
