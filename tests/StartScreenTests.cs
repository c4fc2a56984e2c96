/*
 * The start screen is booted through Host with output discarded, to check that saves are reset and
 * written into folder on first boot and read back on the next, that a key save round-trips through
 * SaveSystem, and how the option, notice, start and exit buttons respond.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class StartScreenTests : GameTest
{
    [Fact]
    public void Boot_resets_missing_saves_then_reads_them_back()
    {
        // The first boot finds no saves, so it reports a reset and writes the three files checked
        // below.
        var host = new Host(TextWriter.Null);
        host.Wait(1);
        Assert.Equal("获取存档失败，已重置！", host.Text("读档文本"));
        foreach (var file in new[] { "game_Base.txt", "game_Setting128.txt", "game_Reward112.txt" })
            Assert.True(File.Exists(Path.Combine(folder, "game_SaveData", file)), file);

        // A second boot reads back the files written by the first.
        host = new Host(TextWriter.Null);
        host.Wait(1);
        Assert.Equal("读取存档成功（3/4)！", host.Text("读档文本"));
    }

    [Fact]
    public void Key_save_is_read_back_as_written()
    {
        // No key save exists before one is written.
        Assert.Null(SaveSystem.读取键位存档());
        SaveSystem.创建具体存档(new 存档类键位
        {
            手机键位 = new List<Vector2> { new Vector2(1.5f, -2) },
            手机按键缩放 = new List<float> { 0.8f },
            电脑按键 = new List<KeyCode> { KeyCode.F, KeyCode.Keypad3 },
        });
        var read = SaveSystem.读取键位存档();
        Assert.Equal(new Vector2(1.5f, -2), read.手机键位[0]);
        Assert.Equal(0.8f, read.手机按键缩放[0]);
        Assert.Equal(new List<KeyCode> { KeyCode.F, KeyCode.Keypad3 }, read.电脑按键);
    }

    [Fact]
    public void Start_screen_options_and_start()
    {
        var host = new Host(TextWriter.Null);
        host.Click("全屏按钮");
        Assert.Equal("全屏模式", host.Text("提示文本"));
        // The hint text clears itself after about two seconds.
        host.Wait(2.1f);
        Assert.Equal("", host.Text("提示文本"));
        var shown = new List<string>();
        // Each click moves on to the next quality, in this order.
        for (int i = 0; i < 3; i++) { host.Click("画质按钮"); shown.Add(host.Text("提示文本")); }
        Assert.Equal(new[] { "画质：800*480", "画质：1280*720", "画质：1920*1080" }, shown);

        host.Click("公告按钮");
        Assert.True(GameObject.Find("更新公告面板") != null);
        host.Click("返回按钮");
        Assert.True(GameObject.Find("更新公告面板") == null);

        host.Wait(1);
        // Clearing loads leaves only the scene loads caused by the start button.
        loads.Clear();
        host.Click("button");
        // A second click still yields a single load.
        host.Click("button");
        Assert.Equal("主界面加载中，请勿退出…", host.Text("读档文本"));
        host.Wait(0.5f);
        Assert.Equal(new[] { "主界面" }, loads);
        // A fresh Host is needed because the previous one has left the start screen.
        host = new Host(TextWriter.Null);

        host.Click("buttona");
        Assert.True(host.Quit);
    }
}
