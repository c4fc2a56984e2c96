// The scenes and panels the main menu opens: the loading screen before a battle (with the endless
// trial's blessing chests), and inside 主界面 the gallery (图鉴), the key editor (按键修改) and the
// strong-challenger carousel (轮播图), each a hidden panel that a main-menu button opens. Each builder
// wires only what its script reads; art is blank.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TMPro;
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

    /// <summary>The panels of 主界面: hidden children of its canvas, opened by the menu's buttons.</summary>
    static void 菜单面板(主界面脚本 主)
    {
        主.图鉴面板 = 图鉴面板(主);
        主.按键修改面板 = 按键修改面板(主);
        主.强者轮播面板 = 强者轮播面板(主);
    }

    /// <summary>An icon prefab: an Image holding a child "按钮" with a Button, and a name text when <paramref name="named"/>.</summary>
    static GameObject 图标(bool named) => Engine.Asset(() =>
    {
        var icon = new GameObject("可选图标", typeof(RectTransform), typeof(Image));
        new GameObject("按钮", typeof(RectTransform), typeof(Button), typeof(Image)).transform.SetParent(icon.transform, false);
        if (named) new GameObject("名称", typeof(RectTransform), typeof(TextMeshProUGUI)).transform.SetParent(icon.transform, false);
        return icon;
    });

    static GameObject 图鉴面板(Component canvas)
    {
        var 面板 = Child(canvas, "图鉴面板", false);
        var 图鉴 = 面板.AddComponent<图鉴脚本>();
        图鉴.可选图标 = 图标(false);
        // The skill icons are shown as an Image inside each skill's object.
        foreach (var (name, set) in new (string, System.Action<GameObject>)[] {
            ("一技能UI", g => 图鉴.一技能UI = g), ("二技能UI", g => 图鉴.二技能UI = g), ("奥义技能UI", g => 图鉴.奥义技能UI = g) })
            set(Item<Image>(面板.transform, name).gameObject);
        Wire(图鉴);
        return 面板;
    }

    // The action of each key slot, in the order of 全局管理脚本.电脑按键 (1P 0-8, 2P 9-17).
    static readonly string[] 按键动作 = { "普攻", "一技能", "二技能", "奥义", "替身", "秘卷", "通灵", "子技能一", "子技能二" };
    // The touch controls in the order 图标显示模式 places them.
    static readonly string[] 触摸按键 = { "一技能", "二技能", "奥义", "替身", "子技能一", "子技能二", "秘卷", "通灵", "普攻", "摇杆" };

    static GameObject 按键修改面板(Component canvas)
    {
        var 面板 = Child(canvas, "按键修改面板", false);
        var 修改 = 面板.AddComponent<按键修改>();
        修改.默认 = new List<KeyCode> {
            KeyCode.J, KeyCode.U, KeyCode.I, KeyCode.O, KeyCode.K, KeyCode.L, KeyCode.Alpha7, KeyCode.Alpha8, KeyCode.Space,
            KeyCode.Keypad1, KeyCode.Keypad4, KeyCode.Keypad5, KeyCode.Keypad6, KeyCode.Keypad2, KeyCode.Keypad3, KeyCode.Keypad7, KeyCode.Keypad8, KeyCode.Keypad0 };
        // The buttons call the editor's methods, as the Inspector's On Click lists do.
        var 返回 = Item<Button>(面板.transform, "返回按钮");
        返回.onClick.AddListener(修改.返回主界面);
        修改.返回按钮 = 返回.gameObject;
        Item<Button>(面板.transform, "电脑按键按钮").onClick.AddListener(修改.开1);
        var 手机 = Item<Button>(面板.transform, "手机按键按钮");
        手机.onClick.AddListener(修改.读取);
        手机.onClick.AddListener(修改.开);

        // The PC editor: child 0 holds the 9 slots (an Image to highlight, child 1 the key's text),
        // child 1 the editor's buttons, child 2 the player's text.
        var 电脑 = Child(面板.transform, "电脑按键区域", false).transform;
        修改.按键1 = 电脑.gameObject;
        var 按键组 = Child(电脑, "按键组", true).transform;
        for (int i = 0; i < 按键动作.Length; i++)
        {
            int 序号 = i;
            var 槽 = Item<Button>(按键组, 按键动作[i] + "键");
            槽.onClick.AddListener(() => 修改.选择修改_(序号));
            Item<Image>(槽, 按键动作[i] + "图标");
            Item<Text>(槽, 按键动作[i] + "键位");
        }
        var 操作 = Child(电脑, "电脑按键操作", true).transform;
        Item<Text>(电脑, "玩家文本");
        Item<Button>(操作, "电脑保存按钮").onClick.AddListener(修改.保存);
        Item<Button>(操作, "电脑重置按钮").onClick.AddListener(修改.重置1);
        Item<Button>(操作, "切换玩家按钮").onClick.AddListener(修改.切换选择方);
        Item<Button>(操作, "电脑关闭按钮").onClick.AddListener(修改.关1);

        // The touch editor: the 10 controls (a click picks one to scale), the scale slider and its texts.
        var 触摸 = Child(面板.transform, "手机按键区域", false).transform;
        修改.按键 = 触摸.gameObject;
        修改.位置对应 = new List<RectTransform>();
        for (int i = 0; i < 触摸按键.Length; i++)
        {
            int 序号 = i;
            var 控件 = Item<Button>(触摸, 触摸按键[i] + "触摸键");
            控件.onClick.AddListener(() => 修改.选择放缩(序号));
            修改.位置对应.Add((RectTransform)控件.transform);
        }
        修改.放缩显示1 = Item<Text>(触摸, "放缩显示1");
        修改.放缩显示2 = Item<Text>(触摸, "放缩显示2");
        修改.放缩调整 = Item<Slider>(触摸, "放缩调整");
        Item<Button>(触摸, "手机保存按钮").onClick.AddListener(修改.保存);
        Item<Button>(触摸, "手机重置按钮").onClick.AddListener(修改.重置);
        Item<Button>(触摸, "手机关闭按钮").onClick.AddListener(修改.关);
        return 面板;
    }

    // The challengers that the 强者挑战 rules of 战斗加载场景脚本 name.
    static readonly string[] 强者 = { "虎皮", "白面具", "解斑", "百战水", "牢大", "鬼鲛" };

    static GameObject 强者轮播面板(Component canvas)
    {
        var 面板 = Child(canvas, "强者轮播面板", false);
        var 轮播 = 面板.AddComponent<轮播图脚本>();
        轮播.optionPrefab = 图标(true);
        轮播.OptionGroup = Child(面板.transform, "OptionGroup", true).transform;
        // 3 slots a page, 2 pages: the data holds pages × slots entries, the slot buttons one a slot.
        轮播.显示数量 = 3;
        轮播.总页数 = 2;
        轮播.总数量 = 强者.Length;
        轮播.水平间隔 = 200;
        轮播.选项按钮 = new List<Button>(new Button[轮播.显示数量]);
        轮播.选项数据 = 强者.Select(n => new 轮播图脚本.选项信息 { 选项名称 = n, 选项说明 = n + "：强者挑战的对手", 选项贴图 = new Sprite { name = n } }).ToList();
        Wire(轮播);
        return 面板;
    }
}
