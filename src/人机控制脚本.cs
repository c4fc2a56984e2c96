/*
 * Drives a Character as a computer opponent. Each frame, while the AI is enabled and the character
 * is not disengaged, it finds or keeps a target, derives an in-range flag and a wants-to-attack
 * flag, and folds them into a mode string. From that mode it then steers and fires abilities.
 * Target choice takes the nearest opposing-side Character by horizontal distance within 50 units,
 * and the target is dropped past 50 or once it disengages. Difficulty picks a separate rule set in
 * every step. All output goes through the bound Character's 输入方向 vector and its ability methods,
 * and each step reads fields written by the steps before it in the same frame.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class 人机控制脚本 : MonoBehaviour
{
    /// <summary>
    /// Master switch: Update does nothing unless this is true and the bound character's 是否脱战 is
    /// false.
    /// </summary>
    public bool 是否启用人机;
    public E_人机难度 人机难度 = E_人机难度.简单;
    /// <summary>
    /// Rewritten every frame by 更新人机状态 to "攻击", "追击", "走位" or "挨打". Move and 人机攻击 branch on these
    /// exact literals, so any new mode must use matching text in all three methods.
    /// </summary>
    public string 人机状态 = "待机";
    /// <summary>
    /// Written by 更新攻击状态 according to difficulty. True means the AI wants to engage; false sends it
    /// into "走位".
    /// </summary>
    public bool 攻击状态;
    /// <summary>
    /// True when the target lies within both 水平追击范围 and 竖直追击范围. With the defaults 4.5 and 1, a
    /// target 4 units away horizontally and 0.8 vertically is in position.
    /// </summary>
    public bool 位置状态;
    /// <summary>
    /// 水平追击 and 竖直追击 are refreshed only while 位置状态 is false. Inside range they keep the values from
    /// the last out-of-range frame, so Move keeps pushing along those axes toward the target even
    /// in "攻击" mode.
    /// </summary>
    public bool 水平追击;
    public bool 竖直追击;
    public float 水平追击范围 = 4.5f;
    public float 竖直追击范围 = 1f;
    public bool 是否躲避通灵;
    public bool 是否放手一搏;
    /// <summary>
    /// When false on hard difficulty, 人机攻击 first hands control to 绑定角色.困难人机自定义 and skips the
    /// generic skill 1/2 chain. The 奥义, 秘卷, 通灵 and 普攻 rules still run.
    /// </summary>
    public bool 困难人机是否通用;

    public Character 绑定角色;
    public Character 锁定目标;
    public Transform 底座位置;
    /// <summary>
    /// Base position of the hostile 通灵 effect found by 通灵检测. It is meaningful only while 是否躲避通灵 is
    /// true.
    /// </summary>
    public Vector2 通灵远离位置;
    /// <summary>
    /// Point the hard AI backs away from in "走位". It is recomputed each frame in that mode.
    /// </summary>
    public Vector2 参考远离位置;

    [SerializeField, Header("简单难度参数")]
    private float 简单人机发呆计时;

    [SerializeField]
    private bool 简单人机是否发呆;

    private void Awake()
    {
        // Requires a Character on the same GameObject. 底座位置 takes the Transform that component
        // holds at wake time and is used as this AI's own position in the target search and the 通灵
        // scan.
        绑定角色 = GetComponent<Character>();
        底座位置 = 绑定角色.底座位置;
    }

    private void Start()
    {
    }

    private void Update()
    {
        if (绑定角色.是否脱战 == false && 是否启用人机 == true)
        {
            // With no target, this frame only searches. Movement and attacks start on the next
            // frame once a target is held.
            if (锁定目标 == null)
            {
                更新锁定目标();
            }
            else
            {
                // 锁定丢失 can clear the target. Returning here keeps every later step, each of which
                // reads 锁定目标, from running on null.
                锁定丢失();
                if (锁定目标 == null)
                {
                    return;
                }

                // Order matters: both flags must be fresh before 更新人机状态 combines them, and Move
                // and 人机攻击 act on the resulting mode in the same frame.
                更新位置状态();
                更新攻击状态();

                更新人机状态();

                Move();
                人机攻击();
                人机替身();

                // ================= 后摇破除 =================
                绑定角色.移动取消后摇();
            }
        }
    }

    /// <summary>
    /// Triggers a substitution while the bound character is being hit, but not while grabbed,
    /// provided its own substitution cooldown is over and the target is not invincible. Easy
    /// difficulty never substitutes.
    /// </summary>
    private void 人机替身()
    {
        // Normal difficulty: any hit within 12 horizontal units of the target triggers it.
        if (人机难度 == E_人机难度.一般 && 绑定角色.受击状态 != "无" && 绑定角色.受击状态 != "抓取" && 绑定角色.替身冷却计时 <= 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 12f && !锁定目标.是否无敌)
        {
            绑定角色.使用替身();
        }

        if (人机难度 == E_人机难度.困难 && 绑定角色.受击状态 != "无" && 绑定角色.受击状态 != "抓取" && 绑定角色.替身冷却计时 <= 0 && !锁定目标.是否无敌)
        {
            // Hard difficulty within 11 units substitutes only if the target is mid-attack.
            if (Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 11f)
            {
                if (锁定目标.攻击状态 != "无")
                {
                    绑定角色.使用替身();
                }
            }
            else if (绑定角色.通灵冷却计时 <= 0
            || 绑定角色.秘卷冷却计时 <= 0 && (绑定角色.一技能冷却计时 <= 0 || 绑定角色.二技能冷却计时 <= 0))
            {
                绑定角色.使用替身();
            }

            // This check is independent of the distance branches above, so on one frame 使用替身 can
            // be called twice.
            if (锁定目标.当前奥义点数 == 0 && 锁定目标.霸体等级 < 3)
            {
                绑定角色.使用替身();
            }
        }
    }

    /// <summary>
    /// Issues ability calls by mode and difficulty, in a fixed order, on every frame. Several
    /// abilities may be requested on the same frame, and which of them actually fire is left to the
    /// Character's own cooldown and state handling.
    /// </summary>
    private void 人机攻击()
    {
        //困难难度需要判断绑定角色是否使用了自定义攻击方式，通用攻击方式在部分角色下不能使用，所以需要自定义
        if (人机难度 == E_人机难度.困难 && 困难人机是否通用 == false)
        {
            // Runs regardless of 人机状态, including "挨打".
            绑定角色.困难人机自定义(this);
        }

        //攻击型行为基础逻辑：任意条件满足时即发动该次攻击

        //人机通用指令结束
        #region 简单难度下的区别对待
        if (人机状态 == "攻击")
        {
            /*
            简单人机攻击逻辑：
            一，所有条件满足时，有几率发呆，时长2至5秒
            一，优先释放技能
            二，但普攻总能满足放出条件，无冷却并且无条件时，一直放出普攻
            */

            if (人机难度 == E_人机难度.简单)
            {
                // Once the idle timer has run out, the first pass arms a coroutine and the AI
                // keeps attacking. After the coroutine's random delay of 0.5 to 3 s, the timer is
                // set to a value from 2 to 5 s, and Move then counts that down as a pause. For
                // example, the AI attacks for 1.2 s, then idles for 3.7 s.
                if (简单人机发呆计时 <= 0)
                {
                    //随机发呆机制
                    if (简单人机是否发呆 == false)
                    {
                        简单人机是否发呆 = true;
                        StartCoroutine(简单人机发呆携程(UnityEngine.Random.Range(0.5f, 3f)));
                    }

                    // Skill 2, skill 1 and the normal attack are all requested on the same frame
                    // whenever their cooldowns allow. The normal attack is requested
                    // unconditionally.
                    if (绑定角色.二技能冷却计时 <= 0)
                    {
                        绑定角色.使用二技能();
                    }
                    if (绑定角色.一技能冷却计时 <= 0)
                    {
                        绑定角色.使用一技能();
                    }
                    绑定角色.使用普攻();
                }
            }
            #endregion

            #region 一般难度下的区别对待
            /*
            一般人机攻击逻辑：
            一，奥义点数足够且对方替身冷却较长时，满足斩杀血线或通灵可用时发动奥义
            二，近距离优先使用秘卷，秘卷冷却时近身发动通灵
            三，之后依次尝试二技能、一技能与普攻
            */
            else
            {

                if (人机难度 == E_人机难度.一般)
                {
                    // Needs at least 4 奥义 points, a target substitution cooldown of at least 8,
                    // and a target that is not invincible. The kill line scales with 伤害加成: at 0.25
                    // it is 1.25 × 2600 = 3250 HP.
                    if (绑定角色.当前奥义点数 >= 4 && 锁定目标.替身冷却计时 >= 8 && !锁定目标.是否无敌)
                    {
                        if (锁定目标.当前血量 <= (1 + 绑定角色.伤害加成) * 2600 || 绑定角色.通灵冷却计时 <= 0)
                        {
                            绑定角色.使用奥义();
                        }
                    }

                    // 秘卷 fires within 5 horizontal units. 通灵 below waits until 秘卷 is on cooldown
                    // and the target is within 3.
                    if (绑定角色.秘卷冷却计时 <= 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 5f)
                    {
                        绑定角色.使用秘卷();
                    }

                    if (绑定角色.秘卷冷却计时 > 0 && 绑定角色.通灵冷却计时 <= 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 3f)
                    {
                        绑定角色.使用通灵();
                    }

                    if (绑定角色.二技能冷却计时 <= 0)
                    {
                        绑定角色.使用二技能();
                    }
                    if (绑定角色.一技能冷却计时 <= 0)
                    {
                        绑定角色.使用一技能();
                    }
                    绑定角色.使用普攻();
                }
                #endregion

                #region 困难难度下的区别对待
                /*
                困难人机攻击逻辑：
                一，人机设定了斩杀计时与斩杀血线，满足时发动奥义
                二，通用模式下优先使用一技能、二技能及其后续段与子技能
                三，秘卷只在对方有霸体或正在攻击时发动
                四，对方霸体更高且正在攻击时，近身使用通灵
                */
                else
                {
                    if (人机难度 == E_人机难度.困难)
                    {
                        // Kill timing and the kill line come from the character's 奥义斩杀时间 and
                        // 奥义斩杀血量. For example, with 奥义斩杀血量 3000 and 伤害加成 0.2, it fires at or below
                        // 3600 HP. The UI 敌方表情 call accompanies each attempt.
                        if (绑定角色.当前奥义点数 >= 4 && 锁定目标.替身冷却计时 >= 绑定角色.奥义斩杀时间 && !锁定目标.是否无敌 && 锁定目标.当前血量 <= (1 + 绑定角色.伤害加成) * 绑定角色.奥义斩杀血量)
                        {
                            绑定角色.使用奥义();
                            显示UI脚本.Instance.敌方表情();
                        }

                        if (困难人机是否通用 == true)
                        {
                            // Starts the skill when its cooldown is over. Otherwise, while the
                            // second- or third-segment window is open, calling the same method
                            // again continues the chain. Skill 2 follows the same pattern.
                            if (绑定角色.一技能冷却计时 <= 0)
                            {
                                绑定角色.使用一技能();
                            }
                            else if (绑定角色.一技能2段可接计时 > 0)
                            {
                                绑定角色.使用一技能();
                            }
                            else if (绑定角色.一技能3段可接计时 > 0)
                            {
                                绑定角色.使用一技能();
                            }

                            if (绑定角色.二技能冷却计时 <= 0)
                            {
                                绑定角色.使用二技能();
                            }
                            else if (绑定角色.二技能2段可接计时 > 0)
                            {
                                绑定角色.使用二技能();
                            }
                            else if (绑定角色.二技能3段可接计时 > 0)
                            {
                                绑定角色.使用二技能();
                            }

                            // Sub-skills are requested whenever the character flags them as
                            // available, after both skill chains.
                            if (绑定角色.子技能一可接)
                            {
                                绑定角色.使用子技能一();
                            }

                            if (绑定角色.子技能二可接)
                            {
                                绑定角色.使用子技能二();
                            }
                        }

                        if (绑定角色.秘卷冷却计时 <= 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 5f)
                        {
                            // Hard 秘卷 within 5 units is held back until the target has 霸体 of at
                            // least 1 or is attacking.
                            if (锁定目标.霸体等级 >= 1f || 锁定目标.攻击状态 != "无")
                            {
                                绑定角色.使用秘卷();
                            }
                        }

                        // 通灵 is a counter: it requires 秘卷 used, the target within 3 units, and the
                        // target both attacking and holding higher 霸体 than the bound character.
                        if (绑定角色.秘卷冷却计时 > 0 && 绑定角色.通灵冷却计时 <= 0 && 水平距离判断() <= 3f && 锁定目标.霸体等级 > 绑定角色.霸体等级 && 锁定目标.攻击状态 != "无")
                        {
                            绑定角色.使用通灵();
                        }

                        // Hard attack mode always ends by requesting a normal attack, even when
                        // the custom path above is in use.
                        绑定角色.使用普攻();
                    }
                }
                #endregion
            }
        }
        //追击类行为基础逻辑：追击状态时按距离发动技能
        else if (人机状态 == "追击")
        {
            #region 一般难度追击状态技能使用

            // Easy difficulty fires nothing while chasing; it only closes distance in Move.
            if (人机难度 == E_人机难度.一般)
            {
                //人机在一般难度下会肆意的放技能，只根据水平与竖直距离判断
                if (绑定角色.二技能冷却计时 <= 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 8f && Mathf.Abs(绑定角色.底座位置.transform.position.y - 锁定目标.底座位置.transform.position.y) <= 2.5f)
                {
                    绑定角色.使用二技能();
                }
                if (绑定角色.一技能冷却计时 <= 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 10f && Mathf.Abs(绑定角色.底座位置.transform.position.y - 锁定目标.底座位置.transform.position.y) <= 1.5f)
                {
                    绑定角色.使用一技能();
                }
                if (绑定角色.秘卷冷却计时 <= 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 5f)
                {
                    绑定角色.使用秘卷();
                }
                if (绑定角色.秘卷冷却计时 > 0 && 绑定角色.通灵冷却计时 <= 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 3f)
                {
                    绑定角色.使用通灵();
                }
            }
            #endregion

            #region 困难难度追击状态技能使用
            else
            {
                //人机难度困难
                //人机会优先多放技能，技能都在冷却时再根据对方状态使用秘卷与通灵
                if (人机难度 == E_人机难度.困难)
                {
                    if (困难人机是否通用 == true)
                    {
                        if (绑定角色.二技能冷却计时 <= 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 8f && Mathf.Abs(绑定角色.底座位置.transform.position.y - 锁定目标.底座位置.transform.position.y) <= 2.5f)
                        {
                            绑定角色.使用二技能();
                        }
                        if (绑定角色.一技能冷却计时 <= 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 10f && Mathf.Abs(绑定角色.底座位置.transform.position.y - 锁定目标.底座位置.transform.position.y) <= 1.5f)
                        {
                            绑定角色.使用一技能();
                        }
                    }
                    // Hard chase uses 秘卷 only once both skills are on cooldown and the target is
                    // within 5 units. The target must also have 霸体 below 2, its own 秘卷 and 通灵 on
                    // cooldown, no invincibility, and at least 3 left on its substitution
                    // cooldown.
                    if (绑定角色.秘卷冷却计时 <= 0 && 绑定角色.一技能冷却计时 > 0 && 绑定角色.二技能冷却计时 > 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 5f && 锁定目标.霸体等级 < 2 && 锁定目标.秘卷冷却计时 > 0 && 锁定目标.通灵冷却计时 > 0 && !锁定目标.是否无敌 && 锁定目标.替身冷却计时 >= 3f)
                    {
                        绑定角色.使用秘卷();
                    }
                    // 通灵 uses a wider reach of 7 units, but requires 秘卷 already spent and at least
                    // 10 left on the target's substitution cooldown.
                    if (绑定角色.秘卷冷却计时 > 0 && 绑定角色.一技能冷却计时 > 0 && 绑定角色.二技能冷却计时 > 0 && 绑定角色.通灵冷却计时 <= 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 7f && 锁定目标.霸体等级 < 2 && 锁定目标.秘卷冷却计时 > 0 && !锁定目标.是否无敌 && 锁定目标.替身冷却计时 >= 10f)
                    {
                        绑定角色.使用通灵();
                    }
                }
            }
            #endregion
        }
        //走位状态基础逻辑：走位一般类只有秘卷通灵
        else if (人机状态 == "走位")
        {
            // Only hard difficulty acts in "走位". It counters a target that is attacking with
            // anything other than "替身", using 秘卷 within 4 units, then 通灵 within 5 once 秘卷 is on
            // cooldown.
            if (人机难度 == E_人机难度.困难)
            {
                if (绑定角色.秘卷冷却计时 <= 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 4f && 锁定目标.攻击状态 != "无" && 锁定目标.攻击状态 != "替身")
                {
                    绑定角色.使用秘卷();
                }
                if (绑定角色.秘卷冷却计时 > 0 && 绑定角色.通灵冷却计时 <= 0 && Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 5f && 锁定目标.攻击状态 != "无" && 锁定目标.攻击状态 != "替身")
                {
                    绑定角色.使用通灵();
                }
            }
        }
    }

    /// <summary>
    /// Writes 绑定角色.输入方向 as −1, 0 or +1 per axis. An axis that no branch touches keeps its previous
    /// value rather than resetting. For example, after the horizontal gap closes while 水平追击 stays
    /// false, x input stays at whatever it was last set to.
    /// </summary>
    private void Move()
    {
        //简单难度追击行为：当追击状态时人机追敌，在攻击范围外必须追上才能攻击
        if (人机难度 == E_人机难度.简单)
        {
            // While pausing, input is zeroed each frame. When the countdown crosses zero, the flag
            // is cleared so 人机攻击 can arm the next pause.
            if (简单人机发呆计时 > 0)
            {
                简单人机发呆计时 -= Time.deltaTime;
                绑定角色.输入方向 = new Vector2(0, 0);

                if (简单人机发呆计时 <= 0)
                {
                    简单人机是否发呆 = false;
                }
            }
            else
            {
                if (人机状态 == "追击" || 人机状态 == "攻击")
                {
                    if (水平追击 == true)
                    {
                        // An equal x counts as "not left of", so the AI moves negative when
                        // exactly aligned. The vertical test below follows the same rule.
                        if (绑定角色.底座位置.transform.position.x < 锁定目标.底座位置.transform.position.x)
                        {
                            绑定角色.输入方向.x = 1f;
                        }
                        else if (绑定角色.底座位置.transform.position.x >= 锁定目标.底座位置.transform.position.x)
                        {
                            绑定角色.输入方向.x = -1f;
                        }
                    }

                    if (竖直追击 == true)
                    {
                        if (绑定角色.底座位置.transform.position.y < 锁定目标.底座位置.transform.position.y)
                        {
                            绑定角色.输入方向.y = 1f;
                        }
                        else if (绑定角色.底座位置.transform.position.y >= 锁定目标.底座位置.transform.position.y)
                        {
                            绑定角色.输入方向.y = -1f;
                        }
                    }
                }
                else
                {
                    // Easy difficulty stands still in both "走位" and "挨打".
                    绑定角色.输入方向 = new Vector2(0, 0);
                }
            }
        }
        else
        {
            //一般难度追击行为，基本同上
            if (人机难度 == E_人机难度.一般)
            {
                if (人机状态 == "追击" || 人机状态 == "攻击")
                {
                    if (水平追击 == true)
                    {
                        if (绑定角色.底座位置.transform.position.x < 锁定目标.底座位置.transform.position.x)
                        {
                            绑定角色.输入方向.x = 1f;
                        }
                        else if (绑定角色.底座位置.transform.position.x >= 锁定目标.底座位置.transform.position.x)
                        {
                            绑定角色.输入方向.x = -1f;
                        }
                    }

                    if (竖直追击 == true)
                    {
                        if (绑定角色.底座位置.transform.position.y < 锁定目标.底座位置.transform.position.y)
                        {
                            绑定角色.输入方向.y = 1f;
                        }
                        else if (绑定角色.底座位置.transform.position.y >= 锁定目标.底座位置.transform.position.y)
                        {
                            绑定角色.输入方向.y = -1f;
                        }
                    }
                }
                //一般难度走位行为：当走位状态时会直接远离敌人
                else if (人机状态 == "走位")
                {
                    // Normal retreat moves directly away on both axes every frame, with no dead
                    // zone. At equal coordinates it moves positive.
                    if (绑定角色.底座位置.transform.position.x < 锁定目标.底座位置.transform.position.x)
                    {
                        绑定角色.输入方向.x = -1f;
                    }
                    else if (绑定角色.底座位置.transform.position.x >= 锁定目标.底座位置.transform.position.x)
                    {
                        绑定角色.输入方向.x = 1f;
                    }

                    if (绑定角色.底座位置.transform.position.y < 锁定目标.底座位置.transform.position.y)
                    {
                        绑定角色.输入方向.y = -1f;
                    }
                    else if (绑定角色.底座位置.transform.position.y >= 锁定目标.底座位置.transform.position.y)
                    {
                        绑定角色.输入方向.y = 1f;
                    }
                }
                else
                {
                    // "挨打" zeroes input on normal and hard difficulty.
                    绑定角色.输入方向 = new Vector2(0, 0);
                }
            }
            else if (人机难度 == E_人机难度.困难)
            {
                //困难人机
                if (人机状态 == "追击" || 人机状态 == "攻击")
                {
                    if (水平追击 == true)
                    {
                        if (绑定角色.底座位置.transform.position.x < 锁定目标.底座位置.transform.position.x)
                        {
                            绑定角色.输入方向.x = 1f;
                        }
                        else if (绑定角色.底座位置.transform.position.x >= 锁定目标.底座位置.transform.position.x)
                        {
                            绑定角色.输入方向.x = -1f;
                        }
                    }

                    if (竖直追击 == true)
                    {
                        if (绑定角色.底座位置.transform.position.y < 锁定目标.底座位置.transform.position.y)
                        {
                            绑定角色.输入方向.y = 1f;
                        }
                        else if (绑定角色.底座位置.transform.position.y >= 锁定目标.底座位置.transform.position.y)
                        {
                            绑定角色.输入方向.y = -1f;
                        }
                    }
                }
                //困难难度走位行为：无通灵时远离敌人，躲避通灵时远离敌人与通灵落点的中点
                else if (人机状态 == "走位")
                {
                    // Hard difficulty retreats from the target itself, or, while a 通灵 is nearby,
                    // from the midpoint between the target and that effect. For example, a target
                    // at (2, 0) with a 通灵 at (6, 1) gives a reference point of (4, 0.5).
                    if (是否躲避通灵 == false)
                    {
                        参考远离位置 = (Vector2)锁定目标.底座位置.transform.position;
                    }
                    else
                    {
                        参考远离位置 = 0.5f * ((Vector2)锁定目标.底座位置.transform.position + 通灵远离位置);
                    }


                    // A dead zone of ±0.5 horizontally and ±0.2 vertically leaves the axis input
                    // unchanged. With a reference x of 4, a base at 3.4 moves left, one at 4.6
                    // moves right, and one at 4.0 keeps its previous x input.
                    if (绑定角色.底座位置.transform.position.x < 参考远离位置.x - 0.5f)
                    {
                        绑定角色.输入方向.x = -1f;
                    }
                    else if (绑定角色.底座位置.transform.position.x >= 参考远离位置.x + 0.5f)
                    {
                        绑定角色.输入方向.x = 1f;
                    }

                    if (绑定角色.底座位置.transform.position.y < 参考远离位置.y - 0.2f)
                    {
                        绑定角色.输入方向.y = -1f;
                    }
                    else if (绑定角色.底座位置.transform.position.y >= 参考远离位置.y + 0.2f)
                    {
                        绑定角色.输入方向.y = 1f;
                    }
                }
                else
                {
                    绑定角色.输入方向 = new Vector2(0, 0);
                }
            }
        }
    }

    /// <summary>
    /// Scans every Character for the opposite side ("己方" against "敌方"), measuring only horizontal
    /// distance from this AI's base. Each match shrinks the radius to its own distance, so the
    /// result is the nearest within 50. Ties go to the later one because the comparison is &lt;=.
    /// For example, candidates at 30 then 12 leave the one at 12. Any other 角色归属 value finds
    /// nothing.
    /// </summary>
    public void 更新锁定目标()
    {
        //临时定位半径
        float 搜寻半径 = 50f;
        Character 临时 = null;

        try
        {
            if (绑定角色.角色归属 == "己方")
            {
                Character[] 全部角色 = FindObjectsOfType<Character>();

                if (全部角色 != null)
                {
                    //排查所有在游戏内的Character来进行寻找，跳出后使用临时计算赋值
                    for (int i = 0; i < 全部角色.Count(); i++)
                    {
                        if (全部角色[i].角色归属 == "敌方" && Mathf.Abs(全部角色[i].底座位置.transform.position.x - 底座位置.transform.position.x) <= 搜寻半径)
                        {
                            搜寻半径 = Mathf.Abs(全部角色[i].底座位置.transform.position.x - 底座位置.transform.position.x);
                            临时 = 全部角色[i];
                        }
                    }
                }
            }
            else if (绑定角色.角色归属 == "敌方")
            {
                Character[] 全部角色 = FindObjectsOfType<Character>();

                if (全部角色 != null)
                {
                    for (int i = 0; i < 全部角色.Count(); i++)
                    {
                        if (全部角色[i].角色归属 == "己方" && Mathf.Abs(全部角色[i].底座位置.transform.position.x - 底座位置.transform.position.x) <= 搜寻半径)
                        {
                            搜寻半径 = Mathf.Abs(全部角色[i].底座位置.transform.position.x - 底座位置.transform.position.x);
                            临时 = 全部角色[i];
                        }
                    }
                }
            }
        }
        finally
        {
            // The assignment sits in finally, so a candidate found before an exception is still
            // locked. The exception itself still propagates. With no candidate, 锁定目标 stays null
            // and the search repeats next frame.
            if (临时 != null)
            {
                锁定目标 = 临时;
                print("仁坤已锁定到目标");
            }
        }
    }

    private void 锁定丢失()
    {
        // The 50-unit drop distance matches the initial search radius, so a target can be
        // re-acquired only once it is back inside it.
        if (Mathf.Abs(锁定目标.底座位置.transform.position.x - 底座位置.transform.position.x) > 50f || 锁定目标.是否脱战 == true)
        {
            锁定目标 = null;
        }
    }

    /// <summary>
    /// Mode mapping: attack wanted and in position gives "攻击", attack wanted but out of position
    /// gives "追击", and no attack gives "走位". Any 受击状态 other than "无" overrides these with "挨打", in
    /// which Move zeroes input on every difficulty except during an easy pause, and 人机攻击 issues
    /// only the hard custom call.
    /// </summary>
    public void 更新人机状态()
    {
        //区别判断受击与无受击
        if (绑定角色.受击状态 == "无")
        {
            //无受击时同时允许判断具体状态
            if (攻击状态 == true && 位置状态 == true)
            {
                人机状态 = "攻击";
            }
            else if (攻击状态 == true && 位置状态 == false)
            {
                人机状态 = "追击";
            }
            else if (攻击状态 == false)
            {
                人机状态 = "走位";
            }
        }
        else
        {
            人机状态 = "挨打";
        }
    }

    #region  人机三大起手：攻击状态、位置状态、水平远离、竖直远离追击状态决定了人机要不要开始出技能动作或移动状态
    //在追击范围内位置状态真，追击范围外位置状态假
    //不同难度下人机攻击状态真假不同，检测条件不同，人机难度低时无硬控保护，人机难度高时会固守通灵与无敌的时机判定
    private void 更新攻击状态()
    {
        //简单人机的攻击与否完全无视对方无敌、替身时效、个人硬控程度状态
        if (人机难度 == E_人机难度.简单)
        {
            // Easy difficulty engages a free target only when skill 1 or skill 2 is ready, but
            // always engages a target that is currently being hit.
            if (锁定目标.受击状态 == "无")
            {
                if (绑定角色.二技能冷却计时 <= 0 || 绑定角色.一技能冷却计时 <= 0)
                {
                    攻击状态 = true;
                }
                else
                {
                    攻击状态 = false;
                }
            }
            else
            {
                攻击状态 = true;
            }
        }

        //一般人机在锁定目标未受击时进入攻击状态，无视对方无敌、替身时效、个人硬控程度状态
        if (人机难度 == E_人机难度.一般)
        {
            // Normal difficulty only ever sets the flag to true, so it stays true from the first
            // frame the target is not being hit.
            if (锁定目标.受击状态 == "无")
            {
                攻击状态 = true;
            }
        }

        if (人机难度 == E_人机难度.困难)
        {
            //困难难度人机会以通灵情况来判定攻击状态是否发动
            //判断通灵状态
            通灵检测();

            //终止条件：锁定目标无敌或霸体远高于绑定角色或需要躲避通灵，且自身不在无敌状态、霸体不足时，人机停止攻击
            if (锁定目标.是否无敌 == true || ((锁定目标.霸体等级 >= 3 && 绑定角色.霸体等级 < 3) || 是否躲避通灵 == true))
            {
                if (绑定角色.是否无敌 == false && 绑定角色.霸体等级 < 3)
                {
                    攻击状态 = false;
                    return;
                }
            }

            //条件补充：补充困难人机的攻击状态
            {
                //1，如果绑定角色当前处于无敌状态时可以一直生成判定
                if (绑定角色.是否无敌 == true)
                {
                    //2，锁定目标在霸体3级下攻击时不进入攻击状态
                    if (锁定目标.霸体等级 == 3 && 锁定目标.攻击状态 != "无")
                    {
                        攻击状态 = false;
                    }
                    else
                    {
                        攻击状态 = true;
                    }
                }
                else
                {
                    //3，霸体等级不低于对方时进入攻击状态
                    if (绑定角色.霸体等级 >= 锁定目标.霸体等级)
                    {
                        攻击状态 = true;
                    }
                    else
                    {
                        //4，锁定目标未受击时，有技能可用才进入攻击状态
                        if (锁定目标.受击状态 == "无")
                        {
                            // Any one ready ability among skill 1, skill 2, 秘卷 and 通灵 is enough to
                            // engage an outmatched target that is not being hit.
                            if (绑定角色.二技能冷却计时 <= 0 || 绑定角色.一技能冷却计时 <= 0 || 绑定角色.秘卷冷却计时 <= 0 || 绑定角色.通灵冷却计时 <= 0)
                            {
                                攻击状态 = true;
                            }
                            else
                            {
                                攻击状态 = false;
                            }
                        }
                        else
                        {
                            攻击状态 = true;
                        }
                    }
                }
            }
        }
    }

    /*
    人机形式有：攻击状态决定出拳打击点、位置状态决定移动方向
    攻击状态真、位置状态真-----人机攻击状态
    攻击状态真、位置状态假-----人机追击状态
    攻击状态假-----人机走位状态
    */
    private void 更新位置状态()
    {
        // Updates 水平追击 and 竖直追击 only on out-of-range frames, each axis by its own threshold. For
        // example, a gap of 6 horizontally and 0.5 vertically sets 水平追击 true and 竖直追击 false.
        if (锁定目标 != null)
        {
            if (Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 水平追击范围 && Mathf.Abs(绑定角色.底座位置.transform.position.y - 锁定目标.底座位置.transform.position.y) <= 竖直追击范围)
            {
                位置状态 = true;
            }
            else
            {
                位置状态 = false;

                if (Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x) <= 水平追击范围)
                {
                    水平追击 = false;
                }
                else
                {
                    水平追击 = true;
                }
                if (Mathf.Abs(绑定角色.底座位置.transform.position.y - 锁定目标.底座位置.transform.position.y) <= 竖直追击范围)
                {
                    竖直追击 = false;
                }
                else
                {
                    竖直追击 = true;
                }
            }
        }
    }
    #endregion

    #region  锁定注意对象——通灵躲闪技能
    /// <summary>
    /// Takes the first 通灵 effect in scan order, not the nearest, that belongs to another side and
    /// lies within 20 horizontal and 3 vertical units of this AI's base. It records that effect's
    /// position and raises the dodge flag, and otherwise clears the flag. Only hard difficulty
    /// calls it, through 更新攻击状态.
    /// </summary>
    public bool 通灵检测()
    {
        通灵特效脚本[] 通灵特效列表 = FindObjectsOfType<通灵特效脚本>();

        for (int i = 0; i < 通灵特效列表.Count(); i++)
        {
            if (通灵特效列表[i].归属 != 绑定角色.角色归属 && Mathf.Abs(通灵特效列表[i].特效底座.transform.position.x - 底座位置.transform.position.x) <= 20f && Mathf.Abs(通灵特效列表[i].特效底座.transform.position.y - 底座位置.transform.position.y) <= 3f)
            {
                通灵远离位置 = 通灵特效列表[i].特效底座.transform.position;
                是否躲避通灵 = true;
                return true;
            }
        }
        是否躲避通灵 = false;
        return false;
    }

    public float 水平距离判断()
    {
        // Absolute horizontal gap between the two bases, equivalent to the inline expressions used
        // elsewhere in this class.
        return Mathf.Abs(绑定角色.底座位置.transform.position.x - 锁定目标.底座位置.transform.position.x);
    }

    public float 竖直距离判断()
    {
        return Mathf.Abs(绑定角色.底座位置.transform.position.y - 锁定目标.底座位置.transform.position.y);
    }

    #endregion

    #region IEnumerater部分

    //简单人机发呆携程
    IEnumerator 简单人机发呆携程(float time)
    {
        // Delays the idle pause instead of starting it at once. The AI keeps attacking until this
        // wait ends, and then Move sees a positive timer.
        yield return new WaitForSeconds(time);

        简单人机发呆计时 = UnityEngine.Random.Range(2f, 5f);
    }
    #endregion
}
