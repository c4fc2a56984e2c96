/*
 * Runs one playable fighter who can summon a toad. A per-frame Update counts down skill timers and
 * the shrunken-toad form. Animation-event handlers spawn hit boxes, grab boxes and effects at set
 * event ids. Input handlers for normal attack, skill one, skill two, scroll, summon and ultimate
 * choose the next attack stage from 攻击状态, 特殊形态, the combo flags those events open, and the two
 * follow-up timers. The toad is a separate object kept in 蛤蟆忠 and steered through its 自来也特效脚本, and
 * every mount, steer and dismount re-aims it the same way. Grab callbacks fill two target lists
 * and start 一技能抓取计时; when that runs out (or 释放一技能抓取目标 is called) the held targets are restored and
 * launched. A hard-AI hook drives the same input handlers from distance checks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Overrides the Character lifecycle, animation-event, input, hit and grab hooks; the fields below
/// are per-instance state shared between those overrides.
/// </summary>
public class 自来也 : Character
{
    public bool 仙自奥义抓取命中;
    /// <summary>
    /// Cleared at 普攻5段 event 3 just before its grab box spawns, and set true by 抓取回调 when a grab
    /// box carrying the 普攻抓取命中检测 callback connects.
    /// </summary>
    public bool 普攻抓取是否命中;
    public float 仙自后台一技能冷却;
    public float 仙自后台二技能冷却;
    public float 普自后台一技能冷却;
    public float 普自后台二技能冷却;
    /// <summary>
    /// Base position of the most recent target caught by the 一技能普攻结印抓取命中 grab; each new catch
    /// overwrites it, and Update drops every final-grab target at this spot when 一技能抓取计时 expires.
    /// </summary>
    public float 记录蛤蟆结束x;
    public float 记录蛤蟆结束y;
    /// <summary>
    /// Seconds before 仙自普攻标记目标 is forgotten; 命中回调 sets 1.5 on each marking hit and Update counts it
    /// down outside time stop.
    /// </summary>
    public float 仙自普攻标记目标计时;
    /// <summary>
    /// Targets held by the sealing grab (一技能结印抓取命中). They are tinted yellow and made transparent
    /// while held, and are released by 释放一技能抓取目标 or by Update when 一技能抓取计时 reaches zero.
    /// </summary>
    public List<Character> 一技能抓取目标 = new List<Character>();
    /// <summary>
    /// Targets held by the normal-attack sealing grab (一技能普攻结印抓取命中); only the timer expiry in
    /// Update releases and clears this list.
    /// </summary>
    public List<Character> 一技能终结抓取目标 = new List<Character>();
    /// <summary>
    /// Enemy last hit by a box with the 仙自普攻标记 callback; 普攻4段 event 4 teleports onto it when there
    /// is no horizontal input and then clears it.
    /// </summary>
    public Character 仙自普攻标记目标;
    public Character 奥义抓取命中敌人;
    /// <summary>
    /// The summoned toad, created by 二技能结印 event 1 or by the 普攻3段/一技能飞踢 branch of 使用二技能, and
    /// destroyed in 角色死亡. 获取蛤蟆特效 reads its controller from here.
    /// </summary>
    private GameObject 蛤蟆忠;
    /// <summary>
    /// Grab-hold countdown in seconds: 4.2166667 after a sealing grab and 3 after a normal-attack
    /// sealing grab. Reaching zero in Update releases both target lists; 释放一技能抓取目标 zeroes it
    /// without that release.
    /// </summary>
    public float 一技能抓取计时;
    public float 一技能螺旋丸黄条显示计时;
    public float 二技能针地藏黄条显示计时;

    public string 蛤蟆请求指令 = string.Empty;
    public int 一技能循环次数;
    public int 二技能循环次数;
    public int 奥义循环次数;
    /// <summary>
    /// Remaining seconds of the shrunken-toad form. The form starts at 3, and Update fires a damage
    /// pulse each time the value crosses 2.5, 2, 1.5, 1 or 0.5, then ends the form at zero.
    /// </summary>
    public float 小蛤蟆持续时间;
    /// <summary>
    /// Hops made during 二技能骑乘持续; reset to 0 on mounting and compared against 3 to choose between
    /// another hop and dismounting.
    /// </summary>
    public int 骑乘移动次数;
    public float 判断1a长按时间;
    public int 蛤蟆y方向指令;
    /// <summary>
    /// True while the fighter rides the toad; Update's hit handler and several 使用二技能 branches test
    /// it to decide between steering and dismounting.
    /// </summary>
    public bool 蛤蟆骑乘中;
    /// <summary>
    /// Stage that the downward shortcut from 普攻1段 jumps to, kept in the range 2 to 5; energy is set
    /// to 普攻段数 × 20 each time it changes.
    /// </summary>
    public int 普攻段数;
    public float 蛤蟆等待操作计时;


    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();
        // The shortcut starts at stage 2, so the first downward press from 普攻1段 plays 普攻2段.
        普攻段数 = 2;
        // Icon 3 goes to the energy bar and icons 0 to 2 to the three skill slots, so 技能图标 needs
        // at least four entries.
        显示UI脚本.Instance.能量条图标更新(this, 角色控制方, 技能图标[3]);
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
    }

    /// <summary>
    /// While not time-stopped, this handles being hit during a ride, maps the two follow-up timers
    /// to yellow bars, runs the toad form and expires the hit mark. The grab-hold countdown after
    /// that block runs even during time stop.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (!是否时停)
        {
            // A hit during a ride forces a dismount. The 二技能 follow-up window is closed, a 13 s
            // cooldown starts, speed and block are released, and the toad is re-aimed and freed
            // with 3 moves of its own. This path reads the toad controller without a null check,
            // so a ride needs a live toad.
            if (受击状态 != "无" && 蛤蟆骑乘中)
            {
                二技能2段可接计时 = 0f;
                技能冷却("二技能", 13f);
                变速解除();
                格挡解除();
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                蛤蟆骑乘中 = false;
                蛤蟆特效.是否骑乘状态 = false;
                蛤蟆特效.是否跟随角色 = false;
                // Facing −1 assigns a fixed rotation constant. Facing 1 gives Euler(0, 90 − 90,
                // 0), the identity rotation. A truncated x of 0 leaves the rotation as it was. The
                // same pattern repeats wherever the toad is re-aimed below.
                if ((int)攻击方向.x == -1)
                {
                    蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if ((int)攻击方向.x == 1)
                {
                    蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)攻击方向.x * 90, 0f);
                }
                蛤蟆特效.攻击方向 = (int)攻击方向.x;
                蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                // Resets the toad's effect stage before handing it its own move count.
                蛤蟆特效.特效转阶段("", 0);
                蛤蟆特效.移动次数计数 = 3;
            }
            if (一技能2段可接计时 > 0f)
            {
                // 4.2166667 is the full window that 使用一技能 sets, so the bar runs from 1 down to 0;
                // for example 2.1083 s left gives 0.5.
                一技能黄条值 = 一技能2段可接计时 / 4.2166667f;
            }
            else
            {
                一技能黄条值 = 0f;
            }
            if (二技能2段可接计时 > 0f)
            {
                // 3.5 matches the window that 使用二技能 sets; 1.75 s left gives a half bar.
                二技能黄条值 = 二技能2段可接计时 / 3.5f;
            }
            else
            {
                二技能黄条值 = 0f;
            }
            if (小蛤蟆持续时间 > 0f)
            {
                小蛤蟆持续时间 -= Time.deltaTime;
                // Rebuilds last frame's value so that a threshold crossing can be detected. For
                // example 2.51 minus deltaTime 0.02 gives 2.49; since 2.51 ≥ 2.5 and 2.49 < 2.5,
                // one pulse fires.
                float 瞬时时间 = 小蛤蟆持续时间 + Time.deltaTime;
                // From a start of 3 s this fires five pulses, at 2.5, 2, 1.5, 1 and 0.5. If one
                // long frame crosses two thresholds, only one pulse fires. No pulse fires while
                // being hit or once the form has ended.
                if (((瞬时时间 >= 2.5f && 小蛤蟆持续时间 < 2.5f) || (瞬时时间 >= 2f && 小蛤蟆持续时间 < 2f) || (瞬时时间 >= 1.5f && 小蛤蟆持续时间 < 1.5f) || (瞬时时间 >= 1f && 小蛤蟆持续时间 < 1f) || (瞬时时间 >= 0.5f && 小蛤蟆持续时间 < 0.5f)) && 特殊形态 == "小蛤蟆" && 受击状态 == "无")
                {
                    播放音效(52);
                    // Pulse box 0.5 ahead of the base, 6 by 1.8, following the base; hits report
                    // 一技能结印抓取 as their grab effect.
                    this.生成攻击框(new Vector2(底座位置.position.x + 0.5f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(6f, 1.8f), "小蛤蟆持续伤害", this, new float[]
                    {
                        0f,
                        8f
                    }, 0.15f, 80, 1, "一技能", "暂无", 12f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 12f, "空中受击1", "纯伤害", 10f, "空中受击1", "一技能结印抓取", "暂无", 1, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 1, 1, "暂无", 1, "暂无", "暂无");
                    Debug.Log("事件执行");
                }
                // Natural end of the form, only when not being hit. It clamps the timer, starts a
                // 10 s 一技能 cooldown and plays the jump-out stage, whose event 1 releases held
                // sealing-grab targets.
                if (小蛤蟆持续时间 <= 0f && 特殊形态 == "小蛤蟆" && 受击状态 == "无")
                {
                    小蛤蟆持续时间 = 0f;
                    this.技能冷却("一技能", 10f);
                    if (特殊形态 == "小蛤蟆" && 受击状态 == "无")
                    {
                        this.攻击转阶段("一技能跳出", "一技能跳出", 0, false);
                    }



                    // Clearing the form here lets 默认状态维护 and the input handlers fall back to their
                    // normal branches.
                    特殊形态 = "无";
                    if (攻击状态 == "二技能骑乘持续")
                    {
                        变速解除();
                        格挡解除();
                        自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                        蛤蟆骑乘中 = false;
                        蛤蟆特效.是否骑乘状态 = false;
                        蛤蟆特效.是否跟随角色 = false;
                        if ((int)攻击方向.x == -1)
                        {
                            蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                        }
                        else if ((int)攻击方向.x == 1)
                        {
                            蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)攻击方向.x * 90, 0f);
                        }
                        蛤蟆特效.攻击方向 = (int)攻击方向.x;
                        蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                        蛤蟆特效.特效转阶段("", 0);
                        蛤蟆特效.移动次数计数 = 2;
                    }
                }
            }
            // The mark lasts 1.5 s from the last marking hit. On expiry the reference is dropped,
            // so 普攻4段 no longer teleports to that target.
            if (仙自普攻标记目标计时 > 0f && !是否时停)
            {
                仙自普攻标记目标计时 -= Time.deltaTime;
                if (仙自普攻标记目标计时 <= 0f)
                {
                    仙自普攻标记目标计时 = 0f;
                    仙自普攻标记目标 = null;
                }
            }
        }
        // This block sits outside the time-stop check, so held targets are released on schedule
        // even while time is stopped.
        if (一技能抓取计时 > 0f)
        {
            一技能抓取计时 -= Time.deltaTime;
            if (一技能抓取计时 <= 0f)
            {
                一技能抓取计时 = 0f;
                // A smoke puff at the fighter marks the release.
                base.生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 攻击方向.x * 0f, 底座位置.position.y + 浮空高度), new Vector2(1f, 1f), (int)攻击方向.x, "仙自消失烟", "不跟随", this);
                // Each living held target regains full white tint and opacity, is placed 0.5 ahead
                // of the fighter with its body 4 above the fighter's body height, and is knocked
                // up. Dead targets are skipped but still removed by the Clear below.
                for (int i = 0; i < 一技能抓取目标.Count; i++)
                {
                    if (一技能抓取目标[i].受击状态 != "死亡")
                    {
                        一技能抓取目标[i].底座贴图.color = new Color(1f, 1f, 1f);
                        一技能抓取目标[i].GetComponentInChildren<Character>().角色透明(100f);
                        一技能抓取目标[i].底座位置.position = new Vector3(底座位置.position.x + 0.5f * 攻击方向.x, 底座位置.position.y, 0f);
                        一技能抓取目标[i].角色位置.position = new Vector3(底座位置.position.x + 0.5f * 攻击方向.x, 角色位置.position.y + 4f, 0f);
                        一技能抓取目标[i].击飞(2, 8f, "空中受击1");
                    }
                }
                一技能抓取目标.Clear();
                // Final-grab targets land at the recorded 记录蛤蟆结束 position instead of beside the
                // fighter. When several were caught, they all land at the last one's spot.
                for (int j = 0; j < 一技能终结抓取目标.Count; j++)
                {
                    if (一技能终结抓取目标[j].受击状态 != "死亡")
                    {
                        一技能终结抓取目标[j].底座贴图.color = new Color(1f, 1f, 1f);
                        一技能终结抓取目标[j].GetComponentInChildren<Character>().角色透明(100f);
                        一技能终结抓取目标[j].底座位置.position = new Vector3(记录蛤蟆结束x + 0f * 攻击方向.x, 记录蛤蟆结束y, 0f);
                        一技能终结抓取目标[j].角色位置.position = new Vector3(记录蛤蟆结束x + 0f * 攻击方向.x, 记录蛤蟆结束y + 4f, 0f);
                        一技能终结抓取目标[j].击飞(2, 8f, "空中受击1");
                    }
                }
                一技能终结抓取目标.Clear();
            }
        }
    }

    /// <summary>
    /// Turns vertical stick input into the toad's vertical command using a 0.2 dead zone: y = 0.5
    /// gives 1, y = −0.5 gives −1, y = 0.1 gives 0.
    /// </summary>
    private int 读取蛤蟆y方向输入()
    {
        if (输入方向.y > 0.2f)
        {
            return 1;
        }
        if (输入方向.y < -0.2f)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// Returns null only when 蛤蟆忠 is null. Most callers use the result directly, so those paths
    /// require a spawned toad.
    /// </summary>
    private 自来也特效脚本 获取蛤蟆特效()
    {
        if (蛤蟆忠 == null)
        {
            return null;
        }
        return this.蛤蟆忠.GetComponentInChildren<自来也特效脚本>();
    }

    /// <summary>
    /// Shared dismount. It releases block, clears riding on both sides, re-aims the toad to the
    /// fighter's facing with the current vertical command, and gives it 蛤蟆剩余移动次数 moves of its own
    /// before playing 二技能下马. Every caller in this class passes 2.
    /// </summary>
    private void 执行骑乘下马(int 蛤蟆剩余移动次数)
    {
        this.格挡解除();
        this.蛤蟆骑乘中 = false;
        自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
        蛤蟆特效.是否骑乘状态 = false;
        蛤蟆特效.是否跟随角色 = false;
        蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
        if ((int)this.攻击方向.x == -1)
        {
            this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
        }
        else if ((int)this.攻击方向.x == 1)
        {
            this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
        }
        蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
        蛤蟆特效.特效转阶段("", 0);
        蛤蟆特效.移动次数计数 = 蛤蟆剩余移动次数;
        this.攻击转阶段("二技能下马", "二技能下马", 0, false);
    }

    /// <summary>
    /// Makes the toad slam at (控制x, 控制y). A slam effect appears 2 units behind the point, then a 14
    /// by 2.5 box 1.3 ahead pulls targets toward its center. A hit target is marked through 仙自普攻标记.
    /// </summary>
    private void 控制蛤蟆停下砸坑(float 控制x, float 控制y)
    {
        base.生成纯特效(this.技能预制体[1], new Vector2(控制x - this.攻击方向.x * 2f, 控制y), new Vector2(1f, 1f), (int)this.攻击方向.x, "蛤蟆下砸特效", "不跟随", this);
        this.生成攻击框(new Vector2(控制x + 1.3f * this.攻击方向.x, 控制y), "跟随底座", new Vector2(14f, 2.5f), "二技能蛙跳", this, new float[]
        {
            0f,
            10f
        }, 0.1f, 120, 1, "二技能", "浮空", 3f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 8f, "中心吸附", 1f * this.攻击方向.x, 0.1f, 45f, 0f, 0f, "单次", 1, 1, "打击", 1, "暂无", "仙自普攻标记");
        this.播放音效(63);
    }

    /// <summary>
    /// Releases sealing-grab targets beside the fighter and zeroes 一技能抓取计时, so Update's expiry does
    /// not release them a second time. The final-grab list is left untouched. With an empty list
    /// the only effect is zeroing the timer.
    /// </summary>
    private void 释放一技能抓取目标()
    {
        一技能抓取计时 = 0f;
        for (int i = 0; i < 一技能抓取目标.Count; i++)
        {
            if (this.一技能抓取目标[i].受击状态 != "死亡")
            {
                this.一技能抓取目标[i].GetComponentInChildren<Character>().角色透明(100f);
                this.一技能抓取目标[i].底座贴图.color = new Color(1f, 1f, 1f);
                this.一技能抓取目标[i].底座位置.position = new Vector3(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y, 0f);
                this.一技能抓取目标[i].角色位置.position = new Vector3(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.角色位置.position.y + 4f, 0f);
                this.一技能抓取目标[i].击飞(2, 8f, "空中受击1");
            }
        }
        this.一技能抓取目标.Clear();
    }

    /// <summary>
    /// Runs only when the fighter is idle, unhurt and past 攻击转阶段保护计时. It chooses the move or idle
    /// animation by whether any input axis is non-zero, using the toad-form variants while 特殊形态 is
    /// 小蛤蟆.
    /// </summary>
    protected override void 默认状态维护()
    {
        if (this.攻击状态 == "无" && this.受击状态 == "无" && this.攻击转阶段保护计时 <= 0f)
        {
            if (特殊形态 == "小蛤蟆")
            {
                if (this.输入方向.x != 0f || this.输入方向.y != 0f)
                {
                    this.角色动画.Play("移动（小蛤蟆）");
                }
                else
                {
                    this.角色动画.Play("待机（小蛤蟆）");
                }
            }
            else if (this.输入方向.x != 0f || this.输入方向.y != 0f)
            {
                this.角色动画.Play("移动");
            }
            else
            {
                this.角色动画.Play("待机");
            }
            // Landing here keeps an idle fighter from staying airborne once an attack ends
            // mid-jump; anything above 0.2 counts as airborne.
            if (this.是否跳跃 || 浮空高度 > 0.2f)
            {
                落地();
            }
        }
    }

    public override void 角色死亡()
    {
        if (蛤蟆忠 != null)
        {
            // The toad is a separate scene object, so it is destroyed before the base death runs.
            UnityEngine.Object.Destroy(this.蛤蟆忠);
        }
        base.角色死亡();
    }

    /// <summary>
    /// Runs after the base update and applies three overrides in order. The ultimate raises armor
    /// to at least 3. The listed skill animations force level 1 unless the level is already 1 or
    /// 是否霸体 is set. Normal stages 1–5 drop any positive level to 0 unless 是否霸体 is set.
    /// </summary>
    protected override void 霸体更新()
    {
        base.霸体更新();
        if (this.霸体等级 < 3 && this.当前动画名 == "奥义")
        {
            this.霸体等级 = 3;
        }
        // Because this rule runs after the base update, a level of 2 or 3 during these skill
        // animations becomes 1. A level of 0 is raised to 1.
        if (this.霸体等级 != 1 && !this.是否霸体 && (this.当前动画名 == "一技能夹住" || this.当前动画名 == "一技能终结" || this.当前动画名 == "一技能结印" || this.当前动画名 == "一技能跳出" || this.当前动画名 == "一技能长按" || this.当前动画名 == "一技能飞踢" || this.当前动画名 == "二技能下马" || this.当前动画名 == "二技能二段骑乘" || this.当前动画名 == "二技能吐舌" || this.当前动画名 == "二技能喷火" || this.当前动画名 == "二技能控制" || this.当前动画名 == "二技能控制吐舌" || this.当前动画名 == "二技能骑乘持续" || this.当前动画名 == "二技能结印"))
        {
            this.霸体等级 = 1;
        }
        if (this.霸体等级 >= 1 && !this.是否霸体)
        {
            string 动画名 = this.当前动画名;
            if (动画名 == "普攻1段" || 动画名 == "普攻2段" || 动画名 == "普攻3段" || 动画名 == "普攻4段" || 动画名 == "普攻5段")
            {
                this.霸体等级 = 0;
            }
        }
    }

    /// <summary>
    /// Dispatches animation events. The current animation name selects a block and 触发帧 is matched
    /// by equality inside it, so ids such as 11, 22, 44 or 444 are unrelated to 1, 2 or 4. Each
    /// handled id returns, and ids with no match do nothing.
    /// </summary>
    public override void A动画事件(int 触发帧)
    {
        if (this.当前动画名 == "出场")
        {
            if (触发帧 == 0)
            {
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y + this.浮空高度), new Vector2(1f, 1f), (int)this.攻击方向.x, "仙自消失烟", "不跟随", this);
                return;
            }
            if (触发帧 == 1)
            {
                this.播放音效(38);
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "出场滤镜", "不跟随", this);
                return;
            }
            // The entrance has separate sound cues at ids 1, 111 and 2.
            if (触发帧 == 111)
            {
                this.播放音效(41);
                return;
            }
            // Id 11 is accepted with no action.
            if (触发帧 == 11)
            {
                return;
            }
            if (触发帧 == 2)
            {
                this.播放音效(new int[]
                {
                    13,
                    14
                });
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y + this.浮空高度), new Vector2(1f, 1f), (int)this.攻击方向.x, "仙自消失烟", "不跟随", this);
                return;
            }
            if (触发帧 == 3)
            {
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "下砸特效红", "不跟随", this);
                return;
            }
        }
        else if (this.当前动画名 == "普攻1段")
        {
            // Stage 1 opens with a short dash and locks out combo and normal presses until id 22
            // reopens the next stage.
            if (触发帧 == 1)
            {
                this.水平冲刺(1f, 20f, 15f);
                this.播放音效(new int[]
                {
                    0,
                    1
                });
                this.组合技可接 = false;
                this.普攻可接 = false;
                return;
            }
            if (触发帧 == 2)
            {
                // Hit box 1 ahead of the base, 7 by 1.5: grounded targets stagger and airborne
                // targets are launched.
                this.生成攻击框(new Vector2(this.底座位置.position.x + 1f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(7f, 1.5f), "普攻1段普", this, new float[]
                {
                    0f,
                    4f
                }, 0.15f, 100, 0, "普攻", "击飞", 6f, "空中受击1", "僵直", 0.5f, "地面受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 20f, 7f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 0, "打击", 1, "暂无", "暂无");
                return;
            }
            if (触发帧 == 22)
            {
                this.普攻下一段可接(1);
                return;
            }
        }
        else if (this.当前动画名 == "普攻2段")
        {
            // Stage 2 does its dash, hit, crater and debris all on id 3. The effects sit 3 to 3.6
            // ahead, around the far end of the box, which is centred 1.3 ahead.
            if (触发帧 == 3)
            {
                this.水平冲刺(1f, 20f, 20f);
                this.播放音效(new int[]
                {
                    26,
                    27
                });
                this.生成攻击框(new Vector2(this.底座位置.position.x + 1.3f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(7f, 1.8f), "普攻2段普2", this, new float[]
                {
                    0f,
                    5f
                }, 0.15f, 100, 0, "普攻", "击飞", 9f, "空中受击1", "僵直", 1f, "地面受击2", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "水平吸附", 4f * this.攻击方向.x, 0.1f, 10f, 0.1f, 0.1f, "单次", 2, 0, "打击", 1, "暂无", "暂无");
                base.生成纯特效(this.技能预制体[2], new Vector2(this.底座位置.position.x + 3.6f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1.1f, 1.1f), (int)this.攻击方向.x, "圆形坑", "不跟随", this);
                base.生成纯特效(this.技能预制体[3], new Vector2(this.底座位置.position.x + 3.6f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "烟土", "不跟随", this);
                base.生成纯特效(this.技能预制体[3], new Vector2(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1.5f, 1.5f), (int)this.攻击方向.x, "飞溅石块2", "不跟随", this);
                return;
            }
        }
        else if (this.当前动画名 == "普攻3段")
        {
            // Stage 3 flips the fighter and attacks. Its hits carry 仙自普攻标记, so a hit target
            // becomes the teleport destination for 普攻4段.
            if (触发帧 == 1)
            {
                this.角色翻转();
                this.水平冲刺(3f, 30f, 15f);
                this.播放音效(new int[]
                {
                    58,
                    59
                });
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8.5f, 1.8f), "普攻5段1", this, new float[]
                {
                    0f,
                    6f
                }, 0.15f, 160, 0, "普攻", "击飞", 10f, "空中受击1", "僵直", 1f, "地面受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 30f, 8f, "暂无", 1.5f * this.攻击方向.x, 0.1f, 20f, 0.25f, 0.1f, "单次", 3, 1, "打击", 1, "暂无", "仙自普攻标记");
                return;
            }
            if (触发帧 == 2)
            {
                // Id 2 opens the combo window that lets 使用一技能 and 使用二技能 branch out of 普攻3段, then
                // hops forward; ids 4 and 5 bring the fighter back down.
                this.后摇可接(0);
                this.组合技可接 = true;
                this.水平冲刺(3f, 28f, 18f);
                this.起跳(1.5f, 30f, 15f);
                this.播放音效(28);
                return;
            }
            if (触发帧 == 3)
            {
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8.5f, 1.8f), "普攻5段1", this, new float[]
                {
                    0f,
                    9f
                }, 0.15f, 160, 0, "普攻", "击飞", 8f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 30f, 8f, "暂无", 1.5f * this.攻击方向.x, 0.1f, 20f, 0.25f, 0.1f, "单次", 3, 1, "打击", 1, "暂无", "仙自普攻标记");
                return;
            }
            if (触发帧 == 4)
            {
                this.起跳(1.5f, -30f, 15f);
                return;
            }
            if (触发帧 == 5)
            {
                this.落地();
                return;
            }
        }
        else if (this.当前动画名 == "普攻4段")
        {
            // Stage 4 starts with 0.8 s of invincibility and a vanish puff; id 2 hovers and blinks
            // 4 units forward.
            if (触发帧 == 1)
            {
                this.定时无敌(0.8f);
                this.播放音效(8);
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "仙自消失烟", "不跟随", this);
                return;
            }
            if (触发帧 == 2)
            {
                this.滞空(8f);
                this.水平瞬移(4f);
                return;
            }
            if (触发帧 == 4)
            {
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "仙自消失烟", "不跟随", this);
                // With a marked target and no horizontal input, the fighter reappears on the
                // target's base; holding a direction keeps the blink position. The mark is
                // consumed either way.
                if (this.仙自普攻标记目标 != null && this.输入方向.x == 0f)
                {
                    this.底座位置.position = new Vector3(this.仙自普攻标记目标.底座位置.position.x + 0f * this.攻击方向.x, this.仙自普攻标记目标.底座位置.position.y, 10f);
                }
                this.仙自普攻标记目标 = null;
                // Plunge straight down onto the landing spot, with a small box that floats
                // targets.
                this.起跳(8f, -70f, 10f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8.5f, 1.8f), "普攻5段1", this, new float[]
                {
                    0f,
                    16f
                }, 0.15f, 40, 0, "普攻", "浮空", 3f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0f, 0f, "中心吸附", 0f * this.攻击方向.x, 0.1f, 20f, 0f, 0f, "单次", 1, 0, "打击", 1, "暂无", "暂无");
                return;
            }
            else if (触发帧 == 5)
            {
                this.落地();
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "下砸特效红", "不跟随", this);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8.5f, 1.8f), "普攻5段1", this, new float[]
                {
                    0f,
                    6f
                }, 0.15f, 160, 0, "普攻", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 10f, 8f, "暂无", 1.5f * this.攻击方向.x, 0.1f, 20f, 0.25f, 0.1f, "单次", 3, 1, "打击", 1, "暂无", "暂无");
                return;
            }
            if (触发帧 == 6)
            {
                this.播放音效(22);
                // Id 6 starts a block; ids 7 and 8 open and then close the window in which a
                // normal press re-enters 普攻4段 at 112.
                this.格挡(2.5f, 20, 2f);
                return;
            }
            if (触发帧 == 7)
            {
                this.后摇可接(1);
                this.组合技可接 = true;
                return;
            }
            if (触发帧 == 8)
            {
                this.组合技可接 = false;
                this.普攻下一段可接(1);
                return;
            }
            if (触发帧 == 9)
            {
                this.播放音效(21);
                this.格挡(1f, 20, 2f);
                // Spear thrust under a shorter block: a 12 by 2 box 2 ahead that also marks a hit
                // target. Id 10 then drops the block and allows the next stage.
                this.生成攻击框(new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2f), "二技能扎", this, new float[]
                {
                    0f,
                    8f
                }, 0.15f, 200, 0, "普攻", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 4f, "空中受击1", "三船5a抓取", "水平击退", 0, 1, 0f, 0f, "暂无", 5f * this.攻击方向.x, 0.1f, 20f, 0.2f, 0.1f, "单次", 3, 3, "斩击", 3, "暂无", "仙自普攻标记");
                return;
            }
            if (触发帧 == 10)
            {
                this.后摇可接(1);
                this.普攻下一段可接(1);
                this.格挡解除();
                return;
            }
        }
        else if (this.当前动画名 == "普攻5段")
        {
            // Stage 5 opens every follow-up flag on id 1, so skills, scroll, summon and ultimate
            // can all cancel it.
            if (触发帧 == 1)
            {
                this.组合技可接 = true;
                this.二技能可接 = true;
                this.秘卷通灵可接 = true;
                this.奥义可接 = true;
                return;
            }
            if (触发帧 == 2)
            {
                this.水平冲刺(1f, 30f, 20f);
                return;
            }
            if (触发帧 == 3)
            {
                // The hit flag is cleared before the grab box spawns, so it reports only this
                // attempt.
                普攻抓取是否命中 = false;
                this.播放音效(new int[]
                {
                    60,
                    61
                });
                this.水平冲刺(5f, 60f, 30f);
                // Grab box 3 ahead, 12 by 2.5. This first grab follows the target; the one at id 4
                // holds it fixed.
                this.生成抓取框(new Vector2(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2.5f), "普攻抓取1", this, new float[]
                {
                    0f,
                    8f
                }, 0.2f, 30, 0, "普攻", true, "普攻抓取", "跟随抓取", 0f, "地面受击1", 1f, "普攻抓取", this.攻击方向.x * 3f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "打击", 5, "暂无", "暂无", "普攻抓取命中检测");
                return;
            }
            if (触发帧 == 4)
            {
                this.生成抓取框(new Vector2(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2.5f), "普攻抓取2", this, new float[]
                {
                    0f,
                    8f
                }, 0.2f, 50, 0, "普攻", true, "普攻抓取", "固定抓取", 0f, "地面受击1", 1f, "普攻抓取", this.攻击方向.x * 3f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "打击", 5, "暂无", "暂无", "普攻抓取命中检测");
                return;
            }
            else if (触发帧 == 5)
            {

                // Ids 5 and 6 hit with the same 12 by 2 box 2 ahead. Id 5 launches by 4, while id
                // 6 launches by 14 to 16 to finish the string.
                this.生成攻击框(new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2f), "普攻螺旋丸蒸汽", this, new float[]
                {
                    0f,
                    10f
                }, 0.15f, 20, 0, "普攻", "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "普攻抓取", "水平击退", 0, 1, 8f, 10f, "暂无", 5f * this.攻击方向.x, 0.1f, 20f, 0f, 0f, "单次", 3, 0, "打击", 3, "暂无", "");
                return;
            }
            else if (触发帧 == 6)
            {

                this.生成攻击框(new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2f), "普攻螺旋丸蒸汽", this, new float[]
                {
                    0f,
                    10f
                }, 0.15f, 100, 0, "普攻", "击飞", 14f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "普攻抓取", "水平击退", 0, 1, 8f, 10f, "暂无", 5f * this.攻击方向.x, 0.1f, 20f, 0f, 0f, "单次", 3, 1, "打击", 3, "暂无", "");
                return;
            }
            else if (触发帧 == 66)
            {
                // Id 66 closes the combo window opened at id 1.
                this.组合技可接 = false;
                return;
            }
            else if (触发帧 == 7)
            {


                this.播放音效(33);
                // Id 7 grabs with the 普攻抓取命中检测 callback, as ids 3 and 4 do. Id 8's longer grab
                // reports 一技能普攻结印抓取命中, which fills 一技能终结抓取目标 and starts the 3 s hold.
                this.生成抓取框(new Vector2(this.底座位置.position.x + 4f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2.5f), "普攻抓取1", this, new float[]
                {
                    0f,
                    8f
                }, 0.2f, 240, 2, "一技能", true, "普攻抓取", "固定抓取", 0f, "地面受击1", 1f, "普攻抓取", this.攻击方向.x * 2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "打击", 5, "暂无", "暂无", "普攻抓取命中检测");
                return;
            }
            else if (触发帧 == 8)
            {
                this.生成抓取框(new Vector2(this.底座位置.position.x + 4f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2.5f), "一技能抓取", this, new float[]
                {
                    0f,
                    8f
                }, 0.6f, 800, 1, "一技能", true, "一技能结印抓取", "固定抓取", 0f, "抓取受击1", 4f, "普攻抓取", this.攻击方向.x * 2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "定格", 2, 0, "打击", 6, "暂无", "暂无", "一技能普攻结印抓取命中");
                return;
            }

        }
        else if (this.当前动画名 == "抓取终结")
        {
            if (触发帧 == 1)
            {
                // Two close-ups on the fighter's body, the second longer and with sound 62; id 3
                // restores the fighter's base sprite color.
                战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 20f, 1.1f, 0.8f, 20f);
                return;
            }
            if (触发帧 == 2)
            {
                this.播放音效(62);
                战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 20f, 3f, 0.6f, 20f);
                return;
            }
            if(触发帧 == 3)
            {
                this.底座贴图.color = new Color(1f, 1f, 1f);
                return;
            }
        }
        else if (this.当前动画名 == "一技能结印")
        {
            // Id 1 opens the normal-press window that 使用普攻 turns into the flying kick. Id 2 closes
            // it and calls 前摇组合技可接 with 1. Id 3 grants 4.3 s of invincibility and calls it with 0.
            if (触发帧 == 1)
            {
                this.普攻可接 = true;
                return;
            }
            if (触发帧 == 2)
            {
                this.播放音效(37);
                this.普攻可接 = false;
                this.前摇组合技可接(1);
                return;
            }
            if (触发帧 == 3)
            {
                this.定时无敌(4.3f);
                this.播放音效(34);
                this.前摇组合技可接(0);
                return;
            }
            if (触发帧 == 4)
            {
                // Grab centred on the fighter. A catch reports 一技能结印抓取命中, which adds the target to
                // 一技能抓取目标, hides it and starts the 4.2166667 s hold.
                this.生成抓取框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2.5f), "一技能抓取", this, new float[]
                {
                    0f,
                    8f
                }, 0.6f, 300, 1, "一技能", true, "一技能结印抓取", "跟随抓取", 0f, "抓取受击1", 4f, "普攻抓取", this.攻击方向.x * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "定格", 2, 0, "打击", 6, "暂无", "暂无", "一技能结印抓取命中");
                return;
            }
            if (触发帧 == 5)
            {
                // Enters the toad form for 3 s at 1.1× move speed; Update then pulses damage and
                // ends the form. 一技能夹住 id 4 does the same at 1.2×.
                this.小蛤蟆持续时间 = 3f;
                特殊形态 = "小蛤蟆";
                this.角色翻转();
                this.攻击转阶段("无", "待机（小蛤蟆）", 0, false);
                this.变速启动(this.移动速度 * 1.1f);
                return;
            }
        }
        else if (this.当前动画名 == "一技能长按")
        {
            if (触发帧 == 1)
            {
                this.播放音效(36);
                // Spawns the held version's projectile effect 3 ahead of the fighter, on the
                // base's y.
                base.生成攻击特效(this.技能预制体[0], new Vector3(base.transform.position.x + 3f * this.攻击方向.x, this.底座位置.transform.position.y, 0f), new Vector2(1f, 1f), (int)this.攻击方向.x, "黄泉火山", this, this.角色归属, "暂无", 0);
                return;
            }
        }
        else if (this.当前动画名 == "一技能飞踢")
        {
            if (触发帧 == 1)
            {
                this.播放音效(new int[]
                {
                    41,
                    42,
                    43,
                    44
                });
                // Forward kick with a hop and a speed change. 组合技可接 lets 使用二技能 summon the toad
                // mid-kick; id 3 closes the window, clears the speed change and lands.
                this.水平冲刺(3.5f, 28f, 18f);
                this.起跳(2f, 20f, 10f);
                this.组合技可接 = true;
                this.变速启动(18f, 10f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8.5f, 1.8f), "普攻5段1", this, new float[]
                {
                    0f,
                    6f
                }, 0.15f, 160, 1, "一技能", "击飞", 6f, "空中受击1", "僵直", 1f, "地面受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 8f, "暂无", 1.5f * this.攻击方向.x, 0.1f, 20f, 0.25f, 0.1f, "单次", 3, 1, "打击", 1, "暂无", "暂无");
                return;
            }
            if (触发帧 == 2)
            {
                this.起跳(2f, -20f, 10f);
                return;
            }
            if (触发帧 == 3)
            {
                this.组合技可接 = false;
                this.变速解除();
                this.落地();
                return;
            }
        }
        else if (this.当前动画名 == "一技能终结")
        {
            if (触发帧 == 1)
            {
                // Id 1 ends the invincibility and speed change left from the form and leaps up
                // with a smoke puff.
                this.无敌解除();
                this.变速解除();
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y + this.浮空高度), new Vector2(1f, 1f), (int)this.攻击方向.x, "仙自消失烟", "不跟随", this);
                this.起跳(4f, 40f, 10f);
                return;
            }
            if (触发帧 == 11)
            {
                // Id 11 hovers. If the sealing list still holds targets, a grab box is spawned
                // first; the list is then released beside the fighter.
                this.滞空(4f);
                // 放出抓取框
                if (this.一技能抓取目标.Count > 0)
                {
                    this.生成抓取框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座",
                        new Vector2(12f, 2.5f), "一技能抓取补充", this, new float[] { 0f, 10f }, 0.6f, 200, 1,
                        "一技能", true, "终结抓取", "固定抓取", 4f, "抓取受击1", 1f, "一技能结印抓取",
                        this.攻击方向.x * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "定格", 2, 0, "暂无", 1, "暂无", "暂无", "");
                }
                // 释放蛤蟆抓取目标
                this.释放一技能抓取目标();
                return;
            }
            if (触发帧 == 2)
            {
                this.播放音效(38);
                // Downward strike: its hits slam targets down while the fighter plunges. Id 3
                // lands, hits again and reopens normal presses for the downward shortcut.
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8.5f, 1.8f), "普攻5段1", this, new float[]
                {
                    0f,
                    12f
                }, 0.15f, 200, 1, "一技能", "击落", 14f, "空中受击1", "击落", 14f, "空中受击1", "击落", 6f, "空中受击1", "击落", 14f, "空中受击1", "终结抓取", "水平击退", 1, 1, 10f, 8f, "暂无", 1.5f * this.攻击方向.x, 0.1f, 20f, 0.25f, 0.1f, "单次", 1, 1, "打击", 1, "暂无", "仙自普攻标记");
                this.起跳(4f, -40f, 10f);
                return;
            }
            if (触发帧 == 3)
            {
                this.落地();
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8.5f, 1.8f), "普攻5段1", this, new float[]
                {
                    0f,
                    8f
                }, 0.15f, 240, 1, "一技能", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 8f, "暂无", 1.5f * this.攻击方向.x, 0.1f, 20f, 0.25f, 0.1f, "单次", 3, 1, "打击", 1, "暂无", "仙自普攻标记");
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "下砸特效红", "不跟随", this);
                this.普攻可接 = true;
                return;
            }
        }
        else if (this.当前动画名 == "一技能夹住")
        {
            if (触发帧 == 1)
            {
                this.播放音效(35);
                // Pincer grab 1 ahead with an 8 by 2.5 box and 3 s of invincibility. A catch goes
                // to 一技能抓取目标 like the sealing grab.
                this.生成抓取框(new Vector2(this.底座位置.position.x + 1f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 2.5f), "一技能抓取", this, new float[]
                {
                    0f,
                    8f
                }, 0.6f, 300, 1, "一技能", true, "一技能结印抓取", "跟随抓取", 0f, "抓取受击1", 4f, "普攻抓取", this.攻击方向.x * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "定格", 2, 0, "打击", 6, "暂无", "暂无", "一技能结印抓取命中");
                this.定时无敌(3f);
                return;
            }
            if (触发帧 == 4)
            {
                // Enters the toad form, like 一技能结印 id 5 but at 1.2× speed.
                this.小蛤蟆持续时间 = 3f;
                特殊形态 = "小蛤蟆";
                this.角色翻转();
                this.攻击转阶段("无", "待机（小蛤蟆）", 0, false);
                this.变速启动(this.移动速度 * 1.2f);
                return;
            }
        }
        else if (this.当前动画名 == "一技能跳出")
        {
            if (触发帧 == 1)
            {
                // Jump-out from the form. It clears the speed change, hits, releases held
                // sealing-grab targets, grants brief invincibility, then arcs forward across ids
                // 1–3.
                this.变速解除();
                this.播放音效(new int[]
                {
                    38,
                    39,
                    40
                });
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8.5f, 1.8f), "普攻5段1", this, new float[]
                {
                    0f,
                    8f
                }, 0.15f, 480, 1, "一技能", "击飞", 9f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "终结抓取", "水平击退", 1, 1, 10f, 8f, "暂无", 1.5f * this.攻击方向.x, 0.1f, 20f, 0.25f, 0.1f, "单次", 3, 1, "打击", 1, "暂无", "仙自普攻标记");
                this.释放一技能抓取目标();
                this.定时无敌(0.4f);
                this.起跳(2f, 20f, 10f);
                this.水平冲刺(2f, 25f, 20f);
                return;
            }
            if (触发帧 == 2)
            {
                this.滞空(2f);
                this.水平冲刺(2f, 25f, 20f);
                this.起跳(2f, -20f, 10f);
                return;
            }
            if (触发帧 == 3)
            {
                this.落地();
                // Landing reopens the normal press so 使用普攻 can take the downward shortcut from
                // here.
                this.普攻可接 = true;
                return;
            }
        }
        else if (this.当前动画名 == "二技能结印")
        {
            if (触发帧 == 1)
            {
                this.播放音效(50);
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y + 2f), new Vector2(1f, 1f), (int)this.攻击方向.x, "仙自消失烟", "不跟随", this);
                // Summons the toad at the fighter's base and keeps it in 蛤蟆忠, replacing any
                // earlier reference without destroying it.
                this.蛤蟆忠 = base.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y + 0f), new Vector2(1f, 1f), (int)this.攻击方向.x, "空动画", this, this.角色归属, "暂无", 0);
                if ((int)this.攻击方向.x == -1)
                {
                    this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if ((int)this.攻击方向.x == 1)
                {
                    this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                }
                // The two controller components are looked up separately on the same object. Each
                // GetComponentInChildren call searches again.
                this.蛤蟆忠.GetComponentInChildren<攻击特效脚本>().特效转阶段("", 33);
                this.蛤蟆忠.GetComponentInChildren<自来也特效脚本>().是否骑乘状态 = false;
                this.蛤蟆忠.GetComponentInChildren<自来也特效脚本>().是否跟随角色 = false;
                this.蛤蟆忠.GetComponentInChildren<自来也特效脚本>().蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                // The toad starts free, not ridden and not following, with 1 move, and is sent 8
                // forward; 奥义可接 opens at the same time.
                this.蛤蟆忠.GetComponentInChildren<自来也特效脚本>().移动次数计数 = 1;
                this.蛤蟆忠.GetComponentInChildren<自来也特效脚本>().水平移动(8f, 40f);
                this.奥义可接 = true;
                return;
            }
            // Id 2 opens the combo window (mount) and the normal window (fire breath); id 3 closes
            // only the combo window.
            if (触发帧 == 2)
            {
                this.组合技可接 = true;
                this.普攻可接 = true;
                return;
            }
            if (触发帧 == 3)
            {
                this.组合技可接 = false;
                return;
            }
        }
        else if (this.当前动画名 == "二技能控制")
        {
            if (触发帧 == 0)
            {
                // 二技能控制 opens the normal window on id 0 and the combo window on id 1, so a press
                // during it becomes the control tongue or the mount.
                this.普攻可接 = true;
                return;
            }
            if (触发帧 == 1)
            {
                this.组合技可接 = true;
                return;
            }
            if (触发帧 == 2)
            {
                this.组合技可接 = false;
                // Id 2 stops the toad where it is, makes it slam there, then resets its stage and
                // gives it 1 move.
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                if ((int)this.攻击方向.x == -1)
                {
                    this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if ((int)this.攻击方向.x == 1)
                {
                    this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                }
                蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                蛤蟆特效.是否停止移动 = true;
                this.控制蛤蟆停下砸坑(this.蛤蟆忠.transform.position.x + 0f * this.攻击方向.x, this.蛤蟆忠.transform.position.y);
                蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                蛤蟆特效.特效转阶段("", 0);
                蛤蟆特效.移动次数计数 = 1;
                return;
            }
        }
        else if (this.当前动画名 == "二技能控制吐舌")
        {
            if (触发帧 == 1)
            {
                this.播放音效(new int[]
                {
                    45,
                    46
                });
                // The control tongue stops the toad with 2 moves and slams at its position.
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                if ((int)this.攻击方向.x == -1)
                {
                    this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if ((int)this.攻击方向.x == 1)
                {
                    this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                }
                蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                蛤蟆特效.是否停止移动 = true;
                蛤蟆特效.移动次数计数 = 2;
                this.控制蛤蟆停下砸坑(this.蛤蟆忠.transform.position.x + 0f * this.攻击方向.x, this.蛤蟆忠.transform.position.y);
                蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                蛤蟆特效.特效转阶段("", 0);
                return;
            }
        }
        else if (this.当前动画名 == "二技能二段骑乘")
        {
            if (触发帧 == 1)
            {
                // Mount sequence: brief invincibility and a vanish puff, then ids 2 and 3 hover
                // and place the fighter next to the toad.
                this.定时无敌(0.5f);
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "仙自消失烟", "不跟随", this);
                return;
            }
            if (触发帧 == 2)
            {
                this.滞空(8f);
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                // The fighter is placed 3 behind the toad's base along the facing; with facing 1
                // and the toad at x = 10, the fighter goes to x = 7.
                this.底座位置.position = new Vector3(蛤蟆特效.特效底座.transform.position.x - 3f * this.攻击方向.x, 蛤蟆特效.特效底座.transform.position.y, 0f);
                return;
            }
            if (触发帧 == 3)
            {
                this.滞空(8f);
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y + this.浮空高度), new Vector2(1f, 1f), (int)this.攻击方向.x, "仙自消失烟", "不跟随", this);
                return;
            }
            if (触发帧 == 4)
            {
                // The hop uses a negative first argument, unlike the forward hops elsewhere.
                this.起跳(-3f, 20f, 10f);
                return;
            }
            // Id 44 snaps onto the toad again, stops it, sets it ridden and following, re-aims it
            // and moves it 4 forward.
            if (触发帧 == 44)
            {
                this.滞空(5f);
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                this.底座位置.position = new Vector3(蛤蟆特效.特效底座.transform.position.x - 3f * this.攻击方向.x, 蛤蟆特效.特效底座.transform.position.y, 0f);
                蛤蟆特效.是否停止移动 = true;
                蛤蟆特效.是否骑乘状态 = true;
                蛤蟆特效.是否跟随角色 = true;
                if ((int)this.攻击方向.x == -1)
                {
                    this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if ((int)this.攻击方向.x == 1)
                {
                    this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                }
                蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                蛤蟆特效.是否停止移动 = true;
                蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                蛤蟆特效.GetComponentInChildren<自来也特效脚本>().特效转阶段("", 0);
                蛤蟆特效.GetComponentInChildren<自来也特效脚本>().水平移动(4f, 30f);
                return;
            }
            if (触发帧 == 5)
            {
                // Riding starts here: the flag is set, the hop count is zeroed and the looping
                // ride stage begins.
                this.蛤蟆骑乘中 = true;
                this.骑乘移动次数 = 0;
                this.攻击转阶段("二技能骑乘持续", "二技能骑乘持续", 0, false);
                return;
            }
        }
        else if (this.当前动画名 == "二技能骑乘持续")
        {
            if (触发帧 == 1)
            {
                // Id 1 syncs the toad to the rider and opens 奥义可接, which the riding branch of 使用奥义
                // requires.
                this.奥义可接 = true;
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                蛤蟆特效.GetComponentInChildren<自来也特效脚本>().特效转阶段("", 0);
                if ((int)this.攻击方向.x == -1)
                {
                    this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if ((int)this.攻击方向.x == 1)
                {
                    this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                }
                蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                蛤蟆特效.是否骑乘状态 = true;
                蛤蟆特效.是否跟随角色 = true;
                return;
            }
            if (触发帧 == 3)
            {
                // Each hop increments the count, flips the fighter and dashes 8. With the stick
                // beyond 0.2 on either axis, the hop also switches to 0.6× move speed.
                this.骑乘移动次数++;
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                this.角色翻转();
                // This id checks for a missing toad; the hop itself still happens without one.
                if (蛤蟆特效 != null)
                {
                    if ((int)this.攻击方向.x == -1)
                    {
                        this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    else if ((int)this.攻击方向.x == 1)
                    {
                        this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                    }
                    蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                    蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                    蛤蟆特效.是否骑乘状态 = true;
                    蛤蟆特效.是否跟随角色 = true;
                    蛤蟆特效.特效转阶段("", 0);
                }
                if (Mathf.Abs(this.输入方向.x) > 0.2f || Mathf.Abs(this.输入方向.y) > 0.2f)
                {
                    this.变速启动(this.移动速度 * 0.6f);
                    this.水平冲刺(8f, 30f, 10f);
                    return;
                }
                this.水平冲刺(8f, 30f, 10f);
                return;
            }
            else
            {
                if (触发帧 == 4)
                {
                    // Ids 4 and 5 clear the hop's speed change before the next decision.
                    this.变速解除();
                    return;
                }
                if (触发帧 == 5)
                {
                    this.变速解除();
                    this.播放音效(57);
                    自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                    // Loops back into the ride while fewer than 3 hops have been made. From 0 the
                    // count reads 1, 2 and 3 after successive hops, so the third hop's id 5
                    // dismounts and hands the toad 2 moves.
                    if (蛤蟆特效 != null && this.骑乘移动次数 < 3)
                    {
                        this.攻击转阶段("二技能骑乘持续", "二技能骑乘持续", 0, false);
                        if ((int)this.攻击方向.x == -1)
                        {
                            this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                        }
                        else if ((int)this.攻击方向.x == 1)
                        {
                            this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                        }
                        蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                        蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                        蛤蟆特效.是否骑乘状态 = true;
                        蛤蟆特效.是否跟随角色 = true;
                        return;
                    }
                    this.执行骑乘下马(2);
                    return;
                }
            }
        }
        else if (this.当前动画名 == "二技能喷火")
        {
            if (触发帧 == 444)
            {
                // Ids 444, 44, 45 and 455 stop and slam the toad, snap the fighter onto the toad's
                // base, hop, and snap again.
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                if ((int)this.攻击方向.x == -1)
                {
                    this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if ((int)this.攻击方向.x == 1)
                {
                    this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                }
                蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                蛤蟆特效.是否停止移动 = true;
                this.控制蛤蟆停下砸坑(this.蛤蟆忠.transform.position.x + 0f * this.攻击方向.x, this.蛤蟆忠.transform.position.y);
                蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                蛤蟆特效.GetComponentInChildren<自来也特效脚本>().特效转阶段("", 0);
                return;
            }
            if (触发帧 == 44)
            {
                this.滞空(8f);
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                this.底座位置.position = new Vector3(蛤蟆特效.特效底座.transform.position.x + 0f * this.攻击方向.x, 蛤蟆特效.特效底座.transform.position.y, 0f);
                return;
            }
            if (触发帧 == 45)
            {
                this.起跳(-3f, 20f, 10f);
                return;
            }
            if (触发帧 == 455)
            {
                this.滞空(5f);
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                this.底座位置.position = new Vector3(蛤蟆特效.特效底座.transform.position.x + 0f * this.攻击方向.x, 蛤蟆特效.特效底座.transform.position.y, 0f);
                return;
            }
            if (触发帧 == 1)
            {
                this.播放音效(new int[]
                {
                    47,
                    48
                });
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                if ((int)this.攻击方向.x == -1)
                {
                    this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if ((int)this.攻击方向.x == 1)
                {
                    this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                }
                蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                蛤蟆特效.GetComponentInChildren<自来也特效脚本>().特效转阶段("", 0);
                return;
            }
            if (触发帧 == 2)
            {
                // Fire breath: two long 20 by 1.8 boxes centred 8 ahead that pull targets
                // horizontally. The first floats grounded targets, the second launches them.
                this.生成攻击框(new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(20f, 1.8f), "二技能喷火", this, new float[]
                {
                    0f,
                    8f
                }, 0.15f, 160, 1, "二技能", "浮空", 3f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 8f, "水平吸附", 1f * this.攻击方向.x, 0.1f, 20f, 0.1f, 0f, "单次", 1, 1, "打击", 5, "暂无", "暂无");
                return;
            }
            if (触发帧 == 3)
            {
                this.生成攻击框(new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(20f, 1.8f), "二技能喷火", this, new float[]
                {
                    0f,
                    8f
                }, 0.15f, 160, 1, "二技能", "击飞", 11f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 8f, "水平吸附", 1f * this.攻击方向.x, 0.1f, 20f, 0.1f, 0f, "单次", 3, 1, "打击", 5, "暂无", "暂无");
                return;
            }
            // Id 33 opens the window in which 使用二技能 cancels the breath into a dismount.
            if (触发帧 == 33)
            {
                this.组合技可接 = true;
                return;
            }
            if (触发帧 == 4)
            {
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                // Returns to the ride with a short hover while fewer than 3 hops have been made;
                // otherwise it dismounts.
                if (this.蛤蟆忠 != null && this.骑乘移动次数 < 3)
                {
                    this.攻击转阶段("二技能骑乘持续", "二技能骑乘持续", 0, false);
                    this.滞空(5f);
                    if ((int)this.攻击方向.x == -1)
                    {
                        this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    else if ((int)this.攻击方向.x == 1)
                    {
                        this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                    }
                    蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                    蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                    蛤蟆特效.是否骑乘状态 = true;
                    蛤蟆特效.是否跟随角色 = true;
                    return;
                }
                this.执行骑乘下马(2);
                return;
            }
        }
        else if (this.当前动画名 == "二技能吐舌")
        {
            if (触发帧 == 0)
            {
                // The tongue opens its dismount window on id 0 and closes it on id 1.
                this.组合技可接 = true;
                return;
            }
            if (触发帧 == 11)
            {
                // Id 11 places a slam effect 2 behind the fighter, then stops the toad and has it
                // slam at its own position.
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + -this.攻击方向.x * 2f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "蛤蟆下砸特效", "不跟随", this);
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                if ((int)this.攻击方向.x == -1)
                {
                    this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if ((int)this.攻击方向.x == 1)
                {
                    this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                }
                蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                this.控制蛤蟆停下砸坑(this.蛤蟆忠.transform.position.x + 0f * this.攻击方向.x, this.蛤蟆忠.transform.position.y);
                蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                蛤蟆特效.GetComponentInChildren<自来也特效脚本>().特效转阶段("", 0);
                return;
            }
            if (触发帧 == 1)
            {
                this.组合技可接 = false;
                this.播放音效(new int[]
                {
                    45,
                    46
                });
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                if ((int)this.攻击方向.x == -1)
                {
                    this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if ((int)this.攻击方向.x == 1)
                {
                    this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                }
                蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                蛤蟆特效.GetComponentInChildren<自来也特效脚本>().特效转阶段("", 0);
                return;
            }

            if (触发帧 == 3)
            {
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                // Like the breath, the tongue returns to the ride while fewer than 3 hops have
                // been made; otherwise it dismounts.
                if (this.蛤蟆忠 != null && this.骑乘移动次数 < 3)
                {
                    this.攻击转阶段("二技能骑乘持续", "二技能骑乘持续", 0, false);
                    if ((int)this.攻击方向.x == -1)
                    {
                        this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    else if ((int)this.攻击方向.x == 1)
                    {
                        this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                    }
                    蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                    蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                    蛤蟆特效.是否骑乘状态 = true;
                    蛤蟆特效.是否跟随角色 = true;
                    return;
                }
                this.执行骑乘下马(2);
                return;
            }
        }
        else if (this.当前动画名 == "二技能下马")
        {
            if (触发帧 == 1)
            {
                // Dismount drops back down; id 2 lands with an impact effect and reopens
                // follow-ups and the normal press.
                格挡解除();
                起跳(5f, -15f, 15f);
                return;
            }
            else if (触发帧 == 2)
            {
                落地();
                base.生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 攻击方向.x * 0f, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "下砸特效红", "不跟随", this);
                后摇可接(1);
                普攻可接 = true;
                return;
            }
        }
        else if (this.当前动画名 == "奥义")
        {
            if (触发帧 == 1)
            {
                // Id 1 releases held sealing-grab targets, lunges and hits with a 16 by 4 box 6
                // ahead. Its callback shows a subtitle against certain named enemies.
                this.释放一技能抓取目标();
                this.水平冲刺(3.5f, 28f, 18f);
                this.起跳(1.5f, 30f, 15f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(16f, 4f), "普攻5段1", this, new float[]
                {
                    0f,
                    10f
                }, 0.15f, 320, 1, "奥义", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "普攻抓取", "水平击退", 1, 1, 45f, 8f, "暂无", 1.5f * this.攻击方向.x, 0.1f, 20f, 0.25f, 0.1f, "单次", 3, 1, "打击", 1, "暂无", "仙自奥义彩蛋检测");
                return;
            }
            if (触发帧 == 0)
            {
                this.播放音效(51);
                // Id 0 stops time for 0.5 s with a close-up and a burst effect.
                this.时停(0.5f);
                战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 20f, 0.5f, 0.9f, 20f);
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义炸气", "不跟随", this);
                return;
            }
            if (触发帧 == 2)
            {
                this.起跳(1.5f, -30f, 15f);
                return;
            }
            if (触发帧 == 3)
            {
                this.落地();
                return;
            }
            if (触发帧 == 4)
            {
                // Ids 4–11 flip and leap, hover under slow motion, dive, hover again, and spawn
                // the 奥义螺旋丸 effect 7 ahead.
                this.角色翻转();
                this.起跳(8f, 60f, 10f);
                this.水平冲刺(3f, 30f, 10f);
                return;
            }
            if (触发帧 == 5)
            {
                this.滞空(10f);
                this.时缓(0.3f, 1f);
                return;
            }
            if (触发帧 == 6)
            {
                this.起跳(2f, -60f, 10f);
                this.水平冲刺(2f, 30f, 25f);
                return;
            }
            if (触发帧 == 7)
            {
                this.滞空(8f);
                base.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 7f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义螺旋丸", this, this.角色归属, "暂无", 0);
                return;
            }
            if (触发帧 == 9)
            {
                // Id 9 shakes the screen, blurs, hits with a 16 by 4 box 8 ahead and leaves a
                // crater; ids 10 and 11 retreat and land. The blur needs a RadialBlur component on
                // the main camera.
                战斗通用事件.Instance.屏幕抖动("", 3);
                Camera.main.GetComponent<RadialBlur>().径向模糊(2f, 0.2f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(16f, 4f), "一技能超大丸3", this, new float[]
                {
                    0f,
                    12f
                }, 0.15f, 160, 1, "奥义", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 4f, "空中受击1", "", "水平击退", 1, 1, 10f, 15f, "暂无", 0f, 0.1f, 20f, 0.2f, 0f, "定格", 2, 0, "打击", 3, "暂无", "");
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "仙自大玉炸坑", "不跟随", this);
                return;
            }
            else if (触发帧 == 10)
            {
                this.起跳(8f, -60f, 10f);
                this.水平冲刺(3f, -40f, 25f);
                return;
            }
            else if (触发帧 == 11)
            {
                this.落地();
            }
        }
    }

    /// <summary>
    /// Handles normal-attack input, but only when not being hit. Branch order matters: the toad
    /// form and idle starts come first. The downward shortcut from 普攻1段 is tested before the plain
    /// 2段 follow-up, so a press held at y ≤ −0.2 never reaches the plain chain.
    /// </summary>
    public override void 使用普攻()
    {
        if (this.受击状态 == "无")
        {
            // In the toad form a press ends it with a 10 s cooldown; the form timer and follow-up
            // window are zeroed and the ground-pound finisher plays.
            if (特殊形态 == "小蛤蟆" && this.攻击状态 == "无")
            {
                this.技能冷却("一技能", 10f);
                this.一技能2段可接计时 = 0f;
                小蛤蟆持续时间 = 0f;
                特殊形态 = "无";
                this.攻击转阶段("一技能终结", "一技能终结", 0);
                if (this.攻击状态 == "二技能骑乘持续")
                {
                    this.变速解除();
                    this.格挡解除();
                    自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                    this.蛤蟆骑乘中 = false;
                    蛤蟆特效.是否骑乘状态 = false;
                    蛤蟆特效.是否跟随角色 = false;
                    if ((int)this.攻击方向.x == -1)
                    {
                        this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    else if ((int)this.攻击方向.x == 1)
                    {
                        this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                    }
                    蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                    蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                    蛤蟆特效.特效转阶段("", 0);
                    蛤蟆特效.移动次数计数 = 2;
                    return;
                }
                return;
            }
            else if (特殊形态 != "小蛤蟆" && this.攻击状态 == "无")
            {
                // Idle without the form starts stage 1, clearing any leftover speed change and
                // riding flag and landing the fighter.
                this.变速解除();
                this.普攻可接 = false;
                this.攻击转阶段("普攻1段", "普攻1段", 0);
                this.蛤蟆骑乘中 = false;
                this.落地();
                return;
            }

            // Downward shortcut: plays stage 普攻段数, then advances it and sets energy to 普攻段数 × 20.
            // For example, 普攻段数 3 plays 普攻3段 and leaves 4 with energy 80. 普攻段数 5 plays 普攻5段 and
            // wraps back to 2 with energy 40.
            if (this.攻击状态 == "普攻1段" && this.普攻可接 && this.输入方向.y <= -0.2f)
            {
                this.普攻可接 = false;
                this.攻击转阶段(string.Format("普攻{0}段", this.普攻段数), string.Format("普攻{0}段", this.普攻段数), 0);
                if (this.普攻段数 == 5)
                {
                    this.普攻段数 = 2;
                    this.当前能量 = this.普攻段数 * 20;
                    return;
                }
                this.普攻段数 = this.普攻段数 + 1;
                this.当前能量 = this.普攻段数 * 20;
                return;
            }
            else if (this.攻击状态 == "一技能终结" || this.攻击状态 == "一技能跳出" || this.攻击状态 == "一技能长按" || this.攻击状态 == "二技能控制吐舌")
            {
                if (this.普攻可接 && this.输入方向.y <= -0.2f)
                {
                    this.普攻可接 = false;
                    this.攻击转阶段(string.Format("普攻{0}段", this.普攻段数), string.Format("普攻{0}段", this.普攻段数), 0);
                    if (this.普攻段数 == 5)
                    {
                        this.普攻段数 = 2;
                        this.当前能量 = this.普攻段数 * 20;
                        return;
                    }
                    this.普攻段数 = this.普攻段数 + 1;
                    this.当前能量 = this.普攻段数 * 20;
                    return;
                }
            }
            else if (this.攻击状态 == "普攻1段" && this.普攻可接 && this.输入方向.y > -0.2f)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻2段", "普攻2段", 0);
                this.普攻段数 = 3;
                this.当前能量 = this.普攻段数 * 20;
                return;
            }
            else if (this.攻击状态 == "普攻2段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻3段", "普攻3段", 0);
                this.普攻段数 = 4;
                this.当前能量 = this.普攻段数 * 20;
                return;
            }
            else if (this.攻击状态 == "普攻3段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻4段", "普攻4段", 0);
                this.普攻段数 = 5;
                this.当前能量 = this.普攻段数 * 20;
                return;
            }
            else if (this.攻击状态 == "普攻4段" && this.组合技可接)
            {
                this.普攻可接 = false;
                this.组合技可接 = false;
                this.攻击转阶段("普攻4段", "普攻4段", 112);
                this.普攻段数 = 5;
                this.当前能量 = this.普攻段数 * 20;
                return;
            }
            else if (this.攻击状态 == "普攻4段" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻5段", "普攻5段", 0);
                this.普攻段数 = 2;
                this.当前能量 = this.普攻段数 * 20;
                return;
            }
            else if (this.攻击状态 == "一技能结印" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.变速解除();
                this.技能冷却("一技能", 10f);
                this.一技能2段可接计时 = 0f;
                this.攻击转阶段("一技能飞踢", "一技能飞踢", 0);
                return;
            }
            else if (this.攻击状态 == "一技能飞踢" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.变速解除();
                this.技能冷却("一技能", 10f);
                this.一技能2段可接计时 = 0f;
                this.攻击转阶段("一技能终结", "一技能终结", 0);
                return;
            }
            else if (this.攻击状态 == "二技能结印" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.技能冷却("二技能", 12f);
                this.二技能2段可接计时 = 0f;
                this.蛤蟆骑乘中 = true;
                this.骑乘移动次数 = 0;
                this.变速解除();
                this.攻击转阶段("二技能喷火", "二技能喷火", 0);
                return;
            }
            else if (this.攻击状态 == "二技能控制" && this.普攻可接)
            {
                this.普攻可接 = false;
                this.技能冷却("二技能", 12f);
                this.二技能2段可接计时 = 0f;
                this.攻击转阶段("二技能控制吐舌", "二技能控制吐舌", 0);
                return;
            }
            else if (this.攻击状态 == "二技能骑乘持续" && this.二技能2段可接计时 > 0f)
            {
                this.技能冷却("二技能", 12f);
                this.二技能2段可接计时 = 0f;
                this.变速解除();
                this.攻击转阶段("二技能喷火", "二技能喷火", 32);
                this.获取蛤蟆特效().是否停止移动 = true;
                this.控制蛤蟆停下砸坑(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y);
                return;
            }
        }
    }

    /// <summary>
    /// Handles skill-one input, ignored while being hit. The first matching branch acts and
    /// returns.
    /// </summary>
    public override void 使用一技能()
    {
        if (this.受击状态 == "无")
        {
            // In the toad form the press jumps out early with a 10 s cooldown. The window test
            // passes for any non-negative timer.
            if (特殊形态 == "小蛤蟆" && this.攻击状态 == "无" && this.一技能2段可接计时 >= 0f)
            {
                小蛤蟆持续时间 = 0f;
                this.技能冷却("一技能", 10f);
                this.一技能2段可接计时 = 0f;
                特殊形态 = "无";
                this.变速解除();
                this.攻击转阶段("一技能跳出", "一技能跳出", 0, false);
                return;
            }
            else if (this.攻击状态 == "普攻3段" && this.一技能冷却计时 <= 0f && this.一技能2段可接计时 <= 0f && this.组合技可接)
            {
                this.攻击转阶段("一技能夹住", "一技能夹住", 0, false);
                this.技能冷却("一技能", 12f);
                this.一技能2段可接计时 = 4.2166667f;
                return;
            }
            else if (this.攻击状态 == "二技能骑乘持续" && this.一技能冷却计时 <= 0f)
            {
                this.变速解除();
                this.格挡解除();
                this.攻击转阶段("一技能夹住", "一技能夹住", 0, false);
                this.技能冷却("一技能", 12f);
                this.技能冷却("二技能", 12f);
                this.二技能2段可接计时 = 0f;
                this.一技能2段可接计时 = 4.2166667f;
                自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                this.蛤蟆骑乘中 = false;
                蛤蟆特效.是否骑乘状态 = false;
                蛤蟆特效.是否跟随角色 = false;
                if ((int)this.攻击方向.x == -1)
                {
                    this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if ((int)this.攻击方向.x == 1)
                {
                    this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                }
                蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                蛤蟆特效.GetComponentInChildren<自来也特效脚本>().特效转阶段("", 0);
                this.控制蛤蟆停下砸坑(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y);
                return;
            }
            else if (this.攻击状态 == "一技能飞踢" && this.普攻可接)
            {
                this.变速解除();
                this.普攻可接 = false;
                this.攻击转阶段("一技能夹住", "一技能夹住", 0);
                this.技能冷却("一技能", 12f);
                this.一技能2段可接计时 = 4.2166667f;
                return;
            }
            else if ((this.攻击状态 == "无" || this.一技能可接) && this.一技能冷却计时 <= 0f && this.一技能2段可接计时 <= 0f)
            {
                this.落地();
                this.变速解除();
                this.技能冷却("一技能", 12f);
                this.攻击转阶段("一技能结印", "一技能结印", 0);
                this.蛤蟆骑乘中 = false;
                this.一技能2段可接计时 = 4.2166667f;
                return;
            }
            else if (this.攻击状态 == "一技能结印" && this.组合技可接)
            {
                this.组合技可接 = false;
                this.攻击转阶段("一技能长按", "一技能长按", 0);
                this.技能冷却("一技能", 12f);
                this.一技能2段可接计时 = 0f;
                return;
            }
            else if (this.攻击状态 == "普攻5段" && this.组合技可接 && this.一技能冷却计时 <= 0f && this.一技能2段可接计时 <= 0f)
            {
                this.组合技可接 = false;
                this.攻击转阶段("普攻5段", "普攻5段", 60);
                this.技能冷却("一技能", 10f);
                this.一技能2段可接计时 = 0f;
                return;
            }
        }
    }

    /// <summary>
    /// Handles skill-two input, ignored while being hit. The first matching branch acts and
    /// returns.
    /// </summary>
    public override void 使用二技能()
    {
        if (this.受击状态 == "无")
        {
            // In the toad form: leaves the form, releases held targets, sets a 13 s cooldown and
            // enters 二技能结印 at 5 with a 3.5 s follow-up window.
            if (特殊形态 == "小蛤蟆" && this.攻击状态 == "无" && this.二技能冷却计时 <= 0f)
            {
                小蛤蟆持续时间 = 0f;
                this.一技能2段可接计时 = 0f;
                特殊形态 = "无";
                this.释放一技能抓取目标();
                this.技能冷却("二技能", 13f);
                this.攻击转阶段("二技能结印", "二技能结印", 5);
                this.二技能2段可接计时 = 3.5f;
                return;
            }
            else if ((this.攻击状态 == "普攻3段" || this.攻击状态 == "一技能飞踢") && this.二技能冷却计时 <= 0f && this.二技能2段可接计时 <= 0f && this.组合技可接)
            {
                this.定时无敌(0.5f);
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y + 2f), new Vector2(1f, 1f), (int)this.攻击方向.x, "仙自消失烟", "不跟随", this);
                this.播放音效(50);
                蛤蟆忠 = base.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y + 0f), new Vector2(1f, 1f), (int)this.攻击方向.x, "空动画", this, this.角色归属, "暂无", 0);
                if ((int)this.攻击方向.x == -1)
                {
                    this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if ((int)this.攻击方向.x == 1)
                {
                    this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                }
                this.蛤蟆忠.GetComponentInChildren<攻击特效脚本>().特效转阶段("", 33);
                this.蛤蟆忠.GetComponentInChildren<自来也特效脚本>().是否骑乘状态 = false;
                this.蛤蟆忠.GetComponentInChildren<自来也特效脚本>().是否跟随角色 = false;
                this.蛤蟆忠.GetComponentInChildren<自来也特效脚本>().蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                this.蛤蟆忠.GetComponentInChildren<自来也特效脚本>().移动次数计数 = 1;
                this.蛤蟆忠.GetComponentInChildren<自来也特效脚本>().水平移动(8f, 40f);
                base.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y + this.浮空高度), new Vector2(1f, 1f), (int)this.攻击方向.x, "仙自消失烟", "不跟随", this);
                this.起跳(0.1f, 20f, 10f);
                this.滞空(5f);
                this.攻击转阶段("二技能二段骑乘", "二技能二段骑乘", 6, false);
                this.二技能2段可接计时 = 3.5f;
                this.技能冷却("二技能", 16f);
                return;
            }
            else if ((this.攻击状态 == "无" || this.二技能可接) && this.二技能冷却计时 <= 0f && !this.蛤蟆骑乘中)
            {
                this.变速解除();
                this.蛤蟆骑乘中 = false;
                this.技能冷却("二技能", 13f);
                this.攻击转阶段("二技能结印", "二技能结印", 0);
                this.二技能2段可接计时 = 3.5f;
                return;
            }
            else if ((this.攻击状态 == "无" || this.二技能可接) && this.二技能2段可接计时 > 0f && !this.蛤蟆骑乘中)
            {
                this.蛤蟆骑乘中 = false;
                this.攻击转阶段("二技能控制", "二技能控制", 0);
                this.二技能2段可接计时 = 0f;
                this.技能冷却("二技能", 13f);
                return;
            }
            else if ((this.攻击状态 == "二技能控制" || this.攻击状态 == "二技能结印") && this.组合技可接)
            {
                this.攻击转阶段("二技能二段骑乘", "二技能二段骑乘", 0, false);
                this.二技能2段可接计时 = 3.5f;
                this.技能冷却("二技能", 13f);
                return;
            }
            else if (this.攻击状态 == "二技能骑乘持续" && this.二技能2段可接计时 > 0f && this.蛤蟆骑乘中)
            {
                this.变速解除();
                this.攻击转阶段("二技能吐舌", "二技能吐舌", 0, false);
                this.二技能2段可接计时 = 0f;
                this.技能冷却("二技能", 13f);
                return;
            }
            else if (this.攻击状态 == "二技能骑乘持续" && this.蛤蟆骑乘中)
            {
                this.变速解除();
                this.二技能2段可接计时 = 0f;
                this.定时无敌(0.3f);
                this.执行骑乘下马(2);
                return;
            }
            else if ((this.攻击状态 == "二技能喷火" || this.攻击状态 == "二技能吐舌") && this.组合技可接)
            {
                this.变速解除();
                this.二技能2段可接计时 = 0f;
                this.技能冷却("二技能", 13f);
                this.定时无敌(0.3f);
                this.执行骑乘下马(2);
                return;
            }
        }
    }

    /// <summary>
    /// If the fighter is in the toad form and the scroll is ready, the form ends first, with a 12 s
    /// skill-one cooldown and held targets released; base.使用秘卷 runs in every case.
    /// </summary>
    public override void 使用秘卷()
    {
        if (特殊形态 == "小蛤蟆" && this.攻击状态 == "无" && this.受击状态 == "无" && this.秘卷冷却计时 <= 0f && !this.是否时停)
        {
            this.无敌解除();
            this.变速解除();
            this.释放一技能抓取目标();
            小蛤蟆持续时间 = 0f;
            this.技能冷却("一技能", 12f);
            this.一技能2段可接计时 = 0f;
            特殊形态 = "无";
        }
        base.使用秘卷();
    }

    /// <summary>
    /// Same form exit as 使用秘卷, keyed on the summon cooldown; base.使用通灵 runs in every case.
    /// </summary>
    public override void 使用通灵()
    {
        if (特殊形态 == "小蛤蟆" && this.攻击状态 == "无" && this.受击状态 == "无" && this.通灵冷却计时 <= 0f && !this.是否时停)
        {
            this.无敌解除();
            this.变速解除();
            this.释放一技能抓取目标();
            小蛤蟆持续时间 = 0f;
            this.技能冷却("一技能", 12f);
            this.一技能2段可接计时 = 0f;
            特殊形态 = "无";
        }
        base.使用通灵();
    }

    /// <summary>
    /// Toad form with at least 4 points: leaves the form, spends all points, sets armor to 3 and
    /// plays the ultimate from the start.
    /// </summary>
    public override void 使用奥义()
    {
        if (特殊形态 == "小蛤蟆" && this.攻击状态 == "无" && this.当前奥义点数 >= 4 && this.受击状态 == "无" && !this.是否时停)
        {
            this.无敌解除();
            this.变速解除();
            this.释放一技能抓取目标();
            小蛤蟆持续时间 = 0f;
            this.一技能2段可接计时 = 0f;
            特殊形态 = "无";
            this.当前奥义点数 = 0;
            this.落地();
            this.霸体等级 = 3;
            this.攻击转阶段("奥义", "奥义", 0, false);
            return;
        }
        else if (this.攻击状态 == "二技能骑乘持续" && this.当前奥义点数 >= 4 && this.受击状态 == "无")
        {
            if (this.攻击状态 == "无" || this.奥义可接)
            {
                if (!this.是否时停)
                {
                    this.播放音效(18);
                    this.二技能2段可接计时 = 0f;
                    this.技能冷却("二技能", 13f);
                    this.变速解除();
                    this.格挡解除();
                    自来也特效脚本 蛤蟆特效 = this.获取蛤蟆特效();
                    this.蛤蟆骑乘中 = false;
                    蛤蟆特效.是否骑乘状态 = false;
                    蛤蟆特效.是否跟随角色 = false;
                    if ((int)this.攻击方向.x == -1)
                    {
                        this.蛤蟆忠.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    else if ((int)this.攻击方向.x == 1)
                    {
                        this.蛤蟆忠.transform.rotation = Quaternion.Euler(0f, 90 - (int)this.攻击方向.x * 90, 0f);
                    }
                    蛤蟆特效.攻击方向 = (int)this.攻击方向.x;
                    蛤蟆特效.蛤蟆y方向指令 = this.读取蛤蟆y方向输入();
                    蛤蟆特效.特效转阶段("", 0);
                    蛤蟆特效.移动次数计数 = 2;
                    this.攻击转阶段("奥义", "奥义", 20, false);
                    this.当前奥义点数 = 0;
                    this.霸体等级 = 3;
                    return;
                }
            }
        }
        base.使用奥义();
    }

    /// <summary>
    /// Handles hit callbacks named by the boxes above. 仙自普攻标记 remembers the target for 1.5 s.
    /// 仙自奥义彩蛋检测 shows a subtitle chosen by the target's parent object name and does nothing for
    /// other names; it requires the target to have a parent transform.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "仙自普攻标记")
        {
            仙自普攻标记目标计时 = 1.5f;
            仙自普攻标记目标 = 命中目标;
            return;
        }

        if (回调效果 == "仙自奥义彩蛋检测")
        {
            if (命中目标.transform.parent.name == "六道集结天道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("游龙当归海，海不迎我自来也！", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "六道天道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("我永远不会放弃", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "六道修罗道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("我应该教过你不管面对任何对手都不能掉以轻心", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "六道地狱道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("能把完全死掉的三个人复活的忍术怎么可能会有", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "六道畜生道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("别想使用通灵之术！", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "六道人间道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("抓住你身后的破绽了!", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "六道饿鬼道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("用近身战确认一下吧", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "疾风鸣人(Clone)")
            {
                显示UI脚本.Instance.字幕显示("吃点这个吧", 2f);
            }

        }
    }

    /// <summary>
    /// Handles grab callbacks named by the grab boxes above. The three effects are tested with
    /// separate ifs, but each box carries only one callback name.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        // Sealing-grab catch: the target is added without a duplicate check, tinted yellow and
        // made transparent, and each catch restarts the 4.2166667 s hold.
        if (回调效果 == "一技能结印抓取命中")
        {
            this.一技能抓取目标.Add(命中目标);
            命中目标.底座贴图.color = new Color(1f, 1f, 0f);
            命中目标.GetComponentInChildren<Character>().角色透明(0f);
            if (this.一技能抓取目标 != null)
            {
                this.一技能抓取计时 = 4.2166667f;
                显示UI脚本.Instance.字幕显示("结束了！", 1.5f);
            }
        }
        // Normal-attack sealing catch: the target is made transparent, its base position is
        // recorded for the later drop, and a 3 s hold starts.
        if (回调效果 == "一技能普攻结印抓取命中")
        {
            this.一技能终结抓取目标.Add(命中目标);
            命中目标.GetComponentInChildren<Character>().角色透明(0f);
            this.记录蛤蟆结束x = 命中目标.底座位置.position.x;
            this.记录蛤蟆结束y = 命中目标.底座位置.position.y;
            if (this.一技能终结抓取目标.Count > 0)
            {
                this.一技能抓取计时 = 3f;
                显示UI脚本.Instance.字幕显示("结束了！", 1.5f);
            }
            // A toad effect is spawned on the caught target and follows its base, using the
            // target's own facing.
            base.生成纯特效(this.技能预制体[1], new Vector2(命中目标.底座位置.position.x + this.攻击方向.x * 0f, 命中目标.底座位置.position.y), new Vector2(1f, 1f), (int)命中目标.攻击方向.x, "敌人小蛤蟆", "跟随底座", 命中目标);
            // Sound 62 plays only when the target's health is 800 or less; a subtitle then follows
            // by parent name, as in 命中回调.
            if (命中目标.GetComponentInChildren<Character>().当前血量 <= 800f)
            {
                this.播放音效(62);
            }
            if (命中目标.transform.parent.name == "六道集结天道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("游龙当归海，海不迎我自来也！", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "六道天道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("我永远不会放弃", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "六道修罗道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("我应该教过你不管面对任何对手都不能掉以轻心", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "六道地狱道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("能把完全死掉的三个人复活的忍术怎么可能会有", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "六道畜生道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("别想使用通灵之术！", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "六道人间道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("抓住你身后的破绽了!", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "六道饿鬼道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("用近身战确认一下吧", 2f);
                return;
            }
            if (命中目标.transform.parent.name == "疾风鸣人(Clone)")
            {
                显示UI脚本.Instance.字幕显示("吃点这个吧", 2f);
                return;
            }
        }
        // Marks that a normal-attack grab with this callback connected.
        if (回调效果 == "普攻抓取命中检测")
        {
            this.普攻抓取是否命中 = true;
        }
    }

    /// <summary>
    /// Hard-AI hook. Each AI state runs independent ifs, so one call can send several inputs in a
    /// row; each input handler then takes whatever branch the current state allows.
    /// </summary>
    public override void 困难人机自定义(人机控制脚本 人机)
    {
        if (人机.人机状态 == "攻击")
        {
            // The ultimate fires when there are at least 4 points, the target's 替身冷却计时 is at least
            // 2.5, it is not invincible, and its health is within (1 + 伤害加成) × 1600. For example,
            // 伤害加成 0.25 allows up to 2000.
            if (this.当前奥义点数 >= 4 && 人机.锁定目标.替身冷却计时 >= 2.5f && !人机.锁定目标.是否无敌 && 人机.锁定目标.当前血量 <= (1f + 人机.锁定目标.伤害加成) * 1600f)
            {
                this.使用奥义();
                显示UI脚本.Instance.敌方表情();
            }
            if (this.二技能冷却计时 <= 0f && 人机.水平距离判断() <= 16f && 人机.竖直距离判断() <= 2.5f)
            {
                this.使用二技能();
            }
            // Skill one is used only against a target that is itself attacking.
            if (this.一技能冷却计时 <= 0f && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 2.5f && 人机.锁定目标.攻击状态 != "无")
            {
                this.使用一技能();
            }
            if (this.攻击状态 == "一技能结印" && 人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 2f)
            {
                this.使用一技能();
            }
            // From these states a normal press drives the follow-ups: breath from 结印, the control
            // tongue from 控制, breath while riding with the window open, and the finisher from the
            // kick.
            if ((this.攻击状态 == "二技能结印" || this.攻击状态 == "二技能控制" || this.攻击状态 == "二技能骑乘持续" || this.攻击状态 == "一技能飞踢") && 人机.水平距离判断() <= 20f && 人机.竖直距离判断() <= 3f)
            {
                this.使用普攻();
                return;
            }
        }
        else if (人机.人机状态 == "追击")
        {
            if (this.一技能冷却计时 <= 0f && 人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 2.5f && 人机.锁定目标.攻击状态 != "无")
            {
                this.使用一技能();
            }
            // In pursuit, skill two also fires while its follow-up window is open, so the second
            // press takes control of the toad or mounts it.
            if ((this.二技能冷却计时 <= 0f || this.二技能2段可接计时 > 0f) && 人机.水平距离判断() <= 18f && 人机.竖直距离判断() <= 2.5f)
            {
                this.使用二技能();
            }
            if (this.攻击状态 == "普攻4段" || this.攻击状态 == "二技能荡" || this.攻击状态 == "二技能荡秋千命中")
            {
                if (this.一技能冷却计时 <= 0f && 人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 2f)
                {
                    this.使用一技能();
                }
            }
            if ((this.攻击状态 == "二技能结印" || this.攻击状态 == "二技能控制" || this.攻击状态 == "二技能骑乘持续") && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 3f)
            {
                this.使用二技能();
            }
            // Normal presses from the summon, control, ride or sealing-pose states turn into
            // breath, tongue, ride breath or the flying kick.
            if ((this.攻击状态 == "二技能结印" || this.攻击状态 == "二技能控制" || this.攻击状态 == "二技能骑乘持续" || this.攻击状态 == "一技能结印") && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 3f)
            {
                this.使用普攻();
                return;
            }
        }
        else if (人机.人机状态 == "走位")
        {
            if (this.一技能冷却计时 <= 0f && 人机.水平距离判断() <= 18f && 人机.竖直距离判断() <= 2.5f && 人机.锁定目标.攻击状态 != "无")
            {
                this.使用一技能();
            }
            if ((this.二技能冷却计时 <= 0f || this.二技能2段可接计时 > 0f) && 人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 2.5f)
            {
                this.使用二技能();
            }
            // Skill one from the kick, with 普攻可接 set, or while riding turns into the pincer grab.
            if ((this.攻击状态 == "一技能飞踢" || this.攻击状态 == "二技能骑乘持续") && 人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 2f)
            {
                this.使用一技能();
            }
        }
    }
}
