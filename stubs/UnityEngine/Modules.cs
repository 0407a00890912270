// Stand-in for Unity's engine API: UI, events, scenes, web requests, the Android bridge and Purchasing, only what the game calls.
// The Android activity of the ad SDK is not here: it records and prints each call and shows no ad.
// Purchasing is the billing stand-in: nothing in it reports a purchase as paid.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        //记录安卓 activity 收到的每个调用
        public static List<string> calls = new List<string>();

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new()
        {
            return new T();
        }

        public void Call(string methodName, params object[] args)
        {
            string call = methodName + "(" + string.Join(", ", args) + ")";
            calls.Add(call);
            Debug.Log("Android: " + call);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }

    public class CanvasScaler : Component
    {
        public float scaleFactor = 1;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction calls;

        public void AddListener(UnityAction call)
        {
            calls += call;
        }

        public void Invoke()
        {
            if (calls != null)
            {
                calls();
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static Dictionary<int, Action> scenes = new Dictionary<int, Action>();

        //主机登记它的场景
        public static void Register(int sceneBuildIndex, Action build)
        {
            scenes[sceneBuildIndex] = build;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (GameObject obj in Engine.objects.ToArray())
            {
                if (obj.transform.parent == null && !obj.kept)
                {
                    Object.Destroy(obj);
                }
            }
            scenes[sceneBuildIndex]();
        }
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        string url;
        public DownloadHandler downloadHandler = new DownloadHandler();

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest { url = uri };
        }

        //streamingAssetsPath 在这里是本地文件夹
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            downloadHandler.text = File.Exists(url) ? File.ReadAllText(url) : "";
            return new UnityWebRequestAsyncOperation();
        }
    }

    public class UnityWebRequestAsyncOperation
    {
    }

    public class DownloadHandler
    {
        public string text;
    }
}

namespace UnityEngine.Purchasing
{
    public class Product
    {
    }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable,
        UserCancelled,
        PaymentDeclined,
        Unknown,
    }
}

namespace UnityEngine.Purchasing.Security
{
    internal class Namespace
    {
    }
}

namespace UnityEngine.Purchasing.Extension
{
    internal class Namespace
    {
    }
}
