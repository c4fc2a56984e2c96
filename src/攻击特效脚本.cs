/*
 * Base behaviour for spawned effect objects that move, time out and return to an object pool. 初始化
 * binds the owner, side and direction and leaves the effect stationary. 水平移动 and 竖直移动 arm the
 * per-frame Move step, which shifts 特效底座 horizontally and this transform vertically until the set
 * distances are covered. Move also counts down the despawn and delayed-event timers, handing off
 * to 对象池销毁 and the overridable 特效事件. Subclasses override the animation-event, event and hit
 * callbacks, while the hitbox and plain-effect methods forward to 战斗通用事件.Instance.
 */
using UnityEngine;
using System; 
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using TMPro;

public class 攻击特效脚本 : MonoBehaviour
{
    public Character 绑定角色; // 控制该特效的角色
    public GameObject 特效底座;
    public string 归属; //用于不同的对战模式的判定
    public string 特殊功能; //用于生成一些特别功能的特效
    public string 当前动画名;
    public string 特效事件效果;

    public int 攻击方向; //当前特效的移动方向

    public int 特殊序号;

    public Animator 特效动画;

    //简单移动功能
    [Header("移动相关")]
    public float 水平移动速度;
    [Header("移动相关")]
    public float 水平移动距离; //当前动作预设的水平移动距离
    [Header("移动相关")]
    public float 初始水平位置;

    [Header("移动相关")]
    public float 竖直移动速度;
    [Header("移动相关")]
    public float 竖直移动距离; //当前动作预设的竖直移动距离
    [Header("移动相关")]
    public float 初始竖直位置;

    [Header("移动相关")]
    public float 消失计时;

    [Header("移动相关")]
    public float 特效事件计时;

    public bool 是否时停;

    public BoxCollider2D 底座碰撞;
    public float 下落速度;
    public float 下落加速度 = -20;

    //判定条件
    public bool 是否落地;
    public bool 是否停止移动;
    /// <summary>
    /// When true, Move clamps the base at the map's x edges, widened by 特效限位裕度, on every frame; 初始化
    /// turns it off.
    /// </summary>
    public bool 特效限位;
    public bool 是否飞行物;
    public bool 是否开始消失;
    public bool 是否开始特效事件;
    public float 特效限位裕度; //允许超出范围的距离

    public List<GameObject> 通用特效预制体; //预制体序列方便管理

    [Header("特殊赋值部分")]
    public List<AudioClip> 特效音频;

    public List<AudioClip> 命中音效;

    // Start is called before the first frame update
    void Start()
    {
        // Update reads this Animator every frame, so the object needs an Animator with a clip
        // playing on layer 0.
        this.特效动画 = GetComponent<Animator>();
    }

    // Update is called once per frame
    protected virtual void Update()
    {
        this.Move();

        // GetCurrentAnimatorClipInfo(0)[0] throws when layer 0 has no current clip.
        当前动画名 = this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
    }

