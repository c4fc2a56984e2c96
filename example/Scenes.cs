// The scenes of the game as the engine would load them: each builder makes only the objects and the
// Inspector wiring that the scene's scripts read, with blank placeholder art.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static partial class Scenes
{
    /// <summary>Registers every scene builder; the first is the one the game starts in.</summary>
    public static void RegisterAll()
    {
        SceneManager.Register("开始界面", 开始界面);
        SceneManager.Register("主界面", 主界面);
        SceneManager.Register("选人界面", 选人界面);
        SceneManager.Register("通用战斗场景", 通用战斗场景);
        SceneManager.Register("战斗加载场景", 战斗加载场景);
        ResourceAssets.Register();
    }

    static void 开始界面()
    {
        var 全局 = new GameObject("全局管理").AddComponent<全局管理脚本>();
        // The Inspector's line-ups: 3 fighters, 3 scrolls, 3 summons a side, as pool indices; -1 is an empty slot.
        全局.己方阵容 = Enumerable.Repeat(-1, 9).ToList();
        全局.敌方阵容 = Enumerable.Repeat(-1, 9).ToList();
        // Inspector settings: screen shake and motion blur on.
        全局.是否屏幕抖动 = true;
        全局.是否动态模糊 = true;
        var 池 = new GameObject("预制体池").AddComponent<预制体池>();
        Wire(池);
        Pools.Fill(池);
        Wire(new GameObject("Canvas", typeof(RectTransform)).AddComponent<开始界面脚本>());
    }

    static void 主界面()
    {
        var 主 = new GameObject("Canvas", typeof(RectTransform)).AddComponent<主界面脚本>();
        菜单面板(主);
        Wire(主);
    }

    static void 选人界面()
    {
        new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
        var 图标 = Engine.Asset(() =>
        {
            var icon = new GameObject("可选图标", typeof(RectTransform), typeof(UnityEngine.UI.Image));
            new GameObject("按钮", typeof(RectTransform), typeof(UnityEngine.UI.Button), typeof(UnityEngine.UI.Image)).transform.SetParent(icon.transform, false);
            return icon;
        });
        // 记录阵容 plays the AudioSource on the script's own object.
        var 选人 = new GameObject("Canvas", typeof(RectTransform), typeof(AudioSource)).AddComponent<选人界面脚本>();
        选人.可选图标 = 图标;
        选人.角色名文本 = new UnityEngine.UI.Text[2];
        选人.选择方提示图片组 = new[] { new Sprite { name = "己方" }, new Sprite { name = "敌方" } };
        Wire(选人);
    }

    /// <summary>
    /// Gives each empty Inspector field of <paramref name="script"/> that holds an engine object a
    /// placeholder named after the field: a child object carrying the component (panels start hidden),
    /// or a blank asset. Fields holding the game's own scripts are the builder's to set.
    /// </summary>
    public static void Wire(MonoBehaviour script)
    {
        for (var type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null || f.GetValue(script) as UnityEngine.Object != null) continue;
                object value = null;
                if (f.FieldType == typeof(GameObject)) value = Child(script, f.Name, !f.Name.EndsWith("面板"));
                else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract && f.FieldType.Assembly == typeof(Component).Assembly)
                    value = Child(script, f.Name, true, f.FieldType).GetComponent(f.FieldType) ?? Child(script, f.Name, true).AddComponent(f.FieldType);
                else if (typeof(ScriptableObject).IsAssignableFrom(f.FieldType)) value = ScriptableObject.CreateInstance(f.FieldType);
                else if (f.FieldType.IsArray && f.GetValue(script) is Array items && typeof(Component).IsAssignableFrom(f.FieldType.GetElementType())
                    && f.FieldType.GetElementType().Assembly == typeof(Component).Assembly)
                    for (int i = 0; i < items.Length; i++)
                        if (items.GetValue(i) as UnityEngine.Object == null)
                        {
                            var child = Child(script, f.Name + i, true, f.FieldType.GetElementType());
                            items.SetValue(child.GetComponent(f.FieldType.GetElementType()) ?? child.AddComponent(f.FieldType.GetElementType()), i);
                        }
                if (value != null) f.SetValue(script, value);
            }
    }

    static GameObject Child(Component parent, string name, bool active, Type type = null)
    {
        var found = parent.transform.Find(name);
        if (found != null) return found.gameObject;
        var child = new GameObject(name, typeof(RectTransform));
        child.transform.SetParent(parent.transform, false);
        // A UI button carries the Image it shows, as Unity's do.
        if (typeof(UnityEngine.UI.Selectable).IsAssignableFrom(type)) child.AddComponent<UnityEngine.UI.Image>();
        child.SetActive(active);
        return child;
    }
}
