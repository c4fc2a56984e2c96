/*
 * Runs one playable fighter built on Character. It adds an energy meter, a time-stop mode, a parry
 * stance, a one-time revival and a pickup that keeps respawning. Each input method (使用普攻, 使用一技能,
 * 使用二技能, 使用替身, 使用子技能一) reads the string states 攻击状态, 受击状态 and 特殊形态, then moves to a new animation
 * stage through 攻击转阶段. Those animations call back into A动画事件 with a frame index, which spawns that
 * stage's hit boxes, grab boxes, effects and sounds. Update fills the meter that gates the parry
 * at 50 and the time stop at 100. Callbacks from spawned boxes return through 抓取回调 and 命中回调 to
 * branch combos or heal, and 困难人机自定义 lets the AI press the same inputs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Overrides the Character lifecycle, input, animation-event, death and callback hooks.
/// Cross-method state lives in the fields below and in inherited strings such as 攻击状态.
/// </summary>
public class 迪奥 : Character
{
    // 用于迪奥独特形态，条件判断
    public bool 是否启动时停;
    /// <summary>
    /// Hold window for skill one. It opens at frame 0 of 一技能1段, and only while it is open can a
    /// second press of skill one set 一技能是否长按.
    /// </summary>
    private bool 一技能长按;
    /// <summary>
    /// Read at frame 1 of 一技能1段. False gives the short laser and true gives the long laser with a
    /// longer cooldown.
    /// </summary>
    private bool 一技能是否长按;
    /// <summary>
    /// Set at frame 1 of 一技能1段. After that frame, a normal attack from that stage jumps to 普攻4段
    /// instead of the slide attack.
    /// </summary>
    private bool 一技能普攻接平a;

    /// <summary>
    /// Revivals left. 角色死亡 spends one per revival, and once it is below 1 every death goes straight
    /// to the base class.
    /// </summary>
    public int dio复活次数;
    /// <summary>
    /// Cleared at frame 3 of 奥义, set by 抓取回调 when the grab tagged "逮捕承太郎抓取命中" lands on the named
    /// target, and consumed at frame 5 to spawn one extra effect.
    /// </summary>
    public bool 抓取承太郎;
    /// <summary>
    /// Only Start sets this to false, and 角色死亡 sets it to true on revival. When true, energy fills
    /// at 4 per second instead of 3.3, time stop lasts 6 seconds instead of 4, and the stronger
    /// time-stop effect is used.
    /// </summary>
    public bool 是否吸血;
    /// <summary>
    /// Guards Start so the 二乔 object is spawned only if this flag is still false, and the flag is
    /// then set so it is not spawned again.
    /// </summary>
    public bool 是否生成二乔;

    // 储存对象
    public GameObject 世界;    
    /// <summary>
    /// Its position decides whether a revival succeeds, and on success the character is moved onto
    /// it.
    /// </summary>
    public GameObject 二乔;
    public GameObject 吸血强化气焰;
    public GameObject 路牌强化特效;
    /// <summary>
    /// The current pickup. 路标生成 assigns it, and Update sets it back to null once it has been picked
    /// up, so the pickup fires only once.
    /// </summary>
    public GameObject 路标;

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();

        // Starts one point below the 50 needed for the parry. At 3.3 per second that is about 0.3
        // seconds before 主动替身可用 turns on.
        当前能量 = 49;
        是否吸血 = false;
        // The aura stays hidden until a revival, and the pickup glow stays hidden until a pickup
        // is collected.
        吸血强化气焰.SetActive(false);
        路牌强化特效.SetActive(false);

        if (是否生成二乔 == false)
        {
            是否生成二乔 = true;
            // Spawns the object 6 units behind the facing direction at a fixed height of -2. For
            // example, with the base at x 10 facing right (1), it spawns at x 4.
            二乔 = 生成攻击特效(通用特效预制体[9], new Vector2(底座位置.position.x - 6 * 攻击方向.x, -2), new Vector2(1, 1), (int)攻击方向.x, "dio 2jo", this, this.角色归属, "暂无", 0);
        }

        // Starts the pickup loop. The coroutine restarts itself, so it keeps running for as long
        // as this component does.
        StartCoroutine(路标生成());

        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[3], 技能图标[5]);
        显示UI脚本.Instance.能量条图标更新(this, 角色控制方, 技能图标[7]);
        显示UI脚本.Instance.替身图标更新(this, 角色控制方, 技能图标[8]); //这个图标千万不能删掉，不然队友切迪奥会查不到空指针

        // If the nearest enemy's parent object has this clone name, the alternate entrance stage
        // plays instead.
        if (追踪最近敌方().transform.parent.name == "承太郎(Clone)")
        {
            攻击转阶段("彩蛋出场", "彩蛋出场", 0);
        }
    }

    /// <summary>
    /// Rebuilds this character's skill, meter and stand icons for its controller on switch-in. It
    /// also relights the sub-skill icon when energy is already full, because Update skips its
    /// energy block once energy reaches 100.
    /// </summary>
    public override void 切换上场()
    {
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[3], 技能图标[5]);
        显示UI脚本.Instance.能量条图标更新(this, 角色控制方, 技能图标[7]);
        显示UI脚本.Instance.替身图标更新(this, 角色控制方, 技能图标[8]); //这个图标千万不能删掉，不然队友切迪奥会查不到空指针

        if (当前能量 >= 100)
        {
            显示UI脚本.Instance.子技能一启用(this, 角色控制方, 技能图标[6]);
        }
    }

    protected override void Update()
    {
        base.Update();

        //是否瞬发时停技能
        if (是否启动时停)
        {
            // Refreshed every frame during time stop because the cooldowns below drop faster then.
            显示UI脚本.Instance.冷却UI更新(角色归属);
            if (一技能冷却计时 > 0)
            {
                // Subtracts an extra half of the frame time from each skill cooldown on top of
                // whatever the base update does. On reaching zero it clamps to 0 and clears the
                // matching 命中 flag.
                一技能冷却计时 -= Time.deltaTime * 0.5f;
                if (一技能冷却计时 <= 0)
                {
                    一技能冷却计时 = 0;
                    一技能命中 = false;
                }
            }

            if (二技能冷却计时 > 0)
            {
                二技能冷却计时 -= Time.deltaTime * 0.5f;
                if (二技能冷却计时 <= 0)
                {
                    二技能冷却计时 = 0;
                    二技能命中 = false;
                }
            }
        }

        // The whole block runs only while energy is below 100, and there is no clamp. For example,
        // 99.98 plus one 0.03-second frame at 3.3 per second gives about 100.08. That frame sets
        // 子技能一可接 and lights the icon, and later frames skip the block until energy is spent.
        if (当前能量 < 100)
        {
            // No meter gain while time stop is active.
            if (!是否启动时停)
            {
                if (是否吸血)
                {
                    当前能量 += Time.deltaTime * 4; //被吸后转速增加
                }
                else
                {
                    当前能量 += Time.deltaTime * 3.3f;
                }
            }

            // 50 is the same amount that 使用替身 spends to enter the parry stance.
            if (当前能量 >= 50)
            {
                主动替身可用 = true;
            }
            else
            {
                主动替身可用 = false;
            }
            

            if (当前能量 >= 100)
            {
                显示UI脚本.Instance.子技能一启用(this, 角色控制方, 技能图标[6]);
                子技能一可接 = true;
            }
            else if (子技能一可接)
            {
                子技能一可接 = false;
                显示UI脚本.Instance.子技能关闭(this, 角色控制方, 1);
            }
        }

        // Collects the pickup when the base is within 2 units of it on both axes and the character
        // is not being hit. This enters the 捡标砸地 form, notifies the pickup's script and drops the
        // reference.
        if (路标 != null
            && Mathf.Abs(路标.transform.position.y - 底座位置.position.y) <= 2
            && Mathf.Abs(路标.transform.position.x - 底座位置.position.x) <= 2
            && 受击状态 == "无")
        {
            路牌强化特效.SetActive(true);
            特殊形态 = "捡标砸地";
            路标.GetComponent<迪奥特效脚本>().迪奥强化普攻();
            路标 = null;
            播放音效(28, 47);
        }

        // While idle in the pickup form, this replaces the normal move and idle animations every
        // frame.
        if (攻击状态 == "无" && 受击状态 == "无" && 特殊形态 == "捡标砸地")
        {
            if (输入方向.x != 0 || 输入方向.y != 0)
            {
                角色动画.Play("移动（路牌）");
            }
            else
            {
                角色动画.Play("待机（路牌）");
            }
        }
        // Any hit state cancels the pickup form and hides its glow.
        if (受击状态 != "无" && 特殊形态 == "捡标砸地")
        {
            特殊形态 = "暂无";
            路牌强化特效.SetActive(false);
        }
    }

    //迪奥霸体更新
    protected override void 霸体更新()
    {
        base.霸体更新();

        // Reads the name of the first clip playing on layer 0. The three checks below turn that
        // name into a super-armor level.
        string 动画名称 = 角色动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;

        //霸体是否满足（迪奥的不受限制，受击时霸体自动判定也会覆盖，不然判定冲突）
        if (霸体等级 < 3)
        {
            if (动画名称 == "奥义" || 动画名称 == "子技能一1段" || 动画名称 == "秘卷防反" || 动画名称 == "秘卷防反成功" || 动画名称 == "复活" || 动画名称 == "复活成功")
            {
                霸体等级 = 3;
            }
        }


        //霸体是否满足
        if (霸体等级 != 1 && !是否霸体)
        {
            if (动画名称 == "一技能1段" || 动画名称 == "一技能滑普攻" || 动画名称 == "一技能滑普攻命中" || 动画名称 == "一技能防反"
                || 动画名称 == "二技能1段" || 动画名称 == "二技能防反" || 动画名称 == "时停二技能" || 动画名称 == "时停一技能" || 动画名称 == "路牌普攻")
            {
                霸体等级 = 1;
            }
        }

        // Normal-attack clips drop any level of 1 or more to 0, so the combo hits carry no super
        // armor.
        if (霸体等级 >= 1 && !是否霸体)
        {
            if (动画名称 == "普攻1段" || 动画名称 == "普攻2段" || 动画名称 == "时停普攻" || 动画名称 == "普攻3段" || 动画名称 == "普攻4段"
                || 动画名称 == "普攻5段" || 动画名称 == "普攻6段" || 动画名称 == "普攻6段命中")
            {
                霸体等级 = 0;

            }
        }


    }

    //动画事件触发函数
    public override void A动画事件(int 触发帧)
    {
        // Each animation calls this with a frame index authored in the clip. The method first
        // matches the current animation name, then the frame, so a stage's effects depend entirely
        // on which frame indices its clip sends.
        if (当前动画名 == "出场")
        {
            if (触发帧 == 0)
            {
                // The filter is placed at the world origin and does not follow the character.
                生成纯特效(通用特效预制体[5], new Vector2(0f, 0f), new Vector2(1f, 1f), (int)攻击方向.x, "dio滤镜", "不跟随", this);
                播放音效(3);
            }

            if (触发帧 == 1)
            {
                播放音效(29, 24);
            }
        }

        if (当前动画名 == "彩蛋出场")
        {
            if (触发帧 == 0)
            {
                播放音效(70, 23);
            }
        }

        if (当前动画名 == "秘卷防反")
        {
            if (触发帧 == 0)
            {
                // Restores the normal icon set. 使用替身 swapped in the parry icons when it entered
                // this stage.
                显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[3], 技能图标[5]);
            }
            else if (触发帧 == 1)
            {
                播放音效(54);
            }
        }

        if (当前动画名 == "秘卷防反成功")
        {
            if (触发帧 == 2)
            {
                显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[3], 技能图标[5]);
            }

            if (触发帧 == 3)
            {
                播放音效(32, 31);
            }
        }

        if (当前动画名 == "复活")
        {
            if (触发帧 == 0)
            {
                播放音效(19);
                // The revival plays as a dash and jump up at frame 0, a drop at frame 1 and a
                // landing at frame 2.
                水平冲刺(25, -50, 10);
                起跳(10f, 15f, 10f);
                播放音效(3);
            }
            else if (触发帧 == 1)
            {
                起跳(10f, -25f, 10f);
            }
            else if (触发帧 == 2)
            {
                落地();
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成纯特效(通用特效预制体[8], new Vector2(底座位置.position.x - 0 * 攻击方向.x, 底座位置.position.y + 0), new Vector2(4, 4), (int)攻击方向.x, "dio烟雾", "不跟随", this);
                落地();

                // Tests a box 12 units wide on each side and 4 units high on each side around the
                // base. If 二乔 is inside it, the stage switches to 复活成功. Otherwise the clip reaches
                // frame 3 and the character really dies.
                if (二乔.transform.position.x < 底座位置.position.x + 12
                    && 二乔.transform.position.x > 底座位置.position.x - 12
                    && 二乔.transform.position.y < 底座位置.position.y + 4
                    && 二乔.transform.position.y > 底座位置.position.y - 4)
                {
                    攻击转阶段("复活", "复活成功", 0, false);
                }
            }
            else if (触发帧 == 3)
            {
                // Calls the base death directly, skipping this class's override, so the revival
                // count is not checked a second time.
                base.角色死亡();
                return;
            }


        }
        else if (当前动画名 == "复活成功")
        {
            if (触发帧 == 0)
            {
                显示UI脚本.Instance.字幕显示("这就是我的逃跑路线！", 3);
                // Moves the base onto 二乔 before that object's revival effect runs.
                底座位置.position = 二乔.transform.position;

                二乔.GetComponent<迪奥特效脚本>().迪奥复活();
                Camera.main.GetComponent<RadialBlur>().反色(0.3f);
                战斗通用事件.Instance.屏幕抖动("", 3);
                时停(6.5f);
                播放音效(3);
                // Heals 15 percent of max health, truncated. For example, 1000 max health heals
                // 150.
                血量回复((int)(总血量 * 0.15f));
                吸血强化气焰.SetActive(true);

            }
            else if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 2)
            {
                播放音效(17, 42);
            }
        }
        else if (当前动画名 == "路牌普攻")
        {
            if (触发帧 == 0)
            {

                播放音效(61, 62);
                水平冲刺(5, 30, 15);
                生成攻击框(new Vector2(底座位置.transform.position.x + (0f) * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(8, 2),
                    "普攻1段", this, new float[2] { 0f, 8f }, 0.15f, 100, 1, "普攻", "浮空", 1.5f, "空中受击1", "击飞", 3f, "空中受击1", "击飞", 3f, "受击动作", "暂无",
                        0f, "受击动作", "", "水平击退", 1, 1, 20f, 7f, "水平吸附", 5 * 攻击方向.x, 0.12f, 50f,
                        0f, 0f, "单次", 1, 9, "斩击", 1, "暂无", "暂无");

                播放音效(50, 30);
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(底座位置.transform.position.x + 2.5f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(12, 2),
                    "普攻1段", this, new float[2] { 0f, 5.5f }, 0.2f, 300, 1, "普攻", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "受击动作", "暂无",
                        0f, "受击动作", "", "水平击退", 1, 1, 18f, 5f, "暂无", 0f, 0f, 0f,
                        0.2f, 0f, "暂无", 1, 1, "斩击", 1, "闪白", "暂无");

                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (当前动画名 == "时停普攻")
        {
            if (触发帧 == 0)
            {
                // Reused by both branches below. If a 世界 instance already exists, it is
                // pool-destroyed first so only one of them lives, and the new one is placed half a
                // unit short of the enemy along the facing direction.
                Character 最近敌方 = 追踪最近敌方();
                if (世界)
                {
                    世界.GetComponentInChildren<迪奥特效脚本>().对象池销毁();
                    世界 = 生成攻击特效(通用特效预制体[1], new Vector2(最近敌方.底座位置.position.x - 0.5f * 攻击方向.x, 最近敌方.底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "世界搬运", this, this.角色归属, "暂无", 0);
                }
                else
                {
                    世界 = 生成攻击特效(通用特效预制体[1], new Vector2(最近敌方.底座位置.position.x - 0.5f * 攻击方向.x, 最近敌方.底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "世界搬运", this, this.角色归属, "暂无", 0);
                }

                播放音效(56, 67);
            }
        }
        else if (当前动画名 == "普攻1段")
        {
            if (触发帧 == 1)
            {
                播放音效(61, 62);
                水平冲刺(0.1f, 30, 35);
                生成攻击框(new Vector2(底座位置.transform.position.x + 1f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(4.4f, 1.5f),
                        "普攻1段", this, new float[2] { 0f, 4.5f }, 0.15f, 120, 0, "普攻", "击飞", 4f, "空中受击1", "僵直", 0.6f, "地面受击1", "暂无",
                        0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 20f, 7f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "打击", 1, "暂无", "暂无");

                播放音效(6);
            }
        }
        else if (当前动画名 == "普攻2段")
        {
            if (触发帧 == 0)
            {
                水平冲刺(3, 15, 10);
                播放音效(5, 4);
            }
            else if (触发帧 == 1)
            {
                播放音效(61, 62);
                生成攻击框(new Vector2(底座位置.transform.position.x + 0.2f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(6.7f, 1.3f),
                        "普攻3段", this, new float[2] { 0f, 4.3f }, 0.1f, 40, 0, "普攻", "浮空", 3f, "空中受击1", "僵直", 0.8f, "地面受击2", "暂无", 8f,
                        "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 12f, 5f, "水平吸附", 2.2f * 攻击方向.x, 0.1f, 10f, 0.01f, 0f, "两次", 1, 4, "打击", 5, "暂无", "暂无");

            }
            else if (触发帧 == 2)
            {
                播放音效(61, 62);
                水平冲刺(1.5f, 25, 30);
                生成攻击框(new Vector2(底座位置.transform.position.x + 0.2f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(7.2f, 1.5f),
                           "普攻3段", this, new float[2] { 0f, 4.5f }, 0.15f, 60, 0, "普攻", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无",
                               0f, "受击动作", "", "水平击退", 0, 1, 20f, 10f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "两次", 2, 3, "打击", 5, "暂无", "暂无");
            }
        }
        else if (当前动画名 == "普攻3段")
        {
            if (触发帧 == 0)
            {
                水平瞬移(10);
                播放音效(8);
            }
            else if (触发帧 == 1)
            {
                // With no horizontal input the character turns itself around; otherwise it turns
                // to face the input direction.
                if (输入方向.x == 0)
                {
                    自身翻转();
                }
                else
                {
                    角色翻转();
                }
                水平冲刺(7, 50, 30);
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(底座位置.transform.position.x - 0.2f * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(7.5f, 1.5f),
                           "普攻3段", this, new float[2] { 0f, 5f }, 0.1f, 150, 0, "普攻", "击飞", 5.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无",
                               0f, "受击动作", "", "水平击退", 0, 1, 20f, 10f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "两次", 2, 1, "打击", 5, "暂无", "暂无");
            }

        }
        else if (当前动画名 == "普攻4段")
        {
            if (触发帧 == 1)
            {
                播放音效(7);
                Character 最近敌方 = 追踪最近敌方();

                水平冲刺(0.1f, 30, 35);

                // Logs the horizontal gap to the nearest enemy to the console.
                print(Mathf.Abs(最近敌方.底座位置.position.x - 底座位置.position.x));

                // Places the summon on the enemy if the enemy is within 22 by 3 units while in any
                // hit state, or within 5 by 2 units in any state. Otherwise it goes 4 units ahead.
                // For example, an idle enemy 15 units away gets the fallback spot, but a staggered
                // one does not.
                if ((Mathf.Abs(最近敌方.底座位置.position.x - 底座位置.position.x) <= 22
                    && Mathf.Abs(最近敌方.底座位置.position.y - 底座位置.position.y) <= 3
                    && 最近敌方.受击状态 != "无") || (Mathf.Abs(最近敌方.底座位置.position.x - 底座位置.position.x) <= 5
                    && Mathf.Abs(最近敌方.底座位置.position.y - 底座位置.position.y) <= 2))
                {
                    世界 = 生成攻击特效(通用特效预制体[1], new Vector2(最近敌方.底座位置.position.x - 0.5f * 攻击方向.x, 最近敌方.底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "世界2a", this, this.角色归属, "暂无", 0);
                }
                else
                {
                    世界 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 4 * 攻击方向.x, 底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "世界2a", this, this.角色归属, "暂无", 0);
                }
            }
        }
        else if (当前动画名 == "普攻5段")
        {
            if (触发帧 == 0)
            {
                播放音效(25);
                Character 最近敌方 = 追踪最近敌方();
                // Same placement test as 普攻4段, but the fallback spot is 9 units ahead.
                if ((Mathf.Abs(最近敌方.底座位置.position.x - 底座位置.position.x) <= 22
                    && Mathf.Abs(最近敌方.底座位置.position.y - 底座位置.position.y) <= 3
                    && 最近敌方.受击状态 != "无") || (Mathf.Abs(最近敌方.底座位置.position.x - 底座位置.position.x) <= 5
                    && Mathf.Abs(最近敌方.底座位置.position.y - 底座位置.position.y) <= 2))
                {
                    世界 = 生成攻击特效(通用特效预制体[1], new Vector2(最近敌方.底座位置.position.x - 0.5f * 攻击方向.x, 最近敌方.底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "世界5a", this, this.角色归属, "暂无", 0);
                }
                else
                {
                    世界 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 9 * 攻击方向.x, 底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "世界5a", this, this.角色归属, "暂无", 0);
                }
            }
        }
        else if (当前动画名 == "普攻6段")
        {
            if (触发帧 == 0)
            {
                角色翻转();
            }
            else if (触发帧 == 1)
            {
                播放音效(4, 9);
                水平冲刺(5.5f, 50, 15f);
            }
            else if (触发帧 == 2)
            {
                // The grab box carries the tag "dio普攻6段抓取命中检测". When it lands, 抓取回调 switches to
                // 普攻6段命中.
                生成抓取框(new Vector2(底座位置.transform.position.x + (-1f) * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(11f, 2.3f),
                   "普攻", this, new float[2] { 0f, 5.5f }, 0.3f, 180, 2, "普攻", true, "dio普攻抓取", "跟随抓取", 1f, "抓取受击1", 2f, "dio普攻抓取", 攻击方向.x * 1.5f, "暂无",
                           2, 1, 10f, 20f, 0f, 0f, "单次", 1, 11, "打击", 5, "暂无", "暂无", "dio普攻6段抓取命中检测");
            }
        }
        else if (当前动画名 == "普攻6段命中")
        {
            if (触发帧 == 0)
            {
                战斗通用事件.Instance.镜头特写限位(new Vector2(角色位置.position.x + 1f * 攻击方向.x, 角色位置.position.y + 2), 15f, 1f, 0.7f, 30f, 2f, 2f);
            }

            else if (触发帧 == 1)
            {
                播放音效(50);
                Camera.main.GetComponent<RadialBlur>().反色(0.2f);
                战斗通用事件.Instance.镜头特写限位(new Vector2(角色位置.position.x + 1f * 攻击方向.x, 角色位置.position.y + 2), 15f, 0.2f, 1f, 30f, 2f, 2f);
                生成攻击框(new Vector2(底座位置.transform.position.x + (-1.2f) * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(8.2f, 1.8f),
                    "普攻5段", this, new float[2] { 0f, 5f }, 0.2f, 240, 0, "普攻", "击飞", 13, "空中受击2", "击飞", 15, "空中受击2", "击飞", 9.5f, "空中受击1", "击飞",
                    15, "空中受击2", "dio普攻抓取", "水平击退", 0, 1, 5f, 5f, "暂无", 0f, 0f, 0f, 0.3f, 0.2f, "定格", 2, 9, "斩击", 2, "闪红", "暂无");
            }
        }
        else if (当前动画名 == "时停一技能")
        {
            if (触发帧 == 0)
            {
                播放音效(61, 62);
                生成攻击特效(通用特效预制体[6], new Vector2(底座位置.position.x + 1 * 攻击方向.x, 底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "dio飞刀", this, this.角色归属, "暂无", 0);
            }
            else if (触发帧 == 1)
            {
                播放音效(23, 25);

            }
        }
        else if (当前动画名 == "一技能1段")
        {
            if (触发帧 == 0)
            {
                // Opens the hold window. A second skill-one press after this frame marks a long
                // press.
                一技能长按 = true;
            }
            else if (触发帧 == 1)
            {
                播放音效(48);

                // A short press fires the short laser and restarts this stage. A long press fires
                // the long laser and sets a cooldown of 11, replacing the 8 set when the skill
                // began.
                if (一技能是否长按 == false)
                {
                    生成攻击特效(通用特效预制体[4], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "dio激光眼短按", this, this.角色归属, "暂无", 0);
                    攻击转阶段("一技能1段", "一技能1段", 60, false);
                }
                else
                {
                    技能冷却("一技能", 11);
                    生成攻击特效(通用特效预制体[4], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "dio激光眼长按", this, this.角色归属, "暂无", 0);
                }

                // From here on, a normal attack during this stage chains to 普攻4段 instead of the
                // slide attack.
                一技能普攻接平a = true;
            }
        }
        else if (当前动画名 == "一技能防反")
        {
            if (触发帧 == 0)
            {
                生成攻击特效(通用特效预制体[14], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y + 0), new Vector2(1, 1), -1, "飞刀_黑白化", this, this.角色归属, "暂无", 0);

            }
            else if (触发帧 == 1)
            {
                播放音效(55, 64);

            }

        }
        else if (当前动画名 == "一技能滑普攻")
        {
            if (触发帧 == 1)
            {
                水平冲刺(12, 65, 35);

                // The grab tag "dio抓取命中检测" makes 抓取回调 switch to 一技能滑普攻命中 and dash on.
                生成抓取框(new Vector2(底座位置.transform.position.x + (-1f) * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(11f, 2.3f),
                   "一技能", this, new float[2] { 0f, 5f }, 0.27f, 200, 2, "一技能", true, "dio一技能抓取", "跟随抓取", 1f, "空中受击1", 2f, "dio一技能抓取", 攻击方向.x * 2f, "暂无",
                           2, 1, 10f, 20f, 0f, 0f, "单次", 1, 13, "打击", 5, "暂无", "暂无", "dio抓取命中检测");
                播放音效(9, 8);
                生成纯特效(通用特效预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1.2f, 1.2f), (int)攻击方向.x, "冲刺烟雾1", "不跟随", this);

            }

        }
        else if (当前动画名 == "一技能滑普攻命中")
        {
            if (触发帧 == 1)
            {
                // The tag "dio抓取回血检测" routes the hit to 命中回调, which heals.
                生成抓取框(new Vector2(底座位置.transform.position.x + (-1f) * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(7.5f, 3f),
                  "一技能", this, new float[2] { 0f, 5f }, 0.2f, 150, 2, "一技能", true, "dio一技能抓取", "固定抓取", 0f, "抓取受击1", 2f, "dio一技能抓取", 攻击方向.x * 3.5f, "暂无",
                          2, 1, 10f, 20f, 0f, 0f, "单次", 1, 12, "打击", 5, "暂无", "dio抓取回血检测", "暂无");



            }
            else if (触发帧 == 2)
            {
                播放音效(57);
                战斗通用事件.Instance.镜头特写限位(new Vector2(角色位置.position.x + 1f * 攻击方向.x, 角色位置.position.y + 2), 15f, 1f, 0.7f, 30f, 2f, 2f);
                生成攻击特效(通用特效预制体[3], new Vector2(底座位置.position.x + 3.2f * 攻击方向.x, 底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "dio冰块特效", this, this.角色归属, "暂无", 0);
            }
            else if (触发帧 == 3)
            {
                播放音效(24, 30);
            }

        }
        else if (当前动画名 == "二技能1段")
        {
            if (触发帧 == 0)
            {
                // With no existing 世界, the new one spawns 2 units ahead with an offset of 3.
                // Otherwise it spawns where the old one stands, takes the horizontal gap as its
                // offset, and replaces the old one after it is pool-destroyed. For example, base x
                // 0 and old x 7 give an offset of 7.
                格挡(1.6f, 3, 1);
                if (世界 == null)
                {
                    世界 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "世界木大", this, this.角色归属, "暂无", 0);
                    世界.GetComponentInChildren<迪奥特效脚本>().偏移.x = 3;
                }
                else
                {
                    GameObject 世界2 = 生成攻击特效(通用特效预制体[1], new Vector2(世界.transform.position.x + 0 * 攻击方向.x, 世界.transform.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "世界木大", this, this.角色归属, "暂无", 0);
                    世界2.GetComponentInChildren<迪奥特效脚本>().偏移.x = Mathf.Abs(底座位置.position.x - 世界.transform.position.x);
                    世界.GetComponentInChildren<迪奥特效脚本>().对象池销毁();
                    世界 = 世界2;
                }
            }
            else if (触发帧 == 1)
            {
                // Slows movement to 40 percent of 移动速度 during the stage.
                变速启动(移动速度 * 0.4f);
                播放音效(69);
            }
            else if (触发帧 == 2)
            {
                播放音效(46);
            }
        }
        else if (当前动画名 == "时停二技能")
        {
            if (触发帧 == 0)
            {
                格挡(3.2f, 6, 1);
            }
            else if (触发帧 == 1)
            {
                播放音效(69);
                生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "世界时停木大", this, this.角色归属, "暂无", 0);
            }
            else if (触发帧 == 2)
            {
                播放音效(46);
            }
        }
        else if (当前动画名 == "二技能防反")
        {
            if (触发帧 == 0)
            {
                播放音效(56, 50);

            }
        }
        else if (当前动画名 == "奥义")
        {
            if (触发帧 == 0)
            {
                播放音效(63);
                // Starts its own 2.2-second time stop only if a sub-skill time stop is not already
                // running.
                if (是否启动时停 == false)
                {
                    时停(2.2f);
                }
                战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x + 0f * 攻击方向.x, 角色位置.position.y + 4), 50, 1.8f, 0.8f, 50);
                播放音效(40);
            }
            else if (触发帧 == 1)
            {
                播放音效(26);
                起跳(50, 60, 60);

            }
            else if (触发帧 == 111)
            {
                变速启动(移动速度 * 1.1f);
            }
            else if (触发帧 == 2)
            {
                时停(0.6f);

                生成纯特效(通用特效预制体[11], new Vector2(底座位置.position.x, 底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "dio大招滤镜", "不跟随", this);

                生成攻击特效(通用特效预制体[10], new Vector2(底座位置.position.x, 底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "压路机", this, this.角色归属, "暂无", 0);

                起跳(100, -100, -50);
                变速解除();
            }
            else if (触发帧 == 3)
            {
                播放音效(58);
                播放音效(68);

                滞空(6);
                Camera.main.GetComponent<RadialBlur>().径向模糊(4f, 0.2f);
                战斗通用事件.Instance.屏幕抖动("", 3);
                // Cleared before the grab so only a hit from this 奥义 can set it through 抓取回调
                // before frame 5 reads it.
                抓取承太郎 = false;
                生成抓取框(new Vector2(底座位置.transform.position.x + (-0f) * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(16f, 3f),
                   "奥义", this, new float[2] { 0f, 13 }, 0.2f, 400, 2, "奥义", true, "dio压路机抓取", "跟随抓取", -6f, "躺地", 6f, "dio压路机抓取", 攻击方向.x * 1.5f, "暂无",
                           2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 10, "打击", 5, "暂无", "暂无", "逮捕承太郎抓取命中");

            }
            else if (触发帧 == 4)
            {
                播放音效(69);

                战斗通用事件.Instance.镜头特写不限位(new Vector2(底座位置.position.x + (0f) * 攻击方向.x, 底座位置.position.y + 6), 20f, 0.5f, 0.7f, 5);

            }
            else if (触发帧 == 5)
            {
                // Fist and text effects are scattered by random offsets around a point 5 to 6
                // units above the base.
                生成纯特效(通用特效预制体[12], new Vector2(底座位置.position.x + Random.Range(-2f, 2f), 底座位置.position.y + 6 + Random.Range(-1f, 1f)), new Vector2(1, 1), (int)攻击方向.x, "dio拳", "不跟随", this);
                生成纯特效(通用特效预制体[13], new Vector2(底座位置.position.x + Random.Range(-2f, 2f), 底座位置.position.y + 5 + Random.Range(-1f, 1f)), new Vector2(1, 1), (int)攻击方向.x, "dio木大字幕", "不跟随", this);

                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(底座位置.position.x + (0f) * 攻击方向.x, 底座位置.position.y + 6), 25f, 2f, 0.8f, 25);
                生成抓取框(new Vector2(底座位置.transform.position.x + (-0f) * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(20f, 5f),
                    "奥义", this, new float[2] { 0f, 13 }, 0.2f, 400, 2, "奥义", true, "dio压路机抓取", "固定抓取", 0.1f, "空中受击1", 6, "dio压路机抓取", 攻击方向.x * 1.5f, "暂无",
                            2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 11, "打击", 5, "暂无", "暂无", "暂无");
                if (抓取承太郎 == true)
                {
                    抓取承太郎 = false;
                    生成纯特效(通用特效预制体[17], new Vector2(底座位置.position.x + (0f) * 攻击方向.x, 底座位置.position.y - 1.5f), new Vector2(1, 1), (int)攻击方向.x, "承太郎向上白金拳", "不跟随", this);
                }
            }
            else if (触发帧 == 6)
            {
                生成纯特效(通用特效预制体[16], new Vector2(底座位置.position.x + Random.Range(-3f, 3f), 底座位置.position.y + 6 + Random.Range(-1f, 1f)), new Vector2(1, 1), (int)攻击方向.x, "垂直气浪", "不跟随", this);

                生成纯特效(通用特效预制体[12], new Vector2(底座位置.position.x + Random.Range(-2f, 2f), 底座位置.position.y + 6 + Random.Range(-1f, 1f)), new Vector2(1, 1), (int)攻击方向.x, "dio拳", "不跟随", this);
                生成纯特效(通用特效预制体[12], new Vector2(底座位置.position.x + Random.Range(-2f, 2f), 底座位置.position.y + 6 + Random.Range(-1f, 1f)), new Vector2(1, 1), (int)攻击方向.x, "dio拳", "不跟随", this);
                生成纯特效(通用特效预制体[13], new Vector2(底座位置.position.x + Random.Range(-5f, 5f), 底座位置.position.y + 5 + Random.Range(-1f, 1f)), new Vector2(1, 1), (int)攻击方向.x, "dio木大字幕", "不跟随", this);
                生成纯特效(通用特效预制体[12], new Vector2(底座位置.position.x + Random.Range(-3f, 3f), 底座位置.position.y + 6 + Random.Range(-1f, 1f)), new Vector2(1, 1), (int)攻击方向.x, "dio拳", "不跟随", this);
                生成纯特效(通用特效预制体[13], new Vector2(底座位置.position.x + Random.Range(-4f, 4f), 底座位置.position.y + 5 + Random.Range(-1f, 1f)), new Vector2(1, 1), (int)攻击方向.x, "dio木大字幕", "不跟随", this);

                战斗通用事件.Instance.镜头特写不限位(new Vector2(底座位置.position.x + (0f) * 攻击方向.x, 底座位置.position.y + 6), 5f, 0.5f, 0.7f, 3);
                Camera.main.GetComponent<RadialBlur>().径向模糊(0.5f, 0.5f);
                
                战斗通用事件.Instance.屏幕抖动("", 3);
                生成抓取框(new Vector2(底座位置.transform.position.x + (-0f) * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(20f, 5f),
                    "奥义", this, new float[2] { 0f, 13 }, 0.2f, 70, 2, "奥义", true, "dio压路机抓取", "固定抓取", 0.1f, "空中受击1", 6, "dio压路机抓取", 攻击方向.x * 1.5f, "暂无",
                            2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 14, "打击", 5, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 7)
            {
                播放音效(16);
                生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x - 3 * 攻击方向.x, 底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "世界压路机", this, this.角色归属, "暂无", 0);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(底座位置.position.x + (0f) * 攻击方向.x, 底座位置.position.y + 7), 10f, 0.5f, 0.5f, 15);

            }
            else if (触发帧 == 8)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(底座位置.position.x + (0f) * 攻击方向.x, 底座位置.position.y + 6), 20f, 0.5f, 0.9f, 20);
                Camera.main.GetComponent<RadialBlur>().径向模糊(2f, 0.5f);
                战斗通用事件.Instance.屏幕抖动("", 3);
                生成抓取框(new Vector2(底座位置.transform.position.x + (-0f) * 攻击方向.x, 底座位置.transform.position.y), "跟随底座", new Vector2(20f, 5f),
                    "奥义", this, new float[2] { 0f, 13 }, 0.2f, 300, 2, "奥义", true, "dio压路机抓取", "固定抓取", 0.1f, "空中受击1", 6, "dio压路机抓取", 攻击方向.x * 1.5f, "暂无",
                            2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 14, "打击", 5, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 9)
            {
                水平冲刺(7, -35, 8);
                起跳(9, 25, 15);
            }
            else if (触发帧 == 10)
            {
                起跳(50, -25, -15);
            }
            else if (触发帧 == 11)
            {
                播放音效(38, 33);
            }
            else if (触发帧 == 12)
            {
                播放音效(46);
            }
            else if (触发帧 == 13)
            {
                播放音效(22, 66);
            }

        }
        else if (当前动画名 == "子技能一1段")
        {
            if (触发帧 == 0)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                // The coroutine clears 是否启动时停 after the same time that 时停 is given: 6 seconds if
                // 是否吸血 is true, otherwise 4.
                if (是否吸血 == true)
                {
                    播放音效(21, 20, 2, 53);
                    StartCoroutine(时停结束(6));
                    时停(6);
                }
                else
                {
                    播放音效(21, 20, 2, 53);
                    StartCoroutine(时停结束(4));
                    时停(4);
                }
                是否启动时停 = true;
                生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x - 2 * 攻击方向.x, 底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "世界时停", this, this.角色归属, "暂无", 0);
                播放音效(0);
            }
            else if (触发帧 == 1)
            {
                播放音效(1);
                if (是否吸血 == true)
                {
                    // This effect's facing is fixed at 1, unlike most spawns, which use 攻击方向.x.
                    生成攻击特效(通用特效预制体[0], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y + 1.5f), new Vector2(1, 1), 1, "时停强化", this, this.角色归属, "暂无", 0);
                }
                else
                {
                    生成攻击特效(通用特效预制体[0], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y + 1.5f), new Vector2(1, 1), 1, "时停", this, this.角色归属, "暂无", 0);
                }


            }
        }
    }
    #region 角色技能

    public override void 使用普攻()
    {
        // Outside time stop this handles the ground combo. The branch further down handles the
        // time-stop set.
        if (受击状态 == "无" && 是否启动时停 == false)
        {
            // Parry counter: with the stance active and the attack window open, it stops time
            // briefly, grants invincibility and moves away. It teleports in the input direction if
            // there is one, otherwise 6 units with 水平瞬移(-6). Because 攻击状态 becomes 秘卷防反成功 and 普攻可接
            // turns false, none of the combo branches below match on this call.
            if (攻击状态 == "秘卷防反" && 普攻可接 && 是否启动时停 == false)
            {
                普攻可接 = false;

                生成纯特效(通用特效预制体[5], new Vector2(0f, 0f), new Vector2(1f, 1f), (int)攻击方向.x, "dio滤镜", "不跟随", this);
                时停(0.5f);

                战斗通用事件.Instance.屏幕抖动("", 1);
                定时无敌(1);
                Camera.main.GetComponent<RadialBlur>().黑白化(0.3f);

                播放音效(3);
                角色翻转();
                if (输入方向 != Vector2.zero)
                {
                    四面瞬移(0f, 9f, 2f);
                }
                else
                {
                    水平瞬移(-6);
                }

                攻击状态 = "秘卷防反成功";
                攻击转阶段("秘卷防反成功", "秘卷防反成功", 15);
                显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[3], 技能图标[5]);
            }


            // Combo order: 普攻1段 goes to 2段, and 2段 (or the pickup, slide or flagged skill-one
            // stages) jumps straight to 4段. 3段 goes to 4段, 4段 to 5段 and 5段 to 6段. Each step needs
            // 普攻可接, except the first.
            if (攻击状态 == "无" && 特殊形态 != "捡标砸地")
            {
                普攻可接 = false;
                攻击转阶段("普攻1段", "普攻1段", 0);
            }
            else if (攻击状态 == "无" && 特殊形态 == "捡标砸地")
            {
                特殊形态 = "暂无";
                普攻可接 = false;
                攻击转阶段("路牌普攻", "路牌普攻", 0);
                路牌强化特效.SetActive(false);
            }
            else if (攻击状态 == "普攻1段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻2段", "普攻2段", 0);
                落地();
                定时无敌(0.2f);
            }
            else if (攻击状态 == "普攻2段" || 攻击状态 == "路牌普攻" || 攻击状态 == "一技能滑普攻命中" || 攻击状态 == "一技能滑普攻" || (攻击状态 == "一技能1段" && 一技能普攻接平a))
            {
                if (普攻可接)
                {
                    普攻可接 = false;
                    攻击转阶段("普攻4段", "普攻4段", 0);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    定时无敌(0.2f);
                    水平瞬移(-6);

                    Camera.main.GetComponent<RadialBlur>().黑白化(0.3f);

                    播放音效(3);
                }
            }
            else if (攻击状态 == "普攻3段" && 普攻可接)
            {
                普攻可接 = false;

                攻击转阶段("普攻4段", "普攻4段", 0);
                定时无敌(0.2f);
                if (输入方向.x == 0)
                {
                    自身翻转();
                }
                else
                {
                    角色翻转();
                }
                水平瞬移(2);
                Camera.main.GetComponent<RadialBlur>().黑白化(0.3f);

                播放音效(3);
            }
            else if (攻击状态 == "普攻4段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻5段", "普攻5段", 0);
            }
            else if (攻击状态 == "普攻5段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻6段", "普攻6段", 0);
                战斗通用事件.Instance.屏幕抖动("", 1);
                定时无敌(0.2f);
                水平瞬移(10);

                Camera.main.GetComponent<RadialBlur>().黑白化(0.3f);

                播放音效(3);
            }
            else if (攻击状态 == "一技能1段" && 普攻可接)
            {
                普攻可接 = false;
                定时无敌(0.25f);
                攻击转阶段("一技能滑普攻", "一技能滑普攻", 0);
                技能冷却("一技能", 11);

            }
            else if (攻击状态 == "奥义" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("奥义", "奥义", 195, false);

            }

        }
        else if (受击状态 == "无" && 是否启动时停)
        {
            // During time stop an idle press uses a held pickup first, otherwise 时停普攻. 时停普攻 can
            // then repeat itself each time the window opens.
            if (攻击状态 == "无" && 特殊形态 == "捡标砸地")
            {
                特殊形态 = "暂无";
                普攻可接 = false;
                攻击转阶段("路牌普攻", "路牌普攻", 0);
                路牌强化特效.SetActive(false);
            }
            else if (攻击状态 == "无")
            {
                普攻可接 = false;
                攻击转阶段("时停普攻", "时停普攻", 0);
            }
            else if (攻击状态 == "时停普攻" && 普攻可接)
            {
                普攻可接 = false;

                攻击转阶段("时停普攻", "时停普攻", 10, false);

            }
            else if (攻击状态 == "无" && 特殊形态 == "捡标砸地")
            {
                特殊形态 = "暂无";
                普攻可接 = false;
                攻击转阶段("路牌普攻", "路牌普攻", 0);

                特殊形态 = "暂无";
                路牌强化特效.SetActive(false);
            }
            else if (攻击状态 == "奥义" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("奥义", "奥义", 195, false);

            }
        }

    }

    public override void 使用一技能()
    {
        // Parry follow-up. It needs the 秘卷防反成功 state, an open skill window and a cooldown of 0.1
        // or less. It faces the same way as the nearest enemy and lands 4 units behind it: an
        // enemy at x 20 facing right (1) puts this character at x 16. The 10-second cooldown it
        // sets stops the normal start below from also firing on the same call.
        if (受击状态 == "无" && 攻击状态 == "秘卷防反成功" && 一技能可接 && 一技能冷却计时 <= 0.1f && 是否启动时停 == false)
        {
            定时无敌(2.6f);
            时停(1, 1);
            显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[3], 技能图标[5]);
            一技能普攻接平a = false;
            一技能是否长按 = false;
            一技能长按 = false;

            技能冷却("一技能", 10);
            攻击转阶段("一技能防反", "一技能防反", 0);
            Character 最近敌方 = 追踪最近敌方();
            if (最近敌方 != null)
            {
                if (最近敌方.攻击方向.x == 1)
                {
                    攻击方向.x = 1;
                    角色位置.rotation = Quaternion.identity;
                }
                else if (最近敌方.攻击方向.x == -1)
                {
                    攻击方向.x = -1;
                    // This quaternion is a half turn about Y, the same facing as a 180-degree Y
                    // rotation.
                    角色位置.rotation = new Quaternion(0, 180, 0, 0);
                }
                底座位置.position = new Vector3(最近敌方.底座位置.position.x - 4f * 攻击方向.x, 最近敌方.底座位置.position.y, 0);
            }
            生成攻击特效(通用特效预制体[6], new Vector2(最近敌方.底座位置.position.x + 0 * 攻击方向.x, 最近敌方.底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "dio防反飞刀", this, this.角色归属, "暂无", 0);
            战斗通用事件.Instance.镜头特写不限位(new Vector2(最近敌方.底座位置.position.x, 最近敌方.底座位置.position.y + 4), 100f, 1.5f, 0.95f, 100f);
        }

        if (受击状态 == "无")
        {

            // Normal start: cooldown 8 and stage 一技能1段. The return keeps the hold check below from
            // marking this same press as a long press.
            if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能冷却计时 <= 0 && 是否启动时停 == false)
                {
                    一技能普攻接平a = false;
                    一技能是否长按 = false;
                    一技能长按 = false;
                    技能冷却("一技能", 8);
                    攻击转阶段("一技能1段", "一技能1段", 0);
                    return;
                }
            }
        }

        // A second press inside an open hold window turns the current cast into the long laser at
        // frame 1.
        if (受击状态 == "无" && 攻击状态 == "一技能1段" && 一技能长按)
        {
            一技能是否长按 = true;

        }
        else if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 一技能可接)
            {
                // The time-stop variant allows a cooldown of up to 0.1, while the normal start
                // needs exactly 0 or less.
                if (一技能冷却计时 <= 0.1f && 是否启动时停 == true)
                {
                    一技能普攻接平a = false;
                    一技能是否长按 = false;
                    一技能长按 = false;

                    技能冷却("一技能", 10);

                    攻击转阶段("时停一技能", "时停一技能", 0);
                }
            }
        }

    }

    public override void 使用二技能()
    {
        // Same counter pattern as skill one, with shorter invincibility and time stop. The 世界穿胸
        // summon spawns 2 units ahead after the reposition. The 10-second cooldown keeps the block
        // below from also starting 二技能1段.
        if (受击状态 == "无" && 攻击状态 == "秘卷防反成功" && 二技能可接 && 二技能冷却计时 <= 0.1f && 是否启动时停 == false)
        {
            定时无敌(1);
            时停(0.5f, 0.5f);
            显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[3], 技能图标[5]);

            技能冷却("二技能", 10);
            攻击转阶段("二技能防反", "二技能防反", 0);
            Character 最近敌方 = 追踪最近敌方();
            if (最近敌方 != null)
            {
                if (最近敌方.攻击方向.x == 1)
                {
                    攻击方向.x = 1;
                    角色位置.rotation = Quaternion.identity;
                }
                else if (最近敌方.攻击方向.x == -1)
                {
                    攻击方向.x = -1;
                    角色位置.rotation = new Quaternion(0, 180, 0, 0);
                }
                底座位置.position = new Vector3(最近敌方.底座位置.position.x - 4f * 攻击方向.x, 最近敌方.底座位置.position.y, 0);
            }
            战斗通用事件.Instance.镜头特写不限位(new Vector2(最近敌方.底座位置.position.x, 最近敌方.底座位置.position.y + 3), 100, 1.5f, 0.8f, 100);
            世界 = 生成攻击特效(通用特效预制体[1], new Vector2(底座位置.position.x + 2 * 攻击方向.x, 底座位置.position.y + 0), new Vector2(1, 1), (int)攻击方向.x, "世界穿胸", this, this.角色归属, "暂无", 0);
        }

        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能冷却计时 <= 0 && 是否启动时停 == false)
                {
                    技能冷却("二技能", 10);
                    攻击转阶段("二技能1段", "二技能1段", 0);
                }
                else
                {
                    // This branch is reached when the cooldown has not expired or time stop is
                    // active. Only the second case with a cooldown of 0.1 or less starts 时停二技能.
                    if (二技能冷却计时 <= 0.1f && 是否启动时停 == true)
                    {
                        技能冷却("二技能", 10);
                        攻击转阶段("时停二技能", "时停二技能", 0);
                    }
                }
            }
        }

    }

    public override void 受击事件()
    {
        // Taking a hit while in the parry stance counters automatically. It does the same escape
        // as the manual counter, but with a longer time stop and invincibility.
        if (攻击状态 == "秘卷防反")
        {
            生成纯特效(通用特效预制体[5], new Vector2(0f, 0f), new Vector2(1f, 1f), (int)攻击方向.x, "dio滤镜", "不跟随", this);
            时停(1);

            战斗通用事件.Instance.屏幕抖动("", 1);
            定时无敌(1.5f);

            if (输入方向 != Vector2.zero)
            {
                四面瞬移(0f, 9f, 2f);
            }
            else
            {
                水平瞬移(-6);
            }
            Camera.main.GetComponent<RadialBlur>().黑白化(0.3f);

            播放音效(3);
            攻击状态 = "秘卷防反成功";
            攻击转阶段("秘卷防反成功", "秘卷防反成功", 0);
        }

    }

    //奥义
    public override void 使用奥义()
    {

        base.使用奥义();
    }

    //替身
    public override void 使用替身()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 秘卷通灵可接)
            {
                // Entering the parry stance costs 50 energy, swaps in the parry icons, sets super
                // armor to level 3 and grounds the character. The return stops the stand-call
                // branch below from also running.
                if (当前能量 >= 50 && 是否启动时停 == false)
                {
                    当前能量 -= 50;
                    子技能二可接 = false;
                    播放音效(28, 45);

                    显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[2], 技能图标[4], 技能图标[5]);
                    攻击转阶段("秘卷防反", "秘卷防反", 0);
                    霸体等级 = 3;
                    落地();

                    return;
                }
            }
        }

        // The inherited 替身 call runs only while in a hit state other than grab or death, outside
        // 是否时停, with at least one ultimate point and no stand cooldown left.
        if (受击状态 != "抓取" && 受击状态 != "无" && 受击状态 != "死亡" && 是否时停 == false && 当前奥义点数 >= 1 && 替身冷却计时 <= 0)
        {
            替身();
            播放音效(3);
        }


    }

    public override void 使用秘卷()
    {
        base.使用秘卷();
    }

    public override void 使用通灵()
    {

        base.使用通灵();
    }

    public override void 角色死亡()
    {
        // With revivals left and not already dead, death is replaced by the revival stage. For
        // example, with a count of 1 the first death revives at 1 HP and the count becomes 0, so
        // the next death goes to the base class.
        if (dio复活次数 < 1)
        {
            base.角色死亡();
        }
        else
        {
            if (!是否死亡)
            {

                // Revival turns on the faster meter and the longer time stop, and nothing in this
                // class turns it back off except Start.
                是否吸血 = true;
                无敌层数 = 1;
                是否无敌 = true;
                替身无敌计时 = 1.5f;
                当前血量 = 1;
                dio复活次数 -= 1;
                显示UI脚本.Instance.状态UI更新();
                print("复活");
                是否吸附 = false;
                是否冲刺 = false;
                攻击状态 = "复活";
                // Both states are set to 复活 while the animation starts, then 受击状态 is reset to 无 at
                // the end so the character can act again once the stage allows it.
                受击状态 = "复活";
                角色动画.Play("复活");
                角色位置.position = 底座位置.position;
                普攻可接 = false;
                移动可接 = false;
                一技能可接 = false;
                二技能可接 = false;
                奥义可接 = false;
                秘卷通灵可接 = false;
                // Drops the sprite to half alpha and keeps its color.
                角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 0.5f);

                受击状态 = "无";
            }
        }
    }

    public override void 使用子技能一()
    {
        if (受击状态 == "无")
        {
            if (秘卷通灵可接 || 攻击状态 == "无")
            {
                // Spends the full 100 energy. Update then sees energy below 100 and clears 子技能一可接
                // on its own.
                if ((子技能一可接 && 当前能量 >= 100) == true)
                {
                    当前能量 -= 100;
                    定时无敌(2f);
                    子技能一可接 = false;
                    攻击转阶段("子技能一1段", "子技能一1段", 0);
                    显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[1], 技能图标[4], 技能图标[5]);
                    显示UI脚本.Instance.子技能关闭(this, 角色归属, 1);
                }
            }

        }
    }

    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "dio抓取回血检测")
        {
            // Heals 1 percent of max health, truncated, plus 1, so a heal always gives at least 1
            // point. For example, 1000 max health heals 11 and 50 heals 1.
            血量回复((int)(总血量 * 0.01f) + 1);

        }
    }


    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "dio抓取命中检测")
        {
            // The slide attack's grab landed, so the stage moves to the hit follow-up and dashes
            // forward.
            攻击转阶段("一技能滑普攻命中", "一技能滑普攻命中", 0, false);

            水平冲刺(4, 50, 35);

        }
        else if (回调效果 == "dio普攻6段抓取命中检测")
        {
            攻击转阶段("普攻6段命中", "普攻6段命中", 0, false);
        }
        else if (回调效果 == "逮捕承太郎抓取命中" && 命中目标.transform.parent.name == "承太郎(Clone)")
        {
            抓取承太郎 = true;
        }

    }
    IEnumerator 时停结束(float time)
    {
        // After the wait, it restores the normal icons and ends time-stop mode.
        yield return new WaitForSeconds(time);
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[3], 技能图标[5]);
        是否启动时停 = false;
    }



    IEnumerator 路标生成()
    {
        // The int overload of Random.Range excludes its maximum, so the wait is a whole number of
        // seconds from 16 to 21.
        yield return new WaitForSeconds(Random.Range(16, 22));
        // A pickup that is still uncollected gets its effect call before the reference is
        // overwritten by the new spawn.
        if (路标 != null)
        {
            路标.GetComponent<迪奥特效脚本>().迪奥强化普攻();
        }
        // Spawns at a random point inside the map's x and y edge ranges.
        路标 = 生成攻击特效(通用特效预制体[7], new Vector2(Random.Range(战斗通用事件.Instance.地图x轴边缘[0], 战斗通用事件.Instance.地图x轴边缘[1]), Random.Range(战斗通用事件.Instance.地图y轴边缘[0], 战斗通用事件.Instance.地图y轴边缘[1])), new Vector2(1, 1), (int)攻击方向.x, "dio 路标", this, this.角色归属, "暂无", 0);

        StartCoroutine(路标生成());
    }
    public void 木大生成字幕()
    {
        // Spawns two text effects at random offsets around the base. The horizontal offsets are
        // mirrored by the facing direction.
        生成纯特效(通用特效预制体[13], new Vector2(底座位置.position.x + Random.Range(-3f, 5f) * 攻击方向.x, 底座位置.position.y + Random.Range(2f, 5f)), new Vector2(1, 1), (int)攻击方向.x, "dio木大字幕", "不跟随", this);
        生成纯特效(通用特效预制体[13], new Vector2(底座位置.position.x + Random.Range(-5f, 3f) * 攻击方向.x, 底座位置.position.y + Random.Range(1f, 3f)), new Vector2(1, 1), (int)攻击方向.x, "dio木大字幕", "不跟随", this);
    }

    public override void 冷却重置()
    {
        base.冷却重置();
        // After the base reset, energy is raised to at least 99. That is one short of the
        // time-stop threshold, or about 0.3 seconds of filling at 3.3 per second. Higher values
        // are left alone.
        if (当前能量 < 99)
        {
            当前能量 = 99;
        }
    }
    #endregion

    public override void 困难人机自定义(人机控制脚本 人机)
    {
        // AI hook that presses this character's own inputs depending on the AI state. Every input
        // method still checks its own gates, so a press can do nothing.
        if (人机.人机状态 == "攻击")
        {
            if (攻击状态 == "奥义")
            {
                使用普攻();
            }

            // Sub-skill one is pressed only when the target is not invincible, and this branch
            // also requires the skill-two cooldown to be ready.
            if (当前能量 >= 100 && 人机.锁定目标.是否无敌 == false && 二技能冷却计时 <= 0)
            {
                使用子技能一();
            }
            if (二技能冷却计时 <= 0 && 人机.水平距离判断() <= 25 && 人机.竖直距离判断() <= 2.5f)
            {
                使用二技能();
            }
            if (攻击状态 == "一技能1段")
            {
                使用普攻();
            }
        }

        else if (人机.人机状态 == "追击")
        {
            if (攻击状态 == "奥义" && 人机.水平距离判断() <= 12 && 人机.竖直距离判断() <= 2)
            {
                使用普攻();
            }
            // The skill-two range is 13 outside time stop and 9 during it.
            if (二技能冷却计时 <= 0 && 人机.水平距离判断() <= 13 && 人机.竖直距离判断() <= 2 && 是否启动时停 == false)
            {
                使用二技能();
            }
            if (二技能冷却计时 <= 0 && 人机.水平距离判断() <= 9 && 人机.竖直距离判断() <= 2 && 是否启动时停 == true)
            {
                使用二技能();
            }
            if (一技能冷却计时 <= 0 && 人机.水平距离判断() <= 17 && 人机.竖直距离判断() <= 1.2f)
            {
                使用一技能();
            }

            if (攻击状态 == "普攻2段" || 攻击状态 == "普攻3段" || 攻击状态 == "普攻4段"
                || 攻击状态 == "一技能1段" || (攻击状态 == "二技能1段" && 人机.锁定目标.受击状态 != "无"))
            {
                if (人机.水平距离判断() <= 18 && 人机.竖直距离判断() <= 1.5f)
                {
                    使用普攻();
                }
            }
            if (攻击状态 == "二技能1段")
            {
                if (人机.水平距离判断() <= 16 && 人机.竖直距离判断() <= 1.5f)
                {
                    使用普攻();
                }
            }

            if (当前能量 >= 100 && 人机.锁定目标.是否无敌 == false)
            {
                使用子技能一();
            }
            // During time stop with both cooldowns running, the AI keeps pressing normal attack to
            // drive the 时停普攻 repeats.
            if (是否启动时停 && 一技能冷却计时 > 0 && 二技能冷却计时 > 0)
            {
                使用普攻();
            }
            // After a successful parry it follows up with skill one if ready, otherwise skill two.
            if (攻击状态 == "秘卷防反成功")
            {
                if (一技能冷却计时 <= 0)
                {
                    使用一技能();
                }
                else if (二技能冷却计时 <= 0)
                {
                    使用二技能();
                }
            }
        }
        else if (人机.人机状态 == "走位")
        {
            // Entering the parry stance at 60 or more energy leaves at least 10 after the cost of
            // 50.
            if (当前能量 >= 60)
            {
                使用替身();
            }
            if (一技能冷却计时 <= 0 && 人机.水平距离判断() <= 6 && 人机.竖直距离判断() <= 2)
            {
                // Skill one is used at close range only when the target is mid-attack (not 无 or
                // 替身) or the AI is dodging.
                if ((人机.锁定目标.攻击状态 != "无" && 人机.锁定目标.攻击状态 != "替身") || 人机.是否躲避通灵)
                {
                    使用一技能();
                }
            }
            if (攻击状态 == "一技能1段" && 人机.水平距离判断() <= 6 && 人机.竖直距离判断() <= 2)
            {
                使用普攻();
            }
            if (攻击状态 == "秘卷防反成功")
            {
                if (一技能冷却计时 <= 0)
                {
                    使用一技能();
                }
                else if (二技能冷却计时 <= 0)
                {
                    使用二技能();
                }
            }
        }
    }

}