    public void Move()
    {
        if(特效限位)
        {
            // Only the edge the effect is heading toward stops it. With edges -30 and 30 and a
            // margin of 2, a left-moving base at x -33 is stopped and pulled back to -32, and y is
            // also clamped to the map's y edges.
            if(特效底座.transform.position.x <= 战斗通用事件.Instance.地图x轴边缘[0] - 特效限位裕度 && 攻击方向 == -1)
            {
                是否停止移动 = true;
                特效底座.transform.position = new Vector3(Mathf.Clamp(特效底座.transform.position.x, 战斗通用事件.Instance.地图x轴边缘[0] - 特效限位裕度, 战斗通用事件.Instance.地图x轴边缘[1] + 特效限位裕度), Mathf.Clamp(特效底座.transform.position.y, 战斗通用事件.Instance.地图y轴边缘[0], 战斗通用事件.Instance.地图y轴边缘[1]));
            }
            else if(特效底座.transform.position.x >= 战斗通用事件.Instance.地图x轴边缘[1] + 特效限位裕度 && 攻击方向 == 1)
            {
                是否停止移动 = true;
                特效底座.transform.position = new Vector3(Mathf.Clamp(特效底座.transform.position.x, 战斗通用事件.Instance.地图x轴边缘[0] - 特效限位裕度, 战斗通用事件.Instance.地图x轴边缘[1] + 特效限位裕度), Mathf.Clamp(特效底座.transform.position.y, 战斗通用事件.Instance.地图y轴边缘[0], 战斗通用事件.Instance.地图y轴边缘[1]));
            }
        }

        if(!是否停止移动)
        {
            //计算水平移动
            特效底座.transform.position = new Vector3(特效底座.transform.position.x + 水平移动速度 * 攻击方向 * Time.deltaTime, 特效底座.transform.position.y, 0);

            //判断是否到达目标位置
            if(Mathf.Abs(特效底座.transform.position.x - 初始水平位置) >= 水平移动距离)
            {
                是否停止移动 = true; // 达到目标后停止
            }
        }

        // Vertical motion moves this transform, not the base, and copies the base's x so the two
        // stay aligned; the sign of 竖直移动速度 sets the direction.
        if(!是否落地)
        {
            //计算竖直移动
            transform.position = new Vector3(特效底座.transform.position.x, transform.position.y + 竖直移动速度 * Time.deltaTime, 0);

            //判断是否到达目标位置
            if(Mathf.Abs(transform.position.y - 初始竖直位置) >= 竖直移动距离)
            {
                是否落地 = true; // 达到目标后停止
            }
        }

        if(是否开始消失)
        {
            // A timer armed with zero or less is never counted down, so nothing fires and the flag
            // stays set; the event timer below behaves the same way.
            if(消失计时 > 0)
            {
                消失计时 = 消失计时 - Time.deltaTime;

                if(消失计时 <= 0)
                {
                    消失计时 = 0;
                    是否开始消失 = false;
                    对象池销毁();
                }
            }
        }

        if(是否开始特效事件)
        {
            if(特效事件计时 > 0)
            {
                特效事件计时 = 特效事件计时 - Time.deltaTime;

                if(特效事件计时 <= 0)
                {
                    特效事件计时 = 0;

                    是否开始特效事件 = false;
                    // The flag is cleared before 特效事件 is called, so an override can re-arm the
                    // timer from inside the event.
                    特效事件(特效事件效果);
                }
            }
        }
    }

    public void 初始化(Character 绑定角色, string 归属, int 攻击方向, string 特殊功能, int 特殊序号)
    {
        this.绑定角色 = 绑定角色;
        this.攻击方向 = 攻击方向;
        this.归属 = 归属;
        this.特殊功能 = 特殊功能;
        this.特殊序号 = 特殊序号;

        this.特效限位 = false; //不等同于固定
        this.是否飞行物 = false;


        // Snaps the effect onto the base and records the start positions that the movement
        // distance checks measure from.
        this.transform.position = new Vector3(特效底座.transform.position.x, 特效底座.transform.position.y, 0);
        this.初始水平位置 = 特效底座.transform.position.x;
        this.初始竖直位置 = transform.position.y;

        // With both flags true the effect does not move until 水平移动 or 竖直移动 is called.
        是否落地 = true;
        是否停止移动 = true; //默认特效的水平移动为不需要
    }

    public void 水平移动(float 移动距离, float 移动速度)
    {
        this.水平移动距离 = 移动距离;
        this.水平移动速度 = 移动速度;
        // Distance is measured from the base's position at the time of this call, not from where
        // it spawned.
        this.初始水平位置 = 特效底座.transform.position.x;
        this.是否停止移动 = false;
    }

    public void 停止移动()
    {
        this.是否停止移动 = true; //激活后会直接中断移动
    }

    public void 水平瞬移(float 移动距离)
    {
        // Moves the base instantly along 攻击方向; a negative distance moves it backwards, and 初始水平位置
        // is left unchanged.
        特效底座.transform.position = new Vector3(特效底座.transform.position.x + 攻击方向 * 移动距离, 特效底座.transform.position.y, 0);
    }

