// The scenes of the game as the engine would load them: each builder makes only the objects and the
// Inspector wiring that the scene's scripts read, with blank placeholder art.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Scenes
{
    /// <summary>Registers every scene builder; the first is the one the game starts in.</summary>
    public static void RegisterAll()
    {
        SceneManager.Register("开始界面", 开始界面);
    }

    static void 开始界面()
    {
        new GameObject("全局管理").AddComponent<全局管理脚本>();
        Wire(new GameObject("预制体池").AddComponent<预制体池>());
        Wire(new GameObject("Canvas", typeof(RectTransform)).AddComponent<开始界面脚本>());
    }

    /// <summary>
    /// Gives each empty Inspector field of <paramref name="script"/> that holds an object a placeholder
    /// named after the field: a child object carrying the component (panels start hidden), or a blank asset.
    /// </summary>
    public static void Wire(MonoBehaviour script)
    {
        for (var type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null || f.GetValue(script) as UnityEngine.Object != null) continue;
                object value = null;
                if (f.FieldType == typeof(GameObject)) value = Child(script, f.Name, !f.Name.EndsWith("面板"));
                else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract)
                    value = Child(script, f.Name, true).GetComponent(f.FieldType) ?? Child(script, f.Name, true).AddComponent(f.FieldType);
                else if (typeof(ScriptableObject).IsAssignableFrom(f.FieldType)) value = ScriptableObject.CreateInstance(f.FieldType);
                if (value != null) f.SetValue(script, value);
            }
    }

    static GameObject Child(Component parent, string name, bool active)
    {
        var found = parent.transform.Find(name);
        if (found != null) return found.gameObject;
        var child = new GameObject(name, typeof(RectTransform));
        child.transform.SetParent(parent.transform, false);
        child.SetActive(active);
        return child;
    }
}
