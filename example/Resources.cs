// The assets the game loads by name through Resources.Load: the scroll and summon prefabs of
// 秘卷通灵功能 (and the fighters' own calls of those names), each carrying the script whose clip events
// and fields its code uses, the pure effects they show, the 忍界大战 field blessing, and the sounds.
// Clips and their events come from clips.json under the prefab's name, as the fighters' do. Art is blank.
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;

public static class ResourceAssets
{
    /// <summary>Pure effects: 纯特效脚本 on the root, played by 生成纯特效.</summary>
    static readonly string[] 纯特效 = { "查克拉", "buff特效", "通灵印", "时空间特效", "霸体" };

    /// <summary>Attack effects (生成攻击特效) by the script that their clips' events and their fields serve.</summary>
    static readonly (Type 脚本, string[] 名称)[] 攻击特效表 =
    {
        (typeof(秘卷特效脚本), new[] { "雷电击", "散", "水牢术", "怒", "子弹", "时空间", "火炎阵", "反", "风杀阵", "豪火矢", "朗枪", "毒池", "鬼灯笼",
            "气旋", "傀儡术", "斩龙剑", "粽子", "扦插", "死亡笔记", "龙骨炮", "八连臭火", "水龙卷", "沸遁", "幻影剑" }),
        (typeof(通灵特效脚本), new[] { "熊猫", "鲨鱼", "西瓜", "蛞蝓", "蛤蟆仙人", "忍犬", "大象", "奶龙", "贝壳", "谱尼", "花火", "通哥", "犀牛",
            "金木", "队长", "怒鬼", "赛迦", "黑山羊", "螃蟹", "艾斯利尔", "波奇酱", "鹰", "骷髅骑士", "亚古兽", "新春木龙", "星空饿狼", "外道魔像",
            "玛修", "卡提" }),
        (typeof(皮卡丘脚本), new[] { "皮卡丘" }),
        (typeof(蛤蟆岩宿脚本), new[] { "蛤蟆岩宿" }),
        (typeof(黑绝脚本), new[] { "黑绝" }),
        (typeof(贝利亚特效脚本), new[] { "贝利亚" }),
        (typeof(忍界大战祝福脚本), new[] { "忍界大战祝福" }),
    };

    static readonly string[] 音效 = { "秘卷通用", "查克拉", "霸体", "通用格挡音效", "切人音效", "时空间插镖位移", "时空间不插镖位移" };

    /// <summary>Registers every name with UnityEngine.Resources (fresh prefabs: the engine's reset destroys assets).</summary>
    public static void Register()
    {
        foreach (var name in 纯特效) Resources.Register(name, Engine.Asset(() => Pools.Effect(name, null)));
        foreach (var (script, names) in 攻击特效表)
            foreach (var name in names) Resources.Register(name, 攻击特效(name, script));
        foreach (var name in 音效) Resources.Register(name, new AudioClip { name = name });
    }

    /// <summary>
    /// An attack effect prefab: Pools.Effect's (the script beside the Animator whose clip events it
    /// answers), then the fields that the script's code reads.
    /// </summary>
    public static GameObject 攻击特效(string name, Type script) => Engine.Asset(() =>
    {
        var root = Pools.Effect(name, script);
        var effect = root.GetComponentInChildren<攻击特效脚本>();
        // 特效动画 is set in the Inspector, as callers (红包初始化, 皮卡丘初始化) use it before Start.
        effect.特效动画 = effect.GetComponent<Animator>();
        effect.通用特效预制体 = new List<GameObject> { Pools.Effect(name + "特效0", null), Pools.Effect(name + "特效1", null) };
        switch (effect)
        {
            case 秘卷特效脚本 when name == "死亡笔记":
                // 死亡笔记命中 shows the hit mark (死亡笔记攻击脚本) and writes the target's name on the note.
                effect.通用特效预制体[0] = Pools.Effect("死亡笔记攻击特效", null);
                effect.通用特效预制体[0].AddComponent<死亡笔记攻击脚本>().音效 = new AudioClip { name = "死亡笔记" };
                Pools.Under(new GameObject("名字", typeof(TextMeshPro)), effect.gameObject);
                break;
            case 通灵特效脚本 s:
                s.图标贴图 = Enumerable.Range(0, 4).Select(i => new Sprite { name = name + "图标" + i }).ToList();
                // 新春木龙 drops red envelopes that its owner picks up.
                if (name == "新春木龙") s.通用特效预制体[0] = 攻击特效("新春木龙红包", typeof(新春木龙红包脚本));
                break;
            case 皮卡丘脚本 p:
                var 底座 = Pools.Under(new GameObject("底座", typeof(SpriteRenderer), typeof(贴图存储脚本)), root);
                p.底座贴图 = 底座.GetComponent<SpriteRenderer>();
                p.贴图 = 底座.GetComponent<贴图存储脚本>();
                p.贴图.贴图 = new List<Sprite> { new Sprite { name = "己方底座" }, new Sprite { name = "敌方底座" } };
                break;
            case 贝利亚特效脚本 b:
                b.贝利亚吸取目标链 = new GameObject("贝利亚吸取链", typeof(SpriteRenderer), typeof(贝利亚闪电脚本));
                break;
        }
        // Pickups are found by the fighters' bodies walking into them.
        if (effect is 新春木龙红包脚本 || effect is 忍界大战祝福脚本) effect.底座碰撞.isTrigger = true;
        return root;
    });
}
