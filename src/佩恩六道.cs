/*
 * Runs the 佩恩六道 fighter in one of two modes, picked by 是否六道集结. A solo body plays just its own
 * path: 畜生道 regenerates energy, 修罗道 charges toward a permanent block, and 饿鬼道 gives nearby allies
 * short invincibility. In gathered mode, the 天道 body creates one shared 六道管理脚本 in Start and spawns
 * the other five bodies through 六道初始化, parked off-screen. Attack chains then end in 六道切人, which
 * asks the manager for the next body's index. 切换下一道 hands position, facing, camera, UI, cooldowns,
 * health and ultimate points to that body and makes it the controlled one.
 */
using UnityEngine;
using System;
using System.Linq;

public partial class 佩恩六道 : Character
{
    /// <summary>
    /// Set once in Awake from 移动速度, after the base class has finished its own Awake.
    /// </summary>
    private float 饿鬼道初始移速; // 记录饿鬼道初始移速

    /// <summary>
    /// The numeric values double as slot indices: 佩恩六道实例, the manager's 佩恩六道预制体 and the name
    /// effects in 切换下一道 all use 0 for 天道 through 5 for 畜生道.
    /// </summary>
    public enum E_所属六道
    {
        天道 = 0,
        人间道 = 1,
        修罗道 = 2,
        饿鬼道 = 3,
        地狱道 = 4,
        畜生道 = 5
    }
    public E_所属六道 所属六道;
    public E_所属六道 当前主道;
    public E_所属六道 当前副道;

    /// <summary>
    /// Chooses which half of Update runs, which attack chain 使用普攻 follows, and whether Start builds
    /// a manager.
    /// </summary>
    public bool 是否六道集结; // 是否生成为6个道，而非相应游戏对象
    public bool 是否站场;
    public bool 一技能抓取命中;
    public bool 二技能抓取命中;
    public bool 奥义抓取命中;
    public bool 一技能可滑普攻;
    public bool 修罗道是否加盾;
    public bool 普攻抓取命中;

    public bool 是否天道神罗长按可接; // 天道神罗长按衔接
    public Character 当前追踪目标;
    /// <summary>
    /// Energy per second for a solo 畜生道. At a rate of 10, energy goes from 40 to 50 in one second,
    /// and 一技能 is enabled again at 50.
    /// </summary>
    public float 能量恢复速率; // 畜生道专属
    public float 修罗道二技能持续时间;
    /// <summary>
    /// Counts down only in gathered mode, only for 畜生道, 饿鬼道 and 地狱道, and never during time stop.
    /// </summary>
    public float 子技能冷却; // 畜生道、饿鬼道、地狱道都有自己特殊的专属子技能、且不在二技能条收集，因此需要冷却计时器
    /// <summary>
    /// Counts up to 0.1 s while 饿鬼道 holds the shield stance, then resets to 0. Any leftover time
    /// carries into the next use.
    /// </summary>
    public float 饿鬼道盾无敌计时;
    public float 切人固定冷却;

    public GameObject 天道一技能特效;
    public GameObject 六道管理器预制体;
    /// <summary>
    /// One manager is shared by all six gathered bodies. The 天道 body creates it in Start, and 六道初始化
    /// hands it to the other five.
    /// </summary>
    public 六道管理脚本 绑定六道管理器;

