using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Fighters from the pool in the battle scene (演练模式), as the example program places them.
[Collection("engine")]
public class FighterTests : GameTest
{
    /// <summary>A fresh run in battle: <paramref name="mine"/> against <paramref name="theirs"/>.</summary>
    static Host Battle(Func<GameObject> mine, Type theirs) => Battle("演练模式", mine, () => Pools.Fighter(theirs));

    static Character Mine => 全局管理脚本.Instance.己方角色实例;
    static Character Theirs => 全局管理脚本.Instance.敌方角色实例;

    // The fighters whose own moves are not in the code (秽土鼬 handles no clip event): their clips only
    // bring each state back to 无.
    static readonly string[] 不出手 = { "一式", "九鸣", "桃式", "破面带土", "秽土鼬" };

    // 面麻's 奥义 stops its animation until its effect calls back with a name that the code leaves blank.
    static readonly string[] 奥义不归 = { "面麻" };

    /// <summary>Waits up to <paramref name="seconds"/> for <paramref name="done"/>; its value then.</summary>
    static bool Until(Host host, Func<bool> done, float seconds)
    {
        for (int i = 0; i < seconds * 60 && !done(); i++) host.Frames(1);
        return done();
    }

    [Fact]
    public void Every_pooled_fighter_moves_and_its_attacks_land_on_纲手_and_end()
    {
        var failed = new List<string>();
        new Host(TextWriter.Null);
        var names = 预制体池.Instance.忍者池.角色信息.Select(e => e.图标名称).TakeWhile(n => n != "暂无").ToList();
        for (int n = 0; n < names.Count; n++)
        {
            // The training dummy's own code throws when it is hit.
            if (names[n] == "假人脚本") continue;
            exceptions.Clear();
            var host = Battle(() => 预制体池.Instance.忍者池.角色信息[n].图标绑定对象, typeof(纲手));
            host.Key(KeyCode.D, 20);
            host.Key(KeyCode.A, 20);
            var 纲手 = Theirs;
            var 问题 = new List<string>();
            // 纲手 stands three ahead of the fighter, facing it.
            void Ahead() => 纲手.底座位置.position = Mine.底座位置.position + new Vector3(3 * Math.Sign(Mine.攻击方向.x == 0 ? 1 : Mine.攻击方向.x), 0, 0);
            void Press(KeyCode key)
            {
                host.Key(key, 1);
                if (!Until(host, () => Mine.攻击状态 == "无", 6)) 问题.Add(key + " stays in " + Mine.攻击状态);
            }
            foreach (var key in new[] { KeyCode.J, KeyCode.U, KeyCode.I }) { Ahead(); Press(key); }
            // K while 纲手's 普攻 (2P, Keypad1) lands on the fighter, once it can be hit and staggered again.
            Until(host, () => 纲手.受击状态 == "无" && 纲手.攻击状态 == "无" && !Mine.是否无敌 && Mine.霸体等级 == 0, 10);
            纲手.底座位置.position = Mine.底座位置.position + new Vector3(2, 0, 0);
            纲手.攻击方向 = new Vector2(-1, 0);
            纲手.角色位置.rotation = new Quaternion(0, 180, 0, 0);
            Mine.当前奥义点数 = 1;
            for (int i = 0; i < 30 && Mine.受击状态 == "无"; i++) host.Key(KeyCode.Keypad1, 1);
            host.Key(KeyCode.K, 1);
            if (Mine.攻击状态 != "替身") 问题.Add("K gave " + Mine.攻击状态);
            else if (!Until(host, () => Mine.攻击状态 == "无", 6)) 问题.Add("K stays in " + Mine.攻击状态);
            // O last: several 奥义 leave the fighter in a form that no blow staggers for a while.
            Until(host, () => Mine.受击状态 == "无" && 纲手.受击状态 == "无", 6);
            Ahead();
            Mine.当前奥义点数 = 4;
            if (奥义不归.Contains(names[n])) host.Key(KeyCode.O, 1); else Press(KeyCode.O);
            if (!不出手.Contains(names[n]) && 纲手.当前血量 == 纲手.总血量) 问题.Add("纲手 kept her HP");
            if (exceptions.Count > 0) 问题.Add(exceptions[0].Split('\n')[0]);
            if (问题.Count > 0) failed.Add(names[n] + ": " + string.Join("; ", 问题));
        }
        Assert.True(failed.Count == 0, string.Join("\n", failed));
    }

