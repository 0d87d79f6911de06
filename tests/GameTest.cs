using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new install would: empty saved data in its own file, an empty scene and
/// the game's static state as a new process has it.
/// </summary>
public abstract class GameTest : IDisposable
{
    static readonly string prefsFile = Path.Combine(Path.GetTempPath(), "swordgame-tests-" + Environment.ProcessId + ".json");
    static readonly string shippedResources = Resources.root;

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefsFile);
        File.Delete(prefsFile);
        Resources.root = shippedResources;
        NewProcess();
    }

    public void Dispose()
    {
        Engine.Clear();
        File.Delete(prefsFile);
    }

    /// <summary>Forgets all that is in memory; saved data is read again from its file.</summary>
    protected static void NewProcess()
    {
        Engine.Clear();
        PlayerPrefs.Reload();
        foreach (FieldInfo field in typeof(GameDataSave).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            object value = field.GetValue(null);
            field.SetValue(null, value is Array ? Array.CreateInstance(field.FieldType.GetElementType(), ((Array)value).Length) : new List<int>());
        }
        GameSystemSetting.IsFirstTimeStartGame = true;
        GameSystemSetting.hasInitGamePerformance = false;
        GemInfoLoad.GemNumber = 0;
        PotionLoad.PotionNumber = 0;
        UIGenneratePlayer.HasGenneratePlayer = false;
        UIGenneratePlayer.player = null;
        UIGenneratePlayer.shader = null;
        MonoInstance<UI_Store>.instance = null;
        MonoInstance<UI_SevenDay>.instance = null;
        MonoInstance<UI_SevenDayAndLimitedBuy>.instance = null;
        GameSceneCtrl.sceneState = SceneState.ForUI;
        UISceneCtrl.loadInterface = UIInterface.GameLevel;
        BillingManager.instance = new BillingManager();
        SystemInfo.graphicsMemorySize = 512;
        SystemInfo.systemMemorySize = 1024;
        UnityEngine.Screen.height = 720;
        Input.touches = new Touch[0];
        InputPool.ClearPool();
        InputPoolUpdate.SetInputEnable(true);
    }

    /// <summary>The game's start: a new GameSystemSetting wakes.</summary>
    protected static void StartGame()
    {
        new GameObject("GameSystem").AddComponent<GameSystemSetting>();
    }

    /// <summary>Saves, then starts again as a new process would.</summary>
    protected static void Restart()
    {
        PlayerPrefs.Save();
        NewProcess();
        StartGame();
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.RunFrame();
        }
    }

    /// <summary>Runs the action and gives back what it printed.</summary>
    protected static string Logged(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    protected static T Add<T>(string name, Transform parent = null) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        return go.AddComponent<T>();
    }
}
