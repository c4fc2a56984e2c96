// What the fighters' prefabs hold where Pools.Fighter's default is wrong, read from each class's code:
// the effect script on an effect prefab (by fighter, list and index), and the children that Inspector
// fields or GetChild calls expect on a fighter's object or an effect's root.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Pools
{
    /// <summary>The effect script of fighters that have none named after them.</summary>
    static readonly Dictionary<Type, Type> 默认特效 = new Dictionary<Type, Type>
    {
        [typeof(百战水)] = typeof(百战水技能),
        [typeof(黑有马)] = typeof(有马特效脚本),
        [typeof(鹰佐)] = typeof(佐助鹰佐特效脚本),
    };

    /// <summary>
    /// Effect prefabs whose script is not the fighter's: an 攻击特效脚本 subclass that the code reaches
    /// with GetComponent(InChildren), or the 纯特效脚本 subclass on a pure effect's root.
    /// </summary>
    static readonly Dictionary<(Type, string, int), Type> 特效例外 = new Dictionary<(Type, string, int), Type>
    {
        [(typeof(三代风影), "通用特效预制体", 8)] = typeof(三代风影标记),
        [(typeof(仙自), "技能预制体", 2)] = typeof(仙自蛤蟆脚本),
        [(typeof(创立斑), "技能预制体", 2)] = typeof(创立斑火龙卷),
        [(typeof(创立斑), "技能预制体", 3)] = typeof(创立斑火龙卷),
        [(typeof(百战水), "技能预制体", 8)] = typeof(百战水奥义),
        // 虚白 shows this one only with 生成纯特效, which leaves an attack script on it unbound.
        [(typeof(虚白), "技能预制体", 1)] = typeof(纯特效脚本),
    };

    /// <summary>Components that a fighter's code gets from its own object, besides the default ones.</summary>
    static readonly Dictionary<Type, Type[]> 组件表 = new Dictionary<Type, Type[]>
    {
        [typeof(五条悟)] = new[] { typeof(残影) },
        [typeof(舍人)] = new[] { typeof(残影) },
        [typeof(死水)] = new[] { typeof(AudioSource) },
        [typeof(百战水)] = new[] { typeof(AudioSource) },
    };

    static Type 例外(Type fighter, string list, int index) => 特效例外.TryGetValue((fighter, list, index), out var t) ? t : null;

    /// <summary>
    /// A child that a field or the code's GetChild expects, named after the field it fills (if the class
    /// has one so named): for an array or list field, 数 children fill its entries; else the child has 数
    /// children of its own. 组件 are added to it (their fields that take the owner's class are bound
    /// to it); a field of a component type gets its component.
    /// 在底座: a child of the fighter's root rather than of the fighter's object.
    /// </summary>
    sealed class 部件
    {
        public string 名;
        public int 数;
        public Type[] 组件 = new Type[0];
        public bool 在底座;
    }

    static 部件 P(string 名, int 数 = 0) => new 部件 { 名 = 名, 数 = 数 };
    static 部件 P(string 名, params Type[] 组件) => new 部件 { 名 = 名, 组件 = 组件 };

    static readonly Dictionary<Type, 部件[]> 部件表 = new Dictionary<Type, 部件[]>
    {
        // Fighters: what their code turns on and off or plays besides their effects.
        [typeof(三代风影)] = new[] { P("爆气特效") },
        [typeof(五条悟)] = new[] { P("无下限特效"), P("咒术特效") },
        [typeof(我爱罗)] = new[] { P("沙底座"), P("沙盾") },
        [typeof(承太郎)] = new[] { P("气焰"), P("气焰2") },
        [typeof(活迪)] = new[] { P("爆气") },
        [typeof(白面具)] = new[] { P("红眼强化特效") },
        // 百战水 and 百战水导雷 find each other as the root's children 0 and 2.
        [typeof(百战水)] = new[] { new 部件 { 名 = "导雷", 组件 = new[] { typeof(BoxCollider2D), typeof(百战水导雷) }, 在底座 = true } },
        // The counter colliders, bound to their fighter (their 绑定 field).
        [typeof(一式)] = new[] { P("防反", typeof(BoxCollider2D), typeof(一式防反脚本)) },
        [typeof(桃式)] = new[] { P("防反", typeof(BoxCollider2D), typeof(桃式防反脚本)) },
        [typeof(破面带土)] = new[] { P("防反", typeof(BoxCollider2D), typeof(破面带土防反脚本)) },
        [typeof(晓鼬)] = new[] { P("防反", typeof(BoxCollider2D), typeof(晓鼬防反脚本)) },
        [typeof(杉斯)] = new[] { P("防反", typeof(BoxCollider2D), typeof(杉斯防反脚本)) },
        [typeof(红面具)] = new[] { P("虚化特效"), P("虚化特效动画") },
        [typeof(舍人)] = new[] { P("月球地图") },
        [typeof(虚白)] = new[] { P("t2"), P("t3") },
        [typeof(解斑)] = new[] { P("须佐蒸汽") },
        [typeof(赤瞳)] = new[] { P("奥义解放特效") },
        [typeof(迪奥)] = new[] { P("吸血强化气焰"), P("路牌强化特效") },
        [typeof(青年牢大)] = new[] { P("雷凯"), P("雷凯1") },
        [typeof(面麻)] = new[] { P("强化特效") },
        [typeof(骨王)] = new[] { P("等级标志"), P("强化特效") },
        [typeof(龙卷)] = new[] { P("护盾动画") },
        // Effect scripts.
        [typeof(一式技能特效脚本)] = new[] { P("文字贴图"), P("文字贴图2") },
        [typeof(五条悟特效脚本)] = new[] { P("粒子特效") },
        [typeof(佩恩六道特效脚本)] = new[] { P("特效子物体") },
        [typeof(天道超技能特效脚本)] = new[] { P("二段位置") },
        [typeof(我爱罗特效脚本)] = new[] { P("子物体", 1) },
        [typeof(活迪特效)] = new[] { P("子物体", 11) },
        [typeof(承太郎特效脚本)] = new[] { P("白金") },
        // GetChild(0) shows a flash, GetChild(2) holds the eight blink points, GetChild(3) the flashes.
        [typeof(百战水技能)] = new[] { P("抓取位置"), P("位置"), P("瞬移点", 8), P("闪光点", 8) },
        [typeof(破面带土特效脚本)] = new[] { P("绑定贴图") },
        [typeof(舍人特效脚本)] = new[] { P("子") },
        [typeof(迪奥特效脚本)] = new[] { P("TheWorld"), P("跟随物体") },
    };

    /// <summary>Adds the table's components and children of <paramref name="script"/>'s class under <paramref name="owner"/> and fills its fields.</summary>
    static void 装配(MonoBehaviour script, GameObject owner)
    {
        if (组件表.TryGetValue(script.GetType(), out var components))
            foreach (var type in components) owner.AddComponent(type);
        if (!部件表.TryGetValue(script.GetType(), out var parts)) return;
        foreach (var p in parts)
        {
            var parent = p.在底座 ? owner.transform.parent.gameObject : owner;
            var field = script.GetType().GetField(p.名, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var type = field?.FieldType;
            var element = type == null ? null : type.IsArray ? type.GetElementType() : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
            if (element != null)
            {
                var items = Enumerable.Range(0, p.数).Select(i => 填(Part(p.名 + i, p.组件, parent, script), element)).ToList();
                IList value = type.IsArray ? Array.CreateInstance(element, items.Count) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < items.Count; i++) if (type.IsArray) value[i] = items[i]; else value.Add(items[i]);
                field.SetValue(script, value);
                continue;
            }
            var child = Part(p.名, p.组件, parent, script);
            for (int i = 0; i < p.数; i++) Part(p.名 + i, new Type[0], child, script);
            if (type != null) field.SetValue(script, 填(child, type));
        }
    }

    /// <summary>A child carrying <paramref name="components"/>, whose scripts' fields that take the owner's class are bound to it.</summary>
    static GameObject Part(string name, Type[] components, GameObject parent, MonoBehaviour owner)
    {
        var child = Under(new GameObject(name, components), parent);
        foreach (var script in child.GetComponents<MonoBehaviour>())
            foreach (var f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.FieldType.IsInstanceOfType(owner)) f.SetValue(script, owner);
        return child;
    }

    /// <summary>What a field of <paramref name="type"/> holds of <paramref name="child"/>.</summary>
    static object 填(GameObject child, Type type) =>
        type == typeof(GameObject) ? child
        : type == typeof(Transform) ? child.transform
        : typeof(Component).IsAssignableFrom(type) ? child.GetComponent(type) ?? child.AddComponent(type)
        : null;
}
