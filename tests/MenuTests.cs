/*
 * Plays the menus as a player would and checks the result. Each run starts with a fresh Host,
 * buttons are clicked by object name, and the test then checks shown texts, 全局管理脚本 fields, the
 * play save and which scenes loaded. GameTest records every log line and scene load, and most
 * tests end by asserting that no exception was logged. A second Host created mid-test stands for a
 * restart and shows what the test's own save folder gives back. Scene changes are only queued by
 * SceneManager and run after a frame, so clicks that change scene are followed by a wait.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Belongs to the engine collection, so these tests never run alongside other engine tests.
/// </summary>
[Collection("engine")]
public class MenuTests : GameTest
{
    /// <summary>Clicks a button that loads a scene and waits for the scene's scripts to start.</summary>
    static void Open(Host host, string button)
    {
        host.Click(button);
        // The queued load runs only after the frame ends, so without this wait the old scene's
        // objects would still be found.
        host.Wait(0.1f);
    }

    /// <summary>A run from the start screen into the main menu.</summary>
    static Host 主界面()
    {
        // Each call makes a new Host, so a second call within a test is a restart on the same save
        // folder.
        var host = new Host(TextWriter.Null);
        host.Wait(1);
        host.Click("button");
        host.Wait(0.5f);
        return host;
    }

    /// <summary>
    /// Uses every log line as the failure message, so a missing battle load shows what was logged
    /// instead.
    /// </summary>
    void AssertBattleLoaded() => Assert.True(loads.Contains("通用战斗场景"), string.Join("\n", logs));

    /// <summary>
    /// Read anew on each access, so after a restart it returns whatever instance 存档读档脚本 holds at
    /// that point.
    /// </summary>
    static 存档类玩法 玩法 => 存档读档脚本.存档实例玩法;

    // ---- 选人界面 ----

    [Fact]
    public void Line_up_for_both_sides_then_the_battle_loads()
    {
        var host = 主界面();
        Open(host, "演练模式按钮");
        host.Click("确认按钮");
        // Confirming with nobody placed is refused with the shortage message.
        Assert.Equal("上阵人数不足！", host.Text("报错提示文本"));

        var 忍者 = 预制体池.Instance.忍者池.角色信息;
        // Buttons named by a number are the entries of the current page. 切页按钮组1 and 2 switch to
        // the scroll and summon pages, as Pick spells out.
        host.Click("2");
        host.Click("切页按钮组1");
        host.Click("0");
        host.Click("切页按钮组2");
        host.Click("0");
        host.Click("切页按钮组4");   // the enemy side
        host.Click("5");
        Assert.Equal(忍者[全局管理脚本.Instance.己方阵容[0]].展示名称, host.Text("角色名文本0"));
        Assert.Equal(忍者[全局管理脚本.Instance.敌方阵容[0]].展示名称, host.Text("角色名文本1"));
        Assert.NotEqual(host.Text("角色名文本0"), host.Text("角色名文本1"));
        host.Click("确认按钮");
        Assert.Equal("上阵人数不足！", host.Text("报错提示文本"));   // the enemy has no scroll or summon yet

        host.Click("切页按钮组1");
        host.Click("3");
        host.Click("切页按钮组2");
        host.Click("3");
        host.Click("确认按钮");
        Assert.Equal("战斗即将开始！", host.Text("报错提示文本"));
        // The enemy line-up has nine slots, and only slots 0, 3 and 6 are filled: fighter, scroll
        // and summon. The squad test reads the same layout.
        Assert.Equal(new[] { true, false, false, true, false, false, true, false, false }, 全局管理脚本.Instance.敌方阵容.Select(i => i != -1));
        host.Wait(2.4f);
        // 2.4 s in, no failed load of the battle scene has been logged. 0.2 s later, the battle
        // scene has loaded.
        Assert.DoesNotContain(logs, l => l.StartsWith("Scene '通用战斗场景'"));
        host.Wait(0.2f);
        AssertBattleLoaded();
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Squad_needs_all_nine_and_one_player_is_only_told_in_the_log()
    {
        var host = 主界面();
        Open(host, "小队对战按钮");
        host.Click("己方已选按钮组9");   // full random for our side only
        Assert.DoesNotContain(-1, 全局管理脚本.Instance.己方阵容);
        host.Click("确认按钮");
        // The enemy side is still empty, so the full-squad check fails.
        Assert.Equal("上阵人数不足！", host.Text("报错提示文本"));

        Open(host, "退出按钮");
        Assert.Equal("主界面", SceneManager.GetActiveScene().name);
        Assert.All(全局管理脚本.Instance.己方阵容, i => Assert.Equal(0, i));   // 忍术对战 leaves 0 in every slot

        Open(host, "无尽试炼按钮");   // hidden without a second player
        Assert.Null(GameObject.Find("切页按钮组4"));
        // Empties slot 1 directly so that the line-up is short.
        全局管理脚本.Instance.己方阵容[1] = -1;
        host.Click("确认按钮");
        // In this mode the shortage is not shown on screen. It appears only in the log, with two
        // exclamation marks, and no loading scene follows.
        Assert.Equal("", host.Text("报错提示文本"));
        Assert.Contains("上阵人数不足！！", logs);
        host.Wait(3);
        Assert.DoesNotContain("战斗加载场景", loads);
    }

    // ---- 战斗加载场景 ----

    [Fact]
    public void Loading_screen_shows_both_line_ups_then_starts_the_battle()
    {
        var host = 主界面();
        Open(host, "单人对战按钮");
        host.Click("己方已选按钮组9");
        host.Click("敌方已选按钮组9");
        host.Click("确认按钮");
        host.Wait(2.6f);
        Assert.Equal("战斗加载场景", SceneManager.GetActiveScene().name);
        var 忍者 = 预制体池.Instance.忍者池.角色信息;
        // The loading screen turns every letter n of a display name into a line break, so the
        // expected text is built the same way.
        Assert.Equal(忍者[全局管理脚本.Instance.己方阵容[0]].展示名称.Replace("n", "\n"), host.Text("角色名文本0"));
        Assert.Equal(忍者[全局管理脚本.Instance.敌方阵容[0]].展示名称.Replace("n", "\n"), host.Text("角色名文本1"));
        Assert.Equal("1", host.Text("小队出场序号文本0"));
        Assert.Null(GameObject.Find("无尽试炼面板"));
        host.Wait(3.6f);
        // The extra 3.6 s lets the loading screen log 开始战斗! and load the battle.
        Assert.Contains("开始战斗!", logs);
        AssertBattleLoaded();
        // Each exception is cut to 400 characters to keep the failure message short.
        Assert.True(exceptions.Count == 0, string.Join("\n", exceptions.Select(e => e.Substring(0, Math.Min(400, e.Length)))));
    }

    /// <summary>From the main menu into the endless trial's loading screen with a random squad.</summary>
    static Host 无尽试炼(Host host)
    {
        Open(host, "无尽试炼按钮");
        host.Click("己方已选按钮组9");
        host.Click("确认按钮");
        host.Wait(2.6f);
        return host;
    }

    [Fact]
    public void Endless_floor_offers_three_blessings_and_the_choice_is_kept()
    {
        var host = 无尽试炼(主界面());
        Assert.Equal("下一层：第1层。请选择一个小祝福！", host.Text("描述文本列表3"));
        var 加载 = UnityEngine.Object.FindObjectOfType<战斗加载场景脚本>();
        // 当前宝箱效果序号[1] is the pool index behind chest 1, and 名称文本列表1 must show that blessing's
        // name.
        int 选中 = 加载.当前宝箱效果序号[1];
        Assert.Equal(加载.小祝福池.选项信息[选中].祝福名称, host.Text("名称文本列表1"));

        host.Click("按钮列表3");   // reroll with no coins
        Assert.Equal("金币不足！", host.Text("描述文本列表3"));
        host.Click("无尽试炼双倍按钮");
        Assert.Equal("金币不足！", host.Text("描述文本列表3"));
        // Neither refused button changed chest 1's blessing.
        Assert.Equal(选中, 加载.当前宝箱效果序号[1]);

        // Picking chest 1 records one blessing at its pool index and sets 无尽是否再战. The second click
        // adds nothing, so the sum stays 1.
        host.Click("按钮列表1");
        host.Click("按钮列表2");   // a second pick is ignored
        Assert.Equal(1, 玩法.无尽试炼小祝福.Sum());
        Assert.Equal(1, 玩法.无尽试炼小祝福[选中]);
        Assert.True(玩法.无尽是否再战);
        host.Wait(0.7f);
        Assert.Null(GameObject.Find("无尽试炼面板"));
        Assert.NotEqual("", host.Text("角色名文本0"));

        // The game's next save (a revive in battle) writes the play save; a restart reads it back
        // and goes straight to the battle for the same floor.
        存档读档脚本.保存存档("基本");
        // After the restart the blessing is still there, and the screen goes to battle without
        // chests because 无尽是否再战 was saved as true.
        host = 无尽试炼(主界面());
        Assert.Equal(1, 玩法.无尽试炼小祝福[选中]);
        Assert.Equal("战斗即将开始 ！", host.Text("描述文本列表3"));
        Assert.Equal("", host.Text("名称文本列表0"));   // no chests
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Endless_reroll_costs_two_coins_and_skip_takes_nothing()
    {
        var host = 主界面();
        // Five coins are written with the 基本 save before entering, so the trial's screen shows 5.
        全局管理脚本.Instance.金币数量 = 5;
        存档读档脚本.保存存档("基本");
        无尽试炼(host);
        Assert.Equal("5", host.Text("金币数量文本"));
        host.Click("按钮列表3");
        host.Click("按钮列表3");   // ignored while the cards shuffle
        host.Click("按钮列表0");   // so is a chest
        host.Wait(0.6f);
        // Each reroll costs two coins. 5 becomes 3 here and 1 after the next, and a third reroll
        // with 1 coin left is refused.
        Assert.Equal("刷新成功！", host.Text("描述文本列表3"));
        Assert.Equal("3", host.Text("金币数量文本"));
        // A reroll clears 无尽是否再战, and skipping sets it again without taking any blessing.
        Assert.False(玩法.无尽是否再战);
        host.Click("按钮列表3");
        host.Wait(0.6f);
        Assert.Equal("1", host.Text("金币数量文本"));
        host.Click("按钮列表3");
        Assert.Equal("金币不足！", host.Text("描述文本列表3"));

        host.Click("无尽试炼跳过按钮");
        Assert.True(玩法.无尽是否再战);
        Assert.Equal(0, 玩法.无尽试炼小祝福.Sum());
        host.Wait(0.7f);
        Assert.Null(GameObject.Find("无尽试炼面板"));

        host = 主界面();
        host.Wait(0.1f);
        Assert.Equal("1", host.Text("金币数量文本"));   // the coins spent were saved
        Assert.False(玩法.无尽是否再战);                // the skip came after the last save
        Assert.Empty(exceptions);
    }

    // ---- 主界面 panels ----

    [Fact]
    public void Remapped_key_is_kept_across_a_restart()
    {
        var host = 主界面();
        host.Click("按键修改按钮");
        host.Click("电脑按键按钮");
        Assert.Equal("J", host.Text("普攻键位"));
        Assert.Equal("1P玩家", host.Text("玩家文本"));
        host.Click("普攻键");
        // Clicking a slot and then pressing a key binds that key. The slot is released after one
        // key, so G changes nothing.
        host.Key(KeyCode.H, 1);
        Assert.Equal("H", host.Text("普攻键位"));
        host.Key(KeyCode.G, 1);   // no slot chosen any more
        Assert.Equal("H", host.Text("普攻键位"));

        host.Click("切换玩家按钮");
        Assert.Equal("2P玩家", host.Text("玩家文本"));
        Assert.Equal("Keypad1", host.Text("普攻键位"));
        host.Click("一技能键");
        host.Click("一技能键");   // a second click lets go of the slot
        // The second click released the slot, so F is not bound and Keypad4 stays.
        host.Key(KeyCode.F, 1);
        Assert.Equal("Keypad4", host.Text("一技能键位"));
        host.Click("电脑保存按钮");
        // 按键已修改 is not logged on saving. It appears only after the restart below.
        Assert.DoesNotContain("按键已修改", logs);

        host = new Host(TextWriter.Null);
        Assert.Contains("按键已修改", logs);
        // Slot 0 holds 1P's 普攻 and slot 10 holds 2P's 一技能, as these asserts read them.
        Assert.Equal(KeyCode.H, 全局管理脚本.Instance.电脑按键[0]);
        Assert.Equal(KeyCode.Keypad4, 全局管理脚本.Instance.电脑按键[10]);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Gallery_shows_an_entry_and_its_tabs_switch_pools()
    {
        var host = 主界面();
        host.Click("图鉴按钮");
        var 池 = 预制体池.Instance;
        host.Click("2");
        // The intro shows the entry's 图标名称, and the skill text appends 的技能 to it.
        Assert.Equal(池.忍者池.角色信息[2].图标名称, host.Text("角色介绍文本"));
        Assert.Equal(池.忍者池.角色信息[2].图标名称 + "的技能", host.Text("技能介绍文本"));
        int 忍者数 = UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Button>().Count(b => b.name == "按钮");

        host.Click("切页按钮组1");
        host.Click("0");
        Assert.Equal(池.秘卷池.角色信息[0].图标名称, host.Text("角色介绍文本"));
        // Each pool page shows one button fewer than the pool has entries, for both the ninja and
        // the scroll pool.
        Assert.Equal(池.秘卷池.角色信息.Length - 1, UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Button>().Count(b => b.name == "按钮"));
        Assert.Equal(池.忍者池.角色信息.Length - 1, 忍者数);
        host.Click("切页按钮组2");
        host.Click("4");
        Assert.Equal(池.通灵池.角色信息[4].图标名称 + "的技能", host.Text("技能介绍文本"));

        Open(host, "退出按钮");
        Assert.Null(GameObject.Find("图鉴面板"));
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Strong_challenge_picks_a_challenger_in_the_carousel_and_fights_it()
    {
        var host = 主界面();
        host.Click("强者挑战按钮");
        // The carousel has two pages. 上翻页按钮 does nothing on the first page and 下翻页按钮 stops at the
        // last.
        Assert.Equal("1/2", host.Text("页数显示文本"));
        host.Click("上翻页按钮");   // no page before the first
        Assert.Equal("1/2", host.Text("页数显示文本"));
        host.Click("1");
        Assert.Equal("白面具：强者挑战的对手", host.Text("描述文本"));
        host.Click("下翻页按钮");
        host.Click("下翻页按钮");   // no page after the last
        Assert.Equal("2/2", host.Text("页数显示文本"));
        host.Click("2");
        Assert.Equal("鬼鲛", host.Text("名称文本"));
        host.Click("背景板按钮");
        // Clicking the background clears the choice and brings back the prompt.
        Assert.Equal("请选择想挑战的强者！", host.Text("名称文本"));

        Open(host, "确认按钮");
        Assert.Equal("选人界面", SceneManager.GetActiveScene().name);
        // The chosen challenger is kept in 强者挑战目标 across the scene change.
        Assert.Equal("鬼鲛", 全局管理脚本.Instance.强者挑战目标);
        host.Click("己方已选按钮组9");
        host.Click("确认按钮");
        host.Wait(6);
        var 鬼鲛 = 全局管理脚本.Instance.敌方角色实例;
        Assert.IsType<鬼鲛>(鬼鲛);
        // The challenger fights with scroll entry 4 and summon entry 5 of the pools bound to it.
        Assert.Equal((预制体池.Instance.秘卷池.角色信息[4].图标名称, 预制体池.Instance.通灵池.角色信息[5].图标名称), (鬼鲛.绑定秘卷, 鬼鲛.绑定通灵));
        Assert.True(exceptions.Count == 0, exceptions.FirstOrDefault());
    }

    /// <summary>Clicks the line-up icon of the entry named <paramref name="name"/> on page <paramref name="page"/> (0 fighters, 1 scrolls, 2 summons).</summary>
    static void Pick(Host host, int page, string name)
    {
        host.Click("切页按钮组" + page);
        var 选人 = UnityEngine.Object.FindObjectOfType<选人界面脚本>();
        var 池 = new[] { 预制体池.Instance.忍者池, 预制体池.Instance.秘卷池, 预制体池.Instance.通灵池 }[page].角色信息;
        var 可选 = new[] { 选人.可选忍者池, 选人.可选秘卷池, 选人.可选通灵池 }[page];
        // The selection screen's list holds pool indexes in button order. The position of the
        // named entry's pool index is therefore the button's name.
        host.Click(可选.IndexOf(Array.FindIndex(池, e => e.图标名称 == name)).ToString());
    }

    [Fact]
    public void Line_up_scrolls_and_summons_are_bound_to_the_fighters_in_battle()
    {
        var host = 主界面();
        Open(host, "演练模式按钮");
        foreach (var (page, name) in new[] { (0, "三船"), (1, "影分身"), (2, "蛤蟆仙人") }) Pick(host, page, name);
        host.Click("切页按钮组4");
        foreach (var (page, name) in new[] { (0, "纲手"), (1, "怒"), (2, "熊猫") }) Pick(host, page, name);
        host.Click("确认按钮");
        host.Wait(2.7f);
        var (三船, 纲手) = (全局管理脚本.Instance.己方角色实例, 全局管理脚本.Instance.敌方角色实例);
        // Each side's picks are bound, by name, to that side's fighter.
        Assert.Equal(("影分身", "蛤蟆仙人", "怒", "熊猫"), (三船.绑定秘卷, 三船.绑定通灵, 纲手.绑定秘卷, 纲手.绑定通灵));

        float 伤害加成 = 纲手.伤害加成;
        // Keypad3, a 2P key, raises 纲手's 伤害加成 within half a second.
        host.Key(KeyCode.Keypad3, 1);
        host.Wait(0.5f);
        Assert.True(纲手.伤害加成 > 伤害加成);
        host.Key(KeyCode.L, 1);
        host.Wait(0.3f);
        // L casts 三船's scroll: its cooldown text reads 20, and a fighter controlled as 影分身
        // appears.
        Assert.Equal("20", host.Text("己方秘卷冷却文本"));
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<Character>(), c => c.角色控制方 == "影分身");
        host.Wait(1);
        // 纲手 is placed four units ahead before Alpha7. A second later she has lost HP.
        纲手.底座位置.position = 三船.底座位置.position + new Vector3(4, 0, 0);
        host.Key(KeyCode.Alpha7, 1);
        host.Wait(1);
        Assert.True(纲手.当前血量 < 纲手.总血量);
        host.Wait(1);
        float 冷却 = 三船.秘卷冷却计时;
        host.Key(KeyCode.L, 1);   // still cooling down
        Assert.Equal("无", 三船.攻击状态);
        Assert.True(三船.秘卷冷却计时 <= 冷却);   // not set again
        Assert.Empty(exceptions);
    }

    /// <summary>A mode button, a full random line-up for both sides, then through the loading screen into battle.</summary>
    static void 随机双方进战斗(Host host, string button)
    {
        Open(host, button);
        host.Click("己方已选按钮组9");
        host.Click("敌方已选按钮组9");
        host.Click("确认按钮");
        // Six seconds cover the confirm delay and the whole loading screen.
        host.Wait(6);
    }

    [Fact]
    public void Squad_battle_plays_three_rounds_through_the_loading_screen()
    {
        // Seeds Random with 1 so the random line-ups, and with them the fighters checked each
        // round, repeat.
        UnityEngine.Random.InitState(1);
        var host = 主界面();
        随机双方进战斗(host, "小队对战按钮");
        var 全局 = 全局管理脚本.Instance;
        for (int 回合 = 0; 回合 < 3; 回合++)
        {
            var 敌方 = 全局.敌方角色实例;
            // Each round's enemy comes from slot 回合 of the line-up, with its scroll in slot 回合 + 3
            // and its summon in slot 回合 + 6. The instance name is the prefab name plus (Clone).
            Assert.Equal(预制体池.Instance.忍者池.角色信息[全局.敌方阵容[回合]].图标绑定对象.name, 敌方.底座位置.name.Replace("(Clone)", ""));
            Assert.Equal(预制体池.Instance.秘卷池.角色信息[全局.敌方阵容[回合 + 3]].图标名称, 敌方.绑定秘卷);
            Assert.Equal(预制体池.Instance.通灵池.角色信息[全局.敌方阵容[回合 + 6]].图标名称, 敌方.绑定通灵);
            // The loss cross 战败红叉2 is shown from the second round on.
            Assert.Equal(回合 > 0, GameObject.Find("战败红叉2") != null);
            敌方.当前血量 = 0;
            // Zero HP ends the round. 2.1 s later the loading screen follows, except after the
            // third round.
            host.Wait(2.1f);
            if (回合 == 2) break;
            Assert.Equal("战斗加载场景", SceneManager.GetActiveScene().name);
            // The enemy's order text reads 回合 + 2, for example 2 after the first round, while ours
            // stays at 1.
            Assert.Equal((回合 + 2).ToString(), host.Text("小队出场序号文本1"));
            Assert.Equal("1", host.Text("小队出场序号文本0"));
            host.Wait(3.5f);
        }
        Assert.Equal("通用战斗场景", SceneManager.GetActiveScene().name);
        // After the third round the battle scene stays and shows the end panel.
        Assert.True(GameObject.Find("战斗结束面板") != null);
        Assert.True(exceptions.Count == 0, exceptions.FirstOrDefault());
    }

    [Fact]
    public void Ninja_war_picks_both_sides_and_reaches_its_battle()
    {
        var host = 主界面();
        随机双方进战斗(host, "忍界大战按钮");
        Assert.Equal("通用战斗场景", SceneManager.GetActiveScene().name);
        Assert.NotNull(全局管理脚本.Instance.敌方角色实例);
        Assert.False(全局管理脚本.Instance.敌方角色实例.GetComponent<人机控制脚本>().是否启用人机);   // 2P plays it
        host.Wait(1);
        Assert.True(exceptions.Count == 0, exceptions.FirstOrDefault());
    }

    [Fact]
    public void AI_difficulty_chosen_in_the_main_menu_drives_the_enemy()
    {
        var host = 主界面();
        // The difficulty starts at 简单, and two clicks reach 困难.
        Assert.Equal("人机难度：简单", host.Text("人机难度文本"));
        host.Click("人机难度按钮");
        host.Click("人机难度按钮");
        Assert.Equal("人机难度：困难", host.Text("人机难度文本"));
        随机双方进战斗(host, "单人对战按钮");
        // 人机按钮 switches the enemy AI on, and it runs at the difficulty chosen in the main menu.
        host.Click("人机按钮");
        var 人机 = 全局管理脚本.Instance.敌方角色实例.GetComponent<人机控制脚本>();
        Assert.True(人机.是否启用人机);
        Assert.Equal(E_人机难度.困难, 人机.人机难度);
    }

    [Fact]
    public void Touch_control_scale_follows_the_slider_and_is_kept_across_a_restart()
    {
        var host = 主界面();
        host.Click("按键修改按钮");
        host.Click("手机按键按钮");
        host.Click("普攻触摸键");
        Assert.Equal("100%", host.Text("放缩显示2"));
        // Dragging the scale slider 30 along x raises the scale from 100% to 130%.
        host.Drag("放缩调整", 30, 0, 2);
        Assert.Equal("130%", host.Text("放缩显示2"));
        host.Click("手机保存按钮");

        host = 主界面();
        host.Click("按键修改按钮");
        host.Click("手机按键按钮");
        host.Click("普攻触摸键");
        // After the restart, the same touch button shows the saved 130%.
        Assert.Equal("130%", host.Text("放缩显示2"));
        Assert.Empty(exceptions);
    }
}
