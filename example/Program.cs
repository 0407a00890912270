// Does the host's part that Unity would: builds the game's scene in code, wired as the Inspector would wire it, and steps frames.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Program
{
    public static void Main()
    {
        BuildScene();
        Engine.Step(0.1f);
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            switch (words[0])
            {
                case "key":
                    Input.held = Enum.Parse<KeyCode>(words[1]);
                    Engine.Step(0.1f);
                    Input.held = KeyCode.None;
                    Engine.Step(0.1f);
                    break;
                case "wait":
                    for (int i = (int)Math.Round(float.Parse(words[1]) * 10); i > 0 && !Application.quit; i--)
                    {
                        Engine.Step(0.1f);
                    }
                    break;
                case "net":
                    Application.internetReachability = words[1] == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
                    break;
                case "look":
                    Look();
                    break;
            }
        }
    }

    //屏幕上有什么，用文字表示
    static void Look()
    {
        foreach (GameObject obj in Engine.objects)
        {
            if (obj.activeInHierarchy)
            {
                string line = obj.name;
                for (Transform parent = obj.transform.parent; parent != null; parent = parent.parent)
                {
                    line = parent.gameObject.name + "/" + line;
                }
                Text text = obj.GetComponent<Text>();
                CanvasGroup group = obj.GetComponent<CanvasGroup>();
                Console.WriteLine(line + (text != null ? " \"" + text.text + "\"" : "") + (group != null ? " alpha " + group.alpha : ""));
            }
        }
    }

    static GameObject Add(string name, GameObject parent)
    {
        GameObject obj = new GameObject(name);
        obj.transform.SetParent(parent.transform, false);
        return obj;
    }

    //游戏的场景，管理器和面板在相机和 NetConnect 之前
    public static void BuildScene()
    {
        SceneManager.Register(0, BuildScene);
        Application.identifier = "com.ztssxs.puzzle";
        Screen.width = 1080;
        Screen.height = 1920;

        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<CanvasScaler>();
        UIGameManager manager = canvas.AddComponent<UIGameManager>();
        GameObject startImage = Add("StartImage", canvas);
        startImage.AddComponent<BasePanel>();
        GameObject title = Add("Title", startImage);
        title.AddComponent<Text>().text = "Title";
        title.AddComponent<LocalizationText>();
        manager.hintText = Add("HintText", canvas).AddComponent<Text>();
        manager.answerText = Add("AnswerText", canvas).AddComponent<Text>();
        GameObject ad2Panel = Add("Ad2Panel", canvas);
        ad2Panel.AddComponent<Ad2Panel>();
        Add("CloseBtn", Add("bg", ad2Panel)).AddComponent<Button>();
        GameObject reviewPanel = Add("ReviewPanel", canvas);
        reviewPanel.AddComponent<ReviewPanel>();
        GameObject bg = Add("bg", reviewPanel);
        Add("NoThanksBtn", bg).AddComponent<Button>();
        Add("ReviewBtn", bg).AddComponent<Button>();
        GameObject waitPanel = Add("WaitPanel", canvas);
        waitPanel.SetActive(false);
        GameObject notNet = Add("NotNet", canvas);
        notNet.SetActive(false);
        NetConnect netConnect = Add("NetConnect", canvas).AddComponent<NetConnect>();
        netConnect.startPos = Add("StartPos", canvas).transform;
        netConnect.endPos = Add("EndPos", canvas).transform;

        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<UICamera>();
        camera.AddComponent<AudioSource>();

        GameObject ad = new GameObject("AdManager");
        ad.AddComponent<AdmobInterface>().ttadManager = ad.AddComponent<TtadManager>();
        new GameObject("IAPManager").AddComponent<IAPManager>().waitPanel = waitPanel;
        new GameObject("Inter").AddComponent<Inter>().notNet = notNet;
        Test test = new GameObject("Test").AddComponent<Test>();
        test.jsonData = ScriptableObject.CreateInstance<JsonDataGrounp>();
        test.stageConfig = ScriptableObject.CreateInstance<StageDataGrounp>();
    }
}
