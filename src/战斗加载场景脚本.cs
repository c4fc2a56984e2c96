/*
 * Runs the pre-battle loading screen, with a chest-blessing step first in endless mode. Start
 * branches on 全局管理脚本.Instance.玩法模式. In "无尽试炼" it picks a chest type from the saved floor, rolls
 * the enemy lineup and waits for a pick, skip or paid reroll; each of these closes the panel and
 * then calls 加载界面初始化. In "强者挑战" it fixes the enemy lead and its slot picks first, and other modes
 * go straight to 加载界面初始化, which fills portraits and icons and then loads "通用战斗场景" after timed
 * animations. 是否初始化 gates chest input: 生成宝箱 sets it, and it is cleared while a choice or reroll is
 * animating.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;
using System;
using TMPro;
using System.Linq;

public class 战斗加载场景脚本 : MonoBehaviour
{
    /// <summary>
    /// Set by 无尽祝福双倍 after paying; makes a 小祝福 pick add 2 stacks instead of 1.
    /// </summary>
    public bool 无尽祝福是否双倍;
    public Text 金币数量文本;
    public List<Text> 角色名文本;
    public List<Text> 小队出场序号文本;
    public Button[] 己方已选按钮组 = new Button[3];
    public Button[] 敌方已选按钮组 = new Button[3];
    public List<Animator> 角色动态立绘;
    public Animator 场景淡出图片;
    public Animator 月之眼;
    public GameObject 无尽试炼面板;
    public GameObject 无尽试炼双倍按钮;
    public GameObject 无尽试炼双倍滤镜;
    public GameObject 无尽试炼跳过按钮;
    /// <summary>
    /// Indexed 0..2 in every loop, so at least three animators must be assigned.
    /// </summary>
    public Animator[] 宝箱动画;
    /// <summary>
    /// Indices 0..2 are the chest options and index 3 is the reroll button; Start wires these four.
    /// </summary>
    public List<Button> 按钮列表;
    public List<Text> 名称文本列表;
    /// <summary>
    /// Indices 0..2 describe the chest options, 3 shows prompts and status messages, and 4 holds
    /// the full stats summary.
    /// </summary>
    public List<Text> 描述文本列表;
    /// <summary>
    /// Set by 无尽试炼面板初始化 from Start's choice and read by 生成选项 and 宝箱选择 to pick the pool and the
    /// effect.
    /// </summary>
    public string 宝箱类型;
    /// <summary>
    /// Per-button effect index written by 生成选项; 宝箱选择 uses it to know which save counter or heal
    /// tier to apply.
    /// </summary>
    public List<int> 当前宝箱效果序号;
    /// <summary>
    /// True only while options are on screen and clickable; every chest handler returns early when
    /// it is false.
    /// </summary>
    public bool 是否初始化;

    public 无尽试炼祝福SO 小祝福池;
    public 无尽试炼祝福SO 中祝福池;
    public 无尽试炼祝福SO 大祝福池;
    public 无尽试炼祝福SO 回血池;
    public 无尽试炼祝福SO 增幅池;

    void Start()
    {
        if (全局管理脚本.Instance.玩法模式 == "无尽试炼")
        {
            无尽试炼面板.SetActive(true);
            按钮列表[0].onClick.AddListener(() => 宝箱选择(0));
            按钮列表[1].onClick.AddListener(() => 宝箱选择(1));
            按钮列表[2].onClick.AddListener(() => 宝箱选择(2));
            按钮列表[3].onClick.AddListener(刷新宝箱);
            金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
            print("b" + 存档读档脚本.存档实例玩法.无尽试炼当前层);
            print("c" + 存档读档脚本.存档实例玩法.无尽是否再战);
            // A saved rematch flag wins over the floor rules, so no new chest is offered for the
            // same floor.
            if (存档读档脚本.存档实例玩法.无尽是否再战)
            {
                无尽试炼面板初始化("再战");
            }
            else if (存档读档脚本.存档实例玩法.无尽试炼当前层 > 30 && 存档读档脚本.存档实例玩法.无尽试炼当前层 < 200 && 存档读档脚本.存档实例玩法.无尽试炼当前层 % 30 == 1)
            {
                无尽试炼面板初始化("大祝福");
            }
            else if (存档读档脚本.存档实例玩法.无尽试炼当前层 > 10 && 存档读档脚本.存档实例玩法.无尽试炼当前层 < 200 && 存档读档脚本.存档实例玩法.无尽试炼当前层 % 10 == 1)
            {
                无尽试炼面板初始化("中祝福");
            }
            else if (存档读档脚本.存档实例玩法.无尽试炼当前层 % 2 == 1 && 存档读档脚本.存档实例玩法.无尽试炼当前层 < 200)
            {
                无尽试炼面板初始化("小祝福");
            }
            else
            {
                无尽试炼面板初始化("回血");
            }
        }
        else if (全局管理脚本.Instance.玩法模式 == "强者挑战")
        {
            // Linear search of the character pool by icon name. If no entry matches, 敌方阵容[0] and
            // 敌方登场角色 keep their earlier values.
            for (int i = 0; i < 预制体池.Instance.忍者池.角色信息.Count(); i++)
            {
                if (预制体池.Instance.忍者池.角色信息[i].图标名称 == 全局管理脚本.Instance.强者挑战目标)
                {
                    全局管理脚本.Instance.敌方阵容[0] = i;
                    全局管理脚本.Instance.敌方登场角色 = 预制体池.Instance.忍者池.角色信息[i].图标绑定对象;
                    break;
                }
            }
            // Fixes the enemy 秘卷 slot (index 3) for some named targets. 鬼鲛 also fixes the 通灵 slot
            // (index 6); the others roll it from 0..13, since Random.Range on ints excludes the
            // max.
            if (全局管理脚本.Instance.强者挑战目标 == "虎皮")
            {
                全局管理脚本.Instance.敌方阵容[3] = 7;
                全局管理脚本.Instance.敌方阵容[6] = UnityEngine.Random.Range(0, 14);
            }
            else if (全局管理脚本.Instance.强者挑战目标 == "白面具" || 全局管理脚本.Instance.强者挑战目标 == "解斑" || 全局管理脚本.Instance.强者挑战目标 == "百战水")
            {
                全局管理脚本.Instance.敌方阵容[3] = 10;
                全局管理脚本.Instance.敌方阵容[6] = UnityEngine.Random.Range(0, 14);
            }
            else if (全局管理脚本.Instance.强者挑战目标 == "牢大")
            {
                全局管理脚本.Instance.敌方阵容[3] = 16;
                全局管理脚本.Instance.敌方阵容[6] = UnityEngine.Random.Range(0, 14);
            }
            else if (全局管理脚本.Instance.强者挑战目标 == "鬼鲛")
            {
                全局管理脚本.Instance.敌方阵容[3] = 4;
                全局管理脚本.Instance.敌方阵容[6] = 5;
            }
            else
            {
                全局管理脚本.Instance.敌方阵容[3] = UnityEngine.Random.Range(0, 20);//-- 敌方秘卷位
                全局管理脚本.Instance.敌方阵容[6] = UnityEngine.Random.Range(0, 14);//-- 敌方通灵位
            }
            加载界面初始化();
        }
        else
        {
            加载界面初始化();
        }
    }

    void Update()
    {
    }

    async private void 加载界面初始化()
    {
        // Slot i of each side's lineup lives at index 登场位 + 3*i: i=0 is a character, i=1 a 秘卷 and
        // i=2 a 通灵. Only i=0 gets a name, animated portrait and order number.
        for (int i = 0; i < 3; i++)
        {
            // In 无尽小队 the player's three buttons all show characters 己方阵容[0..2], while the enemy
            // side reads its 秘卷 and 通灵 from fixed indices 3 and 6.
            if (全局管理脚本.Instance.玩法模式 == "无尽试炼" && 全局管理脚本.Instance.玩法模式细分 == "无尽小队")
            {
                if (i == 0)
                {
                    己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[0]].图标贴图;
                    // Every lowercase "n" in the stored name becomes a line break, the same marker
                    // convention used in the stats text.
                    角色名文本[0].text = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[0]].展示名称.Replace("n", "\n");
                    角色动态立绘[0].runtimeAnimatorController = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[0]].图标绑定对象.GetComponentInChildren<Animator>().runtimeAnimatorController;
                    // Copies the prefab animator's scale so the portrait keeps that character's
                    // size and facing.
                    角色动态立绘[0].transform.localScale = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[0]].图标绑定对象.GetComponentInChildren<Animator>().gameObject.transform.localScale * 1f;
                    角色动态立绘[0].Play("待机");
                    小队出场序号文本[0].text = 1.ToString();//--因默认总是第一个出场，先直接调用了1
                    // -1 marks an empty enemy slot; that slot's icon, name and portrait are then
                    // left as they were.
                    if (全局管理脚本.Instance.敌方阵容[0] != -1)
                    {
                        敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[0]].图标贴图;
                        角色名文本[1].text = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[0]].展示名称.Replace("n", "\n");
                        角色动态立绘[1].runtimeAnimatorController = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[0]].图标绑定对象.GetComponentInChildren<Animator>().runtimeAnimatorController;
                        角色动态立绘[1].transform.localScale = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[0]].图标绑定对象.GetComponentInChildren<Animator>().gameObject.transform.localScale * 1f;
                        角色动态立绘[1].Play("待机");
                        小队出场序号文本[1].text = 1.ToString();//--因默认总是第一个出场，先直接调用了1
                    }
                }
                else if (i == 1)
                {
                    己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[i]].图标贴图;
                    if (全局管理脚本.Instance.敌方阵容[3 * i] != -1)
                    {
                        敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.秘卷池.角色信息[全局管理脚本.Instance.敌方阵容[3 * i]].图标贴图;
                    }
                }
                else
                {
                    己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[i]].图标贴图;
                    if (全局管理脚本.Instance.敌方阵容[3 * i] != -1)
                    {
                        敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.通灵池.角色信息[全局管理脚本.Instance.敌方阵容[3 * i]].图标贴图;
                    }
                }
            }
            else
            {
                if (i == 0)
                {
                    // For example, with 双方当前登场位[0] = 1 the player's buttons show 己方阵容[1], [4] and
                    // [7], and the order text reads "2".
                    己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[全局管理脚本.Instance.双方当前登场位[0]]].图标贴图;
                    角色名文本[0].text = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[全局管理脚本.Instance.双方当前登场位[0]]].展示名称.Replace("n", "\n");
                    角色动态立绘[0].runtimeAnimatorController = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[全局管理脚本.Instance.双方当前登场位[0]]].图标绑定对象.GetComponentInChildren<Animator>().runtimeAnimatorController;
                    角色动态立绘[0].transform.localScale = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[全局管理脚本.Instance.双方当前登场位[0]]].图标绑定对象.GetComponentInChildren<Animator>().gameObject.transform.localScale * 1f;
                    角色动态立绘[0].Play("待机");
                    小队出场序号文本[0].text = (全局管理脚本.Instance.双方当前登场位[0] + 1).ToString();
                    if (全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1]] != -1)
                    {
                        敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1]]].图标贴图;
                        角色名文本[1].text = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1]]].展示名称.Replace("n", "\n");
                        角色动态立绘[1].runtimeAnimatorController = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1]]].图标绑定对象.GetComponentInChildren<Animator>().runtimeAnimatorController;
                        角色动态立绘[1].transform.localScale = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1]]].图标绑定对象.GetComponentInChildren<Animator>().gameObject.transform.localScale * 1f;
                        角色动态立绘[1].Play("待机");
                        小队出场序号文本[1].text = (全局管理脚本.Instance.双方当前登场位[1] + 1).ToString();
                    }
                }
                else if (i == 1)
                {
                    己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.秘卷池.角色信息[全局管理脚本.Instance.己方阵容[全局管理脚本.Instance.双方当前登场位[0] + 3 * i]].图标贴图;
                    if (全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1] + 3 * i] != -1)
                    {
                        敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.秘卷池.角色信息[全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1] + 3 * i]].图标贴图;
                    }
                }
                else
                {
                    己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.通灵池.角色信息[全局管理脚本.Instance.己方阵容[全局管理脚本.Instance.双方当前登场位[0] + 3 * i]].图标贴图;
                    if (全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1] + 3 * i] != -1)
                    {
                        敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.通灵池.角色信息[全局管理脚本.Instance.敌方阵容[全局管理脚本.Instance.双方当前登场位[1] + 3 * i]].图标贴图;
                    }
                }
            }
        }
        // All slots are filled synchronously first, so the screen is complete during the 2.5 wait
        // before the finish animation and sound.
        await new TimeDelayer().TimeDelay(2.5f);
        月之眼.Play("加载完成");
        // The sound plays at 80% of the global effects volume.
        gameObject.GetComponent<AudioSource>().volume = 全局管理脚本.Instance.音效音量 * 0.8f;
        gameObject.GetComponent<AudioSource>().Play();
        await new TimeDelayer().TimeDelay(0.2f);
        // The fade is started 0.5 before the scene switch, so the load happens once the fade-out
        // has had time to play.
        场景淡出图片.Play("场景淡出快");
        await new TimeDelayer().TimeDelay(0.5f);
        print("开始战斗!");
        SceneManager.LoadScene("通用战斗场景");
    }
    /// <summary>
    /// v is the chest button index 0..2. Input is accepted only after 生成宝箱 has set 是否初始化.
    /// </summary>
    async private void 宝箱选择(int v)
    {
        if (是否初始化)
        {
            if (宝箱类型 == "小祝福")
            {
                print("选择：" + 当前宝箱效果序号[v]);
                if (!无尽祝福是否双倍)
                {
                    // Each pick adds a stack to the save counter indexed by the rolled effect, and
                    // the panel summary multiplies those counts into its percentages.
                    存档读档脚本.存档实例玩法.无尽试炼小祝福[当前宝箱效果序号[v]] += 1;
                }
                else
                {
                    存档读档脚本.存档实例玩法.无尽试炼小祝福[当前宝箱效果序号[v]] += 2;
                }
            }
            else if (宝箱类型 == "中祝福")
            {
                print("选择：" + 当前宝箱效果序号[v]);
                存档读档脚本.存档实例玩法.无尽试炼中祝福[当前宝箱效果序号[v]] += 1;
            }
            else if (宝箱类型 == "大祝福")
            {
                print("选择：" + 当前宝箱效果序号[v]);
                存档读档脚本.存档实例玩法.无尽试炼大祝福[当前宝箱效果序号[v]] += 1;
            }
            else if (宝箱类型 == "回血")
            {
                print("选择：" + 当前宝箱效果序号[v]);
                // In 回血 chests, buttons 0 and 1 are heals and button 2 is the 增幅 option from 增幅池.
                // Taking a heal clears any pending 增幅.
                if (v < 2)
                {
                    存档读档脚本.存档实例玩法.无尽下局增幅 = 0;
                    if (当前宝箱效果序号[v] == 0)
                    {
                        // The HP ratio is clamped to [0,1]; for example 0.9 + 0.3 becomes 1. Tier
                        // 3 always restores full HP.
                        存档读档脚本.存档实例玩法.无尽当前血量比例 = UnityEngine.Mathf.Clamp(存档读档脚本.存档实例玩法.无尽当前血量比例 + 0.2f, 0, 1);
                    }
                    else if (当前宝箱效果序号[v] == 1)
                    {
                        存档读档脚本.存档实例玩法.无尽当前血量比例 = UnityEngine.Mathf.Clamp(存档读档脚本.存档实例玩法.无尽当前血量比例 + 0.3f, 0, 1);
                    }
                    else if (当前宝箱效果序号[v] == 2)
                    {
                        存档读档脚本.存档实例玩法.无尽当前血量比例 = UnityEngine.Mathf.Clamp(存档读档脚本.存档实例玩法.无尽当前血量比例 + 0.5f, 0, 1);
                    }
                    else if (当前宝箱效果序号[v] == 3)
                    {
                        存档读档脚本.存档实例玩法.无尽当前血量比例 = UnityEngine.Mathf.Clamp(存档读档脚本.存档实例玩法.无尽当前血量比例 + 1f, 0, 1);
                    }
                }
                else
                {
                    // Stores the 增幅 tier as index + 1 (1..7), so 0 keeps meaning "no 增幅".
                    存档读档脚本.存档实例玩法.无尽下局增幅 = 当前宝箱效果序号[v] + 1;
                }
            }

            // Marks the floor's reward as taken, so if this screen starts again from this save
            // state, Start goes to the 再战 branch and offers no second chest.
            存档读档脚本.存档实例玩法.无尽是否再战 = true;
            // Clearing the gate before the 0.5 close delay makes extra clicks during the animation
            // do nothing.
            是否初始化 = false;
            for (int i = 0; i < 3; i++)
            {
                宝箱动画[i].Play("关闭");
            }
            await new TimeDelayer().TimeDelay(0.5f);
            无尽试炼面板.SetActive(false);
            加载界面初始化();
        }
    }
    /// <summary>
    /// Builds the stats summary, rolls the enemy lineup for the saved floor, and then either offers
    /// a chest or, on a rematch or floor above 500, closes or exits after a delay.
    /// </summary>
    public async void 无尽试炼面板初始化(string 类型)
    {
        宝箱类型 = 类型;
        {
            // Displayed HP is ratio × 10000 × (1 + 0.08 per HP stack), truncated to int; for
            // example 0.5 with 2 stacks gives 0.5 × 10000 × 1.16 = 5800.
            string 当前属性 = "当前属性：" + "n" + "血量：" + (int)(存档读档脚本.存档实例玩法.无尽当前血量比例 * 10000 * (1 + 0.08 * 存档读档脚本.存档实例玩法.无尽试炼小祝福[1])) + "   " + "奥义点：" + 存档读档脚本.存档实例玩法.无尽当前奥义点 + "n";
            string 属性提升 = "攻击+" + (2.5f * 存档读档脚本.存档实例玩法.无尽试炼小祝福[0]) + "%"
            + "n" + "血量+" + 8 * 存档读档脚本.存档实例玩法.无尽试炼小祝福[1] + "%"
            + "n" + "移速+" + 0.4 * 存档读档脚本.存档实例玩法.无尽试炼小祝福[2] + "%"
            + "n" + "奥义伤害+" + 8 * 存档读档脚本.存档实例玩法.无尽试炼小祝福[3] + "%"
            + "n" + "普攻伤害+" + 7 * 存档读档脚本.存档实例玩法.无尽试炼小祝福[4] + "%"
            + "n" + "一技能伤害+" + 11 * 存档读档脚本.存档实例玩法.无尽试炼小祝福[5] + "%"
            + "n" + "二技能伤害+" + 11 * 存档读档脚本.存档实例玩法.无尽试炼小祝福[6] + "%"
            + "n" + "秘卷伤害+" + 18 * 存档读档脚本.存档实例玩法.无尽试炼小祝福[7] + "%"
            + "n" + "通灵伤害+" + 25 * 存档读档脚本.存档实例玩法.无尽试炼小祝福[8] + "%"
            + "n";
            string 中祝福提升 = "暴击伤害+" + 25 * 存档读档脚本.存档实例玩法.无尽试炼中祝福[0] + "%"
            + "n" + "暴击率+" + (5 * 存档读档脚本.存档实例玩法.无尽试炼中祝福[1]) + "%"
            + "n" + "每5秒生命恢复" + (存档读档脚本.存档实例玩法.无尽试炼中祝福[2]) + "%"
            + "n" + "每10S奥义点恢复概率" + (8 * 存档读档脚本.存档实例玩法.无尽试炼中祝福[3]) + "%"
            + "n" + "一技能冷却-" + 8 * Mathf.Min(存档读档脚本.存档实例玩法.无尽试炼中祝福[4], 10) + "%"
            + "n" + "替身冷却-" + 存档读档脚本.存档实例玩法.无尽试炼中祝福[5] + "秒"
            + "n" + "二技能冷却-" + 8 * Mathf.Min(存档读档脚本.存档实例玩法.无尽试炼中祝福[6], 10) + "%"
            + "n" + "替身无敌时间+" + (0.4f * 存档读档脚本.存档实例玩法.无尽试炼中祝福[7]) + "秒"
            + "n" + "防御力" + (5 * 存档读档脚本.存档实例玩法.无尽试炼中祝福[8]) + "%"
            + "n";

            string[] 大祝福特色 = new string[9];
            大祝福特色[0] = "大祝福强化：" + "n" + "使用替身降下" + 存档读档脚本.存档实例玩法.无尽试炼大祝福[0] + "道雷电" + "n";
            大祝福特色[1] = "使用奥义回复" + 10 * 存档读档脚本.存档实例玩法.无尽试炼大祝福[1] + "%血量，" + 10 * 存档读档脚本.存档实例玩法.无尽试炼大祝福[1] + "%概率奥义点+1" + "n";
            大祝福特色[2] = "血量少于30%会恢复" + 15 * 存档读档脚本.存档实例玩法.无尽试炼大祝福[2] + "%血量，并无敌" + (2.5f + (0.5f * 存档读档脚本.存档实例玩法.无尽试炼大祝福[2])) + "s" + "n";
            大祝福特色[3] = "秘卷伤害增加" + 200 * 存档读档脚本.存档实例玩法.无尽试炼大祝福[3] + "%" + "n";
            大祝福特色[4] = "血量少于20%，攻击增加" + 50 * 存档读档脚本.存档实例玩法.无尽试炼大祝福[4] + "%" + "n";
            大祝福特色[5] = "每隔10s70%概率获得" + (1.5f + 1.5f * 存档读档脚本.存档实例玩法.无尽试炼大祝福[5]) + "S霸体";
            大祝福特色[6] = "每秒反弹受到伤害的" + 70 * 存档读档脚本.存档实例玩法.无尽试炼大祝福[6] + "%造成穿透伤害";
            大祝福特色[7] = "通灵冷却减少" + (3.5f * 存档读档脚本.存档实例玩法.无尽试炼大祝福[7]) + "S" + "n";
            大祝福特色[8] = "释放技能有" + 10 * 存档读档脚本.存档实例玩法.无尽试炼大祝福[8] + "%概率，回复5%血量";

            string 大祝福提升 = string.Empty;
            // Only entries whose count is exactly 1 are added to the text.
            for (int i = 0; i < 9; i++)
            {
                if (存档读档脚本.存档实例玩法.无尽试炼大祝福[i] == 1)
                {
                    大祝福提升 += 大祝福特色[i];
                }
            }

            string 敌方特殊描述 = "n敌方特殊强化：n";
            // The thresholds stack: floor 60 lists three enemy traits, and the fifth needs a floor
            // strictly above 100.
            if (存档读档脚本.存档实例玩法.无尽试炼当前层 >= 20)
            {
                敌方特殊描述 += "敌方血量少于20%时将回复全部奥义点n";
                if (存档读档脚本.存档实例玩法.无尽试炼当前层 >= 40)
                {
                    敌方特殊描述 += "每35秒场景生成旋风攻击n";
                    if (存档读档脚本.存档实例玩法.无尽试炼当前层 >= 60)
                    {
                        敌方特殊描述 += "敌方每10秒恢复1%血量n";
                        if (存档读档脚本.存档实例玩法.无尽试炼当前层 >= 80)
                        {
                            敌方特殊描述 += "敌方每25秒获得被动霸体n";
                            if (存档读档脚本.存档实例玩法.无尽试炼当前层 > 100)
                            {
                                敌方特殊描述 += "敌方每30秒生成白绝n";
                            }
                        }
                    }
                }
            }

            描述文本列表[4].text = (当前属性 + 属性提升 + 中祝福提升 + 大祝福提升 + 敌方特殊描述).Replace("n", "\n");
        }

        // Floors 25, 50, 75, 100 and 150 have a fixed enemy lead. These are checked before the "<
        // 80" rule, so 25, 50 and 75 are never random.
        if (存档读档脚本.存档实例玩法.无尽试炼当前层 == 25)
        {
            全局管理脚本.Instance.敌方阵容[0] = 0;
        }
        else if (存档读档脚本.存档实例玩法.无尽试炼当前层 == 50)
        {
            全局管理脚本.Instance.敌方阵容[0] = MyTools.红绝序号;
        }
        else if (存档读档脚本.存档实例玩法.无尽试炼当前层 == 75)
        {
            全局管理脚本.Instance.敌方阵容[0] = MyTools.魔像序号;
        }
        else if (存档读档脚本.存档实例玩法.无尽试炼当前层 == 100)
        {
            全局管理脚本.Instance.敌方阵容[0] = 12;
        }
        else if (存档读档脚本.存档实例玩法.无尽试炼当前层 == 150)
        {
            全局管理脚本.Instance.敌方阵容[0] = MyTools.魔像序号;
        }
        else if (存档读档脚本.存档实例玩法.无尽试炼当前层 < 80)
        {
            if (全局管理脚本.Instance.是否无尽匹配乱入)
            {
                全局管理脚本.Instance.敌方阵容[0] = UnityEngine.Random.Range(0, MyTools.白绝序号);
            }
            else
            {
                全局管理脚本.Instance.敌方阵容[0] = UnityEngine.Random.Range(0, 47);
            }
        }
        else
        {
            if (全局管理脚本.Instance.是否无尽匹配乱入)
            {
                全局管理脚本.Instance.敌方阵容[0] = UnityEngine.Random.Range(8, MyTools.白绝序号);
            }
            else
            {
                全局管理脚本.Instance.敌方阵容[0] = UnityEngine.Random.Range(8, 47);
            }
        }
        // Sets the enemy's battle object from the lead just rolled; it must follow the index
        // choice above.
        全局管理脚本.Instance.敌方登场角色 = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[0]].图标绑定对象;
        // 是否无尽匹配乱入 widens the 秘卷 roll to 0..28 and the 通灵 roll to 0..34, against 0..23 and 0..16
        // otherwise.
        if (全局管理脚本.Instance.是否无尽匹配乱入)
        {
            全局管理脚本.Instance.敌方阵容[3] = UnityEngine.Random.Range(0, 29);//-- 敌方秘卷位
            全局管理脚本.Instance.敌方阵容[6] = UnityEngine.Random.Range(0, 35);//-- 敌方通灵位	
        }
        else
        {
            全局管理脚本.Instance.敌方阵容[3] = UnityEngine.Random.Range(0, 24);//-- 敌方秘卷位
            全局管理脚本.Instance.敌方阵容[6] = UnityEngine.Random.Range(0, 17);//-- 敌方通灵位	
        }

        // Floors above 500 show the clear message and return to "主界面" after 5, without starting a
        // battle.
        if (存档读档脚本.存档实例玩法.无尽试炼当前层 <= 500)
        {
            if (!存档读档脚本.存档实例玩法.无尽是否再战)
            {
                描述文本列表[3].text = "下一层：第" + 存档读档脚本.存档实例玩法.无尽试炼当前层 + "层。请选择一个" + 类型 + "！";
                生成宝箱();
                // The paid double option is offered only for 小祝福 chests.
                if (类型 == "小祝福")
                {
                    无尽试炼双倍按钮.SetActive(true);
                    无尽试炼双倍按钮.GetComponentInChildren<Button>().onClick.AddListener(() => 无尽祝福双倍());
                }
                无尽试炼跳过按钮.SetActive(true);
                无尽试炼跳过按钮.GetComponentInChildren<Button>().onClick.AddListener(() => 无尽祝福跳过());
            }
            else
            {
                // Rematch path: the chest stays closed and, after 2, the panel hides and loading
                // continues with the enemy rolled above.
                描述文本列表[3].text = "战斗即将开始 ！";
                for (int i = 0; i < 3; i++)
                {
                    宝箱动画[i].Play("关闭");
                }
                await new TimeDelayer().TimeDelay(2f);
                无尽试炼面板.SetActive(false);
                加载界面初始化();
            }
        }
        else
        {
            描述文本列表[3].text = "恭喜通关无尽试炼！5S后返回主界面……";
            for (int i = 0; i < 3; i++)
            {
                宝箱动画[i].Play("关闭");
            }
            await new TimeDelayer().TimeDelay(5);
            SceneManager.LoadScene("主界面");
        }
    }
    /// <summary>
    /// Gives up the chest without any reward, then closes the panel exactly as a pick does.
    /// </summary>
    async private void 无尽祝福跳过()
    {
        if (是否初始化)
        {
            存档读档脚本.存档实例玩法.无尽是否再战 = true;
            是否初始化 = false;
            for (int i = 0; i < 3; i++)
            {
                宝箱动画[i].Play("关闭");
            }
            await new TimeDelayer().TimeDelay(0.5f);
            无尽试炼面板.SetActive(false);
            加载界面初始化();
        }
    }
    /// <summary>
    /// Costs 10 coins once per screen and saves "基本" right after the deduction; the flag then makes
    /// the next 小祝福 pick worth 2.
    /// </summary>
    private void 无尽祝福双倍()
    {
        if (!无尽祝福是否双倍 && 全局管理脚本.Instance.金币数量 >= 10)
        {
            全局管理脚本.Instance.金币数量 -= 10;
            金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
            存档读档脚本.保存存档("基本");
            无尽祝福是否双倍 = true;
            无尽试炼双倍滤镜.SetActive(true);

            描述文本列表[3].text = "下一层：第" + 存档读档脚本.存档实例玩法.无尽试炼当前层 + "层。请选择一个小祝福（双倍）！";
            无尽试炼双倍按钮.SetActive(false);
        }
        else
        {
            描述文本列表[3].text = "金币不足！";
        }
    }
    /// <summary>
    /// Fills all three option slots and only then opens input. Rolls are independent, so two
    /// buttons can show the same effect.
    /// </summary>
    public void 生成宝箱()
    {
        if (宝箱类型 != "回血")
        {
            for (int i = 0; i < 3; i++)
            {
                int randomNum = UnityEngine.Random.Range(0, 9);
                生成选项(i, randomNum);
            }
        }
        else
        {
            for (int i = 0; i < 2; i++)
            {
                // Heal slots roll 0..20 and the 增幅 slot rolls 0..9; 生成选项 maps these rolls onto
                // weighted tiers.
                int randomNum = UnityEngine.Random.Range(0, 21);
                生成选项(i, randomNum);
            }
            var randomNum1 = UnityEngine.Random.Range(0, 10);
            生成选项(2, randomNum1);
        }
        是否初始化 = true;
    }
    /// <summary>
    /// 选项效果 is a direct pool index for blessing chests, but for 回血 it is a weighted roll that is
    /// mapped to a tier below.
    /// </summary>
    public void 生成选项(int 当前选项, int 选项效果)
    {
        if (宝箱类型 == "小祝福")
        {
            当前宝箱效果序号[当前选项] = 选项效果;
            名称文本列表[当前选项].text = 小祝福池.选项信息[选项效果].祝福名称;
            描述文本列表[当前选项].text = 小祝福池.选项信息[选项效果].祝福描述;
        }
        else if (宝箱类型 == "中祝福")
        {
            当前宝箱效果序号[当前选项] = 选项效果;
            名称文本列表[当前选项].text = 中祝福池.选项信息[选项效果].祝福名称;
            描述文本列表[当前选项].text = 中祝福池.选项信息[选项效果].祝福描述;
        }
        else if (宝箱类型 == "大祝福")
        {
            当前宝箱效果序号[当前选项] = 选项效果;
            名称文本列表[当前选项].text = 大祝福池.选项信息[选项效果].祝福名称;
            描述文本列表[当前选项].text = 大祝福池.选项信息[选项效果].祝福描述;
        }
        else if (宝箱类型 == "回血")
        {
            if (当前选项 < 2)
            {
                // Heal tier weights out of 21 rolls: 0..12 → tier 0 (13), 13..17 → tier 1 (5),
                // 18..19 → tier 2 (2), 20 → tier 3 (1).
                if (选项效果 <= 12)
                {
                    当前宝箱效果序号[当前选项] = 0;
                    名称文本列表[当前选项].text = 回血池.选项信息[0].祝福名称;
                    描述文本列表[当前选项].text = 回血池.选项信息[0].祝福描述;
                }
                else if (选项效果 <= 17)
                {
                    当前宝箱效果序号[当前选项] = 1;
                    名称文本列表[当前选项].text = 回血池.选项信息[1].祝福名称;
                    描述文本列表[当前选项].text = 回血池.选项信息[1].祝福描述;
                }
                else if (选项效果 <= 19)
                {
                    当前宝箱效果序号[当前选项] = 2;
                    名称文本列表[当前选项].text = 回血池.选项信息[2].祝福名称;
                    描述文本列表[当前选项].text = 回血池.选项信息[2].祝福描述;
                }
                else
                {
                    当前宝箱效果序号[当前选项] = 3;
                    名称文本列表[当前选项].text = 回血池.选项信息[3].祝福名称;
                    描述文本列表[当前选项].text = 回血池.选项信息[3].祝福描述;
                }
            }
            else
            {
                // 增幅 weights out of 10 rolls: tiers 0, 2 and 4 get 2 each; tiers 1, 3, 5 and 6 get
                // 1 each.
                if (选项效果 <= 1)
                {
                    当前宝箱效果序号[当前选项] = 0;
                    名称文本列表[当前选项].text = 增幅池.选项信息[0].祝福名称;
                    描述文本列表[当前选项].text = 增幅池.选项信息[0].祝福描述;
                }
                else if (选项效果 <= 2)
                {
                    当前宝箱效果序号[当前选项] = 1;
                    名称文本列表[当前选项].text = 增幅池.选项信息[1].祝福名称;
                    描述文本列表[当前选项].text = 增幅池.选项信息[1].祝福描述;
                }
                else if (选项效果 <= 4)
                {
                    当前宝箱效果序号[当前选项] = 2;
                    名称文本列表[当前选项].text = 增幅池.选项信息[2].祝福名称;
                    描述文本列表[当前选项].text = 增幅池.选项信息[2].祝福描述;
                }
                else if (选项效果 <= 5)
                {
                    当前宝箱效果序号[当前选项] = 3;
                    名称文本列表[当前选项].text = 增幅池.选项信息[3].祝福名称;
                    描述文本列表[当前选项].text = 增幅池.选项信息[3].祝福描述;
                }
                else if (选项效果 <= 7)
                {
                    当前宝箱效果序号[当前选项] = 4;
                    名称文本列表[当前选项].text = 增幅池.选项信息[4].祝福名称;
                    描述文本列表[当前选项].text = 增幅池.选项信息[4].祝福描述;
                }
                else if (选项效果 <= 8)
                {
                    当前宝箱效果序号[当前选项] = 5;
                    名称文本列表[当前选项].text = 增幅池.选项信息[5].祝福名称;
                    描述文本列表[当前选项].text = 增幅池.选项信息[5].祝福描述;
                }
                else
                {
                    当前宝箱效果序号[当前选项] = 6;
                    名称文本列表[当前选项].text = 增幅池.选项信息[6].祝福名称;
                    描述文本列表[当前选项].text = 增幅池.选项信息[6].祝福描述;
                }
            }
        }
    }
    /// <summary>
    /// A reroll costs 2 coins and keeps the chest type and any paid doubling.
    /// </summary>
    public async void 刷新宝箱()
    {
        if (是否初始化 == true)
        {
            if (全局管理脚本.Instance.金币数量 >= 2)
            {
                生成宝箱();
                // 生成宝箱 has just reopened input, so it is closed again for the 0.5 "切牌" animation
                // and reopened afterwards.
                是否初始化 = false;
                全局管理脚本.Instance.金币数量 -= 2;
                金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
                存档读档脚本.保存存档("基本");
                for (int i = 0; i < 3; i++)
                {
                    宝箱动画[i].Play("切牌");
                }
                await new TimeDelayer().TimeDelay(0.5f);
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
