// Stand-in for Unity's engine API (UnityEngine): the player loop, the device and the player's storage, only what the game calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Text.Json;

namespace UnityEngine
{
    //Unity 的 player loop，只在这个替身里有
    public static class Engine
    {
        public static double time;
        public static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Coroutine> routines = new List<Coroutine>();

        public static void Step(float seconds)
        {
            foreach (MonoBehaviour behaviour in Active())
            {
                if (!behaviour.awake)
                {
                    behaviour.awake = true;
                    behaviour.Send("Awake");
                }
            }
            foreach (MonoBehaviour behaviour in Active())
            {
                if (behaviour.awake && !behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            }
            foreach (MonoBehaviour behaviour in Active())
            {
                if (behaviour.started)
                {
                    behaviour.Send("Update");
                }
            }
            Input.before = Input.held;
            time += seconds;
            foreach (Coroutine coroutine in routines.ToArray())
            {
                if (routines.Contains(coroutine) && coroutine.wakeAt <= time + 0.0001)
                {
                    coroutine.Next();
                }
            }
        }

        static IEnumerable<MonoBehaviour> Active()
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.destroyed && behaviour.gameObject.activeInHierarchy)
                {
                    yield return behaviour;
                }
            }
        }

        //测试用：清空场景和记录
        public static void Reset()
        {
            foreach (GameObject obj in objects.ToArray())
            {
                Object.Destroy(obj);
            }
            behaviours.Clear();
            routines.Clear();
            time = 0;
            Application.quit = false;
            Application.openedURLs.Clear();
            AndroidJavaObject.calls.Clear();
        }
    }

    public enum KeyCode
    {
        None,
        Escape,
    }

    public static class Input
    {
        //主机按住的键，按住到主机松开
        public static KeyCode held;
        internal static KeyCode before;

        //只在按下的那一帧为真
        public static bool GetKeyDown(KeyCode key)
        {
            return held == key && before != key;
        }
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }

    public enum SystemLanguage
    {
        Chinese,
        ChineseSimplified,
        English,
        Japanese,
        Russian,
        Unknown,
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork,
    }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        public static string identifier;
        //记录游戏要求的退出和打开的网址
        public static bool quit;
        public static List<string> openedURLs = new List<string>();

        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "zh": return SystemLanguage.Chinese;
                    case "ja": return SystemLanguage.Japanese;
                    case "ru": return SystemLanguage.Russian;
                    case "en": return SystemLanguage.English;
                }
                return SystemLanguage.Unknown;
            }
        }

        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }

        public static void Quit()
        {
            quit = true;
            Debug.Log("Application.Quit");
        }

        public static void OpenURL(string url)
        {
            openedURLs.Add(url);
            Debug.Log("Application.OpenURL " + url);
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            object value;
            return prefs.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static string GetString(string key)
        {
            object value;
            return prefs.TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }

        public static void DeleteAll()
        {
            prefs.Clear();
        }
    }

    public static class Resources
    {
        //Unity 的规则：名字不带扩展名，文件在构建旁的 Resources 里
        public static T Load<T>(string path) where T : Object
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            foreach (string file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
            {
                if (Path.GetFileNameWithoutExtension(file) == Path.GetFileName(path))
                {
                    return new TextAsset { name = path, text = File.ReadAllText(file) } as T;
                }
            }
            return null;
        }
    }

    public static class JsonUtility
    {
        static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class HideInInspector : Attribute
    {
    }

    public class Header : Attribute
    {
        public Header(string header)
        {
        }
    }
}
