// The prefab pools of 预制体池: every fighter class of the game (a prefab made from its class), and
// the scrolls and summons by the names 秘卷通灵功能 dispatches on. Art is blank.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Pools
{
    public static readonly string[] 秘卷 = { "影分身", "怒", "愈", "反", "复", "散", "子弹", "傀儡术", "八连臭火", "幻影剑", "扦插", "斩龙剑", "时空间", "朗枪", "查克拉", "死亡笔记", "毒池", "气旋", "水牢术", "水龙卷", "沸遁", "火炎阵", "粽子", "豪火矢", "雷电击", "霸体", "风杀阵", "鬼灯笼", "龙骨炮" };
    public static readonly string[] 通灵 = { "蛤蟆仙人", "熊猫", "蛤蟆岩宿", "黑绝", "皮卡丘", "贝利亚", "新春木龙", "新春熊猫", "亚古兽", "卡提", "外道魔像", "大象", "奶龙", "忍犬", "怒鬼", "星空饿狼", "波奇酱", "犀牛", "玛修", "索伦森", "艾斯利尔", "花火", "蛞蝓", "螃蟹", "西瓜", "谱尼", "贝壳", "赛迦", "通哥", "金木", "队长", "骷髅骑士", "鲨鱼", "鹰", "黑山羊" };

    /// <summary>The fighter classes in pool order; 佩恩六道 keeps index 3 (MyTools.六道佩恩序号常量).</summary>
    public static List<Type> 忍者类()
    {
        var types = typeof(Character).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(Character)) && !t.IsAbstract).OrderBy(t => t.Name, StringComparer.Ordinal).ToList();
        types.Remove(typeof(佩恩六道));
        types.Insert(MyTools.六道佩恩序号常量, typeof(佩恩六道));
        return types;
    }

    // The gallery splits an intro at 'M' into the entry's text and its skills' text.
    static string 介绍(string name) => name + "M" + name + "的技能";

    // Each pool ends with an entry named "暂无", where 选人界面脚本 stops reading it.
    static 角色信息类[] Ended(IEnumerable<角色信息类> entries) => entries.Append(new 角色信息类 { 图标名称 = "暂无", 展示名称 = "暂无" }).ToArray();

    public static void Fill(预制体池 pool)
    {
        pool.忍者池.角色信息 = Ended(忍者类().Select(t => new 角色信息类
        {
            图标名称 = t.Name, 展示名称 = t.Name, 图标贴图 = new Sprite { name = t.Name }, 图标绑定对象 = Fighter(t), 介绍文案 = 介绍(t.Name),
        }));
        pool.秘卷池.角色信息 = Ended(秘卷.Select(n => new 角色信息类 { 图标名称 = n, 展示名称 = n, 图标贴图 = new Sprite { name = n }, 介绍文案 = 介绍(n) }));
        pool.通灵池.角色信息 = Ended(通灵.Select(n => new 角色信息类 { 图标名称 = n, 展示名称 = n, 图标贴图 = new Sprite { name = n }, 介绍文案 = 介绍(n) }));
    }

    static readonly Dictionary<Type, GameObject> fighters = new Dictionary<Type, GameObject>();

    /// <summary>A fighter prefab: a Rigidbody2D root holding the fighter's object (its class, the AI and an Animator).</summary>
    public static GameObject Fighter(Type type)
    {
        if (fighters.TryGetValue(type, out var made) && made != null) return made;
        return fighters[type] = Engine.Asset(() =>
        {
            var root = new GameObject(type.Name, typeof(Rigidbody2D));
            var body = new GameObject(type.Name + "角色", type, typeof(人机控制脚本), typeof(Animator));
            body.transform.SetParent(root.transform, false);
            body.GetComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController { name = type.Name };
            return root;
        });
    }
}
