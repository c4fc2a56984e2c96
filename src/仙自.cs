/*
 * Drives one playable Character that has two forms. One is the default form and the other is the
 * 普自 form, stored in 特殊形态. Each form has its own animation names, skill icons and skill branches,
 * plus its own pair of skill cooldowns. Input methods check 受击状态, 攻击状态, the 可接 flags and the
 * cooldowns, then start an animation with 攻击转阶段; that animation calls back into A动画事件 with trigger
 * ids that spawn hit boxes, effects and movement and reopen the 可接 windows for the next press. Hit
 * and grab callbacks record a marked enemy and grab results, which later trigger ids read for
 * teleports and branch choices. Update counts down the gauge timers, the mark and the stored
 * background cooldowns, and 困难人机自定义 lets the AI press the same input methods a player would.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class 仙自 : Character
{
    /// <summary>
    /// Set by 抓取回调 when the 二技能荡 grab box reports "二技能抓取命中检测", then read and cleared by trigger 3
    /// of 二技能荡 to choose the 二技能荡秋千命中 follow-up.
    /// </summary>
    private bool 二技能抓取命中;
    /// <summary>
    /// Form-switch window: true from trigger 2 to trigger 3 of 普攻5段 or 普攻5段普. While it is true, an
    /// attack press in that state switches form instead of continuing to the sixth hit.
    /// </summary>
    private bool 普攻可切换;
    /// <summary>
    /// True while the 普自 icons ([3], [4], [2]) are shown. Update puts the default icons back once
    /// 特殊形态 leaves "普自" with this still set, which covers form exits that do not touch the icons
    /// themselves, such as the one in 使用奥义.
    /// </summary>
    private bool 普自技能图标替换;

    /// <summary>
    /// Window for the empowered 一技能超大玉 from the 普自 form. It is set by trigger 1 of 一技能丸跑 and
    /// cleared by its trigger 2, by the attack combo into 一技能丸冲, and when the empowered move is
    /// used.
    /// </summary>
    private bool 一技能超大玉强化;

    /// <summary>
    /// Result of the 奥义 sound-wave grab, set by 抓取回调 and checked at trigger 4 of 奥义 to decide
    /// whether 奥义2 plays.
    /// </summary>
    public bool 仙自奥义抓取命中;
    /// <summary>
    /// Loop counters for 一技能丸跑, 二技能针普 and 奥义2. Each is reset at the start of its animation and
    /// compared with a fixed limit at a later trigger id.
    /// </summary>
    public int 一技能循环次数;
    public int 二技能循环次数;
    public int 奥义循环次数;
    /// <summary>
    /// Stored cooldowns of the default form's skills while the 普自 form is active; the 普自后台 pair
    /// below holds the 普自 skills' cooldowns while the default form is active. Every form switch
    /// swaps these with 一技能冷却计时 and 二技能冷却计时, and Update counts all four down to 0.
    /// </summary>
    public float 仙自后台一技能冷却;
    public float 仙自后台二技能冷却;

    public float 普自后台一技能冷却;
    public float 普自后台二技能冷却;

    /// <summary>
    /// Scratch values used only during a swap, so the live cooldown can still be saved after the
    /// stored one has been loaded over it.
    /// </summary>
    public float 临时一技能冷却;
    public float 临时二技能冷却;

    /// <summary>
    /// Seconds left before 仙自普攻标记目标 is dropped. 命中回调 and 抓取回调 set it to 1.5, and Update clears the
    /// target when it reaches 0.
    /// </summary>
    public float 仙自普攻标记目标计时;
    /// <summary>
    /// Countdowns behind the skill gauges. Update divides them by 2.5 and 1.4 to fill 一技能黄条值 and
    /// 二技能黄条值.
    /// </summary>
    public float 一技能螺旋丸黄条显示计时;
    public float 二技能针地藏黄条显示计时;

    /// <summary>
    /// The last enemy hit by a box carrying "仙自普攻标记" or grabbed by 二技能荡. It is set to null once
    /// used by the teleports at trigger 4 of 普攻5段 or 普攻5段普 and at trigger 2 of 一技能超大玉.
    /// </summary>
    public Character 仙自普攻标记目标;
    /// <summary>
    /// Enemy caught by the 奥义 grab. It is set by 抓取回调 and cleared at triggers 1 and 4 of 奥义.
    /// </summary>
    public Character 奥义抓取命中敌人;
    /// <summary>
    /// Pooled object taken from ObjectPool when entering the 普自 form. Many branches turn it to
    /// match 攻击方向 and call 特效转阶段 on its 仙自蛤蟆脚本.
    /// </summary>
    GameObject 仙自蛤蟆;

    protected override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// Shows the default form's icons ([0], [1], [2]) after the base setup has run.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        显示UI脚本.Instance.技能图标更新(this, this.角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);//替换技能显示图标

    }
    /// <summary>
    /// Applies the default icons again on switching in, whatever 特殊形态 holds at that moment.
    /// </summary>
    public override void 切换上场()
    {
        显示UI脚本.Instance.技能图标更新(this, this.角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
    }

    /// <summary>
    /// Runs only when the character is neither attacking nor being hit and the 攻击转阶段保护计时 guard has
    /// run out. It replays the idle or move animation of the current form on every call, choosing
    /// move when either input axis is nonzero.
    /// </summary>
    protected override void 默认状态维护()//补帧维护待机和移动
    {
        if (this.攻击状态 == "无"
        && this.受击状态 == "无"
        && this.攻击转阶段保护计时 <= 0)
        {
            if (this.特殊形态 == "普自")
            {
                if (this.输入方向.x != 0 || this.输入方向.y != 0)
                {//移动
                    角色动画.Play("移动（普自）");
                }
                else
                {//待机
                    角色动画.Play("待机（普自）");
                }
            }
            else//其他动画或无动画
            {
                if (this.输入方向.x != 0 || this.输入方向.y != 0)
                {//移动
                    角色动画.Play("移动");
                }
                else
                {//待机
                    角色动画.Play("待机");
                }
            }

            // A character that is idle but still flagged as jumping, or more than 0.2 above the
            // ground, is snapped down with 落地.
            if (this.是否跳跃 == true || this.浮空高度 > 0.2f)
            {
                落地();
            }
        }
    }

    public override void 角色死亡()
    {
        // The toad is destroyed, not returned to ObjectPool, before the base death handling runs.
        if (仙自蛤蟆 != null)
        {
            Component.Destroy(仙自蛤蟆);
        }
        base.角色死亡();
    }
    protected override void Update()
    {
        base.Update();
        // The speed boost started by trigger 2 of 一技能丸跑 lasts only while 攻击状态 stays "一技能丸跑"; any
        // other state ends it on the next Update.
        if (是否变速 == true && this.攻击状态 != "一技能丸跑")
        {
            变速解除();
        }
        // Each gauge timer counts down only while time is not stopped, sets its gauge to remaining
        // time divided by the full duration, and clamps both to 0 at the end. Example: the 0.6 set
        // by 一技能超大玉 shows 0.6 / 1.5 = 0.4 and shrinks from there, while the 1.5 set by 一技能火 starts
        // the gauge full.
        if (this.普攻强化计时 > 0)
        {
            if (是否时停 == false)
            {
                this.普攻强化计时 -= Time.deltaTime;
                this.普攻黄条值 = this.普攻强化计时 / 1.5f;
            }
            // This clamp runs even during time stop, so a timer that is already at or below 0 is
            // still cleaned up.
            if (this.普攻强化计时 <= 0)
            {
                this.普攻强化计时 = 0;
                this.普攻黄条值 = 0;
            }
        }

        // Trigger 1 of 一技能丸跑 sets 2.5, which fills 一技能黄条值 to 1. Trigger 1 of 一技能丸冲 and the
        // empowered 一技能超大玉 set 0.1, which shows 0.04 and empties almost at once.
        if(一技能螺旋丸黄条显示计时 > 0)
        {
            if (是否时停 == false)
            {
                一技能螺旋丸黄条显示计时 -= Time.deltaTime;
                this.一技能黄条值 = this.一技能螺旋丸黄条显示计时 / 2.5f;
            }

            if (一技能螺旋丸黄条显示计时 <= 0)
            {
                一技能螺旋丸黄条显示计时 = 0;
                this.一技能黄条值 = 0;
            }
        }

        // Trigger 2 of 二技能针普 sets 1.4, so 二技能黄条值 starts at 1.
        if (二技能针地藏黄条显示计时 > 0)
        {
            if (是否时停 == false)
            {
                二技能针地藏黄条显示计时 -= Time.deltaTime;
                this.二技能黄条值 = this.二技能针地藏黄条显示计时 / 1.4f;
            }

            if (二技能针地藏黄条显示计时 <= 0)
            {
                二技能针地藏黄条显示计时 = 0;
                this.二技能黄条值 = 0;
            }
        }

        // All four stored cooldowns tick while time runs, including the pair that mirrors the
        // active form. That pair is overwritten on the next switch, so only the inactive form's
        // pair matters. Example: leaving the default form with 一技能 at 6 s stores 6 in 仙自后台一技能冷却;
        // after 4 s in 普自 it reads 2, and switching back loads 2.
        if (是否时停 == false)//后台技能维护
        {
            if (this.仙自后台一技能冷却 > 0)
            {
                this.仙自后台一技能冷却 -= Time.deltaTime;
            }
            else
            {
                this.仙自后台一技能冷却 = 0;
            }

            if (this.仙自后台二技能冷却 > 0)
            {
                this.仙自后台二技能冷却 -= Time.deltaTime;
            }
            else
            {
                this.仙自后台二技能冷却 = 0;
            }

            if (this.普自后台一技能冷却 > 0)
            {
                this.普自后台一技能冷却 -= Time.deltaTime;
            }
            else
            {
                this.普自后台一技能冷却 = 0;
            }

            if (this.普自后台二技能冷却 > 0)
            {
                this.普自后台二技能冷却 -= Time.deltaTime;
            }
            else
            {
                this.普自后台二技能冷却 = 0;
            }
        }

        // The mark expires 1.5 s after the last marking hit, and time stop pauses it.
        if (this.仙自普攻标记目标计时 > 0)
        {
            if (是否时停 == false)
            {
                this.仙自普攻标记目标计时 -= Time.deltaTime;
            }
            if (this.仙自普攻标记目标计时 <= 0)
            {
                this.仙自普攻标记目标计时 = 0;
                this.仙自普攻标记目标 = null;
            }
        }
        // Puts the default icons back once, then clears the flag so the icon update does not
        // repeat every frame.
        if (this.普自技能图标替换 == true && this.特殊形态 != "普自")
        {
            this.普自技能图标替换 = false;
            显示UI脚本.Instance.技能图标更新(this, this.角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
        }
    }

    /// <summary>
    /// Runs after the base update, then adjusts 霸体等级 by the current animation in three independent
    /// steps whose order matters. First, 奥义 animations raise the level to at least 3. Second,
    /// unless 是否霸体 is on, skill animations set any level other than 1 to 1, which also lowers a
    /// level above 1. Third, under the same condition, attack-chain animations drop any level of 1
    /// or more to 0.
    /// </summary>
    protected override void 霸体更新()
    {
        base.霸体更新();
        if (霸体等级 < 3)
        {
            if (this.当前动画名 == "奥义"
            || this.当前动画名 == "奥义2"

             )
            {
                霸体等级 = 3;
            }
        }

        if (霸体等级 != 1 && 是否霸体 == false)
        {
            if (this.当前动画名 == "一技能丸冲"
            || this.当前动画名 == "一技能丸跑"
            || this.当前动画名 == "二技能针普"
            || this.当前动画名 == "二技能扎普"
            || this.当前动画名 == "二技能荡"
            || this.当前动画名 == "二技能荡秋千命中"
            || this.当前动画名 == "一技能火"
            || this.当前动画名 == "一技能超大玉"
             )
            {
                霸体等级 = 1;
            }
        }

        if (霸体等级 >= 1 && 是否霸体 == false)
        {
            if (this.当前动画名 == "普攻1段"
            || this.当前动画名 == "普攻2段"
            || this.当前动画名 == "普攻3段"
            || this.当前动画名 == "普攻4段"
            || this.当前动画名 == "普攻5段"
            || this.当前动画名 == "普攻6段火"

            || this.当前动画名 == "普攻1段普"
            || this.当前动画名 == "普攻2段普"
            || this.当前动画名 == "普攻3段普"
            || this.当前动画名 == "普攻4段普"
            || this.当前动画名 == "普攻5段普"
            || this.当前动画名 == "普攻6段刺"
             )
            {
                霸体等级 = 0;
            }
        }
    }

    /// <summary>
    /// Attack input. The first check is a separate if, so after it starts 普攻1段, the chain that
    /// begins at the next if is still tested against the state 攻击转阶段 leaves. That chain tries the
    /// combo steps, then the form switch, then the 强化 jump, then the skill combos, and only the
    /// first match runs.
    /// </summary>
    public override void 使用普攻()
    {
        if (this.受击状态 == "无")//被打飞时无法进行动作
        {
            // Each form starts its own chain from idle and grounds the character first.
            if (this.攻击状态 == "无" && this.特殊形态 != "普自")
            {
                this.普攻可接 = false;
                攻击转阶段("普攻1段", "普攻1段", 0);
                落地();
            }
            if (this.攻击状态 == "无" && this.特殊形态 == "普自")
            {
                this.普攻可接 = false;
                攻击转阶段("普攻1段普", "普攻1段普", 0);
                落地();
            }//通用普攻段

            else if (this.攻击状态 == "普攻1段" && this.普攻可接 == true)
            {
                this.普攻可接 = false;
                攻击转阶段("普攻2段", "普攻2段", 0);
            }

            else if (this.攻击状态 == "普攻1段普" && this.普攻可接 == true)
            {
                this.普攻可接 = false;
                攻击转阶段("普攻2段普", "普攻2段普", 0);
            }

            else if (this.攻击状态 == "普攻2段" && this.普攻可接 == true)
            {
                this.普攻可接 = false;
                攻击转阶段("普攻3段", "普攻3段", 0);
            }

            else if (this.攻击状态 == "普攻2段普" && this.普攻可接 == true)
            {
                this.普攻可接 = false;
                攻击转阶段("普攻3段普", "普攻3段普", 0);
            }

            else if (this.攻击状态 == "普攻3段" && this.普攻可接 == true)
            {
                this.普攻可接 = false;
                攻击转阶段("普攻4段", "普攻4段", 0);
            }

            else if (this.攻击状态 == "普攻3段普" && this.普攻可接 == true)
            {
                this.普攻可接 = false;
                攻击转阶段("普攻4段普", "普攻4段普", 0);
            }

            else if (this.攻击状态 == "普攻4段" && this.普攻可接 == true)
            {
                this.普攻可接 = false;
                攻击转阶段("普攻5段", "普攻5段", 0);
            }

            else if (this.攻击状态 == "普攻4段普" && this.普攻可接 == true)
            {
                this.普攻可接 = false;
                攻击转阶段("普攻5段普", "普攻5段普", 0);
            }

            else if (this.攻击状态 == "普攻5段" && this.普攻可接 == true && this.普攻可切换 == false)
            {
                this.普攻可接 = false;
                攻击转阶段("普攻6段刺", "普攻6段刺", 0);
            }

            else if (this.攻击状态 == "普攻5段普" && this.普攻可接 == true && this.普攻可切换 == false)
            {
                this.普攻可接 = false;
                攻击转阶段("普攻6段火", "普攻6段火", 0);
            }

            else if (this.攻击状态 == "普攻5段" && this.普攻可切换 == true)
            {
                this.普攻可切换 = false;
                攻击转阶段("普攻5段普", "普攻5段普", 16);
                特殊形态 = "普自";
                显示UI脚本.Instance.技能图标更新(this, this.角色控制方, 技能图标[3], 技能图标[4], 技能图标[2]);//替换技能显示图标
                普自技能图标替换 = true;
                // Swaps the cooldowns. The default form's live values go to the 仙自后台 fields and
                // the stored 普自 values become live. The live value must be copied to the scratch
                // field before it is overwritten, or the default form's cooldown would be lost.
                临时一技能冷却 = 一技能冷却计时;
                一技能冷却计时 = 普自后台一技能冷却;
                仙自后台一技能冷却 = 临时一技能冷却;

                临时二技能冷却 = 二技能冷却计时;
                二技能冷却计时 = 普自后台二技能冷却;
                仙自后台二技能冷却 = 临时二技能冷却;

                // Takes the toad from ObjectPool, places it at the character's base position and
                // binds it to this character and its side; any earlier reference is overwritten.
                仙自蛤蟆 = ObjectPool.Instance.GetObject(技能预制体[2]);
                仙自蛤蟆.transform.position = new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y);
                仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().初始化(this, this.角色归属, (int)攻击方向.x, "暂无", 0);
                仙自蛤蟆.GetComponentInChildren<Animator>().Play("蛤蟆出场");
                // The toad turns only for a direction of exactly -1 or 1: it gets the mirrored
                // rotation for -1 and identity for 1, and its 攻击特效脚本.攻击方向 is set to match. The
                // same pattern repeats wherever the toad is turned below.
                if ((int)攻击方向.x == -1)
                {
                    仙自蛤蟆.transform.rotation = new Quaternion(0, 180, 0, 0);
                    仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                }
                else if ((int)攻击方向.x == 1)
                {
                    仙自蛤蟆.transform.rotation = Quaternion.identity;
                    仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                }
            }

            else if (this.攻击状态 == "普攻5段普" && this.普攻可切换 == true)
            {
                this.普攻可切换 = false;
                攻击转阶段("普攻5段", "普攻5段", 16);
                特殊形态 = "暂无";
                显示UI脚本.Instance.技能图标更新(this, this.角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);//替换技能显示图标
                普自技能图标替换 = false;
                临时一技能冷却 = 一技能冷却计时;
                一技能冷却计时 = 仙自后台一技能冷却;
                普自后台一技能冷却 = 临时一技能冷却;

                临时二技能冷却 = 二技能冷却计时;
                二技能冷却计时 = 仙自后台二技能冷却;
                普自后台二技能冷却 = 临时二技能冷却;
                if (仙自蛤蟆 != null)
                {
                    仙自蛤蟆.GetComponentInChildren<仙自蛤蟆脚本>().特效转阶段("", 0);
                }

            }

            else if (this.受击状态 == "无" && (this.攻击状态 == "无"
            || this.普攻可接 == true)
            && this.普攻强化计时 > 0
            && this.特殊形态 != "普自")
            {
                this.普攻可接 = false;
                this.普攻强化计时 = 0;
                this.普攻黄条值 = 0;
                攻击转阶段("普攻5段", "普攻5段", 0);
            }
            else if (this.受击状态 == "无" && (this.攻击状态 == "无"
            || this.普攻可接 == true)
            && this.普攻强化计时 > 0
            && this.特殊形态 == "普自")
            {
                this.普攻可接 = false;
                this.普攻强化计时 = 0;
                this.普攻黄条值 = 0;
                攻击转阶段("普攻5段普", "普攻5段普", 0);
            }

            else if (this.攻击状态 == "一技能丸跑" && this.组合技可接 == true)
            {
                this.组合技可接 = false;
                变速解除();
                攻击转阶段("一技能丸冲", "一技能丸冲", 0);
                一技能超大玉强化 = false;
            }
            else if (this.攻击状态 == "二技能针普" && this.组合技可接 == true)
            {
                this.组合技可接 = false;
                攻击转阶段("二技能扎普", "二技能扎普", 0);
            }
        }
    }
    /// <summary>
    /// First skill, default form. On the ground (浮空高度 ≤ 0.2), from idle or with 一技能可接 open, it
    /// starts 一技能火. In the air (≥ 0.2) it starts 一技能超大玉 with third argument 4, but only if 一技能可接 is
    /// open. At exactly 0.2 the grounded branch wins because of the else. Both cost 15 s.
    /// </summary>
    public override void 使用一技能()
    {
        if (this.受击状态 == "无" && (this.攻击状态 == "无"
        || this.一技能可接 == true)
        && this.一技能冷却计时 <= 0
        && this.特殊形态 != "普自"
        && this.浮空高度 <= 0.2f)
        {
            落地();
            技能冷却("一技能", 15f);
            攻击转阶段("一技能火", "一技能火", 0);
        }
        else if (this.受击状态 == "无"
        && this.一技能可接 == true
        && this.一技能冷却计时 <= 0
        && this.特殊形态 != "普自"
        && this.浮空高度 >= 0.2f)
        {
            技能冷却("一技能", 15f);
            攻击转阶段("一技能超大玉", "一技能超大玉", 4);
        }

        // In the 普自 form the skill starts 一技能丸跑 for 16 s. The next two ifs are still tested
        // afterwards, against whatever 技能冷却 and 攻击转阶段 leave in the cooldown and in 攻击状态.
        if (this.受击状态 == "无"
        && (this.攻击状态 == "无" || this.一技能可接 == true)
        && this.一技能冷却计时 <= 0
        && this.特殊形态 == "普自")
        {
            落地();
            技能冷却("一技能", 16f);
            攻击转阶段("一技能丸跑", "一技能丸跑", 0);
        }

        // From 二技能针普 with 一技能可接 open, the guard is dropped with 格挡解除 and the toad gets stage
        // argument 58 before 一技能丸跑 starts.
        if (this.受击状态 == "无"
        && this.攻击状态 == "二技能针普"
        && this.一技能可接 == true
        && this.一技能冷却计时 <= 0
        && this.特殊形态 == "普自")
        {
            格挡解除();
            技能冷却("一技能", 16f);
            if (仙自蛤蟆 != null)
            {
                仙自蛤蟆.GetComponentInChildren<仙自蛤蟆脚本>().特效转阶段("", 58);
            }
            攻击转阶段("一技能丸跑", "一技能丸跑", 0);
        }

        // Empowered 超大玉 from 一技能丸跑. It needs the window between 丸跑 triggers 1 and 2 and a live
        // mark, and it ignores the cooldown. It ends the 普自 form on the spot: the toad gets
        // 特效转阶段("", 0), the speed boost ends, the default icons return and the cooldowns swap
        // back.
        if (this.受击状态 == "无"
        && this.一技能超大玉强化 == true
        && this.仙自普攻标记目标 != null
        && this.攻击状态 == "一技能丸跑"
        && this.特殊形态 == "普自")
        {
            一技能超大玉强化 = false;
            技能冷却("一技能", 15f);
            攻击转阶段("一技能超大玉", "一技能超大玉", 0);
            一技能螺旋丸黄条显示计时 = 0.1f;
            if (仙自蛤蟆 != null)
            {
                仙自蛤蟆.GetComponentInChildren<仙自蛤蟆脚本>().特效转阶段("", 0);
            }
            特殊形态 = "暂无";
            变速解除();
            显示UI脚本.Instance.技能图标更新(this, this.角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);//替换技能显示图标
            普自技能图标替换 = false;
            // 技能冷却 runs before this swap, so whatever it leaves in 一技能冷却计时 is stored as the 普自
            // form's cooldown, and the default form's stored value becomes live.
            临时一技能冷却 = 一技能冷却计时;
            一技能冷却计时 = 仙自后台一技能冷却;
            普自后台一技能冷却 = 临时一技能冷却;

            临时二技能冷却 = 二技能冷却计时;
            二技能冷却计时 = 仙自后台二技能冷却;
            普自后台二技能冷却 = 临时二技能冷却;
        }
    }
    /// <summary>
    /// Second skill. The default form starts 二技能荡 for 15 s. The 普自 form grounds the character,
    /// starts 二技能针普 for 16 s and turns the toad to face 攻击方向. The two ifs are independent and
    /// neither checks 浮空高度.
    /// </summary>
    public override void 使用二技能()
    {
        if (this.受击状态 == "无" && (this.攻击状态 == "无"
        || this.二技能可接 == true)
        && this.二技能冷却计时 <= 0
        && this.特殊形态 != "普自")
        {
            技能冷却("二技能", 15f);
            攻击转阶段("二技能荡", "二技能荡", 0);
        }

        if (this.受击状态 == "无"
        && (this.攻击状态 == "无" || this.二技能可接 == true)
        && this.二技能冷却计时 <= 0
        && this.特殊形态 == "普自")
        {
            落地();
            技能冷却("二技能", 16f);
            攻击转阶段("二技能针普", "二技能针普", 0);
            if (仙自蛤蟆 != null)
            {
                if ((int)攻击方向.x == -1)
                {
                    仙自蛤蟆.transform.rotation = new Quaternion(0, 180, 0, 0);
                    仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                }
                else if ((int)攻击方向.x == 1)
                {
                    仙自蛤蟆.transform.rotation = Quaternion.identity;
                    仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                }
                仙自蛤蟆.GetComponentInChildren<仙自蛤蟆脚本>().特效转阶段("", 0);
            }
        }
    }

    /// <summary>
    /// 秘卷, 通灵 and 替身 keep the base behaviour.
    /// </summary>
    public override void 使用秘卷()
    {
        base.使用秘卷();
    }

    public override void 使用通灵()
    {
        base.使用通灵();
    }

    /// <summary>
    /// Needs at least 4 points, no hit state, idle or 奥义可接 open, and time not stopped. It zeroes
    /// the points, refreshes the status UI and sets 霸体等级 to 3 at once. In the 普自 form it also swaps
    /// the cooldowns back and sets 特殊形态 to "暂无". It leaves the icons to the 普自技能图标替换 check in
    /// Update.
    /// </summary>
    public override void 使用奥义()
    {
        if (this.当前奥义点数 >= 4 && this.受击状态 == "无")
        {
            if ((this.攻击状态 == "无" || this.奥义可接 == true) && 是否时停 == false)
            {
                攻击转阶段("奥义", "奥义", 0);
                当前奥义点数 = 0;
                落地();
                显示UI脚本.Instance.状态UI更新();
                霸体等级 = 3;
                if (特殊形态 == "普自")
                {
                    仙自蛤蟆.GetComponentInChildren<仙自蛤蟆脚本>().特效转阶段("", 0);
                    特殊形态 = "暂无";
                    临时一技能冷却 = 一技能冷却计时;
                    一技能冷却计时 = 仙自后台一技能冷却;
                    普自后台一技能冷却 = 临时一技能冷却;

                    临时二技能冷却 = 二技能冷却计时;
                    二技能冷却计时 = 仙自后台二技能冷却;
                    普自后台二技能冷却 = 临时二技能冷却;
                }
            }
        }
    }

    public override void 使用替身()
    {
        base.使用替身();
    }



    /// <summary>
    /// Animation callback: the current animation name selects a block and 触发帧 selects the step
    /// inside it. Ids are matched literally, so values such as 0, 11, 12, 30 or 111 are ids of
    /// their own, and an id with no matching branch does nothing.
    /// </summary>
    public override void A动画事件(int 触发帧)
    {
        // Entrance. Ids 1, 2 and 3 spawn a filter, smoke and landing effects at the base, and the
        // smoke on ids 1 and 2 is raised by 浮空高度. Id 111 only plays a sound.
        if (this.当前动画名 == "出场")
        {
            if (触发帧 == 1)
            {
                播放音效(38);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "出场滤镜", "不跟随", this);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 攻击方向.x * (0), 底座位置.position.y + 0f + this.浮空高度), new Vector2(1, 1), (int)攻击方向.x, "仙自消失烟", "不跟随", this);
            }
            if (触发帧 == 111)
            {
                播放音效(41);
            }
            if (触发帧 == 2)
            {
                播放音效(13, 14);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 攻击方向.x * (0), 底座位置.position.y + 0f + this.浮空高度), new Vector2(1, 1), (int)攻击方向.x, "仙自消失烟", "不跟随", this);
            }
            if (触发帧 == 3)
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 攻击方向.x * (0), 底座位置.position.y + 0f), new Vector2(1, 1), (int)攻击方向.x, "下砸特效出场改", "不跟随", this);
            }
        }

        else if (this.当前动画名 == "普攻1段")
        {
            if (触发帧 == 1)
            {
                水平冲刺(2, 30, 20);
                播放音效(0,1);
            }

            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(7, 1.5f), "普攻1段", this, new float[] { 0f, 6.0f }, 0.15f, 120, 0, "普攻", "击飞", 4f, "空中受击1", "僵直", 0.5f, "地面受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 35, 15, "暂无", 0, 0, 0, 0, 0, "单次", 1, 0, "打击", 1, "暂无");
            }
        }

        else if (this.当前动画名 == "普攻1段普")
        {
            // Besides the dash, id 1 turns the toad to 攻击方向 and sends it 特效转阶段("", 0), as most 普自
            // attack steps do.
            if (触发帧 == 1)
            {
                水平冲刺(1, 20, 15);
                播放音效(20, 21);
                if (仙自蛤蟆 != null)
                {
                    if ((int)攻击方向.x == -1)
                    {
                        仙自蛤蟆.transform.rotation = new Quaternion(0, 180, 0, 0);
                        仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                    }
                    else if ((int)攻击方向.x == 1)
                    {
                        仙自蛤蟆.transform.rotation = Quaternion.identity;
                        仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                    }
                    仙自蛤蟆.GetComponentInChildren<仙自蛤蟆脚本>().特效转阶段("", 0);
                }
            }

            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(7, 1.5f), "普攻1段普", this, new float[] { 0f, 7 }, 0.15f, 100, 0, "普攻", "击飞", 6, "空中受击1", "僵直", 0.5f, "地面受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 20, 7, "暂无", 0, 0, 0, 0, 0, "单次", 1, 0, "打击", 1, "暂无");
            }
        }

        else if (this.当前动画名 == "普攻2段")
        {
            if (触发帧 == 1)
            {
                播放音效(2, 3);
                水平冲刺(4, 45, 35);
                生成攻击框(new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(8, 1.8f), "普攻2段", this, new float[] { 0f, 5.0f }, 0.20f, 120, 0, "普攻", "击飞", 6.0f, "空中受击1", "僵直", 0.6f, "地面受击2", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 0, 0, "水平吸附", 9 * 攻击方向.x, 0.1f, 72, 0.1f, 0.1f, "单次", 2, 0, "打击", 1, "暂无");
            }
        }
        else if (this.当前动画名 == "普攻2段普")
        {
            // Ids 1 and 2 spawn the same 普攻2段普 box, and id 3 spawns 普攻2段普2 with a stronger launch
            // and a pull toward the character.
            if (触发帧 == 1)
            {
                播放音效(22,23);
                水平冲刺(0.5f,10,15);
                生成攻击框(new Vector2(底座位置.position.x + 1.3f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(7, 1.8f), "普攻2段普", this, new float[] { 0f, 5 }, 0.15f, 50, 0, "普攻", "浮空", 4f, "空中受击1", "僵直", 0.6f, "地面受击2", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 15, 15, "暂无", 5 * 攻击方向.x, 0.1f, 50f, 0f, 0f, "单次", 1, 0, "打击", 1, "暂无");
                if (仙自蛤蟆 != null)
                {
                    if ((int)攻击方向.x == -1)
                    {
                        仙自蛤蟆.transform.rotation = new Quaternion(0, 180, 0, 0);
                        仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                    }
                    else if ((int)攻击方向.x == 1)
                    {
                        仙自蛤蟆.transform.rotation = Quaternion.identity;
                        仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                    }
                    仙自蛤蟆.GetComponentInChildren<仙自蛤蟆脚本>().特效转阶段("", 0);
                }
            }
            else if (触发帧 == 2)
            {
                水平冲刺(0.5f, 10, 15);
                生成攻击框(new Vector2(底座位置.position.x + 1.3f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(7, 1.8f), "普攻2段普", this, new float[] { 0f, 5 }, 0.15f, 50, 0, "普攻", "浮空", 4f, "空中受击1", "僵直", 0.6f, "地面受击2", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 15, 15, "暂无", 5 * 攻击方向.x, 0.1f, 50f, 0f, 0f, "单次", 1, 0, "打击", 1, "暂无");
            }
            else if (触发帧 == 3)
            {
                水平冲刺(1, 20, 20);
                生成攻击框(new Vector2(底座位置.position.x + 1.3f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(7, 1.8f), "普攻2段普2", this, new float[] { 0f, 5 }, 0.15f, 100, 0, "普攻", "击飞", 8f, "空中受击1", "僵直", 1f, "地面受击2", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 0, 0, "水平吸附", 4 * 攻击方向.x, 0.1f, 40, 0.1f, 0.1f, "单次", 2, 0, "打击", 1, "暂无");
            }
        }

        else if (this.当前动画名 == "普攻3段")
        {
            // Both boxes carry "仙自普攻标记", so a hit here marks the enemy for 1.5 s through 命中回调, and
            // the 普攻5段 teleport can then use that mark.
            if (触发帧 == 1)
            {
                水平冲刺(5, 40, 25);
                播放音效(4, 5);
                生成攻击框(new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(8, 1.5f), "普攻3段1", this, new float[] { 0f, 6 }, 0.1f, 80, 0, "普攻", "击飞", 6f, "空中受击2", "击飞", 6f, "空中受击2", "击飞", 6f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 60, 30, "暂无", 0, 0.1f, 25, 0, 0, "单次", 1, 0, "打击", 1, "暂无", "仙自普攻标记");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(8, 1.5f), "普攻3段2", this, new float[] { 0f, 8 }, 0.2f, 100, 0, "普攻", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 0, 0, "水平吸附", 7 * 攻击方向.x, 0.1f, 40, 0.2f, 0.2f, "单次", 3, 1, "打击", 1, "暂无", "仙自普攻标记");
            }
        }

        else if (this.当前动画名 == "普攻3段普")
        {
            if (触发帧 == 1)
            {
                水平冲刺(4, 35, 15);
                播放音效(24, 25);
                生成攻击框(new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(6, 1.5f), "普攻3段1普", this, new float[] { 0f, 7 }, 0.2f, 80, 0, "普攻", "浮空", 3f, "空中受击2", "击飞", 6f, "空中受击2", "击飞", 6f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 50, 30, "暂无", 0, 0.1f, 25, 0, 0, "单次", 1, 0, "打击", 1, "暂无", "仙自普攻标记");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(6, 1.5f), "普攻3段2普", this, new float[] { 0f, 6 }, 0.2f, 100, 0, "普攻", "击飞", 8f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 20, 10, "暂无", 0, 0.1f, 25, 0.2f, 0, "单次", 3, 1, "打击", 1, "暂无", "仙自普攻标记");
                if (仙自蛤蟆 != null)
                {
                    if ((int)攻击方向.x == -1)
                    {
                        仙自蛤蟆.transform.rotation = new Quaternion(0, 180, 0, 0);
                        仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                    }
                    else if ((int)攻击方向.x == 1)
                    {
                        仙自蛤蟆.transform.rotation = Quaternion.identity;
                        仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                    }

                    // Holding down moves the toad back to the character's base before it is
                    // restarted.
                    if (输入方向.y < 0)
                    {
                        仙自蛤蟆.transform.position = new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y);
                    }

                    仙自蛤蟆.GetComponentInChildren<仙自蛤蟆脚本>().特效转阶段("", 0);
                }
            }
        }

        else if (this.当前动画名 == "普攻4段")
        {
            if (触发帧 == 1)
            {
                // 秘卷通灵可接 stays closed from id 1 until the landing at id 4, across the jump and the
                // downward moves of ids 2 and 3.
                this.秘卷通灵可接 = false;
                起跳(5f, 35f, 10f);
                水平冲刺(1, 25, 15);
                播放音效(6);
                生成攻击框(new Vector2(底座位置.position.x + 0.5f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(10f, 1.8f), "普攻4段1", this, new float[] { 0f, 10 }, 0.15f, 120, 0, "普攻", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 0, 0, "水平吸附", 4 * 攻击方向.x, 0.1f, 60, 0f, 0f, "单次", 1, 1, "打击", 1, "暂无", "仙自普攻标记");
            }
            else if (触发帧 == 2)
            {
                起跳(2f, -35f, 10f);
                水平冲刺(3, 50, 35);
                播放音效(1, 2);
                生成攻击框(new Vector2(底座位置.position.x + 0.5f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(10f, 1.8f), "普攻4段2", this, new float[] { 0f, 16 }, 0.15f, 160, 0, "普攻", "浮空", 6f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 0, 0, "水平吸附", 8 * 攻击方向.x, 0.1f, 60, 0.3f, 0.1f, "单次", 3, 5, "打击", 1, "暂无", "仙自普攻标记");
            }
            else if (触发帧 == 3)
            {
                起跳(3f, -35f, 10f);
            }
            else if (触发帧 == 4)
            {
                落地();
                this.秘卷通灵可接 = true;
            }
        }
        else if (this.当前动画名 == "普攻4段普")
        {
            if (触发帧 == 1)
            {
                播放音效(26, 27);
                水平冲刺(3, 30, 20);
                // Reuses the 普攻3段1普 and 普攻3段2普 box names, with the 斩击 type.
                生成攻击框(new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(6, 1.5f), "普攻3段1普", this, new float[] { 0f, 6 }, 0.2f, 120, 0, "普攻", "击飞", 6f, "空中受击2", "击飞", 6f, "空中受击2", "击飞", 6f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 60, 40, "暂无", 0, 0.1f, 25, 0, 0, "单次", 1, 2, "斩击", 1, "暂无", "仙自普攻标记");
                if (仙自蛤蟆 != null)
                {
                    if ((int)攻击方向.x == -1)
                    {
                        仙自蛤蟆.transform.rotation = new Quaternion(0, 180, 0, 0);
                        仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                    }
                    else if ((int)攻击方向.x == 1)
                    {
                        仙自蛤蟆.transform.rotation = Quaternion.identity;
                        仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                    }
                    仙自蛤蟆.GetComponentInChildren<仙自蛤蟆脚本>().特效转阶段("", 0);
                }
            }
            else if (触发帧 == 2)
            {
                水平冲刺(4, 35, 20);
                生成攻击框(new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(6, 1.5f), "普攻3段2普", this, new float[] { 0f, 12 }, 0.2f, 180, 0, "普攻", "击飞", 8f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 60, 30, "暂无", 0, 0.1f, 25, 0.2f, 0, "单次", 3, 3, "斩击", 1, "暂无", "仙自普攻标记");
            }
        }

        else if (this.当前动画名 == "普攻5段")
        {
            // Id 1 gives 0.5 s of invincibility and smoke. Id 2 hangs the character, runs 四面瞬移 and
            // opens the form-switch window, and id 3 closes that window again.
            if (触发帧 == 1)
            {
                定时无敌(0.5f);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "仙自消失烟", "不跟随", this);
            }
            else if (触发帧 == 2)
            {
                滞空(8);
                四面瞬移(4, 8, 2);
                播放音效(7);
                this.普攻可切换 = true;
            }
            else if (触发帧 == 3)
            {
                this.普攻可切换 = false;
            }
            else if (触发帧 == 4)
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y + 0f + this.浮空高度), new Vector2(1, 1), (int)攻击方向.x, "仙自消失烟", "不跟随", this);

                // With a live mark and no directional input, the character is placed on the marked
                // enemy's base position. The mark is cleared either way, so one teleport spends
                // it.
                if (this.仙自普攻标记目标 != null && this.输入方向.x == 0 && this.输入方向.y == 0)
                {
                    this.底座位置.position = new Vector3(this.仙自普攻标记目标.底座位置.position.x + (0) * 攻击方向.x, this.仙自普攻标记目标.底座位置.position.y, 10);
                }
                this.仙自普攻标记目标 = null;

                起跳(8f, -70, 10f);
                生成攻击框(new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(8.5f, 1.8f), "普攻5段1", this, new float[] { 0f, 16 }, 0.15f, 40, 0, "普攻", "浮空", 3, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 0f, 0, "中心吸附", 0 * 攻击方向.x, 0.1f, 20f, 0, 0, "单次", 1, 0, "打击", 1, "暂无");
            }
            else if (触发帧 == 5)
            {
                // Id 5 grounds the character and spawns the landing slam box, which is stronger
                // than the id 4 box.
                落地();
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "下砸特效", "不跟随", this);
                生成攻击框(new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(8.5f, 1.8f), "普攻5段1", this, new float[] { 0f, 8 }, 0.15f, 160, 0, "普攻", "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 8, "暂无", 1.5f * 攻击方向.x, 0.1f, 20f, 0.25f, 0.1f, "单次", 3, 1, "打击", 1, "暂无");
            }
        }

        else if (this.当前动画名 == "普攻5段普")
        {
            // Same structure as 普攻5段, but with 0.8 s of invincibility and the toad turned on id 1.
            // Id 4 also clears the switch window.
            if (触发帧 == 1)
            {
                定时无敌(0.8f);
                播放音效(28);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "仙自消失烟", "不跟随", this);
                if (仙自蛤蟆 != null)
                {
                    if ((int)攻击方向.x == -1)
                    {
                        仙自蛤蟆.transform.rotation = new Quaternion(0, 180, 0, 0);
                        仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                    }
                    else if ((int)攻击方向.x == 1)
                    {
                        仙自蛤蟆.transform.rotation = Quaternion.identity;
                        仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                    }
                    仙自蛤蟆.GetComponentInChildren<仙自蛤蟆脚本>().特效转阶段("", 0);
                }
            }
            else if (触发帧 == 2)
            {
                滞空(8);
                四面瞬移(4, 8, 2);
                this.普攻可切换 = true;
            }
            else if (触发帧 == 3)
            {
                this.普攻可切换 = false;
            }
            else if (触发帧 == 4)
            {
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "仙自消失烟", "不跟随", this);
                this.普攻可切换 = false;

                if (this.仙自普攻标记目标 != null && this.输入方向.x == 0 && this.输入方向.y == 0)
                {
                    this.底座位置.position = new Vector3(this.仙自普攻标记目标.底座位置.position.x + (0) * 攻击方向.x, this.仙自普攻标记目标.底座位置.position.y, 10);
                }
                this.仙自普攻标记目标 = null;
                起跳(8f, -70, 10f);
                生成攻击框(new Vector2(底座位置.position.x + 0.5f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(8.5f, 1.8f), "普攻5段1", this, new float[] { 0f, 16 }, 0.15f, 40, 0, "普攻", "浮空", 3, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 0f, 0, "中心吸附", 0 * 攻击方向.x, 0.1f, 20f, 0, 0, "单次", 1, 0, "打击", 1, "暂无");
            }
            else if (触发帧 == 5)
            {
                落地();
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "下砸特效红", "不跟随", this);
                生成攻击框(new Vector2(底座位置.position.x + 0.5f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(8.5f, 1.8f), "普攻5段1", this, new float[] { 0f, 6 }, 0.15f, 160, 0, "普攻", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 8, "暂无", 1.5f * 攻击方向.x, 0.1f, 20f, 0.25f, 0.1f, "单次", 3, 1, "打击", 1, "暂无");

            }
        }
        else if (this.当前动画名 == "普攻6段刺")
        {
            // The sixth hits are attack effects spawned from 技能预制体[0] under the names 毛针千本改 and
            // 普攻6a火.
            if (触发帧 == 1)
            {
                播放音效(8);
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "毛针千本改", this, this.角色归属, "暂无", 0);
            }
        }

        else if (this.当前动画名 == "普攻6段火")
        {
            if (触发帧 == 1)
            {
                播放音效(29);
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "普攻6a火", this, this.角色归属, "暂无", 0);
            }
        }

        else if (this.当前动画名 == "一技能火")
        {
            // Resets 一技能命中 before spawning the effect. Id 111 is tested in its own if, so the
            // else-if for id 2 belongs to that test. Id 2 opens 普攻可接 with 1.5 s on 普攻强化计时, which
            // lets 使用普攻 jump to 普攻5段.
            if (触发帧 == 1)
            {
                this.一技能命中 = false;
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x - 0.5f * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "五右卫门改", this, this.角色归属, "暂无", 0);
            }
            if (触发帧 == 111)
            {
                播放音效(9);
            }
            else if (触发帧 == 2)
            {
                普攻可接 = true;
                普攻强化计时 = 1.5f;
            }
        }

        else if (this.当前动画名 == "一技能丸跑")
        {
            // Id 1 starts the run: it resets the loop counter, fills the gauge, drops the guard,
            // and opens both 组合技可接 and the empowered 超大玉 window.
            if (触发帧 == 1)
            {
                播放音效(34);
                一技能循环次数 = 0;
                一技能螺旋丸黄条显示计时 = 2.5f;
                格挡解除();
                this.组合技可接 = true;
                一技能超大玉强化 = true;

                if (仙自蛤蟆 != null)
                {
                    if ((int)攻击方向.x == -1)
                    {
                        仙自蛤蟆.transform.rotation = new Quaternion(0, 180, 0, 0);
                        仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                    }
                    else if ((int)攻击方向.x == 1)
                    {
                        仙自蛤蟆.transform.rotation = Quaternion.identity;
                        仙自蛤蟆.GetComponentInChildren<攻击特效脚本>().攻击方向 = (int)攻击方向.x;
                    }
                    仙自蛤蟆.GetComponentInChildren<仙自蛤蟆脚本>().特效转阶段("", 0);
                }
            }
            else if (触发帧 == 2)
            {
                // Id 2 closes the 超大玉 window and sets the speed to 1.2 times 移动速度. Update removes
                // that boost once the state leaves 一技能丸跑.
                角色翻转();
                一技能超大玉强化 = false;
                变速启动(移动速度 * 1.2f);
            }
            else if (触发帧 == 3)
            {
                角色翻转();
            }
            else if (触发帧 == 4)
            {
                // Run loop. With the counter at 0 the run replays from 15 and reopens 组合技可接; on
                // the next id 4 the boost ends and the run moves to 一技能丸冲, so the run plays once
                // plus one replay. This count holds only if the replay from 15 does not fire id 1
                // again, because id 1 resets the counter.
                if (一技能循环次数 < 1)
                {
                    攻击转阶段("一技能丸跑", "一技能丸跑", 15, false);
                    this.组合技可接 = true;
                    一技能循环次数 += 1;
                }
                else
                {
                    变速解除();
                    攻击转阶段("一技能丸冲", "一技能丸冲", 0, false);
                }
            }
        }
        else if (this.当前动画名 == "一技能丸冲")
        {
            // Id 1 sets the gauge timer to 0.1 so the gauge empties. Ids 1 to 3 are three marking
            // boxes of growing width, and id 3 adds screen shake and a crater effect 7.2 units
            // ahead. Id 4 opens 普攻可接 with 1 s for the 强化 jump.
            if (触发帧 == 1)
            {
                一技能螺旋丸黄条显示计时 = 0.1f;
                播放音效(32, 33);
                水平冲刺(6, 60, 40);
                生成攻击框(new Vector2(底座位置.position.x + 4 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(14, 2f), "一技能丸冲1", this, new float[] { 0, 6.8f }, 0.1f, 80, 1, "一技能", "浮空", 3, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击1", "蛤蟆吐舌抓取", "水平击退", 1, 1, 90f, 60, "暂无", 0, 0, 0, 0, 0, "单次", 0, 0, "打击", 3, "暂无", "仙自普攻标记");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座位置.position.x + 3 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(16, 2f), "一技能丸冲2", this, new float[] { 0, 6.8f }, 0.1f, 60, 1, "一技能", "浮空", 3, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击1", "蛤蟆吐舌抓取", "水平击退", 1, 1, 0, 0, "水平吸附", 6 * 攻击方向.x, 0.12f, 60, 0, 0, "单次", 0, 0, "打击", 3, "暂无", "仙自普攻标记");
            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.屏幕抖动("",2);
                生成攻击框(new Vector2(底座位置.position.x + 4 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(17, 2f), "一技能丸冲3", this, new float[] { 0, 7.5f }, 0.15f, 100, 1, "一技能", "击飞", 13, "空中受击1", "击飞", 14, "空中受击1", "击飞", 14, "空中受击1", "暂无", 4, "空中受击1", "", "水平击退", 1, 1, 5, 10, "暂无", 5 * 攻击方向.x, 0.1f, 20f, 0.2f, 0, "两次", 2, 5, "打击", 3, "暂无", "仙自普攻标记");
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 7.2f * 攻击方向.x, 底座位置.position.y ), new Vector2(1, 1), (int)攻击方向.x, "仙自螺旋丸炸坑", "不跟随", this);
            }

            else if (触发帧 == 4)
            {
                普攻可接 = true;
                普攻强化计时 = 1f;
            }
        }
        else if (this.当前动画名 == "一技能超大玉")
        {
            // Id 1 drops the guard, gives 0.4 s of invincibility and jumps. Id 2 hangs the
            // character, slows time and teleports.
            if (触发帧 == 1)
            {
                格挡解除();
                一技能命中 = false;
                定时无敌(0.4f);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "仙自消失烟", "不跟随", this);
                起跳(8f, +60, 10f);
            }
            else if (触发帧 == 2)
            {
                滞空(8);
                播放音效(43);
                播放音效(36);
                播放音效(35);
                时缓(0.3f,1f);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "仙自掉拖鞋", "不跟随", this);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "仙自消失烟", "不跟随", this);

                // With a live mark the character lands 8 units behind the target, on the side
                // opposite 攻击方向: facing right with the target at x = 20, it lands at x = 12, so
                // the next dash runs toward the target. Without a mark, 四面瞬移(3, 2) is used
                // instead. The mark is spent either way.
                if (this.仙自普攻标记目标 != null)
                {
                    底座位置.position = new Vector3(this.仙自普攻标记目标.底座位置.position.x - 8 * 攻击方向.x, this.仙自普攻标记目标.底座位置.position.y, 10);
                }
                else
                {
                    四面瞬移(3, 2);
                }
                this.仙自普攻标记目标 = null;
            }
            else if (触发帧 == 0)
            {
                // Id 0 dives and dashes with the first box, and id 30 adds a hang. Ids 3 and 4
                // fire the two wide boxes; the second one also shakes the screen, applies the main
                // camera's RadialBlur and leaves a crater 8 units ahead.
                起跳(2f, -60, 10f);
                水平冲刺(3, 40, 25);
                生成攻击框(new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(8, 2f), "一技能丸冲1", this, new float[] { 0, 6 }, 0.15f, 100, 1, "一技能", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "击飞", 5, "空中受击1", "蛤蟆吐舌抓取", "水平击退", 1, 1, 60, 45, "暂无", 0, 0, 0, 0, 0, "单次", 0, 0, "打击", 3, "暂无", "仙自普攻标记");
            }
            else if (触发帧 == 30)
            {
                滞空(6);
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(底座位置.position.x + 6 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(16, 2f), "一技能超大丸2", this, new float[] { 0, 12 }, 0.15f, 100, 1, "一技能", "浮空", 4, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "击飞", 5, "空中受击1", "蛤蟆吐舌抓取", "水平击退", 1, 1, 0, 0, "水平吸附", 3 * 攻击方向.x, 0.12f, 60, 0, 0, "单次", 0, 0, "打击", 3, "暂无", "仙自普攻标记");
            }
            else if (触发帧 == 4)
            {
                战斗通用事件.Instance.屏幕抖动("",3);
                ((Camera.main).GetComponent("RadialBlur") as RadialBlur).径向模糊(2,0.2f);
                生成攻击框(new Vector2(底座位置.position.x + 8 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(16, 2f), "一技能超大丸3", this, new float[] { 0, 12 }, 0.15f, 160, 1, "一技能", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 4, "空中受击1", "", "水平击退", 1, 1, 10, 15, "暂无", 0, 0.1f, 20f, 0.2f, 0, "定格", 2, 0, "打击", 3, "暂无", "仙自普攻标记");
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 8 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "仙自大玉炸坑", "不跟随", this);
            }
            else if (触发帧 == 5)
            {
                // Id 5 hops backward and opens both 普攻可接 and 二技能可接, with 0.6 s on the 强化 timer (a
                // 0.4 gauge).
                起跳(6f, -60, 10f);
                水平冲刺(2, -40, 25);
                this.普攻可接 = true;
                this.二技能可接 = true;
                普攻强化计时 = 0.6f;
            }
            else if (触发帧 == 6)
            {
                落地();
            }
        }

        else if (this.当前动画名 == "二技能针普")
        {
            if (触发帧 == 1)
            {
                // Id 1 resets 二技能命中 and the loop counter and raises the guard with 格挡. Id 2 opens
                // 一技能可接 and 组合技可接 and fills the 二技能 gauge.
                this.二技能命中 = false;
                格挡(2.5f, 20, 2);
                播放音效(12);
                二技能循环次数 = 0;
            }
            else if (触发帧 == 2)
            {
                this.一技能可接 = true;
                this.组合技可接 = true;
                二技能针地藏黄条显示计时 = 1.4f;
            }
            else if (触发帧 == 3)
            {
                // Up to four replays from 8 each reopen both windows, and on the fifth id 3 the
                // move goes to 二技能扎普. As with the run loop, this limit depends on the replay not
                // firing id 1 again.
                if (二技能循环次数 < 4)
                {
                    攻击转阶段("二技能针普", "二技能针普", 8, false);
                    this.一技能可接 = true;
                    this.组合技可接 = true;
                    this.二技能循环次数 += 1;
                }
                else
                {
                    变速解除();
                    攻击转阶段("二技能扎普", "二技能扎普", 0, false);
                }
            }
        }
        else if (this.当前动画名 == "二技能扎普")
        {
            // Id 1 sends stage argument 58 to the toad and spawns the strike box. Id 3 reopens
            // 秘卷通灵可接 and the next attack step, drops the guard and sets 0.6 s on the 强化 timer.
            if (触发帧 == 1)
            {
                if (仙自蛤蟆 != null)
                {
                    仙自蛤蟆.GetComponentInChildren<仙自蛤蟆脚本>().特效转阶段("",58);
                }
                播放音效(47);
                生成攻击框(new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(16f, 2f), "二技能扎", this, new float[] { 0f, 8f }, 0.15f, 700, 1, "二技能", "击飞", 12, "空中受击1", "击飞", 14, "空中受击1", "击飞", 14, "空中受击1", "暂无", 4, "空中受击1", "三船5a抓取", "水平击退", 1, 1, 0f, 0, "暂无", 5f * 攻击方向.x, 0.1f, 20f, 0.2f, 0.1f, "单次", 3, 3, "斩击", 3, "暂无", "仙自普攻标记");
            }
            else if (触发帧 == 3)
            {
                this.秘卷通灵可接 = true;
                普攻下一段可接(1);
                格挡解除();
                普攻强化计时 = 0.6f;
            }
        }

        else if (this.当前动画名 == "二技能荡")
        {
            if (触发帧 == 1)
            {
                // The grab box reports through 抓取回调 with "二技能抓取命中检测", which sets 二技能抓取命中 and marks
                // the grabbed enemy.
                this.二技能命中 = false;
                起跳(3f, 35f, 10f);
                水平冲刺(8, 60, 45);
                播放音效(10, 11);
                生成抓取框(new Vector2(底座位置.position.x + -0.5f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(14f, 2.5f), "荡秋千", this, new float[] { 0, 10 }, 0.2f, 120, 2, "二技能", true, "荡秋千抓取", "跟随抓取", 1f, "空中受击1", 1f, "荡秋千抓取", 攻击方向.x * 1.2f, "暂无", 2, 1, 10, 20, 0, 0, "单次", 1, 0, "打击", 5, "暂无", "暂无", "二技能抓取命中检测");
            }
            else if (触发帧 == 2)
            {
                滞空(3f);
                自身翻转();//二技能抓取命中时根据位置进行自身翻转防止中间卡areaeffector2d
                水平冲刺(4f, -30, 15);
            }
            else if (触发帧 == 3)
            {
                // A grab hit branches into 二技能荡秋千命中 and clears the flag. A miss drops the
                // character down and opens the 强化 attack jump for 1.5 s plus a 一技能 follow-up.
                if (this.二技能抓取命中 == true)
                {
                    攻击转阶段("二技能荡秋千命中", "二技能荡秋千命中", 0);
                    this.二技能抓取命中 = false;
                }
                else
                {
                    起跳(3f, -35f, 10f);
                    this.普攻可接 = true;
                    普攻强化计时 = 1.5f;
                    后摇一技能可接(1);
                }
            }
            else if (触发帧 == 5)
            {
                落地();
                this.秘卷通灵可接 = true;
            }
        }

        else if (this.当前动画名 == "二技能荡秋千命中")
        {
            // Ids 1, 11 and 12 fire three water boxes 6 units ahead, and the last one launches
            // harder. Id 2 hops back and opens 一技能可接 and 普攻可接 with 1 s on the 强化 timer, and id 3
            // lands.
            if (触发帧 == 1)
            {
                播放音效(42);
                起跳(2f, 12, 10);
                水平冲刺(2f, -18, 15);
                生成攻击框(new Vector2(底座位置.position.x + 6f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(12, 2f), "二技能荡秋千喷水", this, new float[] { 0, 10 }, 0.15f, 120, 2, "二技能", "浮空", 4, "空中受击1", "击飞", 3, "空中受击1", "击飞", 3, "空中受击1", "浮空", 4, "空中受击1", "荡秋千抓取", "水平击退", 1, 1, 30, 10, "暂无", 5f * 攻击方向.x, 0.1f, 20f, 0, 0, "单次", 3, 2, "斩击", 3, "暂无", "仙自普攻标记");
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 3f * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "荡秋千后续水坑", this, this.角色归属, "暂无", 0);
            }
            else if (触发帧 == 11)
            {
                生成攻击框(new Vector2(底座位置.position.x + 6f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(12, 2f), "二技能荡秋千喷水", this, new float[] { 0, 10 }, 0.15f, 120, 2, "二技能", "击飞", 3, "空中受击1", "击飞", 3, "空中受击1", "击飞", 3, "空中受击1", "暂无", 3, "空中受击1", "荡秋千抓取", "水平击退", 1, 1, 30, 10, "暂无", 5f * 攻击方向.x, 0.1f, 20f, 0, 0, "单次", 3, 2, "斩击", 3, "暂无", "仙自普攻标记");
            }
            else if (触发帧 == 12)
            {
                生成攻击框(new Vector2(底座位置.position.x + 6f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(12, 2f), "二技能荡秋千喷水", this, new float[] { 0, 10 }, 0.15f, 120, 2, "二技能", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 3, "空中受击1", "荡秋千抓取", "水平击退", 1, 1, 20, 10, "暂无", 5f * 攻击方向.x, 0.1f, 20f, 0.2f, 0, "单次", 3, 2, "斩击", 3, "暂无", "仙自普攻标记");
            }
            else if (触发帧 == 2)
            {
                起跳(5f, -35f, 10f);
                水平冲刺(2f, -20, 15);
                this.一技能可接 = true;
                this.普攻可接 = true;
                普攻强化计时 = 1f;
            }
            else if (触发帧 == 3)
            {
                落地();
                this.秘卷通灵可接 = true;
            }
        }

        else if (this.当前动画名 == "奥义")
        {
            // Id 1 clears the previous grab result, stops time for 0.8 s, restarts the toad and
            // moves the camera in on a point 6 units ahead and 2 up. Id 2 is a knock-up box, and
            // id 3 is the sound-wave grab that reports "奥义声波抓取命中".
            if (触发帧 == 1)
            {
                仙自奥义抓取命中 = false;
                奥义抓取命中敌人 = null;
                播放音效(17);
                时停(0.8f);

                if (仙自蛤蟆 != null)
                {
                    仙自蛤蟆.GetComponentInChildren<仙自蛤蟆脚本>().特效转阶段("", 0);
                }
                战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x + 6 * 攻击方向.x, 角色位置.position.y + 2), 25, 2, 0.9f, 30);
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座位置.position.x + 10 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(20, 3f), "声波击飞", this, new float[] { 0, 7 }, 0.1f, 100, 2, "奥义", "浮空", 3, "空中受击2", "击飞", 6, "空中受击2", "击飞", 6, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 0, 0, "暂无", -5f * 攻击方向.x, 0.5f, 10, 0.1f, 0, "单次", 1, 0, "打击", 1, "暂无");
            }
            else if (触发帧 == 3)
            {
                生成抓取框(new Vector2(底座位置.position.x + 10 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(21f, 3.2f), "奥义声波抓取", this, new float[] { 0, 8 }, 0.2f, 200, 2, "奥义", true, "奥义声波抓取", "固定抓取", 2, "抓取受击1", 2.5f, "奥义声波破抓", -10f * 攻击方向.x, "暂无", 2, 1, 10, 20, 0, 0, "单次", 3, 1, "暂无", 1, "闪黑", "暂无", "奥义声波抓取命中");
            }
            else if (触发帧 == 4)
            {
                // Only a grab hit continues into 奥义2, with 2 s of invincibility and the background
                // effect from 技能预制体[3]; on a miss, 奥义 simply plays to its end.
                if (仙自奥义抓取命中 == true)
                {
                    播放音效(18);
                    攻击转阶段("奥义2", "奥义2", 0, false);
                    生成攻击特效(技能预制体[3], new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "仙自奥义蛤蟆背景", this, this.角色归属, "暂无", 0);
                    奥义循环次数 = 0;
                    奥义抓取命中敌人 = null;
                    仙自奥义抓取命中 = false;
                    定时无敌(2f);
                }
            }
        }
        else if (this.当前动画名 == "奥义2")
        {
            if (触发帧 == 1)
            {
                奥义循环次数 = 0;
            }
            else if (触发帧 == 4)
            {
                // One counter drives two loops. While the counter is below 3, id 4 replays from 3;
                // after that it jumps to 23 and resets the counter. While the counter is below 7,
                // id 5 replays from 23; after that it jumps to 38 and restores the camera. If each
                // replay fires its id again, id 4 is handled 4 times and id 5 8 times.
                if (奥义循环次数 < 3)
                {
                    奥义循环次数 += 1;
                    攻击转阶段("奥义2", "奥义2", 3, false);
                }
                else
                {
                    攻击转阶段("奥义2", "奥义2", 23, false);
                    奥义循环次数 = 0;
                }

            }
            else if (触发帧 == 5)
            {
                if (奥义循环次数 < 7)
                {
                    奥义循环次数 += 1;
                    攻击转阶段("奥义2", "奥义2", 23, false);
                }
                else
                {
                    攻击转阶段("奥义2", "奥义2", 38, false);
                    奥义循环次数 = 0;
                    战斗通用事件.Instance.镜头恢复();
                }
            }
        }
    }
    /// <summary>
    /// Any box that passes "仙自普攻标记" marks the enemy it hits again, so the latest hit wins and the
    /// 1.5 s timer restarts.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "仙自普攻标记")
        {
            仙自普攻标记目标计时 = 1.5f;
            仙自普攻标记目标 = 命中目标;
        }
    }
    /// <summary>
    /// The 二技能荡 grab also marks the enemy and raises 二技能抓取命中. The 奥义 grab records the enemy and
    /// raises 仙自奥义抓取命中 for 奥义 id 4.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "二技能抓取命中检测")
        {
            仙自普攻标记目标计时 = 1.5f;
            仙自普攻标记目标 = 命中目标;
            this.二技能抓取命中 = true;
        }
        else if (回调效果 == "奥义声波抓取命中")
        {
            奥义抓取命中敌人 = 命中目标;
            仙自奥义抓取命中 = true;
        }
    }
    /// <summary>
    /// AI hook for hard bots. In the 攻击, 追击 and 走位 states it calls the same input methods a player
    /// would, with distance checks that depend on the form. The checks are independent ifs, so
    /// several inputs may be tried in one call, and each 使用 method still applies its own gates.
    /// </summary>
    public override void 困难人机自定义(人机控制脚本 人机)
    {
        if(人机.人机状态 == "攻击")
        {

            // Ultimate only when the points are ready, the target's 替身冷却计时 is at least 2.5, the
            // target is not invincible and its HP is at or below (1 + 伤害加成) × 1600. Example: with
            // 伤害加成 = 0.25 the limit is 2000.
            if (this.当前奥义点数 >= 4
            && 人机.锁定目标.替身冷却计时 >= 2.5f
            && 人机.锁定目标.是否无敌 == false
            && 人机.锁定目标.当前血量 <= (1 + 人机.锁定目标.伤害加成) * 1600)
            {
                使用奥义();
                显示UI脚本.Instance.敌方表情();
            }

            if (特殊形态 == "普自")
            {
                // In the 普自 form, 二技能 is tried only while the target is in some attack state,
                // within 10 horizontally and 2.5 vertically.
                if (二技能冷却计时 <= 0
                && (人机.水平距离判断() <= 10)
                && (人机.竖直距离判断() <= 2.5f)  && 人机.锁定目标.攻击状态 != "无")
                {
                    使用二技能();
                }
                if (一技能冷却计时 <= 0
                && (人机.水平距离判断() <= 12)
                && (人机.竖直距离判断() <= 2.5f))
                {
                    使用一技能();
                }
                if (this.攻击状态 == "普攻3段普"
                || this.攻击状态 == "普攻4段普")
                {
                    if (一技能冷却计时 <= 0
                    && (人机.水平距离判断() <= 10)
                    && (人机.竖直距离判断() <= 2f))
                    {
                        使用一技能();
                    }
                }
                // In these states an attack press feeds the combo branches of 使用普攻: 丸跑 to 丸冲, 针普
                // to 扎普, and 5段普 to the switch or the sixth hit. It is tried within 15
                // horizontally by 3 vertically.
                if (this.攻击状态 == "一技能丸跑"
                || this.攻击状态 == "一技能丸冲"
                || this.攻击状态 == "二技能针普"
                || this.攻击状态 == "二技能扎普"
                || this.攻击状态 == "普攻5段普")
                {
                    if ((人机.水平距离判断() <= 15)
                && (人机.竖直距离判断() <= 3))
                    {
                        使用普攻();
                    }
                }

            }
            else
            {
                // The default form uses wider reaches while attacking: 16 for 二技能, 12 for 一技能 and
                // 20 for follow-up attacks.
                if (二技能冷却计时 <= 0
                && (人机.水平距离判断() <= 16)
                && (人机.竖直距离判断() <= 2.5f) && 人机.锁定目标.攻击状态 != "无")
                {
                    使用二技能();
                }
                if (一技能冷却计时 <= 0
                && (人机.水平距离判断() <= 12)
                && (人机.竖直距离判断() <= 2.5f))
                {
                    使用一技能();
                }
                if (this.攻击状态 == "普攻4段"
                || this.攻击状态 == "二技能荡"
                || this.攻击状态 == "二技能荡秋千命中")
                {
                    if (一技能冷却计时 <= 0
                    && (人机.水平距离判断() <= 10)
                    && (人机.竖直距离判断() <= 2f))
                    {
                        使用一技能();
                    }
                }
                if (this.攻击状态 == "一技能火"
                || this.攻击状态 == "一技能超大玉"
                || this.攻击状态 == "二技能荡"
                || this.攻击状态 == "二技能荡秋千命中"
                || this.攻击状态 == "普攻5段")
                {
                    if ((人机.水平距离判断() <= 20)
                && (人机.竖直距离判断() <= 3))
                    {
                        使用普攻();
                    }
                }
            }
        }
        else if (人机.人机状态 == "追击")
        {
            // Chasing reaches further than attacking: up to 13 for 一技能 in the 普自 form, 14 and 18
            // for the default skills, and 40 for default follow-up attacks.
            if (this.特殊形态 == "普自")
            {
                if (二技能冷却计时 <= 0
                && 人机.水平距离判断() <= 10
                && 人机.竖直距离判断() <= 2.5f && 人机.锁定目标.攻击状态 != "无")
                {
                    使用二技能();
                }
                if (一技能冷却计时 <= 0
                && 人机.水平距离判断() <= 13
                && 人机.竖直距离判断() <= 2.5f)
                {
                    使用一技能();
                }
                if (this.攻击状态 == "普攻3段普"
                || this.攻击状态 == "普攻4段普")
                {
                    if (一技能冷却计时 <= 0
                    && 人机.水平距离判断() <= 10
                    && 人机.竖直距离判断() <= 2f)
                    {
                        使用一技能();
                    }
                }

                if (this.攻击状态 == "一技能丸跑"
                || this.攻击状态 == "一技能丸冲"
                || this.攻击状态 == "二技能针普"
                || this.攻击状态 == "二技能扎普"
                || this.攻击状态 == "普攻5段普")
                {
                    if (人机.水平距离判断() <= 15
                    && 人机.竖直距离判断() <= 3)
                    {
                        使用普攻();
                    }
                }
            }
            else
            {
                if (二技能冷却计时 <= 0
                && 人机.水平距离判断() <= 14
                && 人机.竖直距离判断() <= 2.5f && 人机.锁定目标.攻击状态 != "无")
                {
                    使用二技能();
                }
                if (一技能冷却计时 <= 0
                && 人机.水平距离判断() <= 18
                && 人机.竖直距离判断() <= 2.5f)
                {
                    使用一技能();
                }
                if (this.攻击状态 == "普攻4段"
                || this.攻击状态 == "二技能荡"
                || this.攻击状态 == "二技能荡秋千命中")
                {
                    if (一技能冷却计时 <= 0
                    && 人机.水平距离判断() <= 10
                    && 人机.竖直距离判断() <= 2f)
                    {
                        使用一技能();
                    }
                }

                if (this.攻击状态 == "一技能火"
                || this.攻击状态 == "一技能超大玉"
                || this.攻击状态 == "二技能荡"
                || this.攻击状态 == "二技能荡秋千命中"
                || this.攻击状态 == "普攻5段")
                {
                    if (人机.水平距离判断() <= 40
                    && 人机.竖直距离判断() <= 3)
                    {
                        使用普攻();
                    }
                }
            }
        }
        else if (人机.人机状态 == "走位")
        {
            // Repositioning never calls 使用一技能. This 8-unit 二技能 check runs before the form split,
            // and the form-specific check after it may try again in the same call.
            if (二技能冷却计时 <= 0
            && 人机.水平距离判断() <= 8
            && 人机.竖直距离判断() <= 2.5f && 人机.锁定目标.攻击状态 != "无")
            {
                使用二技能();
            }

            if (this.特殊形态 == "普自")
            {
                if (二技能冷却计时 <= 0
                && 人机.水平距离判断() <= 10
                && 人机.竖直距离判断() <= 2.5f && 人机.锁定目标.攻击状态 != "无")
                {
                    使用二技能();
                }
                if (this.攻击状态 == "一技能丸跑"
                || this.攻击状态 == "一技能丸冲"
                || this.攻击状态 == "二技能针普"
                || this.攻击状态 == "二技能扎普"
                || this.攻击状态 == "普攻5段普")

                {
                    // While repositioning, follow-up attacks also require the target to be in an
                    // attack state.
                    if (人机.水平距离判断() <= 10
                    && 人机.竖直距离判断() <= 3 && 人机.锁定目标.攻击状态 != "无")
                    {
                        使用普攻();
                    }
                }
            }
            else
            {
                if (二技能冷却计时 <= 0
                && 人机.水平距离判断() <= 16
                && 人机.竖直距离判断() <= 2.5f && 人机.锁定目标.攻击状态 != "无")
                {
                    使用二技能();
                }

                if (this.攻击状态 == "一技能火"
                || this.攻击状态 == "一技能超大玉"
                || this.攻击状态 == "二技能荡"
                || this.攻击状态 == "二技能荡秋千命中"
                || this.攻击状态 == "普攻5段")
                {
                    if (人机.水平距离判断() <= 40
                    && 人机.竖直距离判断() <= 3
                    && 人机.锁定目标.攻击状态 != "无")
                    {
                        使用普攻();
                    }
                }
            }
        }
    }
}
