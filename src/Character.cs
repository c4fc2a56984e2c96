/*
 * Runs one fighter in a 2D battle. Each frame, Update reads movement input and moves a ground base
 * (底座位置) plus a separate body transform (角色位置); the body's height above the base is the airborne
 * height. Update also advances every timer and settles the hit, super-armor, block and
 * invincibility states. Attacks and hits are string-valued states in 攻击状态 and 受击状态, and most hit
 * reactions apply only when the incoming strength is at least 霸体等级. Damage, protection scaling,
 * knockback, grabs and time stops all change these shared fields. Hit boxes, effects and sounds
 * are created through scene singletons such as 战斗通用事件.Instance, and subclasses fill in the empty
 * virtual skill methods.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Many entry points are empty virtuals here, including 使用普攻, 使用一技能, 双击摇杆, 受击事件 and the 回调 methods.
/// A subclass overrides them and builds its moves from the shared helpers such as 攻击转阶段, 水平冲刺 and
/// 生成攻击框.
/// </summary>
public class Character : MonoBehaviour
{
    [Header("底座控制部分")]
    public Vector2 输入方向;
    public Stick 摇杆组件;
    public Vector2 摇杆方向数据;
    /// <summary>
    /// Holds the direction of the previous input frame; Move compares the next fresh input against
    /// it to detect a double tap.
    /// </summary>
    public Vector2 双击摇杆输入方向;
    /// <summary>
    /// Move copies this from the stick only while the stick is deflected and writes 0 when keyboard
    /// input is used. That lets facing follow the stick even on frames where 输入方向.x is 0.
    /// </summary>
    public int 摇杆水平方向;
    /// <summary>
    /// Double-tap window in seconds. Move resets it to 0.15 on every frame that has input, and 底座维护
    /// counts it down before Move reads it.
    /// </summary>
    public float 连按倒计时;
    public SpriteRenderer 底座贴图;

    [Header("人机变量")]
    //人机
    private 人机控制脚本 人机控制器;

    //******************************************************************************************
    [Header("通用组件/预制体调用")]
    #region 通用组件/预制体调用

    //控制
    private Rigidbody2D 移动控制;

    //动画
    protected Animator 角色动画;

    //位置
    public Transform 底座位置;
    public Transform 角色位置;

    //贴图
    public SpriteRenderer 角色贴图;
    #endregion   
    //******************************************************************************************
    [Header("显示参数")]
    #region 显示参数
    [Range(0f, 100f)] public float 总能量 = 100f;
    /// <summary>
    /// Clamped to 总奥义点数 every frame. 使用奥义 needs at least 4 points and spends them all; 替身 costs 1.
    /// </summary>
    [Range(0f, 6f)] public int 当前奥义点数 = 2;
    [Range(0f, 6f)] public int 总奥义点数 = 4;
    [Range(0f, 6f)] public int 奥义解锁点数 = 4;
    [Range(0f, 100f)] public float 当前能量;
    /// <summary>
    /// 状态维护 trims 当前血量 to this value, so healing above the maximum lasts at most one frame.
    /// </summary>
    public int 总血量 = 10000;
    /// <summary>
    /// When this reaches 0 or below, 状态维护 sets it to 0 and calls 角色死亡.
    /// </summary>
    public int 当前血量 = 10000;
    #endregion

    //******************************************************************************************
    [Header("基本信息")]
    #region 基本信息
    /// x代表长度，y代表高度
    public float[] 角色体型 = new float[2] { 4.5f, 2.5f };
    public float 移动速度 = 12f;
    [Header("冷却计时器")]
    public float 技能冷却刷新计时;
    public float 一技能冷却计时;
    public float 二技能冷却计时;
    public float 奥义冷却计时;
    public float 秘卷冷却计时;
    public float 通灵冷却计时;
    public float 替身冷却计时;
    public float 子技能一冷却计时;
    public float 子技能二冷却计时;
    /// <summary>
    /// Base cooldown for 替身; 替身 applies it with a floor of 0.5 s.
    /// </summary>
    public float 替身冷却 = 15f;
    public float 组合技可接计时;
    public float 移动取消后摇计时;
    /// <summary>
    /// Seconds subtracted from 通灵 cooldowns. The 切人 types subtract 2.5/3.5 of it instead.
    /// </summary>
    public float 通灵冷却缩减;
    [Header("黄条计时")]
    public float 普攻强化计时;
    /// <summary>
    /// Follow-up windows. 技能冷却刷新 counts the 3段 timer down first and only touches the 2段 timer once
    /// the 3段 one is 0.
    /// </summary>
    public float 一技能2段可接计时;
    public float 一技能3段可接计时;
    public float 二技能2段可接计时;
    public float 二技能3段可接计时;
    [Header("黄条计时")]
    public float 普攻黄条值;
    public float 一技能黄条值;
    public float 二技能黄条值;
    public float 奥义黄条值;
    public bool 一技能命中;
    public bool 二技能命中;
    public bool 一技能禁用;
    public bool 二技能禁用;
    public bool 主动替身可用;
    [Header("属性加成")]
    public float 暴击率 = 10f;
    [Header("属性加成")]
    public float 暴击倍率 = 1.5f;
    [Header("秘卷通灵")]
    public string 绑定秘卷;
    [Header("秘卷通灵")]
    public string 绑定通灵;
    #endregion

    //******************************************************************************************
    #region 其他变量
    public string 角色名称;
    public string 角色归属;
    public string 角色控制方;
    /// <summary>
    /// "暂无" means no special form. When 是否双形态受击 is set and this holds another value, hit animation
    /// names get the form appended in full-width brackets.
    /// </summary>
    public string 特殊形态 = "暂无";
    public string 强化形态 = "暂无";
    public bool 是否双形态受击;
    public bool 是否变速;
    public bool 是否减速;
    public bool 是否加速;
    public bool 是否脱战;
    /// <summary>
    /// Sum of all active speed buffs and debuffs; Move adds it to 移动速度 before scaling.
    /// </summary>
    public float 额外移速;
    public float 变速速度;
    public float 变速速度2;
    /// <summary>
    /// Running total of speed taken away by 移速减少, so the exact amount can be returned when 减速计时
    /// runs out.
    /// </summary>
    public float 减速累积;
    public float 减速计时;
    public float 加速累积;
    public float 加速计时;

    [Header("属性加成")]
    public float 伤害加成;
    public float 普攻伤害加成;
    public float 一技能伤害加成;
    public float 二技能伤害加成;
    public float 奥义伤害加成;
    public float 秘卷伤害加成;
    public float 通灵伤害加成;
    public float 一技能冷却缩减比例;
    public float 二技能冷却缩减比例;
    #endregion   
    //******************************************************************************************
    #region 受击变量
    [Header("受击相关")]
    //自循环变量
    public BoxCollider2D 角色碰撞;
    /// <summary>
    /// Body y minus base y. 浮空下落 refreshes it every frame, and 僵直 expiry and 保护值更新 read it.
    /// </summary>
    public float 浮空高度;
    /// <summary>
    /// Hit states assigned in this class are "无", "僵直", "浮空", "躺地", "抓取" and "死亡"; "无" means the
    /// character is free to act.
    /// </summary>
    public string 受击状态 = "无";
    //僵直相关
    [SerializeField] private float 僵直计时;

    //躺地相关
    [SerializeField] private float 躺地计时 = 1f;

    //抓取相关
    [SerializeField] private float 抓取计时;
    /// <summary>
    /// Shared by the battle-wide 时停 and the per-character 卡肉; 计时轮循 clears 是否时停 when it runs out.
    /// </summary>
    [SerializeField] private float 时停计时;
    [SerializeField] private float 吸附计时;
    public string 抓取标志 = "暂无";
    public bool 是否时停;
    public bool 是否吸附;

    //保护相关
    public float 叠加防御力 = 0f;
    /// <summary>
    /// Damage fraction removed by 护盾 or 防反; 护盾解除 resets it to 0.
    /// </summary>
    public float 免伤率 = 0f;
    /// <summary>
    /// Divisor in the damage formula: 1 means no reduction, and 格挡清除 restores it to 1.
    /// </summary>
    public float 格挡防御 = 1f;
    /// <summary>
    /// Extra reduction from air-combo protection, 0.04 per protection level from level 3 up; 奥义
    /// damage ignores it.
    /// </summary>
    public float 保护值免伤率 = 0f;
    [Header("保护相关")]
    public float 下落速度 = 0f;
    /// <summary>
    /// Gravity for airborne hits. -25 is only the starting value: the first call to 保护值更新
    /// recomputes it as -(29 + 浮空保护等级).
    /// </summary>
    public float 下落加速度 = -25f;
    public float 吸附速度;
    /// <summary>
    /// Upward speed for a bounce: 40% of the downward speed at impact.
    /// </summary>
    private float 弹地速度 = 0f;
    /// <summary>
    /// Allows one ground bounce per launch. Each launch, grab or reset sets it again, and a bounce
    /// clears it.
    /// </summary>
    private bool 是否可弹地 = true;
    /// <summary>
    /// True until the first launch after a reset (替身 or 躺地结束). The first launch snapshots the
    /// current health into 首次击飞时血量.
    /// </summary>
    [SerializeField] private bool 是否首次击飞 = true;
    /// <summary>
    /// Set true by the grab methods and cleared by the next 僵直, 击飞, 浮空 or 击落.
    /// </summary>
    public bool 是否可起立 = false;
    public bool 是否强制弹地 = false;
    /// <summary>
    /// Damage taken while airborne (or while grabbed above 0.1 height) since the last reset.
    /// </summary>
    private int 浮空保护值 = 0;
    /// <summary>
    /// floor(10 × 浮空保护值 / 总血量). From level 2 up, the next landing cannot bounce.
    /// </summary>
    private int 浮空保护等级 = 0;
    /// <summary>
    /// Damage taken while lying on the ground; it shortens the next lying time.
    /// </summary>
    [SerializeField] private int 扫地保护值 = 0;
    /// <summary>
    /// Health at the first launch of a combo. 躺地计时 compares 扫地保护值 against 10% and 20% of it.
    /// </summary>
    [SerializeField] private int 首次击飞时血量 = 0;
    /// <summary>
    /// When set, grab-following also adds this character's 浮空高度, and the grab ends early once that
    /// character is itself hit.
    /// </summary>
    public Character 跟随抓取绑定对象;
    public Transform 跟随抓取绑定位置;
    /// <summary>
    /// Following runs while this is above 0. 计时轮循 zeroes it when 抓取计时 ends, and 浮空下落 zeroes it when
    /// the bound character is hit.
    /// </summary>
    public float 跟随抓取计时;
    public Vector2 跟随抓取偏移位置;
    public Vector2 吸附目标位置;
    #endregion
    //******************************************************************************************
    [Header("无敌相关")]
    #region 无敌相关
    //无敌
    public bool 是否无敌;
    public bool 是否消失;
    /// <summary>
    /// Counts stacked invincibility sources. 是否无敌 is cleared only when the count drops to 0.
    /// </summary>
    public int 无敌层数;
    public float 无敌持续计时;
    /// <summary>
    /// Added to the 1.8 s base invincibility granted by 替身.
    /// </summary>
    public float 替身无敌延长时间;
    public float 替身无敌计时;
    public bool 是否死亡;
    #endregion
    //******************************************************************************************
    [Header("霸体相关")]
    #region 霸体相关
    //霸体系统
    public int 霸体等级;
    public bool 是否霸体;
    public float 霸体持续计时;
    /// <summary>
    /// For 0.5 s after 霸体 or 格挡, level-3 armor with a running 霸体持续计时 is not released by 状态维护.
    /// </summary>
    [SerializeField] private float 霸体使用保护计时;
    [SerializeField] private float 格挡持续计时;
    public int 格挡次数;
    /// <summary>
    /// 黑绝 charges are spent before normal 格挡次数. While any remain, 格挡解除 keeps the block active.
    /// </summary>
    public int 黑绝格挡次数;
    public bool 是否格挡;
    public bool 是否护盾;
    #endregion
    //******************************************************************************************
    [Header("移动转向")]
    #region 移动转向
    public bool 是否主控;
    public bool 是否副控;
    public Vector2 移动方向;
    /// <summary>
    /// Facing. x is ±1 and always goes together with the identity or mirrored rotation; y copies
    /// the vertical input sign.
    /// </summary>
    public Vector2 攻击方向;

    //冲刺变量
    private float 冲刺距离;
    /// <summary>
    /// Stores the x position where the dash started, not a distance. 冲刺 compares the body's current
    /// x against it.
    /// </summary>
    private float 当前冲刺距离;
    private float 冲刺阻力;
    public bool 是否冲刺 = false;
    /// <summary>
    /// Only x is used, and it is a non-negative speed magnitude; the sign lives in 冲刺方向.x.
    /// </summary>
    public Vector2 冲刺速度;
    public Vector2 冲刺方向;

    //击退
    public bool 是否击退 = false;
    /// <summary>
    /// Knockback speed held while the character is time-stopped. 计时轮循 moves it into 冲刺速度.x when the
    /// stop ends.
    /// </summary>
    public float 击退存储速度;

    //跳跃变量
    private float 跳跃加速度;
    private float 跳跃高度;
    /// <summary>
    /// Stores the y position where the jump started; 冲刺 ends the rise once the body has climbed
    /// 跳跃高度 above it.
    /// </summary>
    private float 当前跳跃高度;
    public bool 是否跳跃 = false;
    #endregion
    //******************************************************************************************
    [Header("后摇可接")]
    #region 后摇可接
    public bool 移动可接;
    public bool 一技能可接;
    public bool 二技能可接;
    public bool 奥义可接;
    public bool 秘卷通灵可接;
    public bool 普攻可接;
    public bool 组合技可接;
    public bool 子技能一可接;
    public bool 子技能二可接;
    #endregion
    //******************************************************************************************
    [Header("特殊赋值部分")]
    #region 特殊赋值部分
    public List<AudioClip> 角色音频;
    public List<AudioClip> 命中音效;
    public List<GameObject> 技能预制体;
    public List<GameObject> 通用特效预制体;
    public Sprite 角色头像;
    public List<Sprite> 技能图标 = new List<Sprite>(3);
    public GameObject 替身特效;
    public List<string> 特殊标志位表;
    #endregion
    //******************************************************************************************
    [Header("忍者池数据")]
    #region 忍者池数据
    //彩蛋图
    public List<奥义图类> 奥义图信息;
    public List<彩蛋图类> 彩蛋图信息;
    /// <summary>
    /// Serializable so 奥义图信息 entries can be edited in the Unity Inspector.
    /// </summary>
    [System.Serializable]
    public class 奥义图类
    {
        public string 奥义击杀文字;
        public Sprite 奥义图图片;
        public AudioClip 奥义图音频;
    }
    /// <summary>
    /// Same fields as 奥义图类 plus 敌方名称, so each entry is tied to an opponent name.
    /// </summary>
    [System.Serializable]
    public class 彩蛋图类
    {
        public string 敌方名称;
        public string 奥义击杀文字;
        public Sprite 奥义图图片;
        public AudioClip 奥义图音频;
    }
    #endregion
    //******************************************************************************************
    [Header("攻击相关")]
    #region 人机赋值部分
    public string 攻击状态 = "无";
    public string 攻击状态副本 = "无";
    [Header("人机赋值部分")]
    public float 奥义斩杀时间 = 10f;
    public float 奥义斩杀血量 = 2600f;
    //动画名称
    public string 当前动画名 = "待机";
    protected int 临时动画帧 = -1;
    protected string 临时动画名 = "空";
    //动画停止
    [Header("动画相关")]
    public bool 是否动画停止;
    //转阶段保护
    protected float 攻击转阶段保护计时;
    //结束动画的动作
    public int 当前动画帧;
    #endregion

    #region 初始化
    /// <summary>
    /// Caches components. The AI script and Animator come from children and the Rigidbody2D from a
    /// parent, so the instant-move methods shift the parent object.
    /// </summary>
    protected virtual void Awake()
    {
        人机控制器 = GetComponentInChildren<人机控制脚本>();
        角色动画 = GetComponentInChildren<Animator>();
        角色位置 = GetComponent<Transform>();
        移动控制 = GetComponentInParent<Rigidbody2D>();
    }
    /// <summary>
    /// Must run after the inspector has set 角色归属 and 角色控制方, because it chooses the base sprite and
    /// the starting facing from them.
    /// </summary>
    protected virtual void Start()
    {
        //初始设置
        if (角色归属 == "敌方")
        {
            // Index 1 of the stored sprites is the enemy base, index 0 the ally base.
            底座贴图.sprite = 底座贴图.GetComponent<贴图存储脚本>().贴图[1];
            // A "影分身" keeps whatever facing it was given instead of being forced to face the
            // opposite side.
            if (角色控制方 != "影分身")
            {
                攻击方向 = new Vector2(-1, 0);
                角色位置.rotation = new Quaternion(0, 180, 0, 0);
            }
        }
        else if (角色归属 == "己方")
        {
            底座贴图.sprite = 底座贴图.GetComponent<贴图存储脚本>().贴图[0];
            if (角色控制方 != "影分身")
            {
                攻击方向 = new Vector2(1, 0);
                角色位置.rotation = Quaternion.identity;
            }
        }
        // Must succeed before Move runs for a human-controlled 己方 character, because Move reads
        // 摇杆组件 without a null check.
        摇杆组件 = 显示UI脚本.Instance.虚拟摇杆.GetComponent<Stick>();
    }
    /// <summary>
    /// Empty hook for subclasses.
    /// </summary>
    public virtual void 切换上场()
    {

    }
    /// <summary>
    /// Spawns one preset hit box at the base and then shakes the screen. The arguments follow
    /// 生成攻击框's parameter order: a 7×2 box, 0–6 air range, 0.15 s, 150 damage, strength 1, with
    /// knock-up, stun and knockback responses filled in.
    /// </summary>
    public void 切换攻击()
    {
        生成攻击框(new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(7, 2), "普攻2段", this, new float[] { 0, 6 }, 0.15f, 150, 1, "通灵",
                "击飞", 8, "空中受击2", "僵直", 1.3f, "地面受击2", "击飞", 12, "空中受击2", "暂无", 0, "受击动作", "",
                "水平击退", 1, 1, 10, 15, "暂无", 0f, 0f, 0f, 0.1f, 0f, "单次",  2, 0, "打击", 7, "暂无", "暂无");
        //这个是举例

        战斗通用事件.Instance.屏幕抖动("", 1);
    }
    /// <summary>
    /// Order matters. Input and movement run first, then airborne physics and timers, then the
    /// animation end checks and armor/state upkeep. The idle/move animation comes after those, so a
    /// state cleared this frame already decides what plays.
    /// </summary>
    protected virtual void Update()
    {
        //底座
        底座维护();
        //下落受击维护
        浮空下落();
        //计时维护
        计时轮循();
        //动画
        动画帧检测();
        //状态维护
        霸体更新();
        状态维护();
        // Must follow 状态维护 so a hit that reset 攻击状态 this frame does not get overwritten by the
        // idle animation.
        默认状态维护();
        //移动取消后摇
        移动取消后摇();
    }
    #endregion
    #region 底座维护
    /// <summary>
    /// Copies the stick reading, ticks the double-tap timer, applies input movement and
    /// dash/knockback, then clamps the base to the map edges.
    /// </summary>
    public void 底座维护()
    {
        if (摇杆组件 != null)
        {
            摇杆方向数据 = 摇杆组件.摇杆方向;
        }

        // Ticking here, before Move, is what lets Move's window test see the time elapsed since
        // the last input frame.
        if (连按倒计时 > 0f)
        {
            连按倒计时 -= Time.deltaTime;
        }
        //输入命令
        Move();
        //基础冲刺
        冲刺();
        // In normal play the base is clamped into 地图x轴边缘/地图y轴边缘 every frame.
        if (!是否脱战)
        {
            //基础
            底座位置.position = new Vector3(Mathf.Clamp(底座位置.position.x, 战斗通用事件.Instance.地图x轴边缘[0], 战斗通用事件.Instance.地图x轴边缘[1]),
                Mathf.Clamp(底座位置.position.y, 战斗通用事件.Instance.地图y轴边缘[0], 战斗通用事件.Instance.地图y轴边缘[1]));
        }
        else
        {
            // After 脱战, the clamp applies only while in a non-退场 attack, so the 退场 stage and idle
            // frames can leave the arena.
            if (攻击状态 != "无" && 攻击状态 != "退场")
            {
                //基础
                底座位置.position = new Vector3(Mathf.Clamp(底座位置.position.x, 战斗通用事件.Instance.地图x轴边缘[0], 战斗通用事件.Instance.地图x轴边缘[1]),
                    Mathf.Clamp(底座位置.position.y, 战斗通用事件.Instance.地图y轴边缘[0], 战斗通用事件.Instance.地图y轴边缘[1]));
            }
        }
    }
    //冲刺
    private void 冲刺()
    {
        // The dash and jump steps run only while not being hit. The cleanup below runs regardless.
        if (受击状态 == "无")
        {
            if (是否冲刺)
            {
                // Moves the base only; the body follows through 落地 or the airborne code.
                底座位置.position = new Vector3(底座位置.position.x + 冲刺方向.x * 冲刺速度.x * Time.deltaTime, 底座位置.position.y, 0);
                // The dash runs at full speed until the body has moved 冲刺距离 from the start x, then
                // slows. Example: 冲刺阻力 5 removes 50 speed units per second until the speed reaches
                // 0 and the dash ends.
                if (Mathf.Abs(角色位置.position.x - 当前冲刺距离) >= 冲刺距离)
                {
                    冲刺速度.x -= 冲刺阻力 * Time.deltaTime * 10f;
                    if (冲刺速度.x <= 0)
                    {
                        是否冲刺 = false;
                    }
                }
            }
            //起跳
            if (Mathf.Abs(角色位置.position.y - 当前跳跃高度) >= 跳跃高度 && 是否跳跃)
            {
                // Reached the jump height above the start y: stop rising. 落地 below then snaps the
                // body to the base on the same frame if idle.
                下落速度 = 0f;
                跳跃加速度 = 0f;
                是否跳跃 = false;
            }
            // While idle, not jumping and in no special form, the body is pinned to the base every
            // frame.
            if (攻击状态 == "无" && !是否跳跃 && 特殊形态 == "暂无")
            {
                落地();
            }
        }
        // Any hit cancels a dash and speed-change movement.
        if (受击状态 != "无")
        {
            if (是否冲刺)
            {
                是否冲刺 = false;
            }
            if (是否变速)
            {
                变速解除();
            }
        }
        // Speed-change movement exists only during attacks other than 替身.
        if (攻击状态 == "无" || 攻击状态 == "替身")
        {
            if (是否变速)
            {
                变速解除();
            }
        }
        // Knockback decays from its first frame, unlike a dash, which holds full speed over its
        // distance first.
        if (是否击退)
        {
            if (冲刺速度.x > 0)
            {
                底座位置.position = new Vector3(底座位置.position.x + 冲刺方向.x * 冲刺速度.x * Time.deltaTime, 底座位置.position.y, 0);
                冲刺速度.x -= 冲刺阻力 * Time.deltaTime * 10f;
            }
            // Knockback ends only when the speed is spent and no speed is parked from a time stop.
            // Otherwise it would be lost before the stop ends.
            if (冲刺速度.x <= 0f && 击退存储速度 == 0)
            {
                是否击退 = false;
            }
        }
    }
    /// <summary>
    /// Picks 输入方向 from the stick, keys or nothing. If idle and not hit, it turns the character and
    /// walks the base. It then checks for a double tap and applies speed-change movement during
    /// attacks.
    /// </summary>
    public void Move()
    {
        // AI-controlled characters skip all of these assignments, so their 输入方向 is left as it
        // already is.
        if (角色归属 == "己方" && 战斗通用事件.Instance.是否战斗状态)
        {
            if (!人机控制器.是否启用人机)
            {
                if (是否主控)
                {
                    // A centred stick falls back to the 己方 keyboard input and zeroes 摇杆水平方向.
                    if (摇杆组件.摇杆方向 == Vector2.zero)
                    {
                        输入方向 = 战斗通用事件.Instance.己方移动按键输入;
                        摇杆水平方向 = 0;
                    }
                    else
                    {
                        输入方向 = 摇杆组件.摇杆方向;
                        摇杆水平方向 = 摇杆组件.摇杆水平方向;
                    }
                }
                else if (是否副控)
                {
                    // The secondary player on the 己方 side reads the 敌方 key set.
                    输入方向 = 战斗通用事件.Instance.敌方移动按键输入;
                }
                else
                {
                    输入方向 = Vector2.zero;
                }
            }
        }
        else if (角色归属 == "敌方" && 战斗通用事件.Instance.是否战斗状态)
        {
            if (!人机控制器.是否启用人机)
            {
                输入方向 = 战斗通用事件.Instance.敌方移动按键输入;
            }
        }
        else
        {
            // Outside battle, input is zero regardless of side or AI.
            输入方向 = new Vector2(0, 0);
        }



        // Turning and walking happen only when the character is neither attacking nor being hit.
        if (攻击状态 == "无" && 受击状态 == "无")
        {
            //转朝向
            #region 转向

            //水平移动和翻转
            if (输入方向.x == 0)
            {
                移动方向.x = 0;
                // With no horizontal input, facing can still follow the stick's own horizontal
                // reading.
                if (摇杆水平方向 == 1)
                {
                    攻击方向.x = 1;
                    角色位置.rotation = Quaternion.identity;
                }
                else if (摇杆水平方向 == -1)
                {
                    攻击方向.x = -1;
                    角色位置.rotation = new Quaternion(0, 180, 0, 0);
                }
            }
            else
            {
                if (输入方向.x > 0)
                {
                    移动方向.x = 1;
                    攻击方向.x = 1;
                    角色位置.rotation = Quaternion.identity;
                }
                else
                {
                    移动方向.x = -1;
                    攻击方向.x = -1;
                    角色位置.rotation = new Quaternion(0, 180, 0, 0);
                }
            }

            //垂直移动和翻转
            if (输入方向.y == 0)
            {
                移动方向.y = 0;
                攻击方向.y = 0;
            }
            else
            {
                if (输入方向.y > 0)
                {
                    移动方向.y = 1;
                    攻击方向.y = 1;
                }
                else
                {
                    移动方向.y = -1;
                    攻击方向.y = -1;
                }
            }
            #endregion
            //是否在移动
            if (攻击状态 == "无")
            {
                是否冲刺 = false;
                冲刺速度.x = 0;
                冲刺阻力 = 0f;
                if (!是否时停)
                {
                    // Walk speed is (额外移速 + 移动速度) × 11/12, clamped to 1–99. Example: 移动速度 12 with
                    // no buffs gives 11 units/s horizontally and 0.4 × 11 = 4.4 units/s
                    // vertically.
                    float a = Mathf.Clamp((额外移速 + 移动速度) * 11f / 12f, 1f, 99f);
                    底座位置.position = new Vector2(底座位置.position.x + 移动方向.x * a * Time.deltaTime, 底座位置.position.y + 移动方向.y * 0.4f * a * Time.deltaTime);
                }
            }
        }

        // Holding a direction re-arms the window every frame. The countdown only drops below the
        // threshold after a release.
        if (输入方向 != Vector2.zero)
        {
            // The second tap must be the same direction and arrive while the timer is between 0
            // and 0.15 − 5·dt. At 60 fps, that is roughly 0.08–0.15 s after the first input frame.
            if (连按倒计时 < 0.15f - Time.deltaTime * 5f && 连按倒计时 > 0f && 输入方向 == 双击摇杆输入方向)
            {
                连按倒计时 = 0f;
                双击摇杆输入方向 = Vector2.zero;
                print("双击摇杆！");
                双击摇杆();
            }
            else
            {
                // A new or different direction re-arms the window and becomes the direction to
                // match.
                连按倒计时 = 0.15f;
                双击摇杆输入方向 = 输入方向;
            }
        }

        if (攻击状态 != "无" && 是否变速 && !是否时停)
        {
            // During an attack with 变速 active, the base moves directly by input: 变速速度 horizontally
            // and half of 变速速度2 vertically.
            底座位置.position = new Vector2(底座位置.position.x + 输入方向.x * 变速速度 * Time.deltaTime, 底座位置.position.y + 输入方向.y * 0.5f * 变速速度2 * Time.deltaTime);
        }
    }
    /// <summary>
    /// Plays 移动 or 待机 only when idle, not hit, in no special form and outside the stage-change
    /// window, so it never cuts into an attack or hit animation.
    /// </summary>
    protected virtual void 默认状态维护()
    {
        if (攻击状态 == "无" && 受击状态 == "无" && 特殊形态 == "暂无" && 攻击转阶段保护计时 <= 0f)
        {
            if (输入方向.x != 0 || 输入方向.y != 0)
            {
                //动画维护
                角色动画.Play("移动");
            }
            else
            {
                角色动画.Play("待机");
            }

        }
    }
    /// <summary>
    /// Once an attack has opened 移动可接, any movement input ends that attack by resetting 攻击状态.
    /// </summary>
    public void 移动取消后摇()
    {
        // Blocked during the first 0.1 s of a stage, during hits and during time stop.
        if (攻击转阶段保护计时 <= 0f && 受击状态 == "无" && !是否时停 && 移动可接)
        {
            if (输入方向.x != 0 || 输入方向.y != 0)
            {
                移动取消后摇计时 = 0.1f;
                移动可接 = false;
                print("移动取消后摇" + 攻击状态);
                攻击状态 = "无";
                移动取消后摇计时 = 0f;
            }
        }
    }
    /// <summary>
    /// Empty hook that Move calls when a double tap is detected.
    /// </summary>
    public virtual void 双击摇杆()
    {

    }
    #endregion
    #region 状态更新
    /// <summary>
    /// Integrates falling for airborne hits and jumps, drives 吸附 and grab-following, and finally
    /// refreshes 浮空高度.
    /// </summary>
    protected void 浮空下落()
    {
        // The whole gravity step freezes while this character is time-stopped.
        if (!是否时停)
        {
            if (受击状态 != "无")
            {
                浮空高度 = 角色位置.position.y - 底座位置.position.y;

                if (受击状态 == "浮空")
                {
                    // Simple gravity: velocity += 下落加速度·dt, then the body moves by velocity·dt.
                    下落速度 += 下落加速度 * Time.deltaTime;

                    角色位置.Translate(new Vector3(0, 下落速度) * Time.deltaTime);
                    // Landing is detected only while moving downward, so a fresh launch with
                    // positive speed is not treated as a landing.
                    if (角色位置.position.y <= 底座位置.position.y && 下落速度 < 0)
                    {
                        // Example: an impact at −20 stores a bounce speed of −8, which becomes +8
                        // upward if a bounce happens.
                        弹地速度 = 下落速度 * 0.4f;
                        下落速度 = 0f;
                        角色位置.position = 底座位置.position;
                        // Forced bounces (击落) always bounce. Otherwise the character lies down if
                        // it has already bounced once, has protection level 2 or more, or has
                        // super armor.
                        if (!是否强制弹地 && (!是否可弹地 || 浮空保护等级 >= 2 || 是否霸体))
                        {
                            受击动画("躺地");
                            受击状态 = "躺地";
                            // Lying time depends on ground protection relative to 首次击飞时血量. Example
                            // with 8000 snapshot health: below 800 gives 0.5 s, below 1600 gives
                            // 0.3 s, otherwise 0.1 s. The first launch of a combo always gives 0.5
                            // s.
                            if ((扫地保护值 < 0.1f * 首次击飞时血量 && !是否首次击飞) || 是否首次击飞)
                            {
                                躺地计时 = 0.5f;
                            }
                            else if (扫地保护值 < 0.2f * 首次击飞时血量 && !是否首次击飞)
                            {
                                躺地计时 = 0.3f;
                            }
                            else
                            {
                                躺地计时 = 0.1f;
                            }
                        }
                        else
                        {
                            // Bounces once: 是否可弹地 is cleared, so the next landing goes to 躺地.
                            下落速度 = -1f * 弹地速度;
                            是否可弹地 = false;
                            受击动画("弹地");
                            是否强制弹地 = false;
                        }
                    }
                }
            }
            // Jump physics use 跳跃加速度 instead of hit gravity and run only while not being hit.
            if (受击状态 == "无" && 是否跳跃)
            {
                下落速度 += 跳跃加速度 * Time.deltaTime;
                角色位置.Translate(new Vector3(0, 下落速度) * Time.deltaTime);
                if (角色位置.position.y <= 底座位置.position.y && 下落速度 < 0)
                {
                    下落速度 = 0f;
                    角色位置.position = 底座位置.position;
                    是否跳跃 = false;
                }
            }
        }
        // 吸附 pulls the base toward 吸附目标位置 at 吸附速度. Grabbed characters keep their timer running but
        // do not move, and level-3 armor stops the pull at once.
        if (是否吸附 && 吸附计时 > 0f)
        {
            吸附计时 -= Time.deltaTime;
            if (受击状态 != "抓取" && 霸体等级 < 3)
            {
                底座位置.position = Vector3.MoveTowards(底座位置.position, 吸附目标位置, 吸附速度 * Time.deltaTime);
            }
            if (霸体等级 >= 3 || 吸附计时 <= 0f)
            {
                是否吸附 = false;
            }
        }
        // While grabbed, the character is placed at the bound transform plus the offset each
        // frame, for as long as 跟随抓取计时 is positive.
        if (受击状态 == "抓取")
        {
            if (跟随抓取计时 > 0f)
            {
                if (跟随抓取绑定位置 != null)
                {
                    if (跟随抓取绑定对象 != null)
                    {
                        // The grabber must stay unhurt. If it is hit, the binding drops and 抓取计时
                        // is cut to 0.1 s, so the release follows shortly.
                        if (跟随抓取绑定对象.受击状态 == "无")
                        {
                            底座位置.position = new Vector2(跟随抓取绑定位置.position.x + 跟随抓取偏移位置.x, 跟随抓取绑定位置.position.y);
                            角色位置.position = new Vector2(跟随抓取绑定位置.position.x + 跟随抓取偏移位置.x, 跟随抓取绑定位置.position.y + 跟随抓取绑定对象.浮空高度 + 跟随抓取偏移位置.y);
                        }
                        else
                        {
                            跟随抓取绑定对象 = null;
                            跟随抓取计时 = 0f;
                            抓取计时 = 0.1f;
                        }
                    }
                    else
                    {
                        // Bound to a plain transform rather than a character: no height term is
                        // added.
                        底座位置.position = new Vector2(跟随抓取绑定位置.position.x + 跟随抓取偏移位置.x, 跟随抓取绑定位置.position.y);
                        角色位置.position = new Vector2(跟随抓取绑定位置.position.x + 跟随抓取偏移位置.x, 跟随抓取绑定位置.position.y + 跟随抓取偏移位置.y);
                    }
                }
            }
        }
        // Recomputed after all movement, so the timers and the next frame's landing test see this
        // frame's height.
        浮空高度 = 角色位置.position.y - 底座位置.position.y;
    }
    /// <summary>
    /// Clamps health, energy and points, triggers death, and ends any attack when hit. It also
    /// ticks armor and block durations, drops shields and blocks on hit, and starts the exit stage
    /// after 脱战.
    /// </summary>
    protected void 状态维护()
    {
        if (当前血量 > 总血量)
        {
            当前血量 = 总血量;
        }
        else if (0 >= 当前血量)
        {
            当前血量 = 0;
            角色死亡();
        }
        if (当前能量 > 总能量)
        {
            当前能量 = 总能量;
        }
        if (当前奥义点数 > 总奥义点数)
        {
            当前奥义点数 = 总奥义点数;
        }
        //最后状态维护
        if (受击状态 != "无" && 攻击状态 != "无")
        {
            // Being hit always overrides an attack state.
            攻击状态 = "无";
        }
        //霸体倒计时
        if (是否霸体 && !是否时停 && 霸体使用保护计时 >= 0f)
        {
            // Countdown of the 0.5 s window that protects freshly granted level-3 armor.
            霸体使用保护计时 -= Time.deltaTime;
        }
        //出现被击飞
        if (霸体持续计时 > 0f && 是否霸体 && !是否时停)
        {
            // Timed armor always guarantees at least level 2. Level 3 is released early once the
            // protection window has passed.
            if (霸体等级 < 2)
            {
                霸体等级 = 2;
            }
            else if (霸体等级 >= 3 && 霸体使用保护计时 <= 0f)
            {
                霸体解除();
            }
            霸体持续计时 -= Time.deltaTime;
            //格挡倒计时
            if (霸体持续计时 <= 0f)
            {
                霸体解除();
            }
        }
        // Block also guarantees level 2; when its duration ends, 格挡解除 decides whether 黑绝 charges
        // keep it alive.
        if (格挡持续计时 > 0f && 是否霸体 && !是否时停)
        {
            if (霸体等级 < 2)
            {
                霸体等级 = 2;
            }
            格挡持续计时 -= Time.deltaTime;
            if (格挡持续计时 <= 0f && 是否格挡)
            {
                格挡解除();
            }
        }
        // A shield lasts only until the first hit state.
        if (是否护盾 && 受击状态 != "无")
        {
            护盾解除();
        }
        // Being put into any hit state removes blocking entirely, including 黑绝 charges.
        if (受击状态 != "无" && 是否格挡)
        {
            格挡清除();
        }
        if (是否脱战)
        {
            if (攻击状态 == "无" && 受击状态 == "无")
            {
                // Starts the 退场 stage as soon as the character is free. 底座维护 then stops clamping
                // it, and 攻击结束 moves the base off-map.
                攻击转阶段("退场", "秘卷通灵", 0);
            }
        }
    }


    /// <summary>
    /// Runs once thanks to 是否死亡, although 状态维护 calls it every frame while health is 0. It stops AI
    /// and collisions, plays the death animation, half-fades the sprite, starts the
    /// blink-and-destroy coroutine and reports the death to 战斗通用事件.
    /// </summary>
    public virtual void 角色死亡()
    {
        if (!是否死亡)
        {
            // Reads the AI script on this object itself, whereas Awake searched the children.
            this.gameObject.GetComponent<人机控制脚本>().是否启用人机 = false;
            角色碰撞.enabled = false;
            受击状态 = "死亡";
            是否死亡 = true;
            是否击退 = false;
            是否冲刺 = false;
            角色位置.position = 底座位置.position;
            受击动画("死亡");
            // The coroutine started next continues this fade pattern.
            角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 0.5f);
            StartCoroutine(角色死亡闪烁携程());
            战斗通用事件.Instance.角色死亡结算(this);
        }
    }
    #endregion
    #region 各种增益函数
    /// <summary>
    /// Drops leftover armor to 0 once idle with no timed armor or shield, and forces level 3 while
    /// a 秘卷 or 通灵 stage runs.
    /// </summary>
    protected virtual void 霸体更新()
    {
        if (霸体等级 >= 1 && 是否霸体 == false && 攻击状态 == "无" && 是否护盾 == false)
        {
            霸体等级 = 0;
        }
        if (攻击状态 == "秘卷" || 攻击状态 == "通灵")
        {
            霸体等级 = 3;
        }
    }
    //霸体状态
    public void 霸体(float 时间)
    {
        // Starts the 0.5 s window during which 状态维护 will not release level-3 armor early.
        霸体使用保护计时 = 0.5f;
        霸体持续计时 = 时间;
        是否霸体 = true;
        if (霸体等级 < 2)
        {
            霸体等级 = 2;
        }
        // Skipped when a child named "霸体(Clone)" already exists, so a second armor effect is not
        // spawned on top of the first.
        if (!角色位置.transform.Find("霸体(Clone)"))
        {
            生成纯特效(Resources.Load<GameObject>("霸体"), new Vector2(角色位置.position.x, 角色位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "霸体", "跟随角色", this);
        }
    }
    public void 霸体解除()
    {
        // Armor up to level 2 is removed only if no block is running; it then falls to level 1,
        // which 霸体更新 clears to 0 once idle. Level-3 armor keeps its level here.
        if (霸体等级 <= 2)
        {
            霸体持续计时 = 0f;
            if (是否格挡 == false)
            {
                是否霸体 = false;
                霸体等级 = 1;
            }
        }
        else
        {
            是否霸体 = false;
            霸体持续计时 = 0f;
        }

    }
    //格挡状态
    public void 格挡(float 时间, int 次数, float 防御)
    {
        // Same armor setup as 霸体, plus a hit count and the damage divisor. Example: 防御 2 halves
        // incoming damage while the block lasts.
        霸体使用保护计时 = 0.5f;
        格挡持续计时 = 时间;
        格挡次数 = 次数;
        是否霸体 = true;
        是否格挡 = true;
        if (霸体等级 < 2)
        {
            霸体等级 = 2;
        }
        格挡防御 = 防御;
    }
    //黑绝格挡
    public void 黑绝格挡(float 时间, int 次数, float 防御)
    {
        // Like 格挡 but fills the 黑绝 charge count, which 格挡结算 spends first and which survives the
        // block timer ending.
        霸体使用保护计时 = 0.5f;
        格挡持续计时 = 时间;
        黑绝格挡次数 = 次数;
        是否霸体 = true;
        是否格挡 = true;
        if (霸体等级 < 2)
        {
            霸体等级 = 2;
        }
        格挡防御 = 防御;
    }
    /// <summary>
    /// Applies only while not being hit, and 状态维护 removes it on the next hit state. It gives level
    /// 3, stronger than 防反's level 2.
    /// </summary>
    public void 护盾(float 免伤值)
    {
        if (受击状态 == "无")
        {
            是否霸体 = true;
            是否护盾 = true;
            霸体等级 = 3;
            免伤率 = 免伤值;
        }
    }

    public void 防反(float 免伤值)
    {
        if (受击状态 == "无")
        {
            是否霸体 = true;
            是否护盾 = true;
            霸体等级 = 2;
            免伤率 = 免伤值;
        }
    }

    public void 护盾解除()
    {
        是否霸体 = false;
        是否护盾 = false;
        霸体等级 = 1;
        免伤率 = 0f;
    }
    //格挡解除
    public void 格挡解除()
    {
        // With 黑绝 charges left, only the normal charges are dropped and the block stays up.
        if (黑绝格挡次数 > 0)
        {
            格挡次数 = 0;
        }
        else
        {
            格挡清除();
        }
    }
    public void 格挡清除()
    {
        // Keeps 是否霸体 when timed armor is still running, and keeps level 3 or shield armor
        // untouched.
        if (霸体持续计时 <= 0f)
        {
            是否霸体 = false;
        }
        是否格挡 = false;
        黑绝格挡次数 = 0;
        格挡次数 = 0;
        格挡防御 = 1f;
        if (霸体等级 < 3 && 是否护盾 == false)
        {
            霸体等级 = 1;
        }

    }
    //角色相关
    public void 角色透明(float 透明度)
    {
        // Changes only alpha and keeps the current tint.
        角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 透明度);
    }
    /// <summary>
    /// Faces the input direction; zero horizontal input leaves facing as it is.
    /// </summary>
    public void 角色翻转()
    {
        if (输入方向.x > 0)
        {
            攻击方向.x = 1;
            角色位置.rotation = Quaternion.identity;
        }
        if (输入方向.x < 0)
        {
            攻击方向.x = -1;
            角色位置.rotation = new Quaternion(0, 180, 0, 0);
        }
        if (输入方向.y > 0)
        {
            攻击方向.y = 1;
        }
        if (输入方向.y < 0)
        {
            攻击方向.y = -1;
        }
        if (输入方向.y == 0)
        {
            攻击方向.y = 0;
        }
    }
    /// <summary>
    /// Faces away from horizontal input while still copying the vertical sign.
    /// </summary>
    public void 反向翻转()
    {
        if (输入方向.x > 0)
        {
            攻击方向.x = -1;
            角色位置.rotation = new Quaternion(0, 180, 0, 0);
        }
        if (输入方向.x < 0)
        {
            攻击方向.x = 1;
            角色位置.rotation = Quaternion.identity;
        }
        if (输入方向.y > 0)
        {
            攻击方向.y = 1;
        }
        if (输入方向.y < 0)
        {
            攻击方向.y = -1;
        }
        if (输入方向.y == 0)
        {
            攻击方向.y = 0;
        }
    }
    /// <summary>
    /// Flips facing unconditionally; an x other than ±1 is left unchanged.
    /// </summary>
    public void 自身翻转()
    {
        if (攻击方向.x == 1)
        {
            攻击方向.x = -1;
            角色位置.rotation = new Quaternion(0, 180, 0, 0);
        }
        else if (攻击方向.x == -1)
        {
            攻击方向.x = 1;
            角色位置.rotation = Quaternion.identity;
        }
    }

    //速度增益
    public void 移速减少(float 减速比例, float 时间)
    {
        // The buff is a fraction of base 移动速度 and stacks additively. Example: 移动速度 12 with two
        // 0.25 slows removes 6 in total, giving (12 − 6) × 11/12 = 5.5 walk speed. The latest
        // duration replaces the timer, and all stacks end together.
        减速累积 += 移动速度 * 减速比例;
        额外移速 -= 移动速度 * 减速比例;
        减速计时 = 时间;
        是否减速 = true;
        生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(角色位置.position.x, 角色位置.position.y), new Vector2(1f, 1f), 1, "移速减少",
                    "跟随角色", this, 时间);
    }
    /// <summary>
    /// Mirror of 移速减少; its effect follows the base instead of the body.
    /// </summary>
    public void 移速增加(float 加速比例, float 时间)
    {
        加速累积 += 移动速度 * 加速比例;
        额外移速 += 移动速度 * 加速比例;
        加速计时 = 时间;
        是否加速 = true;
        生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(角色位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), 1, "移速增加",
            "跟随底座", this, 时间);
    }
    #endregion

    #region 计时/冷却/无敌
    /// <summary>
    /// Ticks time stop, speed buffs, hit-state timers, both invincibility timers, batched cooldowns
    /// and the stage-change window.
    /// </summary>
    protected void 计时轮循()
    {
        // The time-stop timer ticks even while stopped; its expiry restores animator speed unless
        // 动画停止 holds it.
        if (是否时停)
        {
            if (时停计时 > 0f)
            {
                时停计时 -= Time.deltaTime;
                if (时停计时 <= 0f)
                {
                    时停计时 = 0;
                    是否时停 = false;
                    if (是否动画停止 == false)
                    {
                        角色动画.speed = 1f;
                    }
                    // Knockback received during the stop starts only now.
                    if (击退存储速度 != 0f)
                    {
                        冲刺速度.x = 击退存储速度;
                        击退存储速度 = 0f;
                    }
                }
            }
        }

        #region 增益减益
        // On expiry, the whole accumulated slow is given back at once.
        if (是否减速 && 减速计时 > 0f)
        {
            减速计时 -= Time.deltaTime;
            if (减速计时 <= 0f)
            {
                减速计时 = 0f;
                是否减速 = false;
                额外移速 += 减速累积;
                减速累积 = 0f;
            }
        }
        if (是否加速 && 加速计时 > 0f)
        {
            加速计时 -= Time.deltaTime;
            if (加速计时 <= 0f)
            {
                加速计时 = 0f;
                是否加速 = false;
                额外移速 -= 加速累积;
                加速累积 = 0f;
            }
        }
        #endregion
        #region 受击计时
        // Hit timers freeze during a time stop.
        if (受击状态 != "无" && !是否时停)
        {
            //僵直计时
            if (受击状态 == "僵直" && 僵直计时 > 0f)
            {
                僵直计时 -= Time.deltaTime;
                if (僵直计时 <= 0f)
                {
                    僵直计时 = 0;
                    // Stun ends in 浮空 if the body is at least 0.3 above the base, otherwise the
                    // character is free.
                    if (浮空高度 >= 0.3f)
                    {
                        受击状态 = "浮空";
                    }
                    else
                    {
                        受击状态 = "无";
                    }
                }
            }
            //抓取计时
            if (受击状态 == "抓取" && 抓取计时 > 0f)
            {
                抓取计时 -= Time.deltaTime;
                // Grab expiry releases the target with a strength-2 launch of 3; level-3 armor
                // would block that launch.
                if (抓取计时 <= 0f)
                {
                    抓取计时 = 0f;
                    跟随抓取计时 = 0f;
                    击飞(2, 3f, "空中受击1");
                    受击动画("下落");
                }
            }
            //躺地计时
            if (受击状态 == "躺地" && 躺地计时 > 0f)
            {
                躺地计时 -= Time.deltaTime;
                if (躺地计时 <= 0f)
                {
                    躺地计时 = 0;
                    受击动画("起身");
                    // Lying ends with the stand-up animation and the wake-up invincibility from
                    // 躺地结束. 动画帧检测 then calls 起身 when that clip finishes.
                    躺地结束();
                }
            }
        }
        #endregion
        #region 无敌计时
        // Timed invincibility freezes under this character's own time stop, while the 替身 timer
        // below follows the battle-wide stop.
        if (是否无敌 && 无敌持续计时 > 0f && !是否时停)
        {
            无敌持续计时 -= Time.deltaTime;
            if (无敌持续计时 <= 0f)
            {
                无敌持续计时 = 0;
                // Each expired source removes one layer; visuals return only when no layer
                // remains.
                无敌层数 -= 1;
                if (无敌层数 <= 0)
                {
                    是否无敌 = false;
                    无敌层数 = 0;
                    if (是否消失)
                    {
                        底座贴图.color = new Color(1f, 1f, 1f, 1f);
                        是否消失 = false;
                    }
                    // The body stays translucent while 替身 invincibility is still running.
                    if (替身无敌计时 <= 0)
                    {
                        角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 1f);
                    }

                }
            }
        }
        // 替身 invincibility also removes its own layer when it expires.
        if (是否无敌 && 替身无敌计时 > 0f && !战斗通用事件.Instance.战斗时停)
        {
            替身无敌计时 -= Time.deltaTime;
            if (替身无敌计时 <= 0f)
            {
                替身无敌计时 = 0;
                无敌层数 -= 1;
                if (无敌层数 <= 0)
                {
                    是否无敌 = false;
                    无敌层数 = 0;
                    角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 1f);
                    if (是否消失)
                    {
                        底座贴图.color = new Color(1f, 1f, 1f, 1f);
                        是否消失 = false;
                    }
                }
            }
        }

        #endregion
        #region 冷却计时
        // Cooldowns pause during a battle-wide time stop.
        if (!战斗通用事件.Instance.战斗时停)
        {
            技能冷却刷新计时 += Time.deltaTime;
            // Passes the full accumulated time, so no time is lost between batches.
            if (技能冷却刷新计时 >= 0.1f)
            {
                技能冷却刷新(技能冷却刷新计时);
                技能冷却刷新计时 = 0f;
            }
        }
        #endregion
        // Clamped at 0 because other code tests it with <= 0.
        if (攻击转阶段保护计时 > 0f)
        {
            攻击转阶段保护计时 -= Time.deltaTime;
            if (攻击转阶段保护计时 <= 0f)
            {
                攻击转阶段保护计时 = 0f;
            }
        }
    }
    /// <summary>
    /// Sets each cooldown to 0.1 s so it finishes on the next batch, caps 奥义 at 0.1 s, adds 2
    /// points up to the maximum and refreshes the UI.
    /// </summary>
    public virtual void 冷却重置()
    {
        替身冷却计时 = 0.1f;
        一技能冷却计时 = 0.1f;
        二技能冷却计时 = 0.1f;
        秘卷冷却计时 = 0.1f;
        通灵冷却计时 = 0.1f;
        if (奥义冷却计时 > 0.1f)
        {
            奥义冷却计时 = 0.1f;
        }
        // Example: 3 points with a maximum of 4 gives 4.
        当前奥义点数 = Mathf.Clamp(当前奥义点数 + 2, 当前奥义点数, 总奥义点数);
        显示UI脚本.Instance.状态UI更新();
    }
    /// <summary>
    /// Starts the cooldown for the named type using each type's own reduction and floor; an unknown
    /// type only refreshes the UI.
    /// </summary>
    public void 技能冷却(string 类型, float 冷却时间)
    {
        if (类型 == "一技能")
        {
            // Percentage reduction with a 0.2 s floor. Example: 8 s with 一技能冷却缩减比例 0.25 gives 6 s.
            一技能冷却计时 = Mathf.Max((冷却时间 * (1f - 一技能冷却缩减比例)), 0.2f);
        }
        else if (类型 == "二技能")
        {
            二技能冷却计时 = Mathf.Max((冷却时间 * (1f - 二技能冷却缩减比例)), 0.2f);
        }
        else if (类型 == "奥义")
        {
            // 奥义, 替身 and 秘卷 ignore reductions and are only clamped; 替身's floor is 0.5 s.
            奥义冷却计时 = Mathf.Clamp(冷却时间, 0.2f, 99f);
        }
        else if (类型 == "替身")
        {
            替身冷却计时 = Mathf.Clamp(冷却时间, 0.5f, 99f);
        }
        else if (类型 == "秘卷")
        {
            秘卷冷却计时 = Mathf.Clamp(冷却时间, 0.2f, 99f);
        }
        else if (类型 == "通灵")
        {
            // Flat reduction with a 0.5 s floor. Example: 10 s with 通灵冷却缩减 1 gives 9 s.
            通灵冷却计时 = Mathf.Max(冷却时间 - 通灵冷却缩减, 0.5f);
        }
        else if (类型 == "切人1")
        {
            // The 切人 types use a scaled flat reduction. Example: 10 s with 通灵冷却缩减 3.5 gives 10 −
            // 2.5 = 7.5 s.
            秘卷冷却计时 = Mathf.Max(冷却时间 - 通灵冷却缩减 * 2.5f / 3.5f, 0.5f);
        }
        else if (类型 == "切人2")
        {
            通灵冷却计时 = Mathf.Max(冷却时间 - 通灵冷却缩减 * 2.5f / 3.5f, 0.5f);
        }
        显示UI脚本.Instance.状态UI更新();
    }
    /// <summary>
    /// Subtracts the batched time from each running timer and clamps at 0. It clears the skill-hit
    /// flags when skill 1 or 2 comes off cooldown, then refreshes the cooldown UI for this side.
    /// </summary>
    protected void 技能冷却刷新(float time)
    {
        if (替身冷却计时 > 0f)
        {
            替身冷却计时 -= time;
            if (替身冷却计时 <= 0f)
            {
                替身冷却计时 = 0;
            }
        }
        if (一技能冷却计时 > 0f)
        {
            一技能冷却计时 -= time;
            if (一技能冷却计时 <= 0f)
            {
                一技能冷却计时 = 0f;
                // Hit tracking lasts only for that cooldown.
                一技能命中 = false;
            }
        }
        if (二技能冷却计时 > 0f)
        {
            二技能冷却计时 -= time;
            if (二技能冷却计时 <= 0f)
            {
                二技能冷却计时 = 0f;
                二技能命中 = false;
            }
        }
        // Only one follow-up window per skill counts down at a time, with stage 3 taking priority.
        if (一技能3段可接计时 > 0f)
        {
            一技能3段可接计时 -= time;
            if (一技能3段可接计时 <= 0)
            {
                一技能3段可接计时 = 0;
            }
        }
        else
        {
            if (一技能2段可接计时 > 0f)
            {
                一技能2段可接计时 -= time;
                if (一技能2段可接计时 <= 0)
                {
                    一技能2段可接计时 = 0;
                }
            }
        }
        if (二技能3段可接计时 > 0f)
        {
            二技能3段可接计时 -= time;
            if (二技能3段可接计时 <= 0)
            {
                二技能3段可接计时 = 0;
            }
        }
        else
        {
            if (二技能2段可接计时 > 0f)
            {
                二技能2段可接计时 -= time;
                if (二技能2段可接计时 <= 0)
                {
                    二技能2段可接计时 = 0;
                }
            }
        }
        if (奥义冷却计时 > 0f)
        {
            奥义冷却计时 -= time;
            if (奥义冷却计时 <= 0f)
            {
                奥义冷却计时 = 0f;
            }
        }
        if (秘卷冷却计时 > 0f)
        {
            秘卷冷却计时 -= time;
            if (秘卷冷却计时 <= 0f)
            {
                秘卷冷却计时 = 0f;
            }
        }
        if (通灵冷却计时 > 0f)
        {
            通灵冷却计时 -= time;
            if (通灵冷却计时 <= 0f)
            {
                通灵冷却计时 = 0f;
            }
        }
        显示UI脚本.Instance.冷却UI更新(角色归属);
    }
    /// <summary>
    /// Timed invincibility. A new call while a timed layer is running replaces the timer without
    /// adding a layer; otherwise it adds one layer.
    /// </summary>
    public void 定时无敌(float time)
    {
        if (是否无敌)
        {
            无敌层数 += 1;
            // Undoes the increment above so re-timing an active timer does not leave an extra
            // layer.
            if (无敌持续计时 > 0f)
            {
                无敌层数 -= 1;
            }
            无敌持续计时 = time;
        }
        else
        {
            无敌层数 = 1;
            是否无敌 = true;
            无敌持续计时 = time;
        }
        // Any new invincibility makes a vanished base visible again. 定时消失 and 消失 re-hide it right
        // after calling.
        if (是否消失)
        {
            底座贴图.color = new Color(1f, 1f, 1f, 1f);
            是否消失 = false;
        }
    }
    /// <summary>
    /// Untimed invincibility: adds a layer that stays until 无敌解除 or 消失解除 removes it.
    /// </summary>
    public void 无敌()
    {
        if (是否无敌)
        {
            无敌层数 += 1;
        }
        else
        {
            无敌层数 = 1;
            是否无敌 = true;
        }
        if (是否消失)
        {
            底座贴图.color = new Color(1f, 1f, 1f, 1f);
            是否消失 = false;
        }
    }
    /// <summary>
    /// Removes one layer. At 0 it also stops the timed invincibility, shows the base again and
    /// restores opacity unless 替身 invincibility is still running.
    /// </summary>
    public void 无敌解除()
    {
        无敌层数 -= 1;
        if (无敌层数 <= 0)
        {
            无敌持续计时 = 0f;
            是否无敌 = false;
            无敌层数 = 0;
            if (是否消失)
            {
                底座贴图.color = new Color(1f, 1f, 1f, 1f);
                是否消失 = false;
            }
            if (替身无敌计时 <= 0f)
            {
                角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 1f);
            }
        }
    }
    /// <summary>
    /// Same as 无敌解除, but at 0 it always restores the base sprite.
    /// </summary>
    public void 消失解除()
    {
        无敌层数 -= 1;
        if (无敌层数 <= 0)
        {
            无敌持续计时 = 0f;
            是否无敌 = false;
            无敌层数 = 0;
            底座贴图.color = new Color(1f, 1f, 1f, 1f);
            是否消失 = false;
            if (替身无敌计时 <= 0f)
            {
                角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 1f);
            }
        }
    }
    /// <summary>
    /// Invincibility plus a fully transparent base.
    /// </summary>
    public void 定时消失(float time)
    {
        定时无敌(time);
        是否消失 = true;
        底座贴图.color = new Color(1f, 1f, 1f, 0f);
    }
    public void 消失()
    {
        无敌();
        是否消失 = true;
        底座贴图.color = new Color(1f, 1f, 1f, 0f);
    }
    /// <summary>
    /// 动画帧检测
    /// </summary>
    protected void 动画帧检测()
    {
        // Reads index 0 of the layer-0 clip list each frame, which requires a clip to be playing.
        当前动画名 = 角色动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        // Lower bases draw in front. Example: base y 1.25 gives sorting order −125.
        角色贴图.sortingOrder = -(int)(底座位置.position.y * 100f);

        //最终动作需要检验动作是否走完
        if (角色动画.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.99f && 角色动画.IsInTransition(0) == false)
        {
            // At 99% of a non-transitioning clip: a finished stand-up returns to idle and clears
            // both states.
            if (当前动画名.Contains("起身"))
            {
                角色动画.Play("待机");
                起身();
            }
            // Air-hit and bounce clips hand over to the falling loop while still airborne.
            if (当前动画名.Contains("空中受击1") || 当前动画名.Contains("空中受击2") || 当前动画名.Contains("弹地"))
            {
                if (受击状态 == "浮空")
                {
                    受击动画("下落");
                }
            }
        }
    }
    /// <summary>
    /// Freezes this animator until 动画停止解除; the end of a time stop respects this flag.
    /// </summary>
    public void 动画停止()
    {
        是否动画停止 = true;
        角色动画.speed = 0f;
    }
    public void 动画停止解除()
    {
        是否动画停止 = false;
        角色动画.speed = 1f;
    }
    #endregion
    #region 攻击逻辑
    /// <summary>
    /// Empty hooks; subclasses implement the actual skills.
    /// </summary>
    public virtual void 使用普攻()
    {

    }
    public virtual void 使用一技能()
    {

    }
    public virtual void 使用二技能()
    {

    }
    /// <summary>
    /// Used from idle or a 秘卷通灵 cancel: it starts the 秘卷 stage, forces level-3 armor, lands, stops
    /// dashes and hands off to 秘卷通灵功能. While being hit it calls the hit-state variant instead,
    /// except when grabbed or dead.
    /// </summary>
    public virtual void 使用秘卷()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 秘卷通灵可接 == true)
            {
                if (秘卷冷却计时 <= 0f)
                {
                    if (!是否时停)
                    {
                        // In a special form with dual-form animations, the form-suffixed animation
                        // name is used.
                        if (是否双形态受击 && 特殊形态 != "暂无")
                        {
                            攻击转阶段("秘卷", "秘卷通灵（" + 特殊形态 + "）", 0);
                        }
                        else
                        {
                            攻击转阶段("秘卷", "秘卷通灵", 0);
                        }
                        // Set after 攻击转阶段; 霸体更新 also keeps it at 3 for as long as 攻击状态 stays 秘卷.
                        霸体等级 = 3;
                        落地();
                        急停();
                        秘卷通灵功能.Instance.秘卷(绑定秘卷, this, 角色名称);
                        return;
                    }
                }
            }
        }

        if (受击状态 != "无")
        {
            if (受击状态 != "抓取" && 受击状态 != "死亡" && 秘卷冷却计时 <= 0f)
            {
                if (!是否时停)
                {
                    秘卷通灵功能.Instance.受击秘卷(绑定秘卷, this, 角色名称);
                }
            }
        }
    }
    /// <summary>
    /// Same gating as 使用秘卷, using the 通灵 cooldown and binding.
    /// </summary>
    public virtual void 使用通灵()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 秘卷通灵可接 == true)
            {
                if (通灵冷却计时 <= 0f)
                {
                    if (!是否时停)
                    {
                        if (是否双形态受击 && 特殊形态 != "暂无")
                        {
                            攻击转阶段("通灵", "秘卷通灵（" + 特殊形态 + "）", 0);
                        }
                        else
                        {
                            攻击转阶段("通灵", "秘卷通灵", 0);
                        }
                        霸体等级 = 3;
                        落地();
                        急停();
                        秘卷通灵功能.Instance.通灵(绑定通灵, this, 角色名称);
                        return;
                    }
                }
            }
        }

        if (受击状态 != "无")
        {
            if (受击状态 != "抓取" && 受击状态 != "死亡" && 通灵冷却计时 <= 0f)
            {
                if (!是否时停)
                {
                    秘卷通灵功能.Instance.受击通灵(绑定通灵, this, 角色名称);
                }
            }
        }
    }
    /// <summary>
    /// Needs 4 points, not 奥义解锁点数, and spends all of them. No cooldown is checked here.
    /// </summary>
    public virtual void 使用奥义()
    {
        if (当前奥义点数 >= 4 && 受击状态 == "无")
        {
            if (攻击状态 == "无" || 奥义可接 == true)
            {
                if (!是否时停)
                {
                    攻击转阶段("奥义", "奥义", 0);
                    当前奥义点数 = 0;
                    落地();
                    霸体等级 = 3;
                }
            }
        }
    }
    /// <summary>
    /// 替身 is only usable while being hit: not idle, grabbed or dead, with at least 1 point, the
    /// cooldown at 0 and no time stop.
    /// </summary>
    public virtual void 使用替身()
    {
        if (受击状态 != "抓取" && 受击状态 != "无" && 受击状态 != "死亡" && 当前奥义点数 >= 1 && 替身冷却计时 <= 0f)
        {
            if (是否时停 == false)
            {
                替身();
            }
        }
    }
    /// <summary>
    /// Escapes a hit. It spends a point and starts the cooldown, cancels movement, grants
    /// single-layer timed invincibility and resets air and ground protection. It then teleports
    /// behind the nearest opponent on the other side.
    /// </summary>
    public void 替身()
    {
        替身冷却计时 = Mathf.Max(0.5f, 替身冷却);
        当前奥义点数 -= 1;
        是否吸附 = false;
        是否冲刺 = false;
        是否击退 = false;
        是否跳跃 = false;
        if (无敌持续计时 > 0)
        {
            无敌持续计时 = 0;
        }
        // Replaces any stacked invincibility with exactly one layer, which the 替身 timer removes.
        无敌层数 = 1;
        是否无敌 = true;
        替身无敌计时 = 1.8f + 替身无敌延长时间;
        攻击状态 = "替身";
        受击动画("替身");
        普攻可接 = false;
        移动可接 = false;
        一技能可接 = false;
        二技能可接 = false;
        奥义可接 = false;
        秘卷通灵可接 = false;
        角色贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 0.5f);
        // Clears the hit state after the animation call; 受击动画 only reads the form fields, so this
        // order does not change the animation.
        受击状态 = "无";

        if (替身特效 != null)
        {
            GameObject clone = 生成纯特效(替身特效, new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x + 0, "替身特效",
            "不跟随", this);
        }
        是否首次击飞 = true;
        是否可弹地 = true;
        保护值免伤率 = 0;
        浮空保护值 = 0;
        扫地保护值 = 0;
        浮空保护等级 = 0;
        显示UI脚本.Instance.保护值UI更新(this, 角色控制方, 浮空保护等级);
        //翻转逻辑
        #region 翻转逻辑
        Character[] Characters;
        // Opponents more than 100 away horizontally or 3.2 vertically are never chosen; with equal
        // distances, the later one in the search wins.
        float minDistance = 100f;
        Vector2 minPosition = new Vector2(0, 0);
        int minDirection = 1;
        if (角色归属 == "己方")
        {
            Characters = FindObjectsOfType<Character>();
            for (int i = 0; i < Characters.Count(); i++)
            {
                if (Characters[i].角色归属 == "敌方")
                {
                    if ((Mathf.Abs(Characters[i].底座位置.position.x - 底座位置.position.x) <= minDistance)
                    && (Mathf.Abs(Characters[i].底座位置.position.y - 底座位置.position.y) <= 3.2f))
                    {
                        minDistance = Mathf.Abs(Characters[i].底座位置.position.x - 底座位置.position.x);
                        minPosition = Characters[i].底座位置.position;
                        minDirection = (int)Characters[i].攻击方向.x;
                    }
                }
            }
            print("替身距离:" + minDistance.ToString());
            // Only teleports if the chosen opponent is under 10 away; otherwise the body just
            // snaps back onto its own base.
            if (minDistance < 10f)
            {
                // Lands 1.5 units behind the target relative to its facing and turns the same way.
                // Example: a target at x = 4 facing +1 puts the base at x = 2.5.
                底座位置.position = new Vector3(minPosition.x - minDirection * 1.5f, minPosition.y, 0);
                角色位置.position = new Vector3(底座位置.position.x, 底座位置.position.y, 角色位置.position.z);
                if (minDirection == 1)
                {
                    攻击方向.x = 1;
                    角色位置.rotation = Quaternion.identity;
                }
                else if (minDirection == -1)
                {
                    攻击方向.x = -1;
                    角色位置.rotation = new Quaternion(0, 180, 0, 0);
                }
            }
            else
            {
                角色位置.position = new Vector3(底座位置.position.x, 底座位置.position.y, 角色位置.position.z);
            }
        }
        else if (角色归属 == "敌方")
        {
            // Mirror of the branch above for the enemy side.
            Characters = FindObjectsOfType<Character>();
            for (int i = 0; i < Characters.Count(); i++)
            {
                if (Characters[i].角色归属 == "己方")
                {
                    if ((Mathf.Abs(Characters[i].底座位置.position.x - 底座位置.position.x) <= minDistance)
                    && (Mathf.Abs(Characters[i].底座位置.position.y - 底座位置.position.y) <= 3.2f))
                    {
                        minDistance = Mathf.Abs(Characters[i].底座位置.position.x - 底座位置.position.x);
                        minPosition = Characters[i].底座位置.position;
                        minDirection = (int)Characters[i].攻击方向.x;
                    }
                }
            }
            if (minDistance < 10f)
            {
                底座位置.position = new Vector3(minPosition.x - minDirection * 1.5f, minPosition.y, 0);
                角色位置.position = new Vector3(底座位置.position.x, 底座位置.position.y, 角色位置.position.z);
                if (minDirection == 1)
                {
                    攻击方向.x = 1;
                    角色位置.rotation = Quaternion.identity;
                }
                else if (minDirection == -1)
                {
                    攻击方向.x = -1;
                    角色位置.rotation = new Quaternion(0, 180, 0, 0);
                }

            }
            else
            {
                角色位置.position = new Vector3(底座位置.position.x, 底座位置.position.y, 角色位置.position.z);
            }
        }
        #endregion
    }
    public virtual void 使用子技能一()
    { }
    public virtual void 使用子技能二()
    { }
    #endregion
    #region 攻击时函数详解
    /// <summary>
    /// 攻击后摇动作
    /// </summary>
    public void 攻击转阶段(string 状态, string 动画, int 动画帧 = 0)
    {
        // Starts an attack stage. It sets the state, closes every cancel window, stops dashes,
        // plays the animation from a given frame and re-faces by input.
        攻击转阶段保护计时 = 0.1f;
        攻击状态 = 状态;
        普攻可接 = false;
        移动可接 = false;
        一技能可接 = false;
        二技能可接 = false;
        组合技可接 = false;
        奥义可接 = false;
        秘卷通灵可接 = false;
        是否冲刺 = false;
        角色动画.Play(动画);
        // Looks up the clip by name in the controller; if no clip name matches, the animation
        // plays from where Play started it.
        foreach (AnimationClip clip in 角色动画.runtimeAnimatorController.animationClips)
        {
            if (clip.name == 动画)
            {
                // Converts a frame to normalized time: frame / frameRate / length. Example: frame
                // 6 of a 30 fps, 0.5 s clip gives 0.4.
                float aa = 动画帧 / clip.frameRate / clip.length;
                角色动画.Play(动画, 0, aa);
                break;
            }
        }
        // Unlike the four-argument overload, this one turns to the current input direction.
        角色翻转();
    }
    public void 攻击转阶段(string 状态, string 动画, int 动画帧, bool 翻转)
    {
        攻击转阶段保护计时 = 0.1f;
        普攻可接 = false;
        移动可接 = false;
        一技能可接 = false;
        二技能可接 = false;
        组合技可接 = false;
        奥义可接 = false;
        秘卷通灵可接 = false;
        是否冲刺 = false;
        攻击状态 = 状态;
        角色动画.Play(动画);
        // Takes frame rate and length from whatever clip the animator reports on layer 0 instead
        // of searching by name, and does not change facing.
        AnimatorClipInfo[] clipInfo = 角色动画.GetCurrentAnimatorClipInfo(0);
        if (clipInfo.Length != 0)
        {
            float aa = 动画帧 / clipInfo[0].clip.frameRate / clipInfo[0].clip.length;
            角色动画.Play(动画, 0, aa);
        }

    }

    /// <summary>
    /// 方向瞬移_固定距离
    /// </summary>
    /// <param name="d1">攻击方向1</param>
    public void 水平瞬移(float d1)
    {
        // Moves the parent Rigidbody2D object, so the base and body move together.
        移动控制.transform.position += new Vector3(d1 * 攻击方向.x, 0, 0);
    }
    /// <summary>
    /// 四向瞬移_固定距离_优先攻击方向
    /// </summary>
    /// <param name="d1">攻击方向1</param>
    /// <param name="d2">输入方向1</param>
    public void 四面瞬移(float d1, float d2)
    {
        // The horizontal step follows facing, the vertical step follows input; with no vertical
        // input, only the horizontal step applies.
        移动控制.transform.position += new Vector3(d1 * 攻击方向.x, d2 * 输入方向.y, 0);
    }
    /// <summary>
    /// 四向瞬移_固定距离_优先摇杆方向_斜移没有水平位移
    /// </summary>
    /// <param name="d0">攻击方向0</param>
    /// <param name="d1">攻击方向1</param>
    /// <param name="d2">输入方向2</param>
    public void 四面瞬移(float d0, float d1, float d2)
    {
        // Horizontal input gives a diagonal step using d1; purely vertical input gives no
        // horizontal step; no input gives d0 along facing.
        if (输入方向 != Vector2.zero)
        {
            if (输入方向.x != 0)
            {
                移动控制.transform.position += new Vector3(d1 * 攻击方向.x, d2 * 输入方向.y, 0);
            }
            else
            {
                移动控制.transform.position += new Vector3(0, d2 * 输入方向.y, 0);
            }
        }
        else
        {
            移动控制.transform.position += new Vector3(d0 * 攻击方向.x, d2 * 输入方向.y, 0);
        }
    }
    /// <summary>
    /// 四向瞬移_固定距离_优先摇杆方向_斜移没有水平位移
    /// </summary>
    /// <param name="d0">输入方向0</param>
    /// <param name="d1">输入方向1</param>
    /// <param name="d2">输入方向2</param>
    public void 四面瞬移可控(float d0, float d1, float d2)
    {
        // Same branching, but the horizontal step follows the input direction instead of facing.
        if (输入方向 != Vector2.zero)
        {
            if (输入方向.x != 0)
            {
                移动控制.transform.position += new Vector3(d1 * 输入方向.x, d2 * 输入方向.y, 0);
            }
            else
            {
                移动控制.transform.position += new Vector3(0, d2 * 输入方向.y, 0);
            }
        }
        else
        {
            移动控制.transform.position += new Vector3(d0 * 输入方向.x, d2 * 输入方向.y, 0);
        }
    }
    /// <summary>
    /// 急停
    /// </summary>
    public void 急停()
    {
        // Cancels any dash and resets its start point to the current x.
        是否冲刺 = false;
        冲刺速度 = new Vector2(0, 0);
        冲刺阻力 = 0;
        冲刺距离 = 0;
        当前冲刺距离 = transform.position.x;
    }
    /// <summary>
    /// 水平冲刺
    /// </summary>
    /// <param name="冲刺距离">仅限正数</param>
    /// <param name="冲刺速度">方向由正负决定</param>
    /// <param name="冲刺阻力">冲刺阻力</param>
    public void 水平冲刺(float 冲刺距离, float 冲刺速度, float 冲刺阻力)
    {
        // A positive speed dashes forward relative to facing, a negative one backward; the stored
        // speed is the magnitude.
        是否冲刺 = true;
        if (冲刺速度 > 0)
        {
            冲刺方向.x = 1 * 攻击方向.x;
        }
        else
        {
            冲刺方向.x = -1 * 攻击方向.x;
        }
        // The parameters shadow the fields, so this. is needed to write them.
        this.冲刺速度.x = Mathf.Abs(冲刺速度);
        this.冲刺阻力 = 冲刺阻力;
        this.冲刺距离 = 冲刺距离;
        当前冲刺距离 = transform.position.x;
    }
    /// <summary>
    /// Enables input-driven movement during the current attack; 冲刺 turns it off when the attack
    /// ends or a hit lands.
    /// </summary>
    public void 变速启动(float 速度)
    {
        是否变速 = true;
        变速速度 = 速度;
        变速速度2 = 速度;
    }
    public void 变速启动(float 速度, float 速度2)
    {
        是否变速 = true;
        变速速度 = 速度;
        变速速度2 = 速度2;
    }
    public void 变速解除()
    {
        是否变速 = false;
        变速速度 = 0f;
        变速速度2 = 0f;
    }

    /// <summary>
    /// 起跳
    /// </summary>
    /// <param name="高度">设置上升高度</param>
    protected void 起跳(float 高度, float 速度, float 加速度)
    {
        // The 0.1 lift puts the body above the base; the jump step in 浮空下落 snaps it back when it
        // comes down below the base.
        角色位置.Translate(0, 0.1f, 0);
        跳跃高度 = 高度;
        // The rise stops once the body is 高度 above this start y.
        当前跳跃高度 = transform.position.y;
        是否跳跃 = true;
        下落速度 = 速度;
        跳跃加速度 = 加速度;
    }
    /// <summary>
    /// 落地
    /// </summary>
    protected void 落地()
    {
        // Cancels jump motion and pins the body to the base.
        是否跳跃 = false;
        下落速度 = 0;
        跳跃加速度 = 0;
        角色位置.position = 底座位置.position;
    }
    /// <summary>
    /// 滞空
    /// </summary>
    /// <param name="a">相对底座的高度</param>
    protected void 滞空(float a)
    {
        //垂直清零 
        跳跃加速度 = 0;
        下落速度 = 0;
        // Marks the character as jumping so 冲刺 does not snap it down. Zero velocity and
        // acceleration keep it at height a.
        是否跳跃 = true;
        角色位置.position = 底座位置.position + new Vector3(0, a, 0);
    }
    #endregion
    #region 追踪函数
    /// <summary>
    /// 追踪最近敌方
    /// </summary>
    public Character 追踪最近敌方()
    {
        // Finds the opposite-side character with the smallest horizontal distance to this base,
        // ignoring vertical distance. It returns null if none lies within 100 or if 角色归属 is
        // neither side.
        Character[] Characters;
        float minDistance = 100f;
        Character minDistanceCharacter = null;
        if (角色归属 == "己方")
        {
            Characters = FindObjectsOfType<Character>();
            for (int i = 0; i < Characters.Count(); i++)
            {
                if (Characters[i].角色归属 == "敌方")
                {
                    // With equal distances, the later character in the search replaces the earlier
                    // one.
                    if (Mathf.Abs(Characters[i].底座位置.position.x - 底座位置.position.x) <= minDistance)
                    {
                        minDistance = Mathf.Abs(Characters[i].底座位置.position.x - 底座位置.position.x);
                        minDistanceCharacter = Characters[i];
                    }
                }
            }
            return minDistanceCharacter;
        }
        else if (角色归属 == "敌方")
        {
            Characters = FindObjectsOfType<Character>();
            for (int i = 0; i < Characters.Count(); i++)
            {
                if (Characters[i].角色归属 == "己方")
                {
                    if (Mathf.Abs(Characters[i].底座位置.position.x - 底座位置.position.x) <= minDistance)
                    {
                        minDistance = Mathf.Abs(Characters[i].底座位置.position.x - 底座位置.position.x);
                        minDistanceCharacter = Characters[i];
                    }
                }
            }
            return minDistanceCharacter;
        }
        return null;
    }
    /// <summary>
    /// 追踪范围内敌方
    /// </summary>
    /// <param name="追踪x">水平可检查范围</param>
    /// <param name="追踪y">竖直可检查范围</param>
    public void 追踪范围内敌方(float 追踪x, float 追踪y)
    {
        // Finds the nearest opposite-side base by straight-line distance, then jumps onto it if it
        // lies within 追踪x horizontally and 追踪y vertically.
        Character[] Characters = null;
        float minDistance = 100f;
        Vector2 minPosition = new Vector2(0, 0);
        if (角色归属 == "己方")
        {
            Characters = FindObjectsOfType<Character>();
            for (int i = 0; i < Characters.Count(); i++)
            {
                if (Characters[i].角色归属 == "敌方")
                {

                    if (Vector2.Distance(Characters[i].底座位置.position, 底座位置.transform.position) <= minDistance)
                    {
                        minDistance = Vector2.Distance(Characters[i].底座位置.position, 底座位置.transform.position);
                        minPosition = Characters[i].底座位置.position;
                    }
                }
            }
            if ((Mathf.Abs(minPosition.x - 底座位置.transform.position.x) <= 追踪x) && (Mathf.Abs(minPosition.y - 底座位置.transform.position.y) <= 追踪y))
            {
                底座位置.transform.position = minPosition;
            }
        }
        else if (角色归属 == "敌方")
        {
            Characters = FindObjectsOfType<Character>();
            for (int i = 0; i < Characters.Count(); i++)
            {
                if (Characters[i].角色归属 == "己方")
                {

                    if (Vector2.Distance(Characters[i].底座位置.position, 底座位置.transform.position) <= minDistance)
                    {
                        minDistance = Vector2.Distance(Characters[i].底座位置.position, 底座位置.transform.position);
                        minPosition = Characters[i].底座位置.position;
                    }
                }
            }
            if ((Mathf.Abs(minPosition.x - 底座位置.transform.position.x) <= 追踪x) && (Mathf.Abs(minPosition.y - 底座位置.transform.position.y) <= 追踪y))
            {
                底座位置.transform.position = minPosition;
            }
        }

    }
    #endregion
    #region 动作属性

    /// <summary>
    /// 攻击结束
    /// </summary>
    public void 攻击结束()
    {
        // Called at the end of an attack. It closes move-cancel and sends a 退场 character off-map.
        // Outside the stage-change window, it also clears every cancel window, sets armor from the
        // shield and 霸体 state, and returns to idle.
        移动可接 = false;
        if (是否脱战)
        {
            if (攻击状态 == "退场")
            {
                // Puts the base far outside the arena; 底座维护 does not clamp it back because 脱战 is
                // set.
                底座位置.position = new Vector3(-99, 0, 0);
            }
        }
        // A call in the first 0.1 s of a new stage is ignored, so an end signal from the previous
        // stage cannot end the new one.
        if (攻击状态 != "无" && 攻击转阶段保护计时 <= 0f)
        {
            普攻可接 = false;
            一技能可接 = false;
            二技能可接 = false;
            组合技可接 = false;
            奥义可接 = false;
            秘卷通灵可接 = false;
            // Shield keeps level 3, plain armor level 2, and no armor drops to 0.
            if (是否霸体)
            {
                if (是否护盾)
                {
                    霸体等级 = 3;
                }
                else
                {
                    霸体等级 = 2;
                }
            }
            else
            {
                霸体等级 = 0;
            }

            攻击状态 = "无";
        }
    }
    /// <summary>
    /// Clears both states, returning full control.
    /// </summary>
    public void 起身()
    {
        攻击状态 = "无";
        受击状态 = "无";
    }
    /// <summary>
    /// Wake-up from lying. It grants one invincibility layer through the 1.8 s 替身 timer, puts the
    /// character in the 起身 stage and half-fades it, and clears all combo protection for a fresh
    /// combo.
    /// </summary>
    public void 躺地结束()
    {
        // Replaces any stacked invincibility with one layer, which the 替身 timer removes.
        无敌层数 = 1;
        是否无敌 = true;
        是否吸附 = false;
        是否冲刺 = false;
        是否击退 = false;
        是否跳跃 = false;
        无敌持续计时 = 0;
        替身无敌计时 = 1.8f;
        攻击状态 = "起身";
        受击状态 = "无";
        普攻可接 = false;
        是否吸附 = false;
        移动可接 = false;
        一技能可接 = false;
        二技能可接 = false;
        奥义可接 = false;
        秘卷通灵可接 = false;
        角色透明(0.5f);
        是否首次击飞 = true;
        是否可弹地 = true;
        保护值免伤率 = 0;
        浮空保护值 = 0;
        扫地保护值 = 0;
        浮空保护等级 = 0;
        显示UI脚本.Instance.保护值UI更新(this, 角色控制方, 浮空保护等级);
    }
    /// <summary>
    /// Integer switch: any nonzero value opens the window and 0 closes it. The other 后摇 and 可接
    /// methods below follow the same pattern for their flags.
    /// </summary>
    public void 后摇一技能可接(int a)
    {
        if (a != 0)
        {
            一技能可接 = true;
        }
        else
        {
            一技能可接 = false;
        }
    }
    public void 后摇双技能可接(int a)
    {
        if (a != 0)
        {
            一技能可接 = true;
            二技能可接 = true;
        }
        else
        {
            一技能可接 = false;
            二技能可接 = false;
        }
    }
    public void 后摇二技能可接(int a)
    {
        if (a != 0)
        {
            二技能可接 = true;
        }
        else
        {
            二技能可接 = false;
        }
    }
    public void 后摇奥义可接(int a)
    {
        if (a != 0)
        {
            奥义可接 = true;
        }
        else
        {
            奥义可接 = false;
        }
    }
    public void 后摇秘卷通灵可接(int a)
    {
        if (a != 0)
        {
            秘卷通灵可接 = true;
        }
        else
        {
            秘卷通灵可接 = false;
        }
    }
    /// <summary>
    /// Only opens, and only for exactly 1 after the stage-change window; 攻击转阶段 or 移动取消后摇 close it.
    /// </summary>
    public void 后摇移动可接(int a)
    {
        if (a == 1 && 攻击转阶段保护计时 <= 0f)
        {
            移动可接 = true;
        }
    }
    /// <summary>
    /// Opens or closes skill 1, skill 2, 秘卷通灵 and 奥义 cancels together; the basic-attack and move
    /// windows are untouched.
    /// </summary>
    public void 后摇可接(int a)
    {
        if (a != 0)
        {
            一技能可接 = true;
            二技能可接 = true;
            秘卷通灵可接 = true;
            奥义可接 = true;
        }
        else
        {
            一技能可接 = false;
            二技能可接 = false;
            秘卷通灵可接 = false;
            奥义可接 = false;
        }
    }
    public void 前摇组合技可接(int a)
    {
        if (a != 0)
        {
            组合技可接 = true;
        }
        else
        {
            组合技可接 = false;
        }
    }
    public void 普攻下一段可接(int a)
    {
        if (a != 0)
        {
            普攻可接 = true;
        }
        else
        {
            普攻可接 = false;
        }
    }
    #endregion
    #region 特殊效果
    /// <summary>
    /// 时停
    /// </summary>
    public void 时停(float 时停时间)
    {
        // Freezes every character on the opposite side, not this side, and marks the battle-wide
        // stop. Each frozen character's own 计时轮循 ends its freeze.
        if (角色归属 == "己方")
        {
            Character[] Characters = FindObjectsOfType<Character>();
            // The battle-wide timer gets the stop time here; per-character timers get the same
            // value.
            战斗通用事件.Instance.时停计时 = 时停时间;
            战斗通用事件.Instance.战斗时停 = true;
            for (int i = 0; i < Characters.Count(); i++)
            {
                if (Characters[i].角色归属 == "敌方")
                {
                    Characters[i].是否时停 = true;
                    Characters[i].角色动画.speed = 0f;
                    Characters[i].时停计时 = 时停时间;
                }
            }
        }
        else if (角色归属 == "敌方")
        {
            Character[] Characters = FindObjectsOfType<Character>();
            战斗通用事件.Instance.时停计时 = 时停时间;
            战斗通用事件.Instance.战斗时停 = true;
            for (int i = 0; i < Characters.Count(); i++)
            {
                if (Characters[i].角色归属 == "己方")
                {
                    Characters[i].是否时停 = true;
                    Characters[i].角色动画.speed = 0f;
                    Characters[i].时停计时 = 时停时间;
                }
            }
        }

    }
    /// <summary>
    /// 时停
    /// </summary>
    public void 时停(float 时停时间, float 停帧时间)
    {
        if (角色归属 == "己方")
        {
            Character[] Characters = FindObjectsOfType<Character>();
            // This overload gives frozen characters 停帧时间 extra beyond the battle-wide timer.
            战斗通用事件.Instance.时停计时 = 时停时间;
            战斗通用事件.Instance.战斗时停 = true;
            for (int i = 0; i < Characters.Count(); i++)
            {
                if (Characters[i].角色归属 == "敌方")
                {
                    Characters[i].是否时停 = true;
                    Characters[i].角色动画.speed = 0f;
                    Characters[i].时停计时 = 时停时间 + 停帧时间;
                }
            }
        }
        else if (角色归属 == "敌方")
        {
            Character[] Characters = FindObjectsOfType<Character>();
            战斗通用事件.Instance.时停计时 = 时停时间;
            战斗通用事件.Instance.战斗时停 = true;
            for (int i = 0; i < Characters.Count(); i++)
            {
                if (Characters[i].角色归属 == "己方")
                {
                    Characters[i].是否时停 = true;
                    Characters[i].角色动画.speed = 0f;
                    Characters[i].时停计时 = 时停时间 + 停帧时间;
                }
            }
        }

    }
    /// <summary>
    /// 时缓
    /// </summary>
    public void 时缓(float 时缓尺度, float 时缓时间)
    {
        // Changes the global time scale. The stored timer is 时缓时间 × 时缓尺度. Example: scale 0.5 for 2
        // gives 1.0.
        Time.timeScale = 时缓尺度;
        战斗通用事件.Instance.时缓计时 = 时缓时间 * 时缓尺度;
        战斗通用事件.Instance.时间缓速 = true;
        战斗通用事件.Instance.时缓尺度 = 时缓尺度;
    }

    /// <summary>
    /// 战斗部分
    /// 伤害结算
    /// </summary>
    public void 伤害结算(int 伤害值, float 暴击率, float 暴击倍率, float 额外加成, bool 是否奥义伤害)
    {
        // Ignored once dead or at 0 health, and outside battle.
        if (受击状态 != "死亡" && 当前血量 > 0)
        {
            if (战斗通用事件.Instance.是否战斗状态)
            {
                int 实际伤害1;
                int 实际伤害2;
                // A random integer 0–99 is compared with ≤, so 暴击率 10 crits on 11 of the 100
                // values.
                if (Mathf.Floor(UnityEngine.Random.Range(0, 100)) <= 暴击率)
                {
                    //练习场模式暴击和伤害关闭
                    if (全局管理脚本.Instance.玩法模式 == "演练模式" && 全局管理脚本.Instance.是否练习场关闭暴击)
                    {
                        if (是否奥义伤害)
                        {
                            // In practice mode with crits disabled, a crit roll is dealt as normal
                            // damage.
                            实际伤害1 = (int)(伤害值 * Mathf.Clamp(1 + 额外加成, 0f, 99f) * (1 - 免伤率) / (格挡防御 + 叠加防御力));
                        }
                        else
                        {
                            // Normal damage = 伤害值 × clamp(1 + 额外加成, 0, 99) × (1 − 免伤率) × (1 −
                            // 保护值免伤率) / (格挡防御 + 叠加防御力), truncated to int. Example: 1000, +0.2,
                            // protection 0.12, divisor 1 gives 1056.
                            实际伤害1 = (int)(伤害值 * Mathf.Clamp(1 + 额外加成, 0f, 99f) * (1 - 免伤率) * (1 - 保护值免伤率) / (格挡防御 + 叠加防御力));
                        }
                        // Protection is updated before health is reduced, using the final damage.
                        保护值更新(实际伤害1);
                        当前血量 -= 实际伤害1;
                        战斗通用事件.Instance.生成伤害跳字(实际伤害1, new Vector2(角色位置.transform.position.x + UnityEngine.Random.Range(-1f, 1f), 角色位置.transform.position.y + 3.5f + UnityEngine.Random.Range(-0.5f, 0.5f)), 角色归属, false);
                    }
                    //伤害公式
                    else
                    {
                        if (是否奥义伤害)
                        {
                            // The crit formula also multiplies by 暴击倍率 and floors the divisor at
                            // 0.1. Example: the 1056 case becomes 1584 with 暴击倍率 1.5.
                            实际伤害2 = (int)(伤害值 * 暴击倍率 * Mathf.Clamp(1 + 额外加成, 0f, 99f) * (1 - 免伤率) / Mathf.Max(0.1f, 格挡防御 + 叠加防御力));
                        }
                        else
                        {
                            实际伤害2 = (int)(伤害值 * 暴击倍率 * Mathf.Clamp(1 + 额外加成, 0f, 99f) * (1 - 免伤率) * (1 - 保护值免伤率) / Mathf.Max(0.1f, 格挡防御 + 叠加防御力));
                        }

                        保护值更新(实际伤害2);
                        当前血量 -= 实际伤害2;

                        // Crit numbers appear at a fixed spot; normal numbers are jittered by up
                        // to ±1 horizontally and ±0.5 vertically.
                        战斗通用事件.Instance.生成伤害跳字(实际伤害2, new Vector2(角色位置.transform.position.x, 角色位置.transform.position.y + 3.5f), 角色归属, true);
                    }
                }
                else
                {
                    if (是否奥义伤害)
                    {
                        实际伤害1 = (int)(伤害值 * Mathf.Clamp(1 + 额外加成, 0f, 99f) * (1 - 免伤率) / (格挡防御 + 叠加防御力));
                    }
                    else
                    {
                        实际伤害1 = (int)(伤害值 * Mathf.Clamp(1 + 额外加成, 0f, 99f) * (1 - 免伤率) * (1 - 保护值免伤率) / (格挡防御 + 叠加防御力));
                    }
                    保护值更新(实际伤害1);
                    当前血量 -= 实际伤害1;
                    战斗通用事件.Instance.生成伤害跳字(实际伤害1, new Vector2(角色位置.transform.position.x + UnityEngine.Random.Range(-1f, 1f), 角色位置.transform.position.y + 3.5f + UnityEngine.Random.Range(-0.5f, 0.5f)), 角色归属, false);
                }
            }
        }
    }
    /// <summary>
    /// 格挡结算函数
    /// </summary>
    public void 格挡结算()
    {
        // Spends one charge, 黑绝 first, plays the block sound and effect, and fully clears the
        // block when no charges are left. 受击事件 always runs afterwards.
        if (黑绝格挡次数 > 0 || 格挡次数 > 0)
        {
            if (是否格挡)
            {
                if (黑绝格挡次数 > 0)
                {
                    黑绝格挡次数 -= 1;
                }
                else
                {
                    格挡次数 -= 1;
                }
                音频管理脚本.Instance.播放音频(Resources.Load<AudioClip>("通用格挡音效"), 1f);
                生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(角色位置.position.x, 角色位置.position.y + 2.5f), new Vector2(1f, 1f), (int)攻击方向.x, "格挡触发",
                "跟随角色", this);
                if (黑绝格挡次数 <= 0 && 格挡次数 <= 0)
                {
                    格挡清除();
                }
            }
        }
        // Runs whether or not a block charge was spent.
        受击事件();
    }
    /// <summary>
    /// 受击事件(格挡支持)
    /// </summary>
    public virtual void 受击事件()
    {
    }
    /// <summary>
    /// Dead or zero-health characters cannot heal; overflow is trimmed by 状态维护.
    /// </summary>
    public void 血量回复(int 恢复值)
    {
        if (受击状态 != "死亡" && 当前血量 > 0)
        {
            当前血量 += 恢复值;
            战斗通用事件.Instance.生成恢复跳字(恢复值, new Vector2(角色位置.transform.position.x, 角色位置.transform.position.y + 3.5f));
            显示UI脚本.Instance.状态UI更新();
        }
    }
    public void 奥义点变动(int 变动值)
    {
        if (受击状态 != "死亡" && 当前血量 > 0)
        {
            // Result is kept within 0 to 总奥义点数.
            当前奥义点数 = Mathf.Clamp(当前奥义点数 + 变动值, 0, 总奥义点数);
            显示UI脚本.Instance.状态UI更新();
        }
    }
    /// <summary>
    /// Adds damage to air or ground protection. It recomputes the protection level and, from it,
    /// gravity and the protection damage reduction, then updates the UI.
    /// </summary>
    private void 保护值更新(int 伤害值)
    {
        // && binds tighter than ||: damage always counts while 浮空, and while grabbed only when the
        // body is more than 0.1 above the base.
        if (受击状态 == "浮空" || 受击状态 == "抓取" && 浮空高度 > 0.1f)
        {
            浮空保护值 += 伤害值;
        }
        if (受击状态 == "躺地")
        {
            扫地保护值 += 伤害值;
        }
        // Example: 3500 air damage on 10000 max health gives level 3.
        浮空保护等级 = Mathf.FloorToInt(10f * 浮空保护值 / 总血量);
        // Each level makes falling faster. Example: level 3 gives −32.
        下落加速度 = -(29 + 浮空保护等级 * 1f);
        // Reduction starts at level 3, at 0.04 per level. Example: level 3 gives 0.12, level 5
        // gives 0.20.
        if (浮空保护等级 >= 3)
        {
            保护值免伤率 = 浮空保护等级 * 0.04f;
        }
        else
        {
            保护值免伤率 = 0f;
        }
        显示UI脚本.Instance.保护值UI更新(this, 角色控制方, 浮空保护等级);
    }
    public void 直接伤害结算(int 伤害值)
    {
        if (受击状态 != "死亡" && 当前血量 > 0)
        {
            if (战斗通用事件.Instance.是否战斗状态)
            {
                int 实际伤害;
                // Skips crits, bonuses and all reductions; it still feeds protection and shows as
                // a crit-style number.
                实际伤害 = 伤害值;
                保护值更新(实际伤害);
                当前血量 -= 实际伤害;
                战斗通用事件.Instance.生成伤害跳字(实际伤害, new Vector2(角色位置.transform.position.x, 角色位置.transform.position.y + 3.5f), 角色归属, true);

            }
        }
    }
    /// <summary>
    /// 受击参数化设置
    /// </summary>
    /// 吸附
    public void 吸附(int 攻击强度, string 吸附类型, float 吸附水平位置, float 吸附竖直位置, float 吸附计时, float 吸附速度)
    {
        // Applies when the strength is at least 霸体等级; 浮空下落 then performs the pull.
        if (攻击强度 >= 霸体等级)
        {
            if (吸附类型 != "暂无")
            {
                if (吸附类型 == "水平吸附")
                {
                    // Horizontal pull keeps the current base y; the central pull also targets the
                    // given y.
                    吸附目标位置 = new Vector3(吸附水平位置, 底座位置.transform.position.y, 0);
                    this.吸附速度 = 吸附速度;
                    this.吸附计时 = 吸附计时;
                    是否吸附 = true;
                }
                else if (吸附类型 == "中心吸附")
                {
                    吸附目标位置 = new Vector3(吸附水平位置, 吸附竖直位置, 0);
                    this.吸附计时 = 吸附计时;
                    this.吸附速度 = 吸附速度;
                    是否吸附 = true;
                }
            }
        }
    }
    /// <summary>
    /// 击退
    /// </summary>
    public void 击退(string 击退类型, int 击退强度, int 击退方向, float 击退速度, float 击退阻力)
    {
        // Knockback applies only at sufficient strength and replaces any dash in progress.
        if (击退类型 == "水平击退")
        {
            if (击退强度 >= 霸体等级)
            {
                是否冲刺 = false;
                冲刺速度.x = 0;
                // While frozen, the speed is parked and released by 计时轮循 when the stop ends.
                if (是否时停)
                {
                    冲刺速度.x = 0f;
                    冲刺方向.x = 击退方向;
                    if (受击状态 != "浮空")
                    {
                        冲刺阻力 = 击退阻力;
                    }
                    else
                    {
                        // Airborne targets get 80% of the friction, so they slide further.
                        冲刺阻力 = 击退阻力 * 0.8f;
                    }
                    击退存储速度 = 击退速度;
                }
                else
                {
                    冲刺方向.x = 击退方向;
                    冲刺速度.x = 击退速度;
                    if (受击状态 != "浮空")
                    {
                        冲刺阻力 = 击退阻力;
                    }
                    else
                    {
                        冲刺阻力 = 击退阻力 * 0.8f;
                    }
                }
                是否击退 = true;
            }
        }
        else if (击退类型 == "停止")
        {
            // "停止" cancels all horizontal motion, including parked speed.
            if (击退强度 >= 霸体等级)
            {
                是否冲刺 = false;
                是否击退 = false;
                冲刺阻力 = 0;
                冲刺速度.x = 0;
                击退存储速度 = 0f;
            }
        }
    }
    /// <summary>
    /// 卡肉
    /// </summary>
    public void 卡肉(float 卡肉时间)
    {
        // Freezes only this character. A longer freeze extends a running one; a shorter one never
        // shortens it.
        if (!是否时停)
        {
            是否时停 = true;
            角色动画.speed = 0;
            时停计时 = 卡肉时间;
        }
        else
        {
            if (卡肉时间 > 时停计时)
            {
                时停计时 = 卡肉时间;
            }
        }

    }
    /// <summary>
    /// 自身卡肉（内部协程解决方案）
    /// </summary>
    public void 自身卡肉(float 自身卡肉时间)
    {
        // Zero or negative durations do nothing.
        if (自身卡肉时间 > 0)
        {
            StartCoroutine(自身动画暂停(自身卡肉时间));
        }
    }
    IEnumerator 自身动画暂停(float time)
    {
        角色动画.speed = 0f;
        // WaitForSeconds follows Time.timeScale, so a 时缓 lengthens the pause in real time.
        yield return new WaitForSeconds(time);
        角色动画.speed = 1f;
    }
    /// <summary>
    /// All hit animations go through here so dual-form characters play the form-suffixed clips.
    /// </summary>
    private void 受击动画(string 动画名)
    {
        if (是否双形态受击 && 特殊形态 != "暂无")
        {
            角色动画.Play(动画名 + "（" + 特殊形态 + "）");
        }
        else
        {
            角色动画.Play(动画名);
        }
    }
    /// <summary>
    /// 僵直
    /// </summary>
    /// <param name="僵直时间">僵直时长（秒）</param>
    public void 僵直(int 攻击强度, float 僵直时间, string 受击动作 = "地面受击1")
    {
        // Any stun attempt, even a blocked one, clears 是否可起立.
        if (是否可起立)
        {
            是否可起立 = false;
        }
        // Needs a positive duration and enough strength; stun ends through 计时轮循.
        if (僵直时间 > 0)
        {
            if (攻击强度 >= 霸体等级)
            {
                僵直计时 = 僵直时间;
                受击状态 = "僵直";
                受击动画(受击动作);
            }
        }
    }
    /// <summary>
    /// 击飞
    /// </summary>
    /// <param name="击飞力度">数值乘向上速度</param>
    public void 击飞(int 攻击强度, float 击飞力度, string 受击动作)
    {
        // 是否可起立 is kept while grabbed.
        if (是否可起立 && 受击状态 != "抓取")
        {
            是否可起立 = false;
        }
        if (攻击强度 >= 霸体等级)
        {
            受击状态 = "浮空";
            是否可弹地 = true;
            受击动画(受击动作);
            // Lifts the body by a tenth of the force at once. Example: force 12 raises it by 1.2
            // and starts an upward speed of 12.
            角色位置.position = new Vector3(角色位置.position.x, 角色位置.position.y + 击飞力度 / 10, 角色位置.position.z);
            下落速度 = 击飞力度;
            // Only the first launch of a combo records the health snapshot used for lying times.
            if (是否首次击飞)
            {
                首次击飞时血量 = 当前血量;
                是否首次击飞 = false;
            }
        }

    }
    /// <summary>
    /// 设置浮空
    /// </summary>
    /// <param name="浮空高度">设置浮空高度</param>
    public void 浮空(int 攻击强度, float 浮空高度, string 受击动作)
    {
        //浮空部分
        if (攻击强度 >= 霸体等级)
        {
            // Unlike 击飞, this places the body at an exact height above the base with zero speed,
            // so it starts falling from there.
            if (是否可起立)
            {
                是否可起立 = false;
            }
            受击状态 = "浮空";
            是否可弹地 = true;
            受击动画(受击动作);
            // Also snaps the body horizontally onto the base.
            角色位置.position = new Vector3(底座位置.position.x, 底座位置.position.y + 浮空高度, 角色位置.position.z);
            下落速度 = 0;
            if (是否首次击飞)
            {
                首次击飞时血量 = 当前血量;
                是否首次击飞 = false;
            }
        }

    }
    /// <summary>
    /// 击落
    /// </summary>
    /// <param name="击飞力度">数值乘向上速度</param>
    public void 击落(int 攻击强度, float 击飞力度, string 受击动作)
    {
        if (是否可起立 && 受击状态 != "抓取")
        {
            是否可起立 = false;
        }
        if (攻击强度 >= 霸体等级)
        {
            受击状态 = "浮空";
            是否强制弹地 = true;
            是否可弹地 = true;
            受击动画(受击动作);
            // Throws the target downward at 2.5× the force and forces a bounce on landing.
            // Example: force 4 gives −10.
            下落速度 = -2.5f * 击飞力度;
            if (是否首次击飞)
            {
                首次击飞时血量 = 当前血量;
                是否首次击飞 = false;
            }
        }
    }
    /// <summary>
    /// 设置抓取
    /// </summary>
    public void 抓取(float 抓取高度, string 受击动作, float 抓取时间, string 抓取标志, int 抓取方向)
    {
        // Grabs work against armor up to level 2 only, and only with a positive duration.
        if (霸体等级 <= 2)
        {
            if (抓取时间 > 0f)
            {
                // Clears any following binding so this is a stationary grab at the base.
                跟随抓取绑定位置 = null;
                跟随抓取绑定对象 = null;
                跟随抓取计时 = 0f;
                抓取计时 = 抓取时间;
                受击状态 = "抓取";
                // Grabs arm 是否可起立; the next stun or launch clears it.
                是否可起立 = true;
                this.抓取标志 = 抓取标志;
                是否可弹地 = true;
                受击动画(受击动作);
                角色位置.position = new Vector3(底座位置.position.x, 底座位置.position.y + 抓取高度, 角色位置.position.z);
                // Faces opposite to 抓取方向: 1 turns to −1, −1 turns to 1, and other values leave
                // facing unchanged.
                if (抓取方向 == 1)
                {
                    攻击方向.x = -1;
                    // transform is the same object as 角色位置, which Awake assigned.
                    transform.rotation = new Quaternion(0, 180, 0, 0);
                }
                else if (抓取方向 == -1)
                {
                    攻击方向.x = 1;
                    transform.rotation = Quaternion.identity;
                }
                下落速度 = 0;
            }
        }
    }
    /// <summary>
    /// 设置跟随抓取
    /// </summary>
    public void 跟随抓取(Transform 抓取绑定位置, string 受击动作, float 抓取时间, string 抓取标志, int 抓取方向, Vector2 抓取位置)
    {
        // Grabs and follows a transform. The follow timer is 0.05 s shorter than the grab timer,
        // and 浮空下落 keeps the character at the transform plus the offset.
        if (霸体等级 <= 2)
        {
            if (抓取时间 > 0f)
            {
                跟随抓取绑定对象 = null;
                跟随抓取绑定位置 = 抓取绑定位置;
                跟随抓取偏移位置 = 抓取位置;
                抓取计时 = 抓取时间;
                跟随抓取计时 = 抓取时间 - 0.05f;
                受击状态 = "抓取";
                是否可起立 = true;
                this.抓取标志 = 抓取标志;
                是否可弹地 = true;
                受击动画(受击动作);
                // Places the character immediately so the first frame already shows it at the grab
                // point.
                底座位置.position = new Vector2(跟随抓取绑定位置.position.x + 抓取位置.x, 跟随抓取绑定位置.position.y);
                角色位置.position = new Vector2(跟随抓取绑定位置.position.x + 抓取位置.x, 跟随抓取绑定位置.position.y + 抓取位置.y);

                if (抓取方向 == 1)
                {
                    攻击方向.x = -1;
                    transform.rotation = new Quaternion(0, 180, 0, 0);
                }
                else if (抓取方向 == -1)
                {
                    攻击方向.x = 1;
                    transform.rotation = Quaternion.identity;
                }
                下落速度 = 0;
            }
        }
    }
    /// <summary>
    /// 设置跟随抓取
    /// </summary>
    public void 跟随抓取(Character 抓取绑定对象, string 受击动作, float 抓取时间, string 抓取标志, int 抓取方向, Vector2 抓取位置)
    {
        // Like the transform overload, but it follows the grabber's base, adds the grabber's
        // airborne height, and drops the binding if the grabber is hit. It leaves the first
        // placement to 浮空下落.
        if (霸体等级 <= 2)
        {
            if (抓取时间 > 0f)
            {
                跟随抓取绑定对象 = 抓取绑定对象;
                跟随抓取绑定位置 = 抓取绑定对象.底座位置;
                跟随抓取偏移位置 = 抓取位置;
                抓取计时 = 抓取时间;
                跟随抓取计时 = 抓取时间 - 0.05f;
                受击状态 = "抓取";
                是否可起立 = true;
                this.抓取标志 = 抓取标志;
                是否可弹地 = true;
                受击动画(受击动作);
                if (抓取方向 == 1)
                {
                    攻击方向.x = -1;
                    transform.rotation = new Quaternion(0, 180, 0, 0);
                }
                else if (抓取方向 == -1)
                {
                    攻击方向.x = 1;
                    transform.rotation = Quaternion.identity;
                }
                下落速度 = 0;
            }
        }
    }
    #endregion
    /// <summary>
    /// 命中滤镜
    /// </summary>
    public void 命中滤镜(float time)
    {
        // After time, resets the sprite material's _FlashAmount to 0 and _FlashColor to white.
        StartCoroutine(滤镜结束(time));
    }
    /// <summary>
    /// Empty hooks for subclasses.
    /// </summary>
    public virtual void 命中回调(string 回调效果,Character 绑定角色,Character 命中目标)
    {

    }
    public virtual void 抓取回调(string 回调效果,Character 绑定角色,Character 命中目标)
    {

    }
    IEnumerator 滤镜结束(float time)
    {
        yield return new WaitForSeconds(time);
        // Writes to the renderer's material property.
        角色贴图.material.SetFloat("_FlashAmount", 0f);
        角色贴图.material.SetColor("_FlashColor", Color.white);
    }
    #region 卡带接口
    /// <summary>
    /// 卡带接口
    /// </summary>
    public GameObject 生成攻击框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, float[] 对空范围, float 持续时间, int 攻击伤害,
    int 攻击强度, string 给豆类型,string 对浮空效果, float 对浮空参数, string 对浮空受击动作, string 对站立效果, float 对站立参数, string 对站立受击动作,
    string 对躺地效果, float 对躺地参数, string 对躺地受击动作, string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志,
    string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, string 吸附效果, float 吸附水平位置, float 吸附时间,float 吸附速度, float 卡肉时间, float 自身卡肉时间,
    string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜 = "暂无", string 命中回调 = "暂无")

    {
            // Forwards every parameter in the same order to 战斗通用事件.Instance and returns the hit
            // box it creates.
            return 战斗通用事件.Instance.生成攻击框(生成位置, 跟随类型, 攻击框大小, 说明, 绑定角色, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型,
            对浮空效果, 对浮空参数, 对浮空受击动作, 对站立效果, 对站立参数, 对站立受击动作, 对躺地效果, 对躺地参数, 对躺地受击动作, 对抓取效果, 对抓取参数, 对抓取受击动作, 破抓标志,
            击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 吸附效果, 吸附水平位置, 吸附时间,吸附速度, 卡肉时间, 自身卡肉时间,
            抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜,命中回调);
    }
    /// <summary>
    /// 搭配战斗通用事件实例
    /// </summary>
    public void 生成抓取框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, float[] 对空范围, float 持续时间, int 攻击伤害,
    int 攻击强度, string 给豆类型, bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, float 抓取时间, string 破抓标志, float 抓取水平偏移,
    string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, float 自身卡肉时间,
    string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效类型, int 命中特效参数,string 命中滤镜 = "暂无",
    string 命中回调 = "暂无",string 抓取回调 = "暂无")
    {
        // Forwards the grab-box parameters unchanged; nothing is returned.
        战斗通用事件.Instance.生成抓取框(生成位置, 跟随类型, 攻击框大小, 说明, 绑定角色, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型,
            抓取是否对地, 抓取标志, 对抓取效果,抓取高度, 对抓取受击动作, 抓取时间, 破抓标志, 抓取水平偏移,
            击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 自身卡肉时间,
            抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜,
            命中回调,抓取回调);
    }
    /// <summary>
    /// 墙体框
    /// </summary>
    public void 生成墙体框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, string 墙体类型, float[] 对空范围, float 持续时间, int 攻击伤害,
    int 攻击强度, float 击飞力度, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, string 抖动类型, int 抖动参数)
    {

        // Damaging wall variant; forwards as is.
        战斗通用事件.Instance.生成墙体框(生成位置, 跟随类型, 攻击框大小, 说明, 绑定角色, 墙体类型, 对空范围, 持续时间, 攻击伤害, 攻击强度, 击飞力度, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 抖动类型, 抖动参数);

    }
    /// <summary>
    /// 墙体框
    /// </summary>
    /// <param name="墙体归属">仅限“自身”和“敌方”</param>
    public void 生成墙体框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, string 墙体类型, string 墙体归属, float[] 对空范围, float 持续时间)
    {
        // Non-damaging wall variant; forwards as is.
        战斗通用事件.Instance.生成墙体框(生成位置, 跟随类型, 攻击框大小, 说明, 绑定角色, 墙体类型, 墙体归属, 对空范围, 持续时间);
    }
    /// <summary>
    /// 生成纯特效
    /// </summary>
    /// <param name="特效">静态特效与动画定格混合</param>
    /// <param name="生成位置">初始生成位置</param>
    /// <param name="生成大小">1为当前大小</param>
    /// <param name="水平方向">-1翻转为反方向</param>
    /// <param name="动画">动画名字</param>
    /// <param name="跟随类型">类似普攻等</param>
    /// <param name="绑定角色">绑定的角色</param>
    public GameObject 生成纯特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, string 跟随类型, Character 绑定角色)
    {
        // Forwards to 战斗通用事件 without a lifetime.
        return 战斗通用事件.Instance.生成纯特效(特效, 生成位置, 生成大小, 水平方向, 动画, 跟随类型, 绑定角色);
    }
    /// <summary>
    /// 生成纯特效（水平方向传入浮点时取整）
    /// </summary>
    public GameObject 生成纯特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, float 水平方向, string 动画, string 跟随类型, Character 绑定角色)
    {
        // The float is cast to int, which truncates. Example: −1.0 gives −1, −0.5 gives 0.
        return 生成纯特效(特效, 生成位置, 生成大小, (int)水平方向, 动画, 跟随类型, 绑定角色);
    }
    /// <summary>
    /// 生成纯特效
    /// </summary>
    /// <param name="特效">静态特效与动画定格混合</param>
    /// <param name="生成位置">初始生成位置</param>
    /// <param name="生成大小">1为当前大小</param>
    /// <param name="水平方向">-1翻转为反方向</param>
    /// <param name="动画">动画名字</param>
    /// <param name="跟随类型">类似普攻等</param>
    /// <param name="绑定角色">绑定的角色</param>
    /// <param name="消失时间">消失时间</param>
    public GameObject 生成纯特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, string 跟随类型, Character 绑定角色, float 消失时间)
    {
        // Same as above but with a lifetime.
        return 战斗通用事件.Instance.生成纯特效(特效, 生成位置, 生成大小, 水平方向, 动画, 跟随类型, 绑定角色, 消失时间);
    }
    /// <summary>
    /// 生成特效
    /// </summary>
    public GameObject 生成攻击特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, Character 绑定角色, string 归属, string 特殊功能 = "暂无", int 特殊序号 = 0)
    {
        // Takes an object from ObjectPool and sets its owner, side and extras, then its position
        // (z = 0), animation, scale and facing.
        GameObject clone = ObjectPool.Instance.GetObject(特效);
        clone.GetComponentInChildren<攻击特效脚本>().初始化(绑定角色, 归属, 水平方向, 特殊功能, 特殊序号);
        clone.transform.position = new Vector3(生成位置.x, 生成位置.y, 0);
        clone.GetComponentInChildren<Animator>().Play(动画);
        // Multiplies the object's current scale by 生成大小 instead of setting it.
        clone.transform.localScale = new Vector3(clone.transform.localScale.x * 生成大小.x, clone.transform.localScale.y * 生成大小.y, 1f);
        // Only ±1 sets a rotation; any other value keeps the object's existing rotation.
        if (水平方向 == -1)
        {
            clone.transform.rotation = new Quaternion(0, 180, 0, 0);
        }
        else if (水平方向 == 1)
        {
            clone.transform.rotation = Quaternion.identity;
        }
        return clone;
    }
    /// <summary>
    /// 生成特效（水平方向传入浮点时取整）
    /// </summary>
    public GameObject 生成攻击特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, float 水平方向, string 动画, Character 绑定角色, string 归属, string 特殊功能, int 特殊序号)
    {
        // Float direction is truncated to int as in the 生成纯特效 overload.
        return 生成攻击特效(特效, 生成位置, 生成大小, (int)水平方向, 动画, 绑定角色, 归属, 特殊功能, 特殊序号);
    }
    /// <summary>
    /// 动画事件
    /// </summary>
    public virtual void A动画事件(int 触发帧)
    {

    }
    #endregion

    #region 音效控制
    /// <summary>
    /// Plays clip 音频索引 from 角色音频 if the index is in range; otherwise returns null and plays
    /// nothing.
    /// </summary>
    public GameObject 播放音效(int 音频索引)
    {
        if (音频索引 >= 0 && 角色音频.Count > 音频索引)
        {
            return 音频管理脚本.Instance.播放音频(角色音频[音频索引], 1);
        }
        return null;
    }
    public void 播放音效(int 音频索引, int 音频索引2)
    {
        // Checks only the upper bound; the single-index call above rejects negatives.
        if (角色音频.Count > 音频索引 && 角色音频.Count > 音频索引2)
        {
            // Picks one of the two with equal chance; the three- and four-index overloads below
            // work the same way.
            int 是否 = UnityEngine.Random.Range(0, 2);
            if (是否 == 0)
            {
                播放音效(音频索引);
            }
            else
            {
                播放音效(音频索引2);
            }
        }
    }
    public void 播放音效(int 音频索引, int 音频索引2, int 音频索引3)
    {
        if (角色音频.Count > 音频索引 && 角色音频.Count > 音频索引2 && 角色音频.Count > 音频索引3)
        {
            int 是否 = UnityEngine.Random.Range(0, 3);
            if (是否 == 0)
            {
                播放音效(音频索引);
            }
            else if (是否 == 1)
            {
                播放音效(音频索引2);
            }
            else
            {
                播放音效(音频索引3);
            }
        }
    }
    public void 播放音效(int 音频索引, int 音频索引2, int 音频索引3, int 音频索引4)
    {
        if (角色音频.Count > 音频索引 && 角色音频.Count > 音频索引2 && 角色音频.Count > 音频索引3 && 角色音频.Count > 音频索引4)
        {
            int 是否 = UnityEngine.Random.Range(0, 4);
            if (是否 == 0)
            {
                播放音效(音频索引);
            }
            else if (是否 == 1)
            {
                播放音效(音频索引2);
            }
            else if (是否 == 2)
            {
                播放音效(音频索引3);
            }
            else
            {
                播放音效(音频索引4);
            }
        }
    }
    /// <summary>
    /// Any index at or beyond the list size cancels the whole call. An empty array plays nothing,
    /// and otherwise one index is picked uniformly. Calls with two to four ints bind to the fixed
    /// overloads instead.
    /// </summary>
    public void 播放音效(params int[] 音频索引)
    {
        foreach (int 索引 in 音频索引)
        {
            if (角色音频.Count <= 索引)
            {
                return;
            }
        }
        if (音频索引.Length > 0)
        {
            播放音效(音频索引[UnityEngine.Random.Range(0, 音频索引.Length)]);
        }
    }
    #endregion 

    #region 角色死亡组件
    /// <summary>
    /// 角色死亡组件
    /// </summary>
    public void 角色死亡闪烁()
    {
        // Starts the same blink-and-destroy sequence as 角色死亡 without the other death changes.
        StartCoroutine(角色死亡闪烁携程());
    }
    /// <summary>
    /// 高难人机自定义行为
    /// </summary>
    public virtual void 困难人机自定义(人机控制脚本 人机)
    {
        // The base behaviour only ensures 困难人机是否通用 is true; subclasses can override it.
        if (!人机.困难人机是否通用)
        {
            人机.困难人机是否通用 = true;
        }
    }
    IEnumerator 角色死亡闪烁携程()
    {
        // The timeline starts from the half alpha set by 角色死亡. Sprite alpha goes to full after 0.5
        // s, half at 1 s and full at 2 s.
        yield return new WaitForSeconds(0.5f);
        角色贴图.color = new Color(1f, 1f, 1f, 1f);
        yield return new WaitForSeconds(0.5f);
        角色贴图.color = new Color(1f, 1f, 1f, 0.5f);
        yield return new WaitForSeconds(1f);
        角色贴图.color = new Color(1f, 1f, 1f, 1f);
        yield return new WaitForSeconds(1.5f);
        // At 3.5 s both the body and base sprites become invisible.
        角色贴图.color = new Color(1f, 1f, 1f, 0f);
        底座贴图.color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(0.5f);
        // At 4 s the base GameObject is destroyed.
        Destroy(底座位置.gameObject);
    }
    #endregion
}
