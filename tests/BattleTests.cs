/*
 * Drives single battles through GameTest.Battle and the Host's keys, touch controls, clicks and
 * waits, then checks fighter state, HUD text, the play save and the active scene. The Battle
 * helper stores its Host in a field so that each test keeps steering the same run. Random is
 * seeded with 7 in the constructor, so crits and AI choices repeat on every run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[Collection("engine")]
public class BattleTests : GameTest
{
    Host host;

    public BattleTests() { UnityEngine.Random.InitState(7); }

    (Character own, Character enemy) Battle(string mode, Type own, Type enemy, Action before = null)
    {
        // The before action ignores the 全局管理脚本 passed in. It runs after both fighters are chosen
        // and before the battle scene is queued, so whatever it sets is already in place when the
        // scene is built.
        host = Battle(mode, () => Pools.Fighter(own), () => Pools.Fighter(enemy), _ => before?.Invoke());
        return (全局管理脚本.Instance.己方角色实例, 全局管理脚本.Instance.敌方角色实例);
    }

    static void Near(Character a, Character b, float gap = 2)
    {
        // Puts a at x = 0 and b gap units to its right on the ground line y = -2. With the default
        // gap of 2, the tests below expect a's first 普攻 to land.
        a.底座位置.position = new Vector3(0, -2, 0);
        b.底座位置.position = new Vector3(gap, -2, 0);
    }

    [Fact]
    public void Keyboard_moves_the_fighter_and_its_attack_hits_the_dummy()
    {
        var (三船, 假人) = Battle("演练模式", typeof(三船), typeof(假人脚本));
        float x = 三船.底座位置.position.x;
        host.Key(KeyCode.D, 30);
        Assert.True(三船.底座位置.position.x > x + 1);

        Near(三船, 假人);
        host.Key(KeyCode.J, 1);
        Assert.Equal("普攻1段", 三船.攻击状态);
        host.Wait(0.3f);
        Assert.True(假人.当前血量 < 假人.总血量);
        // The damage number on screen must equal the HP lost, and the combo text must read 1hit,
        // so this press landed exactly one blow.
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<伤害跳字>(), d => d.GetComponent<TextMeshPro>().text == (假人.总血量 - 假人.当前血量).ToString());
        Assert.Equal("1hit", host.Text("敌方连击文本"));
        host.Wait(1);
        Assert.Equal("无", 三船.攻击状态);
        Assert.Equal("待机", 三船.当前动画名);
    }

    [Fact]
    public void A_skill_waits_for_its_cooldown_and_its_first_hit_gives_a_point()
    {
        var (三船, 假人) = Battle("演练模式", typeof(三船), typeof(假人脚本));
        Near(三船, 假人);
        int points = 三船.当前奥义点数;
        host.Key(KeyCode.U, 1);
        Assert.Equal("一技能十字斩", 三船.攻击状态);
        Assert.True(三船.一技能冷却计时 > 0);
        host.Wait(0.7f);
        Assert.Equal(points + 1, 三船.当前奥义点数);
        host.Key(KeyCode.U, 1);
        Assert.NotEqual("一技能十字斩", 三船.攻击状态);
    }

    [Fact]
    public void The_enemy_AI_closes_in_and_attacks()
    {
        var (纲手, 三船) = Battle("测试模式", typeof(纲手), typeof(三船));
        host.Key(KeyCode.X, 1);
        var ai = 三船.GetComponent<人机控制脚本>();
        Assert.True(ai.是否启用人机);
        float gap = 三船.底座位置.position.x - 纲手.底座位置.position.x;
        bool attacked = false;
        // Advances one frame at a time for up to 240 frames and stops at the first frame in which
        // the AI fighter is in any attack state.
        for (int i = 0; i < 240 && !attacked; i++) { host.Frames(1); attacked = 三船.攻击状态 != "无"; }
        Assert.True(三船.底座位置.position.x - 纲手.底座位置.position.x < gap);
        Assert.True(attacked);
    }

    [Fact]
    public void An_AI_fighter_with_no_scroll_or_summon_picked_spends_them_once()
    {
        // No line-up ran, so 三船 keeps the prefab's "禁用" scroll and summon; 一般 as the main menu sets it.
        var (纲手, 三船) = Battle("测试模式", typeof(纲手), typeof(三船), () => 全局管理脚本.Instance.对战玩法人机难度 = "一般");
        host.Key(KeyCode.X, 1);
        int casts = 0;
        // Counts only changes into 秘卷 or 通灵, so a cast that lasts many frames counts once. At most
        // two casts fits one scroll plus one summon.
        for (int i = 0; i < 600; i++)
        {
            string before = 三船.攻击状态;
            host.Frames(1);
            if (三船.攻击状态 != before && (三船.攻击状态 == "秘卷" || 三船.攻击状态 == "通灵")) casts++;
        }
        Assert.InRange(casts, 1, 2);
    }

    [Theory]
    [InlineData(E_人机难度.简单, false)]
    [InlineData(E_人机难度.一般, true)]
    public void Only_harder_AI_escapes_a_hit_with_a_substitute(E_人机难度 difficulty, bool escapes)
    {
        var (三船, 纲手) = Battle("测试模式", typeof(三船), typeof(纲手));
        var ai = 纲手.GetComponent<人机控制脚本>();
        // The difficulty is set while the AI is still off, and the AI is switched on only after
        // the blow has landed. Its only chance to act is therefore a reaction to the hit it is
        // already taking.
        ai.人机难度 = difficulty;
        Near(三船, 纲手);
        int points = 纲手.当前奥义点数;
        三船.使用普攻();
        host.Wait(0.4f);
        Assert.True(纲手.当前血量 < 纲手.总血量);
        ai.是否启用人机 = true;
        host.Wait(0.2f);
        // A substitute costs one 奥义 point, as the mobile-button test shows, so a drop of exactly
        // one marks the escape.
        Assert.Equal(escapes, 纲手.当前奥义点数 == points - 1);
    }

    [Fact]
    public void The_stick_and_the_mobile_buttons_drive_the_fighter()
    {
        var (三船, 假人) = Battle("演练模式", typeof(三船), typeof(假人脚本));
        float x = 三船.底座位置.position.x;
        host.Drag("虚拟摇杆", 60, 0, 30);
        Assert.True(三船.底座位置.position.x > x + 1);
        host.Press("己方普攻", 1);
        Assert.StartsWith("普攻", 三船.攻击状态);
        host.Wait(1.5f);
        host.Press("手机一技能按钮", 1);
        Assert.StartsWith("一技能", 三船.攻击状态);
    }

    [Fact]
    public void The_HUD_shows_each_placed_fighter_s_skill_icons()
    {
        var (三船, 纲手) = Battle("演练模式", typeof(三船), typeof(纲手));
        var hud = 显示UI脚本.Instance;
        // 三船's second-skill icon comes from index 5 of 技能图标, while 纲手's comes from index 1, so the
        // HUD has to pick the index for each fighter.
        Assert.Equal(new[] { 三船.技能图标[0], 三船.技能图标[5], 纲手.技能图标[0], 纲手.技能图标[1] },
            new[] { hud.己方一技能图标.sprite, hud.己方二技能图标.sprite, hud.敌方一技能图标.sprite, hud.敌方二技能图标.sprite });
    }

    [Fact]
    public void The_mobile_substitute_button_escapes_a_hit()
    {
        var (三船, 纲手) = Battle("演练模式", typeof(三船), typeof(纲手));
        Near(纲手, 三船);
        纲手.使用普攻();
        host.Wait(0.3f);
        Assert.NotEqual("无", 三船.受击状态);
        int points = 三船.当前奥义点数;
        host.Press("手机替身按钮", 1);
        Assert.Equal("替身", 三船.攻击状态);
        Assert.Equal(points - 1, 三船.当前奥义点数);
    }

    [Fact]
    public void Death_ends_the_battle_and_the_end_buttons_load_their_scenes()
    {
        var (三船, 纲手) = Battle("忍术对战", typeof(三船), typeof(纲手));
        Near(三船, 纲手);
        纲手.当前血量 = 1;
        三船.使用普攻();
        host.Wait(0.5f);
        Assert.True(纲手.是否死亡);
        Assert.False(战斗通用事件.Instance.是否战斗状态);
        Assert.True(GameObject.Find("战斗结束面板") != null);
        // In 忍术对战, 再战按钮 leads to 选人界面. SceneManager only queues the load and runs it after the
        // frame, which is why one frame passes before the scene check.
        host.Click("再战按钮");
        host.Frames(1);
        Assert.Equal("选人界面", SceneManager.GetActiveScene().name);

        Battle("演练模式", typeof(三船), typeof(纲手));
        全局管理脚本.Instance.敌方角色实例.当前血量 = 0;
        host.Frames(2);
        host.Click("再战按钮");
        host.Frames(1);
        Assert.Equal("通用战斗场景", SceneManager.GetActiveScene().name);
        全局管理脚本.Instance.敌方角色实例.当前血量 = 0;
        host.Frames(2);
        host.Click("结束退出按钮");
        host.Frames(1);
        Assert.Equal("主界面", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void An_endless_trial_win_carries_the_fighter_to_the_next_floor()
    {
        var (三船, 纲手) = Battle("无尽试炼", typeof(三船), typeof(纲手),
            () => 存档读档脚本.存档实例玩法 = new 存档类玩法 { 无尽当前血量比例 = 0.5f, 无尽当前奥义点 = 3, 无尽是否再战 = true });
        Assert.Equal(三船.总血量 / 2, 三船.当前血量);
        Assert.Equal(3, 三船.当前奥义点数);
        host.Click("宝箱选项1");   // the chest opens first; a pick starts the fight
        纲手.当前血量 = 0;
        host.Frames(2);
        // A fresh Host acts as a restart. The asserts below therefore read what the win left in
        // the play save: the next floor, 无尽是否再战 cleared, and the 0.5 HP ratio carried over because
        // 三船 took no damage.
        host = new Host(TextWriter.Null);
        var 玩法 = 存档读档脚本.存档实例玩法;
        Assert.Equal(2, 玩法.无尽试炼当前层);
        Assert.False(玩法.无尽是否再战);
        Assert.Equal(0.5f, 玩法.无尽当前血量比例);
    }

    [Fact]
    public void Pause_stops_time_and_resume_restarts_it()
    {
        Battle("演练模式", typeof(三船), typeof(假人脚本));
        host.Click("暂停按钮");
        Assert.Equal(0, Time.timeScale);
        Assert.True(GameObject.Find("暂停面板") != null);
        host.Click("继续按钮");
        Assert.Equal(1, Time.timeScale);
        Assert.True(GameObject.Find("暂停面板") == null);
    }

    [Fact]
    public void Test_mode_keys_reset_cooldowns_heal_place_and_switch_layout()
    {
        var (三船, 纲手) = Battle("测试模式", typeof(三船), typeof(纲手));
        三船.一技能冷却计时 = 5;
        host.Key(KeyCode.N, 1);
        Assert.True(三船.一技能冷却计时 < 1);
        纲手.当前血量 = 100;
        host.Key(KeyCode.H, 1);
        Assert.Equal(纲手.总血量, 纲手.当前血量);
        host.Key(KeyCode.B, 1);
        // B moves 纲手 onto 三船's x. The last argument compares to one decimal place.
        Assert.Equal(三船.底座位置.position.x, 纲手.底座位置.position.x, 1);
        string layout = 全局管理脚本.Instance.设备显示类型;
        host.Key(KeyCode.V, 1);
        Assert.NotEqual(layout, 全局管理脚本.Instance.设备显示类型);
        int map = 全局管理脚本.Instance.演练模式地图序号;
        host.Key(KeyCode.M, 1);
        Assert.Equal(map + 1, 全局管理脚本.Instance.演练模式地图序号);
        // M moves to the next practice map, after which the old 三船 compares equal to null. That is
        // how Unity reports a destroyed object.
        Assert.True(三船 == null);
    }

    [Fact]
    public void Damage_follows_crit_practice_and_defence_rules()
    {
        var (三船, 纲手) = Battle("演练模式", typeof(三船), typeof(纲手));
        // With these arguments the blow takes 1000 × 1.5 = 1500. With 是否练习场关闭暴击 set, the same call
        // takes 1000, so the 1.5 factor is what that flag removes.
        纲手.伤害结算(1000, 100, 1.5f, 0, false);
        Assert.Equal(1500, 纲手.总血量 - 纲手.当前血量);

        全局管理脚本.Instance.是否练习场关闭暴击 = true;
        纲手.当前血量 = 纲手.总血量;
        纲手.伤害结算(1000, 100, 1.5f, 0, false);
        Assert.Equal(1000, 纲手.总血量 - 纲手.当前血量);

        纲手.当前血量 = 纲手.总血量;
        // With 叠加防御力 at 1 and these arguments, the blow still takes the plain 1000.
        纲手.叠加防御力 = 1;
        纲手.伤害结算(1000, -1, 1.5f, 1, false);
        Assert.Equal(1000, 纲手.总血量 - 纲手.当前血量);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Knock_back_pushes_the_base_the_given_way()
    {
        var (三船, 纲手) = Battle("演练模式", typeof(三船), typeof(纲手));
        float x = 纲手.底座位置.position.x;
        // The target is put into a stagger first. After 0.3 s, a knock back with the -1 argument
        // must have moved its base more than half a unit to the left.
        纲手.受击状态 = "僵直";
        纲手.击退("水平击退", 3, -1, 20, 5);
        host.Wait(0.3f);
        Assert.True(纲手.底座位置.position.x < x - 0.5f);
    }
}
