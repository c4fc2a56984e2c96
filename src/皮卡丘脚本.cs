/*
 * Runs a companion effect bound to a character (绑定角色) as a string-keyed state machine held in
 * 行动状态, and each change of state is paired with a call to 特效转阶段(""). While the state is 待机, a
 * countdown runs out and the companion either starts chasing its bound character diagonally (移动)
 * or, if already close, switches to 检测. Animation events in B动画事件 fire per clip and frame: the 检测
 * clip spawns a wide probe box, and the other clips spawn attack boxes, move the effect, play
 * sounds and shake the screen. When the probe hits, 命中回调 uses a weighted roll in 皮卡丘攻击 to pick 攻击
 * or 待机. 是否启动 must be set by 皮卡丘初始化 or one of the command methods before Update does any counting
 * or death checks.
 */
using System;
using Unity.VisualScripting;
using UnityEngine;

public class 皮卡丘脚本 : 攻击特效脚本
{
    [SerializeField]
    private float 移动速度 = 17;
    [SerializeField]
    private float 行动间隔 = 15;

    [SerializeField]
    private string 行动状态;
    [SerializeField]
    private float 行动倒计时;
    [SerializeField]
    private bool 是否启动;

    public SpriteRenderer 底座贴图;
    public 贴图存储脚本 贴图;
    public void 皮卡丘初始化()
    {
        // The first countdown is 8 instead of 行动间隔. It only starts ticking once something, such as
        // 皮卡丘攻击结束, puts the state into 待机.
        行动倒计时 = 8;
        是否启动 = true;
        // Picks the base sprite by side: index 0 of 贴图.贴图 for "己方", index 1 for any other value.
        if (this.归属 == "己方")
        {
            底座贴图.sprite = 贴图.贴图[0];
        }
        else
        {
            底座贴图.sprite = 贴图.贴图[1];
        }
        行动状态 = "攻击";
        特效转阶段("");
    }
    public void 皮卡丘命令攻击()
    {
        // The facing is copied only when the bound character's x direction is exactly 1 or -1. Any
        // other value leaves the previous 攻击方向 and rotation in place.
        if (绑定角色.攻击方向.x == 1)
        {
            攻击方向 = 1;
            特效底座.transform.rotation = Quaternion.identity;
        }
        else if (绑定角色.攻击方向.x == -1)
        {
            攻击方向 = -1;
            特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
        }
        // Places the effect 3 units ahead of the bound character along its facing. Example: base
        // at x=5 facing 1 gives x=8, and facing -1 gives x=2. The offset uses the character's
        // direction, not 攻击方向.
        特效底座.transform.position = new Vector3(绑定角色.底座位置.position.x + 3 * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y, 0);
        行动倒计时 = 行动间隔;
        是否启动 = true;
        行动状态 = "攻击";
        特效转阶段("");
    }
    public void 皮卡丘受击攻击()
    {
        if (绑定角色.攻击方向.x == 1)
        {
            攻击方向 = 1;
            特效底座.transform.rotation = Quaternion.identity;
        }
        else if (绑定角色.攻击方向.x == -1)
        {
            攻击方向 = -1;
            特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
        }
        // Same as 皮卡丘命令攻击, but the effect is placed 3 units behind the bound character. Example:
        // base at x=5 facing 1 gives x=2, and the effect still faces the same way as the
        // character.
        特效底座.transform.position = new Vector3(绑定角色.底座位置.position.x - 3 * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y, 0);
        行动倒计时 = 行动间隔;
        是否启动 = true;
        行动状态 = "攻击";
        特效转阶段("");
    }
    protected override void Update()
    {
        // The base class update runs first, before this class changes any state.
        base.Update();
        if (是否启动)
        {
            // Example: with 行动间隔 15, the companion waits 15 seconds of accumulated idle time
            // before calling 皮卡丘移动.
            if (行动倒计时 > 0 && 行动状态 == "待机")
            {
                行动倒计时 -= Time.deltaTime;
                if (行动倒计时 <= 0)
                {
                    皮卡丘移动();
                    // The countdown is reloaded after every move attempt, whether 皮卡丘移动 switched
                    // to 移动, switched to 检测, or did nothing.
                    行动倒计时 = 行动间隔;
                }
            }
            // If the bound character is missing or its 受击状态 is 死亡, the state becomes 死亡 once.
            // Clearing 是否启动 keeps this block from running again on later frames.
            if (绑定角色 == null || 绑定角色.受击状态 == "死亡")
            {
                if (是否启动)
                {
                    行动状态 = "死亡";
                    特效转阶段("");
                    是否启动 = false;
                }
            }
            // Copies the bound character's side onto 归属 whenever the two differ, so the effect
            // follows any side change of its bound character.
            if (绑定角色 != null && 归属 != 绑定角色.角色归属)
            {
                归属 = 绑定角色.角色归属;
            }
        }
        // This block sits outside the 是否启动 check and runs whenever the state is 移动. The death
        // branch above changes the state to 死亡, so the chase stops in the same frame the bound
        // character dies.
        if (行动状态 == "移动")
        {
            // Each component of the direction is always ±1, never zero. When x or y are equal, the
            // positive branch is chosen, so movement continues on an axis that is already aligned.
            Vector2 方向 = Vector2.zero;
            if (绑定角色.底座位置.position.x < 特效底座.transform.position.x)
            {
                if (绑定角色.底座位置.position.y < 特效底座.transform.position.y)
                {
                    方向 = new Vector2(-1, -1);
                }
                else
                {
                    方向 = new Vector2(-1, 1);
                }
            }
            else
            {
                if (绑定角色.底座位置.position.y < 特效底座.transform.position.y)
                {
                    方向 = new Vector2(1, -1);
                }
                else
                {
                    方向 = new Vector2(1, 1);
                }
            }
            // Turns the effect to face the bound character while chasing. When the x positions are
            // equal, neither branch runs and the facing is kept.
            if (绑定角色.底座位置.position.x > 特效底座.transform.position.x && 攻击方向 == -1)
            {
                攻击方向 = 1;
                特效底座.transform.rotation = Quaternion.identity;
            }
            else if (绑定角色.底座位置.position.x < 特效底座.transform.position.x && 攻击方向 == 1)
            {
                攻击方向 = -1;
                特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
            }
            // Example: at deltaTime 0.02, the x step is 17 × 0.02 = 0.34 and the y step is 17 ×
            // 0.5 × 0.02 = 0.17. The direction is not normalised, so a diagonal step is longer
            // than either axis step.
            特效底座.transform.position = new Vector3(特效底座.transform.position.x + 移动速度 * 方向.x * Time.deltaTime, 特效底座.transform.position.y + 移动速度 * 0.5f * 方向.y * Time.deltaTime, 0);
            // Arrival window is |dx| ≤ 2 and |dy| ≤ 0.6, the same test 皮卡丘移动 uses. Reaching it
            // ends the chase by switching to 检测.
            if (Math.Abs(绑定角色.底座位置.position.x - 特效底座.transform.position.x) <= 2 && Math.Abs(绑定角色.底座位置.position.y - 特效底座.transform.position.y) <= 0.6f)
            {
                皮卡丘检测();
            }
        }
    }