    public void 竖直移动(float 移动距离, float 移动速度)
    {
        this.竖直移动距离 = 移动距离;
        this.竖直移动速度 = 移动速度;
        this.初始竖直位置 = transform.position.y;

        this.是否落地 = false;
    }

    public void 斜向移动(float 移动距离, float 移动速度, float 移动角度)
    {
        
    }

    public void 飞行物(int 是否)
    {
        if(是否 == 0)
        {
            // Zero clears the flag; any other value sets it.
            是否飞行物 = false;
        }
        else
        {
            是否飞行物 = true;
        }
    }

    public void 特效滞空(float 移动距离)
    {
        transform.position = new Vector3(transform.position.x, transform.position.y + 移动距离, 0);
    }

    //高自由度单次限位功能，用于一些ARPG释放,允许超出边缘的距离
    public void 特效单次限位(float 允许超出距离 = 0)
    {
        // Applies Move's 特效限位 edge test and clamp once, with the given margin. With the default of
        // 0, the base is held within the exact map x edges.
        if(特效底座.transform.position.x <= 战斗通用事件.Instance.地图x轴边缘[0] - 允许超出距离 && 攻击方向 == -1) 
        {
            是否停止移动 = true;
            特效底座.transform.position = new Vector3(Mathf.Clamp(特效底座.transform.position.x, 战斗通用事件.Instance.地图x轴边缘[0] - 允许超出距离, 战斗通用事件.Instance.地图x轴边缘[1] + 允许超出距离), Mathf.Clamp(特效底座.transform.position.y, 战斗通用事件.Instance.地图y轴边缘[0], 战斗通用事件.Instance.地图y轴边缘[1]));
        }                       
        else if(特效底座.transform.position.x >= 战斗通用事件.Instance.地图x轴边缘[1] + 允许超出距离 && 攻击方向 == 1)
        {
            是否停止移动 = true;
            特效底座.transform.position = new Vector3(Mathf.Clamp(特效底座.transform.position.x, 战斗通用事件.Instance.地图x轴边缘[0] - 允许超出距离, 战斗通用事件.Instance.地图x轴边缘[1] + 允许超出距离), Mathf.Clamp(特效底座.transform.position.y, 战斗通用事件.Instance.地图y轴边缘[0], 战斗通用事件.Instance.地图y轴边缘[1]));
        }
    }

    public void 定时销毁(float 消失时间)
    {
        消失计时 = 消失时间;
        // The countdown runs in Move, which calls 对象池销毁 when it reaches zero.
        是否开始消失 = true;
    }

    public void 定时特效事件(float 时间, string 效果)
    {
        特效事件效果 = 效果;
        特效事件计时 = 时间;
        是否开始特效事件 = true;
    }

    public virtual void 特效事件(string 效果)
    {
        
    }

    //动画事件
    protected virtual void B动画事件(int 触发帧)
    {

    }

    //回归或销毁
    public void 对象池销毁()
    {
        // Resets the special fields and both timers so a pooled instance does not carry them into
        // its next use.
        特殊功能 = "";
        特殊序号 = 0;

        //特殊功能
        特效事件效果 = "";
        是否开始特效事件 = false;
        特效事件计时 = 0;
        是否开始消失 = false;
        消失计时 = 0;

        // The pool parent is looked up by name: a base named X(Clone) goes under XPool. If no such
        // active object exists, GameObject.Find returns null and the .transform access throws.
        this.特效底座.transform.parent = GameObject.Find(this.特效底座.name.Replace("(Clone)", string.Empty) + "Pool").transform;
        ObjectPool.Instance.PushObject(this.特效底座);
    }

    public void 生成攻击框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, 
    float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, string 给豆类型,
    
