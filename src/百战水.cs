/*
 * Runs one fighter character on top of the `Character` base class. `Start` and `Update` keep
 * several pieces of state current: the 二技能能量 resource (capped at 3 × cd2), the decaying 强化能量 (kept
 * between 0 and 4), a timed mark on one target (飞雷神), and up to two placed kunai objects (苦无). The
 * 使用… input methods check 受击状态, 攻击状态, cooldowns and those resources, then call 攻击转阶段 to pick a
 * stage. Animation events come back through `A动画事件`, keyed by 当前动画名 and frame number, and spawn
 * hit boxes, effects, movement and sounds. Hit and grab callbacks set the mark, which later stages
 * teleport to. 困难人机自定义 drives the same input methods from range checks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unity.VisualScripting;

/// <summary>
/// cd1 is the base cooldown for skill one. The follow-up branches and the 一技能4 opener pass cd1 to
/// 技能冷却; the 一技能1 and 一技能5 openers pass cd1 + 3.
/// </summary>
public class 百战水 : Character
{   //角色主脚本
    //非技能变量
    public float cd1;
    /// <summary>
    /// One charge of 二技能能量. 使用二技能 and 使用子技能二 each cost cd2, 使用子技能一 costs 0.65 × cd2, and the pool
    /// is capped at 3 × cd2. With cd2 = 10 the pool starts at 20 and caps at 30.
    /// </summary>
    public float cd2;
    /// <summary>
    /// Seconds left on the counter window opened by 使用子技能二 (set to 1). While it is above 0 the
    /// outline material and 防反碰撞体 are on. Update counts it down only outside time-stop, and 二技能2段
    /// zeroes it once the last kunai is used.
    /// </summary>
    [HideInInspector]
    public float 超级无敌防反;
    /// <summary>
    /// Counts down to 0 in Update; 使用子技能二 resets it to 0.
    /// </summary>
    [HideInInspector]
    public float 防反间隔;
    /// <summary>
    /// Set to 2 each time 使用子技能二 opens the counter window.
    /// </summary>
    [HideInInspector]
    public int 防反次数;
    /// <summary>
    /// When true, 使用普攻 and 使用一技能 can break out of specific animations. Stage 5 of skill one goes to
    /// 飞雷神中断, 二技能1段 goes to 普攻4段, the counter animations go to 防反取消, and 一技能2段 with a mark goes to
    /// 一技能11.
    /// </summary>
    public bool 一技能打断;

    /// <summary>
    /// The currently marked character, set only through 飞标. Update drops it when 飞雷神时间 runs out.
    /// Stages test it with Unity's object truth test before teleporting relative to its 底座位置.
    /// </summary>
    public Character 飞雷神;
    /// <summary>
    /// Remaining life of the mark in seconds (4 or 5 from 飞标). It is refreshed on every new mark,
    /// not summed.
    /// </summary>
    [HideInInspector]
    public float 飞雷神时间;
    /// <summary>
    /// Placed kunai, never more than two (see 生成苦无). Index 0 always holds the older placement.
    /// </summary>
    public List<GameObject> 苦无;
    /// <summary>
    /// 0 after 使用二技能, 1 after 使用子技能二. In 二技能3段, type 1 with no horizontal input jumps to the kunai
    /// farthest from the character.
    /// </summary>
    public int 飞雷神类型;

    /// <summary>
    /// Starts at 2 × cd2. It regenerates 1 per second, or 2 in the 强者 form, up to 3 × cd2.
    /// </summary>
    [HideInInspector]
    public float 二技能能量;
    /// <summary>
    /// A 0.2 s input window opened by 使用子技能一. While it is open, the first vertical input with
    /// magnitude above 0.2 is stored in 二技能y2 and the window closes.
    /// </summary>
    [HideInInspector]
    public float 二技能y1;
    /// <summary>
    /// Its sign picks the effect in 二技能1段 frame 0: above 0 gives 百战水标2, below 0 gives 百战水标3, and 0
    /// (no input caught) gives 百战水标1.
    /// </summary>
    [HideInInspector]
    public float 二技能y2;
    /// <summary>
    /// The same kind of 0.2 s window for horizontal input, opened by 使用二技能. It feeds 二技能x2.
    /// </summary>
    [HideInInspector]
    public float 二技能x1;
    /// <summary>
    /// Its sign picks the rightmost (above 0) or leftmost (below 0) kunai in 二技能2段 and 二技能3段. 0
    /// means stay in place.
    /// </summary>
    [HideInInspector]
    public float 二技能x2;

    /// <summary>
    /// Kept between 0 and 4. Its band selects skill-one variants and icons: 0 is one band, (0, 2]
    /// another, and above 2 the third. Several actions add 2. 当前能量 shows it as a percentage, so 3
    /// shows as 75.
    /// </summary>
    [HideInInspector]
    public float 强化能量;
    /// <summary>
    /// Hold timer for the attack button. 使用普攻 grows it by deltaTime only once something has set it
    /// above 0. Update resets it to 0 as soon as a frame passes without it changing, so it survives
    /// only while the input keeps calling 使用普攻 every frame.
    /// </summary>
    [HideInInspector]
    public float 普攻长按;
    /// <summary>
    /// The skill-one hold timer. It works like 普攻长按 and is read by 一技能3段 frame 4 and 一技能9段 frame 1.
    /// </summary>
    [HideInInspector]
    public float 一技能长按;
    /// <summary>
    /// Last frame's copy of 普攻长按, used by Update to notice that the hold stopped growing.
    /// </summary>
    [HideInInspector]
    public float 普攻长按1;
    /// <summary>
    /// Last frame's copy of 一技能长按, used the same way.
    /// </summary>
    [HideInInspector]
    public float 一技能长按1;
    //百战水变量
    private AudioSource 声音;
    /// <summary>
    /// The effect spawned at 一技能5段 frame 0. 飞雷神中断 reads its 百战水技能 component to place its hit box,
    /// then returns it to the pool.
    /// </summary>
    private GameObject 超级无敌飞雷神;
    /// <summary>
    /// The one screen filter that follows the camera. Before a new one is made, the old one is
    /// ended with 特效转阶段("", 0), so at most one is tracked.
    /// </summary>
    private 纯特效脚本 滤镜;
    /// <summary>
    /// Fallback lifetime for 滤镜 (10 or 6 seconds). When it reaches 0, Update ends any filter still
    /// alive.
    /// </summary>
    private float 滤镜时间;
    /// <summary>
    /// Cleared when 普攻3段 starts. From 普攻3段, 普攻5段 needs this flag true, down input and a mark;
    /// whenever it is false, 普攻4段 is chosen.
    /// </summary>
    public bool 普攻标记;
    /// <summary>
    /// Used while 超级无敌防反 is above 0; 默认材质 is used otherwise.
    /// </summary>
    public Material 描边材质;
    public Material 默认材质;
    /// <summary>
    /// Result of 飞雷神选择: the chosen kunai position and its index in 苦无.
    /// </summary>
    [Serializable]
    public struct 苦无节点
    {
        public Vector2 pos;
        public int num;
    }

    /// <summary>
    /// Counts down to 0 each frame; 使用子技能二 sets it to 0.1.
    /// </summary>
    private float 防反cd;
    /// <summary>
    /// The box collider on the parent's third child (index 2). It is enabled only during the
    /// counter window or while 攻击状态 is "防反1".
    /// </summary>
    private BoxCollider2D 防反碰撞体;
    /// <summary>
    /// Marker instance that follows the marked target's position. When there is no mark it is
    /// parked at (0, -100).
    /// </summary>
    private Transform 标记;
    /// <summary>
    /// One-shot guard so the "反" scroll icon is swapped only once.
    /// </summary>
    private bool 专属秘卷图标替换;
    /// <summary>
    /// Set by 二技能显示 when energy is below 0.65 × cd2. Update then calls 二技能显示 again exactly once,
    /// when energy crosses that threshold.
    /// </summary>
    private bool 子技能显示标记;
    protected override void Start()
    { //角色初始默认执行一次，普通状态
        // base.Start must run first because the calls below read fields such as 技能图标, 角色控制方 and
        // 底座位置.
        base.Start();
        显示UI脚本.Instance.子技能一启用(this, 角色控制方, 技能图标[7]); //二技能显示
        // Relies on the hierarchy: the parent's child at index 2 carries this collider and also
        // the 百战水导雷 component used by 使用秘卷 and 防反2.
        防反碰撞体 = transform.parent.GetChild(2).GetComponent<BoxCollider2D>();
        GameObject 标记1 = Instantiate(技能预制体[1]);
        标记 = 标记1.transform;
        标记.transform.parent = 底座位置;
        // The volume is copied from the global setting once, here; later changes to that setting
        // are not picked up by this source.
        声音 = GetComponent<AudioSource>();
        声音.volume = 全局管理脚本.Instance.音效音量;
        // Parks the marker at y = -100 until Update finds a mark to follow.
        标记.position = new Vector2(0, -100);
        //百战水
        二技能能量 = cd2 * 2; ;
        // Energy was just set to two charges (20 when cd2 = 10). Starting 二技能禁用 as true lets
        // Update's first frame see energy ≥ cd2, clear the flag and call 二技能显示.
        二技能禁用 = true;

        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[6], 技能图标[9]); //初始
        显示UI脚本.Instance.能量条图标更新(this, 角色控制方, 技能图标[11]);
    }
    /// <summary>
    /// Re-applies the skill UI when the character is switched in. The next Update replaces the
    /// first row with 技能图标[切换判断], [6] and [9].
    /// </summary>
    public override  void 切换上场()
    {                                                
        显示UI脚本.Instance.子技能一启用(this, 角色控制方, 技能图标[7]); //二技能显示
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]); //初始
        显示UI脚本.Instance.能量条图标更新(this, 角色控制方, 技能图标[11]);
    }    
    /// <summary>
    /// Runs every frame after base.Update. It handles hold detection, counter visuals, energy
    /// regeneration, icon choice, the mark and its timer, input windows, filter expiry, and 强化能量
    /// decay, in that order.
    /// </summary>
    protected override void Update()
    { //角色特殊状态

        base.Update();
        if (!专属秘卷图标替换 &&绑定秘卷 == "反") { 显示UI脚本.Instance.秘卷通灵图标更新(this, 角色归属, 技能图标[10], null); 专属秘卷图标替换 = true; }
        // Hold detection pauses during time-stop, so a hold is not cancelled while the game is
        // frozen.
        if (!是否时停)
        {
            // If 使用一技能 grew the timer since last frame, just record it; otherwise the hold has
            // ended and both copies reset to 0.
            if (一技能长按1 != 一技能长按) { 一技能长按1 = 一技能长按; } //攻击状态每帧监听
            else
            {
                if (一技能长按 != 0)
                {
                    一技能长按 = 0;
                    一技能长按1 = 0;
                }
            }
            if (普攻长按1 != 普攻长按) { 普攻长按1 = 普攻长按; } //攻击状态每帧监听
            else
            {
                if (普攻长按 != 0)
                {
                    普攻长按 = 0;
                    普攻长按1 = 0;
                }
            }
        }

        //百战水
        if (超级无敌防反 > 0) { 角色贴图.material = 描边材质; } //描边
        else { 角色贴图.material = 默认材质; }
        // The counter hit area is live both during the 子技能二 window and during the scroll counter
        // stance "防反1".
        if (超级无敌防反 > 0 || 攻击状态 == "防反1") { 防反碰撞体.enabled=true; }
        else { 防反碰撞体.enabled = false; }
        //
        if (强化形态 == "强者") { 二技能能量 = Mathf.Min(cd2 * 3, 二技能能量 + 2 * Time.deltaTime); }
        else { 二技能能量 = Mathf.Min(cd2 * 3, 二技能能量 + Time.deltaTime); }
        //
        if (二技能能量 >= cd2 * 0.65f && 子技能显示标记) { 子技能显示标记 = false; 二技能显示(); }
        // Flips 二技能禁用 off once energy reaches one charge and back on below it. Only the upward
        // crossing refreshes the buttons.
        if (二技能能量 >= cd2 && 二技能禁用) { 二技能禁用 = false; 二技能显示(); }
        else if (二技能能量 < cd2 && !二技能禁用) { 二技能禁用 = true; }
        //
        int 切换判断 = 0;
        if (强化能量 > 2) { 切换判断 = 2; }
        else if (强化能量 > 0) { 切换判断 = 1; }
        else { 切换判断 = 0; }
        if (一技能2段可接计时 > 0) { 切换判断 += 3; }
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[切换判断], 技能图标[6], 技能图标[9]);
        //
        if (飞雷神时间 > 0) { 飞雷神时间 -= Time.deltaTime; }
        else
        {
            // When the mark timer runs out, the mark itself is dropped, so every later 飞雷神 check
            // fails.
            飞雷神时间 = 0;
            飞雷神 = null;
        }
        // The marker is positioned every frame, so it tracks a moving target.
        if (飞雷神) { 标记.position = 飞雷神.transform.position; }
        else { 标记.position = new Vector2(0, -100); }
        //
        一技能黄条值 = 一技能2段可接计时 / 5;
        // Yellow bars: the follow-up timer over 5 (its full value) and energy over 3 × cd2. For
        // example, energy 15 with cd2 = 10 gives 0.5. 一技能2段可接计时 is not counted down in this class.
        二技能黄条值 = 二技能能量 / cd2 / 3;
        // The counter window freezes during time-stop; the other timers below keep running.
        if (!是否时停) { 超级无敌防反 = Mathf.Max(0, 超级无敌防反 - Time.deltaTime); }
        防反cd = Mathf.Max(0, 防反cd - Time.deltaTime);
        防反间隔 = Mathf.Max(0, 防反间隔 - Time.deltaTime);
        if (二技能y1 > 0) { 二技能y1 -= Time.deltaTime; }
        else { 二技能y1 = 0; }
        // Captures only deliberate vertical input (|y| > 0.2), and only the first such frame
        // within the window.
        if ( 二技能y1 > 0 && Mathf.Abs(输入方向.y) > 0.2f)
        {
            二技能y2 = 输入方向.y;
            二技能y1 = 0;
        }
        if (二技能x1 > 0) { 二技能x1 -= Time.deltaTime; }
        else { 二技能x1 = 0; }
        // Same capture for horizontal input, consumed by the 二技能 stages.
        if (二技能x1 > 0 && Mathf.Abs(输入方向.x) > 0.2f)
        {
            二技能x2 = 输入方向.x;
            二技能x1 = 0;
        }
        // Shows 强化能量 (0 to 4) as a percentage, so 2 becomes 50.
        当前能量 = 强化能量/4*100;
        if (滤镜时间 > 0) { 滤镜时间 -= Time.deltaTime; }
        else
        {
            滤镜时间 = 0;
            // A filter still alive when 滤镜时间 runs out is ended here, in case no animation event
            // ended it.
            if (滤镜)
            {
                滤镜.特效转阶段("", 0);
                滤镜 = null;
            }
        }
        // The status UI is refreshed every frame while 强化能量 is positive.
        if (强化能量 > 0) { 显示UI脚本.Instance.状态UI更新(); }
        // 强化能量 decays at 1 per second except during these skill and counter stages, so gains made
        // there last until the stage ends.
        if (攻击状态 != "二技能2" && 攻击状态 != "一技能1" && 攻击状态 != "一技能2" && 攻击状态 != "一技能3" && 攻击状态 != "一技能4" && 攻击状态 != "一技能5" && 攻击状态 != "一技能6" && 攻击状态 != "一技能7" && 攻击状态 != "一技能8" && 攻击状态 != "一技能9" && 攻击状态 != "防反3")
        {
            // Decays and clamps to [0, 4]. For example, 0.01 with a 0.02 s frame becomes 0.
            强化能量 = Math.Min(4, Mathf.Max(0, 强化能量 - Time.deltaTime));
        }
        else
        {
            // No decay here, but a gain is still clamped. For example, 3.5 plus 2 becomes 4.
            强化能量 = Math.Min(4, 强化能量);
        }
    }
    /// <summary>
    /// Called by input. The three cancel checks come before the 受击状态 test, so they are reached
    /// whatever the hit state is.
    /// </summary>
    public override void 使用普攻()
    {
        // Grows the hold only once a stage has seeded it (普攻5段 sets 0.1). Combined with Update's
        // reset, this measures how long the button is held.
        if (普攻长按 > 0) { 普攻长按 += Time.deltaTime; }
        if (一技能打断 &&当前动画名 == "一技能5段")
        {
            飞雷神中断();
            return;
        }
        if (一技能打断 && 当前动画名 == "二技能1段")
        {
            攻击转阶段("普攻4段","普攻4段", 0);
            return;
        }
        if (一技能打断)
        {
            if (当前动画名 == "防反1" || 当前动画名 == "防反3")
            {
                // A 0.1 s time-stop before cancelling the counter animations into 防反取消.
                时停(0.1f);
                攻击转阶段("防反取消", "防反取消", 0);
                return;
            }
        }
        if (受击状态 == "无")
        {
            // && binds tighter than ||. This starts the string either from idle with 特殊形态 "暂无", or
            // from any open combo window outside the 普攻1段 to 普攻5段 stages.
            if (攻击状态 == "无" && 特殊形态 == "暂无" || (普攻可接 && 攻击状态 != "普攻1段" && 攻击状态 != "普攻2段" && 攻击状态 != "普攻3段" && 攻击状态 != "普攻4段" && 攻击状态 != "普攻5段"))
            {
                普攻长按 = 0;
                普攻长按1 = 0;
                攻击转阶段("普攻1段", "普攻1段", 0);
                return;
            }
            else if (攻击状态 == "普攻1段"&&普攻可接)
            {
                攻击转阶段("普攻2段", "普攻2段", 0);
                return;
            }
            else if (攻击状态 == "普攻2段"&&普攻可接)
            {
                普攻标记 = false;
                攻击转阶段("普攻3段", "普攻3段", 0);
                return;
            }
            else if ((攻击状态 == "普攻3段"&&普攻可接) && (输入方向.y >= 0 || !普攻标记))
            {
                // Reached when there is no downward input or 普攻标记 is false. Downward input with
                // the flag set but no mark matches neither branch, so the press does nothing. 强者
                // adds 2 强化能量.
                攻击转阶段("普攻4段", "普攻4段", 0);
                if (强化形态 == "强者") { 强化能量 += 2f; }
                return;
            }
            else if ((攻击状态 == "普攻3段") &&普攻可接 && 输入方向.y < 0 && 飞雷神 &&普攻标记)
            {
                // Seeds the hold at 0.1. 普攻6段 below then needs 普攻长按 back at 0, which happens only
                // after the button stays released for a frame.
                普攻长按 = 0.1f;
                普攻长按1 = 0;
                攻击转阶段("普攻5段", "普攻5段", 0);
                if (强化形态 == "强者") { 强化能量 += 2f; }
                return;
            }
            else if (攻击状态 == "普攻5段" && 普攻长按 == 0&&普攻可接)
            {
                攻击转阶段("普攻6段", "普攻6段", 0);
            }
        }
    }
    /// <summary>
    /// Picks a skill-one stage by 强化能量 band. While the follow-up window is open it goes to 一技能3, 9
    /// or 6 and closes the window. Otherwise, with the cooldown ready and the window closed, it
    /// goes to 一技能1, 4 or 5 and opens a 5 s window.
    /// </summary>
    public override void 使用一技能()
    {
        // Grows the skill-one hold only after a stage seeded it with 0.1.
        if (一技能长按 > 0) { 一技能长按 += Time.deltaTime; }
        // While 一技能2段 plays and a mark exists, this jumps to 一技能11 and refreshes the mark timer
        // through 飞标.
        if (一技能打断 && 当前动画名 == "一技能2段" && 飞雷神)
        {   //飞雷斩
            攻击转阶段("一技能11", "一技能11段", 0);
            飞标(飞雷神);
            一技能2段可接计时 = 0f;
            return;
        }
        if (受击状态 == "无")
        {
            // Follow-up branches are checked first and return, so an open window always wins over
            // a fresh cast. The boundary at 2 goes to 一技能9 (exactly 2) or 一技能6 (2.01).
            if ((攻击状态 == "无" || 一技能可接) && 一技能2段可接计时 > 0 && 强化能量 == 0)
            {
                // Seeds the hold so later frames (一技能3段 frame 4, 一技能9段 frame 1) can tell whether
                // the button is still held.
                一技能长按 = 0.1f;
                一技能长按1 = 0;
                一技能2段可接计时 = 0f;
                技能冷却("", cd1);
                攻击转阶段("一技能3", "一技能3段", 0);
                return;
            }
            if ((攻击状态 == "无" || 一技能可接) && 一技能2段可接计时 > 0 && 强化能量 <= 2 && 强化能量 >0)
            {
                一技能长按 = 0.1f;
                一技能长按1 = 0;
                一技能2段可接计时 = 0f;
                技能冷却("", cd1);
                攻击转阶段("一技能9", "一技能9段", 0);
                return;
            }
            if ((攻击状态 == "无" || 一技能可接) && 一技能2段可接计时 > 0 && 强化能量 > 2)
            {
                一技能长按 = 0.1f;
                一技能长按1 = 0;
                一技能2段可接计时 = 0f;
                技能冷却("", cd1);
                攻击转阶段("一技能6", "一技能6段", 0);
                return;
            }
            // A fresh cast needs the window at exactly 0.
            if ((攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0 && 一技能2段可接计时 == 0 && 强化能量 == 0)
            {
                一技能长按 = 0;
                一技能长按1 = 0;
                // Only this tier-zero opener calls 落地 before starting.
                落地();
                一技能2段可接计时 = 5;
                技能冷却("一技能", cd1 + 3);
                // Entering from a cancel window, except out of 普攻1段, passes 7 as the last argument
                // of 攻击转阶段 instead of 0.
                if (一技能可接 && 当前动画名 != "普攻1段")
                {
                    攻击转阶段("一技能1","一技能1段", 7);
                }
                else
                {
                    攻击转阶段("一技能1","一技能1段", 0);
                }
            }
            else if ((攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0 && 一技能2段可接计时 == 0 && 强化能量 > 0 && 强化能量 <= 2)
            {
                一技能长按 = 0;
                一技能长按1 = 0;
                一技能2段可接计时 = 5;
                技能冷却("", cd1);
                // The 一技能4 opener uses the plain cd1 cooldown with an empty name, unlike the other
                // two openers.
                攻击转阶段("一技能4", "一技能4段", 0);
            }
            else if ((攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0 && 一技能2段可接计时 == 0 && 强化能量 > 2)
            {
                一技能长按 = 0;
                一技能长按1 = 0;
                一技能2段可接计时 = 5;
                技能冷却("一技能", cd1 + 3);
                攻击转阶段("一技能5", "一技能5段", 0);
            }
        }
    }
    /// <summary>
    /// Spends one charge and opens the 0.2 s horizontal input window. It then adds 2 强化能量, sets
    /// type 0, grants 0.4 s invulnerability and goes to 二技能2. For example, energy 25 with cd2 = 10
    /// leaves 15.
    /// </summary>
    public override void 使用二技能()
    {   //二技能1
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if(二技能能量 >= cd2)
                {
                    二技能命中 = false;
                    二技能能量 -= cd2;
                    二技能显示();
                    二技能x1 = 0.2f;
                    二技能x2 = 0;
                    强化能量 += 2f;
                    飞雷神类型 = 0;
                    定时无敌(0.4f);
                    攻击转阶段("二技能2", "二技能2段", 0);
                    // Only extends a window that is already open, back to 5; it never opens a new
                    // one.
                    if (一技能2段可接计时 > 0)
                    {
                        一技能2段可接计时 = 5;
                    }
                    // 强者 also cuts 5 s off the skill-one cooldown.
                    if (强化形态 == "强者") { 一技能冷却计时 -= 5f; }
                    return;
                }
            }
        }
    }
    /// <summary>
    /// Costs 0.65 × cd2 and opens the 0.2 s vertical input window before 二技能1.
    /// </summary>
    public override void 使用子技能一()
    {   //二技能停
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能能量 >= cd2 * 0.65f)
                {
                    二技能命中 = false;
                    // For example, with cd2 = 10, energy 25 becomes 18.5.
                    二技能能量 -= cd2 * 0.65f;
                    二技能显示();
                    // 18.5 > 10 here, so the 子技能二 button is enabled directly. This check has no
                    // kunai-count condition and uses a strict >, unlike 二技能显示.
                    if(二技能能量 > cd2) { 显示UI脚本.Instance.子技能二启用(this, 角色控制方, 技能图标[8]); }
                    二技能y1 = 0.2f;
                    二技能y2 = 0;
                    攻击转阶段("二技能1", "二技能1段", 0);
                    if (强化形态 == "强者") { 一技能冷却计时 -= 5f; 强化能量 += 2f; }
                    return;
                }
            }
        }
    }
    /// <summary>
    /// Needs a full charge, no active counter window (exactly 0) and at least one kunai. It does
    /// not check 攻击状态 and does not change stage; it only opens a 1 s counter window with 1 s
    /// invulnerability.
    /// </summary>
    public override void 使用子技能二()
    {   //二技能穿
        if (受击状态 == "无" && 二技能能量 >= cd2 && 超级无敌防反 == 0 && 苦无.Count > 0)
        {
            定时无敌(1);
            飞雷神类型 = 1;
            二技能能量 -= cd2;
            二技能显示();
            超级无敌防反 = 1;
            防反间隔 = 0;
            防反次数 = 2;
            防反cd = 0.1f;
            if (强化形态 == "强者") { 一技能冷却计时 -= 5f; 强化能量 += 2f; }
            return;
        }
    }
    /// <summary>
    /// Marks p and sets the mark timer. Instantiated objects carry the "(Clone)" suffix, so this
    /// matches three named parent prefabs, which get 5 s and a subtitle; every other target gets 4
    /// s.
    /// </summary>
    public void 飞标(Character p)
    {
        飞雷神 = p;
        if(p.transform.parent.name == "虎皮(Clone)"|| p.transform.parent.name == "破面带土(Clone)"|| p.transform.parent.name == "白面具(Clone)") { 飞雷神时间 = 5; 显示UI脚本.Instance.字幕显示("飞雷神的印记是不会消失的!", 2); }
        else { 飞雷神时间 = 4; }
    }
    public void 闪光()
    {
        生成纯特效(技能预制体[2], transform.position, transform.localScale, 0, "闪光", "不跟随", this);
    }
    /// <summary>
    /// Clamps t into the map bounds before placing, so a kunai never lands outside them.
    /// </summary>
    public void 生成苦无(Vector3 t)
    {
        t.x = Mathf.Max(t.x, 战斗通用事件.Instance.地图x轴边缘[0]);
        t.x = Mathf.Min(t.x, 战斗通用事件.Instance.地图x轴边缘[1]);
        t.y = Mathf.Max(t.y, 战斗通用事件.Instance.地图y轴边缘[0]);
        t.y = Mathf.Min(t.y, 战斗通用事件.Instance.地图y轴边缘[1]);
        // Creates kunai until there are two. After that, the older kunai (index 0) is moved to t
        // and swapped to index 1. For example, [A, B] becomes [B, A] with A at t, so index 0 stays
        // the older one.
        if (苦无.Count < 2)
        {
            GameObject p = Instantiate(技能预制体[5], t, transform.rotation);
            Character q = 追踪最近敌方();
            // For the own side, when the nearest enemy's parent has the same name as this
            // character's parent, the kunai plays the 插标2 animation.
            if (角色归属 == "己方" && q != null && q.transform.parent.name == transform.parent.name) { p.GetComponent<Animator>().Play("插标2"); }
            苦无.Add(p);
        }
        else 
        {
            苦无[0].transform.position = t;
            苦无[0].transform.eulerAngles = transform.eulerAngles;
            var temp = 苦无[0];
            苦无[0] = 苦无[1];
            苦无[1] = temp;
        }
    }
    /// <summary>
    /// Type 0 picks the smallest x, and on ties the later index, because of &lt;=. Type 1 picks the
    /// largest x, and on ties keeps the earlier index. Type 2 picks the kunai farthest from this
    /// character, and its callers read only pos. With no kunai, it returns the character's own
    /// position and index 0.
    /// </summary>
    public 苦无节点 飞雷神选择(int type) //0 左 1 右 2 最远
    {
        苦无节点 节点;
        Vector2 临时位置 = transform.position;
        int 临时下标 = 0;
        if (苦无.Count > 0) { 临时位置 = 苦无[0].transform.position; }
        if (type == 0)
        {
            for (int i = 0; i < 苦无.Count; ++i)
            {
                // For example, kunai at x = 5 and x = -3: the start is (5, index 0); i = 0 keeps
                // it; i = 1 moves it to -3, index 1.
                if (苦无[i].transform.position.x <= 临时位置.x)
                {
                    临时位置 = 苦无[i].transform.position;
                    临时下标 = i;
                }
            }
        }
        else if (type == 1)
        {
            for (int i = 0; i < 苦无.Count; ++i)
            {
                if (苦无[i].transform.position.x > 临时位置.x)
                {
                    临时位置 = 苦无[i].transform.position;
                    临时下标 = i;
                }
            }
        }
        else if (type == 2)
        {
            float 间距 = 0;
            for (int i = 0; i < 苦无.Count; ++i)
            {
                float 临时间距= Vector2.Distance(苦无[i].transform.position, transform.position);
                if (临时间距> 间距)
                {
                    临时位置 = 苦无[i].transform.position;
                    间距 = 临时间距;
                }
            }
        }
        节点.pos = 临时位置;
        节点.num = 临时下标;
        return 节点;
    }
    /// <summary>
    /// Stops the voice line and plays the stage-5 cancel. It then places a 26-wide box 10.7 units
    /// ahead of the stored effect's base, at this character's base height, and returns that effect
    /// to the pool.
    /// </summary>
    public void 飞雷神中断()
    {
        声音.Stop();
        攻击转阶段("一技能5取消", "一技能5段取消", 0,false);
        百战水技能 敌方技能1 = 超级无敌飞雷神.GetComponent<百战水技能>();
        生成攻击框(new Vector2(敌方技能1.特效底座.transform.position.x + 10.7f * 攻击方向.x,底座位置.position.y), "跟随底座",new Vector2(26, 2.5f), "", this, new float[] { 0, 11 }, 0.3f, 40, 1, "普攻", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "", 0, "受击动作", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "单次", 2, 0, "自定义", 0, "暂无", "暂无");
        敌方技能1.对象池销毁();
    }
    /// <summary>
    /// Closes the sub-skill buttons, then reopens them from current state. 子技能一 needs 0.65 × cd2.
    /// 子技能二 needs a full charge and at least one kunai.
    /// </summary>
    public void 二技能显示()
    {
        显示UI脚本.Instance.子技能关闭(this, 角色控制方, 3);
        // If energy is too low, this sets the flag so Update re-runs this method once the
        // threshold is crossed. For example, with cd2 = 10, energy 6 sets the flag and 6.5
        // triggers the call.
        if (二技能能量 >= 0.65f * cd2) { 显示UI脚本.Instance.子技能一启用(this, 角色控制方, 技能图标[7]); }
        else { 子技能显示标记 = true; }
        if (二技能能量 >= 1f * cd2 && 苦无.Count >0) { 显示UI脚本.Instance.子技能二启用(this, 角色控制方, 技能图标[8]); }
    }
    /// <summary>
    /// Negative frame numbers act the same in any animation: -1 places a kunai at the character,
    /// and -2 and -3 spawn waves. All other frames are handled per 当前动画名, and most branches return
    /// after one action.
    /// </summary>
    public override void A动画事件(int 触发帧)
    {
        if (触发帧 == -1)
        {
            生成苦无(transform.position);
        }
        else if (触发帧 == -2)
        {
            生成纯特效(技能预制体[2], transform.position, transform.localScale, (int)攻击方向.x, "波1", "不跟随", this);
        }
        else if (触发帧 == -3)
        {
            生成纯特效(技能预制体[2], transform.position, transform.localScale, (int)攻击方向.x, "波2", "不跟随", this);
        }
        else if (当前动画名 == "出场")
        {
            if (触发帧 == 0)
            {
                播放音效(4);
                return;
            }
            if (触发帧 == 1)
            {
                播放音效(14);
                return;
            }
            if (触发帧 == 2)
            {
                播放音效(25);
                return;
            }
        }
        else if (当前动画名 == "一技能1段")
        {
            // The skill effect starts with 一技能命中 false and moves forward.
            if (触发帧 == 0) { GameObject 瞬身1 = 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "s一技能", this, 角色归属); 瞬身1.GetComponent<百战水技能>().一技能命中= false; 瞬身1.GetComponent<攻击特效脚本>().水平移动(100f, 90f); return; }
            if (触发帧 == 1) { 播放音效(15); return; }
            if (触发帧 == 2) { 水平冲刺(3f, -15, 8f); return; }
        }
        else if (当前动画名 == "一技能2段")
        {
            // Turns around, then appears 3 units past the mark on the far side. For example,
            // facing 1 with the mark at x = 10, it faces -1 and lands at 13.
            if (触发帧 == 0)
            {
                if (攻击方向.x == -1)
                {
                    攻击方向.x = 1;
                    角色位置.rotation = Quaternion.identity;
                }
                else if (攻击方向.x == 1)
                {
                    攻击方向.x = -1;
                    角色位置.rotation = new Quaternion(0, 180f, 0, 0);
                }
                底座位置.position = new Vector3(飞雷神.底座位置.position.x - 3f * 攻击方向.x, 飞雷神.底座位置.position.y, 0);
                return;
            }
            // The last argument, "飞雷神", is the same name 命中回调 handles by marking the hit target.
            if (触发帧 == 1) { 生成攻击框(new Vector2(底座位置.position.x + (-0.56f) * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(15, 2.2f), "二技能1段", this, new float[] { 0, 6 }, 0.15f, 500, 1, "一技能", "击飞", 15, "空中受击2", "击飞", 15, "空中受击2", "击飞", 15,"空中受击2","暂无",0, "受击动作", "","水平击退",0,1,30,15, "暂无", 0, 0, 0, 0, 0, "单次", 3, 0, "自定义", 0, "闪白", "飞雷神"); return; }
            if (触发帧 == 2) { 播放音效(16); return; }
            if (触发帧 == 3) { 水平冲刺(2f, 60, 22f); return; }
            if (触发帧 == 4) { 定时无敌(0.42f); return; }
        }
        else if (当前动画名 == "一技能3段")
        {
            if (触发帧 == 0) { 生成攻击特效(技能预制体[4], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "百战水螺旋丸爆炸", this, 角色归属); return; }
            // A pull-only box ("纯吸附", "水平吸附") draws targets in before frame 2's damaging box.
            if (触发帧 == 1) { 生成攻击框(new Vector2(底座位置.position.x + -1f * 攻击方向.x , 底座位置.position.y), "跟随底座", new Vector2(8, 2.2f), "二技能1段", this, new float[] { 0, 6 }, 0.15f, 0, 0, "", "纯吸附", 0, "", "纯吸附", 0, "", "纯吸附", 0, "", "", 0, "", "", "", 0, 0, 0, 0, "水平吸附", 7 * 攻击方向.x, 0.3f, 80, 0, 0, "", 1,0,"",3,"",""); return; }
            if (触发帧 == 2) { 生成攻击框(new Vector2(底座位置.position.x + (3.08f) * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(13, 2.2f), "二技能1段", this, new float[] { 0, 6 }, 0.15f, 80, 1, "一技能", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "浮空", 3,"空中受击1","暂无",0, "受击动作", "", "水平击退",0,0,0,0,"暂无",0,0,0,0,0, "单次",1,1,"打击",1,"暂无","暂无"); return; }
            // Branches into 一技能11 only while the skill button is still held (the hold is kept
            // alive by repeated 使用一技能 calls) and a mark exists.
            if (触发帧 == 4) { if (一技能长按 > 0 && 飞雷神) { 攻击转阶段("一技能11", "一技能11段", 0); 飞标(飞雷神); 声音.Stop(); } return; }
            if (触发帧 == 5) { 声音.PlayOneShot(角色音频[7]); return; }
            if (触发帧 == 7) { 水平冲刺(8, 60, 28); return; }
        }
        else if (当前动画名 == "一技能4段")
        {
            if (触发帧 == 0) { 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "s一技能2", this, 角色归属); return; }
            if (触发帧 == 1) { 生成攻击框(new Vector2(底座位置.position.x - 1.6f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(12, 2.2f), "二技能1段", this, new float[] { 0, 7 }, 0.15f, 80, 1, "一技能", "浮空", 2.5f, "空中受击1", "浮空", 2.5f, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 0, 0, 0, "水平吸附", 3f * 攻击方向.x, 0.3f, 70, 0, 0, "单次", 2, 0, "自定义", 0, "暂无", "飞雷神"); return; }
            if (触发帧 == 2) { 生成攻击框(new Vector2(底座位置.position.x - 1.6f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(12, 2.2f), "二技能1段", this, new float[] { 0, 7 }, 0.15f, 80, 1, "一技能", "击飞", 15, "空中受击2", "击飞", 17, "空中受击2", "击飞", 17, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 0, 0, 0, 0, "水平吸附", 3f * 攻击方向.x, 0.3f, 70, 0, 0, "单次", 2, 0, "自定义", 0, "暂无", "飞雷神"); return; }
            if (触发帧 == 3) { 播放音效(17); return; }
            if (触发帧 == 4) { 水平冲刺(3f, 20, 16f); return; }
            if (触发帧 == 5) { 定时无敌(1f); return; }
            if (触发帧 == 6) { 定时消失(0.7f); return; }
        }
        else if (当前动画名 == "一技能5段")
        {
            // Stored so 飞雷神中断 can find this effect if stage 5 is cancelled.
            if (触发帧 == 0) { 超级无敌飞雷神 = 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "s一技能3", this, 角色归属); return; }
            // Moves 14 units forward, then turns to face back the way it came.
            if (触发帧 == 1) { 底座位置.position += new Vector3(14f * 攻击方向.x, 0, 0); if (攻击方向.x == -1) { 攻击方向.x = 1; 角色位置.rotation = Quaternion.identity; } else if (攻击方向.x == 1) { 攻击方向.x = -1; 角色位置.rotation = new Quaternion(0, 180f, 0, 0); } return; }
            // Grab box whose callback name "水门抓取a" makes 抓取回调 mark the target and switch to 一技能10.
            if (触发帧 == 2) { 生成抓取框(new Vector2(底座位置.position.x + (-2.62f) * 攻击方向.x, 底座位置.position.y), "不跟随", new Vector2(15, 2.5f), "", this, new float[] { 0, 7 }, 0.25f, 200, 2, "一技能", true, "水门抓", "固定抓取", 0.3f, "抓取受击2", 1.5f, "水门抓", 攻击方向.x * 5f ,"暂无",0,0,0,0,0,0,"单次",2,2,"打击",1,"暂无","暂无","水门抓取a"); return; }
            // Replaces any current filter, with a 10 s fallback lifetime.
            if (触发帧 == 3) { if (滤镜) { 滤镜.特效转阶段("", 0); } 滤镜 = 生成纯特效(技能预制体[7], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), (int)攻击方向.x, "百战水滤镜1", "跟随相机", this).GetComponent<纯特效脚本>(); 滤镜时间 = 10; return; }
            if (触发帧 == 4) { 滤镜.特效转阶段("", 0); 滤镜 = null; return; }
            if (触发帧 == 5) { 战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x + 10 * 攻击方向.x, Camera.main.transform.position.y), 20, 3.9f, 1, 18); return; }
            if (触发帧 == 6) { 战斗通用事件.Instance.镜头恢复(); return; }
            // Time-stop, and the follow-up window closes so no second cast follows.
            if (触发帧 == 7) { 时停(0.1f, 0.6f); 一技能2段可接计时 = 0; return; }
            if (触发帧 == 8) { 起跳(2.5f, 15f, 3); return; }
            if (触发帧 == 9) { 声音.PlayOneShot(角色音频[18]); return; }
            if (触发帧 == 10) { 声音.PlayOneShot(角色音频[19]); return; }
            if (触发帧 == 11) { 声音.Stop(); return; }
            if (触发帧 == 13) { 水平冲刺(2f, -25, 14f); return; }
            if (触发帧 == 14) { 水平冲刺(0f, 0, 0); return; }
            if (触发帧 == 15) { 定时消失(2.5f); return; }
            if (触发帧 == 16) { 水平冲刺(3f, -35, 14f); return; }
            if (触发帧 == 17) { 水平冲刺(5f, 45, 14f); return; }
        }
        else if (当前动画名 == "一技能5段取消")
        {
            if (触发帧 == 0)
            {
                // With no horizontal input or input matching the facing, it moves 17 units
                // forward; with opposite input, only 4. For example, facing -1 with no input gives
                // -17.
                if (输入方向.x == 攻击方向.x || 输入方向.x == 0)
                {
                    底座位置.position += new Vector3(攻击方向.x * 17f, 0, 0);
                }
                else
                {
                    底座位置.position += new Vector3(攻击方向.x * 4f, 0, 0);
                }
                return;
            }
            // Ends the filter started in 一技能5段.
            if (触发帧 == 1) { 战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x, Camera.main.transform.position.y), 20, 0.4f, 1, 20); 滤镜.特效转阶段("", 0); 滤镜 = null; return; }
            if (触发帧 == 2) { 播放音效(14); return; }
            if (触发帧 == 3) { 定时无敌(0.3f); return; }
        }
        else if (当前动画名 == "一技能6段")
        {
            if (触发帧 == 0) { 百战水技能 敌方技能1 = 生成攻击特效(技能预制体[6], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "s一技能7", this, 角色归属).GetComponent<百战水技能>(); return; }
            if (触发帧 == 1) { 播放音效(21); return; }
        }
        else if (当前动画名 == "一技能7段")
        {
            // Replaces any current filter, with a 6 s fallback lifetime.
            if (触发帧 == 0) { if (滤镜) { 滤镜.特效转阶段("", 0); } 滤镜 = 生成纯特效(技能预制体[7], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), (int)攻击方向.x, "百战水滤镜1", "跟随相机", this).GetComponent<纯特效脚本>(); 滤镜时间 = 6; return; }
            if (触发帧 == 1) { 滤镜.特效转阶段("", 0); 滤镜 = null; return; }
            if (触发帧 == 2) { 起跳(5f, 10f, 10f); return; }
            if (触发帧 == 3) { 起跳(7f, -10f, 10f); return; }
            if (触发帧 == 4) { 生成纯特效(技能预制体[7], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), (int)攻击方向.x, "百战水滤镜3", "跟随相机", this); return; }
            if (触发帧 == 5) { 播放音效(9); return; }
            if (触发帧 == 6) { 水平冲刺(1.6f, 43, 30); return; }
            if (触发帧 == 7) { 水平冲刺(6f, -30, 16); return; }
        }
        else if (当前动画名 == "一技能8段")
        {
            if (触发帧 == 0) { 生成攻击框(new Vector2(底座位置.position.x + 攻击方向.x * 7.61f, 底座位置.position.y), "不跟随", new Vector2(20, 3), "一技能", this, new float[] { 0, 10 }, 0.5f, 50, 1, "一技能", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "", 5, "空中受击1", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "单次", 2, 1, "打击", 1, "暂无", "无"); return; }
            // Same filter replacement as in 一技能7段, with a 6 s lifetime.
            if (触发帧 == 1) { if (滤镜) { 滤镜.特效转阶段("", 0); } 滤镜 = 生成纯特效(技能预制体[7], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), (int)攻击方向.x, "百战水滤镜1", "跟随相机", this).GetComponent<纯特效脚本>(); 滤镜时间 = 6; return; }
            if (触发帧 == 2) { 滤镜.特效转阶段("", 0); 滤镜 = null; return; }
            if (触发帧 == 3) { 生成攻击特效(技能预制体[4], new Vector2(底座位置.position.x + (攻击方向.x * 5), 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "螺旋丸爆炸2", this, 角色归属).GetComponent<攻击特效脚本>().水平移动(90f, 70f); return; }
            if (触发帧 == 4) { 生成纯特效(技能预制体[7], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), (int)攻击方向.x, "百战水滤镜3", "跟随相机", this); return; }
            if (触发帧 == 5) { 播放音效(9); return; }
            if (触发帧 == 6) { 水平冲刺(1.6f, 43, 30); return; }
            if (触发帧 == 7) { 水平冲刺(0.2f, -30, 12); return; }
        }
        else if (当前动画名 == "一技能9段")
        {
            if (触发帧 == 0) { 四面瞬移(3.3f, 3.3f, 1.8f); 角色翻转(); return; }
            // If the button is held and a mark exists, it faces the same way as the marked target
            // and lands 6 units behind it. For example, a target facing 1 at x = 20 puts this
            // character at 14 facing 1. Otherwise it moves 3.3 units and turns.
            if (触发帧 == 1) { if (一技能长按 > 0 && 飞雷神) { if (飞雷神.攻击方向.x == 1) { 攻击方向.x = 1; 角色位置.rotation = Quaternion.identity; } else if (飞雷神.攻击方向.x == -1) { 攻击方向.x = -1; 角色位置.rotation = new Quaternion(0, 180f, 0, 0); } 底座位置.position = new Vector3(飞雷神.底座位置.position.x - 6f * 攻击方向.x, 飞雷神.底座位置.position.y, 0); } else { 水平瞬移(3.3f); 角色翻转(); } return; }
            if (触发帧 == 2) { 生成攻击特效(技能预制体[4], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "螺旋丸爆炸3", this, 角色归属); return; }
            if (触发帧 == 3) { 生成攻击框(new Vector2(底座位置.position.x + (0f) * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(10, 2.2f), "二技能1段", this, new float[] { 0, 8 }, 0.15f, 0, 0, "", "纯吸附", 0, "", "纯吸附", 0, "", "纯吸附", 0, "", "", 0, "", "", "", 0, 0, 0, 0, "水平吸附", 7 * 攻击方向.x, 0.3f, 70, 0, 0, "", 1, 0, "", 3, "", ""); return; }
            if (触发帧 == 4) { 生成攻击框(new Vector2(底座位置.position.x + (3.08f) * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(13, 2.2f), "二技能1段", this, new float[] { 0, 8 }, 0.15f, 80, 1, "一技能", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "单次", 2, 1, "打击", 1, "暂无", "暂无"); return; }
            if (触发帧 == 5) { 生成纯特效(技能预制体[7], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), (int)攻击方向.x, "百战水滤镜3", "跟随相机", this);  return; }
            if (触发帧 == 6) { 播放音效(8); return; }
            if (触发帧 == 7) { 水平冲刺(5, 10, 8f); return; }
            if (触发帧 == 8) { 水平冲刺(2, 20, 10f); return; }
            if (触发帧 == 9) { 水平冲刺(2.5f, -23, 15); return; }
        }
        else if (当前动画名 == "一技能10段")
        {
            if (触发帧 == 0) { 生成攻击框(new Vector2(底座位置.position.x + 1.57f * 攻击方向.x, 底座位置.position.y), "不跟随", new Vector2(10, 2.5f), "", this, new float[] { 0, 8 }, 0.15f, 70, 1, "一技能", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "浮空", 3,"空中受击1","暂无",0, "受击动作", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "上下", 2, 10, "自定义", 0, "暂无", "暂无"); return; }
            if (触发帧 == 1) { 生成攻击框(new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(15, 2.2f), "", this, new float[] { 0, 8 }, 0.15f, 70, 1, "一技能", "击飞", 19, "空中受击2", "击飞", 19, "空中受击2", "击飞", 19, "空中受击2", "击飞", 19, "空中受击2", "水门抓", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "单次", 3, 10, "自定义", 0, "暂无", "暂无"); return; }
            // Ends the filter carried over from 一技能5段, which leads here through 抓取回调.
            if (触发帧 == 2) { 滤镜.特效转阶段("", 0); 滤镜 = null; return; }
            if (触发帧 == 3) { 战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x, Camera.main.transform.position.y), 9, 3.9f, 0.75f, 3); return; }
            if (触发帧 == 4) { 战斗通用事件.Instance.镜头恢复(); return; }
            if (触发帧 == 5) { 水平冲刺(0, 0, 0); return; }
            if (触发帧 == 6) { 水平冲刺(8, 35, 22); return; }
        }
        else if (当前动画名 == "一技能11段")
        {
            // Snaps onto the mark's base position. 一技能11 is entered only from branches that check
            // 飞雷神 first.
            if (触发帧 == 0) { 底座位置.position = 飞雷神.底座位置.position; return; }
            if (触发帧 == 1) { 生成攻击特效(技能预制体[4], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "螺旋丸爆炸4", this, 角色归属); return; }
            if (触发帧 == 2) { 生成纯特效(技能预制体[7], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), (int)攻击方向.x, "百战水滤镜3", "跟随相机", this); return; }
            if (触发帧 == 3) { 起跳(3f, 11f, 3); return; }
            if (触发帧 == 4) { 起跳(7f, -23f, 3); return; }
            if (触发帧 == 5) { 生成攻击框(new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y), "不跟随", new Vector2(15, 2.5f), "", this, new float[] { 0, 11 }, 0.5f, 100, 1, "一技能", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12,"空中受击1","", 0, "受击动作", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "单次", 3, 5, "打击", 1, "暂无", "暂无"); return; }
            if (触发帧 == 6) { 生成攻击框(new Vector2(底座位置.position.x + (0) * 攻击方向.x, 底座位置.position.y), "不跟随", new Vector2(15, 2.5f), "", this, new float[] { 0, 11 }, 0.15f, 100, 1, "一技能", "浮空", 3.5f, "空中受击1", "浮空", 3.5f, "空中受击1", "浮空", 3.5f,"空中受击1","",0, "受击动作", "", "水平击退", 0, 0, 0, 0, "暂无", 0, 0, 0, 0, 0, "单次", 2, 5, "打击", 1, "暂无", "暂无"); return; }
            if (触发帧 == 7) { 起跳(7f, -17f, 3); return; }
            if (触发帧 == 8) { 起跳(5f, 11f, 3); return; }
            if (触发帧 == 9) { 滞空(3); return; }
            if (触发帧 == 10) { 播放音效(5); return; }
            if (触发帧 == 11) { 水平冲刺(7, -25, 10); return; }
            if (触发帧 == 12) { 定时无敌(0.25f); return; }
        }
        else if (当前动画名 == "二技能1段")
        {
            if (触发帧 == 0)
            {
                string 是 = "百战水标1";
                // Picks the effect from the captured vertical input.
                if (二技能y2 > 0) { 是 = "百战水标2"; }
                else if (二技能y2 < 0) { 是 = "百战水标3"; }
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, 是, this, 角色归属);
                return;
            }
            if (触发帧 == 1) { 生成纯特效(技能预制体[2], 底座位置.position, transform.localScale, (int)攻击方向.x, "波3", "不跟随", this);return; }
            if (触发帧 == 2) { 起跳(1.5f, 8, 2); return; }
            if (触发帧 == 3) { 起跳(3, -10, 2); return; }
            if (触发帧 == 4) { 播放音效(4); return; }
            if (触发帧 == 5) { 水平冲刺(2f, -18f, 4f); return; }
        }
        else if (当前动画名 == "二技能2段")
        {
            if (触发帧 == 0) {
                // A computer-controlled fighter in its 攻击 state skips the kunai jump.
                if (GetComponentInChildren<人机控制脚本>().是否启用人机 && GetComponentInChildren<人机控制脚本>().人机状态 == "攻击") { return; }
                if (苦无.Count == 0) { return; }
                苦无节点 节点;
                // Jumps to the rightmost (x2 > 0) or leftmost (x2 < 0) kunai, faces that way, and
                // consumes it. With x2 at 0 the character stays put and keeps its kunai.
                if (二技能x2 > 0) { 节点 = 飞雷神选择(1); 底座位置.position = 节点.pos; 攻击方向.x = 1; 角色位置.rotation = Quaternion.identity; Destroy(苦无[节点.num].gameObject); 苦无.RemoveAt(节点.num); }
                else if (二技能x2 < 0) { 节点 = 飞雷神选择(0); 底座位置.position = 节点.pos; 攻击方向.x = -1; 角色位置.rotation = new Quaternion(0, 180f, 0, 0); Destroy(苦无[节点.num].gameObject); 苦无.RemoveAt(节点.num); }
                二技能x2 = 0;
                // Using up the last kunai ends the 子技能二 counter window early.
                if (苦无.Count == 0 && 超级无敌防反 > 0) { 超级无敌防反 = 0; }
                return;
            }
            if (触发帧 == 1) { 生成攻击框(new Vector2(底座位置.position.x + (0.88f) * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(9, 2), "二技能1段", this, new float[] { 0, 9 }, 0.15f, 500, 1, "二技能", "击飞", 16, "空中受击2", "击飞", 16, "空中受击2", "击飞", 16, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 30, 15, "暂无", 0, 0, 0, 0, 0, "单次", 3, 2, "打击", 4, "", "暂无"); return; }
            if (触发帧 == 2) { 播放音效(12,13); return; }
            if (触发帧 == 5) { 水平冲刺(2f, 13, 10); return; }
        }
        else if (当前动画名 == "二技能3段")
        {
            // Same jump as 二技能2段, but the kunai are not consumed.
            if (触发帧 == 0)
            {
                if (二技能x2 > 0) { 底座位置.position = 飞雷神选择(1).pos; 攻击方向.x = 1; 角色位置.rotation = Quaternion.identity; }
                else if ( 二技能x2 < 0) { 底座位置.position = 飞雷神选择(0).pos; 攻击方向.x = -1; 角色位置.rotation = new Quaternion(0, 180f, 0, 0); }
                else if (飞雷神类型 == 1 && 二技能x2 == 0)
                {
                                         // Type 1 with no input: turn toward the farthest kunai
                                         // from the current position, then move onto it.
                                         Vector2 飞雷神记录 = 飞雷神选择(2).pos;
                    if (飞雷神记录.x < 底座位置.position.x) { 攻击方向.x = -1; 角色位置.rotation = new Quaternion(0, 180f, 0, 0); }
                    else { 攻击方向.x = 1; 角色位置.rotation = Quaternion.identity; }
                    底座位置.position = 飞雷神记录;
                }
                // Resets 二技能x2 after each jump so a stale direction is not reused.
                二技能x2 = 0;
                return;
            }
            if (触发帧 == 1) { 播放音效(14); return; }
        }
        else if (当前动画名 == "防反2")
        {
            // Triggers 导雷2 on the parent's child at index 2 and a 0.25 black-and-white effect.
            if (触发帧 == 1) { transform.parent.GetChild(2).GetComponent<百战水导雷>().导雷2(); Camera.main.GetComponent<RadialBlur>().黑白化(0.25f); }
        }
        else if (当前动画名 == "防反3")
        {
            // Lands 3 units behind the nearest enemy, facing the same way as it. For example, an
            // enemy facing -1 at x = 5 puts this character at 8 facing -1. With no enemy found, it
            // stays put.
            if (触发帧 == 0) { Character 目前敌方 = 追踪最近敌方(); if(目前敌方 != null) { if (目前敌方.攻击方向.x == 1) { 攻击方向.x = 1; 角色位置.rotation = Quaternion.identity; } else if (目前敌方.攻击方向.x == -1) { 攻击方向.x = -1; 角色位置.rotation = new Quaternion(0, 180f, 0, 0); } 底座位置.position = new Vector3(目前敌方.底座位置.position.x - 3f * 攻击方向.x, 目前敌方.底座位置.position.y, 0); } return; }
            if (触发帧 == 1) { 生成攻击框(new Vector2(底座位置.position.x + (0.88f) * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(9, 2), "二技能1段", this, new float[] { 0, 9 }, 0.15f, 300, 1, "秘卷", "击飞", 16, "空中受击2", "击飞", 16, "空中受击2", "击飞", 16, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 30, 15, "暂无", 0, 0, 0, 0, 0, "单次", 3, 0, "打击", 1, "", "暂无"); return; }
            if (触发帧 == 2) { 播放音效(12, 13); return; }
            // Update does not decay 强化能量 during 防反3, so this gain holds until the stage ends.
            if (触发帧 == 3) { 强化能量 += 2;return; }
            if (触发帧 == 4) { Camera.main.GetComponent<RadialBlur>().黑白化(0.5f); return; }
            if (触发帧 == 5) { 水平冲刺(2f, 13, 10); return; }
        }
        else if (当前动画名 == "防反取消")
        {
            if (触发帧 == 0) { 四面瞬移(0, 6, 1.5f);return; }
        }
        else if (当前动画名 == "奥义")
        {
            // 1 s time-stop plus a close-up above the character.
            if (触发帧 == 1) { 时停(1); 战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x, 角色位置.position.y + 5f), 20, 3, 0.8f, 18); return; }
            // Spawns the ultimate effect 8 units ahead and frames the camera on it.
            if (触发帧 == 2) { 生成攻击特效(技能预制体[8], new Vector2(底座位置.position.x + 8f * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "百战水奥义1", this, 角色归属); 战斗通用事件.Instance.镜头特写不限位(new Vector2(角色位置.position.x + 8f * 攻击方向.x, 角色位置.position.y + 4f), 20, 8, 1, 18); return; }
            if (触发帧 == 3) { 闪光(); 定时消失(7);return; }
            if (触发帧 == 4) { 闪光(); 战斗通用事件.Instance.镜头恢复(); return; }
        }
        //战斗事件
        else if (当前动画名 == "普攻1段")
        {
            if (触发帧 == 0) { 生成攻击框(new Vector2(底座位置.position.x + 0.7f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(6.5f, 1.5f), "普攻1段", this, new float[] { 0, 5 }, 0.1f, 120, 0, "普攻", "击飞", 5, "空中受击2", "僵直",0.5f,"地面受击2", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 25, 8, "暂无", 0, 0, 0, 0, 0, "单次", 1, 0, "自定义", 0, "暂无", "暂无"); return; }
            if (触发帧 == 1) { 播放音效(0); return; }
            if (触发帧 == 2) { 水平冲刺(3f, 20, 16f); return; }
        }
        else if (当前动画名 == "普攻2段")
        {
            if (触发帧 == 0) { 生成攻击框(new Vector2(底座位置.position.x + (1f) * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(8, 1.5f), "普攻1段", this, new float[] { 0, 5 }, 0.1f, 140, 0, "普攻", "击飞", 5, "空中受击1", "僵直",0.5f,"地面受击1", "暂无", 0, "受击动作", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 20, 7, "暂无", 0, 0, 0, 0, 0, "单次", 1, 3, "打击", 1, "暂无", "暂无"); return; }
            if (触发帧 == 1) { 播放音效(1); return; }
            if (触发帧 == 2) { 水平冲刺(3f, 20, 16f); return; }
        }
        else if (当前动画名 == "普攻3段")
        {
            if (触发帧 == 0) { GameObject daduzi1;daduzi1 = 生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "s普攻", this, 角色归属); daduzi1.GetComponent<百战水技能>().一技能命中 = false; daduzi1.GetComponent<攻击特效脚本>().水平移动(100f, 70f); return; }
            if (触发帧 == 1) { 起跳(1.8f, 8, 2); return; }
            if (触发帧 == 2) { 起跳(3, -12, 2); return; }
            if (触发帧 == 3) { 播放音效(2); return; }
            if (触发帧 == 4) { 水平冲刺(2.5f, -20, 10); return; }
        }
        else if (当前动画名 == "普攻4段")
        {
            if (触发帧 == 0) { 水平瞬移(3f); 角色翻转(); return; }
            // The last argument "飞踢" makes 命中回调 pull launched targets in front of the attacker.
            if (触发帧 == 1) { 生成攻击框(new Vector2(底座位置.position.x + (-0.2f) * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(16.5f, 1.5f), "", this, new float[] { 0, 6 }, 0.15f, 180, 0, "普攻", "击飞", 11.5f,"空中受击2", "击飞",13,"空中受击2",  "击飞", 13, "空中受击2","击飞", 0,"空中受击2", "", "水平击退", 0, 1, 15, 4, "暂无", 0, 0.5f, 0, 0.25f, 0, "两次", 3, 3, "打击", 4, "闪白", "飞踢"); return; }
            if (触发帧 == 2) { 播放音效(3); return; }
            if (触发帧 == 3) { 水平冲刺(2.5f, 44, 17f); return; }
            if (触发帧 == 4) { 定时无敌(0.28f); return; }
        }
        else if (当前动画名 == "普攻5段")
        {
            // Frame 0 lands 4 units behind the mark, facing the same way as the mark. For example,
            // a mark facing 1 at x = 10 puts this character at 6 facing 1.
            if (触发帧 == 0) { if (飞雷神) { if (飞雷神.攻击方向.x == 1) { 攻击方向.x = 1; 角色位置.rotation = Quaternion.identity; } else if (飞雷神.攻击方向.x == -1) { 攻击方向.x = -1; 角色位置.rotation = new Quaternion(0, 180f, 0, 0); } 底座位置.position = new Vector3(飞雷神.底座位置.position.x - 4f * 攻击方向.x, 飞雷神.底座位置.position.y, 0); } return; }
            // Frame 1 mirrors frame 0: it faces opposite to the mark on the mark's facing side.
            // For example, a mark facing 1 at x = 10 puts this character at 14 facing -1.
            if (触发帧 == 1) { if (飞雷神) { if (飞雷神.攻击方向.x == -1) { 攻击方向.x = 1; 角色位置.rotation = Quaternion.identity; } else if (飞雷神.攻击方向.x == 1) { 攻击方向.x = -1; 角色位置.rotation = new Quaternion(0, 180f, 0, 0); } 底座位置.position = new Vector3(飞雷神.底座位置.position.x - 4f * 攻击方向.x, 飞雷神.底座位置.position.y, 0); } return; }
            if (触发帧 == 2) { 生成攻击框(new Vector2(底座位置.position.x + 0.7f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(6.5f, 1.5f), "普攻1段", this, new float[] { 0, 8 }, 0.1f, 50, 0, "普攻", "击飞", 5, "空中受击2", "击飞", 6, "空中受击2", "击飞", 6,"空中受击2","暂无",0, "受击动作", "", "水平击退", 0, 1, 25, 8, "暂无", 0, 0, 0, 0, 0, "单次", 1, 0, "自定义", 0, "暂无", "飞雷神"); return; }
            if (触发帧 == 3) { 生成攻击框(new Vector2(底座位置.position.x + 0.7f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(6.5f, 1.5f), "普攻1段", this, new float[] { 0, 8 }, 0.1f, 50, 0, "普攻", "浮空", 1, "空中受击2", "浮空", 1, "空中受击2", "浮空", 1, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 13, 8, "水平吸附", 攻击方向.x * 1.5f, 0.15f, 30, 0, 0, "单次", 1, 0, "自定义", 0, "暂无", "飞雷神"); return; }
            if (触发帧 == 4) { 生成攻击框(new Vector2(底座位置.position.x + 0.7f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(6.5f, 1.5f), "普攻1段", this, new float[] { 0, 8 }, 0.1f, 50, 0, "普攻", "击飞", 5, "空中受击2", "击飞", 6, "空中受击2", "击飞", 6, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 13, 8, "水平吸附", 攻击方向.x * 1.5f, 0.15f, 30, 0, 0, "单次", 1, 0, "自定义", 0, "暂无", "飞雷神"); return; }
            if (触发帧 == 5) { 生成攻击框(new Vector2(底座位置.position.x + 0.7f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(6.5f, 1.5f), "普攻1段", this, new float[] { 0, 7 }, 0.1f, 50, 0, "普攻", "击飞", 12, "空中受击2", "击飞", 15, "空中受击2", "击飞", 15, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 13, 6, "水平吸附", 攻击方向.x * 5f, 0.3f, 60, 0, 0, "单次", 1, 0, "自定义", 0, "暂无", "飞雷神"); return; }
            if (触发帧 == 6) { 生成攻击框(new Vector2(底座位置.position.x + 0.7f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(6.5f, 1.5f), "普攻1段", this, new float[] { 0, 8 }, 0.1f, 50, 0, "普攻", "击落", 12, "空中受击2", "击落", 12, "空中受击2", "击落", 12, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 13, 8, "水平吸附", 攻击方向.x * 5f, 0.3f, 60, 0, 0, "单次", 1, 0, "自定义", 0, "暂无", "飞雷神"); return; }
            // The closing hit of the 普攻5段 string, with heavier damage and a "两次" hit mode.
            if (触发帧 == 7) { 生成攻击框(new Vector2(底座位置.position.x + 0.7f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(6.5f, 1.5f), "普攻1段", this, new float[] { 0, 8 }, 0.1f, 120, 0, "普攻", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 13, 8, "水平吸附", 攻击方向.x * 3f, 0.3f, 60, 0.1f, 0, "两次", 2, 3, "自定义", 0, "暂无", "飞雷神"); return; }
            if (触发帧 == 8) { 水平冲刺(2.7f, 45, 17f); return; }
            if (触发帧 == 9) { 水平冲刺(2, 40, 20); return; }
            if (触发帧 == 10) { 起跳(6f, 30, 10); return; }
            if (触发帧 == 11) { 起跳(7f, -50, 20); return; }
            if (触发帧 == 12) { 水平冲刺(0, 0, 0); return; }
            if (触发帧 == 13) { 水平冲刺(2, 41, 18f); return; }
            if (触发帧 == 14) { 定时无敌(0.25f); return; }
            if (触发帧 == 15) { 播放音效(24); return; }

        }
        else if (当前动画名 == "普攻6段")
        {
            if (触发帧 == 0) { 播放音效(14); return; }
            if (触发帧 == 1) { 定时无敌(0.2f); return; }
            // The string ends by landing.
            if (触发帧 == 2) { 落地(); return; }
        }
    }
    /// <summary>
    /// Places a bounce wall 0.7 units beyond the map edge the character faces. Its knockback grows
    /// with distance to that edge: under 9 gives 10, under 18 gives 20, under 27 gives 25, and
    /// beyond that 30.
    /// </summary>
    public void 水门生成弹墙()
    {
        if (攻击方向.x == 1)
        {
            // For example, edge at 40 and base at 25 gives distance 15, so 临时1 = 20. The push
            // direction is the opposite of the facing.
            float 判断 = Mathf.Abs(战斗通用事件.Instance.地图x轴边缘[1] - 底座位置.transform.position.x);
            float 临时1;
            if (判断 < 9) { 临时1 = 10; }
            else if (判断 < 18) { 临时1 = 20; }
            else if (判断 < 27) { 临时1 = 25; }
            else { 临时1 = 30; }
            战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[1] + 0.7f, 底座位置.transform.position.y), "不跟随", new Vector2(3, 3), "弹墙", this, "反弹", new float[] { 0, 10 },1, 200, 2, 16, "水平击退", 0, -1 * (int)攻击方向.x, 临时1, 3, 0.15f, "单次", 2);
        }
        else
        {
            float 判断 = Mathf.Abs(战斗通用事件.Instance.地图x轴边缘[0] - 底座位置.transform.position.x);
            float 临时1;
            if (判断 < 9) { 临时1 = 10; }
            else if (判断 < 18) { 临时1 = 20; }
            else if (判断 < 27) { 临时1 = 25; }
            else { 临时1 = 30; }
            战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[0] - 0.7f, 底座位置.transform.position.y), "不跟随", new Vector2(3, 3), "弹墙", this, "反弹", new float[] { 0, 10 }, 1, 200, 2, 16, "水平击退", 0, -1 * (int)攻击方向.x, 临时1, 3, 0.15f, "单次", 2);
        }
    }
    /// <summary>
    /// Handles the two scrolls this character changes ("反" and "复"); any other scroll uses the base
    /// behaviour.
    /// </summary>
    public override void 使用秘卷()
    {
        if(绑定秘卷 == "反")
        {
            if (受击状态 == "无" && (攻击状态 == "无" || 秘卷通灵可接) && 秘卷冷却计时 <= 0 && !是否时停)
            {
                // 强者 sets a shorter 15 s cooldown and adds 2 强化能量 and 5 s off skill one; otherwise
                // the cooldown is 25 s.
                if(强化形态 == "强者") { 秘卷冷却计时 += 15;强化能量 += 2f; 一技能冷却计时 -= 5f; }
                else { 秘卷冷却计时 += 25; }
                攻击转阶段("防反1", "防反1", 0);
                定时无敌(0.5f);
                // Tells the 导雷 component on the parent's child at index 2 that the counter is
                // active.
                transform.parent.GetChild(2).GetComponent<百战水导雷>().防反 = true;
                return;
            }
        }
        else if(绑定秘卷 == "复")
        {
            if (受击状态 == "无" && (攻击状态 == "无" || 秘卷通灵可接) && 秘卷冷却计时 <= 0 && !是否时停)
            {
                // Adds a charge and may pass the 3 × cd2 cap until Update's Min clamps it. For
                // example, 25 + 10 = 35 becomes 30 on the next frame.
                二技能能量 += cd2*1f;
                base.使用秘卷();
                // Set after base.使用秘卷, so the 30 s cooldown replaces whatever the base call set.
                秘卷冷却计时 = 30;
                显示UI脚本.Instance.状态UI更新();
                return;
            }
        }
        else
        {
            base.使用秘卷();
        }
    }
    /// <summary>
    /// Runs the base update, then overrides 霸体等级 from the current clip on layer 0. Ultimate and
    /// counter clips raise it to 3. Skill clips set 1 unless it is already 1 or 是否霸体 is set.
    /// Basic-attack clips drop it to 0 from 1 or more when 是否霸体 is not set.
    /// </summary>
    protected override void 霸体更新()
    {
        base.霸体更新();
        string 当前动画 = 角色动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        if (霸体等级 < 3)
        {
            // Each rule returns, so at most one override applies per call.
            if (当前动画 == "奥义" || 当前动画 == "防反1" || 当前动画 == "防反2" || 当前动画 == "防反3" || 当前动画 == "防反取消") { 霸体等级 = 3; return; }
        }
        if (霸体等级 != 1 && !是否霸体)
        {
            if (当前动画 == "一技能1段" || 当前动画 == "一技能2段" || 当前动画 == "一技能3段" || 当前动画 == "一技能4段" || 当前动画 == "一技能5段" || 当前动画 == "一技能5段取消" || 当前动画 == "一技能6段" || 当前动画 == "一技能7段" || 当前动画 == "一技能8段" || 当前动画 == "一技能9段" || 当前动画 == "一技能10段" || 当前动画 == "一技能11段" || 当前动画 == "二技能1段" || 当前动画 == "二技能2段" || 当前动画 == "二技能3段") { 霸体等级 = 1; return; }
        }
        if (霸体等级 >= 1 && !是否霸体)
        {
            if (当前动画 == "普攻1段" || 当前动画 == "普攻2段" || 当前动画 == "普攻3段" || 当前动画 == "普攻4段" || 当前动画 == "普攻5段" || 当前动画 == "普攻6段") { 霸体等级 = 0; return; }
        }
    }
    /// <summary>
    /// Reacts to hit-box callback names. "螺旋丸弹墙" builds a bounce wall. "飞雷神" marks the target. "飞踢"
    /// lifts a target with 霸体等级 0 that is not grabbed or dead.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "螺旋丸弹墙")
        {
            水门生成弹墙();
            return;
        }
        
        if (回调效果 == "飞雷神")
        {
            飞标(命中目标);
            return;
        }
        if (回调效果 == "飞踢" && 命中目标.霸体等级 == 0 && 命中目标.受击状态 != "抓取" && 命中目标.受击状态 != "死亡")
        {
            命中目标.浮空(0, 0.8f, "空中受击2");
            float 临时x = 0;
            if (攻击方向.x > 0)
            {
                // Keeps the target at least 4.5 units ahead in the facing direction. For example,
                // self at 10 facing 1: a target at 12 moves to 14.5, while a target at 16 stays.
                临时x = Mathf.Max(底座位置.position.x + 4.5f * 攻击方向.x, 命中目标.底座位置.position.x);
            }
            else
            {
                临时x = Mathf.Min(底座位置.position.x + 4.5f * 攻击方向.x, 命中目标.底座位置.position.x);
            }
            命中目标.底座位置.position = new Vector2(临时x, 命中目标.底座位置.position.y);
        }
    }
    /// <summary>
    /// A successful 水门抓取a grab marks the target. During 一技能5段 it also moves on to 一技能10.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "水门抓取a")
        {
            飞标(命中目标);
            if (当前动画名 == "一技能5段")
            {
                攻击转阶段("一技能10", "一技能10段", 0);
            }
        }
    }
    /// <summary>
    /// After the base reset, fills energy to three charges and refreshes the sub-skill buttons.
    /// </summary>
    public override void 冷却重置()
    {  //角色状态重置
        base.冷却重置();
        //独特
        二技能能量 = cd2*3;
        二技能显示();
    }
    /// <summary>
    /// Logic for the computer-controlled fighter. The conditions are checked one after another
    /// without else, so several input methods can be called in one frame; each method's own guards
    /// decide what actually starts.
    /// </summary>
    public override void 困难人机自定义(人机控制脚本 人机)
    {
        if (人机.人机状态 == "攻击")  //挨打时
        {
            if (一技能冷却计时 <= 0 && 强化能量 > 0 && 强化能量 <= 2 && 人机.水平距离判断() <= 5 && 人机.竖直距离判断() <= 1.5f)
            {
                使用一技能();
            }
            if (一技能2段可接计时 > 0 && 人机.水平距离判断() <= 14 && 人机.竖直距离判断() <= 1.5f)
            {
                使用一技能();
            }
            // Plants a kunai with 使用子技能一 only when fewer than two exist and at least two charges
            // remain.
            if ((攻击状态 == "无" || 二技能可接) && 苦无.Count < 2 && 二技能能量 >= 2 *cd2 && 人机.水平距离判断() <= 6 && 人机.竖直距离判断() <= 2f)
            {
                使用子技能一();
            }
            if ((攻击状态 == "无" || 二技能可接) && 二技能能量 >= 2 * cd2 && 人机.水平距离判断() <= 4 && 人机.竖直距离判断() <= 2f)
            {
                使用二技能();
            }
            if (攻击状态 == "二技能1" && 人机.水平距离判断() <= 10 && 人机.竖直距离判断() <= 1.3f)
            {
                使用普攻();
            }
        }
        else if (人机.人机状态 == "追击")  //追击时
        {
            // Pursuit uses wider horizontal ranges (15 to 22) for skill one than the close 攻击
            // state.
            if ((一技能冷却计时 <= 0 || 一技能2段可接计时 > 0) && 强化能量 == 0 && 人机.水平距离判断() <= 15 && 人机.竖直距离判断() <= 1.5f)
            {
                使用一技能();
            }
            if (一技能冷却计时 <= 0&&强化能量 > 0 && 强化能量 <= 2 && 人机.水平距离判断() <= 18 && 人机.竖直距离判断() <= 1.5f)
            {
                使用一技能();
            }
            if (一技能2段可接计时 > 0 && 强化能量 > 0 && 强化能量 <= 2 && 人机.水平距离判断() <= 18 && 人机.竖直距离判断() <= 2.3f)
            {
                使用一技能();
            }
            if (一技能冷却计时 <= 0 && 强化能量 > 2 && 人机.水平距离判断() <= 20 && 人机.竖直距离判断() <= 1.8f)
            {
                使用一技能();
            }
            if (一技能2段可接计时 > 0 && 强化能量 > 2 && 人机.水平距离判断() <= 22 && 人机.竖直距离判断() <= 1.5f)
            {
                使用一技能();
            }
            if ((攻击状态 == "无" || 二技能可接) && 苦无.Count < 1 && 二技能能量 >= 2 * cd2 && 人机.水平距离判断() <= 18 && 人机.竖直距离判断() <= 2f)
            {
                使用子技能一();
            }
            // At full energy (3 × cd2), 使用子技能一 is used even when kunai already exist.
            if ((攻击状态 == "无" || 二技能可接) && 二技能能量 >= 3 * cd2 && 人机.水平距离判断() <= 13 && 人机.竖直距离判断() <= 2f)
            {
                使用子技能一();
            }
            if (攻击状态 == "二技能1" && 人机.水平距离判断() <= 11 && 人机.竖直距离判断() <= 1.3f)
            {
                使用普攻();
            }
            // Continues the basic string from 普攻2段 and 普攻3段 while the target is close.
            if (攻击状态 == "普攻2段" && 人机.水平距离判断() <= 10 && 人机.竖直距离判断() <= 1.3f)
            {
                使用普攻();
            }
            if (攻击状态 == "普攻3段" && 人机.水平距离判断() <= 10 && 人机.竖直距离判断() <= 1.3f)
            {
                使用普攻();
            }
        }
        else if (人机.人机状态 == "走位")  //走位时
        {
            // While repositioning, it counters with 子技能二 only against a target that is attacking,
            // meaning its state is not "无" or "替身".
            if (二技能能量 >= 1*cd2 && 人机.水平距离判断() <= 4 && 人机.竖直距离判断() <= 1.5f && 人机.锁定目标.攻击状态 != "无" && 人机.锁定目标.攻击状态 != "替身")
            {
                使用子技能二();
            }
            if (二技能能量 >= 1 * cd2 && 二技能可接 && 人机.水平距离判断() <= 6 && 人机.竖直距离判断() <= 1.5f && 人机.锁定目标.攻击状态 != "无" && 人机.锁定目标.攻击状态 != "替身")
            {
                使用二技能();
            }
            if (一技能冷却计时 <= 0 && 强化能量 > 0 && 强化能量 <= 2 && 人机.水平距离判断() <= 18 && 人机.竖直距离判断() <= 1.5f)
            {
                使用一技能();
            }
            if (一技能2段可接计时 > 0 && 强化能量 == 0 && 人机.水平距离判断() <= 5 && 人机.竖直距离判断() <= 2f)
            {
                使用一技能();
            }
            if (一技能冷却计时 <= 0 && 强化能量 > 0 && 强化能量 <= 2 && 人机.水平距离判断() <= 5 && 人机.竖直距离判断() <= 2f)
            {
                使用一技能();
            }
            if (一技能2段可接计时 > 0 && 强化能量 > 0 && 强化能量 <= 2 && 人机.水平距离判断() <= 5 && 人机.竖直距离判断() <= 2f)
            {
                使用一技能();
            }
            if (一技能冷却计时 <= 0 && 强化能量 > 2 && 人机.水平距离判断() <= 5 && 人机.竖直距离判断() <= 2f)
            {
                使用一技能();
            } 
            if (攻击状态 == "二技能1" && 人机.水平距离判断() <= 5 && 人机.竖直距离判断() <= 1.3f)
            {
                使用普攻();
            }
        }
    }
}
