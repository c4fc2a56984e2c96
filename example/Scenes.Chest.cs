// The battle scene's chest panel (战斗玩法宝箱脚本): three picks and a reroll button, their name and
// description texts (the fourth name is the chest's type, the fourth description the reroll's
// message) and the coin count. It starts hidden; the battle driver opens it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void 布置宝箱(GameObject 界面)
    {
        var 面板 = Pools.Under(new GameObject("宝箱面板", typeof(RectTransform), typeof(Image)), 界面);
        var 宝箱 = 面板.AddComponent<战斗玩法宝箱脚本>();
        GameObject Part(string name, params System.Type[] types) => Pools.Under(new GameObject(name, types.Prepend(typeof(RectTransform)).ToArray()), 面板);
        宝箱.按钮列表 = new[] { "宝箱选项1", "宝箱选项2", "宝箱选项3", "宝箱刷新按钮" }.Select(n => Part(n, typeof(Image), typeof(Button)).GetComponent<Button>()).ToList();
        宝箱.名称文本列表 = Enumerable.Range(1, 4).Select(i => Part("宝箱名称文本" + i, typeof(Text)).GetComponent<Text>()).ToList();
        宝箱.描述文本列表 = Enumerable.Range(1, 4).Select(i => Part("宝箱描述文本" + i, typeof(Text)).GetComponent<Text>()).ToList();
        宝箱.金币数量文本 = Part("金币数量文本", typeof(Text)).GetComponent<Text>();
        宝箱.当前宝箱效果序号 = new List<int>(new int[3]);
        面板.SetActive(false);
    }
}
