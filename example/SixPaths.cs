// 六道集结: 佩恩六道 gathered as six bodies, the 天道 one chosen in the line-up. It carries the prefab
// of its 六道管理脚本 (the other five bodies, the skill icons and effects, and the sub-skill wheel
// that keys 1-4 for 己方 or keypad ÷ × + − for 敌方 answer). Art is blank.
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class SixPaths
{
    static GameObject made;

    /// <summary>The 六道集结 fighter prefab (the pool entry the line-up names "六道集结").</summary>
    public static GameObject 六道集结() => made != null ? made : made = Engine.Asset(() => Body("六道集结", 佩恩六道.E_所属六道.天道, 管理器()));

    /// <summary>A gathered body: the 佩恩六道 fighter prefab with its path.</summary>
    static GameObject Body(string name, 佩恩六道.E_所属六道 道, GameObject 管理器预制体)
    {
        var body = Object.Instantiate(Pools.Fighter(typeof(佩恩六道)));
        body.name = name;
        var 佩恩 = body.GetComponentInChildren<佩恩六道>();
        佩恩.是否六道集结 = true;
        佩恩.所属六道 = 道;
        佩恩.六道管理器预制体 = 管理器预制体;
        return body;
    }

    static GameObject 管理器()
    {
        var 管理 = new GameObject("六道管理器").AddComponent<六道管理脚本>();
        管理.佩恩六道实例 = new List<GameObject>(new GameObject[6]);
        管理.佩恩六道预制体 = Enumerable.Range(0, 6).Select(i => (佩恩六道.E_所属六道)i)
            .Select(道 => Body("六道集结" + 道, 道, null)).ToList();
        // The second-skill icons of the six paths, then the sub-skill icons of 畜生道, 饿鬼道 and 地狱道 (6, 7, 8).
        管理.二技能图标 = Enumerable.Range(0, 9).Select(i => new Sprite { name = "六道二技能图标" + i }).ToList();
        管理.奥义图标 = new Sprite { name = "六道奥义图标" };
        管理.角色头像 = new Sprite { name = "六道集结" };
        // Its attack effects play 佩恩六道's effect clips, as the fighter's own effect prefabs do.
        管理.技能预制体 = new List<GameObject>
        {
            Pools.Effect("六道纯特效", null),
            Pools.Effect("六道特效1", typeof(佩恩六道特效脚本), null, "佩恩六道特效"),
            Pools.Effect("六道特效2", typeof(佩恩六道特效脚本), null, "佩恩六道特效"),
        };
        管理.音频列表 = Enumerable.Range(0, 3).Select(i => new AudioClip { name = "六道音频" + i }).ToList();
        管理.子技能UI预制体 = 子技能UI();
        return 管理.gameObject;
    }

    /// <summary>The wheel: four path buttons and the sub-skill button (孙物体, shown by 启用轮盘), and the cooldown text.</summary>
    static GameObject 子技能UI()
    {
        var ui = new GameObject("六道子技能UI", typeof(RectTransform)).AddComponent<六道子技能UI脚本>();
        ui.孙物体 = new List<GameObject>();
        ui.孙技能图标 = new List<Image>();
        for (int i = 0; i < 5; i++)
        {
            var 按钮 = new GameObject("孙技能" + (i + 1), typeof(RectTransform), typeof(Image), typeof(六道子技能点击脚本));
            按钮.transform.SetParent(ui.transform, false);
            按钮.GetComponent<六道子技能点击脚本>().绑定UI = ui;
            按钮.GetComponent<六道子技能点击脚本>().按键功能 = i + 1;
            按钮.SetActive(false);
            ui.孙物体.Add(按钮);
            ui.孙技能图标.Add(按钮.GetComponent<Image>());
        }
        var 冷却 = new GameObject("子技能冷却文本", typeof(RectTransform), typeof(TextMeshProUGUI));
        冷却.transform.SetParent(ui.transform, false);
        ui.子技能冷却文本 = 冷却.GetComponent<TextMeshProUGUI>();
        return ui.gameObject;
    }
}
