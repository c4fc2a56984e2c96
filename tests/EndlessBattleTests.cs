using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// 无尽试炼 in battle: the play save's blessings on the own fighters and the floor's strengthening on the enemy.
[Collection("engine")]
public class EndlessBattleTests : GameTest
{
    public EndlessBattleTests() { UnityEngine.Random.InitState(7); }

    static Character Mine => 全局管理脚本.Instance.己方角色实例;
    static Character Theirs => 全局管理脚本.Instance.敌方角色实例;

    /// <summary>
    /// A play save as an earlier run leaves it (this floor's blessing taken), written by the game's
    /// save code; a restart, 无尽试炼 with 三船 first in a random squad, the loading screen and the
    /// battle, where <paramref name="开战前"/> gets the loading screen's 血量 before the chest is
    /// picked (its 兵粮丸 or 精准 would add to the fighter). The enemy's AI is then off, so only the
    /// trial changes it.
    /// </summary>
    Host Enter(int 层, Action<存档类玩法> 祝福 = null, Action<int> 开战前 = null)
    {
        var 存档 = new 存档类玩法 { 无尽试炼当前层 = 层, 无尽是否再战 = true };
        祝福?.Invoke(存档);
        存档读档脚本.存档实例玩法 = 存档;
        存档读档脚本.保存存档("玩法");
        var host = new Host(TextWriter.Null);
        host.Wait(1);
        host.Click("button");
        host.Wait(0.5f);
        host.Click("无尽试炼按钮");
        host.Wait(0.1f);
        host.Click("己方已选按钮组9");
        host.Click(UnityEngine.Object.FindObjectOfType<选人界面脚本>().可选忍者池.IndexOf(Pools.忍者类().IndexOf(typeof(三船))).ToString());
        host.Click("确认按钮");
        host.Wait(2.7f);
        int 血量 = int.Parse(Regex.Match(host.Text("描述文本列表4"), @"血量：(\d+)").Groups[1].Value);
        for (int i = 0; i < 600 && SceneManager.GetActiveScene().name != "通用战斗场景"; i++) host.Wait(0.05f);
        host.Frames(2);
        Assert.IsType<三船>(Mine);
        开战前?.Invoke(血量);
        // Any pick but 倍力丸 (+10% attack) starts the fight.
        host.Click("宝箱选项" + Enumerable.Range(1, 3).First(i => host.Text("宝箱名称文本" + i) != "倍力丸"));
        Theirs.GetComponent<人机控制脚本>().是否启用人机 = false;
        return host;
    }

    /// <summary>三船's first 普攻 on the enemy three ahead: its damage number (a hit that is not a crit).</summary>
    int 普攻(Host host)
    {
        for (int 次 = 0; 次 < 6; 次++)
        {
            host.Wait(1.5f);
            Theirs.底座位置.position = Mine.底座位置.position + new Vector3(3, 0, 0);
            logs.Clear();
            host.Key(KeyCode.J, 1);
            host.Wait(0.3f);
            string 跳字 = logs.FirstOrDefault(l => l.StartsWith("伤害跳字 "));
            if (跳字 != null && !跳字.EndsWith("暴击")) return int.Parse(跳字.Split(' ')[1]);
        }
        throw new Exception("no plain 普攻 hit");
    }

    [Fact]
    public void Blessings_give_the_squad_the_summarys_HP_and_raise_a_hits_damage()
    {
        float 原暴击率 = 0;
        var host = Enter(25, 开战前: 血量 => { Assert.Equal(10000, 血量); 原暴击率 = Mine.暴击率; });
        int 原伤害 = 普攻(host);

        host = Enter(25, s => { s.无尽试炼小祝福[0] = 2; s.无尽试炼小祝福[1] = 1; s.无尽试炼中祝福[1] = 1; s.无尽试炼大祝福[3] = 1; }, 血量 =>
        {
            Assert.Equal(10800, 血量);
            Assert.All(战斗通用事件.Instance.无尽小队角色.Select(m => m.GetComponentInChildren<Character>()), c => Assert.Equal((血量, 血量), (c.当前血量, c.总血量)));
            Assert.Equal(原暴击率 + 5, Mine.暴击率);   // 暴击率+5%
            Assert.Equal(2f, Mine.秘卷伤害加成);       // 秘卷伤害增加200%
        });
        Assert.Equal((int)(原伤害 * (1 + 2 * 0.025f)), 普攻(host));   // 攻击+5%, the game's float (100 gives 104)
        Assert.Empty(exceptions);
    }

    [Fact]
    public void Floor_100_enemy_regains_1_percent_every_10_s_and_its_points_under_20_percent()
    {
        var host = Enter(100);
        Theirs.当前血量 = Theirs.总血量 / 10;   // brought under 20%, its points spent
        Theirs.当前奥义点数 = 0;
        host.Frames(2);
        Assert.Equal(Theirs.总奥义点数, Theirs.当前奥义点数);

        int 血量 = Theirs.当前血量;
        host.Wait(9.7f);
        Assert.Equal(血量, Theirs.当前血量);
        host.Wait(0.3f);
        Assert.Equal(血量 + Theirs.总血量 / 100, Theirs.当前血量);
        Assert.Contains("恢复跳字 " + Theirs.总血量 / 100, logs);
        host.Wait(10);
        Assert.Equal(血量 + Theirs.总血量 / 50, Theirs.当前血量);
        Assert.Empty(exceptions);
    }
}
