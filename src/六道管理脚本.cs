/*
 * Tracks which of the six 佩恩六道实例 entries is 当前主道序号 and which is 当前副道序号, and rotates them on
 * attack, second-skill, ultimate and sub-skill switches. Start spawns the sub-skill panel. Update
 * then opens its wheel once per switch, with secondary indices 5, 3 and 4 giving types 1, 2 and 3,
 * and shows that secondary's rounded-up cooldown. Each switch method except 六道切人奥义 closes the
 * wheel and clears 是否启用子技能, so the next Update reopens it. Cooldowns are stored on the 佩恩六道
 * components of instances 3, 4 and 5.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class 六道管理脚本 : MonoBehaviour
{
    public string 当前主道 = "天道";
    public string 当前副道 = "萝莉道";
    public List<GameObject> 佩恩六道实例;
    public List<GameObject> 佩恩六道预制体;
    /// <summary>
    /// These two indices address 佩恩六道实例 and 二技能图标. Every switch method keeps them distinct from
    /// each other.
    /// </summary>
    public int 当前副道序号 = 5;
    public int 当前主道序号 = 0;
    /// <summary>
    /// Names the passive bonus currently added to all instances, so 上三道被动判断 can remove it exactly
    /// once; "暂无" means none is applied.
    /// </summary>
    public string 上三道被动 = "暂无";
    public List<Sprite> 二技能图标;
    public Sprite 奥义图标;
    public Sprite 角色头像;
    public List<GameObject> 技能预制体;
    public GameObject 子技能UI;
    public GameObject 子技能UI预制体;
    public bool 是否启用子技能 = false;
    public List<AudioClip> 音频列表;
    void Start()
    {
        // Spawned off to the side at x = -99; 启用轮盘 later reparents it and moves it onto the HUD
        // slot.
        子技能UI = Instantiate(子技能UI预制体, new Vector3(-99, 0, 0), Quaternion.identity);
        子技能UI.GetComponentInChildren<六道子技能UI脚本>().初始化(this);
    }
    void Update()
    {
        // The flag makes each open happen once. Secondary indices 0, 1 and 2 never open the wheel
        // and leave the flag false.
        if (是否启用子技能 == false)
        {
            if (当前副道序号 == 5)
            {
                子技能UI.GetComponentInChildren<六道子技能UI脚本>().启用轮盘(1);
                是否启用子技能 = true;
            }
            else if (当前副道序号 == 3)
            {
                子技能UI.GetComponentInChildren<六道子技能UI脚本>().启用轮盘(2);
                是否启用子技能 = true;
            }
            else if (当前副道序号 == 4)
            {
                子技能UI.GetComponentInChildren<六道子技能UI脚本>().启用轮盘(3);
                是否启用子技能 = true;
            }
        }
        if (子技能UI)
        {
            // Only the current secondary's own cooldown is shown, rounded up, so 3.2 displays "4".
            // At zero or below the text is cleared.
            if (佩恩六道实例[5].GetComponentInChildren<佩恩六道>().子技能冷却 > 0 && 当前副道序号 == 5)
            {
                子技能UI.GetComponentInChildren<六道子技能UI脚本>().子技能冷却文本.text = Mathf.Ceil(佩恩六道实例[5].GetComponentInChildren<佩恩六道>().子技能冷却).ToString();
            }
            else if (佩恩六道实例[3].GetComponentInChildren<佩恩六道>().子技能冷却 > 0 && 当前副道序号 == 3)
            {
                子技能UI.GetComponentInChildren<六道子技能UI脚本>().子技能冷却文本.text = Mathf.Ceil(佩恩六道实例[3].GetComponentInChildren<佩恩六道>().子技能冷却).ToString();
            }
            else if (佩恩六道实例[4].GetComponentInChildren<佩恩六道>().子技能冷却 > 0 && 当前副道序号 == 4)
            {
                子技能UI.GetComponentInChildren<六道子技能UI脚本>().子技能冷却文本.text = Mathf.Ceil(佩恩六道实例[4].GetComponentInChildren<佩恩六道>().子技能冷却).ToString();
            }
            else
            {
                子技能UI.GetComponentInChildren<六道子技能UI脚本>().子技能冷却文本.text = "";
            }
        }
    }
    public void 上三道被动判断()
    {
        // The first chain removes a bonus whose index is no longer the secondary, and the second
        // applies the new secondary's bonus if it is not already applied, so repeated calls change
        // nothing. For example, moving the secondary from 0 to 1 subtracts 1.8 from every 移动速度,
        // then adds 15 to every 暴击率.
        if (当前副道序号 != 0 && 上三道被动 == "天道")
        {
            foreach (GameObject 佩恩道 in 佩恩六道实例)
            {
                佩恩道.GetComponentInChildren<Character>().移动速度 -= 1.8f;
            }
            上三道被动 = "暂无";
            print("天道解除");
        }
        else if (当前副道序号 != 1 && 上三道被动 == "人间道")
        {
            foreach (GameObject 佩恩道 in 佩恩六道实例)
            {
                佩恩道.GetComponentInChildren<Character>().暴击率 -= 15;
            }
            上三道被动 = "暂无";
            print("人间道解除");
        }
        else if (当前副道序号 != 2 && 上三道被动 == "修罗道")
        {
            foreach (GameObject 佩恩道 in 佩恩六道实例)
            {
                佩恩道.GetComponentInChildren<Character>().伤害加成 -= 0.1f;
            }
            上三道被动 = "暂无";
            print("修罗道解除");
        }
        if (当前副道序号 == 0 && 上三道被动 != "天道")
        {
            foreach (GameObject 佩恩道 in 佩恩六道实例)
            {
                佩恩道.GetComponentInChildren<Character>().移动速度 += 1.8f;
            }
            上三道被动 = "天道";
            print("天道被动");
        }
        else if (当前副道序号 == 1 && 上三道被动 != "人间道")
        {
            foreach (GameObject 佩恩道 in 佩恩六道实例)
            {
                佩恩道.GetComponentInChildren<Character>().暴击率 += 15;
            }
            上三道被动 = "人间道";
            print("人间道被动");
        }
        else if (当前副道序号 == 2 && 上三道被动 != "修罗道")
        {
            foreach (GameObject 佩恩道 in 佩恩六道实例)
            {
                佩恩道.GetComponentInChildren<Character>().伤害加成 += 0.1f;
            }
            上三道被动 = "修罗道";
            print("修罗道被动");
        }
    }
    public int 六道切人普攻()
    {
        // Steps to the next index mod 6 and skips the secondary once. For example, main 4 with
        // secondary 5 gives 5, which is skipped to 0.
        int 当前主道序号下 = (当前主道序号 + 1) % 6;
        if (当前主道序号下 == 当前副道序号)
        {
            当前主道序号下 = (当前主道序号下 + 1) % 6;
        }
        当前主道序号 = 当前主道序号下;

        // Icons are refreshed only for secondary 5, the index that opens wheel type 1, where all
        // four switch buttons are shown.
        if (当前副道序号 == 5)
        {
            子技能UI.GetComponentInChildren<六道子技能UI脚本>().畜生道子技能图标更新();
        }
        子技能UI.GetComponentInChildren<六道子技能UI脚本>().关闭轮盘();
        是否启用子技能 = false;

        return 当前主道序号下;
    }
    public int 六道切人二技能()
    {
        // Swaps the two indices and returns the new main.
        int 当前主道临时序号 = 当前副道序号;
        当前副道序号 = 当前主道序号;
        当前主道序号 = 当前主道临时序号;

        if (当前副道序号 == 5)
        {
            子技能UI.GetComponentInChildren<六道子技能UI脚本>().畜生道子技能图标更新();
        }
        子技能UI.GetComponentInChildren<六道子技能UI脚本>().关闭轮盘();
        是否启用子技能 = false;

        return 当前主道临时序号;
    }
    public int 六道切人奥义()
    {
        // Forces the main to 0, and if 0 was the secondary, the old main becomes the secondary so
        // the two stay distinct. Unlike the other switches, this leaves the wheel and 是否启用子技能
        // untouched.
        if (当前副道序号 == 0)
        {
            当前副道序号 = 当前主道序号;
            当前主道序号 = 0;
        }
        else
        {
            当前主道序号 = 0;
        }
        return 0;
    }
    public void 六道切人子技能(int 序号)
    {
        // A switch is allowed only when the current main's 受击状态 is "无", 是否时停 is false and 攻击状态 is
        // not "奥义（六道）", and the cooldown stored on instance 5 is spent.
        if (佩恩六道实例[当前主道序号].GetComponentInChildren<佩恩六道>().受击状态 == "无")
        {
            if (佩恩六道实例[当前主道序号].GetComponentInChildren<佩恩六道>().是否时停 == false)
            {
                if (佩恩六道实例[当前主道序号].GetComponentInChildren<佩恩六道>().攻击状态 != "奥义（六道）")
                {
                    if (佩恩六道实例[5].GetComponentInChildren<佩恩六道>().子技能冷却 <= 0)
                    {
                        int 当前序号 = 0;
                        // 序号 1-4 selects the nth index that is neither main nor secondary,
                        // counting upward. For example, main 0 and secondary 5 with 序号 3 selects
                        // index 3. A 序号 outside 1-4 matches nothing and does nothing.
                        for (int i = 0; i < 6; i++)
                        {
                            if (i != 当前主道序号 && i != 当前副道序号)
                            {
                                当前序号++;
                                if (当前序号 == 序号)
                                {
                                    int 上个道 = 当前主道序号;
                                    当前主道序号 = i;
                                    // The outgoing main is told the new index, then a cooldown of
                                    // 12 starts on instance 5 whatever the secondary is.
                                    佩恩六道实例[上个道].GetComponentInChildren<佩恩六道>().切换下一道(i, "");
                                    佩恩六道实例[5].GetComponentInChildren<佩恩六道>().子技能冷却 = 12;
                                    播放音频(0, 1);
                                    if (当前副道序号 == 5)
                                    {
                                        子技能UI.GetComponentInChildren<六道子技能UI脚本>().畜生道子技能图标更新();
                                    }
                                    子技能UI.GetComponentInChildren<六道子技能UI脚本>().关闭轮盘();
                                    是否启用子技能 = false;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    public void 六道子技能()
    {
        // Only secondaries 3 and 4 have a sub-skill here. Each checks the same three states of the
        // current main as 六道切人子技能, plus its own cooldown, and then sets that cooldown to 20.
        if (当前副道序号 == 3 && 佩恩六道实例[当前主道序号].GetComponentInChildren<佩恩六道>().攻击状态 != "奥义（六道）" && 佩恩六道实例[当前主道序号].GetComponentInChildren<佩恩六道>().受击状态 == "无" && 佩恩六道实例[当前主道序号].GetComponentInChildren<佩恩六道>().是否时停 == false)
        {
            if (佩恩六道实例[3].GetComponentInChildren<佩恩六道>().子技能冷却 <= 0)
            {
                // Gives the current main 0.5 of invulnerability via 定时无敌 while instance 3 enters
                // its 子技能1段 stage.
                佩恩六道实例[当前主道序号].GetComponentInChildren<佩恩六道>().定时无敌(0.5f);
                佩恩六道实例[3].GetComponentInChildren<佩恩六道>().攻击转阶段("子技能1段", "子技能1段", 0);
                佩恩六道实例[3].GetComponentInChildren<佩恩六道>().子技能冷却 = 20;
            }
        }
        else if (当前副道序号 == 4 && 佩恩六道实例[当前主道序号].GetComponentInChildren<佩恩六道>().攻击状态 != "奥义（六道）" && 佩恩六道实例[当前主道序号].GetComponentInChildren<佩恩六道>().受击状态 == "无" && 佩恩六道实例[当前主道序号].GetComponentInChildren<佩恩六道>().是否时停 == false)
        {
            if (佩恩六道实例[4].GetComponentInChildren<佩恩六道>().子技能冷却 <= 0)
            {
                // Here the current main, not instance 4, enters the 阎王子技能 stage.
                佩恩六道实例[当前主道序号].GetComponentInChildren<佩恩六道>().攻击转阶段("阎王子技能", "阎王子技能", 0);
                播放音频(2);
                佩恩六道实例[4].GetComponentInChildren<佩恩六道>().子技能冷却 = 20;
            }
        }
    }
    public void 播放音频(int i)
    {
        音频管理脚本.Instance.播放音频(音频列表[i], 1);
    }
    public void 播放音频(int i, int j)
    {
        // The integer Random.Range excludes its upper bound 2, so clips i and j each play with
        // equal odds.
        if (Random.Range(0, 2) == 0) { 音频管理脚本.Instance.播放音频(音频列表[i], 1); }
        else { 音频管理脚本.Instance.播放音频(音频列表[j], 1); }
    }
    public void 子技能冷却重置()
    {
        // Zeroing all three cooldowns lets the next switch or sub-skill fire at once and clears
        // the cooldown text on the next Update.
        佩恩六道实例[3].GetComponentInChildren<佩恩六道>().子技能冷却 = 0;
        佩恩六道实例[4].GetComponentInChildren<佩恩六道>().子技能冷却 = 0;
        佩恩六道实例[5].GetComponentInChildren<佩恩六道>().子技能冷却 = 0;
    }
}