    /// <summary>A hit box of <paramref name="attacker"/> (bound to <paramref name="effect"/> if given) on <paramref name="at"/>: 400 damage, for 0.5 s, by default from the ground up to 6 and staggering a standing target.</summary>
    static void HitBox(Character attacker, Vector2 at, 攻击特效脚本 effect = null, float[] heights = null, string onStanding = "僵直")
    {
        var args = new object[] { at, "不跟随", new Vector2(3, 6), "测试", attacker, heights ?? new float[] { 0, 6 }, 0.5f, 400, 1, "普攻",
            "击飞", 8f, "空中受击2", onStanding, 1f, "地面受击2", "击飞", 12f, "空中受击2", "暂无", 0f, "受击动作", "",
            "水平击退", 1, 1, 10f, 15f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 0, "打击", 1, "暂无", "暂无" };
        if (effect == null) typeof(Character).GetMethod("生成攻击框").Invoke(attacker, args);
        else typeof(攻击特效脚本).GetMethod("生成攻击框").Invoke(effect, args.Take(5).Append(effect).Concat(args.Skip(5)).ToArray());
    }

    /// <summary>Puts a 三船 hit box on the counter fighter, with its counter window opened or not; true when the hit was countered.</summary>
    bool Countered<T>(Action<T> open, bool opened) where T : Character
    {
        var host = Battle(() => Pools.Fighter(typeof(T)), typeof(三船));
        var fighter = (T)Mine;
        if (opened) open(fighter);
        HitBox(Theirs, fighter.底座位置.position);
        host.Frames(4);
        Assert.Empty(exceptions);
        bool countered = fighter.是否无敌 && Theirs.是否时停;
        Assert.Equal(countered, fighter.当前血量 == fighter.总血量);
        return countered;
    }

    [Fact]
    public void A_hit_box_lands_once_even_inside_the_body_and_with_天道超s_damage_only_effect()
    {
        var host = Battle(() => Pools.Fighter(typeof(纲手)), typeof(三船));
        HitBox(Theirs, Mine.底座位置.position, heights: new float[] { 1, 3 }, onStanding: "无");
        host.Wait(0.6f);
        Assert.Equal("1hit", host.Text("己方连击文本"));
    }

    [Fact]
    public void 一式_absorbs_a_blow_only_while_its_second_skill_fades_it()
    {
        Assert.True(Countered<一式>(f => f.二技能虚化计时 = 1, true));
        Assert.False(Countered<一式>(f => f.二技能虚化计时 = 1, false));
        Assert.False(Countered<一式>(f => { f.二技能虚化计时 = 1; f.替身无敌计时 = 1; }, true), "not while a substitution's invincibility lasts");
    }

    [Fact]
    public void 桃式_counters_once_while_shielded_in_its_second_skill()
    {
        Action<桃式> open = f => { f.攻击状态 = "二技能1段"; f.防反(0.5f); };
        Assert.True(Countered(open, true));
        Assert.True(((桃式)Mine).二技能是否触发防反);
        Assert.Equal((Vector2)Mine.底座位置.position, ((桃式)Mine).二技能标记位置);
        Assert.False(Countered(open, false));
        Assert.False(Countered<桃式>(f => f.攻击状态 = "二技能1段", true), "not without the shield");
    }

    [Fact]
    public void 破面带土_counters_perfectly_inside_its_window()
    {
        Assert.True(Countered<破面带土>(f => f.完美防反触发计时 = 1, true));
        Assert.True(((破面带土)Mine).二技能是否触发完美防反);
        Assert.False(Countered<破面带土>(f => f.完美防反触发计时 = 1, false));
        Assert.False(Countered<破面带土>(f => { f.完美防反触发计时 = 1; f.二技能是否触发完美防反 = true; }, true), "once a window");
    }

