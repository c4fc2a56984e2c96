/*
 * Drives scrolls, summons, squad switching, the 六道 sub-skill wheel, the chest and the field
 * pickups through a host that presses keys, waits, steps frames, clicks buttons and reads HUD
 * text. Most tests start a fight through the Battle helper, which stores the host in the shared
 * field. The squad and 六道 tests instead set 全局管理脚本 fields by hand and load the scene themselves.
 * Checks read fighter fields, the clip each effect's animator is playing and HUD strings, and
 * every test ends by asserting that no exceptions were collected. The xUnit collection attribute
 * keeps these tests from running in parallel with others in the "engine" collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Scrolls and summons (秘卷通灵功能), squad switching in 无尽小队, the 六道 sub-skill wheel, the
// chest and the field pickups, run through the example's host and scene builders.
[Collection("engine")]
public class SummonTests : GameTest
{
    /// <summary>
    /// Each test replaces this host, either through Battle or directly, and then uses it for all
    /// input and timing.
    /// </summary>
    Host host;

    /// <summary>Starts the battle scene in 演练模式 (no AI) with 三船 against 纲手, after the start screen.</summary>
    全局管理脚本 Battle(string 秘卷, string 通灵, Type 己方 = null, string 玩法模式 = "演练模式")
    {
        // The line-up's scroll and summon of fighter slot 0, as 选人界面 writes them.
        host = Battle(玩法模式, () => Pools.Fighter(己方 ?? typeof(三船)), () => Pools.Fighter(typeof(纲手)), 全局 =>
        {
            // Array.FindIndex gives -1 when no pool entry carries the icon name, so a misspelled
            // scroll or summon name is stored as -1 rather than failing here.
            全局.己方阵容[3] = Array.FindIndex(预制体池.Instance.秘卷池.角色信息, e => e.图标名称 == 秘卷);
            全局.己方阵容[6] = Array.FindIndex(预制体池.Instance.通灵池.角色信息, e => e.图标名称 == 通灵);
        }, 30);
        // Callers reach the spawned fighters through 己方角色实例 and 敌方角色实例 on this singleton.
        return 全局管理脚本.Instance;
    }

    /// <summary>
    /// Only layer 0 of each effect's animator is checked, and indexing [0] throws if that layer has
    /// no clip playing.
    /// </summary>
    static T[] Playing<T>(string clip) where T : 攻击特效脚本 =>
        UnityEngine.Object.FindObjectsOfType<T>().Where(e => e.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == clip).ToArray();

    [Fact]
    public void Scroll_影分身_sets_its_cooldown_and_a_shadow_clone_joins_for_a_while()
    {
        var 全局 = Battle("影分身", "蛤蟆仙人");
        var 三船 = 全局.己方角色实例;
        host.Key(KeyCode.L, 1);
        Assert.Equal("秘卷", 三船.攻击状态);
        // A range instead of an exact value allows for the cooldown having ticked during the key
        // press, for example 20 minus one frame.
        Assert.InRange(三船.秘卷冷却计时, 19, 20);
        Assert.Single(Playing<秘卷特效脚本>("影分身"));
        host.Wait(0.3f);
        // Single also proves that exactly one clone was spawned.
        var 分身 = UnityEngine.Object.FindObjectsOfType<Character>().Single(c => c.角色控制方 == "影分身");
        Assert.Equal("己方", 分身.角色归属);
        Assert.IsType<三船>(分身);
        Assert.False(分身.是否主控);
        host.Wait(10);
        // Ten seconds after the cast, the clone is gone and the caster is back in the 无 state.
        Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType<Character>(), c => c.角色控制方 == "影分身");
        Assert.Equal("无", 三船.攻击状态);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Scroll_怒_raises_damage_and_crit_for_ten_seconds()
    {
        var 全局 = Battle("怒", "熊猫");
        var 三船 = 全局.己方角色实例;
        // The baselines are taken before the scroll, because the buff is checked as an additive
        // change, e.g. a base of 1.0 must read 1.2.
        float 伤害加成 = 三船.伤害加成, 暴击率 = 三船.暴击率;
        host.Key(KeyCode.L, 1);
        Assert.InRange(三船.秘卷冷却计时, 25, 26);
        host.Wait(0.5f);
        Assert.Equal(伤害加成 + 0.2f, 三船.伤害加成, 3);
        Assert.Equal(暴击率 + 10, 三船.暴击率, 3);
        host.Wait(10);
        // About 10.5 s after the cast, both stats return exactly to the baselines.
        Assert.Equal(伤害加成, 三船.伤害加成, 3);
        Assert.Equal(暴击率, 三船.暴击率, 3);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Summon_蛤蟆仙人_appears_then_attacks_the_enemy()
    {
        var 全局 = Battle("影分身", "蛤蟆仙人");
        var 三船 = 全局.己方角色实例;
        var 纲手 = 全局.敌方角色实例;
        // Places the enemy 4 units ahead on the same height so the summon's attack can reach her.
        纲手.底座位置.position = new Vector3(三船.底座位置.position.x + 4, 三船.底座位置.position.y, 0);
        host.Key(KeyCode.Alpha7, 1);
        Assert.Equal("通灵", 三船.攻击状态);
        Assert.InRange(三船.通灵冷却计时, 34, 35);
        // Assert.Single returns the effect itself, which is kept so its animator can be checked
        // after the wait.
        var 蛤蟆 = Assert.Single(Playing<通灵特效脚本>("蛤蟆仙人"));
        host.Wait(1);
        Assert.Equal("蛤蟆仙人攻击", 蛤蟆.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name);
        Assert.True(纲手.当前血量 < 纲手.总血量);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Summon_熊猫_charges_into_the_enemy()
    {
        var 全局 = Battle("怒", "熊猫");
        var 三船 = 全局.己方角色实例;
        var 纲手 = 全局.敌方角色实例;
        纲手.底座位置.position = new Vector3(三船.底座位置.position.x + 7, 三船.底座位置.position.y, 0);
        host.Key(KeyCode.Alpha7, 1);
        Assert.InRange(三船.通灵冷却计时, 34, 35);
        Assert.Single(Playing<通灵特效脚本>("熊猫"));
        host.Wait(1);
        Assert.True(纲手.当前血量 < 纲手.总血量);
        Assert.NotEqual("无", 纲手.受击状态);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Summon_贝利亚s_chain_spans_the_gap_to_the_enemy_it_holds()
    {
        var 全局 = Battle("怒", "贝利亚");
        var 三船 = 全局.己方角色实例;
        var 纲手 = 全局.敌方角色实例;
        // Both stand right of the map's middle, 7 apart.
        三船.底座位置.position = new Vector3(5, 三船.底座位置.position.y, 0);
        纲手.底座位置.position = new Vector3(12, 三船.底座位置.position.y, 0);
        host.Key(KeyCode.Alpha7, 1);
        贝利亚闪电脚本 链 = null;
        for (int i = 0; i < 60 && 链 == null; i++)
        {
            host.Frames(1);
            链 = UnityEngine.Object.FindObjectsOfType<贝利亚闪电脚本>().FirstOrDefault(l => l.敌方tr != null);
        }
        // One more frame lets the chain rescale after its endpoints are set.
        host.Frames(1);
        // The chain's x scale is the endpoint gap divided by 10, so endpoints 7 apart (x 5 and 12)
        // give 0.7.
        Assert.Equal(Mathf.Abs(链.我方tr.position.x - 链.敌方tr.position.x) / 10, 链.transform.localScale.x, 3);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Scroll_used_while_hit_takes_the_受击_path()
    {
        var 全局 = Battle("幻影剑", "熊猫");
        var 三船 = 全局.己方角色实例;
        var 纲手 = 全局.敌方角色实例;
        纲手.底座位置.position = new Vector3(三船.底座位置.position.x + 2, 三船.底座位置.position.y, 0);
        // Turns 纲手 to face left, toward 三船 standing 2 units to her left.
        纲手.攻击方向 = new Vector2(-1, 0);
        纲手.角色位置.rotation = new Quaternion(0, 180, 0, 0);
        // 2P's 普攻 (Keypad1) lands on 三船.
        for (int i = 0; i < 30 && 三船.受击状态 == "无"; i++) host.Key(KeyCode.Keypad1, 1);
        Assert.NotEqual("无", 三船.受击状态);
        host.Key(KeyCode.L, 1);
        Assert.InRange(三船.秘卷冷却计时, 29, 30);
        // While hit, the scroll still starts its cooldown but does not set the 秘卷 attack state,
        // and its 受击 clip variant plays instead.
        Assert.NotEqual("秘卷", 三船.攻击状态);
        Assert.Single(Playing<秘卷特效脚本>("幻影剑受击"));
        Assert.Empty(exceptions);
    }


    [Fact]
    public void Squad_switches_the_active_fighter_with_the_scroll_and_summon_keys()
    {
        // Here the line-up and mode are set on the singleton before the scene loads, without going
        // through Battle.
        host = new Host(TextWriter.Null);
        var 全局 = 全局管理脚本.Instance;
        全局.玩法模式 = "无尽试炼";
        全局.玩法模式细分 = "无尽小队";
        // IndexOf gives -1 for a name that is not in the pool.
        var 池 = 预制体池.Instance.忍者池.角色信息.Select(x => x.图标名称).ToList();
        全局.己方阵容[0] = 池.IndexOf("三船");
        全局.己方阵容[1] = 池.IndexOf("纲手");
        全局.己方阵容[2] = 池.IndexOf("佩恩六道");
        全局.敌方登场角色 = Pools.Fighter(typeof(纲手));
        SceneManager.LoadScene("通用战斗场景");
        host.Frames(30);
        // Takes the first option of the chest that opens at the start of this mode.
        host.Click("宝箱选项1");
        var 队员 = 战斗通用事件.Instance.无尽小队角色.Select(g => g.GetComponentInChildren<Character>()).ToArray();
        Assert.Same(队员[0], 全局.己方角色实例);
        队员[0].当前血量 = 6000;

        host.Key(KeyCode.L, 1);
        // L moves the second member to the front: [0,1,2] becomes [1,0,2].
        Assert.Equal(new[] { 1, 0, 2 }, 战斗通用事件.Instance.无尽小队登场顺序);
        Assert.Same(队员[1], 全局.己方角色实例);
        Assert.True(队员[1].是否主控);
        Assert.False(队员[0].是否主控);
        Assert.True(队员[0].是否脱战);
        Assert.Equal(6000, 队员[1].当前血量);
        Assert.InRange(队员[1].秘卷冷却计时, 29, 30);
        host.Wait(0.2f);
        Assert.Equal("30", host.Text("己方秘卷冷却文本"));   // the HUD follows the newcomer

        host.Key(KeyCode.Alpha7, 1);
        // The summon key swaps the front with the third slot: [1,0,2] becomes [2,0,1].
        Assert.Equal(new[] { 2, 0, 1 }, 战斗通用事件.Instance.无尽小队登场顺序);
        Assert.Same(队员[2], 全局.己方角色实例);
        Assert.True(队员[1].是否脱战);
        Assert.Equal("出场", 队员[2].攻击状态);
        host.Wait(2);
        // Two seconds after leaving, the benched member is parked at x = -99.
        Assert.Equal(-99, 队员[1].底座位置.position.x);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void 六道集结_keys_fire_the_sub_skill_wheel_and_switch_bodies()
    {
        host = new Host(TextWriter.Null);
        var 全局 = 全局管理脚本.Instance;
        全局.玩法模式 = "演练模式";
        全局.己方登场角色 = SixPaths.六道集结();
        全局.敌方登场角色 = SixPaths.六道集结();
        SceneManager.LoadScene("通用战斗场景");
        host.Frames(30);
        // Each manager is keyed by the 归属 of its first body; ToDictionary throws on a duplicate,
        // so there must be exactly one manager per side.
        var 管理器 = UnityEngine.Object.FindObjectsOfType<六道管理脚本>().ToDictionary(m => m.佩恩六道实例[0].GetComponentInChildren<Character>().角色归属);
        佩恩六道 道(string 归属, int i) => 管理器[归属].佩恩六道实例[i].GetComponentInChildren<佩恩六道>();
        var 天道 = 道("己方", 0);
        Assert.Same(天道, 全局.己方角色实例);
        Assert.True(管理器["己方"].子技能UI.GetComponentInChildren<六道子技能UI脚本>().是否启用);

        // Key 3: the third path besides the main (天道) and the second (畜生道) takes the field.
        host.Key(KeyCode.Alpha3, 1);
        // Key 3 makes body index 3 the main path.
        Assert.Equal(3, 管理器["己方"].当前主道序号);
        Assert.Same(道("己方", 3), 全局.己方角色实例);
        Assert.Equal(佩恩六道.E_所属六道.饿鬼道, ((佩恩六道)全局.己方角色实例).所属六道);
        Assert.True(天道.是否脱战);
        Assert.False(天道.是否主控);
        // The switch also starts body 5's sub-skill cooldown.
        Assert.InRange(道("己方", 5).子技能冷却, 11, 12);

        // 二技能 swaps the main and the second path; with 饿鬼道 second, 子技能一 fires its sub-skill.
        host.Key(KeyCode.I, 1);
        // After I, the former main (3) becomes the second path and body 5 takes the field.
        Assert.Equal(3, 管理器["己方"].当前副道序号);
        Assert.Same(道("己方", 5), 全局.己方角色实例);
        host.Wait(0.2f);
        // The HUD shows the cooldown rounded up, e.g. 11.3 displays as "12".
        Assert.Equal(Mathf.Ceil(道("己方", 5).二技能冷却计时).ToString(), host.Text("己方二技能冷却文本"));
        host.Key(KeyCode.Alpha8, 1);
        Assert.Equal("子技能1段", 道("己方", 3).攻击状态);
        Assert.InRange(道("己方", 3).子技能冷却, 19, 20);

        // 敌方's wheel answers the keypad.
        host.Key(KeyCode.KeypadDivide, 1);
        Assert.Equal(1, 管理器["敌方"].当前主道序号);
        Assert.Same(道("敌方", 1), 全局.敌方角色实例);
        Assert.Empty(exceptions);
    }


    [Fact]
    public void Chest_opens_in_忍界大战_and_a_pick_applies_its_stat_and_resumes_the_battle()
    {
        var 全局 = Battle("影分身", "熊猫", 玩法模式: "忍界大战");
        var 宝箱 = UnityEngine.Object.FindObjectOfType<战斗玩法宝箱脚本>();
        Assert.NotNull(宝箱);
        // The battle stays paused while the chest is open.
        Assert.False(战斗通用事件.Instance.是否战斗状态);
        Assert.Equal("小宝箱", host.Text("宝箱名称文本4"));
        Assert.All(宝箱.当前宝箱效果序号, i => Assert.InRange(i, 1, 6));

        // With 5 coins, one refresh leaves "2", so a refresh costs 3; the second refresh is then
        // refused.
        全局.金币数量 = 5;
        host.Click("宝箱刷新按钮");
        Assert.Equal("刷新成功！", host.Text("宝箱描述文本4"));
        Assert.Equal("2", host.Text("金币数量文本"));
        host.Click("宝箱刷新按钮");
        Assert.Equal("金币不足！", host.Text("宝箱描述文本4"));

        var 三船 = 全局.己方角色实例;
        float[] Stats() => new[] { 三船.伤害加成, 三船.总血量, 三船.移动速度, 三船.暴击率, 三船.暴击倍率, 三船.替身冷却 };
        var before = Stats();
        int 效果 = 宝箱.当前宝箱效果序号[0];
        // Effect numbers 1 to 6 map, in order, to these option names.
        Assert.Equal(new[] { "倍力丸", "兵粮丸", "飞毛腿", "精准", "愤怒", "替身精进" }[效果 - 1], host.Text("宝箱名称文本1"));
        host.Click("宝箱选项1");
        var after = Stats();
        // The health gain is 20% truncated, e.g. 1000 gives +200. The 替身 cooldown drops by 2 but
        // is clamped to 3..15, so 4 gives -1 and 20 gives -5.
        float[] 增量 = { 0.1f, (int)(before[1] * 0.2f), 2, 15, 0.3f, Mathf.Clamp(before[5] - 2, 3, 15) - before[5] };
        // Only the chosen stat may change; the other five must match their values from before.
        for (int i = 0; i < 6; i++) Assert.Equal(before[i] + (i == 效果 - 1 ? 增量[i] : 0), after[i], 3);
        // Picking an option removes the chest and resumes the battle.
        Assert.Null(UnityEngine.Object.FindObjectOfType<战斗玩法宝箱脚本>());
        Assert.True(战斗通用事件.Instance.是否战斗状态);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Blessing_in_忍界大战_is_picked_up_by_walking_into_it()
    {
        var 全局 = Battle("影分身", "熊猫", 玩法模式: "忍界大战");
        host.Click("宝箱选项1");
        var 三船 = 全局.己方角色实例;
        var 祝福 = Assert.Single(UnityEngine.Object.FindObjectsOfType<忍界大战祝福脚本>());
        // The blessing's kind is read from the clip its animator is playing.
        string 种类 = 祝福.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        // Halving health leaves room for a healing blessing to show.
        三船.当前血量 = 三船.总血量 / 2;
        float 伤害加成 = 三船.伤害加成, 防御 = 三船.叠加防御力;
        int 血量 = 三船.当前血量, 奥义点 = 三船.当前奥义点数;
        host.Wait(0.5f);
        三船.底座位置.position = new Vector3(祝福.特效底座.transform.position.x, 三船.底座位置.position.y, 0);
        // A few frames after stepping onto the blessing give the pickup time to apply.
        host.Frames(3);
        var 得到 = new Dictionary<string, Func<bool>>
        {
            ["忍界大战祝福风"] = () => Playing<秘卷特效脚本>("风杀阵（忍战）").Length == 1,
            ["忍界大战祝福攻"] = () => Math.Abs(三船.伤害加成 - 伤害加成 - 0.3f) < 1e-3,
            ["忍界大战祝福火"] = () => Playing<秘卷特效脚本>("火炎阵（忍战）").Length == 1,
            ["忍界大战祝福韧"] = () => 三船.是否霸体,
            ["忍界大战祝福土"] = () => Math.Abs(三船.叠加防御力 - 防御 - 4) < 1e-3,
            ["忍界大战祝福命"] = () => 三船.当前血量 > 血量,
            ["忍界大战祝福暴"] = () => 三船.当前奥义点数 > 奥义点,
        };
        // An unlisted kind throws KeyNotFoundException; the kind is passed as the failure message.
        Assert.True(得到[种类](), 种类);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Summon_新春木龙_drops_red_envelopes_its_owner_picks_up()
    {
        var 全局 = Battle("影分身", "新春木龙");
        var 三船 = 全局.己方角色实例;
        host.Key(KeyCode.Alpha7, 1);
        Assert.InRange(三船.通灵冷却计时, 29, 30);
        host.Wait(1.5f);
        var 红包 = UnityEngine.Object.FindObjectsOfType<新春木龙红包脚本>();
        // The summon leaves exactly three envelopes, all playing 红包1.
        Assert.Equal(3, 红包.Length);
        Assert.All(红包, r => Assert.Equal("红包1", r.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name));
        float 伤害加成 = 三船.伤害加成, 冷却 = 三船.通灵冷却计时;
        // The rightmost envelope is picked, and 三船 is moved onto it.
        var 远处 = 红包.OrderBy(r => r.特效底座.transform.position.x).Last();
        三船.底座位置.position = new Vector3(远处.特效底座.transform.position.x, 三船.底座位置.position.y, 0);
        host.Frames(3);
        // Picking it up raises damage by more than 0.04 and cuts the summon cooldown by more than
        // 1.9 s.
        Assert.True(三船.伤害加成 > 伤害加成 + 0.04f);
        Assert.True(三船.通灵冷却计时 < 冷却 - 1.9f);
        Assert.Empty(exceptions);
    }
}
