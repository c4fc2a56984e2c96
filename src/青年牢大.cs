/*
 * Drives one fighter built on Character. The input methods pick the next attack stage from 攻击状态,
 * 强化形态, cooldowns and follow-up timers, and hand it to 攻击转阶段. A动画事件 then runs per clip and per
 * frame, spawning hit boxes, grab boxes, effects and movement. Those boxes report back by callback
 * string into 命中回调 and 抓取回调, which set the private flags and timers that later frames of the same
 * move read to branch. Update ticks the follow-up windows, the sub-skill windows and the 当前能量
 * drain that ends 特殊形态 "雷凯", which many hits re-enter with a full refill whenever 当前奥义点数 is at
 * least 4; 困难人机自定义 calls the same input methods, so AI and player pass the same guards.
 */
#nullable enable

/// <summary>
/// 青年牢大 (Young Prisoner Bigboss) - Character script.
/// </summary>
public class 青年牢大 : Character
{
    // Declared fields
    private bool 二技能抓到;
    /// <summary>
    /// Set by 抓取回调 when a "一技能抓取命中检测" grab lands; cleared at frame 0 of 一技能2段 and frame 4 of 组合技2,
    /// and read at frame 30 of 一技能2段 and frame 3 of 组合技2 to choose between the hit branch and the
    /// miss branch.
    /// </summary>
    private bool 一技能抓到;
    /// <summary>
    /// True once the "一技能追踪检测" probe has touched a target; 命中回调 sets it in the same step as
    /// 一技能踩中目标, so whenever this is true the target is non-null. Frame 0 of 一技能1段 and frame 4 of
    /// 组合技2 clear both.
    /// </summary>
    private bool 一技能踩中;

    /// <summary>
    /// The first target the probe touched in the current use; later touches are ignored because
    /// 命中回调 writes it only while 一技能踩中 is false. Frame 2 of 一技能1段 and 组合技2 can move the character
    /// onto its base position.
    /// </summary>
    public Character? 一技能踩中目标;
    /// <summary>
    /// Read at frame 0 of both 子技能 2段 clips to choose where to teleport, and cleared at their frame
    /// 2; when it is null the nearest enemy from 追踪最近敌方() is used instead.
    /// </summary>
    public Character? 蓝圈检测目标;
    /// <summary>
    /// Shown while 特殊形态 is "雷凯" and hidden otherwise; Update calls SetActive on this and on 雷凯1
    /// every frame, so both must be assigned.
    /// </summary>
    public UnityEngine.GameObject 雷凯;
    public UnityEngine.GameObject 雷凯1;
    /// <summary>
    /// Seconds left on the sub-skill one window; 牢大子技能解锁 sets it to 3 and Update counts it down,
    /// closing the window when it reaches zero. A value of 0 means no window is running.
    /// </summary>
    public float 子技能1存在时间;
    /// <summary>
    /// Same countdown for sub-skill two, started by 牢大子技能二解锁 and closed through UI slot 2.
    /// </summary>
    public float 子技能2存在时间;
    /// <summary>
    /// Unity Awake method, initializes 青年牢大-specific values.
    /// </summary>
    protected override void Awake() {
        // Assigned before base.Awake() runs, so the value is already in place during the base
        // initialization. Every refill of 当前能量 in this class copies 总能量, and at Update's drain of
        // 5 per second a full 100 lasts 20 seconds.
        总能量 = 100f; // Total energy for 青年牢大
        base.Awake(); // Call Character's Awake
    }

    /// <summary>
    /// Unity Start method, called before the first frame update.
    /// </summary>
    protected override void Start() {
        base.Start(); // Call Character's Start

        // Set special form if character holds enough Ougi points
        if (当前奥义点数 >= 4)
        {
            特殊形态 = "雷凯";
            // The same pair of assignments follows many hits and appears in 使用秘卷 and 使用通灵:
            // entering 雷凯 always refills 当前能量 to 总能量, which restarts the drain in Update.
            当前能量 = 总能量;
        }

        // Update UI for skills and energy bar
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
        // 技能图标[0], [1] and [2] fill the three skill slots and 技能图标[6] the energy bar; 切换上场 repeats
        // both calls.
        显示UI脚本.Instance.能量条图标更新(this, 角色控制方, 技能图标[6]);
    }

    /// <summary>
    /// Handles character switch-in, updates UI.
    /// </summary>
    public override void 切换上场() {
        // Repeats Start's two UI calls without re-checking 当前奥义点数, so switching in refreshes the
        // icons but never enters 雷凯 by itself.
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
        显示UI脚本.Instance.能量条图标更新(this, 角色控制方, 技能图标[6]);
    }

