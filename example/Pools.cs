// The prefab pools of 预制体池: every fighter class of the game (a prefab made from its class), and
// the scrolls and summons by the names 秘卷通灵功能 dispatches on. Art is blank.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public static partial class Pools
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

    // An entry named, shown and introduced by its name, with a blank icon.
    static 角色信息类 Entry(string name, GameObject bound = null) =>
        new 角色信息类 { 图标名称 = name, 展示名称 = name, 图标贴图 = new Sprite { name = name }, 图标绑定对象 = bound, 介绍文案 = 介绍(name) };

    // Fighters whose entry the code names otherwise than their class: the loading screen's 强者挑战
    // target "牢大", the line-up's lock list "Sans".
    static readonly Dictionary<string, string> 图标名 = new Dictionary<string, string> { ["青年牢大"] = "牢大", ["杉斯"] = "Sans" };

    static 角色信息类 Named(角色信息类 entry)
    {
        if (图标名.TryGetValue(entry.图标名称, out var name)) entry.图标名称 = name;
        return entry;
    }

    public static void Fill(预制体池 pool)
    {
        // 佩恩六道 gathered as six bodies (六道集结), which the line-up offers only where it is unlocked.
        pool.忍者池.角色信息 = Ended(忍者类().Select(t => Named(Entry(t.Name, Fighter(t)))).Append(Entry("六道集结", SixPaths.六道集结())));
        pool.秘卷池.角色信息 = Ended(秘卷.Select(n => Entry(n)));
        pool.通灵池.角色信息 = Ended(通灵.Select(n => Entry(n)));
    }

    static readonly Dictionary<Type, GameObject> fighters = new Dictionary<Type, GameObject>();
    static Dictionary<string, JsonElement> clipData;
    const int 预制体数量 = 20, 图标数量 = 20, 音频数量 = 120;

    /// <summary>
    /// The clips of <paramref name="name"/> from clips.json (name, length, frame rate, loop, events as
    /// [time, method, argument], and the state that follows when the clip ends: "next", a transition
    /// with exit time); a blank 待机 clip for anything the file does not list.
    /// </summary>
    public static RuntimeAnimatorController Controller(string name)
    {
        clipData ??= JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "clips.json")));
        var clips = new List<AnimationClip>();
        var controller = new RuntimeAnimatorController { name = name };
        if (clipData.TryGetValue(name, out var list))
            foreach (var c in list.EnumerateArray())
            {
                var clip = new AnimationClip
                {
                    name = c.GetProperty("name").GetString(), length = c.GetProperty("length").GetSingle(),
                    frameRate = c.TryGetProperty("frameRate", out var fr) ? fr.GetSingle() : 60,
                    isLooping = c.TryGetProperty("loop", out var loop) && loop.GetBoolean(),
                };
                if (c.TryGetProperty("events", out var events))
                    foreach (var e in events.EnumerateArray())
                    {
                        var ev = new AnimationEvent { time = e[0].GetSingle(), functionName = e[1].GetString() };
                        if (e.GetArrayLength() > 2)
                        {
                            if (e[2].ValueKind == JsonValueKind.String) ev.stringParameter = e[2].GetString();
                            else { ev.intParameter = (int)e[2].GetDouble(); ev.floatParameter = e[2].GetSingle(); }
                        }
                        clip.AddEvent(ev);
                    }
                if (c.TryGetProperty("next", out var next)) controller.exitTransitions[clip.name] = next.GetString();
                clips.Add(clip);
            }
        else clips.Add(new AnimationClip { name = "待机", isLooping = true });
        controller.animationClips = clips.ToArray();
        return controller;
    }

    static GameObject Sprited(string name, params Type[] types)
    {
        var g = new GameObject(name, types.Append(typeof(SpriteRenderer)).ToArray());
        g.GetComponent<SpriteRenderer>().sprite = new Sprite { name = name };
        return g;
    }

    /// <summary><paramref name="child"/>, put under <paramref name="parent"/> in its local place.</summary>
    public static GameObject Under(GameObject child, GameObject parent) { child.transform.SetParent(parent.transform, false); return child; }

    // Blank sounds, enough for the indices the code plays.
    static List<AudioClip> 音频(string name) => Enumerable.Range(0, 音频数量).Select(i => new AudioClip { name = name + i }).ToList();

    /// <summary>
    /// A fighter prefab as Character.Awake/Start need it: a Rigidbody2D root (the base, 底座位置) with the
    /// body collider on the ground (角色碰撞: hit boxes judge height by 对空范围, and the code sizes it
    /// 3 × 1.2), whose first child is the fighter's object (its class, the AI, an Animator with the
    /// fighter's clips, its sprite) and whose second is the base sprite (贴图存储脚本: own and
    /// enemy colours); the parts of the table in Pools.Parts.cs; effect prefabs carrying the fighter's
    /// effect scripts, blank sounds, icons and 奥义图.
    /// </summary>
    public static GameObject Fighter(Type type)
    {
        if (fighters.TryGetValue(type, out var made) && made != null) return made;
        return fighters[type] = Engine.Asset(() =>
        {
            var root = new GameObject(type.Name, typeof(Rigidbody2D), typeof(BoxCollider2D));
            var body = Under(Sprited(type.Name + "角色", type, typeof(人机控制脚本), typeof(Animator)), root);
            var 底座 = Under(Sprited("底座", typeof(贴图存储脚本)), root);
            底座.GetComponent<贴图存储脚本>().贴图 = new List<Sprite> { new Sprite { name = "己方底座" }, new Sprite { name = "敌方底座" } };
            var 碰撞 = root.GetComponent<BoxCollider2D>();
            碰撞.size = new Vector2(3, 1.2f);
            body.GetComponent<Animator>().runtimeAnimatorController = Controller(type.Name);
            var c = (Character)body.GetComponent(type);
            c.底座位置 = root.transform;
            c.角色位置 = body.transform;
            c.底座贴图 = 底座.GetComponent<SpriteRenderer>();
            c.角色贴图 = body.GetComponent<SpriteRenderer>();
            c.角色碰撞 = 碰撞;
            c.角色名称 = type.Name;
            // The Inspector's scroll and summon until the line-up binds one: 秘卷通灵功能's "禁用", a 999 s cooldown.
            c.绑定秘卷 = c.绑定通灵 = "禁用";
            c.角色头像 = new Sprite { name = type.Name };
            c.技能图标 = Enumerable.Range(0, 图标数量).Select(i => new Sprite { name = type.Name + "图标" + i }).ToList();
            c.角色音频 = 音频(type.Name + "音频");
            c.命中音效 = 音频(type.Name + "命中");
            c.奥义图信息 = Enumerable.Range(0, 2).Select(i => new Character.奥义图类 { 奥义击杀文字 = "", 奥义图图片 = new Sprite { name = type.Name + "奥义图" + i } }).ToList();
            c.彩蛋图信息 = Enumerable.Range(0, 2).Select(i => new Character.彩蛋图类 { 敌方名称 = "", 奥义击杀文字 = "", 奥义图图片 = new Sprite { name = type.Name + "彩蛋图" + i } }).ToList();
            var 特效类 = 特效脚本(type);
            // The effects' own 通用特效预制体: one list a fighter, its entries carrying the fighter's script.
            var 子特效 = new List<GameObject>();
            // All of them play the clips listed in clips.json under 角色名+特效.
            string 特效动画 = type.Name + "特效";
            子特效.AddRange(Enumerable.Range(0, 预制体数量).Select(i => Effect(type.Name + "子特效" + i, 特效类, 子特效, 特效动画)));
            c.技能预制体 = Enumerable.Range(0, 预制体数量)
                .Select(i => Effect(type.Name + "特效" + i, 例外(type, "技能预制体", i) ?? 特效类, 子特效, 特效动画)).ToList();
            c.通用特效预制体 = Enumerable.Range(0, 预制体数量)
                .Select(i => Effect(type.Name + "通用特效" + i, 例外(type, "通用特效预制体", i) ?? 特效类, 子特效, 特效动画)).ToList();
            c.替身特效 = Effect(type.Name + "替身", null);
            装配(c, body);
            return root;
        });
    }

    /// <summary>
    /// The effect script a fighter's effect prefabs carry: the table's, else the 攻击特效脚本 subclass
    /// named 角色名+特效脚本, else the first whose name starts with the fighter's, else the base class.
    /// </summary>
    static Type 特效脚本(Type fighter)
    {
        if (默认特效.TryGetValue(fighter, out var set)) return set;
        var 特效类 = typeof(攻击特效脚本).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(攻击特效脚本)) && t.Name.StartsWith(fighter.Name)).OrderBy(t => t.Name, StringComparer.Ordinal).ToList();
        return 特效类.FirstOrDefault(t => t.Name == fighter.Name + "特效脚本") ?? 特效类.FirstOrDefault() ?? typeof(攻击特效脚本);
    }

    /// <summary>An effect prefab as below, a pure one for a null <paramref name="script"/>, with blank pure effects of its own.</summary>
    public static GameObject Effect(string name, Type script) => Effect(name, script, null);

    /// <summary>
    /// An effect prefab. Its root carries 纯特效脚本 (or the subclass <paramref name="script"/>) and an
    /// Animator, so that 生成纯特效 can show it; given an 攻击特效脚本 subclass, the root carries that too,
    /// being its own 特效底座, so that 生成攻击特效 and GetComponent on the spawned object both find it.
    /// The effect's own 通用特效预制体 are <paramref name="子特效"/>, else blank pure effects. Its clips
    /// are those clips.json lists under <paramref name="clips"/>, else under its name.
    /// </summary>
    public static GameObject Effect(string name, Type script, List<GameObject> 子特效, string clips = null)
    {
        bool 攻击 = script != null && script.IsSubclassOf(typeof(攻击特效脚本)) || script == typeof(攻击特效脚本);
        var pure = script != null && script.IsSubclassOf(typeof(纯特效脚本)) ? script : typeof(纯特效脚本);
        var root = Engine.Asset(() => Sprited(name, 攻击 ? new[] { pure, typeof(Animator), typeof(BoxCollider2D), script } : new[] { pure, typeof(Animator) }));
        root.GetComponent<Animator>().runtimeAnimatorController = Controller(clips ?? name);
        if (!攻击) return root;
        var effect = (攻击特效脚本)root.GetComponent(script);
        effect.特效底座 = root;
        effect.底座碰撞 = root.GetComponent<BoxCollider2D>();
        effect.特效音频 = 音频(name + "音频");
        effect.命中音效 = 音频(name + "命中");
        effect.通用特效预制体 = 子特效 ?? Enumerable.Range(0, 预制体数量).Select(i => Effect(name + "子特效" + i, null)).ToList();
        Engine.Asset(() => { 装配(effect, root); return root; });
        return root;
    }
}
