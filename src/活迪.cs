/*
 * Drives one playable fighter on top of Character. The input handlers (使用普攻, 使用一技能 and the others)
 * choose the next animation stage through 攻击转阶段. A动画事件 then runs that stage's sounds, movement,
 * hit boxes and effects each time the animation reports a trigger number. Update regenerates or
 * drains 当前能量, refreshes the skill icons for the current form and flags, and ends the 龙 form when
 * energy runs out. Shared flags carry state between these paths: 是否强化下次技能 with 爆气, the parry flags
 * 是否正在防反 and 是否防反成功, and 树林 for the form's scenery effect. 霸体更新 maps the current animation to a
 * super-armour level, and 困难人机自定义 fires skills for the hard AI by range and target state.
 */
using UnityEngine;

/// <summary>
/// Every state and animation name in this class is a plain string compared by exact value, so
/// renaming a clip or mistyping one of these literals silently turns off the branch that tests it.
/// </summary>
public class 活迪 : Character
{
    //所有技能都独有的变量配置
    public bool 是否强化下次技能;//下次普攻会造成爆破
    /// <summary>
    /// Set only in 受击事件 when a hit lands inside the parry window. It is cleared at trigger 5 of
    /// 一技能防反成功 and when 一技能1段, 一技能防反 or 二技能1段 starts. While true it changes 霸体更新 and switches the
    /// sub-skill handlers to their parry follow-ups.
    /// </summary>
    public bool 是否防反成功;//当前子技能 - 是否命中时防反
    /// <summary>
    /// Latched true by Update the first time health drops below 30% and never reset in this class.
    /// It switches the first skill icon to 技能图标[16] and is one of the conditions for starting c0自爆.
    /// </summary>
    public bool 是否可以自爆;//血量过低后可使用自爆
    public bool 是否关闭子技能;
    /// <summary>
    /// Toggled in step with 是否强化下次技能: shown where that flag is set and hidden at every place that
    /// clears it. Any new code that changes the flag should change this object as well.
    /// </summary>
    public GameObject 爆气;
    /// <summary>
    /// Holds the 纯特效脚本 of the 树林 effect spawned at trigger 54 of 奥义 or c3奥义. c2龙结束, c2奥义 and c3奥义
    /// call methods on it, so those calls need a trigger 54 to have assigned it first.
    /// </summary>
    private 纯特效脚本 树林;
    //单位初始化
    protected override void Awake()
    {
        base.Awake();//请在此行前添加数值初始化代码，禁止额外覆写Start方法
    }
    protected override void Start()
    {
        base.Start();//请在此行前添加数值初始化代码，禁止额外覆写Start方法
        // The UI slots are filled from 技能图标 by index, and the highest index used in this class is
        // 16, so the array needs at least 17 entries. 切换上场 and Update later write to the same
        // slots.
        显示UI脚本.Instance.替身图标更新(this, this.角色归属, 技能图标[7]);
        显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[0], 技能图标[1], 技能图标[2]);
        显示UI脚本.Instance.子技能启用(this, this.角色归属, 技能图标[3], 技能图标[4]);
        显示UI脚本.Instance.能量条图标更新(this, this.角色控制方, 技能图标[5]);
        // Starts each match at half of the 100 cap that Update regenerates towards. At 1.8 per
        // second the remaining 50 takes about 28 seconds to fill.
        当前能量 = 50;
    }
    /// <summary>
    /// Runs when this character is switched in. It rebinds the skill, energy-bar and substitute
    /// icons to 角色控制方 using a different set of 技能图标 indices than Start, and Update's per-frame
    /// refresh can replace them on later frames.
    /// </summary>
    public override void 切换上场()
    {
        显示UI脚本.Instance.技能图标更新(this, this.角色控制方, 技能图标[0], 技能图标[3], 技能图标[5]);
        显示UI脚本.Instance.能量条图标更新(this, this.角色控制方, 技能图标[7]);
        显示UI脚本.Instance.替身图标更新(this, this.角色控制方, 技能图标[8]);
    }
    /// <summary>
    /// True only between triggers 0 and 1 of 一技能防反. A hit during that window becomes a parry in
    /// 受击事件.
    /// </summary>
    private bool 是否正在防反;
    protected override void Update()
    {
        base.Update();//请在此行前添加新逻辑代码，禁止额外覆写Update方法
        //能量自动增加
        if (当前能量 < 100 && 特殊形态 != "龙")
        {
            // Outside the 龙 form energy regenerates at 1.8 per second, scaled by frame time so the
            // rate does not depend on frame rate. The clamp below trims the last step, for example
            // 99.98 + 0.03 lands on exactly 100.
            当前能量 += Time.deltaTime * 1.8f;
            if (当前能量 >= 100)
            {
                当前能量 = 100;
            }
        }
        // Clears the parry window when the parry clip is cut off before its trigger 1, so a later
        // hit in another animation cannot count as a parry.
        if (当前动画名 != "一技能防反")
        {
            是否正在防反 = false;
        }
        //禁用子技能
        子技能一可接 = 二技能可接;
        子技能二可接 = 二技能可接;
        //特殊形态流程
        if (当前能量 <= 总能量 && 特殊形态 == "龙")
        {
            显示UI脚本.Instance.子技能关闭(this, this.角色归属, 0);
            显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[15], 技能图标[4], 技能图标[9]);//此状态子技能二修改
            if (攻击状态 == "无")
            {
                // Energy drains 14 per second only while idle, so a full bar of 100 lasts about
                // 7.1 seconds without attacking. During attacks the drain pauses and the 10 or 15
                // cost of each 龙 move is spent instead.
                this.当前能量 -= Time.deltaTime * 14;
            }
            // Once the bar is empty the form ends only from idle, or from c2普攻3段 while 一技能可接 is
            // set. During any other attack this check repeats every frame, with energy held at 0,
            // until one of those cases holds.
            if (this.当前能量 <= 0)
            {
                this.当前能量 = 0;
                显示UI脚本.Instance.能量条图标更新(this, this.角色控制方, 技能图标[5]);//此状态子技能二修改
                if ((攻击状态 == "c2普攻3段" && this.一技能可接) || 攻击状态 == "无")
                {
                    // Setting 特殊形态 first keeps this exit from running again on the next frame. The
                    // camera close-up and c2龙结束 then play, and the normal icon set and sub-skills
                    // are restored.
                    this.特殊形态 = "暂无";
                    战斗通用事件.Instance.镜头特写限位(new Vector2(this.transform.position.x, 10), 15, 1f, 1.5f, 30, 2f, 2f);
                    this.攻击转阶段("c2龙结束", "c2龙结束", 0);
                    显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[0], 技能图标[1], 技能图标[2]);
                    显示UI脚本.Instance.子技能启用(this, this.角色归属, 技能图标[3], 技能图标[4]);
                }
            }
            显示UI脚本.Instance.状态UI更新();
        }
        else if (特殊形态 == "暂无")
        {
            if (当前能量 < 25)
            {
                显示UI脚本.Instance.技能图标更新(this, this.角色归属, null, 技能图标[13], 技能图标[2]);
                显示UI脚本.Instance.子技能关闭(this, this.角色控制方, 3);//此状态子技能二修改
                // The else branch clears 二技能禁用 again, so it follows the 25 threshold on every
                // frame in this form: 24.9 disables the skill and 25 enables it.
                二技能禁用 = true;
            }
            else
            {
                二技能禁用 = false;
                // A 浮空高度 of 1 or less counts as grounded. 使用子技能一, 使用子技能二, 使用替身 and 使用奥义 use the
                // same threshold to choose their ground versions.
                if (浮空高度 <= 1f)//地面动画触发
                {
                    // On the ground the first icon is 技能图标[16] once 是否可以自爆 is set. Otherwise it is
                    // [8] when strengthened and [0] when not.
                    if (是否可以自爆)
                    {
                        if (是否强化下次技能)
                        {
                            显示UI脚本.Instance.子技能启用(this, 角色归属, 技能图标[10], 技能图标[7]);
                            // When strengthened, the third icon changes to 技能图标[9] at 50 energy or
                            // more. That is the same threshold at which 使用奥义 chooses 奥义 instead of
                            // c3奥义.
                            if (当前能量 >= 50)
                            {
                                显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[16], 技能图标[13], 技能图标[9]);
                            }
                            else if (当前能量 <= 50)
                            {
                                显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[16], 技能图标[13], 技能图标[2]);
                            }
                        }
                        else
                        {
                            显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[16], 技能图标[1], 技能图标[2]);
                            显示UI脚本.Instance.子技能启用(this, this.角色归属, 技能图标[3], 技能图标[4]);
                        }
                    }
                    else
                    {
                        if (是否强化下次技能)
                        {
                            显示UI脚本.Instance.子技能启用(this, 角色归属, 技能图标[10], 技能图标[7]);
                            if (当前能量 >= 50)
                            {
                                显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[8], 技能图标[13], 技能图标[9]);
                            }
                            else if (当前能量 <= 50)
                            {
                                显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[8], 技能图标[13], 技能图标[2]);
                            }
                        }
                        else
                        {
                            显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[0], 技能图标[1], 技能图标[2]);
                            显示UI脚本.Instance.子技能启用(this, this.角色归属, 技能图标[3], 技能图标[4]);
                        }
                    }
                }
                else//空中动画触发
                {
                    // In the air the first and third icons follow the same rules as on the ground,
                    // but only the sub-skill pair changes with the strengthened flag: [11] and
                    // [12] when strengthened, [13] and [14] when not. These match the 飞天 variants
                    // the sub-skills use above a 浮空高度 of 1.
                    if (是否可以自爆)
                    {
                        if (是否强化下次技能)
                        {
                            显示UI脚本.Instance.子技能启用(this, this.角色归属, 技能图标[11], 技能图标[12]);
                            显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[16], 技能图标[1], 技能图标[2]);
                        }
                        else
                        {
                            显示UI脚本.Instance.子技能启用(this, this.角色归属, 技能图标[13], 技能图标[14]);
                            显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[16], 技能图标[1], 技能图标[2]);
                        }
                    }
                    else
                    {
                        if (是否强化下次技能)
                        {
                            显示UI脚本.Instance.子技能启用(this, this.角色归属, 技能图标[11], 技能图标[12]);
                            显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[0], 技能图标[1], 技能图标[2]);
                        }
                        else
                        {
                            显示UI脚本.Instance.子技能启用(this, this.角色归属, 技能图标[13], 技能图标[14]);
                            显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[0], 技能图标[1], 技能图标[2]);
                        }
                    }
                }
            }
        }
        //待机状态切换
        if (攻击状态 == "无" && 受击状态 == "无" && 特殊形态 == "龙")
        {
            if (输入方向.x != 0 || 输入方向.y != 0)
            {
                角色动画.Play("c2待机");
            }
            else
            {
                角色动画.Play("c2待机");
            }

        }
        // One-time trigger: the flag is set in the same step and tested first, so the subtitle
        // appears once. With 总血量 at 1000 it fires as soon as 当前血量 drops below 300.
        if (当前血量 < 总血量 * 0.3f && !是否可以自爆)
        {
            显示UI脚本.Instance.字幕显示("我的终极艺术马上就要完成了 ", 2);
            是否可以自爆 = true;
        }
    }
    //自定义霸体等级更新
    protected override void 霸体更新()
    {
        base.霸体更新();//请在此行前添加数值计算代码，禁止额外覆写霸体更新方法
        // Pass one: the 龙-form, ultimate and self-destruct animations are raised to level 3 unless
        // the level is already 3 or higher.
        if (霸体等级 < 3)
        {
            if (当前动画名 == "奥义"
                || 当前动画名 == "c3奥义"
                || 当前动画名 == "c2奥义"
                || 当前动画名 == "c0自爆"
                || 当前动画名 == "c2待机"
                || 当前动画名 == "c2技能"
                || 当前动画名 == "c2技能2"
                || 当前动画名 == "c2普攻1段"
                || 当前动画名 == "c2普攻2段"
                || 当前动画名 == "c2普攻3段"
                || 当前动画名 == "c2龙结束"
                )
            {
                霸体等级 = 3;//大部分龙状态动作
            }
        }
        if (霸体等级 != 3)
        {
            // Pass two: && binds tighter than ||, so the two parry clips qualify by name alone,
            // while the four sub-skills qualify only after a successful parry. This keeps a parry
            // follow-up from being interrupted.
            if (当前动画名 == "一技能防反"
                || 当前动画名 == "一技能防反成功"
                || 当前动画名 == "子技能1" && 是否防反成功
                || 当前动画名 == "子技能2" && 是否防反成功
                || 当前动画名 == "强化子技能1" && 是否防反成功
                || 当前动画名 == "强化子技能2" && 是否防反成功)
            {
                霸体等级 = 2;//招架回复霸体，主要用于防反成功防止意外打断
            }
        }

        // Pass three applies only when 是否霸体 is false. It sets level 1 for the listed dash,
        // substitute, 飞天 and non-parry sub-skill animations.
        if (霸体等级 != 1)
        {
            if (!是否霸体)
            {
                if (当前动画名 == "二技能1段"
                    || 当前动画名 == "一技能1段"
                    || 当前动画名 == "一技能滑普攻"
                    || 当前动画名 == "主动替身"
                    || (当前动画名 == "子技能1" && !是否防反成功)
                    || (当前动画名 == "子技能2" && !是否防反成功)
                    || (当前动画名 == "子技能2命中" && !是否防反成功)
                    || (当前动画名 == "强化子技能1" && !是否防反成功)
                    || (当前动画名 == "强化子技能2" && !是否防反成功)
                     || 当前动画名 == "飞天子技能1" || 当前动画名 == "飞天子技能2" || 当前动画名 == "飞天强化子技能1" || 当前动画名 == "飞天强化子技能2"
                    )
                {
                    霸体等级 = 1;//解决被判定为霸体处于浮空的问题
                }
            }
        }
        // Pass four removes armour from every ordinary combo stage, 普攻1段 to 普攻8段 and 强化普攻, unless
        // 是否霸体 is set or the level is already below 1.
        if (霸体等级 >= 1)
        {
            if (!是否霸体)
            {
                if (当前动画名 == "普攻1段"
                    || 当前动画名 == "普攻2段"
                    || 当前动画名 == "普攻3段"
                    || 当前动画名 == "普攻4段"
                    || 当前动画名 == "普攻5段"
                    || 当前动画名 == "普攻6段"
                    || 当前动画名 == "普攻7段"
                    || 当前动画名 == "普攻8段"
                    || 当前动画名 == "强化普攻")
                {
                    霸体等级 = 0;//没有霸体
                }
            }
        }
    }

    //攻击相关函数
    //动画事件触发 - 禁止改写方法名
    public override void A动画事件(int 触发帧)
    {

        if (this.当前动画名 == "出场")
        {
            if (触发帧 == 0)
            {
                播放音效(26, 59);
            }
        }
        // Substitute counterattack: a dash and an exploding figure effect at the base at trigger
        // 0. Then comes a 起跳 pair with second arguments 15 and -15 at triggers 1 and 2, and 落地 at
        // 3.
        if (this.当前动画名 == "主动替身")
        {
            if (触发帧 == 0)
            {
                播放音效(31, 35);
                播放音效(2);
                水平冲刺(10f, -25f, 20f);
                生成攻击特效(技能预制体[3], 底座位置.transform.position, new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉黏土人自爆", this, 角色归属, "暂无", 0);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x - 6.91f * 攻击方向.x, this.transform.position.y + 1.5f), new Vector2(1f, 1f), (int)攻击方向.x, "黏土人出现烟雾", "不跟", this);
            }
            if (触发帧 == 1)
            {
                起跳(10f, 15f, 0f);
            }
            if (触发帧 == 2)
            {
                起跳(10f, -15f, 0f);
            }
            if (触发帧 == 3)
            {
                播放音效(3);
                落地();
            }
        }

        // First 龙 combo stage, paid for by 使用普攻 with 10 energy. Offsets such as 1.5f * 攻击方向.x put
        // the box on the side the character faces.
        if (当前动画名 == "c2普攻1段")
        {
            if (触发帧 == 0)
            {
                播放音效(81);
                播放音效(12);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, 底座位置.transform.position.y), new Vector2(1f, 1f), 1, "c2龙1a地面", "不跟", this);
                起跳(2f, 30f, 5f);
                生成攻击框(new Vector2(底座位置.transform.position.x + 1.5f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(20, 2f), "普攻", this, new float[] { 0, 40 }, 0.2f, 100, 0, "普攻", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 0, 1, 5f, 5f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "暂无", 2, 7, "打击", 3);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            if (触发帧 == 1)
            {
                起跳(2f, -10f, 5f);
            }
        }
        // Second 龙 stage: one hit box 4.5 ahead at trigger 0, and its sounds at trigger 1.
        if (当前动画名 == "c2普攻2段")
        {
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(底座位置.transform.position.x + 4.5f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(19, 2f), "普攻", this, new float[] { 0, 40 }, 0.2f, 100, 0, "普攻", "击飞", 7, "空中受击1", "击飞", 7, "空中受击1", "击飞", 7, "空中受击1", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 0, 1, 15f, 5f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "暂无", 1, 7, "打击", 4);
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
            if (触发帧 == 1)
            {
                播放音效(107);
                播放音效(13, 14);
            }
        }
        // Two hits, at trigger 0 and trigger 1, with 水平吸附 arguments of 5f and 2f scaled by facing.
        // Trigger 2 reverses the dash and hop. Update can end the 龙 form while this stage runs
        // once energy is 0 and 一技能可接 is set.
        if (当前动画名 == "c2普攻3段")
        {
            if (触发帧 == 0)
            {
                播放音效(105);
                播放音效(2);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "c2龙3a", "不跟", this);
                水平冲刺(30f, 50f, 5f);
                起跳(6f, -50f, 5f);
                生成攻击框(new Vector2(底座位置.transform.position.x + 1.5f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(20, 2.2f), "普攻", this, new float[] { 0, 40 }, 0.2f, 100, 0, "普攻", "浮空", 2, "空中受击1", "浮空", 2, "空中受击1", "浮空", 2, "空中受击1", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 0, 1, 55f, 5f, "水平吸附", 5f * 攻击方向.x, 0.1f, 20, 0.1f, 0.2f, "暂无", 1, 7, "打击", 5);
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
            if (触发帧 == 1)
            {
                播放音效(15);
                生成攻击框(new Vector2(底座位置.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(17, 2.2f), "普攻", this, new float[] { 0, 40 }, 0.2f, 100, 0, "普攻", "击飞", 14, "空中受击2", "击飞", 14, "空中受击2", "击飞", 14, "空中受击2", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 0, 1, 35f, 5f, "水平吸附", 2f * 攻击方向.x, 0.1f, 20, 0.2f, 0.2f, "暂无", 1, 7, "打击", 5);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "c2龙3a_2", "不跟", this);
            }
            if (触发帧 == 2)
            {
                水平冲刺(10f, -20f, 5f);
                起跳(6f, 40f, 5f);
            }
        }
        // 龙 skill one, which costs 15 energy in 使用一技能. It spawns the effect 11 ahead and moves
        // that effect's 子物体[7] to the x of 子物体[6], 6.4 below 角色位置. The spawned prefab therefore
        // needs at least eight entries in 子物体.
        if (当前动画名 == "c2技能")
        {
            if (触发帧 == 0)
            {
                播放音效(91, 92);
                播放音效(11);
                水平冲刺(3, -50f, 50f);
                起跳(2f, 55f, 20f);
                GameObject 神威猪 = 生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 11 * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉c2地雷", this, 角色归属, "暂无", 0);
                神威猪.GetComponentInChildren<活迪特效>().子物体[7].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[6].transform.position.x, 角色位置.transform.position.y - 6.4f, 0);
            }
            if (触发帧 == 1)
            {
                起跳(2f, -15f, 20f);
            }
        }
        // Same pattern as c2技能, but spawned 9 ahead and with its own hit box at trigger 0. The 起跳
        // calls run negative first and positive at trigger 1, the reverse of c2技能.
        if (当前动画名 == "c2技能2")
        {
            if (触发帧 == 0)
            {
                播放音效(113, 114);
                播放音效(11);
                战斗通用事件.Instance.屏幕抖动("", 3);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x - 10 * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), 1, "c2龙1a地面", "不跟", this);
                生成攻击框(new Vector2(底座位置.transform.position.x + 1.5f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(20, 2.4f), "一技能", this, new float[] { 0, 40 }, 0.3f, 100, 1, "一技能", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 15f, 5f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "暂无", 2, 7, "打击", 3);
                水平冲刺(3, -50f, 50f);
                起跳(2f, -55f, 20f);
                GameObject 神威猪 = 生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 9 * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉c2雷霆猪", this, 角色归属, "暂无", 0);
                神威猪.GetComponentInChildren<活迪特效>().子物体[7].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[6].transform.position.x, 角色位置.transform.position.y - 6.4f, 0);
            }
            if (触发帧 == 1)
            {
                起跳(2f, 15f, 20f);
            }
        }
        // Exit animation of the 龙 form: trigger 0 clears 当前奥义点数. Trigger 1 advances the 树林 effect
        // with 特效转阶段, which needs 树林 to have been assigned.
        if (当前动画名 == "c2龙结束")
        {
            if (触发帧 == 0)
            {
                播放音效(89, 100);
                播放音效(2);
                当前奥义点数 = 0;
                水平冲刺(3, -10f, 10f);
                起跳(100f, -25f, -10f);
            }
            if (触发帧 == 1)
            {
                树林.特效转阶段("", 1980);
                播放音效(3);
                落地();
            }
        }

        // 龙-form ultimate, chosen by 使用奥义 while 特殊形态 is 龙. Time stop and close-ups come first,
        // then grabs at triggers 1 and 2. The form itself ends at trigger 4, before the hits at 5
        // and 6 and the last grab at 7.
        if (当前动画名 == "c2奥义")
        {
            if (触发帧 == 0)
            {
                时停(1.5f);
                播放音效(23);
                播放音效(13, 14);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.transform.position.x + 2 * 攻击方向.x, 角色位置.position.y + 1f), 45f, 1.2f, 0.9f, 48);
            }
            // From trigger 1 on this is an else-if chain. Each number matches exactly one branch,
            // so it behaves the same as the separate ifs used elsewhere.
            if (触发帧 == 1)
            {
                播放音效(16);
                播放音效(2);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.transform.position.x + 15 * 攻击方向.x, 底座位置.transform.position.y + 3f), 65, 4f, 0.6f, 68);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "c2龙3a", "不跟", this);
                水平冲刺(30f, 50f, 5f);
                起跳(6f, -50f, 5f);
                生成抓取框(new Vector2(底座位置.transform.position.x + 3.5f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(24, 2.5f), "奥义", this, new float[] { 0, 40 }, 1f, 300, 1, "奥义", true, "迪达拉奥义抓取", "跟随抓取", -7, "下落", 4f, "迪达拉奥义抓取", 12f * 攻击方向.x, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 5, "打击", 6);
                战斗通用事件.Instance.屏幕抖动("", 3);

            }
            else if (触发帧 == 2)
            {
                滞空(8f);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.transform.position.x + 15 * 攻击方向.x, 底座位置.transform.position.y + 3f), 65, 4f, 0.6f, 68);
                生成抓取框(new Vector2(底座位置.transform.position.x + 3.5f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(24, 2.5f), "奥义", this, new float[] { 0, 40 }, 1f, 200, 1, "奥义", true, "迪达拉奥义抓取", "跟随抓取", -7, "下落", 4f, "迪达拉奥义抓取", 12f * 攻击方向.x, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 5, "打击", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x + 5f * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "c2龙3a_2", "不跟", this);
            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.transform.position.x + 15 * 攻击方向.x, 底座位置.transform.position.y + 3f), 35, 4f, 1.625f, 15);
            }
            else if (触发帧 == 4)
            {
                播放音效(22, 25);
                // Ending the form here, by zeroing energy, restoring the normal icons and
                // resetting 特殊形态, means Update's own exit path and c2龙结束 are not used for this
                // exit.
                当前能量 = 0;
                显示UI脚本.Instance.技能图标更新(this, this.角色归属, 技能图标[0], 技能图标[1], 技能图标[2]);
                显示UI脚本.Instance.子技能启用(this, this.角色归属, 技能图标[3], 技能图标[4]);
                特殊形态 = "暂无";
            }
            else if (触发帧 == 5)
            {
                播放音效(69, 70);
                战斗通用事件.Instance.屏幕抖动("", 3);
                生成攻击框(new Vector2(底座位置.transform.position.x + 1.5f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(30f, 5.2f), "奥义", this, new float[] { -10, 18 }, 0.3f, 150, 1, "奥义", "浮空", 6, "空中受击2", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2", "击飞", 10, "空中受击1", "迪达拉奥义抓取", "水平击退", 1, 1, 15f, 5f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "暂无", 2, 7, "打击", 5);
            }
            else if (触发帧 == 6)
            {
                播放音效(68, 71);
                战斗通用事件.Instance.屏幕抖动("", 3);
                生成攻击框(new Vector2(底座位置.transform.position.x + 1.5f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(30f, 5.2f), "奥义", this, new float[] { -10, 18 }, 0.3f, 300, 1, "奥义", "击飞", 13, "空中受击2", "击飞", 15, "空中受击2", "击飞", 15, "空中受击2", "击飞", 10, "空中受击1", "迪达拉奥义抓取", "水平击退", 1, 1, 15f, 5f, "暂无", 0f, 0f, 0f, 0.2f, 0f, "暂无", 2, 7, "打击", 5);
            }
            else if (触发帧 == 7)
            {
                // Disposes of the 树林 effect through its pool. This is the counterpart of the spawn
                // at trigger 54 of 奥义.
                树林.对象池销毁();
                播放音效(24);
                生成抓取框(new Vector2(底座位置.transform.position.x + 5f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(13, 2.5f), "奥义", this, new float[] { 0, 20 }, 1f, 100, 1, "奥义", true, "迪达拉奥义抓取", "跟随抓取", 1f, "下落", 4f, "迪达拉奥义抓取", 12f * 攻击方向.x, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 5, "打击", 6);
            }
            else if (触发帧 == 8)
            {
                播放音效(39, 40);
            }
            else if (触发帧 == 9)
            {
                战斗通用事件.Instance.镜头特写限位(new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y + 4), 35, 1.5f, 1, 35);
            }

        }
        // Opening ground combo stage: a short dash and a hit box at trigger 0. At trigger 1 a mine
        // effect is spawned and its 子物体[8] is moved to the x of 子物体[0], 3.5 above 角色位置.
        if (当前动画名 == "普攻1段")
        {
            if (触发帧 == 0)
            {
                播放音效(6, 7);
                播放音效(76);
                水平冲刺(0.3f, 10, 20);
                生成攻击框(new Vector2(底座位置.transform.position.x + 1.5f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(6, 1.6f), "普攻", this, new float[] { 0, 4 }, 0.3f, 70, 0, "普攻", "击飞", 5, "空中受击1", "僵直", 1, "地面受击1", "暂无", 7, "空中受击1", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 0, 1, 15f, 5f, "暂无", 0f, 0f, 0f, 0.1f, 0.1f, "单次", 1, 7, "打击", 3);
                子技能一可接 = true;
                子技能二可接 = true;
            }
            if (触发帧 == 1)
            {
                播放音效(6, 7);
                播放音效(77);
                GameObject 神威猪 = 生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 2.5f * 攻击方向.x, 底座位置.transform.position.y + 0), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉普攻地雷", this, 角色归属, "暂无", 0);
                神威猪.GetComponentInChildren<活迪特效>().子物体[8].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position.x, 角色位置.transform.position.y + 3.5f, 0);
            }
        }
        if (当前动画名 == "普攻2段")
        {
            // The dash runs only with no vertical input, so holding up or down starts 普攻2段 in
            // place.
            if (触发帧 == 0)
            {
                if (输入方向.y == 0)
                {
                    水平冲刺(3.2f, 25, 20);
                }
            }
            // Spawns two mines, 0.8 above and 0.8 below the base, and places each one's 子物体[8] 2.5
            // above 角色位置.
            if (触发帧 == 1)
            {
                播放音效(6, 7);
                播放音效(74, 78);

                GameObject 神威猪 = 生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 2.5f * 攻击方向.x, 底座位置.transform.position.y + 0.8f), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉普攻地雷", this, 角色归属, "暂无", 0);
                神威猪.GetComponentInChildren<活迪特效>().子物体[8].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position.x, 角色位置.transform.position.y + 2.5f, 0);
                GameObject 神威猪2 = 生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 2.5f * 攻击方向.x, 底座位置.transform.position.y - 0.8f), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉普攻地雷", this, 角色归属, "暂无", 0);
                神威猪2.GetComponentInChildren<活迪特效>().子物体[8].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position.x, 角色位置.transform.position.y + 2.5f, 0);
            }
        }
        // The vertical input at trigger 0 picks one of three bird effects. Only the exact values
        // 0, 1 and -1 match, so any other 输入方向.y spawns nothing. The up and down cases also call
        // 攻击转阶段 on this same stage with 30 and false.
        if (当前动画名 == "普攻3段")
        {
            if (触发帧 == 0)
            {
                播放音效(79, 80);

                播放音效(8);
                播放音效(9);

                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, this.transform.position.y + 3f), new Vector2(1f, 1f), 1, "烟雾", "不跟", this);
                滞空(3.4f);
                if (输入方向.y == 0)
                {
                    生成攻击特效(技能预制体[0], new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉摇杆不动小鸟", this, 角色归属, "暂无", 0);
                }
                else if (输入方向.y == 1)
                {
                    this.攻击转阶段("普攻3段", "普攻3段", 30, false);
                    GameObject 迪达拉满缩狗 = 生成攻击特效(技能预制体[0], new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉摇杆向上小鸟", this, 角色归属, "暂无", 0);
                }
                else if (输入方向.y == -1)
                {
                    this.攻击转阶段("普攻3段", "普攻3段", 30, false);
                    GameObject 攻击特效 = 生成攻击特效(技能预制体[0], new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉摇杆向下小鸟", this, 角色归属, "暂无", 0);
                }
            }
            if (触发帧 == 1)
            {
                水平冲刺(17f, 34, 10);
            }
            if (触发帧 == 2)
            {
                水平冲刺(2.4f, -16f, 20);
                起跳(4f, 11f, 10f);
            }
            if (触发帧 == 3)
            {
                起跳(10f, -15f, 10f);
            }
            if (触发帧 == 4)
            {
                播放音效(3);
                落地();
            }
        }
        if (当前动画名 == "普攻4段")
        {
            // Trigger 100 starts 变速启动 with 1 and 0.85 times 移动速度. 变速解除 at trigger 4 here, in 普攻8段,
            // and at the start of most skills in the handlers below ends it.
            if (触发帧 == 100)
            {
                变速启动(移动速度 * 1f, 移动速度 * 0.85f);
            }
            if (触发帧 == 0)
            {
                播放音效(83);
                播放音效(6, 7);
                水平冲刺(10, 10, 10);
                // The bird is lifted to 2.5 above 角色位置 and handed the nearest enemy from 追踪最近敌方 as
                // 追随目标 to home in on.
                GameObject 神威猪 = 生成攻击特效(技能预制体[2], new Vector2(this.transform.position.x + 1f * 攻击方向.x, 底座位置.transform.position.y + 0), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉普攻小鸟2", this, 角色归属, "暂无", 0);
                神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position.x, 角色位置.transform.position.y + 2.5f, 0);
                神威猪.GetComponentInChildren<活迪特效>().追随目标 = 追踪最近敌方();
                this.起跳(6f, 16f, 10f);
            }
            if (触发帧 == 1)
            {
                起跳(10f, -15f, 10f);
            }
            if (触发帧 == 2)
            {
                // Passing the current 浮空高度 to 滞空 holds the character at the height the hop
                // reached.
                滞空(this.浮空高度);
            }
            if (触发帧 == 4)
            {
                变速解除();
                播放音效(3);
                落地();
            }
        }
        // Same shape as 普攻4段, with the bird 2 above 角色位置 and a smaller hop. 使用普攻 moves the chain 4
        // → 5 → 6 → 7 → 8 each time 普攻可接 is set.
        if (当前动画名 == "普攻5段")
        {
            if (触发帧 == 100)
            {
                变速启动(移动速度 * 1f, 移动速度 * 0.85f);
            }
            if (触发帧 == 0)
            {
                播放音效(85);
                播放音效(6, 7);

                GameObject 神威猪 = 生成攻击特效(技能预制体[2], new Vector2(this.transform.position.x + 1f * 攻击方向.x, 底座位置.transform.position.y + 0), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉普攻小鸟2", this, 角色归属, "暂无", 0);
                神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position.x, 角色位置.transform.position.y + 2f, 0);
                神威猪.GetComponentInChildren<活迪特效>().追随目标 = 追踪最近敌方();
                this.起跳(4f, 13f, 10f);
            }
            if (触发帧 == 1)
            {
                起跳(10f, -15f, 10f);
            }
            if (触发帧 == 2)
            {
                滞空(this.浮空高度);
            }
            if (触发帧 == 4)
            {
                播放音效(3);
                落地();
            }
        }
        // Same as 普攻5段 apart from a 3-unit bird height, a 16 hop and a -20 return.
        if (当前动画名 == "普攻6段")
        {
            if (触发帧 == 100)
            {
                变速启动(移动速度 * 1f, 移动速度 * 0.85f);
            }
            if (触发帧 == 0)
            {
                播放音效(30);
                播放音效(6, 7);

                GameObject 神威猪 = 生成攻击特效(技能预制体[2], new Vector2(this.transform.position.x + 1f * 攻击方向.x, 底座位置.transform.position.y + 0), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉普攻小鸟2", this, 角色归属, "暂无", 0);
                神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position.x, 角色位置.transform.position.y + 3f, 0);
                神威猪.GetComponentInChildren<活迪特效>().追随目标 = 追踪最近敌方();
                this.起跳(4f, 16f, 10f);
            }
            if (触发帧 == 1)
            {
                起跳(10f, -20f, 10f);
            }
            if (触发帧 == 2)
            {
                滞空(this.浮空高度);
            }
            if (触发帧 == 4)
            {
                播放音效(3);
                落地();
            }
        }
        // Same as 普攻6段 apart from a stronger -25 return at trigger 1.
        if (当前动画名 == "普攻7段")
        {
            if (触发帧 == 100)
            {
                变速启动(移动速度 * 1f, 移动速度 * 0.85f);
            }
            if (触发帧 == 0)
            {
                播放音效(29);
                播放音效(6, 7);

                GameObject 神威猪 = 生成攻击特效(技能预制体[2], new Vector2(this.transform.position.x + 1f * 攻击方向.x, 底座位置.transform.position.y + 0), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉普攻小鸟2", this, 角色归属, "暂无", 0);
                神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position.x, 角色位置.transform.position.y + 3f, 0);
                神威猪.GetComponentInChildren<活迪特效>().追随目标 = 追踪最近敌方();
                this.起跳(4f, 16f, 10f);
            }
            if (触发帧 == 1)
            {
                起跳(10f, -25f, 10f);
            }
            if (触发帧 == 2)
            {
                滞空(this.浮空高度);
            }
            if (触发帧 == 4)
            {
                播放音效(3);
                落地();
            }
        }
        // Last combo stage. Both birds start with their fork flags cleared. Then the first is
        // raised to 4 above 角色位置 and forks up, while the second sits 2 above and forks down.
        if (当前动画名 == "普攻8段")
        {
            if (触发帧 == 100)
            {
                变速启动(移动速度 * 1f, 移动速度 * 0.85f);
            }
            if (触发帧 == 0)
            {
                播放音效(5);
                播放音效(81);

                GameObject 神威猪 = 生成攻击特效(技能预制体[2], new Vector2(this.transform.position.x + 1f * 攻击方向.x, 底座位置.transform.position.y + 0), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉普攻小鸟1", this, 角色归属, "暂无", 0);
                GameObject 神威猪2 = 生成攻击特效(技能预制体[2], new Vector2(this.transform.position.x + 1f * 攻击方向.x, 底座位置.transform.position.y - 0), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉普攻小鸟1", this, 角色归属, "暂无", 0);
                神威猪.GetComponentInChildren<活迪特效>().普攻是否上分叉 = false;
                神威猪.GetComponentInChildren<活迪特效>().普攻是否下分叉 = false;
                神威猪2.GetComponentInChildren<活迪特效>().普攻是否上分叉 = false;
                神威猪2.GetComponentInChildren<活迪特效>().普攻是否下分叉 = false;
                神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position.x, 角色位置.transform.position.y + 4f, 0);
                神威猪.GetComponentInChildren<活迪特效>().普攻是否上分叉 = true;
                神威猪2.GetComponentInChildren<活迪特效>().普攻是否下分叉 = true;
                神威猪2.GetComponentInChildren<活迪特效>().子物体[0].transform.position = new Vector3(神威猪2.GetComponentInChildren<活迪特效>().子物体[0].transform.position.x, 角色位置.transform.position.y + 2f, 0);
                水平冲刺(2f, -15f, 20);
                this.起跳(4f, 9f, 10f);
            }
            if (触发帧 == 1)
            {
                起跳(10f, -29f, 10f);
            }
            if (触发帧 == 2)
            {
                滞空(this.浮空高度);
            }
            if (触发帧 == 4)
            {
                变速解除();
                播放音效(3);
                落地();
            }
        }
        // Strengthened attack, entered from 使用二技能 or 使用普攻 once 是否强化下次技能 is set. It resets 二技能命中
        // and spawns three birds: one 4 above that forks up, one 2 above that forks down, and one
        // 3 above with both fork flags left false.
        if (当前动画名 == "强化普攻")
        {
            if (触发帧 == 0)
            {
                二技能命中 = false;
                播放音效(5);
                播放音效(27, 28);

                GameObject 神威猪 = 生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 1f * 攻击方向.x, 底座位置.transform.position.y + 0), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉技能小鸟1", this, 角色归属, "暂无", 0);
                GameObject 神威猪2 = 生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 1f * 攻击方向.x, 底座位置.transform.position.y - 0), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉技能小鸟1", this, 角色归属, "暂无", 0);
                GameObject 神威猪5 = 生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 1f * 攻击方向.x, 底座位置.transform.position.y - 0), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉技能小鸟1", this, 角色归属, "暂无", 0);
                神威猪.GetComponentInChildren<活迪特效>().普攻是否上分叉 = false;
                神威猪.GetComponentInChildren<活迪特效>().普攻是否下分叉 = false;
                神威猪2.GetComponentInChildren<活迪特效>().普攻是否上分叉 = false;
                神威猪2.GetComponentInChildren<活迪特效>().普攻是否下分叉 = false;
                神威猪5.GetComponentInChildren<活迪特效>().普攻是否上分叉 = false;
                神威猪5.GetComponentInChildren<活迪特效>().普攻是否下分叉 = false;
                神威猪.GetComponentInChildren<活迪特效>().子物体[1].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[1].transform.position.x, 角色位置.transform.position.y + 4f, 0);
                神威猪.GetComponentInChildren<活迪特效>().普攻是否上分叉 = true;
                神威猪2.GetComponentInChildren<活迪特效>().普攻是否下分叉 = true;
                神威猪2.GetComponentInChildren<活迪特效>().子物体[1].transform.position = new Vector3(神威猪2.GetComponentInChildren<活迪特效>().子物体[1].transform.position.x, 角色位置.transform.position.y + 2f, 0);
                神威猪5.GetComponentInChildren<活迪特效>().子物体[1].transform.position = new Vector3(神威猪2.GetComponentInChildren<活迪特效>().子物体[1].transform.position.x, 角色位置.transform.position.y + 3f, 0);
            }
        }
        if (当前动画名 == "二技能1段")
        {

        }
        if (当前动画名 == "一技能1段")
        {
            // The skill gains 25 energy at trigger 1 and 10 at trigger 2. Nothing here clamps the
            // total, so 90 would end at 125. Update's clamp acts only on frames that start below
            // 100.
            if (触发帧 == 1)
            {
                播放音效(64, 65);
                当前能量 += 25;
            }
            if (触发帧 == 2)
            {
                当前能量 += 10;
            }
        }
        if (当前动画名 == "一技能防反")
        {
            // Opens the parry window, which trigger 1 closes. 普攻可接 is also set, so 使用普攻 can cancel
            // the parry into 一技能滑普攻.
            if (触发帧 == 0)
            {
                播放音效(6, 7);

                播放音效(26, 35);

                是否正在防反 = true;
                普攻可接 = true;
            }
            if (触发帧 == 1)
            {
                是否正在防反 = false;
            }
        }
        if (当前动画名 == "一技能防反成功")
        {
            if (触发帧 == 0)
            {
                播放音效(36, 38);

                // Snaps the base to 3 back from the enemy along the facing direction; for example,
                // an enemy at x 10 while facing +1 puts the base at x 7. The two checks below flip
                // the character when the enemy lies on the side it is not facing.
                底座位置.position = new Vector3(全局管理脚本.Instance.敌方角色实例.底座位置.position.x - 3f * 攻击方向.x, 全局管理脚本.Instance.敌方角色实例.底座位置.position.y, 0);
                if (全局管理脚本.Instance.敌方角色实例.底座位置.position.x > 底座位置.position.x && 攻击方向.x == -1)
                {
                    自身翻转();
                }
                if (全局管理脚本.Instance.敌方角色实例.底座位置.position.x < 底座位置.position.x && 攻击方向.x == 1)
                {
                    自身翻转();
                }
                起跳(2f, 20f, 0f);
            }
            if (触发帧 == 1)
            {
                起跳(7f, -20f, 0f);
            }
            if (触发帧 == 2)
            {
                生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 6.5f * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉黏土人自爆", this, 角色归属, "暂无", 0);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x - 0.91f * 攻击方向.x, this.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "一技能防反黏土", "不跟", this);
            }
            if (触发帧 == 3)
            {
                // A fixed grab at trigger 3 is followed by a non-following hit box at trigger 4.
                // Both are placed ahead of the position set at trigger 0.
                生成抓取框(new Vector2(底座位置.transform.position.x + 5f * 攻击方向.x, 底座位置.transform.position.y), "不跟随", new Vector2(13, 2.2f), "一技能", this, new float[] { 0, 20 }, 1f, 100, 1, "一技能", true, "迪达拉一技能抓取", "固定抓取", 1f, "抓取受击1", 4f, "迪达拉一技能抓取", 2.5f * 攻击方向.x, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 5, "打击", 1);
            }
            if (触发帧 == 4)
            {
                生成攻击框(new Vector2(底座位置.transform.position.x + 3f * 攻击方向.x, 底座位置.transform.position.y), "不跟随", new Vector2(7, 2.2f), "一技能", this, new float[] { 0, 20 }, 0.3f, 150, 1, "一技能", "击飞", 5, "空中受击1", "击飞", 4, "空中受击1", "击飞", 7, "空中受击1", "击飞", 10, "空中受击1", "迪达拉一技能抓取", "暂无", 1, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0.2f, 0f, "单次", 3, 7, "打击", 2);
            }
            if (触发帧 == 5)
            {
                // Clearing the flag here ends the window in which 使用普攻, 使用子技能一 and 使用子技能二 accept
                // their parry follow-ups from this stage.
                是否防反成功 = false;
            }
            if (触发帧 == 6)
            {
                播放音效(3);
                落地();
            }
        }
        // Parry follow-up: a hop, then a 7.5 dash with 定时无敌(0.7f) at trigger 2, a burrow effect at
        // 3 and 四面瞬移 at 4 before landing.
        if (当前动画名 == "一技能滑普攻")
        {
            if (触发帧 == 0)
            {
                起跳(7f, 30f, 0f);
            }
            if (触发帧 == 1)
            {
                起跳(7f, -35f, 0f);
            }
            if (触发帧 == 2)
            {
                播放音效(11);
                播放音效(105, 31);
                水平冲刺(7.5f, 52, 20);
                定时无敌(0.7f);
            }
            if (触发帧 == 3)
            {
                播放音效(7);
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, this.transform.position.y - 1f), new Vector2(1f, 1f), 1, "钻地", "不跟", this);
            }
            if (触发帧 == 4)
            {
                四面瞬移(0, 0, 0.5f);
            }
            if (触发帧 == 5)
            {
                播放音效(3);
                落地();
            }
        }
        //子技能阶段
        if (当前动画名 == "子技能1")
        {
            // Ground sub-skill one: a small dash at trigger 0, and an effect spawned 3.2 ahead at
            // trigger 1.
            if (触发帧 == 0)
            {
                水平冲刺(1f, 20, 15);
                播放音效(46, 47);
            }
            if (触发帧 == 1)
            {
                播放音效(5);
                生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 3.2f * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉蛇", this, 角色归属, "暂无", 0);
            }
        }
        if (当前动画名 == "强化子技能1")
        {
            if (触发帧 == 0)
            {
                播放音效(6, 7);

                播放音效(53, 52);

                // After a successful parry the effect spawns directly at the nearest enemy, using
                // its transform x and its base y, with two separate 追踪最近敌方 calls. Otherwise it
                // spawns 2 ahead and is given that enemy as 追随目标 to chase.
                if (是否防反成功)
                {
                    生成攻击特效(技能预制体[3], new Vector2(追踪最近敌方().transform.position.x + 0f * 攻击方向.x, 追踪最近敌方().底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉蜈蚣追踪", this, 角色归属, "暂无", 0);
                }
                else
                {
                    GameObject 大宇宙复制体 = 生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 2f * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉蜈蚣追踪", this, 角色归属, "暂无", 0);
                    大宇宙复制体.GetComponentInChildren<活迪特效>().追随目标 = 追踪最近敌方();
                }
            }
        }
        //子技能阶段飞天
        if (当前动画名 == "飞天子技能1")
        {
            if (触发帧 == 0)
            {
                播放音效(48, 49);
                播放音效(5);

                // Six copies of the same effect spawn in one trigger (i runs 1 to 6), each moved
                // to 2 above 角色位置.
                for (int i = 1; i <= 6; i++)
                {
                    GameObject 神威猪 = 生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 1f * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉蜘蛛", this, 角色归属, "暂无", 0);
                    神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[0].transform.position.x, 角色位置.transform.position.y + 2f, 0);
                }
                水平冲刺(2, -20, 5);
                this.起跳(5f, 17f, 10f);
            }
            if (触发帧 == 1)
            {
                this.起跳(15f, -17f, -10f);
            }
            if (触发帧 == 2)
            {
                this.滞空(this.浮空高度);
            }
            if (触发帧 == 9)
            {
                播放音效(3);
                落地();
            }
        }
        // Air strengthened sub-skill one: one grab-type effect whose 子物体[6] is raised to 2 above
        // 角色位置. Then come the usual hop, hover and landing.
        if (当前动画名 == "飞天强化子技能1")
        {
            if (触发帧 == 0)
            {
                播放音效(36, 38);

                播放音效(6, 7);

                水平冲刺(3f, -10f, 10);
                this.起跳(100f, 15f, 10f);
                GameObject 神威猪 = 生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 2f * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉抓取黏土人", this, 角色归属, "暂无", 0);
                神威猪.GetComponentInChildren<活迪特效>().子物体[6].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[6].transform.position.x, 角色位置.transform.position.y + 2f, 0);
            }
            if (触发帧 == 1)
            {
                this.起跳(100f, -19f, -10f);
            }
            if (触发帧 == 2)
            {
                this.滞空(this.浮空高度);
            }
            if (触发帧 == 9)
            {
                播放音效(3);
                落地();
            }
        }

        if (当前动画名 == "子技能2")
        {
            if (触发帧 == 0)
            {
                播放音效(87, 101);
                播放音效(11);
                水平冲刺(12, 65, 65);
                // The first box follows the base and sits 2 behind it. Its 中心吸附 pulls targets
                // along with the 12-long dash at the same trigger.
                生成攻击框(new Vector2(底座位置.transform.position.x + -2f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(10f, 2.2f), "二技能", this, new float[] { 0, 6 }, 0.1f, 100, 1, "二技能", "浮空", 1, "空中受击1", "浮空", 1, "空中受击1", "浮空", 1, "空中受击1", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 65f, 12f, "中心吸附", 6f * 攻击方向.x, 0.1f, 10, 0f, 0, "单次", 1, 7, "打击", 1);
            }
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(底座位置.transform.position.x + -2f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(10f, 2.2f), "二技能", this, new float[] { 0, 8 }, 0.2f, 60, 1, "二技能", "浮空", 1, "空中受击1", "浮空", 1, "空中受击1", "浮空", 1, "空中受击1", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 1f, 12f, "中心吸附", 3f * 攻击方向.x, 0.1f, 10, 0f, 0, "暂无", 1, 7, "打击", 1);
                // This wider second box is the only box here whose last argument names a callback.
                // When it connects, 命中回调 switches the character to 子技能2命中.
                生成攻击框(new Vector2(底座位置.transform.position.x + -2.5f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(13f, 2.2f), "二技能", this, new float[] { 0, 8 }, 0.2f, 100, 1, "二技能", "僵直", 1, "空中受击2", "僵直", 1, "地面受击1", "僵直", 1, "空中受击2", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 15f, 12f, "中心吸附", 5 * 攻击方向.x, 0.1f, 240, 0.2f, 0f, "单次", 2, 7, "打击", 3, "暂无", "迪达拉子技能2命中");
            }
        }
        // Reached only through 命中回调, so it plays only when the wider box of 子技能2 connects. It
        // spawns an effect whose 子物体[2] is raised to 5 above 角色位置.
        if (当前动画名 == "子技能2命中")
        {
            if (触发帧 == 0)
            {
                播放音效(110, 111);
                播放音效(6, 7);
                GameObject 神威猪 = 生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 2 * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉击飞小龙", this, 角色归属, "暂无", 0);
                神威猪.GetComponentInChildren<活迪特效>().子物体[2].transform.position = new Vector3(神威猪.GetComponentInChildren<活迪特效>().子物体[2].transform.position.x, 角色位置.transform.position.y + 5, 0);
            }
        }


        if (当前动画名 == "强化子技能2")
        {
            if (触发帧 == 0)
            {
                播放音效(114, 115);
                定时无敌(0.5f);
                水平冲刺(12, 45, 15);
                // The grab's last argument names the callback that 抓取回调 answers by replaying this
                // stage at 110. The frames after the grab therefore depend on a hit.
                生成抓取框(new Vector2(底座位置.transform.position.x + 0 * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(5, 2.4f), "二技能", this, new float[] { 0, 7 }, 0.5f, 100, 1, "二技能", true, "迪达拉一技能抓取", "固定抓取", 0.1f, "抓取受击1", 4f, "迪达拉一技能抓取", -0.3f * 攻击方向.x, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 5, "打击", 6, "暂无", "暂无", "迪达拉子技能抓取命中");
            }
            if (触发帧 == 2)
            {
                起跳(10f, 20f, 0f);
            }
            if (触发帧 == 3)
            {
                起跳(10f, -20f, 0f);
            }
            if (触发帧 == 4)
            {
                // Burrow step: 四面瞬移 together with the burrow effect. The exploding figure that
                // follows at trigger 6 is placed 5 behind the base.
                四面瞬移(0, 0, 0.6f);
                播放音效(4);
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, this.transform.position.y - 1f), new Vector2(1f, 1f), 1, "钻地", "不跟", this);
            }
            if (触发帧 == 5)
            {
                水平冲刺(5, 35f, 20);
            }
            if (触发帧 == 6)
            {
                播放音效(2);
                生成攻击特效(技能预制体[3], new Vector2(底座位置.transform.position.x - 5 * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉黏土人自爆", this, 角色归属, "暂无", 0);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x - 11.91f * 攻击方向.x, this.transform.position.y + 1.5f), new Vector2(1f, 1f), (int)攻击方向.x, "黏土人出现烟雾", "不跟", this);
            }
            if (触发帧 == 9)
            {
                播放音效(3);
                落地();
            }
        }
        //飞天版子技能2
        if (当前动画名 == "飞天子技能2")
        {
            // Air sub-skill two: sounds, smoke, a dash with hover and a small hop at trigger 0.
            // Non-following boxes come at triggers 2 and 3, the second one launching with 击飞 and a
            // weaker 水平吸附 pull.
            if (触发帧 == 0)
            {
                播放音效(89, 86);
                播放音效(8);
                播放音效(2);
                播放音效(9);

                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, 底座位置.transform.position.y), new Vector2(1f, 0.7f), (int)攻击方向.x, "c2龙3a", "不跟", this);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, this.transform.position.y + 3f), new Vector2(1f, 1f), 1, "烟雾", "不跟", this);
                水平冲刺(10f, 36f, 8f);
                滞空(3f);
                起跳(3f, 7f, 0f);
            }
            if (触发帧 == 1)
            {
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, this.transform.position.y + 3f), new Vector2(1f, 1f), 1, "烟雾", "不跟", this);
                起跳(10f, -35f, 0f);
            }
            if (触发帧 == 2)
            {
                播放音效(0);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "子技能特效", "不跟", this);
                生成攻击框(new Vector2(底座位置.transform.position.x + -2.5f * 攻击方向.x, 底座位置.transform.position.y), "不跟随", new Vector2(10f, 2.4f), "二技能", this, new float[] { 0, 6.5f }, 0.15f, 100, 1, "二技能", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 30f, 10f, "中心吸附", 3.5f * 攻击方向.x, 0.1f, 80, 0f, 0, "单次", 1, 170, "打击", 4);
            }
            if (触发帧 == 3)
            {
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "子技能特效", "不跟", this);
                生成攻击框(new Vector2(底座位置.transform.position.x + -2 * 攻击方向.x, 底座位置.transform.position.y), "不跟随", new Vector2(12f, 2.4f), "二技能", this, new float[] { 0, 6.5f }, 0.15f, 100, 1, "二技能", "击飞", 14, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 5f, 12f, "水平吸附", 1f * 攻击方向.x, 0.1f, 40, 0.2f, 0f, "单次", 3, 170, "打击", 7);
            }
            if (触发帧 == 9)
            {
                播放音效(3);
                落地();
            }
        }

        // Drives the 骑鸟 object that 使用子技能二 spawns when it starts this stage, so that object must
        // exist by trigger 1. Trigger 1 starts its dash and trigger 2 stops it following the
        // character.
        if (当前动画名 == "飞天强化子技能2")
        {

            if (触发帧 == 1)
            {
                骑鸟.GetComponentInChildren<活迪特效>().骑鸟冲刺();
                水平冲刺(13, 36, 13);
            }
            if (触发帧 == 2)
            {
                骑鸟.GetComponentInChildren<活迪特效>().是否跟随角色 = false;
                水平冲刺(2f, -15f, 20);
                this.起跳(4f, 11f, 10f);
            }
            if (触发帧 == 3)
            {
                this.起跳(40f, -25f, 10f);
            }
            if (触发帧 == 4)
            {
                // Lets one 使用普攻 press restart this stage at 100. That press clears the flag again,
                // so each trigger 4 allows one repeat.
                是否攻击三轮 = true;
            }
            if (触发帧 == 9)
            {
                播放音效(3);
                落地();
            }
        }
        // Ground ultimate, chosen by 使用奥义 when strengthened, grounded and at 50 energy or more.
        // Camera and hit work runs from trigger 0 to 3, and trigger 4 fills the bar and changes
        // its icon.
        if (当前动画名 == "奥义")
        {
            if (触发帧 == 0)
            {
                播放音效(5);
                播放音效(111, 112);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.transform.position.x + 16 * 攻击方向.x, 底座位置.transform.position.y + 4), 40, 10f, 1f, 30);
                生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 1f * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉奥义前段", this, 角色归属, "暂无", 0);
                播放音效(2, 11);
            }
            if (触发帧 == 1)
            {
                播放音效(12);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(底座位置.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(25f, 2.5f), "奥义", this, new float[] { 0, 40 }, 0.3f, 100, 1, "奥义", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 5f, 5f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "暂无", 2, 7, "打击", 6);
                this.起跳(5f, 25f, 10f);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, 底座位置.transform.position.y), new Vector2(1f, 1f), 1, "c2龙1a地面", "不跟", this);
            }
            if (触发帧 == 2)
            {
                this.起跳(3, -5, -10f);
            }

            if (触发帧 == 3)
            {
                播放音效(46, 48);
                滞空(5f);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.transform.position.x + 0 * 攻击方向.x, 底座位置.transform.position.y + 10), 40, 10f, 1.8f, 15);
            }
            if (触发帧 == 4)
            {
                当前能量 = 100;
                显示UI脚本.Instance.能量条图标更新(this, this.角色控制方, 技能图标[6]);
                战斗通用事件.Instance.镜头特写限位(new Vector2(0 * 攻击方向.x, 12), 15, 30f, 2.5f, 25f, 2f, 2f);
            }
            if (触发帧 == 5)
            {
                播放音效(73);
            }
            // This is where the 龙 form actually begins: energy is set to 100, 特殊形态 becomes 龙, and
            // 树林 is spawned at world position (0, 4), with its 纯特效脚本 stored for the later stages.
            if (触发帧 == 54)
            {
                当前能量 = 100;
                特殊形态 = "龙";
                树林 = 生成纯特效(技能预制体[1], new Vector2(0, 4), new Vector2(1f, 1f), 1, "树林", "不跟", this).GetComponentInChildren<纯特效脚本>();
            }
        }
        // Self-destruct, started by 使用一技能. Health is set to 0 at trigger 1, while 角色死亡 skips the
        // base death during this stage, so the clip keeps playing. The large box fires at trigger
        // 4, and trigger 6 carries out the death by hand.
        if (当前动画名 == "c0自爆")
        {
            if (触发帧 == 0)
            {
                播放音效(18);
                生成纯特效(技能预制体[4], new Vector2(this.transform.position.x, 底座位置.transform.position.y + 3f), new Vector2(1f, 1f), 1, "自爆", "不跟", this);
            }
            else if (触发帧 == 1)
            {
                当前血量 = 0;
                播放音效(19, 20);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y + 3f), 30, 10f, 2f, 25);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, 底座位置.transform.position.y + 3f), new Vector2(1f, 1f), 1, "c0自爆", "不跟", this);
            }
            else if (触发帧 == 2)
            {
                播放音效(17);
                时停(4f);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y + 3.5f), 40, 10f, 0.7f, 15);
            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y + 3f), 40, 10f, 0.8f, 15);
            }
            else if (触发帧 == 4)
            {
                播放音效(66, 71);
                生成攻击框(new Vector2(底座位置.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(32f, 5f), "奥义", this, new float[] { 0, 20 }, 0.25f, 500, 1, "奥义", "击飞", 4, "空中受击2", "击飞", 10, "空中受击2", "击飞", 10, "空中受击2", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 5f, 15f, "暂无", 0f, 0f, 0f, 0.0f, 0f, "暂无", 2, 12, "打击", 7);
            }
            else if (触发帧 == 5)
            {
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
            else if (触发帧 == 6)
            {
                战斗通用事件.Instance.镜头恢复();
                播放音效(61, 62);
                // 是否死亡 keeps this from running twice, and it runs only for 是否主控. It needs a 人机控制脚本
                // on the same object. It turns off the AI and the collider, marks the death
                // states, snaps 角色位置 to the base, fades the sprite to half alpha and hands off to
                // 角色死亡结算.
                if (!是否死亡)
                {
                    if (是否主控)
                    {
                        this.gameObject.GetComponent<人机控制脚本>().是否启用人机 = false;
                        this.角色碰撞.enabled = false;
                        受击状态 = "死亡";
                        是否死亡 = true;
                        是否击退 = false;
                        是否冲刺 = false;
                        角色位置.position = 底座位置.position;
                        角色动画.Play("自爆死亡");
                        角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 0.5f);
                        角色死亡闪烁();
                        战斗通用事件.Instance.角色死亡结算(this);
                    }
                }
            }
            else if (触发帧 == 7)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y + 3f), 40, 10f, 2.375f, 5);
            }
            else if (触发帧 == 8)
            {
                播放音效(6, 7);
            }
        }
        // Ultimate used when 奥义's conditions are not met. Trigger 11 destroys 树林 and trigger 54
        // spawns a new one, so 树林 must already hold an effect when trigger 11 runs.
        if (当前动画名 == "c3奥义")
        {
            if (触发帧 == 0)
            {
                时停(0.7f);
                播放音效(21);
                播放音效(8);
                播放音效(9);

                战斗通用事件.Instance.镜头特写限位(new Vector2(this.transform.position.x + 11.5f * 攻击方向.x, 底座位置.transform.position.y + 4), 20, 10f, 0.9f, 15);
                生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, this.transform.position.y + 3f), new Vector2(1f, 1f), 1, "烟雾", "不跟", this);
                滞空(5.4f);
            }
            else if (触发帧 == 1)
            {
                播放音效(2);
                水平冲刺(12, 19, 8);
                起跳(15f, 10f, 10f);
            }
            else if (触发帧 == 2)
            {
                播放音效(16, 15);
                // One following box with 中心吸附 at trigger 2. The spawned effect at trigger 3 has
                // its 子物体[10] moved to 12 below 角色位置.
                生成攻击框(new Vector2(底座位置.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(24, 4f), "奥义", this, new float[] { 0, 50 }, 0.3f, 150, 1, "奥义", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2", "暂无", 10, "空中受击1", "迪达拉一技能抓取", "水平击退", 1, 1, 5f, 15f, "中心吸附", 4f * 攻击方向.x, 0.1f, 90, 0.1f, 0f, "暂无", 2, 12, "打击", 1);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if (触发帧 == 3)
            {
                播放音效(32, 33);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y + 7f), 20, 10f, 0.6f, 15);
                GameObject 钉钉 = 生成攻击特效(技能预制体[3], new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉c3", this, 角色归属, "暂无", 0);
                钉钉.GetComponentInChildren<活迪特效>().子物体[10].transform.position = new Vector3(钉钉.GetComponentInChildren<活迪特效>().子物体[10].transform.position.x, 角色位置.transform.position.y - 12f, 0);
            }
            else if (触发帧 == 4)
            {
                滞空(24.4f);
                起跳(150f, -25f, -10f);
            }
            else if (触发帧 == 5)
            {
                水平冲刺(7, 28, 20);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y + 4), 5, 0.2f, 1f, 25);
            }
            else if (触发帧 == 6)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成纯特效(技能预制体[1], new Vector3(this.transform.position.x + 3f, 底座位置.transform.position.y, 4f), new Vector2(1f, 1f), (int)攻击方向.x, "c3特效", "不跟", this);
                生成纯特效(技能预制体[1], new Vector3(this.transform.position.x - 2f, 底座位置.transform.position.y, -2.5f), new Vector2(1f, 1f), (int)攻击方向.x, "c3特效", "不跟", this);
            }
            else if (触发帧 == 7)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成纯特效(技能预制体[1], new Vector3(this.transform.position.x + 4f, 底座位置.transform.position.y, 3f), new Vector2(1f, 1f), (int)攻击方向.x, "c3特效", "不跟", this);
                生成纯特效(技能预制体[1], new Vector3(this.transform.position.x - 5f, 底座位置.transform.position.y, -5.5f), new Vector2(1f, 1f), (int)攻击方向.x, "c3特效", "不跟", this);
            }
            else if (触发帧 == 8)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y + 4), 5, 10f, 1.2f, 25);
            }
            else if (触发帧 == 9)
            {
                播放音效(3);
                落地();
            }
            else if (触发帧 == 10)
            {
                播放音效(22, 25);
            }
            else if (触发帧 == 11)
            {
                树林.对象池销毁();
            }
            else if (触发帧 == 54)
            {
                树林 = 生成纯特效(技能预制体[1], new Vector2(0, 4), new Vector2(1f, 1f), 1, "树林", "不跟", this).GetComponentInChildren<纯特效脚本>();
            }
        }
    }
    //攻击指令 - 禁止改写方法名
    #region 攻击总方法体 - 一般情况下此区域无需修改
    public override void 使用普攻()
    {
        if (受击状态 == "无")
        {
            if (this.特殊形态 == "龙")//避免龙状态下使用攻击击飞角色
            {
                // Starts or loops the 龙 combo for 10 energy, either from idle or from c2普攻3段 back
                // to c2普攻1段. With less than 10 energy the press does nothing in this form.
                if (攻击状态 == "无" || (攻击状态 == "c2普攻3段" && this.普攻可接))
                {
                    if (this.当前能量 >= 10)
                    {
                        this.普攻可接 = false;
                        this.当前能量 -= 10;
                        this.攻击转阶段("c2普攻1段", "c2普攻1段", 0);
                    }
                }
            }
            // Each later 龙 stage also costs 10, so a full 1 → 2 → 3 string costs 30.
            if (攻击状态 == "c2普攻1段" && this.普攻可接 && this.当前能量 >= 10)//龙改动
            {
                this.当前能量 -= 10;
                this.普攻可接 = false;
                this.攻击转阶段("c2普攻2段", "c2普攻2段", 0);
            }
            else if (攻击状态 == "c2普攻2段" && this.普攻可接 && this.当前能量 >= 10)//龙改动
            {
                this.当前能量 -= 10;
                this.普攻可接 = false;
                this.攻击转阶段("c2普攻3段", "c2普攻3段", 0);
            }
            // Normal chain: 普攻1段 → 2段 → 3段 → 4段, and so on up to 8段, with each step waiting for
            // 普攻可接. Stages 5 to 8 pass false to 攻击转阶段, unlike the earlier ones.
            if (攻击状态 == "普攻5段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻6段", "普攻6段", 0,false);
            }
            else if (攻击状态 == "普攻4段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻5段", "普攻5段", 0,false);
            }
            else if (攻击状态 == "普攻6段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻7段", "普攻7段", 0,false);
            }
            else if (攻击状态 == "普攻7段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻8段", "普攻8段", 0,false);
            }
            else if (攻击状态 == "普攻3段" || 攻击状态 == "一技能滑普攻" || 攻击状态 == "飞天子技能1" || 攻击状态 == "飞天强化子技能1" || 攻击状态 == "飞天子技能2")
            {
                if (this.普攻可接)
                {
                    this.普攻可接 = false;
                    this.攻击转阶段("普攻4段", "普攻4段", 0);
                }
            }
            else if (攻击状态 == "一技能1段" || 攻击状态 == "普攻2段" || 攻击状态 == "强化普攻" || 攻击状态 == "主动替身" || 攻击状态 == "二技能1段" || 攻击状态 == "子技能1" || 攻击状态 == "子技能2" || 攻击状态 == "子技能2命中" || 攻击状态 == "强化子技能2" || 攻击状态 == "强化子技能1")
            {
                if (this.普攻可接)
                {
                    this.是否冲刺 = false;
                    this.普攻可接 = false;
                    this.攻击转阶段("普攻3段", "普攻3段", 0);
                }
            }
            else if (攻击状态 == "普攻1段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻2段", "普攻2段", 0);
            }
            else if (this.特殊形态 != "龙" && 攻击状态 == "无")
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻1段", "普攻1段", 0);
            }
            else if (攻击状态 == "无" && this.是否强化下次技能)
            {
                this.普攻可接 = false;
                this.是否强化下次技能 = false;
                this.爆气.SetActive(false);
                this.攻击转阶段("强化普攻", "强化普攻", 0);
            }
            else if ((攻击状态 == "一技能防反" || (攻击状态 == "一技能防反成功" && 是否防反成功)) && this.普攻可接)
            {
                是否正在防反 = false;
                this.普攻可接 = false;
                this.攻击转阶段("一技能滑普攻", "一技能滑普攻", 0);
            }
            else if (攻击状态 == "飞天强化子技能2" && this.普攻可接 && 是否攻击三轮)
            {
                是否攻击三轮 = false;
                播放音效(11);
                this.攻击转阶段("飞天强化子技能2", "飞天强化子技能2", 100, false);
                this.普攻可接 = false;
            }
        }
    }
    public override void 使用一技能()
    {
        if (受击状态 == "无")
        {
            if (this.特殊形态 == "龙")//避免龙状态下使用攻击击飞角色
            {
                if (攻击状态 == "无" || this.一技能可接)
                {
                    // In the 龙 form skill one costs 15 energy and needs the cooldown at 0, but
                    // this path starts no new cooldown.
                    if (this.一技能冷却计时 <= 0 && this.当前能量 >= 15)
                    {
                        一技能命中 = false;
                        变速解除();
                        this.当前能量 -= 15;
                        攻击转阶段("c2技能", "c2技能", 0);
                    }
                }
            }
            // Self-destruct combo: during 一技能1段 with 组合技可接, health at or under 30% (for example
            // 300 of 1000) and 是否可以自爆 set. It consumes the strengthened state, grants 定时无敌(10),
            // and returns so no other skill-one path can also fire.
            if (组合技可接 && 攻击状态 == "一技能1段" && 当前血量 <= 总血量 * 0.3f && 是否可以自爆)
            {
                this.爆气.SetActive(false);
                this.是否强化下次技能 = false;
                组合技可接 = false;
                显示UI脚本.Instance.字幕显示("这将会是我的终极艺术", 1.5f);
                定时无敌(10);
                落地();
                this.攻击转阶段("c0自爆", "c0自爆", 0);
                return;
            }
            if (this.特殊形态 != "龙")
            {
                // From 二技能1段, skill one becomes the parry 一技能防反 with an 8 cooldown, and it drops
                // the strengthened state that 二技能 just granted. Otherwise it starts 一技能1段 with a 6
                // cooldown.
                if (攻击状态 == "二技能1段" && this.一技能可接 && this.一技能冷却计时 <= 0)
                {
                    this.是否防反成功 = false;
                    落地();
                    this.是否强化下次技能 = false;
                    this.爆气.SetActive(false);
                    变速解除();
                    this.攻击转阶段("一技能防反", "一技能防反", 0);
                    this.技能冷却("一技能", 8);
                    return;
                }
                if (攻击状态 == "无" || this.一技能可接)
                {
                    if (this.一技能冷却计时 <= 0)
                    {
                        this.是否防反成功 = false;
                        落地();
                        变速解除();
                        this.攻击转阶段("一技能1段", "一技能1段", 0);
                        this.技能冷却("一技能", 6);
                    }
                }
            }
        }
    }
    public override void 使用二技能()
    {
        if (受击状态 == "无")
        {
            if (this.特殊形态 == "龙")
            {
                if (攻击状态 == "无" || this.二技能可接)
                {
                    // The 龙 version costs 15 energy and, like c2技能, starts no cooldown.
                    if (this.二技能冷却计时 <= 0 && this.当前能量 >= 15)
                    {
                        二技能命中 = false;
                        变速解除();
                        this.当前能量 -= 15;
                        this.攻击转阶段("c2技能2", "c2技能2", 0);
                    }
                }
            }
            if (this.特殊形态 != "龙")
            {
                if (攻击状态 == "无" || this.二技能可接)
                {
                    // Entering 二技能1段 spends 25 energy, starts a 4 cooldown, sets 二技能2段可接计时 to 100
                    // and raises the strengthened state with 爆气 shown. The flag check stops a
                    // second press from paying again while the state is pending.
                    if (this.二技能冷却计时 <= 0 && this.当前能量 >= 25 && this.是否强化下次技能 == false)
                    {
                        this.是否防反成功 = false;
                        this.二技能2段可接计时 = 100;
                        落地();
                        播放音效(8);
                        this.爆气.SetActive(true);
                        this.当前能量 -= 25;
                        this.是否强化下次技能 = true;
                        变速解除();
                        this.技能冷却("二技能", 4);
                        this.攻击转阶段("二技能1段", "二技能1段", 0);
                    }
                }
            }
            // This block also runs in the same call right after the one above sets the flag.
            // Whether a single press goes straight on to 强化普攻 therefore depends on 攻击状态 and 普攻可接
            // after 攻击转阶段 returns.
            if (this.是否强化下次技能)
            {
                if (攻击状态 == "无" || this.普攻可接)
                {
                    this.二技能2段可接计时 = 0;
                    this.是否强化下次技能 = false;
                    this.爆气.SetActive(false);
                    this.攻击转阶段("强化普攻", "强化普攻", 0);
                }
            }
        }
    }
    public override void 冷却重置()
    {
        base.冷却重置();//请在此行前执行冷却重置相关代码，此处为可覆写方法
        // After the base reset, energy is raised to 99 when it is lower. Higher values, including
        // ones above 100, are left as they are.
        if (当前能量 < 99)
        {
            当前能量 = 99;
        }
    }
    /// <summary>
    /// Turns a hit into a parry only while 是否正在防反 is set and 攻击状态 is still 一技能防反. It sets 是否防反成功,
    /// stops time for 1 and switches to 一技能防反成功, whose triggers snap next to the enemy and grab.
    /// </summary>
    public override void 受击事件()
    {
        if (是否正在防反 && 攻击状态 == "一技能防反")
        {
            是否防反成功 = true;
            时停(1f);
            this.攻击转阶段("一技能防反成功", "一技能防反成功", 0);
            战斗通用事件.Instance.镜头特写限位(new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y + 4), 15, 0.6f, 0.85f, 45);
        }
    }
    /// <summary>
    /// In the 龙 form each call costs 4 energy and spawns a hit effect at a random offset of up to 3
    /// in x and y around a point 4 below 角色位置.
    /// </summary>
    public void 龙受击()
    {
        if (this.特殊形态 == "龙")
        {
            this.当前能量 -= 4;
            生成纯特效(技能预制体[1], new Vector2(this.角色位置.position.x + Random.Range(-3f, 3f), this.角色位置.position.y - 4 + Random.Range(-3f, 3f)), new Vector2(1f, 1f), (int)攻击方向.x, "c2龙受击", "不跟", this);
        }
    }
    /// <summary>
    /// Scrolls, and summons below, are allowed only when 特殊形态 is exactly 暂无, so the 龙 form blocks
    /// both.
    /// </summary>
    public override void 使用秘卷()
    {
        if (特殊形态 == "暂无")
        {
            base.使用秘卷();
        }
    }
    public override void 使用通灵()
    {
        if (特殊形态 == "暂无")
        {
            base.使用通灵();
        }
    }
    public override void 使用奥义()
    {
        // Needs 4 ultimate points, no hit state and no time stop, and resets the points to 0. 霸体等级
        // is set to 3 here at once instead of waiting for the next 霸体更新.
        if (当前奥义点数 >= 4 && 受击状态 == "无")
        {
            if (攻击状态 == "无" || this.奥义可接)
            {
                if (this.是否时停 == false)
                {
                    变速解除();
                    当前奥义点数 = 0;
                    this.霸体等级 = 3;
                    if (this.特殊形态 == "龙")
                    {
                        this.攻击转阶段("c2奥义", "c2奥义", 0);
                        // In the 龙 form, c2奥义 also re-enables the normal sub-skill icons straight
                        // away. The form itself ends at that stage's trigger 4.
                        显示UI脚本.Instance.子技能启用(this, 角色归属, 技能图标[3], 技能图标[4]);
                    }
                    else
                    {
                        // 奥义 needs the strengthened state, at least 50 energy and a 浮空高度 of 1 or
                        // less, and it uses up the strengthened state. Being strengthened with 40
                        // energy, or airborne, falls through to c3奥义.
                        if (是否强化下次技能 && 当前能量 >= 50 && 浮空高度 <= 1)
                        {
                            落地();
                            是否强化下次技能 = false;
                            this.爆气.SetActive(false);
                            this.攻击转阶段("奥义", "奥义", 0);
                        }
                        else
                        {
                            this.攻击转阶段("c3奥义", "c3奥义", 0);
                        }
                    }
                }
            }
        }
    }

    public override void 使用替身()
    {
        // The character's own substitute needs a point, a ready cooldown, ground contact, no time
        // stop and no 奥义 in progress. It spends one point, starts a 5 cooldown and grants
        // 定时无敌(0.5f). If any check fails, the base 使用替身 runs instead.
        if (受击状态 == "无" && 是否时停 == false && 当前奥义点数 >= 1 && 替身冷却计时 <= 0 && 浮空高度 <= 1 && 攻击状态 != "奥义")
        {
            定时无敌(0.5f);
            变速解除();
            this.技能冷却("替身", 5);
            奥义点变动(-1);
            this.攻击转阶段("主动替身", "主动替身", 0);
        }
        else
        {
            base.使用替身();
        }
    }
    public override void 使用子技能一()
    {
        // The parry branch is tested first and ignores 特殊形态. It starts 强化子技能1 for 25 energy
        // without touching 是否强化下次技能.
        if (this.是否防反成功 && 受击状态 == "无" && this.当前能量 >= 25 && this.二技能可接 && 攻击状态 == "一技能防反成功")
        {
            变速解除();
            二技能命中 = false;
            this.攻击转阶段("强化子技能1", "强化子技能1", 0);
            this.当前能量 -= 25;
        }
        else if (this.特殊形态 != "龙" && 受击状态 == "无" && this.当前能量 >= 25)
        {
            // Outside the 龙 form with 25 energy, grounded or airborne combined with the
            // strengthened flag picks one of four stages. Each of them clears the flag, hides 爆气
            // and costs 25, so the next 使用二技能 can grant the state again.
            if (浮空高度 <= 1)
            {
                if (this.是否强化下次技能 == false)
                {
                    if (攻击状态 == "无" || this.二技能可接)
                    {
                        落地();
                        二技能命中 = false;
                        变速解除();
                        this.是否强化下次技能 = false;
                        this.爆气.SetActive(false);
                        this.攻击转阶段("子技能1", "子技能1", 0);
                        this.当前能量 -= 25;
                    }
                }
                else
                {
                    if (攻击状态 == "无" || this.二技能可接)
                    {
                        落地();
                        二技能命中 = false;
                        变速解除();
                        this.是否强化下次技能 = false;
                        this.爆气.SetActive(false);
                        this.攻击转阶段("强化子技能1", "强化子技能1", 0);
                        this.当前能量 -= 25;
                    }
                }
            }
            else
            {
                if (this.是否强化下次技能 == false)
                {
                    if (攻击状态 == "无" || this.二技能可接)
                    {
                        二技能命中 = false;
                        变速解除();
                        this.是否强化下次技能 = false;
                        this.爆气.SetActive(false);
                        this.攻击转阶段("飞天子技能1", "飞天子技能1", 0);
                        this.当前能量 -= 25;
                    }
                }
                else
                {
                    if (攻击状态 == "无" || this.二技能可接)
                    {
                        二技能命中 = false;
                        变速解除();
                        this.是否强化下次技能 = false;
                        this.爆气.SetActive(false);
                        this.攻击转阶段("飞天强化子技能1", "飞天强化子技能1", 0);
                        this.当前能量 -= 25;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Holds the bird spawned by the air strengthened sub-skill two. Triggers 1 and 2 of 飞天强化子技能2
    /// use it, and the field keeps the last bird until the next spawn replaces it.
    /// </summary>
    private GameObject 骑鸟;
    /// <summary>
    /// Set at trigger 4 of 飞天强化子技能2 and used up by one 使用普攻 press that restarts that stage.
    /// </summary>
    private bool 是否攻击三轮;
    public override void 使用子技能二()
    {
        if (this.是否防反成功 && 受击状态 == "无" && this.当前能量 >= 25 && this.二技能可接 && 攻击状态 == "一技能防反成功")
        {
            变速解除();
            二技能命中 = false;
            // Snaps to 2 back from the enemy along the facing direction before 强化子技能2. That
            // stage's grab box starts at the base with no forward offset.
            底座位置.position = new Vector3(全局管理脚本.Instance.敌方角色实例.底座位置.position.x - 2f * 攻击方向.x, 全局管理脚本.Instance.敌方角色实例.底座位置.position.y, 0);
            this.攻击转阶段("强化子技能2", "强化子技能2", 0);
            this.当前能量 -= 25;
        }
        else if (this.特殊形态 != "龙" && 受击状态 == "无" && this.当前能量 >= 25)
        {
            if (浮空高度 <= 1)
            {

                if (this.是否强化下次技能 == false)
                {
                    if (攻击状态 == "无" || this.二技能可接)
                    {
                        落地();
                        二技能命中 = false;
                        变速解除();
                        this.是否强化下次技能 = false;
                        this.爆气.SetActive(false);
                        this.攻击转阶段("子技能2", "子技能2", 0);
                        this.当前能量 -= 25;
                    }
                }
                else
                {
                    if (攻击状态 == "无" || this.二技能可接)
                    {
                        落地();
                        二技能命中 = false;
                        变速解除();
                        this.是否强化下次技能 = false;
                        this.爆气.SetActive(false);
                        this.攻击转阶段("强化子技能2", "强化子技能2", 0);
                        this.当前能量 -= 25;
                    }
                }
            }
            else
            {
                if (this.是否强化下次技能 == false)
                {
                    if (攻击状态 == "无" || this.二技能可接)
                    {
                        二技能命中 = false;
                        变速解除();
                        this.是否强化下次技能 = false;
                        this.爆气.SetActive(false);
                        this.攻击转阶段("飞天子技能2", "飞天子技能2", 0);
                        this.当前能量 -= 25;
                    }
                }
                else
                {
                    if (攻击状态 == "无" || this.二技能可接)
                    {
                        二技能命中 = false;
                        变速解除();
                        this.是否强化下次技能 = false;
                        this.爆气.SetActive(false);
                        this.攻击转阶段("飞天强化子技能2", "飞天强化子技能2", 0);
                        this.当前能量 -= 25;

                        // This variant plays its opening sounds, smoke and 滞空(8f) here rather than
                        // in A动画事件. It then spawns 骑鸟, moves that object's child 1 onto the
                        // character and sets it to follow, ready for triggers 1 and 2.
                        播放音效(81, 83);
                        播放音效(8);
                        播放音效(9);

                        生成纯特效(技能预制体[1], new Vector2(this.transform.position.x, this.transform.position.y + 5f), new Vector2(1f, 1f), 1, "烟雾", "不跟", this);
                        滞空(8f);
                        骑鸟 = 生成攻击特效(技能预制体[0], new Vector2(this.transform.position.x + 0f * 攻击方向.x, 底座位置.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "迪达拉子技能抓取小鸟", this, 角色归属, "暂无", 0);
                        骑鸟.transform.GetChild(1).transform.position = new Vector3(this.transform.position.x, this.transform.position.y, 0);
                        骑鸟.GetComponentInChildren<活迪特效>().是否跟随角色 = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// The base death is skipped while c0自爆 plays, because that stage sets health to 0 at trigger 1
    /// and handles the death itself at trigger 6. In every other state the base method runs.
    /// </summary>
    public override void 角色死亡()
    {
        if (!(this.攻击状态 == "c0自爆"))
        {
            base.角色死亡();
        }
    }
    /// <summary>
    /// Answers the callback named in the second box of 子技能2 at trigger 1 with a small dash and a
    /// switch to 子技能2命中. Any other callback name is ignored.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "迪达拉子技能2命中")
        {
            水平冲刺(5, 10, 10);
            this.攻击转阶段("子技能2命中", "子技能2命中", 0, false);
        }
    }
    /// <summary>
    /// Answers the grab callback from 强化子技能2's box at trigger 0 by replaying that stage at 110 with
    /// false. Other names are ignored.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "迪达拉子技能抓取命中")
        {
            水平冲刺(5, 10, 10);
            this.攻击转阶段("强化子技能2", "强化子技能2", 110, false);
        }
    }
    /// <summary>
    /// Extra rules for the hard AI in each of its three states, with distances taken from 水平距离判断
    /// and 竖直距离判断. Each rule calls a normal input method, so that method's own energy, cooldown and
    /// state checks still decide the result, and several rules can fire in one call.
    /// </summary>
    public override void 困难人机自定义(人机控制脚本 人机)
    {
        if (人机.人机状态 == "攻击")
        {
            // Substitute when the target is within 12 horizontally and 2.3 vertically and is in an
            // attack other than 替身.
            if (this.替身冷却计时 <= 0 && 人机.水平距离判断() <= 12 && 人机.竖直距离判断() <= 2.3f)
            {
                if (人机.锁定目标.攻击状态 != "无" && 人机.锁定目标.攻击状态 != "替身")
                {
                    使用替身();
                }
            }
            // Skill one when the target is being grabbed and energy is below 100, so this rule
            // does nothing at a full bar.
            if (this.一技能冷却计时 <= 0 && 当前能量 < 100 && 人机.水平距离判断() <= 12 && 人机.竖直距离判断() <= 2.3f)
            {
                if (人机.锁定目标.受击状态 == "抓取")
                {
                    使用一技能();
                }
            }
            // In the 攻击 state both sub-skills wait for a target lying down (躺地), with reaches of 8
            // and 14. The check 当前能量 > 0 is looser than the 25 the methods need, so at 10 energy
            // both calls are made and neither does anything.
            if (二技能可接 && 当前能量 > 0 && 人机.水平距离判断() <= 8 && 人机.竖直距离判断() <= 2.2f)
            {
                if (人机.锁定目标.受击状态 == "躺地")
                {
                    使用子技能一();
                }
            }
            if (二技能可接 && 当前能量 > 0 && 人机.水平距离判断() <= 14 && 人机.竖直距离判断() <= 2.5f)
            {
                if (人机.锁定目标.受击状态 == "躺地")
                {
                    使用子技能二();
                }
            }
        }
        else if (人机.人机状态 == "追击")
        {
            if (this.替身冷却计时 <= 0 && 人机.水平距离判断() <= 12 && 人机.竖直距离判断() <= 2.3f)
            {
                if (人机.锁定目标.攻击状态 != "无" && 人机.锁定目标.攻击状态 != "替身")
                {
                    使用替身();
                }
            }
            if (this.一技能冷却计时 <= 0 && 当前能量 < 100 && 人机.水平距离判断() <= 12 && 人机.竖直距离判断() <= 2.3f)
            {
                if (人机.锁定目标.受击状态 == "抓取")
                {
                    使用一技能();
                }
            }
            // In 追击 the sub-skills skip the target-state check but need a vertical gap in the band
            // above 1.2: a gap of 1.5 qualifies and 1.0 does not. Sub-skill two is tried before
            // sub-skill one here.
            if (二技能可接 && 当前能量 > 0 && 人机.水平距离判断() <= 14 && 人机.竖直距离判断() <= 2f && 人机.竖直距离判断() > 1.2f)
            {
                使用子技能二();
            }
            if (二技能可接 && 当前能量 > 0 && 人机.水平距离判断() <= 8 && 人机.竖直距离判断() <= 2.2f && 人机.竖直距离判断() > 1.2f)
            {
                使用子技能一();
            }
        }
        else if (人机.人机状态 == "走位")
        {
            // 走位 repeats the rules and thresholds of 追击 unchanged.
            if (this.替身冷却计时 <= 0 && 人机.水平距离判断() <= 12 && 人机.竖直距离判断() <= 2.3f)
            {
                if (人机.锁定目标.攻击状态 != "无" && 人机.锁定目标.攻击状态 != "替身")
                {
                    使用替身();
                }
            }
            if (this.一技能冷却计时 <= 0 && 当前能量 < 100 && 人机.水平距离判断() <= 12 && 人机.竖直距离判断() <= 2.3f)
            {
                if (人机.锁定目标.受击状态 == "抓取")
                {
                    使用一技能();
                }
            }
            if (二技能可接 && 当前能量 > 0 && 人机.水平距离判断() <= 14 && 人机.竖直距离判断() <= 2f && 人机.竖直距离判断() > 1.2f)
            {
                使用子技能二();
            }
            if (二技能可接 && 当前能量 > 0 && 人机.水平距离判断() <= 8 && 人机.竖直距离判断() <= 2.2f && 人机.竖直距离判断() > 1.2f)
            {
                使用子技能一();
            }
        }
    }
    #endregion
}