    #region 初始化
    /// <summary>
    /// The base Awake runs first, so the speed recorded below is the value after base setup.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        // 初始化饿鬼道初始移速
        饿鬼道初始移速 = 移动速度; // 记录初始移速
    }
    #endregion

    #region 秒帧任务
    /// <summary>
    /// The base update runs first. The per-path logic below only adjusts energy, bars, timers and
    /// ally invincibility on top of it.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        #region 六道单体的更新
        if (!是否六道集结)
        {
            #region 畜生道：一技能（普攻）
            // Solo 畜生道 energy regenerates only while not time-stopped and not dead, and the regen
            // below is capped at 总能量.
            if (所属六道 == E_所属六道.畜生道 && !是否时停 && 受击状态 != "死亡")
            {
                if (当前能量 < 总能量) // 能量恢复执行
                {
                    当前能量 += 能量恢复速率 * Time.deltaTime;
                    if (当前能量 > 总能量)
                    {
                        当前能量 = 总能量;
                    }
                }
                // The status UI is refreshed every frame, so the energy bar follows the
                // regeneration.
                显示UI脚本.Instance.状态UI更新();
                // Energy is read as two halves of 50. Below 50, 一技能 is locked and the bar shows
                // progress toward 50: energy 30 gives a bar of 0.6. At 50 or more, it is usable
                // and the bar shows the second half: energy 75 gives 0.5.
                if (当前能量 < 50)
                {
                    一技能禁用 = true;
                    一技能黄条值 = 当前能量 / 50;
                }
                else
                {
                    一技能禁用 = false;
                    一技能黄条值 = (当前能量 - 50) / 50;
                }
            }
            #endregion
            #region 修罗道：二技能计时，能量计时与加盾（普攻）
            else if (所属六道 == E_所属六道.修罗道 && !是否时停)
            {
                // Once energy reaches 100 and the body is not being hit, energy is held at 100 and
                // a 99/3/1 block is kept up. The first time, it also shows a random subtitle and
                // sets the lock. After that, the block is raised again whenever it has dropped.
                if (当前能量 >= 100)
                {
                    if (受击状态 == "无")
                    {
                        当前能量 = 100;
                        if (!修罗道是否加盾)
                        {
                            if (!是否格挡){
                        格挡(99, 3, 1);
                        if (MyTools.生成随机数(0, 1) == 0)
                        {
                            显示UI脚本.Instance.字幕显示("这就是神的力量！", 2);
                        }
                        else
                        {
                            显示UI脚本.Instance.字幕显示("修罗之攻！", 2);
                        }
                        修罗道是否加盾 = true; // 一次性锁
                            }
                        }
                        else
                        {
                            if (!是否格挡){
                        格挡(99, 3, 1);
                            }
                        }
                    }
                }
                else if (!修罗道是否加盾)
                {
                    当前能量 += 8 * Time.deltaTime; // 能量计时
                }
                显示UI脚本.Instance.状态UI更新();
                // The bar is the remaining time over 2, so 1 s left shows half a bar.
                if (修罗道二技能持续时间 > 0)
                {
                    修罗道二技能持续时间 -= Time.deltaTime; // 二技能计时
                    二技能黄条值 = 修罗道二技能持续时间 / 2;
                    // If the time runs out while still in 二技能1段, speed is restored and the stance
                    // is closed with the same 攻击转阶段 call a 普攻 press makes in 使用普攻.
                    if (修罗道二技能持续时间 <= 0)
                    {
                        修罗道二技能持续时间 = 0;
                        二技能黄条值 = 0;
                        if (攻击状态 == "二技能1段")
                        {
                            变速解除();

                            this.攻击转阶段("二技能1段", "二技能1段", 22, false);
                        }
                    }
                }
                else
                {
                    // After the timed stance, the bar shows the window for the second stage
                    // instead. When that window is also shut, the icons are refreshed every frame
                    // with null in the second-skill slot.
                    if (二技能2段可接计时 > 0)
                    {
                        二技能黄条值 = 二技能2段可接计时 / 2;
                    }
                    else
                    {
                        二技能黄条值 = 0;
                        显示UI脚本.Instance.技能图标更新(this, 角色控制方, null, 技能图标[1], 技能图标[2]);
                    }
                }
                // Same pattern for 一技能: a bar while its second stage can be chained, otherwise a
                // per-frame icon refresh with null in the first slot.
                if (一技能2段可接计时 > 0)
                {
                    一技能黄条值 = 一技能2段可接计时 / 2;
                }
                else
                {
                    一技能黄条值 = 0;
                    显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], null, 技能图标[2]);
                }
            }
            #endregion
            #region 饿鬼道：一技能无敌（普攻）
            else if (所属六道 == E_所属六道.饿鬼道)
            {
                // 检查是否在一技能1段
                if (攻击状态 == "一技能1段" && 饿鬼道盾无敌计时 < 0.1f)
                {
                    饿鬼道盾无敌计时 += Time.deltaTime;
                    if (饿鬼道盾无敌计时 >= 0.1f) // 已经到0.1秒了
                    {
                        饿鬼道盾无敌计时 = 0; // 复位计时器
                        // Every pulse scans the whole scene for Character components.
                        Character[] characters = GameObject.FindObjectsOfType<Character>();
                        for (int i = 0; i < characters.Count(); i++)
                        {
                            // An ally counts if it is not this body and shares 角色归属. Its x must be
                            // within 7 of a point 1.5 ahead of this body, and its y within 1.2.
                            // Facing right at x 0, that covers x from -5.5 to 8.5.
                            if (characters[i] != this &&
                                characters[i].角色归属 == 角色归属 &&
                                Mathf.Abs(characters[i].底座位置.position.x - (底座位置.position.x + 1.5f * 攻击方向.x)) <= 7f &&
                                Mathf.Abs(characters[i].底座位置.position.y - 底座位置.position.y) <= 1.2f)
                            {
                                characters[i].定时无敌(0.2f);
                            }
                        }
                        return;
                    }
                }
            }
            #endregion
        }
        #endregion
        #region 六道集合体的更新
        else
        {
            #region 天道：二技能计时（普攻）
            // Gathered 天道 shows whichever 一技能 chain window is open, third stage first, divided by
            // 3. Every other gathered path clears the 一技能 bar every frame.
            if (所属六道 == E_所属六道.天道)
            {
                if (一技能3段可接计时 > 0)
                {
                    一技能黄条值 = 一技能3段可接计时 / 3;
                }
                else if (一技能2段可接计时 > 0)
                {
                    一技能黄条值 = 一技能2段可接计时 / 3;
                }
                else
                {
                    一技能黄条值 = 0;
                }
            }
            else
            {
                一技能黄条值 = 0;
            }
            #endregion
            #region 畜生道：子技能计时（没有子技能，所以不作为专属子技能统计）（普攻）
            if (所属六道 == E_所属六道.畜生道)
            {
                if (!是否时停 && 子技能冷却 > 0)
                {
                    子技能冷却 -= Time.deltaTime;
                }
            }
            #endregion
            #region 饿鬼道：子技能冷却 + 一技能无敌（普攻）
            else if (所属六道 == E_所属六道.饿鬼道)
            {
                if (!是否时停 && 子技能冷却 > 0)
                {
                    子技能冷却 -= Time.deltaTime;
                }

                // 检查是否在一技能1段
                if (攻击状态 == "一技能1段")
                {
                    if (饿鬼道盾无敌计时 < 0.1f)
                    {
                        饿鬼道盾无敌计时 += Time.deltaTime;
                        if (饿鬼道盾无敌计时 >= 0.1f) // 已经到0.1秒了
                        {
                            饿鬼道盾无敌计时 = 0; // 复位计时器
                            Character[] characters = GameObject.FindObjectsOfType<Character>();
                            for (int i = 0; i < characters.Count(); i++)
                            {
                                if (characters[i] != this &&
                                    characters[i].角色归属 == 角色归属 &&
                                    Mathf.Abs(characters[i].底座位置.position.x - (底座位置.position.x + 1.5f * 攻击方向.x)) <= 7f &&
                                    Mathf.Abs(characters[i].底座位置.position.y - 底座位置.position.y) <= 1.2f)
                                {
                                    characters[i].定时无敌(0.2f);
                                }
                            }
                            return;
                        }
                    }
                }
                else if (攻击状态 == "子技能1段")
                {
                    if (饿鬼道盾无敌计时 < 0.1f)
                    {
                        饿鬼道盾无敌计时 += Time.deltaTime;
                        if (饿鬼道盾无敌计时 >= 0.1f) // 已经到0.1秒了
                        {
                            饿鬼道盾无敌计时 = 0; // 复位计时器
                            Character[] characters = GameObject.FindObjectsOfType<Character>();
                            for (int i = 0; i < characters.Count(); i++)
                            {
                                // In the sub-skill, the ally range is centred on this body itself,
                                // with no 1.5 forward offset, so facing right at x 0 covers -7 to
                                // 7.
                                if (characters[i] != this &&
                                    characters[i].角色归属 == 角色归属 &&
                                    Mathf.Abs(characters[i].底座位置.position.x - 底座位置.position.x) <= 7f &&
                                    Mathf.Abs(characters[i].底座位置.position.y - 底座位置.position.y) <= 1.2f)
                                {
                                    characters[i].定时无敌(0.2f);
                                }
                            }
                            return;
                        }
                    }
                }
            }
            #endregion
            #region 地狱道：子技能计时（滑普攻）
            else if (所属六道 == E_所属六道.地狱道)
            {
                if (!是否时停 && 子技能冷却 > 0)
                {
                    子技能冷却 -= Time.deltaTime;
                }
            }
            #endregion
        }
        #endregion
    }
    #endregion
    #region 开局任务
    /// <summary>
    /// The base Start runs before the icons are set. A solo 修罗道 also gets its energy icon and 60
    /// starting energy, which sets its 5 s charge to 100.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
        if (!是否六道集结)
        {
            if (所属六道 == E_所属六道.修罗道)
            {
                显示UI脚本.Instance.能量条图标更新(this, 角色控制方, 技能图标[3]);
                当前能量 = 60;
            }
        }
        else
        {
            if (所属六道 == E_所属六道.天道)
            {
                // Only a gathered 天道 body without a manager builds one, so the five bodies it
                // spawns never build another. Slot 0 must hold this body before 六道初始化 fills slots
                // 1 to 5.
                if (绑定六道管理器 == null)
                {
                    GameObject 六道管理器游戏对象 = GameObject.Instantiate(六道管理器预制体, new Vector3(0, -2, 0), Quaternion.identity);
                    绑定六道管理器 = 六道管理器游戏对象.GetComponentInChildren<六道管理脚本>();
                    绑定六道管理器.佩恩六道实例[0] = 底座位置.gameObject;
                    六道初始化();
                }
            }
        }
    }
    #endregion
    #region 切换上场
    /// <summary>
    /// Called by 切换下一道 on the incoming body, and used to refresh the skill icons.
    /// </summary>
    public override void 切换上场()
    {
        if (!是否六道集结)
        {
            显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
            if (所属六道 == E_所属六道.修罗道)
            {
                显示UI脚本.Instance.能量条图标更新(this, 角色控制方, 技能图标[3]);
            }
        }

        if (是否六道集结)
        {
            // Gathered bodies take their second-skill icon from the manager, using 当前副道序号, and the
            // shared ultimate icon, instead of their own 技能图标[1] and [2].
            显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 绑定六道管理器.二技能图标[绑定六道管理器.当前副道序号], 绑定六道管理器.奥义图标);
        }
    }
    #endregion
    #region 状态机
    /// <summary>
    /// The base update runs first. Ultimate and sub-skill states then raise super armour to 3.
    /// After that, each path adjusts the level from the current animation name.
    /// </summary>
    protected override void 霸体更新()
    {
        base.霸体更新();
        if (霸体等级 < 3)
        {
            if (攻击状态 == "奥义" || 攻击状态 == "子技能1段" || 攻击状态 == "奥义（六道）")
            {
                霸体等级 = 3;
            }
        }
        if (所属六道 == E_所属六道.天道)
        {
            // 天道 gets level 1 during its skill and combo animations and drops to 0 on normal
            // attacks. Either way, the level is left alone while 是否霸体 is set.
            if (霸体等级 != 1 && !是否霸体)
            {
                if (当前动画名 == "二技能1段" || 当前动画名 == "一技能2段" || 当前动画名 == "二技能2段" || 当前动画名 == "二技能3段" || 当前动画名 == "二技能3段空中" || 当前动画名 == "二技能空中" || 当前动画名 == "一技能1段" || 当前动画名 == "一技能六道" || 当前动画名 == "组合技" || 当前动画名 == "一技能六道1段" || 当前动画名 == "一技能六道2段" || 当前动画名 == "一技能六道3段")
                {
                    霸体等级 = 1;
                }
            }
            if (霸体等级 >= 1 && !是否霸体)
            {
                if (当前动画名 == "普攻1段" || 当前动画名 == "普攻2段" || 当前动画名 == "普攻3段" || 当前动画名 == "普攻4段" || 当前动画名 == "普攻5段" || 当前动画名 == "强化普攻" || 当前动画名 == "普攻6段" || 当前动画名 == "六道普攻")
                {
                    霸体等级 = 0;
                }
            }
        }
        else
        {
            // 饿鬼道's shield only lasts through 一技能1段 and the sub-skill, and is removed as soon as
            // it is in any other state.
            if (所属六道 == E_所属六道.饿鬼道)
            {
                if (攻击状态 != "一技能1段" && 攻击状态 != "子技能1段")
                {
                    if (是否护盾)
                    {
                        护盾解除();
                    }
                }
            }
            if (霸体等级 != 1 && !是否霸体)
            {
                // This sets level 1 even when the level was 2 or 3. 饿鬼道's 一技能1段 is excluded here
                // so that the branch below can raise it only from 0 or lower, which keeps a higher
                // level intact.
                if ((所属六道 != E_所属六道.饿鬼道 && 当前动画名 == "一技能1段") || 当前动画名 == "二技能1段" || 当前动画名 == "一技能2段" || 当前动画名 == "二技能2段" || 当前动画名 == "二技能长按" || 当前动画名 == "一技能空中" || 当前动画名 == "一技能滑普攻" || 当前动画名 == "二技能空中" || 当前动画名 == "组合技" || 当前动画名 == "六道出场" || 当前动画名 == "一技能六道")
                {
                    霸体等级 = 1;
                }
                else if (所属六道 == E_所属六道.饿鬼道 && 霸体等级 <= 1 && 当前动画名 == "一技能1段")
                {
                    霸体等级 = 1;
                }
            }
            if (霸体等级 >= 1 && !是否霸体)
            {
                if (当前动画名 == "普攻1段" || 当前动画名 == "普攻2段" || 当前动画名 == "普攻3段" || 当前动画名 == "普攻4段" || 当前动画名 == "普攻5段" || 当前动画名 == "六道普攻")
                {
                    霸体等级 = 0;
                }
            }
        }
        // Runs last, so an idle 修罗道's level follows its block: 2 while the Update shield holds,
        // otherwise 0.
        if (所属六道 == E_所属六道.修罗道)
        {
            if (攻击状态 == "无" && 受击状态 == "无")
            {
                if (是否格挡)
                {
                    霸体等级 = 2;
                }
                else
                {
                    霸体等级 = 0;
                }
            }
        }
    }
    #endregion
    #region 重写攻击力拷贝
    /// <summary>
    /// Only acts when not being hit. Each step clears 普攻可接, so one opened chain window is spent by
    /// one press.
    /// </summary>
    public override void 使用普攻()
    {
        if (受击状态 == "无")
        {
            // 天道 chains 1 to 5 when solo. At stage 1 the combo check comes first, so with 组合技可接
            // set it goes to 强化普攻, then flips and continues at stage 4. Gathered 天道 goes 1, 2, 3,
            // 6 and then switches body.
            if (所属六道 == E_所属六道.天道)
            {
                if (攻击状态 == "无")
                {
                    普攻可接 = false;
                    this.攻击转阶段("普攻1段", "普攻1段", 0);
                }
                else if (攻击状态 == "普攻1段" && 组合技可接 && !是否六道集结)
                {
                    普攻可接 = false;
                    组合技可接 = false;
                    this.攻击转阶段("强化普攻", "强化普攻", 0);
                }
                else if (攻击状态 == "普攻1段" && 普攻可接)
                {
                    普攻可接 = false;
                    this.攻击转阶段("普攻2段", "普攻2段", 0);
                }
                else if (攻击状态 == "普攻2段" && 普攻可接)
                {
                    普攻可接 = false;
                    this.攻击转阶段("普攻3段", "普攻3段", 0);
                }
                else if (攻击状态 == "普攻3段" && 普攻可接)
                {
                    普攻可接 = false;
                    if (!是否六道集结)
                    {
                        this.攻击转阶段("普攻4段", "普攻4段", 0);
                    }
                    else
                    {
                        this.攻击转阶段("普攻6段", "普攻6段", 0);
                    }
                }
                else if (攻击状态 == "普攻4段" && 普攻可接)
                {
                    普攻可接 = false;
                    this.攻击转阶段("普攻5段", "普攻5段", 0);
                }
                else if (攻击状态 == "强化普攻" && 普攻可接)
                {
                    普攻可接 = false;
                    自身翻转();
                    this.攻击转阶段("普攻4段", "普攻4段", 0);
                }
                else if (攻击状态 == "普攻6段" && 普攻可接)
                {
                    普攻可接 = false;
                    六道切人("普攻");
                }
            }
            else
            {
                // The other paths share stages 1 and 2. Gathered 地狱道 switches body after stage 2,
                // while a solo 地狱道 has no branch past stage 2, so its chain ends there.
                if (攻击状态 == "无")
                {
                    普攻可接 = false;
                    this.攻击转阶段("普攻1段", "普攻1段", 0);
                }
                else if (攻击状态 == "普攻1段" && 普攻可接)
                {
                    普攻可接 = false;
                    this.攻击转阶段("普攻2段", "普攻2段", 0);
                }
                else if (是否六道集结 && 攻击状态 == "普攻2段" && 普攻可接 && 所属六道 == E_所属六道.地狱道)
                {
                    普攻可接 = false;
                    六道切人("普攻");
                }
                else if (攻击状态 == "普攻2段" && 普攻可接 && 所属六道 != E_所属六道.地狱道)
                {
                    普攻可接 = false;
                    this.攻击转阶段("普攻3段", "普攻3段", 0);
                }
                else if (攻击状态 == "普攻3段" && 普攻可接 && 所属六道 == E_所属六道.修罗道)
                {
                    普攻可接 = false;
                    this.攻击转阶段("普攻4段", "普攻4段", 0);
                }
                else
                {
                    // Gathered 人间道, 饿鬼道 and 畜生道 switch body after stage 3.
                    if (是否六道集结 && 攻击状态 == "普攻3段" && 普攻可接)
                    {
                        if (所属六道 == E_所属六道.人间道 || 所属六道 == E_所属六道.饿鬼道 || 所属六道 == E_所属六道.畜生道)
                        {
                            普攻可接 = false;
                            六道切人("普攻");
                        }
                    }
                    else if (是否六道集结 && 攻击状态 == "普攻4段" && 普攻可接 && 所属六道 == E_所属六道.修罗道)
                    {
                        普攻可接 = false;
                        六道切人("普攻");
                    }
                    else if (攻击状态 == "普攻4段" && 普攻可接)
                    {
                        普攻可接 = false;
                        this.攻击转阶段("普攻5段", "普攻5段", 0);
                    }
                    else if (攻击状态 == "一技能1段" && 普攻可接 && 所属六道 == E_所属六道.饿鬼道)
                    {
                        普攻可接 = false;
                        this.攻击转阶段("一技能1段", "一技能1段", 15);
                        定时无敌(0.1f);
                    }
                    else if (攻击状态 == "一技能1段" && 普攻可接 && 所属六道 == E_所属六道.地狱道)
                    {
                        普攻可接 = false;
                        this.攻击转阶段("普攻2段", "普攻2段", 0);
                        定时无敌(0.1f);
                    }
                    else if (攻击状态 == "一技能1段" && 一技能可滑普攻 && 所属六道 == E_所属六道.畜生道)
                    {
                        一技能可滑普攻 = false;
                        this.攻击转阶段("一技能滑普攻", "一技能滑普攻", 0);
                        一技能冷却计时 = 2;
                    }
                    else if (攻击状态 == "一技能空中" && 普攻可接 && 所属六道 == E_所属六道.畜生道)
                    {
                        普攻可接 = false;
                        this.起跳(0.1f, 1f, 1);
                        this.水平冲刺(0.1f, 1f, 5);
                        this.攻击转阶段("普攻3段", "普攻3段", 0);
                    }
                    else if (攻击状态 == "二技能1段" && 普攻可接 && 所属六道 == E_所属六道.畜生道)
                    {
                        普攻可接 = false;
                        this.攻击转阶段("二技能空中", "二技能空中", 0);
                    }
                    else if ((攻击状态 == "一技能1段" || 攻击状态 == "二技能1段") && 普攻可接 && 所属六道 == E_所属六道.人间道)
                    {
                        普攻可接 = false;
                        this.攻击转阶段("普攻3段", "普攻3段", 0);
                    }
                    else if (攻击状态 == "二技能1段" && 普攻可接 && 所属六道 == E_所属六道.修罗道)
                    {
                        普攻可接 = false;
                        修罗道二技能持续时间 = 0;
                        二技能黄条值 = 0;
                        变速解除();
                        this.攻击转阶段("二技能1段", "二技能1段", 22, false);
                    }
                }
            }
            // Checked for every path, after the chains above: 六道普攻 chains into another switch, and
            // 阎王子技能 repeats itself with 0.1 s of invincibility.
            if (攻击状态 == "六道普攻" && 普攻可接)
            {
                普攻可接 = false;
                六道切人("普攻");
            }
            else if (攻击状态 == "阎王子技能" && 普攻可接)
            {
                普攻可接 = false;
                this.攻击转阶段("阎王子技能", "阎王子技能", 26);
                定时无敌(0.1f);
            }
        }
    }
    /// <summary>
    /// The manager picks the next body's index for the given kind; 切换下一道 then performs the switch.
    /// </summary>
    public void 六道切人(string 类型)
    {
        if (类型 == "普攻")
        {
            切换下一道(绑定六道管理器.六道切人普攻(), "");
        }
        else if (类型 == "二技能")
        {
            切换下一道(绑定六道管理器.六道切人二技能(), "");
        }
        else if (类型 == "奥义")
        {
            切换下一道(绑定六道管理器.六道切人奥义(), "");
        }
    }
    /// <summary>
    /// Does nothing if the chosen slot is empty. The outgoing body is this one.
    /// </summary>
    public void 切换下一道(int 切换道序号, string 类型)
    {
        print(切换道序号.ToString() + "：出场！");
        if (绑定六道管理器.佩恩六道实例[切换道序号] != null)
        {
            Character 切换前角色 = this;
            切换前角色.是否主控 = false; // 设置为false(切换前)
            Character 切换后角色 = 绑定六道管理器.佩恩六道实例[切换道序号].GetComponentInChildren<Character>();
            // 位置更新
            切换后角色.底座位置.position = new Vector3(切换前角色.底座位置.position.x + 0 * 切换前角色.攻击方向.x, 切换前角色.底座位置.position.y, 0);
            切换后角色.是否脱战 = false;
            // Facing is copied. Any x direction other than 1 is treated as facing left.
            if (切换前角色.攻击方向.x == 1)
            {
                切换后角色.攻击方向 = new Vector2(1, 0);
                切换后角色.角色位置.rotation = Quaternion.identity;
            }
            else
            {
                切换后角色.攻击方向 = new Vector2(-1, 0);
                切换后角色.角色位置.rotation = new Quaternion(0.0f, 180f, 0.0f, 0f);
            }
            // 更改绑定函数
            if (角色归属 == "己方")
            {
                Camera.main.GetComponent<镜头跟随脚本>().镜头绑定(切换后角色.底座位置.gameObject); // 将镜头跟随绑定进去
                全局管理脚本.Instance.己方角色实例 = 切换后角色;
                显示UI脚本.Instance.UI绑定(切换后角色, "");
            }
            else if (角色归属 == "敌方")
            {
                全局管理脚本.Instance.敌方角色实例 = 切换后角色;
                显示UI脚本.Instance.UI绑定(切换后角色, "");
            }

            // 状态更新
            切换后角色.二技能冷却计时 = 切换前角色.二技能冷却计时;
            切换后角色.通灵冷却计时 = 切换前角色.通灵冷却计时;
            切换后角色.秘卷冷却计时 = 切换前角色.秘卷冷却计时;
            切换后角色.替身冷却计时 = 切换前角色.替身冷却计时;

            // 血量更新
            切换后角色.当前血量 = 切换前角色.当前血量;
            切换后角色.当前奥义点数 = 切换前角色.当前奥义点数;

            // 攻击更新
            if (类型 == "普攻")
            {
                // Each entry kind gives the outgoing body a short invincibility and starts the
                // matching entry state on the incoming one.
                定时无敌(0.3f);
                切换后角色.攻击转阶段("六道普攻", "六道普攻", 0);
            }
            else if (类型 == "二技能")
            {
                定时无敌(0.45f);
                // The name effect is spawned at the outgoing body's position, picked by index in
                // enum order from 0 天道 to 5 畜生道.
                if (切换道序号 == 0)
                {
                    生成纯特效(绑定六道管理器.技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "文字天道", "不跟随角色", this);
                }
                else if (切换道序号 == 1)
                {
                    生成纯特效(绑定六道管理器.技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "文字人间道", "不跟随角色", this);
                }
                else if (切换道序号 == 2)
                {
                    生成纯特效(绑定六道管理器.技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "文字修罗道", "不跟随角色", this);
                }
                else if (切换道序号 == 3)
                {
                    生成纯特效(绑定六道管理器.技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "文字饿鬼道", "不跟随角色", this);
                }
                else if (切换道序号 == 4)
                {
                    生成纯特效(绑定六道管理器.技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "文字地狱道", "不跟随角色", this);
                }
                else if (切换道序号 == 5)
                {
                    生成纯特效(绑定六道管理器.技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "文字畜生道", "不跟随角色", this);
                }
                切换后角色.攻击转阶段("六道出场", "六道出场", 0);
            }
            else if (类型 == "奥义")
            {
                定时无敌(0.3f);
                切换后角色.攻击转阶段("奥义（六道）", "奥义（六道）", 0);
                // Runs after the copy above, so an ultimate switch spends all the points the body
                // carried in.
                切换后角色.当前奥义点数 = 0;
            }
            else if (类型 == "子技能")
            {
                // The sub-skill switch protects both bodies for 0.2 s.
                定时无敌(0.2f);
                切换后角色.定时无敌(0.2f);

                if (切换道序号 == 0)
                {
                    生成纯特效(绑定六道管理器.技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "文字天道", "不跟随角色", this);
                }
                else if (切换道序号 == 1)
                {
                    生成纯特效(绑定六道管理器.技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "文字人间道", "不跟随角色", this);
                }
                else if (切换道序号 == 2)
                {
                    生成纯特效(绑定六道管理器.技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "文字修罗道", "不跟随角色", this);
                }
                else if (切换道序号 == 3)
                {
                    生成纯特效(绑定六道管理器.技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "文字饿鬼道", "不跟随角色", this);
                }
                else if (切换道序号 == 4)
                {
                    生成纯特效(绑定六道管理器.技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "文字地狱道", "不跟随角色", this);
                }
                else if (切换道序号 == 5)
                {
                    生成纯特效(绑定六道管理器.技能预制体[0], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "文字畜生道", "不跟随角色", this);
                }
                切换后角色.攻击转阶段("六道子技能", "六道子技能", 0);
            }
            // 设置切换后角色
            切换后角色.切换上场(); // 调用切换上场方法（有自己构造的子类会重写为自己的）
            切换后角色.是否主控 = true;
            切换前角色.是否脱战 = true; // 设置为脱战（切换前）
            切换后角色.GetComponentInChildren<人机控制脚本>().是否启用人机 = 切换前角色.GetComponentInChildren<人机控制脚本>().是否启用人机;
            切换后角色.GetComponentInChildren<人机控制脚本>().人机难度 = 切换前角色.GetComponentInChildren<人机控制脚本>().人机难度;
            // The manager re-checks its passives once the new body is in control.
            绑定六道管理器.上三道被动判断();
        }
    }
    /// <summary>
    /// Fills slots 1 to 5 from the manager's prefabs. Slot 0 is the 天道 body that Start put there.
    /// </summary>
    public void 六道初始化()
    {
        for (int i = 1; i < 6; i++)
        {
            GameObject 目标道实例;
            GameObject 当前道游戏对象 = this.底座位置.gameObject;
            // Spawned at x -99, off-screen, and held there until 切换下一道 moves one into place.
            目标道实例 = GameObject.Instantiate(绑定六道管理器.佩恩六道预制体[i], new Vector3(-99, -2, 0), Quaternion.identity); // 生成六个道
            绑定六道管理器.佩恩六道实例[i] = 目标道实例;
            // Set right after spawning, so the spawned body is already gathered and has the shared
            // manager when its own Start runs. Being non-天道, it will not build another.
            目标道实例.GetComponentInChildren<佩恩六道>().是否六道集结 = true;
            目标道实例.GetComponentInChildren<佩恩六道>().绑定六道管理器 = 绑定六道管理器; // 绑定六道管理器赋值

            目标道实例.GetComponentInChildren<Character>().角色头像 = 当前道游戏对象.GetComponentInChildren<Character>().角色头像; // 生成六个实例头像

            目标道实例.GetComponentInChildren<Character>().角色归属 = 当前道游戏对象.GetComponentInChildren<Character>().角色归属;
            目标道实例.GetComponentInChildren<Character>().角色控制方 = 当前道游戏对象.GetComponentInChildren<Character>().角色控制方;

            目标道实例.GetComponentInChildren<Character>().伤害加成 = 当前道游戏对象.GetComponentInChildren<Character>().伤害加成;

            目标道实例.GetComponentInChildren<Character>().总血量 = 当前道游戏对象.GetComponentInChildren<Character>().总血量;
            // Health starts at the copied 总血量, not at the current health. A switch overwrites it
            // with the outgoing body's health anyway.
            目标道实例.GetComponentInChildren<Character>().当前血量 = 目标道实例.GetComponentInChildren<Character>().总血量;
            目标道实例.GetComponentInChildren<Character>().当前奥义点数 = 当前道游戏对象.GetComponentInChildren<Character>().当前奥义点数;

            目标道实例.GetComponentInChildren<Character>().移动速度 = 当前道游戏对象.GetComponentInChildren<Character>().移动速度;
            目标道实例.GetComponentInChildren<Character>().奥义伤害加成 = 当前道游戏对象.GetComponentInChildren<Character>().奥义伤害加成;
            目标道实例.GetComponentInChildren<Character>().普攻伤害加成 = 当前道游戏对象.GetComponentInChildren<Character>().普攻伤害加成;
            目标道实例.GetComponentInChildren<Character>().一技能伤害加成 = 当前道游戏对象.GetComponentInChildren<Character>().一技能伤害加成;
            目标道实例.GetComponentInChildren<Character>().二技能伤害加成 = 当前道游戏对象.GetComponentInChildren<Character>().二技能伤害加成;
            目标道实例.GetComponentInChildren<Character>().秘卷伤害加成 = 当前道游戏对象.GetComponentInChildren<Character>().秘卷伤害加成;
            目标道实例.GetComponentInChildren<Character>().通灵伤害加成 = 当前道游戏对象.GetComponentInChildren<Character>().通灵伤害加成;
            目标道实例.GetComponentInChildren<Character>().暴击倍率 = 当前道游戏对象.GetComponentInChildren<Character>().暴击倍率;
            目标道实例.GetComponentInChildren<Character>().暴击率 = 当前道游戏对象.GetComponentInChildren<Character>().暴击率;
            目标道实例.GetComponentInChildren<Character>().替身冷却 = 当前道游戏对象.GetComponentInChildren<Character>().替身冷却;
            目标道实例.GetComponentInChildren<Character>().二技能冷却缩减比例 = 当前道游戏对象.GetComponentInChildren<Character>().二技能冷却缩减比例;
            目标道实例.GetComponentInChildren<Character>().一技能冷却缩减比例 = 当前道游戏对象.GetComponentInChildren<Character>().一技能冷却缩减比例;
            目标道实例.GetComponentInChildren<Character>().替身无敌延长时间 = 当前道游戏对象.GetComponentInChildren<Character>().替身无敌延长时间;

            目标道实例.GetComponentInChildren<Character>().叠加防御力 = 当前道游戏对象.GetComponentInChildren<Character>().叠加防御力;

            目标道实例.GetComponentInChildren<Character>().强化形态 = 当前道游戏对象.GetComponentInChildren<Character>().强化形态;

            // Each spawned body starts in 退场 state, without control and out of combat, so only the
            // controlled body acts until a switch.
            目标道实例.GetComponentInChildren<Character>().攻击状态 = "退场";
            目标道实例.GetComponentInChildren<Animator>().Play("秘卷通灵"); // 播放秘卷通灵退场/入场动画
            目标道实例.GetComponentInChildren<Character>().是否主控 = false; // 设置剩余道不可受控

            目标道实例.GetComponentInChildren<Character>().绑定秘卷 = 当前道游戏对象.GetComponentInChildren<Character>().绑定秘卷; // 秘卷通灵绑定赋值
            目标道实例.GetComponentInChildren<Character>().绑定通灵 = 当前道游戏对象.GetComponentInChildren<Character>().绑定通灵;

            目标道实例.GetComponentInChildren<Character>().是否脱战 = true;
        }
    }
    #endregion
}
