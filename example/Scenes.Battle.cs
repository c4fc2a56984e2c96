// The battle scene, 通用战斗场景: camera, the battle driver with its box and number prefabs, the HUD
// with the mobile controls, the battle UI, scrolls and summons, and sound.
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void 通用战斗场景()
    {
        var 相机 = new GameObject("Main Camera", typeof(Camera), typeof(镜头跟随脚本), typeof(RadialBlur)) { tag = "MainCamera" };
        相机.transform.position = new Vector3(0, 2, -10);
        相机.GetComponent<Camera>().orthographicSize = 8;
        var blur = 相机.GetComponent<RadialBlur>();
        blur.径向模糊材质 = new Material((Shader)null) { name = "径向模糊" };
        blur.反色材质 = new Material((Shader)null) { name = "反色" };
        blur.黑白化材质 = new Material((Shader)null) { name = "黑白化" };
        blur.波动材质 = new Material((Shader)null) { name = "波动" };
        blur.色相分离材质 = new Material((Shader)null) { name = "色相分离" };
        blur.黑白闪材质 = new Material((Shader)null) { name = "黑白闪" };

        布置地图(相机);

        var 事件 = new GameObject("战斗通用事件").AddComponent<战斗通用事件>();
        事件.镜头 = 相机.GetComponent<镜头跟随脚本>();
        事件.攻击框预制体 = Box<攻击框>("攻击框");
        事件.抓取框预制体 = Box<抓取框>("抓取框");
        事件.墙体框预制体 = Box<墙体框>("墙体框");
        事件.伤害跳字预制体 = Engine.Asset(() =>
        {
            var g = new GameObject("伤害跳字", typeof(TextMeshPro), typeof(伤害跳字));
            g.GetComponent<伤害跳字>().预设颜色 = new[] { Color.white, Color.yellow, Color.white, Color.red, Color.green };
            return g;
        });

        var 界面 = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas));
        var hud = Pools.Under(new GameObject("显示UI", typeof(RectTransform)), 界面).AddComponent<显示UI脚本>();
        hud.虚拟摇杆 = Pools.Under(new GameObject("虚拟摇杆", typeof(RectTransform)), hud.gameObject);
        hud.虚拟摇杆.AddComponent<Stick>().content = Pools.Under(new GameObject("摇杆点", typeof(RectTransform)), hud.虚拟摇杆).GetComponent<RectTransform>();
        hud.己方普攻 = Pools.Under(new GameObject("己方普攻", typeof(RectTransform), typeof(Image)), hud.gameObject);
        hud.己方普攻.AddComponent<手机普攻脚本>().归属 = "己方";
        hud.战败红叉 = Enumerable.Range(0, 6).Select(i => Pools.Under(new GameObject("战败红叉" + i, typeof(RectTransform), typeof(Image)), hud.gameObject).GetComponent<Image>()).ToList();
        Wire(hud);
        // The squad's other portraits and their crosses show only when 小队头像显示 turns them on.
        foreach (var 图 in hud.战败红叉.Append(hud.己方角色头像2).Append(hud.己方角色头像3).Append(hud.敌方角色头像2).Append(hud.敌方角色头像3)) 图.gameObject.SetActive(false);
        foreach (var 面板 in new[] { hud.己方UI面板, hud.敌方UI面板, hud.敌方状态面板 }) 面板.SetActive(true);
        hud.己方连击文本.gameObject.AddComponent<Animator>();
        hud.敌方连击文本.gameObject.AddComponent<Animator>();
        // The portraits' head-pat animation (己方表情/敌方表情).
        hud.己方摸头.AddComponent<Animator>();
        hud.敌方摸头.AddComponent<Animator>();
        // The mobile skill buttons, numbered as 手机按键脚本 reads them; the sub-skill buttons are their
        // icons, on both sides, where 显示UI脚本.子技能关闭 looks for them.
        string[] 按键名 = { "", "一技能", "二技能", "奥义", "替身", "秘卷", "通灵" };
        // 替身 is a tap (手机点按脚本), the others 手机按键脚本.
        for (int i = 1; i < 按键名.Length; i++)
        {
            var 按键 = Pools.Under(new GameObject("手机" + 按键名[i] + "按钮", typeof(RectTransform), typeof(Image)), hud.己方UI面板);
            if (i == 4) { var 点按 = 按键.AddComponent<手机点按脚本>(); 点按.按键功能 = 4; 点按.归属 = "己方"; }
            else 手机按键(按键, i, "己方");
        }
        手机按键(hud.己方子技能一图标.gameObject, 7, "己方");
        手机按键(hud.己方子技能二图标.gameObject, 8, "己方");
        手机按键(hud.敌方子技能一图标.gameObject, 7, "敌方");
        手机按键(hud.敌方子技能二图标.gameObject, 8, "敌方");

        var 战斗UI = Pools.Under(new GameObject("战斗UI", typeof(RectTransform)), 界面).AddComponent<战斗UI管理脚本>();
        战斗UI.战斗结束按钮 = new List<Button>();
        Wire(战斗UI);
        string[] 结束按钮名 = { "再战按钮", "结束退出按钮", "玩法复活按钮", "玩法继续按钮" };
        foreach (var name in 结束按钮名)
            战斗UI.战斗结束按钮.Add(Pools.Under(new GameObject(name, typeof(RectTransform), typeof(Image), typeof(Button)), 战斗UI.战斗结束面板).GetComponent<Button>());
        foreach (var 按钮 in new[] { 战斗UI.人机按钮, 战斗UI.无限火力按钮 })
            Pools.Under(new GameObject("文字", typeof(RectTransform), typeof(TextMeshProUGUI)), 按钮.gameObject);

        布置宝箱(界面);
        new GameObject("秘卷通灵功能").AddComponent<秘卷通灵功能>();
        new GameObject("音频管理").AddComponent<音频管理脚本>().音频播放器预制体 = Engine.Asset(() =>
        {
            var g = new GameObject("音频播放器", typeof(AudioSource), typeof(音频销毁脚本));
            g.GetComponent<音频销毁脚本>().enabled = false;
            return g;
        });
    }

    /// <summary>The map and what the camera carries for it (parallax), where a builder part gives them.</summary>
    static partial void 布置地图(GameObject 相机);

    /// <summary>A hit, grab or wall box prefab: a trigger box collider and its script.</summary>
    static GameObject Box<T>(string name) where T : Component => Engine.Asset(() =>
    {
        var g = new GameObject(name, typeof(BoxCollider2D), typeof(T));
        var box = g.GetComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.enabled = false;
        switch (g.GetComponent<T>())
        {
            case Attack a:
                a.碰撞组件 = box;
                a.命中特效集 = new[] { Pools.Effect("打击特效", null), Pools.Effect("斩击特效", null), Pools.Effect("属性特效", null) };
                break;
            case 墙体框 w:
                w.碰撞组件 = box;
                w.弹墙命中特效 = Pools.Effect("弹墙命中特效", null);
                break;
        }
        return g;
    });

    static void 手机按键(GameObject 按键, int 功能, string 归属)
    {
        var 脚本 = 按键.AddComponent<手机按键脚本>();
        脚本.按键功能 = 功能;
        脚本.归属 = 归属;
    }
}