    /// <summary>
    /// Unity Update method, called every frame.
    /// Handles 青年牢大's specific skill timers, special states, and energy.
    /// </summary>
    protected override void Update() {
        base.Update(); // Call Character's Update

        // Special form logic based on `强化形态`
        if (强化形态 == "强者")
        {
            // Reasserted every frame while 强化形态 is "强者". Because this block runs before the drain
            // below, 当前能量 loses only one frame's 5 × deltaTime before being reset to 100, so 雷凯
            // never times out in that form. The literal 100 matches 总能量 because Awake sets it to
            // 100.
            特殊形态 = "雷凯";
            当前能量 = 100f;
        }

        // Skill 1 timer and UI update
        if (一技能2段可接计时 > 0f)
        {
            显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[4], null, 技能图标[2]);
            // The yellow bar is the remaining window as a fraction of 3 seconds: a fresh 3-second
            // window gives 1 and one second left gives about 0.33. The icon is 技能图标[4] while the
            // window is open and 技能图标[0] otherwise, with null in the second-skill position in both
            // calls.
            一技能黄条值 = 一技能2段可接计时 / 3f;
        } else
        {
            一技能黄条值 = 0f;
            显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], null, 技能图标[2]);
        }

        // Skill 2 timer and UI update
        if (二技能2段可接计时 > 0f)
        {
            显示UI脚本.Instance.技能图标更新(this, 角色控制方, null, 技能图标[5], 技能图标[2]);
            // Mirror of the skill one block, using 技能图标[5] while the window is open and 技能图标[1]
            // otherwise, with null in the first-skill position.
            二技能黄条值 = 二技能2段可接计时 / 3f;
        } else
        {
            二技能黄条值 = 0f;
            显示UI脚本.Instance.技能图标更新(this, 角色控制方, null, 技能图标[1], 技能图标[2]);
        }

        // Sub-skill 1 timer and state
        if (子技能1存在时间 > 0f)
        {
            // Counts only while positive, so an idle timer does nothing. On the frame it crosses
            // zero the window closes, UI slot 1 is closed and the value is clamped to 0 so the
            // block stops running; if 使用子技能一 already spent the window, the timer still runs out
            // and closes slot 1 again.
            子技能1存在时间 -= UnityEngine.Time.deltaTime;
            if (子技能1存在时间 <= 0f)
            {
                子技能一可接 = false;
                显示UI脚本.Instance.子技能关闭(this, 角色控制方, 1);
                子技能1存在时间 = 0f;
            }
        }

        // Sub-skill 2 timer and state
        if (子技能2存在时间 > 0f)
        {
            // Same expiry as sub-skill one, clearing 子技能二可接 and closing UI slot 2.
            子技能2存在时间 -= UnityEngine.Time.deltaTime;
            if (子技能2存在时间 <= 0f)
            {
                子技能二可接 = false;
                显示UI脚本.Instance.子技能关闭(this, 角色控制方, 2);
                子技能2存在时间 = 0f;
            }
        }

        // Update visual effects for special form
        if (特殊形态 == "雷凯")
        {
            // The effects follow 特殊形态 rather than 强化形态, so any path that clears the form,
            // including the energy reaching zero below, hides both objects on the next pass
            // through here.
            雷凯.SetActive(true);
            雷凯1.SetActive(true);
        } else
        {
            雷凯.SetActive(false);
            雷凯1.SetActive(false);
        }

        // Energy drain and style change handling
        if (当前能量 >= 0f)
        {
            // The test is >= 0, so at exactly 0 the block still runs each frame: the drain makes
            // the energy negative, it is clamped back to 0 and 特殊形态 is set to "暂无" again. 状态UI更新
            // is therefore called on every frame.
            显示UI脚本.Instance.状态UI更新();
            // Drain scales with deltaTime, which follows Time.timeScale, so a refill of 100
            // empties after 20 seconds of game time and a slowed clock slows the drain too.
            当前能量 -= UnityEngine.Time.deltaTime * 5f; // Energy drain
            if (当前能量 <= 0f)
            {
                当前能量 = 0f;
                特殊形态 = "暂无"; // No special form when energy depleted
            }
        }

        // Idle animation handling
        if (攻击状态 == "无" && 受击状态 == "无" && 特殊形态 == "雷凯")
        {
            // Only in 雷凯 and only while neither attacking nor being hit: any non-zero component of
            // 输入方向 plays "移动", otherwise "待机". Play is called on every such frame.
            if (输入方向.x != 0f || 输入方向.y != 0f)
            {
                角色动画.Play("移动");
            } else
            {
                角色动画.Play("待机");
            }
        }
    }

    /// <summary>
    /// Updates character's super armor (霸体) level based on current animations.
    /// </summary>
    protected override void 霸体更新()
    {
        // base.霸体更新() runs first, so the rules below override whatever level it set for the clips
        // they name.
        base.霸体更新(); // Call base Character's霸体更新

        // Reads the first clip playing on layer 0, so the animator must have a clip there whenever
        // this runs.
        string currentAnimClipName = this.角色动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;

        // Super armor for Ougi (奥义)
        if (霸体等级 < 3 && currentAnimClipName == "奥义")
        {
            // Raises the level to 3 only when it is lower, so the Ougi clip never lowers an
            // existing level.
            霸体等级 = 3;
        }

        // Super armor for certain skills and special forms
        if (currentAnimClipName == "一技能1段" || currentAnimClipName == "一技能2段" ||
            currentAnimClipName == "二技能1段" || currentAnimClipName == "二技能2段" ||
            currentAnimClipName == "子技能一2段" || currentAnimClipName == "子技能一1段" ||
            currentAnimClipName == "慢放划普攻" || currentAnimClipName == "组合技1命中" ||
            currentAnimClipName == "组合技2命中" || currentAnimClipName == "组合技1" ||
            currentAnimClipName == "组合技2" || currentAnimClipName == "子技能二2段" ||
            currentAnimClipName == "子技能二1段")
        {
            // In 雷凯 the listed clips force level 2 unconditionally, replacing even a higher level.
            // Outside 雷凯 they give level 1, unless 是否霸体 is true, in which case the level is left
            // as it is.
            if (特殊形态 == "雷凯")
            {
                霸体等级 = 2;
            }
            else if (霸体等级 != 1 && !是否霸体)
            {
                霸体等级 = 1;
            }
        }

        // Reset super armor after certain animations
        if (霸体等级 >= 1 && !是否霸体)
        {
            // Normal-attack clips drop the level to 0 unless 是否霸体 is set; this is the only place
            // in this method that sets 0, so a level from a skill clip carries into any clip named
            // in neither list.
            if (currentAnimClipName == "普攻1段" || currentAnimClipName == "普攻2段" ||
                currentAnimClipName == "普攻3段" || currentAnimClipName == "普攻4段" ||
                currentAnimClipName == "普攻5段" || currentAnimClipName == "普攻6段")
            {
                霸体等级 = 0;
            }
        }
    }

    /// <summary>
    /// Handles Animation Events for 青年牢大.
    /// Spawns attack frames, hit boxes, and visual effects.
    /// </summary>
    /// <param name="触发帧">The current animation frame when the event triggers.</param>
    public override void A动画事件(int 触发帧)
    {
        // Dispatches first on 当前动画名 and then on the frame index passed by the animation event.
        // Cases inside a clip are listed out of numeric order, and a frame with no case does
        // nothing.
        switch (当前动画名)
        {
            case "出场":
                switch (触发帧)
                {
                    case 0:
                        播放音效(27);//攻击音效
                        战斗通用事件.Instance.屏幕抖动("", 2);
                        // Offsets are always multiplied by 攻击方向.x, so a positive multiplier lands
                        // in front of the character and the position mirrors when it turns; a
                        // multiplier of 0, as here, places the effect exactly at the base.
                        生成纯特效(技能预制体[7], new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 0f, 底座位置.position.y), new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大1技能砸地特效", "不跟随", this);
                        break;
                }
                break;

            case "普攻1段":
                switch (触发帧)
                {
                    case 1:
                        // The dash is issued before the box on the same frame, and the box is set
                        // to "跟随底座", 0.5 in front of the base.
                        水平冲刺(0.7f, 20f, 15f);
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x + 0.5f * 攻击方向.x, 底座位置.position.y), "跟随底座", new UnityEngine.Vector2(6f, 2f),
                            "普攻1段", this, new[] { 0f, 4.8f }, 0.15f, 140, 0, "普攻", "击飞", 4f,
                            "空中受击1", "僵直", 0.6f, "地面受击1", "暂无", 0f, "受击动作", "暂无", 0f,
                            "受击动作", "", "水平击退", 0, 1, 20f, 7f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 0,
                            "打击", 1, "暂无", "暂无");
                        播放音效(0);//攻击音效
                        播放音效(2, 3);//音效
                        break;
                    case 0:
                        // Frame 0 spawns a probe box whose reaction strings are "检测" and whose
                        // callback is "普攻抓取命中检测". Through 命中回调, a first normal attack that touches
                        // an enemy already in a hit state can jump straight to 普攻6段 while in 雷凯.
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y), "跟随底座", new UnityEngine.Vector2(9f, 2.3f),
                            "一技能1段", this, new[] { 0f, 1.5f }, 0.15f, 0, 0, "无", "检测", 0f,
                            "空中受击1", "暂无", 0f, "地面受击1", "检测", 0f, "受击动作", "暂无", 0f,
                            "受击动作", "", "暂无", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 0, 1000, "暂无", 0, "暂无", "普攻抓取命中检测");
                        break;
                }
                break;

            case "普攻2段":
                switch (触发帧)
                {
                    case 1:
                        水平冲刺(2.5f, 20f, 20f);
                        break;
                    case 2:
                        播放音效(1);//攻击音效
                        播放音效(5, 4);//音效
                        // Frame 1 only dashes, and the sound and the box come on frame 2.
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x + 0.55f * 攻击方向.x, 底座位置.position.y), "跟随底座", new UnityEngine.Vector2(9f, 2f),
                            "普攻2段", this, new[] { 0f, 4.8f }, 0.1f, 160, 0, "普攻", "击飞", 6f,
                            "空中受击1", "僵直", 0.7f, "地面受击2", "暂无", 0f, "受击动作", "暂无", 0f,
                            "受击动作", "", "水平击退", 0, 1, 24f, 6f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 1,
                            "打击", 1, "暂无", "暂无");
                        break;
                }
                break;

            case "普攻3段":
                switch (触发帧)
                {
                    case 1:
                        水平冲刺(7f, 35f, 20f);
                        播放音效(6, 7);//音效
                        播放音效(4);//攻击音效
                        break;
                    case 2:
                        // The centre sits 0.5 behind the base: facing right with the base at x =
                        // 3, the 15-wide box is centred at x = 2.5.
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x - 0.5f * 攻击方向.x, 底座位置.position.y), "跟随底座", new UnityEngine.Vector2(15f, 2f),
                            "普攻3段", this, new[] { 0f, 5.3f }, 0.12f, 60, 0, "普攻", "击飞", 6f,
                            "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f,
                            "受击动作", "", "水平击退", 0, 1, 25f, 10f, "水平吸附", 1.8f * 攻击方向.x, 0.1f,
                            30f, 0.1f, 0.05f, "两次", 2, 1, "打击", 5, "暂无", "暂无");
                        break;
                }
                break;

            case "普攻4段":
                switch (触发帧)
                {
                    case 1:
                        // Frames 0 and 1 both call 起跳, with second arguments of opposite sign (-45
                        // at frame 0, 30 at frame 1); which runs first depends on the order in
                        // which the clip fires them, not on their order here.
                        起跳(6f, 30f, 10f);
                        水平冲刺(1.2f, 20f, 10f);
                        播放音效(0, 1);
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x - 0.4f * 攻击方向.x, 底座位置.position.y), "跟随底座", new UnityEngine.Vector2(10f, 2.2f),
                            "普攻4段", this, new[] { 0f, 10f }, 0.2f, 170, 0, "普攻", "击飞", 11f,
                            "空中受击2", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击2", "暂无", 0f,
                            "受击动作", "", "水平击退", 0, 1, 10f, 5f, "水平吸附", 1f * 攻击方向.x, 0.1f,
                            20f, 0f, 0f, "两次", 3, 1, "打击", 5, "暂无", "暂无");
                        break;
                    case 0:
                        起跳(10f, -45f, 15f);
                        break;
                    case 6:
                        播放音效(8, 9);
                        break;
                }
                break;

            case "普攻6段":
                switch (触发帧)
                {
                    case 0:
                        // Frames 0, 2 and 3 spawn the same 9 × 2.3 grab box 2 in front. They
                        // differ only in the value after 0.2 (100, 20, 20), the value after "跟随抓取"
                        // (0.2, 4, 0) and the multiplier on 攻击方向.x (2, 3, 3).
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y), "跟随底座", new UnityEngine.Vector2(9f, 2.3f),
                            "普攻5段", this, new[] { 0f, 7f }, 0.2f, 100, 2, "普攻", true, "老大抓取", "跟随抓取", 0.2f,
                            "空中受击1", 2f, "老大抓取", 攻击方向.x * 2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 2,
                            "打击", 5, "暂无", "暂无", "暂无");
                        break;
                    case 2:
                        播放音效(32, 33);
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y), "跟随底座", new UnityEngine.Vector2(9f, 2.3f),
                            "普攻5段", this, new[] { 0f, 7f }, 0.2f, 20, 2, "普攻", true, "老大抓取", "跟随抓取", 4f,
                            "空中受击1", 2f, "老大抓取", 攻击方向.x * 3f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1,
                            2, "打击", 5, "暂无", "暂无", "暂无");
                        break;
                    case 3:
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y), "跟随底座", new UnityEngine.Vector2(9f, 2.3f),
                            "普攻5段", this, new[] { 0f, 7f }, 0.2f, 20, 2, "普攻", true, "老大抓取", "跟随抓取", 0f,
                            "空中受击1", 2f, "老大抓取", 攻击方向.x * 3f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1,
                            2, "打击", 5, "暂无", "暂无", "暂无");
                        break;
                    case 1:
                        生成纯特效(技能预制体[4], new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 3.5f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大1技能特效", "不跟随", this);
                        // The two branches pass identical arguments except for the value after
                        // 0.2: 450 in 强者 and 250 otherwise.
                        if (强化形态 == "强者")
                        {
                            生成攻击框(new UnityEngine.Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y),
                                "跟随底座", new UnityEngine.Vector2(9.2f, 2f), "普攻5段", this, new[] { 0f, 7f }, 0.2f, 450,
                                0, "普攻", "击飞", 13f, "空中受击2", "击飞", 15f, "空中受击2", "击飞", 9.5f, "空中受击1",
                                "击飞", 13f, "空中受击2", "老大抓取", "水平击退", 0, 1, 15f, 5f, "暂无", 0f, 0f, 0f,
                                0.3f, 0.2f, "暂无", 2, 8, "打击", 4, "闪白", "暂无");
                        }
                        else
                        {
                            生成攻击框(new UnityEngine.Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y),
                                "跟随底座", new UnityEngine.Vector2(9.2f, 2f), "普攻5段", this, new[] { 0f, 7f }, 0.2f, 250, 0,
                                "普攻", "击飞", 13f, "空中受击2", "击飞", 15f, "空中受击2", "击飞", 9.5f, "空中受击1", "击飞",
                                13f, "空中受击2", "老大抓取", "水平击退", 0, 1, 15f, 5f, "暂无", 0f, 0f, 0f,
                                0.3f, 0.2f, "暂无", 2, 8, "打击", 4, "闪白", "暂无");
                        }

                        战斗通用事件.Instance.屏幕抖动("", 2);
                        // Each blur call looks up RadialBlur on Camera.main when it runs, so a
                        // main camera carrying that component must exist whenever these frames
                        // fire.
                        UnityEngine.Camera.main.GetComponent<RadialBlur>().径向模糊(2f, 0.3f);
                        break;
                }
                break;

            case "普攻5段":
                switch (触发帧)
                {
                    case 1:
                        起跳(1.5f, 30f, 10f);
                        水平冲刺(2f, 15f, 15f);
                        break;
                    case 2:
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y), "跟随底座",
                            new UnityEngine.Vector2(12f, 2.3f), "普攻5段", this, new[] { 0f, 15f }, 0.2f, 150, 2, "普攻", true,
                            "老大抓取", "跟随抓取", 0.2f, "空中受击1", 2f, "老大抓取", 攻击方向.x * 0.6f, "暂无", 2, 1, 10f,
                            20f, 0f, 0f, "单次", 1, 2, "打击", 5, "暂无", "暂无", "暂无");
                        播放音效(10, 11);
                        break;
                    case 3:
                        起跳(10f, -45f, 15f);
                        break;
                    case 4:
                        生成纯特效(技能预制体[4],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 0f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大1技能特效", "不跟随", this);
                        生成纯特效(技能预制体[0],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 0f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大出场特效", "不跟随", this);
                        // The same shape as 普攻6段's frame 1 hit, but with 200 after 0.2, the pair
                        // {0, 10}, the values 20 and 8 after "水平击退", 0, 1, and 4 in place of 8
                        // near the end.
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(9.2f, 2f), "普攻5段", this, new[] { 0f, 10f }, 0.2f, 200,
                            0, "普攻", "击飞", 13f, "空中受击2", "击飞", 15f, "空中受击2", "击飞", 9.5f, "空中受击1", "击飞",
                            13f, "空中受击2", "老大抓取", "水平击退", 0, 1, 20f, 8f, "暂无", 0f, 0f, 0f, 0.3f, 0.2f,
                            "暂无", 2, 4, "打击", 4, "闪白", "暂无");
                        战斗通用事件.Instance.屏幕抖动("", 3);
                        break;
                }
                break;

            case "一技能1段":
                switch (触发帧)
                {
                    case 0:
                        // Clears the probe result from any earlier use before this use's probe at
                        // frame 1 can report, so frame 2 acts only on a target touched this time.
                        一技能踩中目标 = null;
                        一技能踩中 = false;
                        起跳(10f, 40f, 10f);
                        水平冲刺(0.5f, 25f, 10f);
                        break;
                    case 1:
                        // A 16-wide probe box 2 in front; its callback "一技能追踪检测" records the first
                        // target it touches in 一技能踩中目标.
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y), "跟随底座", new UnityEngine.Vector2(16f, 2f),
                            "一技能1段", this, new[] { 0f, 10f }, 0.3f, 0, 0, "无", "检测", 0f,
                            "空中受击1", "检测", 0f, "地面受击1", "检测", 0f, "受击动作", "检测", 0f,
                            "受击动作", "", "暂无", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 0, 1000, "暂无", 0, "暂无", "一技能追踪检测");
                        break;
                    case 2:
                        角色翻转();
                        起跳(10f, -20f, 10f);
                        // With a touched target and no directional input, the character snaps onto
                        // the target's base position; any input, or no touch, falls back to
                        // 四面瞬移(7, 2). The flag is checked first because it is set together with
                        // the target, which keeps the dereference non-null.
                        if (一技能踩中 && 输入方向.x == 0f && 输入方向.y == 0f)
                        {
                            底座位置.transform.position = 一技能踩中目标.底座位置.position;
                        }
                        else
                        {
                            四面瞬移(7f, 2f);
                        }

                        break;
                    case 3:
                        生成攻击特效(技能预制体[2],
                            new UnityEngine.Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大蓝圈特效", this, 角色归属, "暂无", 0);
                        落地();
                        // The main hit on landing; its callback "一技能命中" opens the 3-second
                        // second-stage window that 使用一技能 checks, and refills 雷凯 when 奥义 points
                        // allow.
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(13f, 2f), "一技能", this, new[] { 0f, 11.2f }, 0.2f, 800,
                            1, "一技能", "击飞", 12f, "空中受击2", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击2", "击飞",
                            0f, "受击动作", "", "水平击退", 1, 1, 5f, 5f, "暂无", 0.5f * 攻击方向.x, 0.1f, 20f, 0f,
                            0f, "暂无", 1, 8, "打击", 5, "暂无", "一技能命中");
                        战斗通用事件.Instance.屏幕抖动("", 3);
                        UnityEngine.Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.2f);
                        生成纯特效(技能预制体[0],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 0f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大出场特效", "不跟随", this);
                        生成纯特效(技能预制体[7],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 0f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大1技能砸地特效", "不跟随", this);
                        break;
                    case 4:
                        // Invulnerability for 0.3 seconds, issued at frame 4 after the slam.
                        定时无敌(0.3f);
                        break;
                    case 5:
                        播放音效(12);
                        break;
                }
                break;

            case "一技能2段":
                switch (触发帧)
                {
                    case 0:
                        // Both flags are cleared before the grab box spawns on the same frame, so
                        // frame 30 reads only this use's grab.
                        一技能踩中 = false;
                        一技能抓到 = false;
                        生成纯特效(技能预制体[1],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * -0.5f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "冲刺烟雾1", "不跟随", this);
                        水平冲刺(12f, 55f, 25f);
                        // The grab box follows the base during the 12-unit dash; a grab reports
                        // "一技能抓取命中检测" to 抓取回调, which sets 一技能抓到.
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x - 0.5f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(14f, 2f), "一技能", this, new[] { 0f, 10.2f }, 0.3f, 200,
                            2, "一技能", true, "老大1技能2段抓取", "跟随抓取", 2f, "空中受击1", 5f, "老大1技能2段抓取",
                            攻击方向.x * 1.2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 5, "打击", 5, "暂无",
                            "暂无", "一技能抓取命中检测");
                        break;
                    case 30:
                        // Frame 30 is the decision point: without a grab the stage switches to
                        // "一技能2段未命中" with false as the last argument; with a grab only the blue
                        // ring effect spawns here.
                        if (!一技能抓到)
                        {
                            攻击转阶段("一技能2段未命中", "一技能2段未命中", 0, false);
                        }
                        else
                        {
                            生成攻击特效(技能预制体[2],
                                new UnityEngine.Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y),
                                new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大蓝圈特效", this, 角色归属, "暂无", 0);
                        }

                        break;
                    case 1:
                        播放音效(13, 14);
                        break;
                    case 2:
                        急停();
                        起跳(15f, 55f, 20f);
                        定时无敌(0.32f);
                        播放音效(15, 16);
                        break;
                    case 3:
                        // The speed change to 1.3 × 移动速度 at frame 3 is undone by 变速解除 at frame 4,
                        // so the clip must fire both events or the boost remains.
                        变速启动(移动速度 * 1.3f);
                        break;
                    case 4:
                        变速解除();
                        起跳(30f, -65f, 30f);
                        break;
                    case 5:
                        生成纯特效(技能预制体[7], new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 0f,
                            底座位置.position.y), new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大1技能砸地特效",
                            "不跟随", this);
                        落地();
                        // The landing hit uses callback "二技能命中检测4", shared with 二技能2段 and 组合技2命中;
                        // in 命中回调 that callback only adds blur and the 雷凯 refill.
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(11f, 2.2f), "一技能", this, new[] { 0f, 6f }, 0.1f, 400,
                            1, "一技能", "击飞", 8f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击2",
                            "击飞", 10f, "空中受击2", "老大1技能2段抓取", "暂无", 1, 2, 85f, 15f, "暂无", 6f * 攻击方向.x,
                            0.1f, 50f, 0.2f, 0.1f, "定格", 2, 10, "打击", 5, "暂无", "二技能命中检测4");
                        生成纯特效(技能预制体[4],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 0f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大1技能特效", "不跟随", this);
                        break;
                    case 6:
                        起跳(3f, 25f, 30f);
                        水平冲刺(2.5f, -25f, 10f);
                        break;
                }
                break;

            case "慢放划普攻":
                switch (触发帧)
                {
                    case 0:
                        // Starts grounded, turns around and teleports with 四面瞬移(7, 2) before the
                        // dash at frame 1.
                        落地();
                        播放音效(19);
                        角色翻转();
                        四面瞬移(7f, 2f);
                        生成纯特效(技能预制体[1],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * -0.5f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "冲刺烟雾1", "不跟随", this);
                        break;
                    case 1:
                        水平冲刺(4f, 50f, 10f);
                        break;
                    case 2:
                        生成攻击特效(技能预制体[2],
                            new UnityEngine.Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大蓝圈特效", this, 角色归属, "暂无", 0);
                        break;
                    case 3:
                        // Clears 子技能一可接 at frame 3, so 使用子技能一 refuses further use until a new
                        // unlock, and closes UI slot 3.
                        子技能一可接 = false;
                        显示UI脚本.Instance.子技能关闭(this, 角色控制方, 3);
                        break;
                }
                break;

            case "子技能二1段":
                switch (触发帧)
                {
                    case 0:
                        // Opening of sub-skill two: a dash with a negative second argument, 0.3
                        // seconds of invulnerability, a 0.4 time stop, a 0.3 black-and-white
                        // filter and a 100 × 100 overlay placed at the camera and set to follow
                        // it.
                        水平冲刺(2f, -15f, 15f);
                        定时无敌(0.3f);
                        播放音效(34);
                        时停(0.4f);
                        UnityEngine.Camera.main.GetComponent<RadialBlur>().黑白化(0.3f);
                        生成纯特效(技能预制体[3],
                            new UnityEngine.Vector2(UnityEngine.Camera.main.transform.position.x, UnityEngine.Camera.main.transform.position.y),
                            new UnityEngine.Vector2(100f, 100f), (int)攻击方向.x, "牢大子技能滤镜", "跟随相机", this);
                        break;
                }

                break;

            case "子技能二2段":
                switch (触发帧)
                {
                    case 0:
                        定时无敌(0.15f);
                        // Teleports 4 units short of the chosen target along 攻击方向: facing right
                        // (攻击方向.x = 1) with the target at x = 10 puts the base at x = 6, at the
                        // same height. With no 蓝圈检测目标, 追踪最近敌方() is called twice, once for each
                        // coordinate.
                        if (蓝圈检测目标 == null)
                        {
                            底座位置.transform.position =
                                new UnityEngine.Vector3(
                                    追踪最近敌方().底座位置.position.x - 4f * 攻击方向.x,
                                    追踪最近敌方().底座位置.position.y);
                        }
                        else
                        {
                            底座位置.transform.position =
                                new UnityEngine.Vector3(蓝圈检测目标.底座位置.position.x - 4f * 攻击方向.x,
                                    蓝圈检测目标.底座位置.position.y);
                        }

                        break;
                    case 2:
                        // Cleared at frame 2, so the next use of either sub-skill falls back to
                        // 追踪最近敌方() unless 蓝圈检测目标 is set again.
                        蓝圈检测目标 = null;
                        生成纯特效(技能预制体[1],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * -0.5f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "冲刺烟雾1", "不跟随", this);
                        水平冲刺(4f, 30f, 15f);
                        // The dash hit uses callback "命中雷凯检测", the same string 抓取回调 checks for the
                        // 雷凯 refill.
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x - 0.6f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(12f, 2.5f), "子技能", this, new[] { 0f, 6f }, 0.25f, 300,
                            1, "二技能", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无",
                            0f, "受击动作", "", "水平击退", 1, 1, 20f, 15f, "暂无", 0f, 0f, 0f, 0.5f, 0.3f, "定格", 1,
                            46, "斩击", 1, "闪白", "命中雷凯检测");

                        break;
                    case 100:
                        播放音效(39, 40);
                        // Frame 100 adds a 15-wide probe box 2 in front with callback "是否慢放命中检测"
                        // and the pair {0, 100}.
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y), "跟随底座", new UnityEngine.Vector2(15f, 2.3f),
                            "一技能1段", this, new[] { 0f, 100f }, 0.2f, 0, 0, "无", "检测", 0f,
                            "空中受击1", "检测", 0f, "地面受击1", "检测", 0f, "受击动作", "检测", 0f,
                            "受击动作", "", "暂无", 0, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 0, 1000, "暂无", 0, "暂无", "是否慢放命中检测");
                        break;
                }

                break;

            // Sub-skill one follows sub-skill two frame for frame, except that its dash hit passes
            // "一技能" instead of "二技能" and its frame 100 only plays the sound.
            case "子技能一1段":
                switch (触发帧)
                {
                    case 0:
                        水平冲刺(2f, -15f, 15f);
                        定时无敌(0.3f);
                        播放音效(34);
                        时停(0.4f);
                        UnityEngine.Camera.main.GetComponent<RadialBlur>().黑白化(0.3f);
                        生成纯特效(技能预制体[3],
                            new UnityEngine.Vector2(UnityEngine.Camera.main.transform.position.x, UnityEngine.Camera.main.transform.position.y),
                            new UnityEngine.Vector2(100f, 100f), (int)攻击方向.x, "牢大子技能滤镜", "跟随相机", this);
                        break;
                }

                break;

            case "子技能一2段":
                switch (触发帧)
                {
                    case 0:
                        定时无敌(0.15f);
                        if (蓝圈检测目标 == null)
                        {
                            底座位置.transform.position =
                                new UnityEngine.Vector3(
                                    追踪最近敌方().底座位置.position.x - 4f * 攻击方向.x,
                                    追踪最近敌方().底座位置.position.y);
                        }
                        else
                        {
                            底座位置.transform.position =
                                new UnityEngine.Vector3(蓝圈检测目标.底座位置.position.x - 4f * 攻击方向.x,
                                    蓝圈检测目标.底座位置.position.y);
                        }

                        break;
                    case 2:
                        蓝圈检测目标 = null;
                        生成纯特效(技能预制体[1],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * -0.5f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "冲刺烟雾1", "不跟随", this);
                        水平冲刺(4f, 30f, 15f);
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x - 0.6f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(12f, 2.5f), "子技能", this, new[] { 0f, 6f }, 0.25f, 300,
                            1, "一技能", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无",
                            0f, "受击动作", "", "水平击退", 1, 1, 20f, 15f, "暂无", 0f, 0f, 0f, 0.5f, 0.3f, "定格", 1,
                            46, "斩击", 1, "闪白", "命中雷凯检测");
                        break;
                    case 100:
                        播放音效(39, 40);
                        break;
                }

                break;

            case "二技能1段":
                switch (触发帧)
                {
                    // Frame 2 dashes 12 with 0.2 seconds of invulnerability and a 10-wide box on
                    // the base; its callback "二技能命中1" adds 水平冲刺(3, 40, 30) in 命中回调, so the
                    // character travels further only when the box connects.
                    case 2:
                        定时无敌(0.2f);
                        播放音效(19, 20);
                        生成纯特效(技能预制体[1],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * -0.5f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "冲刺烟雾1", "不跟随", this);
                        水平冲刺(12f, 65f, 25f);
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(10f, 2f), "二技能", this, new[] { 0f, 5f }, 0.2f, 150, 1,
                            "二技能", "浮空", 3f, "空中受击2", "浮空", 3f, "空中受击2", "浮空", 3f, "空中受击2", "暂无", 0f,
                            "受击动作", "", "水平击退", 1, 2, 30f, 15f, "水平吸附", 6f * 攻击方向.x, 0.1f, 50f, 0f, 0f,
                            "单次", 1, 1, "打击", 5, "暂无", "二技能命中1");
                        break;
                    case 3:
                        战斗通用事件.Instance.屏幕抖动("", 3);
                        生成攻击特效(技能预制体[6],
                            new UnityEngine.Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "老大蓝圈2特效", this, 角色归属, "暂无", 0);

                        // The frame 3 hit uses callback "二技能命中2", which opens the 3-second
                        // second-stage window that 使用二技能 checks.
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x - 0.6f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(14f, 2f), "二技能", this, new[] { 0f, 5.5f }, 0.2f, 650,
                            1, "二技能", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无",
                            0f, "受击动作", "", "水平击退", 1, 1, 20f, 15f, "暂无", 0f, 0f, 0f, 0.5f, 0.3f, "无", 2, 9,
                            "打击", 4, "闪白", "二技能命中2");
                        break;
                }

                break;

            case "二技能2段":
                switch (触发帧)
                {
                    case 0:
                        定时无敌(0.5f);
                        生成纯特效(技能预制体[1],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * -0.5f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "冲刺烟雾1", "不跟随", this);
                        // The longest dash in this class, 水平冲刺(30, 100, 35), under 0.5 seconds of
                        // invulnerability; the grab reports "命中雷凯检测", which 抓取回调 uses only for the
                        // 雷凯 refill.
                        水平冲刺(30f, 100f, 35f);
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x - 0.5f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(14f, 2.5f), "组合技", this, new[] { 0f, 6f }, 0.4f, 200,
                            2, "二技能", true, "老大2技能2段抓取", "跟随抓取", 0.5f, "空中受击2", 2.5f, "老大2技能2段抓取",
                            攻击方向.x * 1f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 2, "打击", 5, "暂无", "暂无",
                            "命中雷凯检测");
                        break;
                    case 1:
                        播放音效(21, 22);
                        战斗通用事件.Instance.屏幕抖动("", 2);
                        break;
                    case 3:
                        生成纯特效(技能预制体[1],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * -0.5f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "冲刺烟雾1", "不跟随", this);
                        生成纯特效(技能预制体[4],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 2f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大2技能特效", "不跟随", this);
                        生成纯特效(技能预制体[4],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 2f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大2技能特效2", "不跟随", this);
                        生成纯特效(技能预制体[4],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 2f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大2技能特效3", "不跟随", this);
                        // The frame 3 finisher is centred on the base, after three 牢大2技能特效
                        // variants are spawned 2 in front.
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(11f, 2.2f), "二技能", this, new[] { 0f, 6f }, 0.15f, 400,
                            1, "二技能", "击飞", 11f, "空中受击2", "击飞", 13f, "空中受击2", "击飞", 13f, "空中受击2",
                            "击飞", 14f, "空中受击2", "老大2技能2段抓取", "暂无", 1, 2, 85f, 15f, "暂无", 6f * 攻击方向.x,
                            0.1f, 50f, 0.3f, 0.1f, "定格", 1, 7, "打击", 5, "暂无", "二技能命中检测4");
                        break;
                }

                break;

            case "组合技1":
                switch (触发帧)
                {
                    case 2:
                        播放音效(23, 24);
                        // Clears 二技能抓到 at frame 2; 抓取回调 sets it when a "二技能抓取命中检测" grab lands, and
                        // frame 3 reads it.
                        二技能抓到 = false;
                        生成纯特效(技能预制体[1],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * -0.5f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "冲刺烟雾1", "不跟随", this);
                        水平冲刺(12.5f, 65f, 20f);
                        break;
                    case 1:
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x - 0.5f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(16f, 2.5f), "组合技", this, new[] { 0f, 15.2f }, 0.2f, 400, 2,
                            "二技能", true, "老大组合技1抓取", "跟随抓取", 1f, "空中受击1", 2f, "老大组合技1抓取",
                            攻击方向.x * 2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 5, "打击", 5, "暂无", "暂无",
                            "二技能抓取命中检测");
                        break;
                    case 3:
                        // On a grab the flag is cleared again before switching to "组合技1命中" with
                        // false, so the next 组合技1 starts from false; on a miss the blue ring 2
                        // effect spawns instead.
                        if (二技能抓到)
                        {
                            二技能抓到 = false;
                            攻击转阶段("组合技1命中", "组合技1命中", 0, false);
                        }
                        else
                        {
                            生成攻击特效(技能预制体[6],
                                new UnityEngine.Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y),
                                new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "老大蓝圈2特效", this, 角色归属, "暂无", 0);
                        }

                        break;
                }

                break;

            case "组合技1命中":
                switch (触发帧)
                {
                    case 1:
                        播放音效(17, 18);
                        // The grabs at frames 1 and 6 differ in the value after "跟随抓取" (3.7
                        // against 0) and the multiplier on 攻击方向.x (0.5 against 2); only frame 1
                        // reports "二技能抓取命中检测".
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x - 0.5f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(14f, 2.5f), "组合技", this, new[] { 0f, 11.2f }, 0.2f, 150,
                            2, "二技能", true, "老大组合技1抓取", "跟随抓取", 3.7f, "空中受击1", 2f, "老大组合技1抓取",
                            攻击方向.x * 0.5f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 5, "暂无", 5, "暂无", "暂无",
                            "二技能抓取命中检测");
                        break;
                    case 6:
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x - 0.5f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(14f, 2.5f), "组合技", this, new[] { 0f, 11.2f }, 0.2f, 150,
                            2, "二技能", true, "老大组合技1抓取", "跟随抓取", 0f, "空中受击1", 2f, "老大组合技1抓取",
                            攻击方向.x * 2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 5, "暂无", 5, "暂无", "暂无", "暂无");
                        break;
                    case 3:
                        生成纯特效(技能预制体[1],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 0f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "冲刺烟雾1", "不跟随", this);
                        起跳(9f, 45f, 10f);
                        水平冲刺(4f, 50f, 5f);
                        break;
                    case 5:
                        起跳(10f, -45f, 10f);
                        break;
                    case 4:
                        UnityEngine.Camera.main.GetComponent<RadialBlur>().反色(0.2f);
                        生成纯特效(技能预制体[4], new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 5f,
                            底座位置.position.y - 1.5f), new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大2技能特效",
                            "不跟随", this);
                        生成纯特效(技能预制体[4], new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 5f,
                            底座位置.position.y - 1.5f), new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大2技能特效2",
                            "不跟随", this);
                        战斗通用事件.Instance.屏幕抖动("", 3);
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(11f, 2f), "一技能", this, new[] { 0f, 5.5f }, 0.2f, 1000, 1,
                            "一技能", "击飞", 12f, "空中受击2", "击飞", 14f, "空中受击2", "击飞", 14f, "空中受击2", "击飞",
                            14f, "空中受击2", "老大组合技1抓取", "暂无", 1, 2, 85f, 15f, "暂无", 6f * 攻击方向.x, 0.1f, 50f,
                            0f, 0f, "暂无", 1, 8, "打击", 5, "暂无", "二技能命中检测1");
                        落地();
                        // Opening the skill-two window for 3 seconds lets 使用二技能 follow 组合技1命中 with
                        // 二技能2段 once 浮空高度 is below 0.2.
                        二技能2段可接计时 = 3f;
                        break;
                }

                break;

            case "组合技2":
                switch (触发帧)
                {
                    case 4:
                        播放音效(17, 18);
                        // The same reset as frame 0 of 一技能1段, plus 一技能抓到, so frames 2 and 3 read
                        // only this use's results.
                        一技能踩中目标 = null;
                        一技能踩中 = false;
                        起跳(10f, 55f, 10f);
                        水平冲刺(0.5f, 25f, 10f);
                        一技能抓到 = false;
                        break;
                    case 1:
                        落地();
                        生成纯特效(技能预制体[0],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 0f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大出场特效", "不跟随", this);
                        生成纯特效(技能预制体[7], new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 0f,
                            底座位置.position.y), new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大1技能砸地特效",
                            "不跟随", this);
                        // The grab uses callback "一技能抓取命中检测", which sets 一技能抓到 for the frame 3
                        // check.
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x - 0.5f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(14f, 2.5f), "组合技", this, new[] { 0f, 10.2f }, 0.15f,
                            700, 2, "一技能", true, "老大组合技2抓取", "跟随抓取", 1f, "空中受击1", 2f, "老大组合技2抓取",
                            攻击方向.x * 1.2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 5, "打击", 5, "暂无", "暂无",
                            "一技能抓取命中检测");
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        break;
                    case 2:
                        角色翻转();
                        起跳(10f, -20f, 10f);
                        // The same teleport choice as frame 2 of 一技能1段: snap onto the touched
                        // target with no input, otherwise 四面瞬移(7, 2).
                        if (一技能踩中 && 输入方向.x == 0f && 输入方向.y == 0f)
                        {
                            底座位置.transform.position = 一技能踩中目标.底座位置.position;
                        }
                        else
                        {
                            四面瞬移(7f, 2f);
                        }

                        break;
                    case 3:
                        // A grab switches to "组合技2命中" with false; a miss only spawns the blue ring
                        // effect.
                        if (一技能抓到)
                        {
                            攻击转阶段("组合技2命中", "组合技2命中", 0, false);
                        }
                        else
                        {
                            生成攻击特效(技能预制体[2],
                                new UnityEngine.Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y),
                                new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大蓝圈特效", this, 角色归属, "暂无", 0);
                        }

                        break;
                }

                break;

            case "组合技2命中":
                switch (触发帧)
                {
                    case 0:
                        起跳(6f, 45f, 10f);
                        // Frames 0 and 1 spawn grabs without callbacks that differ in width (14
                        // against 15), the value after "跟随抓取" (4 against 0) and the multiplier on
                        // 攻击方向.x (0.5 against 2).
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x - 0.5f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(14f, 2.5f), "组合技", this, new[] { 0f, 7.2f }, 0.2f, 200,
                            2, "一技能", true, "老大组合技2抓取", "跟随抓取", 4f, "空中受击1", 2f, "老大组合技2抓取",
                            攻击方向.x * 0.5f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 5, "打击", 5, "暂无", "暂无",
                            "暂无");
                        break;
                    case 4:
                        起跳(10f, -55f, 10f);
                        break;
                    case 5:
                        播放音效(25, 26);
                        break;
                    case 1:
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x - 1f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(15f, 2.5f), "组合技", this, new[] { 0f, 7.2f }, 0.2f, 50,
                            2, "一技能", true, "老大组合技2抓取", "跟随抓取", 0f, "空中受击1", 2f, "老大组合技2抓取",
                            攻击方向.x * 2f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 5, "打击", 5, "暂无", "暂无",
                            "暂无");
                        break;
                    case 2:
                        UnityEngine.Camera.main.GetComponent<RadialBlur>().反色(0.2f);
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(11f, 2.3f), "一技能", this, new[] { 0f, 8.2f }, 0.2f, 600,
                            1, "一技能", "击飞", 12f, "空中受击2", "击飞", 12f, "空中受击2", "击飞", 12f, "空中受击2",
                            "击飞", 12f, "空中受击2", "老大组合技2抓取", "水平击退", 1, 1, 60f, 15f, "暂无",
                            6f * 攻击方向.x, 0.1f, 50f, 0f, 0f, "上下", 2, 9, "打击", 5, "暂无", "二技能命中检测4");
                        生成纯特效(技能预制体[0],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 0f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大出场特效", "不跟随", this);
                        战斗通用事件.Instance.屏幕抖动("", 3);
                        break;
                    case 3:
                        水平冲刺(4f, 50f, 20f);
                        生成攻击框(
                            new UnityEngine.Vector2(底座位置.position.x + 3f * 攻击方向.x, 底座位置.position.y), "跟随底座",
                            new UnityEngine.Vector2(15f, 2.3f), "二技能", this, new[] { 0f, 8f }, 0.2f, 300, 1, "二技能",
                            "击飞", 12f, "空中受击2", "击飞", 14f, "空中受击2", "击飞", 14f, "空中受击2", "击飞", 14f,
                            "空中受击2", "老大组合技2抓取", "水平击退", 1, 1, 80f, 3f, "暂无", 6f * 攻击方向.x, 0.1f, 50f,
                            0.2f, 0.1f, "定格", 2, 2, "打击", 5, "暂无", "二技能命中检测5");
                        // Two 2 × 8 walls at y = -2, placed at 地图x轴边缘[0] − 0.5 and 地图x轴边缘[1] +
                        // 0.5. The two calls are identical except for the direction value: 1 for
                        // the first and -1 for the second.
                        战斗通用事件.Instance.生成墙体框(
                            new UnityEngine.Vector2(战斗通用事件.Instance.地图x轴边缘[0] - 0.5f, -2f), "不跟随",
                            new UnityEngine.Vector2(2f, 8f), "弹墙", this, "反弹", new[] { 0f, 8f }, 0.8f, 200, 2,
                            14f, "水平击退", 1, 1, 45f, 10f, 0.2f, "单次", 2);
                        战斗通用事件.Instance.生成墙体框(
                            new UnityEngine.Vector2(战斗通用事件.Instance.地图x轴边缘[1] + 0.5f, -2f), "不跟随",
                            new UnityEngine.Vector2(2f, 8f), "弹墙", this, "反弹", new[] { 0f, 8f }, 0.8f, 200, 2,
                            14f, "水平击退", 1, -1, 45f, 10f, 0.2f, "单次", 2);
                        // Opens the 3-second 一技能2段 window, so 使用一技能 can follow 组合技2命中 with 一技能2段.
                        一技能2段可接计时 = 3f;
                        break;
                }

                break;

            case "奥义":
                switch (触发帧)
                {
                    case 0:
                        战斗通用事件.Instance.屏幕抖动("", 2);
                        生成纯特效(技能预制体[0],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 0f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大出场特效", "不跟随", this);
                        break;
                    case 6:
                        播放音效(29, 30);
                        // The close-up at frame 6 is aimed 10 in front and 3.5 above the base,
                        // together with a 2-second time stop.
                        战斗通用事件.Instance.镜头特写不限位(new UnityEngine.Vector2(底座位置.position.x + 10f * 攻击方向.x,
                            底座位置.position.y + 3.5f), 20f, 2f, 1.2f, 10f);
                        时停(2f);
                        break;
                    case 1:
                        水平冲刺(5f, 55f, 20f);
                        break;
                    case 9:
                        播放音效(31);
                        break;
                    case 2:
                        // The frame 2 grab is 23 wide with 250 and the frame 3 grab is 13 wide
                        // with 450; neither reports a callback.
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(23f, 3f), "奥义", this, new[] { 0f, 11.2f }, 0.2f, 250, 2,
                            "奥义", true, "牢大大招抓取", "跟随抓取", 0.2f, "抓取受击1", 5f, "牢大大招抓取", 攻击方向.x * 2.2f,
                            "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 4, "打击", 5, "暂无", "暂无", "暂无");
                        break;
                    case 3:
                        战斗通用事件.Instance.镜头特写不限位(
                            new UnityEngine.Vector2(底座位置.position.x + 2.5f * 攻击方向.x, 底座位置.position.y + 4.2f), 20f,
                            2f, 0.7f, 15f);
                        生成抓取框(new UnityEngine.Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(13f, 3f), "奥义", this, new[] { 0f, 11f }, 0.2f, 450, 2, "奥义",
                            true, "牢大大招抓取", "跟随抓取", 0.2f, "抓取受击1", 5f, "牢大大招抓取", 攻击方向.x * 2.2f, "暂无", 2,
                            1, 10f, 20f, 0f, 0f, "单次", 3, 4, "打击", 5, "暂无", "暂无", "暂无");
                        生成纯特效(技能预制体[4],
                            new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 3f, 底座位置.position.y),
                            new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大2技能特效2", "不跟随", this);

                        break;
                    case 4:
                        UnityEngine.Camera.main.GetComponent<RadialBlur>().径向模糊(4f, 0.2f);
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(15f, 3f), "奥义", this, new[] { 0f, 11f }, 0.2f, 200, 2,
                            "奥义", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无",
                            10f, "空中受击1", "暂无", "暂无", 1, 1, 25f, 5f, "暂无", 0f, 0.1f, 20f, 0.15f, 0.1f, "暂无",
                            1, 7, "打击", 4, "闪白", "暂无");
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        break;
                    case 5:
                        // Frame 5 closes the Ougi with the strongest blur in this class, 径向模糊(7,
                        // 0.5), and a level-3 shake.
                        生成攻击框(new UnityEngine.Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y),
                            "跟随底座", new UnityEngine.Vector2(15f, 3.2f), "奥义", this, new[] { 0f, 11.2f }, 0.2f, 350, 2,
                            "奥义", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 17f, "空中受击1", "击飞",
                            17f, "空中受击1", "牢大大招抓取", "水平击退", 1, 1, 50f, 5f, "暂无", 0f, 0.1f, 20f, 0.5f, 0.3f,
                            "暂无", 1, 9, "打击", 4, "闪白", "暂无");
                        战斗通用事件.Instance.屏幕抖动("", 3);
                        UnityEngine.Camera.main.GetComponent<RadialBlur>().径向模糊(7f, 0.5f);
                        break;
                }

                break;
        }
    }

    /// <summary>
    /// 使用普攻技能 - Performs the character's basic attack (普攻1段, 普攻2段, etc.).
    /// </summary>
    public override void 使用普攻()
    {
        // Being hit blocks every normal attack.
        if (受击状态 != "无") return;

        // In 强者 every allowed press, whether idle or with 普攻可接, restarts 普攻6段, so the 1–5 chain is
        // never used in that form.
        if (强化形态 == "强者")
        {
            if (攻击状态 == "无" || 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻6段", "普攻6段", 0);
            }
        }
        else if (强化形态 != "强者")
        {
            // The else-if test is always true when reached, so this is the plain form's chain:
            // idle starts 普攻1段, and each later stage needs the current one plus 普攻可接. Each advance
            // clears 普攻可接, so one press moves one stage; 普攻5段 has no successor here.
            if (攻击状态 == "无")
            {
                普攻可接 = false; // Reset普攻可接
                攻击转阶段("普攻1段", "普攻1段", 0);
            }
            else if (攻击状态 == "普攻1段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻2段", "普攻2段", 0);
            }
            else if (攻击状态 == "普攻2段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻3段", "普攻3段", 0);
            }
            else if (攻击状态 == "普攻3段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻4段", "普攻4段", 0);
            }
            else if (攻击状态 == "普攻4段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻5段", "普攻5段", 0);
            }
        }
    }

    /// <summary>
    /// 使用一技能 - Performs the character's first special skill (一技能1段, 一技能2段等).
    /// </summary>
    public override void 使用一技能()
    {
        // Four cases are tried in order, and the first match returns.
        if (受击状态 != "无") return;

        // Ground start: not in 二技能1段, idle or 一技能可接, off cooldown, no open second-stage window and
        // not jumping; it sets an 8-second cooldown.
        if (攻击状态 != "二技能1段" && (攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0f &&
            一技能2段可接计时 <= 0f && !是否跳跃)
        {
            技能冷却("一技能", 8f);
            攻击转阶段("一技能1段", "一技能1段", 0);
            if (强化形态 == "强者")
            {
                // In 强者 the window opens at once at 6 seconds and sub-skill one unlocks, so a
                // second press while grounded goes to 一技能2段 without waiting for "一技能命中".
                一技能2段可接计时 = 6f;
                牢大子技能解锁();
            }
            return;
        }

        // The air version has the same guards with 是否跳跃 true, a 12-second cooldown, 滞空(6) and 10
        // instead of 0 as the third argument of 攻击转阶段.
        if (攻击状态 != "二技能1段" && (攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0f &&
            一技能2段可接计时 <= 0f && 是否跳跃)
        {
            技能冷却("一技能", 12f);
            滞空(6f);
            攻击转阶段("一技能1段", "一技能1段", 10);
            if (强化形态 == "强者")
            {
                一技能2段可接计时 = 6f;
                牢大子技能解锁();
            }
            return;
        }

        // The second stage needs an open window and 浮空高度 below 0.2 but ignores 一技能冷却计时, so it
        // works while the first stage's cooldown runs. For example, a first stage at t = 0 sets an
        // 8-second cooldown, its hit opens a 3-second window, and a press at t = 1.5 enters 一技能2段,
        // consuming the window and setting a 12-second cooldown.
        if (攻击状态 != "二技能1段" && (攻击状态 == "无" || 一技能可接) && 一技能2段可接计时 > 0f && 浮空高度 < 0.2f)
        {
            落地();
            一技能2段可接计时 = 0f;
            技能冷却("一技能", 12f);
            攻击转阶段("一技能2段", "一技能2段", 0);
            return;
        }

        // From 二技能1段 with 组合技可接 and skill one off cooldown, 组合技1 starts with a 10-second cooldown.
        // The first three branches all exclude 二技能1段, so this is the only one that state reaches.
        if (受击状态 == "无" && 攻击状态 == "二技能1段" && 组合技可接 && 一技能冷却计时 <= 0f)
        {
            技能冷却("一技能", 10f);
            攻击转阶段("组合技1", "组合技1", 0);
        }
    }

    /// <summary>
    /// 使用二技能 - Performs the character's second special skill (二技能1段, 二技能2段等).
    /// </summary>
    public override void 使用二技能()
    {
        if (受击状态 != "无") return;

        // Ground start for skill two with an 8-second cooldown; there is no air branch, so while
        // 是否跳跃 is true only the second-stage and combo branches can apply.
        if ((攻击状态 == "无" || 二技能可接) && 二技能冷却计时 <= 0f &&
            二技能2段可接计时 <= 0f && !是否跳跃)
        {
            技能冷却("二技能", 8f);
            攻击转阶段("二技能1段", "二技能1段", 0);
            if (强化形态 == "强者")
            {
                二技能2段可接计时 = 6f;
                牢大子技能二解锁();
            }

            return;
        }

        // Like skill one's second stage: an open window and 浮空高度 below 0.2 are needed, the
        // cooldown is ignored, the window is consumed and a 12-second cooldown is set.
        if ((攻击状态 == "无" || 二技能可接) && 二技能2段可接计时 > 0f && 浮空高度 < 0.2f)
        {
            落地();
            二技能2段可接计时 = 0f;
            技能冷却("二技能", 12f);
            攻击转阶段("二技能2段", "二技能2段", 0);
            return;
        }

        // From 一技能1段 with 组合技可接 and skill two off cooldown, 组合技2 starts with a 10-second cooldown.
        if (受击状态 == "无" && 攻击状态 == "一技能1段" && 组合技可接 && 二技能冷却计时 <= 0f)
        {
            技能冷却("二技能", 10f);
            攻击转阶段("组合技2", "组合技2", 0);
        }
    }

    /// <summary>
    /// 使用秘卷 - Uses the character's Mystery Scroll ability (傀儡术 or other).
    /// </summary>
    public override void 使用秘卷()
    {
        // "傀儡术" is handled entirely in this class; any other scroll name is passed to 秘卷通灵功能.
        if (绑定秘卷 == "傀儡术")
        {
            if (受击状态 == "无" && (攻击状态 == "无" || 秘卷通灵可接) &&
                秘卷冷却计时 <= 0f && !是否时停)
            {
                // The summon effect, shake, sound and stage switch come before the hit box, which
                // is centred on the base and 13 wide.
                生成攻击特效(技能预制体[5], new UnityEngine.Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "老大召唤奇拉比", this, 角色归属, "暂无", 0);
                战斗通用事件.Instance.屏幕抖动("", 2);
                播放音效(41);
                攻击转阶段("秘卷", "秘卷通灵", 0);
                生成攻击框(new UnityEngine.Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y),
                    "跟随底座", new UnityEngine.Vector2(13f, 2.7f), "普攻", this, new[] { 0f, 11.2f }, 0.2f, 150,
                    1, "普攻", "击飞", 12f, "空中受击2", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击2",
                    "击飞", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 5f, "暂无", 0.5f * 攻击方向.x, 0.1f,
                    20f, 0f, 0f, "暂无", 1, 8, "打击", 5, "暂无", "暂无");
                生成纯特效(技能预制体[0],
                    new UnityEngine.Vector2(底座位置.position.x + 攻击方向.x * 0f, 底座位置.position.y),
                    new UnityEngine.Vector2(1f, 1f), (int)攻击方向.x, "牢大出场特效", "不跟随", this);
                霸体等级 = 3;
                落地();
                // Only this branch writes 秘卷冷却计时 in this method, and always to 20 seconds.
                秘卷冷却计时 = 20f;
                if (当前奥义点数 >= 4)
                {
                    特殊形态 = "雷凯";
                    当前能量 = 总能量;
                }
            }
        }
        else
        {
            // For other scrolls, the stage switch, level 3 and landing happen here before
            // 秘卷通灵功能.Instance.秘卷 receives the scroll name, this character and 角色名称.
            if (受击状态 == "无" && (攻击状态 == "无" || 秘卷通灵可接) &&
                秘卷冷却计时 <= 0f && !是否时停)
            {
                攻击转阶段("秘卷", "秘卷通灵", 0);
                霸体等级 = 3;
                落地();
                秘卷通灵功能.Instance.秘卷(绑定秘卷, this, 角色名称);
                if (当前奥义点数 >= 4)
                {
                    特殊形态 = "雷凯";
                    当前能量 = 总能量;
                }
            }
            else if (受击状态 != "无" && 秘卷冷却计时 <= 0f && !是否时停)
            {
                // While being hit, a ready scroll goes to 受击秘卷 instead, with no stage switch; the
                // "傀儡术" branch has no such path.
                秘卷通灵功能.Instance.受击秘卷(绑定秘卷, this, 角色名称);
            }
        }
    }

    /// <summary>
    /// 使用通灵 - Performs the character's Tongling ability.
    /// </summary>
    public override void 使用通灵()
    {
        // The same shape as the scroll path for other scroll names, keyed on 通灵冷却计时 and 绑定通灵, with
        // 受击通灵 used while being hit.
        if (受击状态 == "无" && (攻击状态 == "无" || 秘卷通灵可接) && 通灵冷却计时 <= 0f && !是否时停)
        {
            攻击转阶段("通灵", "秘卷通灵", 0);
            霸体等级 = 3;
            落地();
            秘卷通灵功能.Instance.通灵(绑定通灵, this, 角色名称);
            if (当前奥义点数 >= 4)
            {
                特殊形态 = "雷凯";
                当前能量 = 总能量;
            }
        }
        else if (受击状态 != "无" && 通灵冷却计时 <= 0f && !是否时停)
        {
            秘卷通灵功能.Instance.受击通灵(绑定通灵, this, 角色名称);
        }
    }

    /// <summary>
    /// 使用奥义 - Performs the character's Ougi (special attack).
    /// </summary>
    public override void 使用奥义()
    {
        base.使用奥义();
    }

    /// <summary>
    /// 使用替身 - Utilizes the character's substitute.
    /// </summary>
    public override void 使用替身()
    {
        base.使用替身();
    }

    /// <summary>
    /// 使用子技能一 - Performs the character's first sub-skill.
    /// </summary>
    public override void 使用子技能一()
    {
        // The state test reduces to idle or 秘卷通灵可接, and at least one 奥义 point is required, though
        // this method does not change 当前奥义点数. Spending the window clears 子技能一可接 and closes UI slot
        // 1 while 子技能1存在时间 keeps counting down.
        if (当前奥义点数 > 0 && 受击状态 == "无" && 子技能一可接 &&
            (攻击状态 == "无" || 攻击状态 != "无" && 秘卷通灵可接))
        {
            落地();
            子技能一可接 = false;
            攻击转阶段("子技能一1段", "子技能一1段", 0);
            显示UI脚本.Instance.子技能关闭(this, 角色控制方, 1);
        }
    }

    /// <summary>
    /// 使用子技能二 - Performs the character's second sub-skill.
    /// </summary>
    public override void 使用子技能二()
    {
        if (当前奥义点数 > 0 && 受击状态 == "无" && 子技能二可接 &&
            (攻击状态 == "无" || 攻击状态 != "无" && 秘卷通灵可接))
        {
            // The same as 使用子技能一, except that it does not call 落地 first.
            子技能二可接 = false;
            攻击转阶段("子技能二1段", "子技能二1段", 0);
            显示UI脚本.Instance.子技能关闭(this, 角色控制方, 2);
        }
    }

    /// <summary>
    /// Callback for when an attack hits a target.
    /// </summary>
    /// <param name="回调效果">The callback effect string.</param>
    /// <param name="绑定角色">The character owning the attack.</param>
    /// <param name="命中目标">The character hit by the attack.</param>
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标) {
        // Callback strings come from the last argument of the boxes spawned in A动画事件; a string
        // with no case does nothing.
        switch (回调效果)
        {
            case "一技能追踪检测":
                // Keeps only the first target per use; frame 0 of 一技能1段 and frame 4 of 组合技2 reset
                // the flag.
                if (!一技能踩中)
                {
                    一技能踩中 = true;
                    一技能踩中目标 = 命中目标;
                }

                break;
            case "一技能命中":
                if (当前奥义点数 >= 4)
                {
                    特殊形态 = "雷凯";
                    当前能量 = 总能量;
                }

                // Opens the 3-second window even below 4 奥义 points; only the refill above depends
                // on them.
                一技能2段可接计时 = 3f;
                break;
            case "普攻抓取命中检测":
                // In 雷凯, touching an enemy already in a hit state other than "抓取" switches to 普攻6段
                // with 5 as the third argument and false.
                if (特殊形态 == "雷凯" && 命中目标.受击状态 != "无" && 命中目标.受击状态 != "抓取")
                {
                    攻击转阶段("普攻6段", "普攻6段", 5, false);
                }

                break;
            // 二技能命中1
            case "二技能命中1":
                UnityEngine.Camera.main.GetComponent<RadialBlur>().径向模糊(2f, 0.1f);
                // The extra dash extends 二技能1段's frame 2 dash only when the box connects.
                水平冲刺(3f, 40f, 30f);
                if (当前奥义点数 >= 4)
                {
                    特殊形态 = "雷凯";
                    当前能量 = 总能量;
                }

                break;
            // 二技能命中2
            case "二技能命中2":
                UnityEngine.Camera.main.GetComponent<RadialBlur>().径向模糊(4f, 0.5f);
                水平冲刺(0.8f, 40f, 20f);
                if (当前奥义点数 >= 4)
                {
                    特殊形态 = "雷凯";
                    当前能量 = 总能量;
                }

                // Opens the skill-two second-stage window for 3 seconds, as 组合技1命中 does at its
                // frame 4.
                二技能2段可接计时 = 3f;
                break;
            case "二技能命中检测4":
                UnityEngine.Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.2f);
                if (当前奥义点数 >= 4)
                {
                    特殊形态 = "雷凯";
                    当前能量 = 总能量;
                }

                break;
            case "二技能命中检测5":
                UnityEngine.Camera.main.GetComponent<RadialBlur>().径向模糊(5f, 0.35f);
                if (当前奥义点数 >= 4)
                {
                    特殊形态 = "雷凯";
                    当前能量 = 总能量;
                }

                break;
        }
    }

    /// <summary>
    /// Callback for when a grab succeeds.
    /// </summary>
    /// <param name="回调效果">The callback effect string.</param>
    /// <param name="绑定角色">The character owning the grab.</param>
    /// <param name="命中目标">The character grabbed.</param>
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        // Three independent checks on the same string, so at most one matches; "命中雷凯检测" does
        // nothing below 4 points.
        if (回调效果 == "命中雷凯检测" && 当前奥义点数 >= 4)
        {
            特殊形态 = "雷凯";
            当前能量 = 总能量;
        }

        if (回调效果 == "二技能抓取命中检测")
        {
            if (当前奥义点数 >= 4)
            {
                特殊形态 = "雷凯";
                当前能量 = 总能量;
            }

            // Repeated grabs in one move leave the flag true; frames 2 and 3 of 组合技1 are where it
            // is cleared.
            if (!二技能抓到)
            {
                二技能抓到 = true;
            }
        }

        if (回调效果 == "一技能抓取命中检测")
        {
            if (当前奥义点数 >= 4)
            {
                特殊形态 = "雷凯";
                当前能量 = 总能量;
            }

            if (!一技能抓到)
            {
                一技能抓到 = true;
            }
        }
    }


    /// <summary>
    /// Unlocks the first sub-skill for 青年牢大.
    /// </summary>
    public void 牢大子技能解锁()
    {
        // Gives a 3-second window; calling again while one is open restarts it at 3 rather than
        // adding time. Both unlock methods pass 技能图标[3].
        显示UI脚本.Instance.子技能一启用(this, 角色控制方, 技能图标[3]);
        子技能一可接 = true;
        子技能1存在时间 = 3f;
    }

    /// <summary>
    /// Unlocks the second sub-skill for 青年牢大.
    /// </summary>
    public void 牢大子技能二解锁()
    {
        // The same 3-second window for sub-skill two, read by 使用子技能二 and ended by Update.
        显示UI脚本.Instance.子技能二启用(this, 角色控制方, 技能图标[3]);
        子技能二可接 = true;
        子技能2存在时间 = 3f;
    }

    /// <summary>
    /// Custom hard AI logic for 青年牢大.
    /// </summary>
    /// <param name="人机">Reference to the AI controller script.</param>
    public override void 困难人机自定义(人机控制脚本 人机)
    {
        // Each if is checked on its own, so one call can issue several inputs, and the guards
        // inside 使用一技能 and 使用二技能 decide which take effect; ranges come from 人机.水平距离判断 and
        // 人机.竖直距离判断.
        if (人机.人机状态 == "攻击")
        {
            // In "攻击", skill one needs a horizontal range of 12 and a height gap of 1.5; its
            // second stage is tried up to 15.
            if (一技能冷却计时 <= 0f && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 1.5f)
            {
                使用一技能();
            }

            if (一技能2段可接计时 > 0f && 人机.水平距离判断() <= 15f && 人机.竖直距离判断() <= 1.5f)
            {
                使用一技能();
            }

            if (二技能冷却计时 <= 0f && 人机.水平距离判断() <= 15f && 人机.竖直距离判断() <= 2.5f)
            {
                使用二技能();
            }

            if (二技能2段可接计时 > 0f && 人机.水平距离判断() <= 25f && 人机.竖直距离判断() <= 2f)
            {
                使用二技能();
            }
        }
        else if (人机.人机状态 == "追击")
        {
            // In "追击", the first test fires skill one at up to 17 only when both cooldowns are
            // ready; the next test repeats it at 12 for skill one alone.
            if (一技能冷却计时 <= 0f && 二技能冷却计时 <= 0f && 人机.水平距离判断() <= 17f && 人机.竖直距离判断() <= 1.5f)
            {
                使用一技能();
            }

            if (一技能冷却计时 <= 0f && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 1.5f)
            {
                使用一技能();
            }

            if (一技能2段可接计时 > 0f && 人机.水平距离判断() <= 18f && 人机.竖直距离判断() <= 1.5f)
            {
                使用一技能();
            }

            if (二技能冷却计时 <= 0f && 人机.水平距离判断() <= 16f && 人机.竖直距离判断() <= 2.5f)
            {
                使用二技能();
            }

            if (二技能2段可接计时 > 0f && 人机.水平距离判断() <= 25f && 人机.竖直距离判断() <= 2f)
            {
                使用二技能();
            }

            // Sub-skills are tried only with more than one 奥义 point, stricter than the
            // more-than-zero test in 使用子技能一, and never against an invulnerable 锁定目标.
            if (子技能一可接 && 人机.水平距离判断() <= 30f && 人机.竖直距离判断() <= 5f && 当前奥义点数 > 1 &&
                !人机.锁定目标.是否无敌)
            {
                使用子技能一();
            }

            if (子技能二可接 && 人机.水平距离判断() <= 30f && 人机.竖直距离判断() <= 5f && 当前奥义点数 > 1 &&
                !人机.锁定目标.是否无敌)
            {
                使用子技能二();
            }

            // During 普攻2段 within 7 horizontally, this presses normal attack, which advances only
            // if 普攻可接 is already true.
            if (攻击状态 == "普攻2段" && 人机.水平距离判断() <= 7f && 人机.竖直距离判断() <= 1.5f)
            {
                使用普攻();
            }
        }
        else if (人机.人机状态 == "走位")
        {
            // "走位" uses wider second-stage ranges of 25 and a tighter skill-two start range of 12
            // with a height gap of 1.5.
            if (一技能冷却计时 <= 0f && 人机.水平距离判断() <= 17f && 人机.竖直距离判断() <= 1.5f)
            {
                使用一技能();
            }

            if (一技能2段可接计时 > 0f && 人机.水平距离判断() <= 25f && 人机.竖直距离判断() <= 1.5f)
            {
                使用一技能();
            }

            if (二技能冷却计时 <= 0f && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 1.5f)
            {
                使用二技能();
            }

            if (二技能2段可接计时 > 0f && 人机.水平距离判断() <= 25f && 人机.竖直距离判断() <= 1.5f)
            {
                使用二技能();
            }
        }
    }
}
