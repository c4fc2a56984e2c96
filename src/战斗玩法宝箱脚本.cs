/*
 * Shows three randomly rolled chest rewards during battle and applies the one the player picks.
 * 初始化 records the chest type and, in the 忍界大战 and 无尽试炼 modes, calls 生成宝箱. 生成宝箱 rolls an effect
 * number from 1 to 6 for each of three slots and has 生成选项 store it in 当前宝箱效果序号 and write its name
 * and description. 是否初始化 gates input: 生成宝箱 sets it once the roll is done, and 宝箱选择 clears it,
 * resumes battle and hides the panel, so one pick is taken per roll. The fourth button re-rolls
 * for 3 coins through 刷新宝箱.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class 战斗玩法宝箱脚本 : MonoBehaviour
{
    /// <summary>
    /// Needs at least four entries: entries 0–2 pick a reward and entry 3 re-rolls.
    /// </summary>
    public List<Button> 按钮列表;
    /// <summary>
    /// Entries 0–2 show option names, and entry 3 shows the chest type written by 初始化.
    /// </summary>
    public List<Text> 名称文本列表;
    /// <summary>
    /// Entries 0–2 show option descriptions, and entry 3 shows the result message from 刷新宝箱.
    /// </summary>
    public List<Text> 描述文本列表;
    /// <summary>
    /// Only "大宝箱" and "小宝箱" are matched; any other value leaves the options unwritten and makes a
    /// pick change no stats.
    /// </summary>
    public string 宝箱类型;
    /// <summary>
    /// Holds the rolled effect number for each slot and is written by index, so it must already
    /// contain at least three elements.
    /// </summary>
    public List<int> 当前宝箱效果序号;
    /// <summary>
    /// True only between a finished roll and a pick; 宝箱选择 and 刷新宝箱 both ignore clicks while it is
    /// false.
    /// </summary>
    public bool 是否初始化;
    public Text 金币数量文本;

    void Start()
    {
        // Each listener passes its own fixed slot index, so slots 0–2 map to effect entries 0–2.
        按钮列表[0].onClick.AddListener(delegate
        {
            宝箱选择(0);
        });
        按钮列表[1].onClick.AddListener(delegate
        {
            宝箱选择(1);
        });
        按钮列表[2].onClick.AddListener(delegate
        {
            宝箱选择(2);
        });
        按钮列表[3].onClick.AddListener(刷新宝箱);

        // Shows the coin count on start; 刷新宝箱 updates it after each paid re-roll.
        金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
    }

    void 宝箱选择(int v)
    {
        // Ignores clicks before the first roll finishes and after a pick until the next roll.
        if (是否初始化)
        {
            if (宝箱类型 == "大宝箱")
            {
                switch (当前宝箱效果序号[v])
                {
                    case 1:
                        break;

                    case 2:
                        break;

                    case 3:
                        break;

                    case 4:
                        break;

                    case 5:
                        break;

                    case 6:
                        break;
                }
            }
            else if (宝箱类型 == "小宝箱")
            {
                switch (当前宝箱效果序号[v])
                {
                    case 1:
                        print("选择：" + 当前宝箱效果序号[v]);
                        // Each small-chest effect goes to 己方角色实例, and also to 敌方角色实例 when 忍战是否双人挑战
                        // is set.
                        全局管理脚本.Instance.己方角色实例.伤害加成 += 0.1f;
                        if (全局管理脚本.Instance.忍战是否双人挑战)
                        {
                            全局管理脚本.Instance.敌方角色实例.伤害加成 += 0.1f;
                        }
                        break;

                    case 2:
                        print("选择：" + 当前宝箱效果序号[v]);
                        全局管理脚本.Instance.己方角色实例.总血量 += (int)(全局管理脚本.Instance.己方角色实例.总血量 * 0.2f);
                        // This uses the total that was already raised, so a total of 100 becomes
                        // 120, and then current health rises by 24, which is 20% of 120.
                        全局管理脚本.Instance.己方角色实例.当前血量 += (int)(全局管理脚本.Instance.己方角色实例.总血量 * 0.2f);
                        if (全局管理脚本.Instance.忍战是否双人挑战)
                        {
                            全局管理脚本.Instance.敌方角色实例.总血量 += (int)(全局管理脚本.Instance.敌方角色实例.总血量 * 0.2f);
                            全局管理脚本.Instance.敌方角色实例.当前血量 += (int)(全局管理脚本.Instance.敌方角色实例.总血量 * 0.2f);
                        }
                        // Redraws the status UI because health values changed.
                        显示UI脚本.Instance.状态UI更新();
                        break;

                    case 3:
                        print("选择：" + 当前宝箱效果序号[v]);
                        全局管理脚本.Instance.己方角色实例.移动速度 += 2;
                        if (全局管理脚本.Instance.忍战是否双人挑战)
                        {
                            全局管理脚本.Instance.敌方角色实例.移动速度 += 2;
                        }
                        break;

                    case 4:
                        print("选择：" + 当前宝箱效果序号[v]);
                        全局管理脚本.Instance.己方角色实例.暴击率 += 15;
                        if (全局管理脚本.Instance.忍战是否双人挑战)
                        {
                            全局管理脚本.Instance.敌方角色实例.暴击率 += 15;
                        }
                        break;

                    case 5:
                        print("选择：" + 当前宝箱效果序号[v]);
                        全局管理脚本.Instance.己方角色实例.暴击倍率 += 0.3f;
                        if (全局管理脚本.Instance.忍战是否双人挑战)
                        {
                            全局管理脚本.Instance.敌方角色实例.暴击倍率 += 0.3f;
                        }
                        break;

                    case 6:
                        print("选择：" + 当前宝箱效果序号[v]);
                        // The -= stores the reduced value first, and then Clamp keeps it between 3
                        // and 15: 6 becomes 4, 4 becomes 3, and 20 becomes 15.
                        全局管理脚本.Instance.己方角色实例.替身冷却 = Mathf.Clamp(全局管理脚本.Instance.己方角色实例.替身冷却 -= 2, 3, 15);
                        if (全局管理脚本.Instance.忍战是否双人挑战)
                        {
                            全局管理脚本.Instance.敌方角色实例.替身冷却 = Mathf.Clamp(全局管理脚本.Instance.敌方角色实例.替身冷却 -= 2, 3, 15);
                        }
                        break;
                }
            }

            // These closing steps run for any chest type, so a valid pick always ends the chest
            // screen and resumes battle.
            是否初始化 = false;
            战斗通用事件.Instance.是否战斗状态 = true;
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Opens a chest; for any other 玩法模式 the slots are not rolled and 是否初始化 keeps its previous
    /// value.
    /// </summary>
    public void 初始化(string 类型)
    {
        宝箱类型 = 类型;
        名称文本列表[3].text = 类型;
        if (全局管理脚本.Instance.玩法模式 == "忍界大战")
        {
            生成宝箱(3, 6);
        }
        else if (全局管理脚本.Instance.玩法模式 == "无尽试炼")
        {
            生成宝箱(3, 6);
        }
    }

    public void 生成宝箱(int 宝箱数量, int 奖励数量)
    {
        for (int i = 0; i < 宝箱数量; i++)
        {
            // The int overload of Random.Range excludes its upper bound, so 奖励数量 6 yields 1 to 6;
            // slots roll independently, so two slots can show the same effect.
            int 宝箱效果 = (int)Random.Range(1, 奖励数量 + 1);
            生成选项(i, 宝箱效果);
        }
        // Picking and re-rolling are enabled only after every slot has been written.
        是否初始化 = true;
    }

    public void 生成选项(int 当前选项, int 选项效果)
    {
        if (宝箱类型 == "大宝箱")
        {
            // Stores the number that 宝箱选择 later switches on; numbers outside 1–6 store but leave
            // the slot's texts unchanged.
            当前宝箱效果序号[当前选项] = 选项效果;
            switch (选项效果)
            {
                case 1:
                    名称文本列表[当前选项].text = " 无限青春";
                    描述文本列表[当前选项].text = "每8S奥义点+1";
                    break;

                case 2:
                    名称文本列表[当前选项].text = "仙术";
                    描述文本列表[当前选项].text = "每3s生命值+2%";
                    break;

                case 3:
                    名称文本列表[当前选项].text = "红温";
                    描述文本列表[当前选项].text = "攻击+5%，暴击+10%，暴击伤害+30%";
                    break;

                case 4:
                    名称文本列表[当前选项].text = "最能蒸的一集";
                    描述文本列表[当前选项].text = "替身冷却减少为3s，每次+5% 生命";
                    break;

                case 5:
                    名称文本列表[当前选项].text = "纯小子";
                    描述文本列表[当前选项].text = "每10s+4S霸体";
                    break;

                case 6:
                    名称文本列表[当前选项].text = "召唤师";
                    描述文本列表[当前选项].text = "每10s从身边生成3道雷击";
                    break;
            }
        }
        else if (宝箱类型 == "小宝箱")
        {
            当前宝箱效果序号[当前选项] = 选项效果;
            switch (选项效果)
            {
                case 1:
                    名称文本列表[当前选项].text = "倍力丸";
                    描述文本列表[当前选项].text = "攻击力增加10%";
                    break;

                case 2:
                    名称文本列表[当前选项].text = "兵粮丸";
                    描述文本列表[当前选项].text = "生命值增加20%";
                    break;

                case 3:
                    名称文本列表[当前选项].text = "飞毛腿";
                    描述文本列表[当前选项].text = "移速增加2";
                    break;

                case 4:
                    名称文本列表[当前选项].text = "精准";
                    描述文本列表[当前选项].text = "暴击增加15%";
                    break;

                case 5:
                    名称文本列表[当前选项].text = "愤怒";
                    描述文本列表[当前选项].text = "暴击伤害增加30 %";
                    break;

                case 6:
                    名称文本列表[当前选项].text = "替身精进";
                    描述文本列表[当前选项].text = "替身冷却减少2S";
                    break;
            }
        }
    }

    public void 刷新宝箱()
    {
        if (是否初始化)
        {
            // A re-roll costs 3 coins; with fewer, only the message changes and the current
            // options stay.
            if (全局管理脚本.Instance.金币数量 >= 3)
            {
                是否初始化 = false;
                生成宝箱(3, 6);
                全局管理脚本.Instance.金币数量 -= 3;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                // Writes the coin deduction to the "基本" save right after paying.
                存档读档脚本.保存存档("基本");
                描述文本列表[3].text = "刷新成功！";
                是否初始化 = true;
            }
            else
            {
                描述文本列表[3].text = "金币不足！";
            }
        }
    }
}
