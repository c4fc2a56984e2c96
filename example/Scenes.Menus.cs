// The scenes and panels the main menu opens: the loading screen before a battle (with the endless
// trial's blessing chests). Each builder wires only what its script reads; art is blank.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void 战斗加载场景()
    {
        // The script plays the AudioSource on its own object when loading completes.
        var 加载 = new GameObject("Canvas", typeof(RectTransform), typeof(AudioSource)).AddComponent<战斗加载场景脚本>();
        加载.角色名文本 = Items<Text>(加载, "角色名文本", 2);
        加载.小队出场序号文本 = Items<Text>(加载, "小队出场序号文本", 2);
        加载.角色动态立绘 = Items<Animator>(加载, "角色动态立绘", 2);

        // The endless trial's panel: three chests (name, text, button), the reroll button, the
        // status line (描述文本列表[3]) and the stats (描述文本列表[4]); the double, its filter and the
        // skip start hidden.
        var 面板 = Child(加载, "无尽试炼面板", false).transform;
        加载.无尽试炼面板 = 面板.gameObject;
        加载.宝箱动画 = Items<Animator>(面板, "宝箱动画", 3).ToArray();
        加载.名称文本列表 = Items<Text>(面板, "名称文本列表", 3);
        加载.描述文本列表 = Items<Text>(面板, "描述文本列表", 5);
        加载.按钮列表 = Items<Button>(面板, "按钮列表", 4);
        加载.当前宝箱效果序号 = new List<int>(new int[3]);
        加载.无尽试炼双倍按钮 = Item<Button>(面板, "无尽试炼双倍按钮", false).gameObject;
        加载.无尽试炼双倍滤镜 = Child(面板, "无尽试炼双倍滤镜", false);
        加载.无尽试炼跳过按钮 = Item<Button>(面板, "无尽试炼跳过按钮", false).gameObject;

        加载.小祝福池 = 祝福池("小祝福池",
            ("攻击提升", "攻击+2.5%"), ("血量提升", "血量+8%"), ("移速提升", "移速+0.4%"),
            ("奥义伤害提升", "奥义伤害+8%"), ("普攻伤害提升", "普攻伤害+7%"), ("一技能伤害提升", "一技能伤害+11%"),
            ("二技能伤害提升", "二技能伤害+11%"), ("秘卷伤害提升", "秘卷伤害+18%"), ("通灵伤害提升", "通灵伤害+25%"));
        加载.中祝福池 = 祝福池("中祝福池",
            ("暴击伤害", "暴击伤害+25%"), ("暴击率", "暴击率+5%"), ("生命恢复", "每5秒生命恢复1%"),
            ("奥义点恢复", "每10秒奥义点恢复概率+8%"), ("一技能冷却", "一技能冷却-8%"), ("替身冷却", "替身冷却-1秒"),
            ("二技能冷却", "二技能冷却-8%"), ("替身无敌", "替身无敌时间+0.4秒"), ("防御", "防御力+5%"));
        加载.大祝福池 = 祝福池("大祝福池",
            ("替身雷电", "使用替身降下1道雷电"), ("奥义回复", "使用奥义回复10%血量，10%概率奥义点+1"),
            ("绝境恢复", "血量少于30%会恢复15%血量，并无敌3秒"), ("秘卷强化", "秘卷伤害增加200%"),
            ("背水一战", "血量少于20%，攻击增加50%"), ("霸体", "每隔10秒70%概率获得3秒霸体"),
            ("反弹", "每秒反弹受到伤害的70%造成穿透伤害"), ("通灵冷却", "通灵冷却减少3.5秒"), ("技能回复", "释放技能有10%概率回复5%血量"));
        加载.回血池 = 祝福池("回血池",
            ("小回复", "回复20%血量"), ("中回复", "回复30%血量"), ("大回复", "回复50%血量"), ("完全回复", "回复全部血量"));
        加载.增幅池 = 祝福池("增幅池", Enumerable.Range(1, 7).Select(i => ("下局增幅" + i, "下一局获得第" + i + "种增幅")).ToArray());
        Wire(加载);
    }

    static 无尽试炼祝福SO 祝福池(string name, params (string 名称, string 描述)[] entries)
    {
        var pool = ScriptableObject.CreateInstance<无尽试炼祝福SO>();
        pool.name = name;
        pool.选项信息 = entries.Select(e => new 无尽试炼祝福类 { 祝福名称 = e.名称, 祝福描述 = e.描述 }).ToArray();
        return pool;
    }

    /// <summary>A child named <paramref name="name"/> carrying a <typeparamref name="T"/> (a button with its Image).</summary>
    static T Item<T>(Component parent, string name, bool active = true) where T : Component
    {
        var child = Child(parent, name, active, typeof(T));
        return child.GetComponent<T>() ?? child.AddComponent<T>();
    }

    /// <summary><paramref name="count"/> children named <paramref name="name"/>0, 1, ..., as the Inspector's list of them.</summary>
    static List<T> Items<T>(Component parent, string name, int count) where T : Component =>
        Enumerable.Range(0, count).Select(i => Item<T>(parent, name + i)).ToList();
}
