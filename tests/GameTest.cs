using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Every test runs the game on the one stand-in engine, so none runs in parallel.
[CollectionDefinition("engine", DisableParallelization = true)]
public class EngineCollection { }

/// <summary>
/// What every test shares: a save folder of its own, and the log lines, exceptions and scene loads
/// of its run.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
    protected readonly List<string> logs = new List<string>();
    protected readonly List<string> exceptions = new List<string>();
    protected readonly List<string> loads = new List<string>();

    protected GameTest()
    {
        Application.persistentDataPath = folder;
        Application.logMessageReceived += Logged;
        SceneManager.sceneLoaded += Loaded;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= Logged;
        SceneManager.sceneLoaded -= Loaded;
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
    }

    void Logged(string text, string stack, LogType type) { logs.Add(text); if (type == LogType.Exception) exceptions.Add(text + "\n" + stack); }
    void Loaded(Scene scene, LoadSceneMode mode) => loads.Add(scene.name);

    /// <summary>
    /// A fresh run from the start screen into the battle scene, with the line-up set on 全局管理脚本 as
    /// 选人界面 leaves it (the prefabs are taken once the start screen has built the pool).
    /// </summary>
    protected static Host Battle(string mode, Func<GameObject> own, Func<GameObject> enemy, Action<全局管理脚本> setUp = null, int frames = 2)
    {
        var host = new Host(TextWriter.Null);
        var global = 全局管理脚本.Instance;
        global.玩法模式 = mode;
        global.己方登场角色 = own();
        global.敌方登场角色 = enemy();
        setUp?.Invoke(global);
        SceneManager.LoadScene("通用战斗场景");
        host.Frames(frames);
        return host;
    }
}
