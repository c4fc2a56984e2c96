/*
 * Awake publishes Instance. Start spawns both sides from 全局管理脚本's lineups, applies carried-over
 * health and 奥义 points, and binds the camera and UI; in chest modes it holds the fight until
 * 是否战斗状态 is set again. While that flag is true, Update turns both players' keys into movement
 * vectors and skill calls, and it counts down the freeze and slow timers; LateUpdate eases the
 * camera size and applies shake. The public spawn methods build boxes through 生成框 and take effects
 * from the pool. 角色死亡结算 ends a fight once: it either reloads the loading scene for the next squad
 * round, or saves endless progress and shows the end panel.
 */
using System.Collections.Generic;
using UnityEngine;

//战斗场景的驱动：登场、键盘输入、攻击框/抓取框/墙体框/纯特效的生成、跳字、镜头、时停时缓、死亡结算
public class 战斗通用事件 : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it is reachable only after this object has awoken; a later instance's Awake
    /// replaces it.
    /// </summary>
    public static 战斗通用事件 Instance { get; private set; }

    [Header("预制体")]
    public GameObject 攻击框预制体;
    public GameObject 抓取框预制体;
    public GameObject 墙体框预制体;
    public GameObject 伤害跳字预制体;

    [Header("地图")]
    public float[] 地图x轴边缘 = new float[] { -30, 30 };
    /// <summary>
    /// Lower and upper edges; their span is 0 - (-4) = 4 with these defaults.
    /// </summary>
    public float[] 地图y轴边缘 = new float[] { -4, 0 };
    public Vector2 己方出生点 = new Vector2(-8, -2);
    public Vector2 敌方出生点 = new Vector2(8, -2);

    [Header("战斗状态")]
    public bool 是否战斗状态;
    /// <summary>
    /// Update clears this flag once 时停计时 has run down; this script never changes Time.timeScale for
    /// it.
    /// </summary>
    public bool 战斗时停;
    public float 时停计时;
    /// <summary>
    /// While true, Update writes 时缓尺度 into Time.timeScale every frame and restores 1 when 时缓计时 runs
    /// out. The countdown uses scaled time, so 0.3 s at scale 0.3 lasts about one real second.
    /// </summary>
    public bool 时间缓速;
    public float 时缓计时;
    public float 时缓尺度 = 1;
    /// <summary>
    /// Rewritten every frame in battle from the keys; each axis is -1, 0 or 1.
    /// </summary>
    public Vector2 己方移动按键输入;
    public Vector2 敌方移动按键输入;

    [Header("镜头")]
    public 镜头跟随脚本 镜头;
    /// <summary>
    /// The rest size that 镜头恢复 returns to; LateUpdate moves the camera size toward 目标镜头大小.
    /// </summary>
    public float 原始镜头大小 = 8;
    public float 目标镜头大小 = 8;
    public float 镜头缩放速度;
    public float 抖动计时;
    public float 抖动幅度;
    /// <summary>
    /// The shake added to the camera last frame; the next LateUpdate takes it off again first, so
    /// shaking never drifts the camera.
    /// </summary>
    private Vector3 抖动偏移;

    [Header("无尽小队")]
    public List<int> 无尽小队登场顺序 = new List<int>();
    public List<GameObject> 无尽小队角色 = new List<GameObject>();

    //1P: WASD，2P: 方向键；动作键见 全局管理脚本.电脑按键（1P 0-8，2P 9-17）
    private static readonly KeyCode[,] 移动按键 = { { KeyCode.W, KeyCode.S, KeyCode.A, KeyCode.D }, { KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow } };

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        全局管理脚本 全局 = 全局管理脚本.Instance;
        if (全局.玩法模式 == "无尽试炼" && 全局.玩法模式细分 == "无尽小队")
        {
            //己方三人依次登场，先登场的在前；其余脱战，候在场外
            for (int i = 0; i < 3 && i < 全局.己方阵容.Count; i++)
            {
                // The first member starts at the spawn point as the controlled one. The others
                // wait at x = -99 at the spawn height, each with 登场位 i, so its scroll and summon
                // come from slots i+3 and i+6.
                GameObject 队员 = 角色登场(预制体池.Instance.忍者池.角色信息[全局.己方阵容[i]].图标绑定对象, "己方", i == 0 ? 己方出生点 : new Vector2(-99, 己方出生点.y), i == 0, i);
                无尽小队角色.Add(队员);
                无尽小队登场顺序.Add(i);
                队员.GetComponentInChildren<Character>().是否脱战 = i != 0;
            }
            全局.己方角色实例 = 无尽小队角色[0].GetComponentInChildren<Character>();
        }
        else
        {
            // Other modes spawn the single current fighter; 双方当前登场位 picks which lineup slot its
            // scroll and summon come from.
            全局.己方角色实例 = 角色登场(全局.己方登场角色, "己方", 己方出生点, true, 全局.双方当前登场位[0]).GetComponentInChildren<Character>();
        }
        全局.敌方角色实例 = 角色登场(全局.敌方登场角色, "敌方", 敌方出生点, false, 全局.双方当前登场位[1]).GetComponentInChildren<Character>();
        if (是否小队对战)
        {
            //小队对战：双方带着上一回合留下的血量与奥义点登场，并显示其余队员的头像
            继承(全局.己方角色实例, 全局.己方对战继承信息);
            继承(全局.敌方角色实例, 全局.敌方对战继承信息);
            显示UI脚本.Instance.小队头像显示();
        }
        if (全局.玩法模式 == "无尽试炼")
        {
            //无尽试炼带入上一层留下的奥义点（复活时为4点）；血量比例由强化脚本连同血量祝福一起算到每名队员身上
            全局.己方角色实例.当前奥义点数 = 存档读档脚本.存档实例玩法.无尽当前奥义点;
            // Start adds to 无尽小队角色 only in the 无尽小队 branch, so other endless runs pass whatever
            // the list already holds.
            gameObject.AddComponent<无尽试炼强化脚本>().强化初始化(无尽小队角色);
        }
        if (镜头 != null)
        {
            镜头.镜头绑定(全局.己方角色实例.transform.parent.gameObject);
        }
        显示UI脚本.Instance.UI绑定(全局.己方角色实例, "己方");
        显示UI脚本.Instance.UI绑定(全局.敌方角色实例, "敌方");
        是否战斗状态 = true;
        if (全局.玩法模式 == "忍界大战" || 全局.玩法模式 == "无尽试炼")
        {
            //开战前先开宝箱，选完才开打
            战斗玩法宝箱脚本 宝箱 = FindObjectOfType<战斗玩法宝箱脚本>(true);
            宝箱.gameObject.SetActive(true);
            宝箱.初始化("小宝箱");
            // Input stays off until 是否战斗状态 is set true again.
            是否战斗状态 = false;
        }
        if (全局.玩法模式 == "忍界大战")
        {
            //场上放一个随机的忍界大战祝福
            string[] 祝福 = { "忍界大战祝福风", "忍界大战祝福攻", "忍界大战祝福火", "忍界大战祝福韧", "忍界大战祝福土", "忍界大战祝福命", "忍界大战祝福暴" };
            // Random.Range with int bounds excludes the upper bound, so any of the seven names can
            // be picked; the blessing appears at x = 0 at the spawn height.
            全局.己方角色实例.生成攻击特效(Resources.Load<GameObject>("忍界大战祝福"), new Vector2(0, 己方出生点.y), Vector2.one, 1, 祝福[Random.Range(0, 祝福.Length)], 全局.己方角色实例, "己方")
                .GetComponentInChildren<忍界大战祝福脚本>().祝福初始化();
        }
    }

    //小队对战（忍术对战的玩家小队）：三个回合，一方倒下由下一位队员登场
    private bool 是否小队对战 => 全局管理脚本.Instance.是否小队模式 && 全局管理脚本.Instance.玩法模式 != "无尽试炼";

    //登场位：角色在阵容里的位置，其秘卷在登场位+3，通灵在登场位+6（按池里的图标名称绑定）
    private GameObject 角色登场(GameObject 预制体, string 归属, Vector2 位置, bool 是否主控, int 登场位)
    {
        GameObject 角色 = Instantiate(预制体, new Vector3(位置.x, 位置.y, 0), Quaternion.identity);
        Character 角色脚本 = 角色.GetComponentInChildren<Character>();
        全局管理脚本 全局 = 全局管理脚本.Instance;
        List<int> 阵容 = 归属 == "己方" ? 全局.己方阵容 : 全局.敌方阵容;
        角色脚本.角色归属 = 归属;
        角色脚本.角色控制方 = 归属;
        角色脚本.是否主控 = 是否主控;
        if (阵容[登场位 + 3] >= 0)
        {
            角色脚本.绑定秘卷 = 预制体池.Instance.秘卷池.角色信息[阵容[登场位 + 3]].图标名称;
        }
        if (阵容[登场位 + 6] >= 0)
        {
            角色脚本.绑定通灵 = 预制体池.Instance.通灵池.角色信息[阵容[登场位 + 6]].图标名称;
        }
        人机控制脚本 人机 = 角色.GetComponentInChildren<人机控制脚本>();
        //敌方没有2P选人或在对战人机时交给人机
        人机.是否启用人机 = 归属 == "敌方" && (全局.是否对战人机 || !全局.是否有2p选人) && 全局.玩法模式 != "演练模式";
        // The difficulty string must be an exact, case-sensitive E_人机难度 name; any other value
        // keeps the prefab's own difficulty.
        if (归属 == "敌方" && !string.IsNullOrEmpty(全局.对战玩法人机难度) && System.Enum.IsDefined(typeof(E_人机难度), 全局.对战玩法人机难度))
        {
            人机.人机难度 = (E_人机难度)System.Enum.Parse(typeof(E_人机难度), 全局.对战玩法人机难度);
        }
        return 角色;
    }

    private void 继承(Character 角色, 全局管理脚本.对战继承信息 信息)
    {
        // The cast truncates: 总血量 1000 at ratio 0.456 gives 456.
        角色.当前血量 = (int)(角色.总血量 * 信息.当前血量比例);
        角色.当前奥义点数 = 信息.当前奥义点数;
    }

    private void Update()
    {
        if (是否战斗状态)
        {
            己方移动按键输入 = 移动输入(0);
            敌方移动按键输入 = 移动输入(1);
            动作输入(全局管理脚本.Instance.己方角色实例, 0);
            动作输入(全局管理脚本.Instance.敌方角色实例, 1);
        }
        if (战斗时停)
        {
            时停计时 -= Time.deltaTime;
            if (时停计时 <= 0)
            {
                时停计时 = 0;
                战斗时停 = false;
            }
        }
        if (时间缓速)
        {
            Time.timeScale = 时缓尺度;
            时缓计时 -= Time.deltaTime;
            if (时缓计时 <= 0)
            {
                时缓计时 = 0;
                时间缓速 = false;
                Time.timeScale = 1;
            }
        }
    }

    private Vector2 移动输入(int 玩家)
    {
        // Opposite keys cancel, so A with D gives x 0; W with D gives (1, 1), which is not
        // normalised.
        return new Vector2((Input.GetKey(移动按键[玩家, 3]) ? 1 : 0) - (Input.GetKey(移动按键[玩家, 2]) ? 1 : 0),
            (Input.GetKey(移动按键[玩家, 0]) ? 1 : 0) - (Input.GetKey(移动按键[玩家, 1]) ? 1 : 0));
    }

    //按键顺序：普攻、一技能、二技能、奥义、替身、秘卷、通灵、子技能一、子技能二
    private void 动作输入(Character 角色, int 玩家)
    {
        // Nothing happens for a missing, AI-driven or still-recovering character (移动取消后摇计时
        // non-zero).
        if (角色 == null || 角色.GetComponent<人机控制脚本>().是否启用人机 || 角色.移动取消后摇计时 != 0)
        {
            return;
        }
        List<KeyCode> 按键 = 全局管理脚本.Instance.电脑按键;
        // For the own side in 无尽小队, the scroll and summon keys switch teammates instead of
        // casting.
        bool 无尽小队 = 全局管理脚本.Instance.玩法模式 == "无尽试炼" && 全局管理脚本.Instance.玩法模式细分 == "无尽小队" && 角色.角色归属 == "己方";
        // The key index is i + 9 × player, so 2P's 奥义 is 电脑按键[12]; keys pressed in the same frame
        // all fire, in this order.
        for (int i = 0; i < 9; i++)
        {
            if (!Input.GetKeyDown(按键[i + 9 * 玩家]))
            {
                continue;
            }
            switch (i)
            {
                case 0: 角色.使用普攻(); break;
                case 1: 角色.使用一技能(); break;
                case 2: 角色.使用二技能(); break;
                case 3: 角色.使用奥义(); break;
                case 4: 角色.使用替身(); break;
                case 5: if (无尽小队) 秘卷通灵功能.Instance.小队秘卷切人(角色); else 角色.使用秘卷(); break;
                case 6: if (无尽小队) 秘卷通灵功能.Instance.小队通灵切人(角色); else 角色.使用通灵(); break;
                case 7: 角色.使用子技能一(); break;
                case 8: 角色.使用子技能二(); break;
            }
        }
    }

    private void LateUpdate()
    {
        Camera 相机 = Camera.main;
        if (相机 == null)
        {
            return;
        }
        // For example, going from size 8 toward 5 at speed 20 takes 0.15 s.
        相机.orthographicSize = Mathf.MoveTowards(相机.orthographicSize, 目标镜头大小, 镜头缩放速度 * Time.deltaTime);
        相机.transform.position -= 抖动偏移;
        抖动偏移 = Vector3.zero;
        if (抖动计时 > 0)
        {
            抖动计时 -= Time.deltaTime;
            抖动偏移 = new Vector3(Random.Range(-抖动幅度, 抖动幅度), Random.Range(-抖动幅度, 抖动幅度), 0);
            相机.transform.position += 抖动偏移;
        }
    }

    #region 镜头
    public void 屏幕抖动(string 抖动类型 = "单次", int 抖动参数 = 1)
    {
        // The player's shake setting turns every shake off.
        if (!全局管理脚本.Instance.是否屏幕抖动)
        {
            return;
        }
        // Each unit of 抖动参数 adds ±0.05 per axis, so 3 gives up to ±0.15; "持续" shakes for 0.5 s and
        // any other type for 0.15 s.
        抖动幅度 = 0.05f * 抖动参数;
        抖动计时 = 抖动类型 == "持续" ? 0.5f : 0.15f;
    }

    //放大倍数：镜头移向特写点的速度；特写距离：镜头拉近的大小；缩放速度省略时同放大倍数
    public void 镜头特写(Vector2 新矢量3, float 放大倍数, float 特写距离, float 持续时间, float 缩放速度 = 0)
    {
        镜头开始特写(缩放速度 > 0 ? 缩放速度 : 放大倍数, 特写距离);
        镜头?.镜头特写(新矢量3, 放大倍数, 持续时间);
    }

    public void 镜头特写限位(Vector2 新矢量3, float 放大倍数, float 特写距离, float 持续时间, float 缩放速度, float 边缘限制 = 0, float 底部限制 = 0)
    {
        镜头开始特写(缩放速度 > 0 ? 缩放速度 : 放大倍数, 特写距离);
        镜头?.镜头特写(新矢量3, 放大倍数, 持续时间, 边缘限制, 底部限制);
    }

    public void 镜头特写不限位(Vector2 新矢量3, float 放大倍数, float 特写距离, float 持续时间, float 缩放速度 = 0)
    {
        // Passes the whole map span as the limits: 60 and 4 with the default edges.
        镜头特写限位(新矢量3, 放大倍数, 特写距离, 持续时间, 缩放速度, 地图x轴边缘[1] - 地图x轴边缘[0], 地图y轴边缘[1] - 地图y轴边缘[0]);
    }

    private void 镜头开始特写(float 缩放速度, float 特写距离)
    {
        镜头缩放速度 = 缩放速度;
        // Never below 1: 原始镜头大小 8 with 特写距离 10 gives 1, not -2.
        目标镜头大小 = Mathf.Max(1, 原始镜头大小 - 特写距离);
    }

    public void 镜头恢复()
    {
        目标镜头大小 = 原始镜头大小;
        镜头缩放速度 = Mathf.Max(镜头缩放速度, 20);
        if (镜头 != null)
        {
            镜头.是否镜头特写 = false;
        }
    }
    #endregion

    #region 生成
    /// <summary>
    /// This overload has no bound effect; the next one parents the box to the effect's base instead
    /// of the character.
    /// </summary>
    public GameObject 生成攻击框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, float[] 对空范围, float 持续时间, int 攻击伤害,
    int 攻击强度, string 给豆类型, string 对浮空效果, float 对浮空参数, string 对浮空受击动作, string 对站立效果, float 对站立参数, string 对站立受击动作,
    string 对躺地效果, float 对躺地参数, string 对躺地受击动作, string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志,
    string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, string 吸附效果, float 吸附水平位置, float 吸附时间, float 吸附速度, float 卡肉时间, float 自身卡肉时间,
    string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调)
    {
        GameObject 框 = 生成框(攻击框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色, null);
        框.GetComponent<攻击框>().初始化(说明, 绑定角色, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 对浮空效果, 对浮空参数, 对浮空受击动作, 对站立效果, 对站立参数, 对站立受击动作,
            对躺地效果, 对躺地参数, 对躺地受击动作, 对抓取效果, 对抓取参数, 对抓取受击动作, 破抓标志, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力,
            吸附效果, 吸附水平位置, 吸附时间, 吸附速度, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调);
        return 框;
    }

    public GameObject 生成攻击框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, float[] 对空范围, float 持续时间, int 攻击伤害,
    int 攻击强度, string 给豆类型, string 对浮空效果, float 对浮空参数, string 对浮空受击动作, string 对站立效果, float 对站立参数, string 对站立受击动作,
    string 对躺地效果, float 对躺地参数, string 对躺地受击动作, string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志,
    string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, string 吸附效果, float 吸附水平位置, float 吸附时间, float 吸附速度, float 卡肉时间, float 自身卡肉时间,
    string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调)
    {
        GameObject 框 = 生成框(攻击框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色, 绑定特效);
        框.GetComponent<攻击框>().初始化(说明, 绑定角色, 绑定特效, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 对浮空效果, 对浮空参数, 对浮空受击动作, 对站立效果, 对站立参数, 对站立受击动作,
            对躺地效果, 对躺地参数, 对躺地受击动作, 对抓取效果, 对抓取参数, 对抓取受击动作, 破抓标志, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力,
            吸附效果, 吸附水平位置, 吸附时间, 吸附速度, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调);
        return 框;
    }

    /// <summary>
    /// Grab boxes come in the same two overloads, with and without a bound effect.
    /// </summary>
    public void 生成抓取框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, float[] 对空范围, float 持续时间, int 攻击伤害,
    int 攻击强度, string 给豆类型, bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, float 抓取时间, string 破抓标志, float 抓取水平偏移,
    string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, float 自身卡肉时间,
    string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调, string 抓取回调)
    {
        生成框(抓取框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色, null).GetComponent<抓取框>().初始化(说明, 绑定角色, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型,
            抓取是否对地, 抓取标志, 对抓取效果, 抓取高度, 对抓取受击动作, 抓取时间, 破抓标志, 抓取水平偏移, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 自身卡肉时间,
            抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调, 抓取回调);
    }

    public void 生成抓取框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, float[] 对空范围, float 持续时间, int 攻击伤害,
    int 攻击强度, string 给豆类型, bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, float 抓取时间, string 破抓标志, float 抓取水平偏移,
    string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, float 自身卡肉时间,
    string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜, string 命中回调, string 抓取回调)
    {
        生成框(抓取框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色, 绑定特效).GetComponent<抓取框>().初始化(说明, 绑定角色, 绑定特效, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型,
            抓取是否对地, 抓取标志, 对抓取效果, 抓取高度, 对抓取受击动作, 抓取时间, 破抓标志, 抓取水平偏移, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 自身卡肉时间,
            抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调, 抓取回调);
    }

    /// <summary>
    /// A damaging wall box; the shorter overload below sets only its type and owning side.
    /// </summary>
    public void 生成墙体框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, string 墙体类型, float[] 对空范围, float 持续时间, int 攻击伤害,
    int 攻击强度, float 击飞力度, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, string 抖动类型, int 抖动参数)
    {
        生成框(墙体框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色, null).GetComponent<墙体框>().初始化(说明, 绑定角色, 墙体类型, 对空范围, 持续时间, 攻击伤害, 攻击强度,
            击飞力度, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 抖动类型, 抖动参数);
    }

    public void 生成墙体框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, string 墙体类型, string 墙体归属, float[] 对空范围, float 持续时间)
    {
        生成框(墙体框预制体, 生成位置, 跟随类型, 攻击框大小, 绑定角色, null).GetComponent<墙体框>().初始化(说明, 绑定角色, 墙体类型, 墙体归属, 对空范围, 持续时间);
    }

    //跟随底座/角色的框挂在绑定者身上随之移动，跟随相机的挂在相机上，其余留在原地
    private GameObject 生成框(GameObject 预制体, Vector2 生成位置, string 跟随类型, Vector2 大小, Character 绑定角色, 攻击特效脚本 绑定特效)
    {
        GameObject 框 = Instantiate(预制体, new Vector3(生成位置.x, 生成位置.y, 0), Quaternion.identity);
        框.GetComponent<BoxCollider2D>().size = 大小;
        // When a bound effect is given, its base wins over the character's parts for both
        // character follow types.
        Transform 跟随 = 跟随对象(跟随类型, 绑定角色, 绑定特效 != null ? 绑定特效.特效底座.transform : null);
        if (跟随 != null)
        {
            // Passing true keeps the world position, so the box stays where it was spawned and
            // then moves with its parent.
            框.transform.SetParent(跟随, true);
        }
        Attack 攻击 = 框.GetComponent<Attack>();
        if (攻击 != null)
        {
            // Marked as carried when it has any parent and no bound effect, so camera-followed
            // boxes count too.
            攻击.是否随身框 = 跟随 != null && 绑定特效 == null;
            攻击.攻击框位置 = 框.transform;
        }
        return 框;
    }

    /// <summary>
    /// "跟随相机" and "跟随镜头" both mean the main camera; any other type, such as "不跟随", leaves the
    /// object unparented.
    /// </summary>
    private Transform 跟随对象(string 跟随类型, Character 绑定角色, Transform 特效底座)
    {
        if (跟随类型 == "跟随底座")
        {
            return 特效底座 != null ? 特效底座 : 绑定角色?.底座位置;
        }
        if (跟随类型 == "跟随角色")
        {
            return 特效底座 != null ? 特效底座 : 绑定角色?.角色位置;
        }
        if (跟随类型 == "跟随相机" || 跟随类型 == "跟随镜头")
        {
            return Camera.main?.transform;
        }
        return null;
    }

    public GameObject 生成纯特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, string 跟随类型, Character 绑定角色, float 消失时间 = 0)
    {
        GameObject 实例 = ObjectPool.Instance.GetObject(特效);
        纯特效脚本 脚本 = 实例.GetComponent<纯特效脚本>();
        脚本.初始化(绑定角色, 实例);
        实例.transform.position = new Vector3(生成位置.x, 生成位置.y, 0);
        // 生成大小 multiplies the instance's existing localScale per axis.
        实例.transform.localScale = new Vector3(实例.transform.localScale.x * 生成大小.x, 实例.transform.localScale.y * 生成大小.y, 1f);
        // A 水平方向 of -1 turns the effect about the y axis; any other value leaves it unrotated.
        实例.transform.rotation = 水平方向 == -1 ? new Quaternion(0, 180, 0, 0) : Quaternion.identity;
        Transform 跟随 = 跟随对象(跟随类型, 绑定角色, null);
        if (跟随 != null)
        {
            实例.transform.SetParent(跟随, true);
        }
        // Restarts state 动画 on layer 0 from its beginning; effects without an Animator skip this
        // step.
        实例.GetComponent<Animator>()?.Play(动画, 0, 0);
        if (消失时间 > 0)
        {
            脚本.定时销毁(消失时间);
        }
        return 实例;
    }

    public GameObject 生成纯特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, string 跟随类型, 攻击特效脚本 绑定特效)
    {
        // Spawns unparented, then parents to the effect's base for any type starting with "跟随",
        // including the camera types.
        GameObject 实例 = 生成纯特效(特效, 生成位置, 生成大小, 水平方向, 动画, "不跟随", 绑定特效.绑定角色);
        if (跟随类型.StartsWith("跟随"))
        {
            实例.transform.SetParent(绑定特效.特效底座.transform, true);
        }
        return 实例;
    }

    public void 生成伤害跳字(int 伤害值, Vector2 位置, string 归属, bool 是否暴击)
    {
        GameObject 跳字 = ObjectPool.Instance.GetObject(伤害跳字预制体);
        跳字.transform.position = new Vector3(位置.x, 位置.y, 0);
        跳字.GetComponent<伤害跳字>().初始化(伤害值, 归属, 是否暴击);
        Debug.Log("伤害跳字 " + 伤害值 + (是否暴击 ? " 暴击" : ""));
    }

    public void 生成恢复跳字(int 恢复值, Vector2 位置)
    {
        GameObject 跳字 = ObjectPool.Instance.GetObject(伤害跳字预制体);
        跳字.transform.position = new Vector3(位置.x, 位置.y, 0);
        跳字.GetComponent<伤害跳字>().初始化(恢复值);
        Debug.Log("恢复跳字 " + 恢复值);
    }
    #endregion

    //场上一方倒下即结束战斗，显示结束面板；小队对战中倒下的一方还有队员时，2秒后进入下一回合
    public void 角色死亡结算(Character 死亡角色)
    {
        全局管理脚本 全局 = 全局管理脚本.Instance;
        // Once a death has been accepted, later calls do nothing until 是否战斗状态 is set again; a
        // character not currently on the field is ignored.
        if (!是否战斗状态 || (死亡角色 != 全局.己方角色实例 && 死亡角色 != 全局.敌方角色实例))
        {
            return;
        }
        是否战斗状态 = false;
        Debug.Log(死亡角色.角色归属 + "角色死亡，战斗结束");
        int 方 = 死亡角色.角色归属 == "己方" ? 0 : 1;
        // Slots run from 0 to 2, so a side that loses its fighter in slot 2 ends the match.
        if (是否小队对战 && 全局.双方当前登场位[方] < 2)
        {
            //倒下的一方换下一位满状态登场，留下的一方带着当前血量与奥义点
            Character 留下 = 方 == 0 ? 全局.敌方角色实例 : 全局.己方角色实例;
            // For example, 450 of 1000 health gives a ratio of 0.45.
            全局管理脚本.对战继承信息 留下信息 = new 全局管理脚本.对战继承信息 { 当前血量比例 = (float)留下.当前血量 / 留下.总血量, 当前奥义点数 = 留下.当前奥义点数 };
            // The fallen side gets default info for its fresh fighter; 继承 applies both sides' info
            // in the next Start.
            全局.己方对战继承信息 = 方 == 0 ? new 全局管理脚本.对战继承信息() : 留下信息;
            全局.敌方对战继承信息 = 方 == 1 ? new 全局管理脚本.对战继承信息() : 留下信息;
            全局.双方当前登场位[方]++;
            List<int> 阵容 = 方 == 0 ? 全局.己方阵容 : 全局.敌方阵容;
            GameObject 下一位 = 预制体池.Instance.忍者池.角色信息[阵容[全局.双方当前登场位[方]]].图标绑定对象;
            if (方 == 0) 全局.己方登场角色 = 下一位; else 全局.敌方登场角色 = 下一位;
            // Invoke counts scaled time, so a death during slow motion delays the next round.
            Invoke(nameof(下一回合), 2);
            return;
        }
        // Only an enemy death saves endless progress; a loss leaves the save untouched here.
        if (全局.玩法模式 == "无尽试炼" && 死亡角色.角色归属 == "敌方")
        {
            //胜利：进入下一层，记下剩余血量与奥义点；失败则保留再战
            Character 己方 = 全局.己方角色实例;
            存档读档脚本.存档实例玩法.无尽试炼当前层++;
            存档读档脚本.存档实例玩法.无尽是否再战 = false;
            存档读档脚本.存档实例玩法.无尽当前血量比例 = (float)己方.当前血量 / 己方.总血量;
            存档读档脚本.存档实例玩法.无尽当前奥义点 = 己方.当前奥义点数;
            存档读档脚本.保存存档("玩法");
        }
        战斗UI管理脚本.Instance.战斗结束面板.SetActive(true);
    }

    private void 下一回合()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("战斗加载场景");
    }
}
