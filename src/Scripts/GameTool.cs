using System.IO;
using UnityEngine;

public class GameTool
{
    /// <summary>
    /// Save
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="path"></param>
    /// <param name="data"></param>
    public static void Save<T>(string path, T data)
    {
        if(!File.Exists(path))
        {
            // The stream from File.Create is disposed at once, because an open handle would make
            // WriteAllText fail. The directory must already exist.
            File.Create(path).Dispose();
        }
        //把所有数据转换成字符串
        string json = JsonUtility.ToJson(data);
        //把字符串写入到我的文件里面
        File.WriteAllText(path, json);
    }

    /// <summary>
    /// 获取数据
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="path"></param>
    /// <returns></returns>
    public static T GetData<T>(string path)
    {
        // Throws if the file is missing.
        return JsonUtility.FromJson<T>(File.ReadAllText(path));
    }
}
