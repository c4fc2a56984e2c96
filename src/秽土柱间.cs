/*
 * Runs one playable fighter. Each frame, Update reads the playing Animator clip to freeze a struck
 * block animation for a moment, swaps the skill icons according to ultimate points, and releases
 * the block once the attack state leaves the stages that can block. The input and AI entry points
 * (使用普攻, 使用一技能, 使用二技能, 使用秘卷, 使用奥义) pick the next stage through 攻击转阶段 from the current 攻击状态,
 * cooldown timers and window flags. A动画事件 then reacts to numbered clip events to spawn hitboxes
 * and effects, teleport, and open or close those windows. State is shared across these paths:
 * 小树苗普攻可接 is opened and closed by skill events and read by 使用普攻, 反弹追踪敌方 is picked on one event and
 * reused on later ones, and isA4有效 gates the coroutine started from 命中回调.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Overrides Character's per-frame, armor, animation-event, input, hit, AI and callback hooks; the
/// stage names passed around as strings must match the clip and state names exactly, because every
/// branch compares them literally.
/// </summary>
public class 秽土柱间 : Character
{
    [Header("秽土柱间相关参数")]
    public List<bool> 小树苗是否命中list = new List<bool>();
    /// <summary>
    /// Set by 受击事件 when an ongoing block stage is struck again; Update turns it into the short hit
    /// pause and clears it on any frame the block clip is not playing.
    /// </summary>
    public bool 收到攻击 = false;
    public bool 是否二技能命中 = false;
    public bool 专属秘卷图标替换 = false;
    /// <summary>
    /// Hit-pause countdown. Update resets it to 0.25 rather than this initial 0.2, so after the
    /// first reset the freeze begins once 0.05 s have elapsed and ends after 0.25 s in total.
    /// </summary>
    public float 格挡暂停动画时间 = 0.2f;
    /// <summary>
    /// Base cooldown handed to 技能冷却 for skill 1; the block counter uses half of it (10 / 2 = 5 s).
    /// </summary>
    private float 一技能冷却时间 = 10f;
    private float 二技能冷却时间 = 10f;
    /// <summary>
    /// Nearest enemy chosen by 追踪最近敌方 on one event and reused by later events of the same clip to
    /// place effects and teleport; every use checks it for null first.
    /// </summary>
    public Character 反弹追踪敌方;
    /// <summary>
    /// Played once on 普攻4段 event 13 and then cleared, so a later 普攻4段 plays nothing here unless the
    /// field is assigned again.
    /// </summary>
    public Animator A4石头动画;
    /// <summary>
    /// Open only between event 0 and event 1 of 一技能1段 and 二技能1段; together with a true sapling hit
    /// it lets 使用普攻 branch into the sp follow-ups.
    /// </summary>
    private bool 小树苗普攻可接;
    /// <summary>
    /// Records whether Update has called 动画停止, so each freeze is paired with exactly one 动画停止解除.
    /// </summary>
    public bool isAnimationPaused = false;
    /// <summary>
    /// True from 普攻4段 event 3 until event 13; 延迟缓降协程 stops as soon as it reads false.
    /// </summary>
    private bool isA4有效 = false;
    public bool 一技能长按可接;
    public bool 二技能长按可接;
    /// <summary>
    /// Snapshot of 当前奥义点数 taken in 使用奥义 whenever it holds at least 4 points; otherwise it keeps its
    /// last value.
    /// </summary>
    public int 奥义等级 = 0;
    /// <summary>
    /// Holds the copy of 攻击状态 taken at the start of the previous Update, so the exit check compares
    /// the same moment of two consecutive frames.
    /// </summary>
    public string 上次攻击状态;
    /// <summary>
    /// Copy of the enemy's base position taken at 格挡一技能 event 1; event 4 teleports relative to this
    /// copy, not to where the enemy stands by then.
    /// </summary>
    public Vector3 敌人位置;
    protected override void Awake()
    {
        base.Awake();
    }
    protected override void Start()
    {
        base.Start();
        // Shows the default icons 0, 1 and 2; Update overwrites the first two slots every frame
        // according to ultimate points.
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
    }
    public override void 切换上场()
    {
        // Resets the icons when this character comes on; this override does not call the base
        // version.
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
    }

    protected override void Update()
    {
        // Copied before base.Update, so the block-exit check at the end works on the value as it
        // stood before anything base.Update changes this frame.
        string 攻击状态 = this.攻击状态;
        base.Update();
        // Expects layer 0 to have a clip playing; from here on the clip name, not 攻击状态, decides
        // the block handling.
        string 当前动画名称 = 角色动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;

        // 当处于格挡状态且动画播放完成时，恢复动画播放
        if (当前动画名称 == "格挡1" || 当前动画名称 == "格挡2")
        {
            // At 99% of the block clip the block ends whether or not it was hit: any freeze is
            // undone, the flag is cleared, and block and attack are released. Clearing 收到攻击 here
            // sends the next check into its reset branch on the same frame.
            if (角色动画.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.99f)
            {
                if (isAnimationPaused)
                {
                    动画停止解除();
                    isAnimationPaused = false;
                }
                收到攻击 = false;
                格挡解除();
                this.攻击结束();//格挡动画播放完后结束格挡状态（防止某些奇怪的情况没结束格挡状态）
            }

            
        }
        // Hit-pause timer. At 60 fps (about 0.0167 s per frame), starting from 0.25 the timer
        // reaches 0.2 after three frames and the clip is frozen. It keeps counting while frozen,
        // and after about fifteen frames drops to 0 or below, where playback resumes and the timer
        // returns to 0.25.
        if ((当前动画名称 == "格挡1" || 当前动画名称 == "格挡2") && 收到攻击)
        {
            格挡暂停动画时间 -= Time.deltaTime;

            if (格挡暂停动画时间 <= 0f)
            {
                if (isAnimationPaused)
                {
                    动画停止解除();
                    isAnimationPaused = false;
                }
                收到攻击 = false;
                // Clearing the flag means a further freeze needs another hit reported by 受击事件.
                格挡暂停动画时间 = 0.25f;
            }
            else if (格挡暂停动画时间 <= 0.2f && !isAnimationPaused)
            {
                // 在达到暂停时间时停止动画
                动画停止();
                isAnimationPaused = true;
            }
        }
        else
        {
            // 不在格挡受击状态时重置标志
            if (isAnimationPaused)
            {
                动画停止解除();
                isAnimationPaused = false;
            }
            if (收到攻击 == true)
            {
                收到攻击 = false;
            }
            // Every frame outside a struck block restores the full countdown, so each freeze
            // starts from 0.25.
            格挡暂停动画时间 = 0.25f;
        }
        // With four or more points the first two slots show icons 3 and 4, the same threshold the
        // long-press follow-ups in 使用一技能 and 使用二技能 need; slot three stays icon 2. This runs every
        // frame.
        if (当前奥义点数 >= 4)
        {
            显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[3], 技能图标[4], 技能图标[2]);
        }
        else
        {
            显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
        }
        // One-shot swap to icon 5 for the 扦插 scroll; the flag is never reset in this class, so the
        // swap happens at most once per instance.
        if (专属秘卷图标替换 == false && this.绑定秘卷 == "扦插")
        {
            显示UI脚本.Instance.秘卷通灵图标更新(this, 角色控制方, 技能图标[5], null);
            专属秘卷图标替换 = true;
        }
        // 检测是否从格挡状态退出（通过攻击状态变化来判断）
        bool wasInBlockState = (上次攻击状态 == "格挡1" || 上次攻击状态 == "格挡2" || 上次攻击状态 == "普攻1段" || 上次攻击状态 == "普攻2段");
        bool isNowOutOfBlockState = (攻击状态 != "格挡1" && 攻击状态 != "格挡2" && 攻击状态 != "普攻1段" && 攻击状态 != "普攻2段");
        
        if (wasInBlockState && isNowOutOfBlockState)
        {
            格挡解除();
            Debug.Log("退出格挡状态: " + 上次攻击状态 + " -> " + 攻击状态);
        }

        上次攻击状态 = 攻击状态;//最后更新
    }



    /// <summary>
    /// Adjusts 霸体等级 after base.霸体更新 from the playing animation. Order matters because later checks
    /// override earlier ones. For example, in 强者 form on 一技能1段 the level-1 branch is skipped and
    /// the last block lifts the level to 2, while in normal form the same clip gets 1.
    /// </summary>
    protected override void 霸体更新()
    {
        base.霸体更新();

        string 当前动画名称 = 角色动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;

        // Ultimate and 秘卷明神门 clips hold the top level 3. Like the next check, it only raises the
        // level, never lowers it.
        if (霸体等级 < 3)
        {
            if (当前动画名称 == "奥义" || 当前动画名称 == "奥义2" || 当前动画名 == "秘卷明神门")
            {
                霸体等级 = 3;
            }
        }
        if (霸体等级 < 2)
        {
            if (当前动画名 == "格挡一技能" || 当前动画名 == "格挡二技能")
            {
                霸体等级 = 2;
            }
        }
        // Skill clips get level 1 only while 是否霸体 is false. In 强者 form the skill-1 and sp clips
        // are left to the final block instead.
        if (是否霸体 == false)
        {
            if (当前动画名 == "二技能1段" || 当前动画名 == "二技能长按")
            {
                霸体等级 = 1;
            }
            if (当前动画名 == "一技能1段" || 当前动画名 == "一技能长按" || 当前动画名 == "一技能滑普攻sp" || 当前动画名 == "二技能滑普攻sp")
            {
                if (强化形态 != "强者")
                {
                    霸体等级 = 1;
                }
            }
        }
        // The only place this method lowers the level: a normal-attack clip drops leftover armor
        // to 0 unless 是否霸体 holds. In 强者 form 普攻4段 is exempt and the next block raises it to 2.
        if (霸体等级 >= 1 && 是否霸体 == false)
        {
            if (当前动画名 == "普攻1段" || 当前动画名 == "普攻2段" || 当前动画名 == "普攻3段")
            {
                霸体等级 = 0;
            }
            if (当前动画名 == "普攻4段" && 强化形态 != "强者")
            {
                霸体等级 = 0;
            }
        }
        if (强化形态 == "强者")
        {
            if (霸体等级 < 2)
            {
                if (当前动画名 == "一技能1段" || 当前动画名 == "一技能长按" || 当前动画名 == "一技能滑普攻sp" || 当前动画名 == "二技能滑普攻sp" || 当前动画名 == "普攻4段")
                {
                    霸体等级 = 2;
                }
            }
        }
    }




    /// <summary>
    /// Receives the clip's event number and dispatches first on 当前动画名, then on 触发帧, so the same
    /// number means different things in each clip. Offsets such as 1.6f * 攻击方向.x mirror with
    /// facing: at facing -1 an effect lands 1.6 units to the left of the base.
    /// </summary>
    public override void A动画事件(int 触发帧)
    {
        if (当前动画名 == "出场")
        {
            // 常规动画效果
            if (触发帧 == 0)
            {
                播放音效(13);
            }
            if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                // Terms written as 0f * 攻击方向.x add nothing; they keep the offset form used by the
                // other spawn calls.
                生成纯特效(技能预制体[3], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1.1f,1.1f), (int)(攻击方向.x), "砸地大坑1烟雾", "不跟随",this);
                生成纯特效(技能预制体[4], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0.1f), new Vector2(2.4f,2.4f), (int)(攻击方向.x), "落地烟雾", "不跟随",this);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), new Vector2(1f,1f), (int)(攻击方向.x), "冲刺烟", "不跟随",this);
            }
        }
        else if (当前动画名 == "普攻1段")
        {
            if (触发帧 == 1)
            {
                播放音效(0, 1);
                水平冲刺(0.38f, 20, 30);
            }
            if (触发帧 == 2)
            {
                // Opens a block window in mid-swing. 受击事件 turns a hit taken while 是否格挡 holds into
                // 格挡1, and event 6 or Update's exit check closes the window.
                格挡(0.5f, 5, 1f);
                生成纯特效(技能预制体[0], new Vector2(底座位置.position.x + 1.6f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1.1f,1.1f), (int)(攻击方向.x), "圆形坑", "不跟随", this);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 1.6f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f,1f), (int)(攻击方向.x), "烟土", "不跟随", this);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 1f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1.5f,1.5f), (int)(攻击方向.x), "飞溅石块2", "不跟随", this);
                生成攻击框(new Vector2(底座位置.position.x + 1f * 攻击方向.x, 底座位置.position.y + 0f), "跟随底座", new Vector2(6f, 1.5f), "普攻1段", this, new float[2] { 0f, 4f }, 0.15f, 150, 0, "普攻", "击飞", 9, "空中受击1", "僵直", 0.65f, "地面受击1", "击飞", 11, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 10, 8, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 4, "打击", 2, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                // In 强者 form each swing reaching this event takes 0.5 s off both skill timers
                // through 技能冷却; for example, 6 s left becomes 5.5, whether or not the swing
                // connects.
                if (强化形态 == "强者")
                {
                    技能冷却("一技能", 一技能冷却计时 - 0.5f);
                    技能冷却("二技能", 二技能冷却计时 - 0.5f);
                }
            }
            if (触发帧 == 6)
            {
                格挡解除();
            }
        }
        else if (当前动画名 == "普攻2段")
        {
            if (触发帧 == 1)
            {
                播放音效(2, 3);
                水平冲刺(0.5f, 20, 30);
            }
            if (触发帧 == 2)
            {
                // Shorter block window than 普攻1段 (0.38 against 0.5); a block here leads to 格挡2
                // instead.
                格挡(0.38f, 5, 1f);
                生成纯特效(技能预制体[0], new Vector2(底座位置.position.x + 1.6f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1.1f,1.1f), (int)(攻击方向.x), "圆形坑", "不跟随", this);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 1.6f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f,1f), (int)(攻击方向.x), "烟土", "不跟随", this);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 1f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1.5f,1.5f), (int)(攻击方向.x), "飞溅石块2", "不跟随", this);
                生成攻击框(new Vector2(底座位置.position.x + 1f * 攻击方向.x, 底座位置.position.y + 0f), "跟随底座", new Vector2(6f, 1.5f), "普攻2段", this, new float[2] { 0f, 4f }, 0.15f, 150, 0, "普攻", "击飞", 10, "空中受击1", "僵直", 0.7f, "地面受击2", "击飞", 12, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 12, 8, "暂无", 0f, 0f, 0f, 0.05f, 0f, "单次", 1, 5, "打击", 2, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                if (强化形态 == "强者")
                {
                    技能冷却("一技能", 一技能冷却计时 - 0.5f);
                    技能冷却("二技能", 二技能冷却计时 - 0.5f);
                }
            }
            if (触发帧 == 6)
            {
                格挡解除();
            }
        }
        else if (当前动画名 == "普攻3段")
        {
            if (触发帧 == 1)
            {
                生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f,1f), (int)(攻击方向.x), "3A小树苗", this, this.角色归属, "暂无", 0);
            }
            if (触发帧 == 2)
            {
                生成纯特效(技能预制体[8], new Vector2(底座位置.position.x -1f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f,1f), (int)(攻击方向.x), "冲刺烟雾1", "不跟随",this);
                // A pull-in grab box paired with a jump and a fast forward dash; event 5 reverses
                // the vertical motion and event 7 lands.
                生成抓取框(new Vector2(底座位置.position.x + 1f * 攻击方向.x, 底座位置.position.y + 0f), "跟随底座", new Vector2(8f, 1.5f), "普攻3段吸附", this, new float[2] { 0f, 5.5f }, 0.4f, 40, 2, "普攻", true, "普攻3段抓取", "跟随抓取", 1.1f, "抓取受击2", 0.4f, "普攻3段抓取", 攻击方向.x * 1f, "暂无", 2, 1, 10, 20, 0f, 0f, "单次", 1, 0, "打击", 7, "暂无", "暂无", "暂无");
                起跳(3f, 15f, 4f);
                播放音效(4, 5);
                四面瞬移(0f, 0.6f);
                水平冲刺(14.5f, 40, 12);
            }
            if (触发帧 == 5)
            {
                起跳(3f, -20f, -6f);
                四面瞬移(0f, 0.6f);
                水平冲刺(3.2f, 40, 12);
            }
            if (触发帧 == 7)
            {
                落地();
                水平冲刺(0f, 0f, 40);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 1.6f * 攻击方向.x, 底座位置.position.y + 0.1f), new Vector2(2f,2f), (int)(攻击方向.x), "烟土", "不跟随",this);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 1.5f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(0.45f,0.45f), (int)(攻击方向.x), "石块", "不跟随",this);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 1.5f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(2f,2f), (int)(攻击方向.x), "飞溅石块", "不跟随",this);
                // The final argument "3A抓取" comes back through 抓取回调, which knocks the grabbed
                // target up 0.71 s later.
                生成抓取框(new Vector2(底座位置.position.x + 1f * 攻击方向.x, 底座位置.position.y + 0f), "跟随底座", new Vector2(5f, 2f), "普攻3段抓", this, new float[2] { 0f, 7f }, 0.3f, 214, 2, "普攻", true, "普攻3段抓取", "固定抓取", 0f, "空中受击1", 0.7f, "普攻3段抓取", 攻击方向.x, "暂无", 2, 1, 10, 20, 0f, 0f, "单次", 1, 6, "打击", 2, "暂无", "暂无", "3A抓取");
            }
        }
        else if (当前动画名 == "普攻4段")
        {
            if (触发帧 == 3)
            {
                // In 强者 form this heals 3% of 总血量 truncated to int (10000 gives 300), on both
                // event 3 and event 13.
                if (强化形态 == "强者")
                {
                    this.血量回复((int)(总血量 * 0.03f));
                }
                // Opens the window in which 延迟缓降协程 keeps pulling a floating target down.
                this.isA4有效 = true;
                生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0.45f), new Vector2(1f,1f), (int)(攻击方向.x), "4A地面n", this, this.角色归属, "暂无", 0);
                生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0.2f), new Vector2(1f,1f), (int)(攻击方向.x), "4A石块f", this, this.角色归属, "暂无", 0);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0.1f), new Vector2(2f,2f), (int)(攻击方向.x), "烟土", "不跟随",this);
                播放音效(6, 7);
                // The last argument "4A命中" is routed to 命中回调, which starts 延迟缓降协程 on each target
                // this box hits.
                生成攻击框(new Vector2(底座位置.position.x + 0.1f * 攻击方向.x, 底座位置.position.y + 0f), "跟随底座", new Vector2(12f, 3f), "普攻4段", this, new float[2] { 0f, 3.5f }, 0.3f, 342, 0, "普攻", "击飞", 16, "空中受击1", "击飞", 16, "空中受击1", "击飞", 16, "空中受击1", "击飞", 16, "空中受击1", "普攻3段抓取", "水平击退", 0, 0, 20, 10, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 7, "打击", 2, "闪白", "4A命中");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            if (触发帧 == 13)
            {
                if (强化形态 == "强者")
                {
                    this.血量回复((int)(总血量 * 0.03f));
                }
                if (A4石头动画 != null)
                {
                    A4石头动画.Play("4A爆发n");
                }
                // Cleared even when already null, so the animator is never replayed by a later
                // 普攻4段.
                A4石头动画 = null;
                // Closing the window ends any running 延迟缓降协程 at its next check, just before this
                // final hitbox lands.
                this.isA4有效 = false;
                生成攻击框(new Vector2(底座位置.position.x + 0.1f * 攻击方向.x, 底座位置.position.y + 0f), "跟随底座", new Vector2(12f, 3f), "普攻4段", this, new float[2] { 0f, 8f }, 0.3f, 503, 0, "普攻", "击飞", 26, "空中受击1", "击飞", 26, "空中受击1", "击飞", 26, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 0, 20, 10, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 8, "打击", 2, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
            }

        }
        else if (当前动画名 == "格挡1")
        {
            if (触发帧 == 2)
            {
                // The block ends on event 2 of the block clip and armor drops to 0; Update's 99%
                // check repeats the release in case this event is missed.
                格挡解除();
                霸体等级 = 0;
            }
        }
        else if (当前动画名 == "格挡2")
        {
            if (触发帧 == 2)
            {
                格挡解除();
                霸体等级 = 0;
            }
        }
        else if (当前动画名 == "一技能1段")
        {
            if (触发帧 == 0)
            {
                // Opens the combo window for the long press and the sapling follow-up. Event 1
                // closes both, so 使用一技能 and 使用普攻 only see them between these two events.
                前摇组合技可接(1);
                小树苗普攻可接 = true;
            }
            else if (触发帧 == 1)
            {
                播放音效(8,9);
                前摇组合技可接(0);
                生成纯特效(技能预制体[4], new Vector2(底座位置.position.x - 4f * 攻击方向.x, 底座位置.position.y + 0.1f), new Vector2(4.4f,4.4f), (int)(攻击方向.x), "落地烟雾", "不跟随",this);
                小树苗普攻可接 = false;
                // Spawned 8 units behind the facing (minus sign): facing 1 at x = 3 gives x = -5.
                生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x - 8 * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "1技能木人", this, this.角色归属, "暂无", 0);
            }
        }
        else if (当前动画名 == "格挡一技能")
        {
            if (触发帧 == 0)
            {
                if (强化形态 == "强者")
                {
                    this.血量回复((int)(总血量 * 0.05f));
                }
                // Starts a radial blur that event 3 ends by setting the RadialBlur material to
                // null.
                Camera.main.GetComponent<RadialBlur>().波动(1.2f, 70);
                战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x + 0f * 攻击方向.x, 角色位置.position.y + 1f), 25f, 1f, 0.75f, 25f);
                时停(0.5f, 0.5f);
                播放音效(34);
                生成纯特效(技能预制体[7], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f,1f), (int)(攻击方向.x), "格挡滤镜", "跟随相机", this);
            }
            else if (触发帧 == 1)
            {
                定时无敌(0.6f);
                格挡解除();
                护盾解除();
                // The enemy is picked here and its position copied into 敌人位置; event 4 teleports
                // relative to that copy.
                反弹追踪敌方 = 追踪最近敌方();
                if (反弹追踪敌方 != null)
                {
                    敌人位置 = 反弹追踪敌方.底座位置.position;
                    // The figure appears 11 units behind the enemy, measured against the enemy's
                    // own facing, not this character's.
                    生成攻击特效(技能预制体[2], new Vector2(敌人位置.x - 11 * 反弹追踪敌方.攻击方向.x, 敌人位置.y + 0f), new Vector2(1f, 1f), (int)(反弹追踪敌方.攻击方向.x), "格挡1技能木人", this, this.角色归属, "暂无", 0);
                }
            }
            else if (触发帧 == 2)
            {
                生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "格挡1技能分身", this, this.角色归属, "暂无", 0);
            }
            else if (触发帧 == 4)
            {
                if (反弹追踪敌方 != null)
                {
                    // Takes the enemy's facing, rotates to 0 or 180 degrees about y to match, and
                    // lands 0.5 units past the recorded spot on that side with z forced to 0. For
                    // example, an enemy recorded at x = 4 facing -1 gives facing -1, rotation 180
                    // and x = 3.5.
                    攻击方向.x = 反弹追踪敌方.攻击方向.x;
                    角色位置.rotation = Quaternion.Euler(0, 攻击方向.x == 1 ? 0 : 180, 0);
                    底座位置.position = new Vector3(敌人位置.x + 0.5f * 攻击方向.x, 敌人位置.y, 0);
                }
            }
            else if (触发帧 == 3)
            {
                // Ends the blur started on event 0 before the ground-slam hitbox.
                Camera.main.GetComponent<RadialBlur>()._material = null;
                生成攻击框(new Vector2(底座位置.position.x + 0.1f * 攻击方向.x, 底座位置.position.y + 0f), "跟随底座", new Vector2(8f, 2f), "格挡一技能下砸", this, new float[2] { 0f, 8f }, 0.3f, 323, 1, "普攻", "击飞", 7, "空中受击1", "击飞", 7, "空中受击1", "击飞", 7, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 1, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成纯特效(技能预制体[3], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1.1f,1.1f), (int)(攻击方向.x), "砸地大坑1烟雾", "不跟随",this);
                生成纯特效(技能预制体[4], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0.1f), new Vector2(2.4f,2.4f), (int)(攻击方向.x), "落地烟雾", "不跟随",this);
            }
        }
        else if (当前动画名 == "二技能1段")
        {
            if (触发帧 == 0)
            {
                前摇组合技可接(1);
                小树苗普攻可接 = true;
            }
            else if (触发帧 == 1)
            {
                播放音效(10, 11);
                前摇组合技可接(0);
                小树苗普攻可接 = false;
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(2.2f,2.2f), (int)(攻击方向.x), "烟土", "不跟随",this);
                战斗通用事件.Instance.屏幕抖动("", 2);
                // In 强者 form two copies spawn 1.5 above and 1.5 below the base instead of one at
                // it.
                if (强化形态 == "强者")
                {
                    生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 1.5f), new Vector2(1f, 1f), (int)(攻击方向.x), "2技能木遁", this, this.角色归属, "暂无", 0);
                    生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y - 1.5f), new Vector2(1f, 1f), (int)(攻击方向.x), "2技能木遁", this, this.角色归属, "暂无", 0);
                }
                else
                {
                    生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "2技能木遁", this, this.角色归属, "暂无", 0);

                }
            }
        }
        else if (当前动画名 == "格挡二技能")
        {
            if (触发帧 == 0)
            {
                if (强化形态 == "强者")
                {
                    this.血量回复((int)(总血量 * 0.05f));
                }
                // Same opening as 格挡一技能, but with a weaker wave (0.85) and a longer time stop
                // (0.7).
                Camera.main.GetComponent<RadialBlur>().波动(0.85f, 70);
                战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x + 0f * 攻击方向.x, 角色位置.position.y + 1f), 25f, 1f, 0.75f, 25f);
                时停(0.7f, 0.7f);
                播放音效(35);
                生成纯特效(技能预制体[7], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f,1f), (int)(攻击方向.x), "格挡滤镜", "跟随相机", this);
            }
            else if (触发帧 == 1)
            {
                格挡解除();
                护盾解除();
                反弹追踪敌方 = 追踪最近敌方();
                if (反弹追踪敌方 != null)
                {
                    // The binding effect spawns on the enemy, offset 0.1 along the enemy's facing;
                    // nothing spawns if no enemy was found.
                    生成攻击特效(技能预制体[2], new Vector2(反弹追踪敌方.底座位置.position.x + 0.1f *反弹追踪敌方.攻击方向.x, 反弹追踪敌方.底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(反弹追踪敌方.攻击方向.x), "2技能树捆绑格挡", this, this.角色归属, "暂无", 0);
                }
            }
            else if (触发帧 == 2)
            {
                Camera.main.GetComponent<RadialBlur>()._material = null;

            }
        }
        else if (当前动画名 == "一技能滑普攻")
        {
            if (触发帧 == 1)
            {
                // Invincible while the clone appears; event 4 grants a further 0.2 s around the
                // flip and teleport.
                定时无敌(0.5f);
                生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "木人分身", this, this.角色归属, "暂无", 0);
            }
            else if (触发帧 == 4)
            {
                播放音效(28, 29);
                定时无敌(0.2f);
                角色翻转();
                四面瞬移(0.5f, 9.5f, 2.5f);
            }
            else if (触发帧 == 3)
            {
                // Same slam as the 二技能 version except that the damage is tagged 一技能 instead of
                // 二技能.
                生成攻击框(new Vector2(底座位置.position.x + 0.1f * 攻击方向.x, 底座位置.position.y + 0f), "跟随底座", new Vector2(8f, 2f), "下砸", this, new float[2] { 0f, 8f }, 0.3f, 310, 1, "一技能", "击飞", 12, "空中受击1", "击飞", 16, "空中受击1", "击飞", 16, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 1, "打击", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成纯特效(技能预制体[3], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1.1f,1.1f), (int)(攻击方向.x), "砸地大坑1烟雾", "不跟随",this);
                生成纯特效(技能预制体[4], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0.1f), new Vector2(2.4f,2.4f), (int)(攻击方向.x), "落地烟雾", "不跟随",this);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), new Vector2(1f,1f), (int)(攻击方向.x), "冲刺烟", "不跟随",this);
            }
        }
        else if (当前动画名 == "二技能滑普攻")
        {
            if (触发帧 == 1)
            {
                定时无敌(0.5f);
                生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "木人分身", this, this.角色归属, "暂无", 0);
            }
            else if (触发帧 == 4)
            {
                播放音效(28, 29);
                定时无敌(0.2f);
                角色翻转();
                四面瞬移(0.5f, 9.5f, 2.5f);
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(底座位置.position.x + 0.1f * 攻击方向.x, 底座位置.position.y + 0f), "跟随底座", new Vector2(8f, 2f), "下砸", this, new float[2] { 0f, 8f }, 0.3f, 310, 1, "二技能", "击飞", 12, "空中受击1", "击飞", 16, "空中受击1", "击飞", 16, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 1, "打击", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成纯特效(技能预制体[3], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1.1f,1.1f), (int)(攻击方向.x), "砸地大坑1烟雾", "不跟随",this);
                生成纯特效(技能预制体[4], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0.1f), new Vector2(2.4f,2.4f), (int)(攻击方向.x), "落地烟雾", "不跟随",this);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), new Vector2(1f,1f), (int)(攻击方向.x), "冲刺烟", "不跟随",this);
            }
        }
        else if (当前动画名 == "一技能长按")
        {
            if (触发帧 == 0)
            {
                if (强化形态 == "强者")
                {
                    this.血量回复((int)(总血量 * 0.05f));
                }
                播放音效(15,16);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(2.2f,2.2f), (int)(攻击方向.x), "烟土", "不跟随",this);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x - 5f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "一技能木遁长按", this, this.角色归属, "暂无", 0);
            }
        }
        else if (当前动画名 == "二技能长按")
        {
            if (触发帧 == 0)
            {
                if (强化形态 == "强者")
                {
                    this.血量回复((int)(总血量 * 0.05f));
                }
                播放音效(17,18);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(2.2f,2.2f), (int)(攻击方向.x), "烟土", "不跟随",this);
                战斗通用事件.Instance.屏幕抖动("", 2);
                if (强化形态 == "强者")
                {
                    生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y + 1.5f), new Vector2(1f, 1f), (int)(攻击方向.x), "2技能木遁长按", this, this.角色归属, "暂无", 0);
                    生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y - 1.5f), new Vector2(1f, 1f), (int)(攻击方向.x), "2技能木遁长按", this, this.角色归属, "暂无", 0);
                }
                else
                {
                    生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x - 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "2技能木遁长按", this, this.角色归属, "暂无", 0);

                }
            }
        }
        else if (当前动画名 == "奥义" || 当前动画名 == "奥义2")
        {
            // Re-runs 追踪最近敌方 on every event of 奥义 and 奥义2 before the frame switch, so event 7
            // checks whichever enemy is nearest at that moment.
            反弹追踪敌方 = 追踪最近敌方();
            if (触发帧 == 0)
            {
                if (当前动画名 == "奥义")
                {
                    生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x + 4f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "奥义特效", this, this.角色归属, "暂无", 0);
                }
                else
                {
                    生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x + 4f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "奥义特效2", this, this.角色归属, "暂无", 0);
                }
            }
            else if (触发帧 == 2)
            {

            }
            else if (触发帧 == 5)
            {
                播放音效(28, 29);
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成纯特效(技能预制体[3], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1.1f,1.1f), (int)(攻击方向.x), "砸地大坑1烟雾", "不跟随",this);
                生成纯特效(技能预制体[4], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0.1f), new Vector2(2.4f,2.4f), (int)(攻击方向.x), "落地烟雾", "不跟随",this);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), new Vector2(1f,1f), (int)(攻击方向.x), "冲刺烟", "不跟随",this);
            }
            else if (触发帧 == 7)
            {
                // If that enemy has reached 0 health or less, the ultimate cuts straight to 胜利.
                if (反弹追踪敌方 != null && 反弹追踪敌方.当前血量 <= 0)
                {
                    this.攻击转阶段("胜利", "胜利", 0);
                }
            }
            else if (触发帧 == 55)
            {
                // Events 55 and 555 are two separate hits. They differ in the first reaction (浮空
                // against 击飞), the float pair (0,15 against 0,9) and the 150 against 180 value in
                // the same argument position.
                生成攻击框(new Vector2(底座位置.position.x + 1f * 攻击方向.x, 底座位置.position.y + 0f), "跟随底座", new Vector2(16f, 4f), "奥义金刚拳", this, new float[2] { 0f, 15f }, 0.3f, 150, 2, "奥义", "浮空", 4, "空中受击1", "击飞", 14, "空中受击1", "击飞", 14, "空中受击1", "暂无", 14, "空中受击1", "", "水平击退", 0, 0, 20, 10, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 1, "打击", 2, "暂无", "暂无");
            }
            else if (触发帧 == 555)
            {
                生成攻击框(new Vector2(底座位置.position.x + 1f * 攻击方向.x, 底座位置.position.y + 0f), "跟随底座", new Vector2(16f, 4f), "奥义金刚拳", this, new float[2] { 0f, 9f }, 0.3f, 180, 2, "奥义", "击飞", 14, "空中受击1", "击飞", 14, "空中受击1", "击飞", 14, "空中受击1", "暂无", 14, "空中受击1", "", "水平击退", 0, 0, 20, 10, "暂无", 0f, 0f, 0f, 0.2f, 0f, "单次", 2, 1, "打击", 2, "暂无", "暂无");
            }
            else if (触发帧 == 6)
            {
                播放音效(26);
                护盾解除();
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 5f), new Vector2(8f,8f), (int)(攻击方向.x), "木头碎裂", "不跟随",this);
            }
        }
        else if (当前动画名 == "秘卷明神门")
        {
            if (触发帧 == 1)
            {
                播放音效(20, 21);
                // The gate spawns 9 units ahead along the facing.
                生成攻击特效(技能预制体[6], new Vector2(底座位置.position.x + 9 * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "明神门", this, this.角色归属, "暂无", 0);
            }
        }
        else if (当前动画名 == "胜利")
        {
            if (触发帧 == 1)
            {
                播放音效(39);
            }
        }
        else if (当前动画名 == "一技能滑普攻sp")
        {
            if (触发帧 == 0)
            {
                播放音效(8, 9);
            }
            else if (触发帧 == 1)
            {
                反弹追踪敌方 = 追踪最近敌方();
                if (反弹追踪敌方 != null)
                {
                    // Like 格挡一技能 event 1, but the enemy is picked here without recording 敌人位置, so
                    // event 3 uses the enemy's live position.
                    生成攻击特效(技能预制体[2], new Vector2(反弹追踪敌方.底座位置.position.x - 11 * 反弹追踪敌方.攻击方向.x, 反弹追踪敌方.底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(反弹追踪敌方.攻击方向.x), "格挡1技能木人", this, this.角色归属, "暂无", 0);
                }
                定时无敌(0.6f);
            }
            else if (触发帧 == 2)
            {
                生成攻击特效(技能预制体[2], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "格挡1技能分身", this, this.角色归属, "暂无", 0);
            }
            else if (触发帧 == 3)
            {
                if (反弹追踪敌方 != null)
                {
                    // Lands 0.5 units on the side opposite the enemy's facing (minus sign), at its
                    // current position. For example, an enemy at x = 4 facing 1 puts this
                    // character at x = 3.5, also facing 1.
                    攻击方向.x = 反弹追踪敌方.攻击方向.x;
                    角色位置.rotation = Quaternion.Euler(0, 攻击方向.x == 1 ? 0 : 180, 0);
                    底座位置.position = new Vector3(反弹追踪敌方.底座位置.position.x - 0.5f * 攻击方向.x, 反弹追踪敌方.底座位置.position.y, 0);
                }
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(底座位置.position.x + 0.1f * 攻击方向.x, 底座位置.position.y + 0f), "跟随底座", new Vector2(8f, 2f), "格挡一技能下砸", this, new float[2] { 0f, 8f }, 0.3f, 323, 1, "普攻", "击飞", 7, "空中受击1", "击飞", 7, "空中受击1", "击飞", 7, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 1, "打击", 2, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成纯特效(技能预制体[3], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1.1f,1.1f), (int)(攻击方向.x), "砸地大坑1烟雾", "不跟随",this);
                生成纯特效(技能预制体[4], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0.1f), new Vector2(2.4f,2.4f), (int)(攻击方向.x), "落地烟雾", "不跟随",this);
                // Adds a short radial blur to the slam; no event in this clip clears the
                // RadialBlur material.
                Camera.main.GetComponent<RadialBlur>().径向模糊(2f, 0.35f);
            }
        }
        else if (当前动画名 == "二技能滑普攻sp")
        {
            if (触发帧 == 0)
            {
                播放音效(10, 11);
                反弹追踪敌方 = 追踪最近敌方();
                if (反弹追踪敌方 != null)
                {
                    // The position follows the enemy, but the facing argument here is this
                    // character's 攻击方向.
                    生成攻击特效(技能预制体[2], new Vector2(反弹追踪敌方.底座位置.position.x + 0.1f * 反弹追踪敌方.攻击方向.x, 反弹追踪敌方.底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "2技能树捆绑", this, this.角色归属, "暂无", 0);

                }
            }
        }
    }

    /// <summary>
    /// Advances the normal chain one stage per call when 普攻可接 is set, clearing the flag first; from
    /// "无" the chain starts without the flag. Branch order matters: the sp checks for 一技能1段 and
    /// 二技能1段 come before the generic skill branches, so with a true sapling hit and the window open
    /// the sp move wins over 一技能滑普攻.
    /// </summary>
    public override void 使用普攻()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "普攻4段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻5段", "普攻5段", 0);
            }
            else if (攻击状态 == "普攻3段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻4段", "普攻4段", 0);
            }
            else if (攻击状态 == "普攻2段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻3段", "普攻3段", 0);
            }
            else if (攻击状态 == "普攻1段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻2段", "普攻2段", 0);
            }
            else if (攻击状态 == "无")
            {
                普攻可接 = false;
                攻击转阶段("普攻1段", "普攻1段", 0);
            }
            else if (攻击状态 == "格挡1" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻2段", "普攻2段", 0);
            }
            else if (攻击状态 == "格挡2" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻3段", "普攻3段", 0);
            }
            else if (攻击状态 == "一技能1段" && 小树苗是否命中list.Contains(true) && 小树苗普攻可接)
            {
                攻击转阶段("一技能滑普攻sp", "一技能滑普攻sp", 0);
                技能冷却("",一技能冷却时间);
            }
            else if (攻击状态 == "二技能1段" && 小树苗是否命中list.Contains(true) && 小树苗普攻可接)
            {
                攻击转阶段("二技能滑普攻sp", "二技能滑普攻sp", 0);
                技能冷却("", 二技能冷却时间);
            }
            else if (攻击状态 == "一技能长按" || 攻击状态 == "一技能1段")
            {
                if (普攻可接)
                {
                    普攻可接 = false;
                    攻击转阶段("一技能滑普攻", "一技能滑普攻", 0, false);
                    // Adds 4 s directly to the running timer rather than going through 技能冷却, so 7
                    // s left becomes 11.
                    一技能冷却计时 += 4f;
                }
            }
            else if (攻击状态 == "二技能1段" || 攻击状态 == "二技能长按" || 攻击状态 == "二技能滑普攻sp")
            {
                if (普攻可接)
                {
                    普攻可接 = false;
                    攻击转阶段("二技能滑普攻", "二技能滑普攻", 0, false);
                    二技能冷却计时 += 4f;
                }
            }
        }
    }
    public override void 受击事件()
    {
        // 根据普攻类型设置格挡状态和动画转阶段
        if (攻击状态 == "普攻1段" && 是否格挡)
        {
            // The block stage itself gets a much longer window (3) than the 0.5 or 0.38 opened
            // mid-swing.
            格挡(3f, 44, 1f);
            攻击转阶段("格挡1", "格挡1", 0);
            生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "格挡残影", "不跟随", this);

        }
        else if (攻击状态 == "普攻2段" && 是否格挡 )
        {
            格挡(3f, 44, 1f);
            攻击转阶段("格挡2", "格挡2", 0);
            生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "格挡残影1", "不跟随", this);

        }
        else if (攻击状态 == "格挡1" || 攻击状态 == "格挡2")
        {
            if (是否格挡)
            {
                // Starts Update's hit pause for this hit; the afterimage matches the block stage
                // in progress.
                收到攻击 = true;
                // 根据格挡动画类型设置对应的残影
                if (攻击状态 == "格挡1")
                {
                    生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "格挡残影", "不跟随", this);
                }
                else // 格挡2
                {
                    生成纯特效(技能预制体[1], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 0f), new Vector2(1f, 1f), (int)(攻击方向.x), "格挡残影1", "不跟随", this);
                }
            }


        }
    }


    /// <summary>
    /// Chooses actions by 人机状态. The ifs are independent, so one call can try the ultimate, both
    /// skills and the chain in turn; each attempt is still filtered by the guards inside the called
    /// method.
    /// </summary>
    public override void 困难人机自定义(人机控制脚本 人机)
    {
        //硬核人机可暂时忽视主动技关联的状态，快速使用一二技能和奥义。
        if (人机.人机状态 == "攻击")
        {
            // Execute rule: the target's 替身冷却计时 must have reached 奥义斩杀时间, the target must not be
            // invincible, and its health must be at or below the scaled threshold. With 伤害加成 0.2
            // and 奥义斩杀血量 1000 the threshold is 1.2 × 1000 = 1200.
            if (人机.锁定目标.替身冷却计时 >= 人机.绑定角色.奥义斩杀时间 && !人机.锁定目标.是否无敌 && 人机.锁定目标.当前血量 <= (1f + 人机.绑定角色.伤害加成) * 人机.绑定角色.奥义斩杀血量)
            {
                this.使用奥义();
            }
            if (一技能冷却计时 <= 0f)
            {
                // && binds before ||, so this reads as in range (9 horizontal and 3 vertical) or
                // any sapling hit at all.
                if (人机.水平距离判断() <= 9f && 人机.竖直距离判断() <= 3f || 小树苗是否命中list.Contains(true))
                {
                    this.使用一技能();
                }
            }
            if (二技能冷却计时 <= 0f)
            {
                if (人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 2f)
                {
                    this.使用二技能();
                }
            }
            // In a block stage, a ready skill becomes its block counter through 使用一技能 or 使用二技能.
            if (攻击状态 == "格挡1" || 攻击状态 == "格挡2")
            {
                if (一技能冷却计时 <= 0f)
                {
                    this.使用一技能();
                }
            }
            if (攻击状态 == "格挡1" || 攻击状态 == "格挡2")
            {
                if (二技能冷却计时 <= 0f)
                {
                    this.使用二技能();
                }
            }
            //解决连段问题
            if (攻击状态 == "一技能1段" && 组合技可接 && 当前奥义点数 >= 4)
            {
                this.使用一技能();
            }
            if (攻击状态 == "二技能1段" && 组合技可接 && 当前奥义点数 >= 4)
            {
                this.使用二技能();
            }
            if (攻击状态 == "一技能1段" && 小树苗是否命中list.Contains(true) && 小树苗普攻可接)
            {
                this.使用普攻();
                return;
            }
        }
        else if (人机.人机状态 == "追击")
        {
            if (攻击状态 == "格挡1" || 攻击状态 == "格挡2")
            {
                if (一技能冷却计时 <= 0f)
                {
                    this.使用一技能();
                }
            }
            if (攻击状态 == "格挡1" || 攻击状态 == "格挡2")
            {
                if (二技能冷却计时 <= 0f)
                {
                    this.使用二技能();
                }
            }
            if (一技能冷却计时 <= 0f)
            {
                if (人机.水平距离判断() <= 9f && 人机.竖直距离判断() <= 2.5f || 小树苗是否命中list.Contains(true))
                {
                    this.使用一技能();
                }
            }
            if (二技能冷却计时 <= 0f)
            {
                if (人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 2f || 小树苗是否命中list.Contains(true))
                {
                    this.使用二技能();
                }
            }
            //解决连段问题
            if (攻击状态 == "一技能1段" && 组合技可接 && 当前奥义点数 >= 4)
            {
                this.使用一技能();
            }
            if (攻击状态 == "二技能1段" && 组合技可接 && 当前奥义点数 >= 4)
            {
                this.使用二技能();
            }
            // Answers an attacking target with normal attacks unless already in 普攻3段; from 普攻2段
            // within 15 units it tries 二技能 first.
            if (人机.锁定目标.攻击状态 != "无" && 攻击状态 != "普攻3段")
            {
                if (攻击状态 == "普攻2段" && 人机.水平距离判断() <= 15f)
                {
                    this.使用二技能();
                }
                this.使用普攻();
            }
            if (攻击状态 == "一技能1段" || 攻击状态 == "二技能1段")
            {
                if (小树苗是否命中list.Contains(true) && 小树苗普攻可接)
                {
                    this.使用普攻();
                }
            }
            if (攻击状态 == "二技能滑普攻sp" && 普攻可接)
            {
                this.使用普攻();
                return;
            }
        }
        else if (人机.人机状态 == "走位")
        {
            if (奥义可接 && 当前奥义点数 >= 6)
            {
                // The ultimate threshold here adds 900, so the earlier 1200 example becomes 2100,
                // and it also needs at least 6 points and either skill within 6 s of being ready.
                if (一技能冷却计时 <= 6f || 二技能冷却计时 <= 6f)
                {
                    if (人机.锁定目标.当前血量 <= (1f + 人机.绑定角色.伤害加成) * 人机.绑定角色.奥义斩杀血量 + 900f)
                    {
                        this.使用奥义();
                    }
                }
            }
            if ((人机.锁定目标.攻击状态 != "无") && 攻击状态 != "普攻3段" && !是否无敌)
            {
                if (攻击状态 == "普攻2段" && 人机.水平距离判断() <= 15f)
                {
                    this.使用二技能();
                }
                this.使用普攻();
            }
            if (攻击状态 == "格挡1" || 攻击状态 == "格挡2")
            {
                if (一技能冷却计时 <= 0f)
                {
                    this.使用一技能();
                }
            }
            if (攻击状态 == "格挡1" || 攻击状态 == "格挡2")
            {
                if (二技能冷却计时 <= 0f)
                {
                    this.使用二技能();
                }
            }
            if (一技能冷却计时 <= 0f && 小树苗是否命中list.Contains(true))
            {
                this.使用一技能();
            }
            if (二技能冷却计时 <= 0f && 小树苗是否命中list.Contains(true))
            {
                this.使用二技能();
            }
            if (攻击状态 == "二技能1段" || 攻击状态 == "一技能1段" || 攻击状态 == "二技能滑普攻sp")
            {
                if (普攻可接)
                {
                    this.使用普攻();
                }
            }
        }
    }
    /// <summary>
    /// Tries three paths in priority order: block counter, long press, then first press. The long
    /// press skips the cooldown check because starting 一技能1段 has already set the cooldown, and it
    /// costs one point.
    /// </summary>
    public override void 使用一技能()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "格挡1" || 攻击状态 == "格挡2")
            {
                if (一技能可接 && 是否格挡 && 一技能冷却计时 <= 0f)
                {
                    攻击转阶段("格挡一技能", "格挡一技能", 0);
                    定时无敌(1.3f);
                    // Half cooldown, 10 / 2 = 5 s; the return stops the later branches from firing
                    // on the same call.
                    技能冷却("一技能", 一技能冷却时间 / 2);
                    return;
                }
            }
            if (攻击状态 == "一技能1段" && 组合技可接 && 当前奥义点数 >= 4)
            {
                攻击转阶段("一技能长按", "一技能长按", 0);
                奥义点变动(-1);
                技能冷却("", 一技能冷却时间);
                一技能长按可接 = false;
            }
            else if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能冷却计时 <= 0f && 攻击状态 != "一技能1段")
                {
                    攻击转阶段("一技能1段", "一技能1段", 0);
                    技能冷却("", 一技能冷却时间);
                    一技能长按可接 = false;
                }
            }
        }
    }
    public override void 使用二技能()
    {
        if (受击状态 == "无")
        {

            if (攻击状态 == "格挡1" || 攻击状态 == "格挡2")
            {
                // Unlike skill 1, the 二技能 block counter grants 1 s of invincibility instead of
                // 1.3, with the same half cooldown of 5 s.
                if (二技能可接 && 二技能冷却计时 <= 0f && 是否格挡)
                {
                    定时无敌(1f);
                    技能冷却("二技能", 二技能冷却时间 / 2f);
                    攻击转阶段("格挡二技能", "格挡二技能", 0);
                    return;
                }
            }
            if (攻击状态 == "二技能1段" && 组合技可接 && 当前奥义点数 >= 4)
            {
                攻击转阶段("二技能长按", "二技能长按", 0);
                奥义点变动(-1);
                技能冷却("", 二技能冷却时间);
                二技能长按可接 = false;
            }
            else if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能冷却计时 <= 0f && 攻击状态 != "二技能1段")
                {
                    攻击转阶段("二技能1段", "二技能1段", 0);
                    技能冷却("", 二技能冷却时间);
                    二技能长按可接 = false;
                }
            }
        }
    }
    public override void 使用秘卷()
    {

        // Only 扦插 is handled here; every other scroll goes to base.使用秘卷.
        if (绑定秘卷 == "扦插")
        {
            if (受击状态 == "无")
            {
                if (攻击状态 == "无" || 秘卷通灵可接)
                {
                    // Blocked while this character is time-stopped. 强者 form sets a 15 s cooldown
                    // instead of 25, and armor 3 is set before the stage change; 霸体更新 also keeps
                    // it at 3 during 秘卷明神门.
                    if (秘卷冷却计时 <= 0f && 是否时停 == false)
                    {
                        if (强化形态 == "强者")
                        {
                            秘卷冷却计时 = 15f;
                        }
                        else
                        {
                            秘卷冷却计时 = 25f;
                        }
                        霸体等级 = 3;
                        落地();
                        this.攻击转阶段("秘卷明神门", "秘卷明神门", 0);
                    }
                }
            }
        }
        else
        {
            base.使用秘卷();
        }
    }
    public override void 使用通灵()
    {
        base.使用通灵();
    }
    public override void 使用奥义()
    {

        // 奥义等级 keeps the last count of 4 or more. Because the branch also needs 当前奥义点数 >= 4, which
        // refreshes that snapshot, the effective test is at least 5 points. For example, 6 points
        // lead to 奥义2 and reset the points to 0, while 4 points or a failed inner guard fall
        // through to base.使用奥义.
        if (当前奥义点数 >= 4)
        {
            奥义等级 = 当前奥义点数;
        }
        if (奥义等级 >= 5 && 当前奥义点数 >= 4)
        {
            if (受击状态 == "无")
            {
                if (攻击状态 == "无" || 奥义可接)
                {
                    if (是否时停 == false)
                    {
                        this.攻击转阶段("奥义2", "奥义2", 0);
                        当前奥义点数 = 0;
                        落地();
                        显示UI脚本.Instance.状态UI更新();
                        霸体等级 = 3;
                        return;
                    }
                }
            }
        }
        base.使用奥义();

    }
    public override void 使用替身()
    {
        base.使用替身();
    }
    /// <summary>
    /// Empty overrides, so calls to either sub-skill do nothing for this character.
    /// </summary>
    public override void 使用子技能一()
    {

    }
    public override void 使用子技能二()
    {

    }
    /// <summary>
    /// Handles only "3A抓取" from 普攻3段 event 7. The delay runs as a coroutine on this object, so it
    /// stops if the object is deactivated or destroyed first.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "3A抓取")
        {
            StartCoroutine(延迟击飞协程(命中目标, 0.71f));
        }
    }
    

    // 添加延迟击飞的协程方法
    private IEnumerator 延迟击飞协程(Character 目标, float 延迟时间)
    {
        yield return new WaitForSeconds(延迟时间);
        
        // After the wait the target must still be alive, in a hit state other than 无 or 抓取, not
        // time-stopped and not invincible; otherwise nothing happens.
        if (!目标.是否死亡 && 
            目标.受击状态 != "无" && 目标.受击状态 != "抓取" && 
            目标.是否时停 == false && 目标.是否无敌 == false)
        {
            目标.击飞(2, 12, "空中受击1");
        }
    }
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        // Handles only "4A命中" and runs the pull-down for up to 1.2 s, checking every 0.1 s.
        if (回调效果 == "4A命中")
        {
            StartCoroutine(延迟缓降协程(命中目标, 1.2f, 0.1f));
        }
    }
    // 添加延迟缓降的协程方法
    private IEnumerator 延迟缓降协程(Character 目标, float 持续时间, float 间隔)
    {
        // With 1.2 and 0.1, the first pass only waits. Checks start at an elapsed time of 0.1 and
        // repeat every 0.1 s until 1.2 is reached, about eleven checks; float accumulation can
        // shift that count by one.
        float elapsedTime = 0f;
        
        // 持续施加缓降效果
        while (elapsedTime < 持续时间)
        {
            // Unity's == treats a destroyed Character as null, so a destroyed target ends the
            // coroutine.
            if (目标 == null)
                yield break;
            
            // 在0.1秒后开始检查条件
            if (elapsedTime >= 0.1f)
            {
                // Every condition must hold on every check, including this character still playing
                // 普攻4段 with isA4有效 set; any single failure ends the coroutine for good.
                if (目标 != null &&
                    !目标.是否死亡 && 
                    目标.是否时停 == false && 
                    目标.是否无敌 == false &&
                    当前动画名 == "普攻4段" &&this.isA4有效)
                {
                    // Only a target still floating (浮空) gets the small downward 击飞. Once it lands
                    // or enters any other state the coroutine stops.
                    if(目标.受击状态 == "浮空")
                    {
                        // 对目标施加"下落"力（持续向下）
                        目标.击飞(2, 0.1f, "下落");
                    }
                    else
                    {
                        yield break; // 退出协程
                    }
                }
                else
                {
                    yield break; // 退出协程
                }
            }
            
            yield return new WaitForSeconds(间隔);
            elapsedTime += 间隔;
        }
    }
}
