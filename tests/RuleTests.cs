/*
 * Exercises the game's event center, level data parsing and save-load helper. The event facts
 * remove every listener they add, because the event center is static and so shared by every fact.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

//游戏的单例和替身是静态的：测试不并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RuleTests
{
    [Fact]
    public void EventCenterAddsBroadcastsAndRemovesListeners()
    {
        int calls = 0;
        string stage = null;
        CallBack callBack = () => calls++;
        CallBack<string> typed = arg => stage = arg;
        EventCenter.AddListener(EventType.ON_COMPLETE, callBack);
        EventCenter.AddListener(EventType.ON_ERROR, typed);
        EventCenter.BroadCast(EventType.ON_COMPLETE);
        EventCenter.BroadCast(EventType.ON_ERROR, "stage 1");
        EventCenter.RemoveListener(EventType.ON_COMPLETE, callBack);
        EventCenter.RemoveListener(EventType.ON_ERROR, typed);
        // Nothing is registered any more, so calls stays 1 and stage keeps "stage 1" rather than
        // "stage 2".
        EventCenter.BroadCast(EventType.ON_COMPLETE);
        EventCenter.BroadCast(EventType.ON_ERROR, "stage 2");
        Assert.Equal(1, calls);
        Assert.Equal("stage 1", stage);
    }

    [Fact]
    public void EventCenterThrowsOnAnotherTypeOrNoListener()
    {
        CallBack callBack = () => { };
        EventCenter.AddListener(EventType.ON_NEWSTAGE, callBack);
        // Once a key holds a parameterless callback, both an int listener and an int broadcast on
        // that key throw a plain Exception.
        Assert.Throws<Exception>(() => EventCenter.AddListener<int>(EventType.ON_NEWSTAGE, arg => { }));
        Assert.Throws<Exception>(() => EventCenter.BroadCast(EventType.ON_NEWSTAGE, 1));
        EventCenter.RemoveListener(EventType.ON_NEWSTAGE, callBack);
        // A second removal, with nothing registered, also throws.
        Assert.Throws<Exception>(() => EventCenter.RemoveListener(EventType.ON_NEWSTAGE, callBack));
    }

    [Fact]
    public void GameDataManagerParsesTheShippedLevels()
    {
        GameDataManager data = new GameDataManager();
        Assert.Equal(0, data.UpdateStageNum(""));
        Assert.Equal(1, data.UpdateStageNum(Resources.Load<TextAsset>("StageConfig").text));
        UseStageData stage = data.stageConfig.stage[0];
        // Paths are read in the order Cn, En, Ru, so index 1 below is the English file.
        foreach (string path in new[] { stage.CnStagePath, stage.EnStagePath, stage.RuStagePath })
        {
            Assert.Equal(1, data.UpdateData(Resources.Load<TextAsset>(path).text));
        }
        // Empty text returns 0 and is not counted, leaving three entries, one per language.
        Assert.Equal(0, data.UpdateData(""));
        Assert.Equal(3, data.jsonDataList.Count);
        Assert.All(data.jsonDataList, json => Assert.Equal(2, json.stage[0].section.Count));
        Assert.Equal("A piano", data.jsonDataList[1].stage[0].section[0].answer);
    }

    [Fact]
    public void GameToolSavesAndReadsBack()
    {
        // A random temp name keeps runs from clashing. The file is deleted before the asserts, so
        // it is removed even when one fails.
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        GameTool.Save(path, new SectionData { answer = "A towel", answer_w = 200 });
        SectionData section = GameTool.GetData<SectionData>(path);
        File.Delete(path);
        Assert.Equal("A towel", section.answer);
        Assert.Equal(200, section.answer_w);
    }
}