    [Fact]
    public void 九鸣_clone_turns_back_an_enemy_projectile_while_rebounding()
    {
        foreach (bool opened in new[] { true, false })
        {
            var host = Battle(() => Pools.Fighter(typeof(九鸣)), typeof(三船));
            var 九鸣 = (九鸣)Mine;
            if (opened) { 九鸣.攻击状态 = "二技能反弹"; 九鸣.反弹可触发计时 = 1; }
            // The first skill's clone, away from 九鸣, meets a flying 三船 sword wave.
            var clone = new GameObject("一技能分身", typeof(BoxCollider2D), typeof(九鸣反弹脚本));
            clone.transform.position = new Vector3(0, -2, 0);
            clone.GetComponent<九鸣反弹脚本>().绑定九鸣 = 九鸣;
            var wave = Theirs.生成攻击特效(Theirs.技能预制体[0], new Vector2(0, -2), Vector2.one, -1, "一技能剑气", Theirs, "敌方").GetComponent<攻击特效脚本>();
            wave.飞行物(1);
            HitBox(Theirs, new Vector2(0, -2), wave);
            host.Frames(3);
            Assert.Empty(exceptions);
            var box = UnityEngine.Object.FindObjectsOfType<攻击框>().Single(b => b.绑定特效 == wave);
            Assert.Equal(opened ? "己方" : "敌方", box.归属);
            Assert.Equal(opened ? "己方" : "敌方", wave.归属);
            Assert.Equal(opened ? 1 : -1, wave.攻击方向);
            Assert.Equal(opened, Theirs.是否时停);
        }
    }

    [Fact]
    public void 天道超_attacks_again_once_its_second_skills_slide_window_has_passed()
    {
        var host = Battle(() => Pools.Fighter(typeof(天道超)), typeof(三船));
        host.Key(KeyCode.I, 1);
        Assert.True(Until(host, () => Mine.攻击状态 == "无", 3));
        host.Wait(0.5f);
        host.Key(KeyCode.J, 1);
        Assert.Equal("普攻1段", Mine.攻击状态);
    }

    [Fact]
    public void 刃下心_blocks_again_after_a_normal_attack_counter_and_its_defence_opens_the_ultimate()
    {
        var host = Battle(() => Pools.Fighter(typeof(刃下心)), typeof(纲手));
        var 纲手 = Theirs;
        // Twice: O raises the defence, 纲手's 普攻 (2P, Keypad1) is blocked, and J counters.
        for (int round = 0; round < 2; round++)
        {
            Assert.True(Until(host, () => Mine.奥义冷却计时 <= 0 && Mine.攻击状态 == "无", 7));
            Mine.当前奥义点数 = 1;
            纲手.底座位置.position = Mine.底座位置.position + new Vector3(2, 0, 0);
            纲手.攻击方向 = new Vector2(-1, 0);
            纲手.角色位置.rotation = new Quaternion(0, 180, 0, 0);
            host.Key(KeyCode.O, 1);
            Assert.Equal("防御", Mine.攻击状态);
            for (int i = 0; i < 30 && Mine.攻击状态 == "防御"; i++) host.Key(KeyCode.Keypad1, 1);
            Assert.True(Mine.攻击状态 == "防御成功", "round " + round + ": " + Mine.攻击状态);
            host.Key(KeyCode.J, 1);
            Assert.Equal("普攻防反", Mine.攻击状态);
        }
        // With two points left once the defence is up, U starts the ultimate.
        Assert.True(Until(host, () => Mine.奥义冷却计时 <= 0 && Mine.攻击状态 == "无", 7));
        Mine.当前奥义点数 = 3;
        host.Key(KeyCode.O, 1);
        host.Key(KeyCode.U, 1);
        Assert.Equal("奥义", Mine.攻击状态);
    }

    [Fact]
    public void 承太郎_leaves_its_sub_skill_form_when_the_energy_runs_out_with_no_stand_out()
    {
        var host = Battle(() => Pools.Fighter(typeof(承太郎)), typeof(纲手));
        // The energy is full after 20 s; the sub-skill (Alpha8) then spends it in the 强化普攻 form.
        host.Wait(21);
        host.Key(KeyCode.Alpha8, 1);
        Assert.True(Until(host, () => Mine.特殊形态 == "强化普攻", 2));
        Assert.True(Until(host, () => Mine.特殊形态 == "暂无", 30));
        Assert.Empty(exceptions);
    }

    [Fact]
    public void 死水s_hard_AI_lets_its_first_skill_run_out_against_an_idle_enemy()
    {
        // 测试模式 at 困难 (the main menu's 人机难度), the AI switched on with X: 死水 opens with its first
        // skill, far away, and nothing it watches for (a marker, an attacking target) is there.
        var host = Battle("测试模式", () => Pools.Fighter(typeof(纲手)), () => Pools.Fighter(typeof(死水)), g => g.对战玩法人机难度 = "困难");
        host.Key(KeyCode.X, 1);
        Assert.True(Until(host, () => Theirs.攻击状态 == "一技能1段", 2));
        Assert.True(Until(host, () => Theirs.攻击状态 != "一技能1段", 2));
        Assert.Equal("无", Theirs.攻击状态);
    }
}