    string 对浮空效果, float 对浮空参数, string 对浮空受击动作,
    string 对站立效果, float 对站立参数, string 对站立受击动作,
    string 对躺地效果, float 对躺地参数, string 对躺地受击动作,
    string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志, //击中特效命名标准 颜色_类型_动画_编号
    string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力,  //击退部分
    string 吸附效果, float 吸附水平位置, float 吸附时间, float 吸附速度, //吸附部分
    float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, //摄像机相关, //结算相关
    int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜 = "暂无", string 命中回调 = "暂无") //音效相关
    {
        // Forwards every hit, knockback, camera and sound parameter unchanged to 战斗通用事件.
        战斗通用事件.Instance.生成攻击框(生成位置, 跟随类型, 攻击框大小, 说明, 绑定角色, 绑定特效, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 对浮空效果, 对浮空参数, 对浮空受击动作, 对站立效果, 对站立参数, 对站立受击动作, 对躺地效果, 对躺地参数, 对躺地受击动作, 对抓取效果, 对抓取参数, 对抓取受击动作, 破抓标志, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 吸附效果, 吸附水平位置, 吸附时间, 吸附速度, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调);
    }

    public void 生成抓取框(Vector2 生成位置, string 跟随类型, Vector2 攻击框大小, string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, 
    
    float[] 对空范围, float 持续时间, 
    int 攻击伤害, int 攻击强度, string 给豆类型,
    
    bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, 
    float 抓取时间, string 破抓标志, float 抓取水平偏移,
    
    string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, //击退部分
    float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, //摄像机相关, //结算相关

    int 命中音效索引, string 命中特效类型, int 命中特效参数, string 命中滤镜 = "暂无", string 命中回调 = "暂无", string 抓取回调 = "暂无") //音效相关
    {
        // Forwards the grab parameters, including 抓取回调, unchanged to 战斗通用事件.
        战斗通用事件.Instance.生成抓取框(生成位置, 跟随类型, 攻击框大小, 说明, 绑定角色, 绑定特效, 对空范围, 持续时间, 攻击伤害, 攻击强度, 给豆类型, 抓取是否对地, 抓取标志, 对抓取效果, 抓取高度, 对抓取受击动作, 抓取时间, 破抓标志, 抓取水平偏移, 击退效果, 击退强度, 击退方向, 击退速度, 击退阻力, 卡肉时间, 自身卡肉时间, 抖动类型, 抖动参数, 命中音效索引, 命中特效类型, 命中特效参数, 命中滤镜, 命中回调, 抓取回调);
    }

    //效果区域
    public virtual void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        
    }

    public virtual void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        
    }

    //阶段切换，用于一些分段活动的动画
    public void 特效转阶段(string 动画 = "", int 动画帧 = 0)
    {
        // Plays only when a clip in the controller has exactly this name; otherwise nothing
        // changes. The frame becomes normalized time: frame 30 of a 60 fps, 2 s clip gives 30 / 60
        // / 2 = 0.25.
        foreach (AnimationClip clip in 特效动画.runtimeAnimatorController.animationClips) 
        {
            if (clip.name == 动画)
            {
                float changepoint = (float)动画帧 / clip.frameRate / clip.length;
                特效动画.Play(动画, 0, changepoint);
                break;
            }
        }
    }

    //纯特效生成，不区分攻守
    public void 生成纯特效(GameObject 特效, Vector2 生成位置, Vector2 生成大小, int 水平方向, string 动画, string 跟随类型, 攻击特效脚本 绑定特效)
    {
        战斗通用事件.Instance.生成纯特效(特效, 生成位置, 生成大小, 水平方向, 动画, 跟随类型, 绑定特效);
    }

    //音效功能
    public void 播放音效(int 音频索引)
    {
        // Indexes past the end of 特效音频 are ignored, and the volume is always 1.
        if(特效音频.Count > 音频索引)
        {
            音频管理脚本.Instance.播放音频(特效音频[音频索引], 1f);
        }
    }

    protected IEnumerator 动画切换协程(string 动画名, int 动画帧, float time)
    {
        // Like 定时销毁协程, this runs only when a subclass starts it with StartCoroutine; it delays the
        // stage change by time seconds.
        yield return new WaitForSeconds(time);

        this.特效转阶段(动画名, 动画帧);
    }

    protected IEnumerator 定时销毁协程(float time)
    {
        yield return new WaitForSeconds(time);
        
        this.对象池销毁();
    }
}