    private void 皮卡丘移动()
    {
        // Uses Unity's object truth test, so a destroyed or missing bound character does nothing
        // here. The state then stays 待机, and Update reloads the countdown.
        if (绑定角色)
        {
            if (Math.Abs(绑定角色.底座位置.position.x - 特效底座.transform.position.x) <= 2 && Math.Abs(绑定角色.底座位置.position.y - 特效底座.transform.position.y) <= 0.6f)
            {
                皮卡丘检测();
            }
            else
            {
                特效转阶段("");
                行动状态 = "移动";
            }
        }
    }
    /// <summary>
    /// Enters 检测; the 检测 clip's frame events in B动画事件 spawn the probe box.
    /// </summary>
    private void 皮卡丘检测()
    {
        行动状态 = "检测";
        特效转阶段("");
    }
    /// <summary>
    /// Random.Range with int arguments excludes the upper bound. Type 0 gives 攻击 one time in 3 and
    /// 待机 two times in 3. Type 1 always gives 攻击. Type 2 gives 攻击 3 times in 5. Type 3 gives 攻击 2
    /// times in 3. Any other type leaves the state unchanged.
    /// </summary>
    public void 皮卡丘攻击(int 类型)
    {
        if (类型 == 0)
        {
            int 攻击序列 = UnityEngine.Random.Range(0, 3);
            if (攻击序列 == 0)
            {
                行动状态 = "攻击";
                特效转阶段("");
            }
            else if (攻击序列 == 1)
            {
                行动状态 = "待机";
                特效转阶段("");
            }
            else if (攻击序列 == 2)
            {
                行动状态 = "待机";
                特效转阶段("");
            }
        }
        else if (类型 == 1)
        {
            int 攻击序列 = UnityEngine.Random.Range(0, 4);
            if (攻击序列 == 0)
            {
                行动状态 = "攻击";
                特效转阶段("");
            }
            else if (攻击序列 == 1)
            {
                行动状态 = "攻击";
                特效转阶段("");
            }
            else if (攻击序列 == 2)
            {
                行动状态 = "攻击";
                特效转阶段("");
            }
            else if (攻击序列 == 3)
            {
                行动状态 = "攻击";
                特效转阶段("");
            }
        }
        else if (类型 == 2)
        {
            int 攻击序列 = UnityEngine.Random.Range(0, 5);
            if (攻击序列 == 0)
            {
                行动状态 = "攻击";
                特效转阶段("");
            }
            else if (攻击序列 == 1)
            {
                行动状态 = "攻击";
                特效转阶段("");
            }
            else if (攻击序列 == 2)
            {
                行动状态 = "攻击";
                特效转阶段("");
            }
            else
            {
                行动状态 = "待机";
                特效转阶段("");
            }
        }
        else if (类型 == 3)
        {
            int 攻击序列 = UnityEngine.Random.Range(0, 3);
            if (攻击序列 == 0)
            {
                行动状态 = "攻击";
                特效转阶段("");
            }
            else if (攻击序列 == 1)
            {
                行动状态 = "攻击";
                特效转阶段("");
            }
            else if (攻击序列 == 2)
            {
                行动状态 = "待机";
                特效转阶段("");
            }
        }
    }
    /// <summary>
    /// Returning to 待机 lets the Update countdown resume toward the next move attempt.
    /// </summary>
    public void 皮卡丘攻击结束()
    {
        行动状态 = "待机";
        特效转阶段("");
    }
    /// <summary>
    /// Dispatches first on the name of the current layer-0 clip, then on the frame number. Any clip
    /// or frame not listed below does nothing.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "检测")
        {
            if (触发帧 == 1)
            {
                // While the bound character is not being hit: if it is attacking (攻击状态 is neither
                // 无 nor 替身), a probe tagged 皮卡丘检测1 is spawned. Otherwise the companion rolls type
                // 0 at once with no probe.
                if (绑定角色.受击状态 == "无")
                {
                    if (绑定角色.攻击状态 != "无" && 绑定角色.攻击状态 != "替身")
                    {
                        生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(20, 2), "检测", 绑定角色, this, new float[] { 0, 7 }, 0.3f, 50, 0, "普攻", "检测", 3, "空中受击1", "检测", 1, "地面受击1", "检测", 5, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 0, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 1, "暂无", 1, "暂无", "皮卡丘检测1");
                    }
                    else
                    {
                        皮卡丘攻击(0);
                    }
                }
                else
                {
                    // While the bound character is being hit, the probe is tagged 皮卡丘检测2. Its
                    // callback also weighs the 替身 cooldown and 奥义 points.
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(20, 2), "检测", 绑定角色, this, new float[] { 0, 7 }, 0.3f, 50, 0, "普攻", "检测", 3, "空中受击1", "检测", 1, "地面受击1", "检测", 5, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 0, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 1, "暂无", 1, "暂无", "皮卡丘检测2");
                }
            }
            else if (触发帧 == 2)
            {
                // Frame 2 rolls type 0 whether or not the probe hit anything.
                皮卡丘攻击(0);
            }
            else if (触发帧 == 99)
            {
                // Frame 99 spawns a box that stays where it was placed, then moves the effect with
                // 水平移动(14, 35) and marks it 是否飞行物. It then adds two boxes that follow the base;
                // the first carries the callback 普攻命中检测1.
                生成攻击框(new Vector2(this.特效底座.transform.position.x - 0 * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(9, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 5 }, 0.15f, 50, 0, "普攻", "击飞", 3, "空中受击1", "僵直", 1, "地面受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 1, "暂无", 1, "暂无", "暂无");
                this.水平移动(14, 35);
                this.是否飞行物 = true;
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(4, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 6 }, 0.3f, 50, 0, "普攻", "浮空", 2, "空中受击1", "僵直", 1.3f, "地面受击2", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 15, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 0, "暂无", 1, "暂无", "普攻命中检测1");
                this.播放音效(0);
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * 攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(7, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 100, 0, "普攻", "击飞", 8, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5, 10, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.12f, 0, "暂无", 1, 2, "打击", 7, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "电击")
        {
            if (触发帧 == 1)
            {
                // Picks one of sounds 13, 15 or 0, each with equal chance.
                int a = UnityEngine.Random.Range(0, 3);
                if (a == 0)
                {
                    this.播放音效(13);
                }
                else if (a == 1)
                {
                    this.播放音效(15);
                }
                else
                {
                    this.播放音效(0);
                }
                // Only 电击 sets 特效限位; the otherwise identical 蓄力电击 frames leave it alone.
                this.特效限位 = true;
            }
            else if (触发帧 == 2)
            {
                this.播放音效(1);
                战斗通用事件.Instance.屏幕抖动("", 2);
                // Box centres are mirrored by facing. Example: base at x=10, facing -1, offset 4.9
                // gives a centre at 5.1. Frames 3 and 4 push the box further out, to offset 7 with
                // width 15.7.
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 4.9f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(11.4f, 2), "通灵", 绑定角色, this, new float[] { 0, 9 }, 0.15f, 150, 1, "通灵", "浮空", 3, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 1, "属性", 2, "闪白", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 7 * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(15.7f, 2), "通灵", 绑定角色, this, new float[] { 0, 9 }, 0.15f, 150, 1, "通灵", "浮空", 3, "空中受击1", "僵直", 1.5f, "地面受击2", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 1, "属性", 2, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 7 * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(15.7f, 2), "通灵", 绑定角色, this, new float[] { 0, 9 }, 0.15f, 150, 1, "通灵", "击飞", 12, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 14, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.2f, 0, "单次", 2, 1, "属性", 2, "闪白", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "卖萌")
        {
            if (触发帧 == 1)
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    this.播放音效(17);
                }
                else
                {
                    this.播放音效(18);
                }
            }
            else if (触发帧 == 2)
            {
                // Equal chance of the two rewards: one 奥义 point, with a subtitle and an effect, or
                // an attack boost through 秘卷通灵功能.
                int 奖励序列 = UnityEngine.Random.Range(0, 2);
                if (奖励序列 == 0)
                {
                    绑定角色.奥义点变动(1);
                    显示UI脚本.Instance.字幕显示("受到鼓舞，恢复1奥义点", 2);
                    // The effect is spawned 1.5 units above the bound character's 角色位置 and faces
                    // the character's x direction.
                    绑定角色.生成纯特效(Resources.Load<GameObject>("查克拉"), new Vector2(绑定角色.角色位置.position.x, 绑定角色.角色位置.position.y + 1.5f), new Vector2(1, 1), (int)绑定角色.攻击方向.x, "查克拉", "不跟随", 绑定角色);
                }
                else if (奖励序列 == 1)
                {
                    秘卷通灵功能.Instance.秘卷通灵加攻击(0.2f, 9f, 绑定角色);
                    显示UI脚本.Instance.字幕显示("受到鼓舞，攻击力增加", 2);
                }
            }
            else if (触发帧 == 3)
            {
                this.播放音效(4);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蓄力电击")
        {
            if (触发帧 == 1)
            {
                // Mirrors the 电击 frames 1–4, with the same sounds and boxes, except that 特效限位 is
                // not set.
                int a = UnityEngine.Random.Range(0, 3);
                if (a == 0)
                {
                    this.播放音效(13);
                }
                else if (a == 1)
                {
                    this.播放音效(15);
                }
                else
                {
                    this.播放音效(0);
                }
            }
            else if (触发帧 == 2)
            {
                this.播放音效(1);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 4.9f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(11.4f, 2), "通灵", 绑定角色, this, new float[] { 0, 9 }, 0.15f, 150, 1, "通灵", "浮空", 3, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 1, "属性", 2, "闪白", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 7 * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(15.7f, 2), "通灵", 绑定角色, this, new float[] { 0, 9 }, 0.15f, 150, 1, "通灵", "浮空", 3, "空中受击1", "僵直", 1.5f, "地面受击2", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 1, "属性", 2, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 7 * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(15.7f, 2), "通灵", 绑定角色, this, new float[] { 0, 9 }, 0.15f, 150, 1, "通灵", "击飞", 12, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 14, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.2f, 0, "单次", 2, 1, "属性", 2, "闪白", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "三连击")
        {
            if (触发帧 == 1)
            {
                // Three hits: frames 1 and 2 move the effect forward (by 2 and 3) before their
                // boxes, and the box offsets grow 0.4, 1, 2 with widths 5, 6.3 and 9.
                int a = UnityEngine.Random.Range(0, 3);
                if (a == 0)
                {
                    this.播放音效(13);
                }
                else if (a == 1)
                {
                    this.播放音效(14);
                }
                else
                {
                    this.播放音效(15);
                }
                this.播放音效(8);
                this.水平移动(2f, 20);
                // The first hit's voice is one of sounds 13, 14 or 15, and sound 8 is always
                // played as well.
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 0.4f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(5, 2), "通灵", 绑定角色, this, new float[] { 0, 5 }, 0.15f, 60, 0, "通灵", "击飞", 3, "空中受击1", "僵直", 1, "地面受击1", "暂无", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                this.播放音效(9);
                this.水平移动(3f, 30);
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 1f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(6.3f, 2), "通灵", 绑定角色, this, new float[] { 0, 5 }, 0.15f, 70, 0, "通灵", "击飞", 4, "空中受击1", "僵直", 1.5f, "地面受击2", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.1f, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if (触发帧 == 3)
            {
                this.播放音效(10);
                // The final hit is larger and harder than the first two, and it uses the 属性 and 闪白
                // arguments that the first two do not.
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 2f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(9, 2), "通灵", 绑定角色, this, new float[] { 0, 9 }, 0.15f, 100, 1, "通灵", "击飞", 12, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 14, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.2f, 0, "单次", 2, 1, "属性", 2, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "头槌")
        {
            if (触发帧 == 1)
            {
                // Wind-up frame: lunges with 水平移动(9, 20), gives a light shake, and plays sound 2
                // plus one of voices 13 or 14.
                this.播放音效(2);
                this.水平移动(9, 20);
                战斗通用事件.Instance.屏幕抖动("", 1);
                int 随机音效 = (UnityEngine.Random.Range(0, 2));
                if (随机音效 == 0)
                {
                    this.播放音效(13);
                }
                else if (随机音效 == 1)
                {
                    this.播放音效(14);
                }
            }
            else if (触发帧 == 2)
            {
                // The first hit passes 水平吸附 with 1.5 × 攻击方向. The frame 3 hit instead passes 暂无, a
                // larger force, and the 两次 and 闪白 arguments.
                生成攻击框(new Vector2(this.特效底座.transform.position.x + (-0.5f) * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(8, 1.5f), "通灵", 绑定角色, this, new float[] { 0, 6 }, 0.15f, 50, 0, "通灵", "浮空", 1.5f, "空中受击2", "僵直", 1f, "地面受击1", "击飞", 5, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 5, "水平吸附", 1.5f * 攻击方向, 0.1f, 30, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                this.水平移动(2, 25);
                生成攻击框(new Vector2(this.特效底座.transform.position.x + (-0.5f) * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(8, 1.5f), "通灵", 绑定角色, this, new float[] { 0, 6 }, 0.15f, 100, 0, "通灵", "击飞", 12, "空中受击2", "僵直", 1.3f, "地面受击2", "击飞", 14, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.15f, 0, "两次", 1, 1, "打击", 4, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);

                this.播放音效(3);
            }
            else if (触发帧 == 4)
            {
                this.播放音效(4);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "甩尾")
        {
            if (触发帧 == 1)
            {
                // Same two-hit pattern as 头槌: a wind-up move of 5 with voice 13 or 15, then a 水平吸附
                // hit and a stronger 两次 hit.
                this.播放音效(5);
                this.水平移动(5f, 20);
                战斗通用事件.Instance.屏幕抖动("", 1);
                int 随机音效 = (UnityEngine.Random.Range(0, 2));
                if (随机音效 == 0)
                {
                    this.播放音效(13);
                }
                else if (随机音效 == 1)
                {
                    this.播放音效(15);
                }
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 0.5f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(7, 1.5f), "通灵", 绑定角色, this, new float[] { 0, 9 }, 0.15f, 50, 0, "通灵", "浮空", 2, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 5, "水平吸附", 1f * 攻击方向, 0.1f, 30, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                this.水平移动(3, 25);
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 0.5f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(7, 1.5f), "通灵", 绑定角色, this, new float[] { 0, 9 }, 0.15f, 80, 0, "通灵", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "击飞", 14, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.2f, 0, "两次", 1, 1, "打击", 4, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "雷电甩尾")
        {
            if (触发帧 == 1)
            {
                // Electric version of 甩尾: wind-up move of 6 with voice 15 or 14, and both hits use
                // the 属性 arguments instead of 打击.
                this.播放音效(6);
                this.水平移动(6f, 20);
                战斗通用事件.Instance.屏幕抖动("", 1);
                int 随机音效 = (UnityEngine.Random.Range(0, 2));
                if (随机音效 == 0)
                {
                    this.播放音效(15);
                }
                else if (随机音效 == 1)
                {
                    this.播放音效(14);
                }
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 0.5f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(7.5f, 1.5f), "通灵", 绑定角色, this, new float[] { 0, 10 }, 0.15f, 80, 1, "通灵", "浮空", 2, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10, 5, "水平吸附", 1f * 攻击方向, 0.1f, 30, 0, 0, "单次", 1, 1, "属性", 2, "闪白", "暂无");
            }
            else if (触发帧 == 3)
            {
                this.播放音效(7);
                this.水平移动(3, 25);
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 1f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(8, 1.5f), "通灵", 绑定角色, this, new float[] { 0, 9 }, 0.15f, 150, 1, "通灵", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "击飞", 14, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.3f, 0, "两次", 1, 1, "属性", 2, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "雷球")
        {
            if (触发帧 == 1)
            {
                // Sound 11 plus one of voices 13, 14 or 15. Frames 2 and 3 then spawn boxes at
                // offsets 2.5 and 7.
                this.播放音效(11);
                int 随机音效 = (UnityEngine.Random.Range(0, 3));
                if (随机音效 == 0)
                {
                    this.播放音效(13);
                }
                else if (随机音效 == 1)
                {
                    this.播放音效(14);
                }
                else if (随机音效 == 2)
                {
                    this.播放音效(15);
                }
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 2.5f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(7, 2), "通灵", 绑定角色, this, new float[] { 0, 7 }, 0.15f, 80, 1, "通灵", "浮空", 1.5f, "空中受击1", "僵直", 1.2f, "地面受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 5, "暂无", 1f * 攻击方向, 0.1f, 30, 0, 0, "单次", 1, 1, "属性", 2, "闪白", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 7f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(11, 2), "通灵", 绑定角色, this, new float[] { 0, 7 }, 0.15f, 80, 1, "通灵", "击飞", 10, "空中受击1", "僵直", 1.5f, "地面受击2", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.2f, 0, "两次", 1, 1, "属性", 2, "闪白", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "连续雷球")
        {
            if (触发帧 == 1)
            {
                // Sound 12 plus one of voices 13, 14 or 16. Frames 2–4 spawn boxes at offsets 2.5,
                // 5.6 and 7, and only the last uses 两次.
                this.播放音效(12);
                int 随机音效 = (UnityEngine.Random.Range(0, 3));
                if (随机音效 == 0)
                {
                    this.播放音效(13);
                }
                else if (随机音效 == 1)
                {
                    this.播放音效(14);
                }
                else if (随机音效 == 2)
                {
                    this.播放音效(16);
                }
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 2.5f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(7, 2), "通灵", 绑定角色, this, new float[] { 0, 7 }, 0.15f, 80, 1, "通灵", "浮空", 1.5f, "空中受击1", "僵直", 1.2f, "地面受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 5, "暂无", 1f * 攻击方向, 0.1f, 30, 0.1f, 0, "单次", 1, 1, "属性", 2, "闪白", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 5.6f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(11, 2), "通灵", 绑定角色, this, new float[] { 0, 7 }, 0.15f, 80, 1, "通灵", "浮空", 1.5f, "空中受击1", "僵直", 1.2f, "地面受击2", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 5, "暂无", 1f * 攻击方向, 0.1f, 30, 0.1f, 0, "单次", 1, 1, "属性", 2, "闪白", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 7f * 攻击方向, this.特效底座.transform.position.y), "不跟随底座", new Vector2(11, 2), "通灵", 绑定角色, this, new float[] { 0, 7 }, 0.15f, 80, 1, "通灵", "击飞", 10, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.2f, 0, "两次", 1, 1, "属性", 2, "闪白", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "死亡")
        {
            if (触发帧 == 1)
            {
                // The 死亡 and 移动 clips each play only sound 4, on frame 1.
                this.播放音效(4);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "移动")
        {
            if (触发帧 == 1)
            {
                this.播放音效(4);
            }
        }
    }
    /// <summary>
    /// Handles hits from the two probe tags. Each is ignored unless the state is still 检测, so a
    /// late probe hit after the state has changed does not roll again.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "皮卡丘检测1")
        {
            if (行动状态 == "检测")
            {
                // Turns to face the target that was hit. When the x positions are equal, the
                // facing is kept.
                if (命中目标.底座位置.position.x > 特效底座.transform.position.x && 攻击方向 == -1)
                {
                    攻击方向 = 1;
                    特效底座.transform.rotation = Quaternion.identity;
                }
                else if (命中目标.底座位置.position.x < 特效底座.transform.position.x && 攻击方向 == 1)
                {
                    攻击方向 = -1;
                    特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
                }
                // Type 1 always resolves to 攻击.
                皮卡丘攻击(1);
            }
        }
        else if (回调效果 == "皮卡丘检测2")
        {
            if (行动状态 == "检测")
            {
                if (命中目标.底座位置.position.x > 特效底座.transform.position.x && 攻击方向 == -1)
                {
                    攻击方向 = 1;
                    特效底座.transform.rotation = Quaternion.identity;
                }
                else if (命中目标.底座位置.position.x < 特效底座.transform.position.x && 攻击方向 == 1)
                {
                    攻击方向 = -1;
                    特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
                }
                // If the 替身 cooldown is running or the bound character has no 奥义 points, type 3
                // gives 攻击 2 times in 3. Otherwise type 2 gives 攻击 3 times in 5.
                if (绑定角色.替身冷却计时 > 0 || 绑定角色.当前奥义点数 <= 0)
                {
                    皮卡丘攻击(3);
                }
                else
                {
                    皮卡丘攻击(2);
                }
            }
        }
    }
}
