/*
 * Drives the moves of one Character subclass. Update counts down the enhanced-attack timer, the
 * second-skill follow-up timer and the grab-release timer, and keeps the energy bar and skill
 * icons in step with them. 霸体更新 sets 霸体等级 from the current animation. The input methods pick the
 * next stage from 攻击状态, the 可接 flags and the shared charge count 子技能可用次数, then start it with
 * 攻击转阶段. A动画事件 spawns hitboxes, grab boxes and effects per 触发帧. 抓取回调 and 受击事件 store grab hits and
 * counters, which a later 触发帧 reads; 困难人机自定义 drives the same inputs for the computer player.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class 创立斑 : Character
{
    /// <summary>
    /// Set to true by 抓取回调 for the two second-skill grab callback names. 触发帧 3 of 二技能冲刺 and 触发帧 55
    /// of 二技能斜跳 read it to decide whether to jump to the grab follow-up. It is cleared to false
    /// before each grab attempt, so a hit from an earlier cast is not read again.
    /// </summary>
    private bool 二技能抓取命中;
    /// <summary>
    /// Set to true by the "普攻抓取命中检测" grab callback. 触发帧 5 of 普攻4段 reads it and, on a hit, jumps
    /// ahead in the animation. 触发帧 1 of 普攻4段 and 触发帧 4 of 二技能斜跳 clear it before their grab window
    /// opens.
    /// </summary>
    private bool 普攻抓取是否命中;
    /// <summary>
    /// True only while a 二技能冲刺 was started from one of the counter states 反弹防反 or 格挡防反 in 使用普攻. If
    /// that dash's grab then hits, 触发帧 3 starts a longer 格挡(3, 15, 2) before the follow-up. It is
    /// cleared at 触发帧 3, 333 and 7 of the dash and by several 使用普攻 branches.
    /// </summary>
    private bool 格挡冲刺;
    /// <summary>
    /// Only read in this class, by the first branch of 使用普攻, which starts the plain combo only
    /// while this value is zero or below.
    /// </summary>
    public float 普攻大强化计时;
    /// <summary>
    /// Hold time for targets caught by the ultimate's last grab. 抓取回调 sets it to 6 on each hit, so
    /// release comes 6 seconds after the latest hit. Update counts it down and releases the targets
    /// at zero. 触发帧 56 of 奥义 zeroes it and releases them earlier.
    /// </summary>
    public float 奥义须佐剑气抓取计时;
    /// <summary>
    /// While positive, Update counts it down. When it reaches zero, Update also zeroes 二技能2段可接计时,
    /// which closes the follow-up window.
    /// </summary>
    public float 二技能二段延迟结束计时;
    /// <summary>
    /// Charges shared by the second-skill follow-ups. 使用二技能 sets 3 in the 强者 form and 2 otherwise.
    /// The 反弹 follow-up and each sub-skill cost 2, and each counter step costs 1. Update closes
    /// both sub-skills once this reaches 0 or less. Example: in normal form, 2 charges minus one
    /// sub-skill leaves 0, so the window closes on the next Update. In 强者 form, 3 minus 2 leaves 1,
    /// which still passes the &gt;= 1 check; a second use leaves -1.
    /// </summary>
    public float 子技能可用次数;
    public GameObject 创立斑火坑;
    /// <summary>
    /// Characters caught by the ultimate's sword-wave grab, each hidden by setting its base sprite
    /// alpha to 0 when added. The release code in Update and at 触发帧 56 walks the list and then
    /// clears it. Both the Add in 抓取回调 and these loops need the list to be non-null.
    /// </summary>
    public List<Character> 奥义须佐剑气抓取目标;
    protected override void Awake()
    {
        base.Awake();
    }
    protected override void Start()
    {
        base.Start();
        // Icon slots 0, 1 and 4 form the default icon set. Update puts slot 5 in place of slot 1
        // while the second-skill follow-up window is open.
        显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[0], this.技能图标[1], this.技能图标[4]);
    }
    public override void 切换上场()
    {
        // Re-applies the default icon set when this character enters, using the same call as
        // Start.
        显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[0], this.技能图标[1], this.技能图标[4]);
    }
    protected override void Update()
    {
        base.Update();
        // A speed change started by 变速启动 is kept only while 攻击状态 is one of these five stages. Any
        // other state ends it on the next frame, so cancelling out of those stages cannot leave
        // the character at the changed speed.
        if (this.是否变速 && this.攻击状态 != "普攻3段（须佐）" && this.攻击状态 != "普攻4段（须佐）" && this.攻击状态 != "普攻5段（须佐）" && this.攻击状态 != "普攻4段" && this.攻击状态 != "二技能斜跳")
        {
            this.变速解除();
        }
        if (this.普攻强化计时 > 0f)
        {
            this.普攻强化计时 -= Time.deltaTime;
            // The energy bar mirrors the remaining enhancement as a percentage of 6 seconds. For
            // example, 3 s left gives 50 and 6 s gives 100. Because 使用一技能 starts the timer at 7 or
            // 7.5, the bar first reads about 116.7 or 125, until the timer drops below 6.
            this.当前能量 = this.普攻强化计时 / 6f * 100f;
            if (this.普攻强化计时 <= 0f)
            {
                // Clamping to exactly zero lets the checks `> 0f` here and `<= 0f` in 使用普攻 agree
                // once the timer has run out.
                this.普攻强化计时 = 0f;
            }
            显示UI脚本.Instance.状态UI更新();
        }
        // When charges are used up, both sub-skill inputs close. Zeroing the window timer also
        // sends this same Update into the else branch below, which resets the icons and the charge
        // count.
        if (this.子技能可用次数 <= 0f)
        {
            this.子技能一可接 = false;
            this.子技能二可接 = false;
            this.二技能2段可接计时 = 0f;
            显示UI脚本.Instance.状态UI更新();
            // The sub-skill UI is only closed here when no sub-skill animation is playing.
            if (this.攻击状态 != "子技能1段小风" && this.攻击状态 != "子技能2段大风")
            {
                显示UI脚本.Instance.子技能关闭(this, this.角色归属, 0);
            }
        }
        // Nothing in this class lowers this timer; it only sets and clears it. While it is open,
        // the yellow bar shows the remaining fraction of the 4.5 s window (2.25 s left gives 0.5),
        // and icon slot 5 replaces slot 1.
        if (this.二技能2段可接计时 > 0f)
        {
            this.二技能黄条值 = this.二技能2段可接计时 / 4.5f;
            显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[0], this.技能图标[5], this.技能图标[4]);
        }
        else
        {
            // The else branch runs every frame while the window is closed. Each time it zeroes the
            // charges, closes both sub-skills and re-sends the UI calls, so nothing left over from
            // an expired window can start a sub-skill.
            this.二技能黄条值 = 0f;
            this.二技能2段可接计时 = 0f;
            this.子技能可用次数 = 0f;
            显示UI脚本.Instance.子技能关闭(this, this.角色归属, 0);
            显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[0], this.技能图标[1], this.技能图标[4]);
            this.子技能二可接 = false;
            this.子技能一可接 = false;
        }
        if (this.二技能二段延迟结束计时 > 0f)
        {
            // This block runs after the window check above. When this timer expires and zeroes the
            // window timer, the full reset in the else branch happens on the next Update.
            this.二技能二段延迟结束计时 -= Time.deltaTime;
            if (this.二技能二段延迟结束计时 <= 0f)
            {
                this.二技能二段延迟结束计时 = 0f;
                this.二技能2段可接计时 = 0f;
            }
            显示UI脚本.Instance.状态UI更新();
        }
        if (this.奥义须佐剑气抓取计时 > 0f)
        {
            this.奥义须佐剑气抓取计时 -= Time.deltaTime;
            // Each new hit in 抓取回调 restarts this at 6, so the countdown only finishes 6 seconds
            // after the latest sword-wave grab.
            if (this.奥义须佐剑气抓取计时 <= 0f)
            {
                this.奥义须佐剑气抓取计时 = 0f;
                for (int i = 0; i < this.奥义须佐剑气抓取目标.Count; i++)
                {
                    // Dead targets are skipped, so they are not made visible or moved again. They
                    // are still removed from the list by the Clear below.
                    if (this.奥义须佐剑气抓取目标[i].受击状态 != "死亡")
                    {
                        this.奥义须佐剑气抓取目标[i].底座贴图.color = new Color(1f, 1f, 1f, 1f);
                        // Each target's base is placed 0.5 units ahead on the attack side, at this
                        // character's base height. Its body is placed at the same x, 4 units above
                        // this character's body. It is then launched with 击飞 at 16. When facing
                        // left (攻击方向.x = -1), the x is this base x minus 0.5.
                        this.奥义须佐剑气抓取目标[i].底座位置.position = new Vector3(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y, 0f);
                        this.奥义须佐剑气抓取目标[i].角色位置.position = new Vector3(this.底座位置.position.x + 0.5f * this.攻击方向.x, this.角色位置.position.y + 4f, 0f);
                        this.奥义须佐剑气抓取目标[i].击飞(2, 16f, "空中受击1");
                    }
                }
                // Clearing the list means a later timeout or 触发帧 56 cannot release the same
                // targets twice, and the next ultimate starts empty.
                this.奥义须佐剑气抓取目标.Clear();
            }
        }
    }
    protected override void 霸体更新()
    {
        // These rules run after the base update and in this order, so a later rule can undo an
        // earlier one for the same animation.
        base.霸体更新();
        // Raises 奥义 to at least level 3. For example, a level of 1 or 0 becomes 3.
        if (this.霸体等级 < 3 && this.当前动画名 == "奥义")
        {
            this.霸体等级 = 3;
        }
        // Unless 是否霸体 is set, these second-skill and sub-skill animations are pinned to level 1.
        // This lowers a level of 2 or 3 as well as raising 0.
        if (this.霸体等级 != 1 && !this.是否霸体)
        {
            if (this.当前动画名 == "二技能1段" || this.当前动画名 == "二技能冲刺" || this.当前动画名 == "二技能斜跳" || this.当前动画名 == "子技能1段小风" || this.当前动画名 == "子技能2段大风")
            {
                this.霸体等级 = 1;
            }
        }
        // Only raises 0 to 1 for these three animations. A higher level, such as the 3 set at 触发帧
        // 1 of 一技能空中, is left as it is.
        if (this.霸体等级 <= 1 && !this.是否霸体 && (this.当前动画名 == "一技能1段" || this.当前动画名 == "一技能空中" || this.当前动画名 == "二技能2段反弹"))
        {
            this.霸体等级 = 1;
        }
        // Unless 是否霸体 is set, every normal-attack stage, plain or 须佐, drops the level to 0.
        if (this.霸体等级 >= 1 && !this.是否霸体 && (this.当前动画名 == "普攻1段" || this.当前动画名 == "普攻2段" || this.当前动画名 == "普攻3段" || this.当前动画名 == "普攻4段" || this.当前动画名 == "普攻1段（须佐）" || this.当前动画名 == "普攻2段（须佐）" || this.当前动画名 == "普攻3段（须佐）" || this.当前动画名 == "普攻4段（须佐）" || this.当前动画名 == "普攻5段（须佐）"))
        {
            this.霸体等级 = 0;
        }
    }
    /// <summary>
    /// Called with a 触发帧 id for the animation in 当前动画名. Each id is matched exactly, and an id with
    /// no branch does nothing. Positions throughout add an offset times 攻击方向.x, so a box or effect
    /// lands on the facing side. For example, an offset of 3 with 攻击方向.x = -1 puts the box 3 units
    /// to the left of the base.
    /// </summary>
    public override void A动画事件(int 触发帧)
    {
        if (this.当前动画名 == "出场")
        {
            if (触发帧 == 1)
            {
                this.播放音效(30);
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "出场木叶", "不跟随", this);
                return;
            }
            if (触发帧 == 2)
            {
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "甩手木叶", "不跟随", this);
                return;
            }
        }
        else if (this.当前动画名 == "普攻1段")
        {
            if (触发帧 == 1)
            {
                // The dash runs first, so the following box, which has the "跟随底座" mode, is spawned
                // at the base's starting point and then moves with it.
                this.水平冲刺(0.5f, 20f, 15f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 1.5f), "普攻1段", this, new float[] { 0f, 6.5f }, 0.1f, 120, 0, "普攻", "击飞", 3f, "空中受击1", "僵直", 0.6f, "地面受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 20f, 10f, "水平吸附", 2f * this.攻击方向.x, 0.1f, 10f, 0.05f, 0.02f, "单次", 1, 2, "打击", 1, "暂无", "暂无");
                return;
            }
            if (触发帧 == 0)
            {
                // 触发帧 0 only plays a sound, chosen by 播放音效 from the three listed indices.
                this.播放音效(new int[] { 0, 1, 2 });
                return;
            }
        }
        else if (this.当前动画名 == "普攻1段（须佐）")
        {
            if (触发帧 == 1)
            {
                this.水平冲刺(0.3f, 20f, 15f);
                this.播放音效(new int[] { 39, 40 });
                this.生成攻击框(new Vector2(this.底座位置.position.x + 6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(16f, 2f), "普攻1段（须佐）", this, new float[] { 0f, 8f }, 0.15f, 130, 1, "普攻", "击飞", 6f, "空中受击1", "僵直", 0.6f, "地面受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 10f, "暂无", 2f * this.攻击方向.x, 0.1f, 10f, 0.05f, 0.02f, "单次", 1, 1, "自定义", 0, "暂无", "暂无");
                return;
            }
        }
        else if (this.当前动画名 == "普攻2段")
        {
            if (触发帧 == 1)
            {
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "常规冲刺气浪", "不跟随", this);
                this.播放音效(new int[] { 3, 4, 5 });
                // This dash of 3.5 is the longest in the plain combo. The box centred 1 unit ahead
                // travels with the base over the dash.
                this.水平冲刺(3.5f, 70f, 50f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 1f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(9f, 1.5f), "普攻2段", this, new float[] { 0f, 6f }, 0.15f, 150, 0, "普攻", "击飞", 8f, "空中受击1", "僵直", 0.8f, "地面受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 30f, 10f, "水平吸附", 4f * this.攻击方向.x, 0.1f, 30f, 0f, 0f, "单次", 1, 3, "打击", 1, "暂无", "暂无");
                return;
            }
            if (触发帧 == 2)
            {
                // 触发帧 2 only shakes the screen, after the dash hit.
                战斗通用事件.Instance.屏幕抖动("", 0);
                return;
            }
        }
        else if (this.当前动画名 == "普攻2段（须佐）")
        {
            if (触发帧 == 1)
            {
                this.播放音效(new int[] { 41, 42, 43 });
                this.水平冲刺(1f, 20f, 15f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 7f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(18f, 2f), "普攻2段（须佐）", this, new float[] { 0f, 11f }, 0.15f, 140, 1, "普攻", "击飞", 9f, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 10f, "水平吸附", 2f * this.攻击方向.x, 0.1f, 10f, 0.1f, 0f, "单次", 1, 1, "自定义", 0, "暂无", "暂无");
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "常规冲刺气浪", "不跟随", this);
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "须佐2a地面", "不跟随", this);
                return;
            }
        }
        else if (this.当前动画名 == "普攻3段")
        {
            if (触发帧 == 1)
            {
                // The first hit of this stage goes backwards. The dash value is negative, the box
                // sits 2 units behind the base, and the dust effect on the next lines is mirrored
                // with -(int)攻击方向.x. 触发帧 2 to 4 then hit in front, 8 units ahead.
                this.水平冲刺(1.5f, -60f, 40f);
                this.播放音效(new int[] { 6, 7, 8 });
                this.生成攻击框(new Vector2(this.底座位置.position.x - 2f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 1.5f), "普攻3段1", this, new float[] { 0f, 8f }, 0.1f, 60, 0, "普攻", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, -30f, 10f, "水平吸附", -2f * this.攻击方向.x, 0.1f, 30f, 0f, 0f, "单次", 1, 0, "打击", 1, "暂无", "暂无");
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), -(int)this.攻击方向.x, "常规冲刺气浪", "不跟随", this);
                return;
            }
            if (触发帧 == 2)
            {
                this.水平冲刺(0.5f, -25f, 10f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(16f, 1.5f), "普攻3段2", this, new float[] { 0f, 8f }, 0.1f, 60, 0, "普攻", "浮空", 3f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 20f, 10f, "水平吸附", 2f * this.攻击方向.x, 0.1f, 60f, 0f, 0f, "单次", 1, 0, "打击", 1, "暂无", "暂无");
                return;
            }
            if (触发帧 == 3)
            {
                this.生成攻击框(new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(18f, 1.5f), "普攻3段3", this, new float[] { 0f, 8f }, 0.1f, 60, 0, "普攻", "浮空", 3f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, -60f, 10f, "水平吸附", -6f * this.攻击方向.x, 0.1f, 60f, 0f, 0f, "单次", 1, 0, "打击", 1, "暂无", "暂无");
                return;
            }
            if (触发帧 == 4)
            {
                this.生成攻击框(new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(18f, 1.5f), "普攻3段4", this, new float[] { 0f, 8f }, 0.1f, 60, 0, "普攻", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, -40f, 10f, "水平吸附", -7f * this.攻击方向.x, 0.1f, 60f, 0f, 0f, "单次", 1, 4, "打击", 1, "暂无", "暂无");
                return;
            }
        }
        else if (this.当前动画名 == "普攻3段（须佐）")
        {
            if (触发帧 == 1)
            {
                this.水平冲刺(2f, 20f, 15f);
                // In the 强者 form, 触发帧 1 changes speed to 0.8 of 移动速度 and 触发帧 2 ends it. Update
                // also ends it if 攻击状态 leaves this stage first. This branch has no return, but the
                // later checks use other ids, so nothing else runs.
                if (this.强化形态 == "强者")
                {
                    this.变速启动(this.移动速度 * 0.8f);
                }
                this.播放音效(new int[] { 44, 46 });
                this.生成攻击框(new Vector2(this.底座位置.position.x + 6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2f), "普攻3段（须佐）1", this, new float[] { 0f, 8f }, 0.15f, 120, 1, "普攻", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 10f, "中心吸附", 2f * this.攻击方向.x, 0.1f, 10f, 0f, 0f, "单次", 1, 1, "自定义", 0, "暂无", "暂无");
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "常规冲刺气浪", "不跟随", this);
            }
            if (触发帧 == 2)
            {
                this.水平冲刺(2f, 25f, 15f);
                if (this.强化形态 == "强者")
                {
                    this.变速解除();
                }
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "常规冲刺气浪", "不跟随", this);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(24f, 1.5f), "普攻3段（须佐）2", this, new float[] { 0f, 8f }, 0.15f, 140, 1, "普攻", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 40f, 10f, "暂无", 10f * this.攻击方向.x, 0.1f, 30f, 0.1f, 0f, "单次", 2, 1, "自定义", 0, "暂无", "暂无");
                return;
            }
        }
        else if (this.当前动画名 == "普攻4段")
        {
            if (触发帧 == 1)
            {
                this.播放音效(new int[] { 9, 11, 12 });
                this.水平冲刺(4f, 36f, 25f);
                if (this.强化形态 == "强者")
                {
                    this.变速启动(this.移动速度 * 0.5f);
                }
                // Cleared before the grab box at 触发帧 3 opens, so 触发帧 5 only sees a hit from this
                // swing.
                this.普攻抓取是否命中 = false;
                this.生成攻击框(new Vector2(this.底座位置.position.x + 4f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(16f, 2f), "普攻4段1", this, new float[] { 0f, 8f }, 0.15f, 60, 0, "普攻", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "创立斑二技能抓取", "水平击退", 0, 1, 40f, 10f, "中心吸附", 5f * this.攻击方向.x, 0.1f, 30f, 0f, 0f, "单次", 1, 1, "自定义", 0, "暂无", "暂无");
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "常规冲刺气浪", "不跟随", this);
                return;
            }
            if (触发帧 == 2)
            {
                this.水平冲刺(3f, 40f, 25f);
                if (this.强化形态 == "强者")
                {
                    this.变速解除();
                }
                this.生成攻击框(new Vector2(this.底座位置.position.x + 6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(14f, 2f), "普攻4段2", this, new float[] { 0f, 8f }, 0.1f, 60, 0, "普攻", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 30f, 10f, "中心吸附", 4f * this.攻击方向.x, 0.1f, 60f, 0f, 0f, "单次", 0, 1, "自定义", 0, "暂无", "暂无");
                return;
            }
            // 触发帧 30 closes every cancel flag, including the combo one.
            if (触发帧 == 30)
            {
                this.一技能可接 = false;
                this.二技能可接 = false;
                this.秘卷通灵可接 = false;
                this.奥义可接 = false;
                this.子技能一可接 = false;
                this.子技能二可接 = false;
                this.组合技可接 = false;
                return;
            }
            if (触发帧 == 3)
            {
                // This grab reports a hit through the "普攻抓取命中检测" callback. That callback sets
                // 普攻抓取是否命中, which 触发帧 5 reads.
                this.生成抓取框(new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), "不跟随", new Vector2(14f, 2f), "创立斑二技能抓取", this, new float[] { 0f, 8f }, 0.2f, 120, 0, "普攻", true, "创立斑二技能抓取", "跟随抓取", 4f, "抓取受击1", 2f, "创立斑二技能抓取", this.攻击方向.x * 12.5f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 1, "斩击", 3, "暂无", "暂无", "普攻抓取命中检测");
                return;
            }
            if (触发帧 == 4)
            {
                this.播放音效(new int[] { 13, 14, 15, 16 });
                if (this.强化形态 == "强者")
                {
                    this.变速解除();
                }
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(14f, 2f), "普攻4段3", this, new float[] { 0f, 8f }, 0.15f, 180, 0, "普攻", "暂无", 11f, "空中受击1", "暂无", 13f, "空中受击1", "暂无", 13f, "空中受击1", "击飞", 13f, "空中受击1", "创立斑二技能抓取", "水平击退", 0, 1, 5f, 10f, "水平吸附", -4f * this.攻击方向.x, 0.1f, 30f, 0.2f, 0f, "单次", 2, 1, "打击", 7, "暂无", "");
                return;
            }
            // On a grab hit, this jumps within 普攻4段 with the value 57, clears the flag and zooms
            // the camera; 触发帧 50 later opens all seven cancel flags. On a miss, all seven flags
            // are closed instead.
            if (触发帧 == 5)
            {
                if (this.普攻抓取是否命中)
                {
                    this.攻击转阶段("普攻4段", "普攻4段", 57, false);
                    this.普攻抓取是否命中 = false;
                    战斗通用事件.Instance.镜头特写限位(new Vector2(this.角色位置.position.x + 5f * this.攻击方向.x, this.角色位置.position.y + 4f), 30f, 0.3f, 0.9f, 30f, 0f, 1.5f);
                    return;
                }
                this.一技能可接 = false;
                this.二技能可接 = false;
                this.秘卷通灵可接 = false;
                this.奥义可接 = false;
                this.子技能一可接 = false;
                this.子技能二可接 = false;
                this.组合技可接 = false;
                return;
            }
            else if (触发帧 == 50)
            {
                // 触发帧 50 reopens the same seven flags that the miss path and 触发帧 30 close.
                this.一技能可接 = true;
                this.二技能可接 = true;
                this.秘卷通灵可接 = true;
                this.奥义可接 = true;
                this.子技能一可接 = true;
                this.子技能二可接 = true;
                this.组合技可接 = true;
                return;
            }
        }
        else if (this.当前动画名 == "普攻4段（须佐）")
        {
            if (触发帧 == 1)
            {
                this.播放音效(new int[] { 47, 48 });
                this.水平冲刺(4f, 30f, 15f);
                if (this.强化形态 == "强者")
                {
                    this.变速启动(this.移动速度 * 0.5f);
                }
                // 触发帧 1 jumps up with 起跳 at +30 and 触发帧 2 comes down at -30. 触发帧 3 calls 落地 before
                // its grab, so the grab and ground effect start on the floor.
                this.起跳(3f, 30f, 15f);
                return;
            }
            if (触发帧 == 2)
            {
                this.水平冲刺(4f, 30f, 15f);
                this.起跳(3f, -30f, 15f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2f), "普攻4段（须佐）2", this, new float[] { 0f, 14f }, 0.15f, 140, 1, "普攻", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 30f, 10f, "水平吸附", 2f * this.攻击方向.x, 0.1f, 30f, 0f, 0f, "单次", 0, 1, "自定义", 0, "暂无", "暂无");
                return;
            }
            if (触发帧 == 3)
            {
                this.落地();
                if (this.强化形态 == "强者")
                {
                    this.变速解除();
                }
                // This grab reports through the same "普攻抓取命中检测" callback as 普攻4段, so a hit also
                // sets 普攻抓取是否命中 and shows a subtitle.
                this.生成抓取框(new Vector2(this.底座位置.position.x + 6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2f), "创立斑4a须佐抓取", this, new float[] { 0f, 12f }, 0.2f, 120, 1, "普攻", true, "创立斑二技能抓取", "跟随抓取", 0f, "躺地", 2f, "创立斑二技能抓取", this.攻击方向.x * 10f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 1, "自定义", 0, "暂无", "暂无", "普攻抓取命中检测");
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "须佐4a地面1", "不跟随", this);
                return;
            }
            if (触发帧 == 4)
            {
                // 触发帧 4 and 5 each give the same short backward dash.
                this.水平冲刺(1f, -20f, 15f);
                return;
            }
            if (触发帧 == 5)
            {
                this.水平冲刺(1f, -20f, 15f);
                return;
            }
            if (触发帧 == 6)
            {
                // The finishing box is 24 units wide, centred 8 ahead, and the character dashes
                // back 1.5 at the same time.
                this.生成攻击框(new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(24f, 2f), "普攻4段（须佐）3", this, new float[] { 0f, 10f }, 0.15f, 180, 1, "普攻", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "创立斑二技能抓取", "水平击退", 1, 1, -5f, 10f, "水平吸附", 3f * this.攻击方向.x, 0.1f, 30f, 0f, 0f, "单次", 2, 1, "自定义", 0, "暂无", "暂无");
                this.水平冲刺(1.5f, -30f, 15f);
                战斗通用事件.Instance.屏幕抖动("", 2);
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), -(int)this.攻击方向.x, "常规冲刺气浪", "不跟随", this);
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "须佐4a地面2", "不跟随", this);
                return;
            }
        }
        else if (this.当前动画名 == "普攻5段（须佐）")
        {
            if (触发帧 == 1)
            {
                this.播放音效(new int[] { 49, 50 });
                this.水平冲刺(4f, 20f, 15f);
                if (this.强化形态 == "强者")
                {
                    this.变速启动(this.移动速度 * 0.5f);
                }
                this.起跳(3f, 30f, 15f);
                return;
            }
            if (触发帧 == 2)
            {
                this.水平冲刺(2f, 25f, 15f);
                this.起跳(3f, -30f, 15f);
                // The fifth 须佐 stage reuses the fourth stage's box labels "普攻4段（须佐）2" and "3",
                // with its own numbers, for example 300 instead of 180 on the finisher.
                this.生成攻击框(new Vector2(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2f), "普攻4段（须佐）2", this, new float[] { 0f, 12f }, 0.15f, 150, 1, "普攻", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 30f, 10f, "水平吸附", 2f * this.攻击方向.x, 0.1f, 30f, 0f, 0f, "单次", 0, 1, "自定义", 0, "暂无", "暂无");
                return;
            }
            if (触发帧 == 3)
            {
                this.落地();
                if (this.强化形态 == "强者")
                {
                    this.变速解除();
                }
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "须佐5a地面", "不跟随", this);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(18f, 2f), "普攻4段（须佐）3", this, new float[] { 0f, 10f }, 0.15f, 300, 1, "普攻", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "水平吸附", 0f * this.攻击方向.x, 0.1f, 30f, 0.2f, 0f, "单次", 3, 1, "自定义", 0, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                return;
            }
        }
        else if (this.当前动画名 == "一技能1段")
        {
            if (触发帧 == 1)
            {
                this.播放音效(new int[] { 17, 18 });
                // A 0.99 shield is kept from 触发帧 1 until 触发帧 3 removes it.
                this.护盾(0.99f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(10f, 2f), "须佐炸气", this, new float[] { 0f, 12f }, 0.15f, 180, 1, "一技能", "浮空", 4f, "空中受击1", "僵直", 1f, "地面受击1", "击飞", 8f, "空中受击1", "击飞", 5f, "空中受击2", "创立斑二技能抓取", "水平击退", 1, 1, 40f, 10f, "水平吸附", 2f * this.攻击方向.x, 0.1f, 60f, 0f, 0f, "单次", 0, 0, "打击", 1, "暂无", "暂无");
                return;
            }
            if (触发帧 == 2)
            {
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "须佐勾玉", this, this.角色归属, "暂无", 0);
                return;
            }
            if (触发帧 == 3)
            {
                // 使用一技能 already started the timer at 7. Resetting it to 6 here makes the energy
                // bar read exactly 100, because Update divides by 6.
                this.普攻强化计时 = 6f;
                this.护盾解除();
                this.后摇可接(1);
                this.子技能一可接 = true;
                this.子技能二可接 = true;
                return;
            }
        }
        else if (this.当前动画名 == "一技能空中")
        {
            if (触发帧 == 1)
            {
                this.播放音效(new int[] { 54 });
                // The airborne version adds a time slow, a wide close-up, 霸体 level 3 and a 0.99
                // shield. 霸体更新 keeps the 3, because its rule for this animation only raises levels
                // of 1 or below.
                this.时缓(0.5f, 1f);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.角色位置.position.x + 6f * this.攻击方向.x, this.角色位置.position.y + 4f), 60f, 1.4f, 1.2f, 90f);
                this.霸体等级 = 3;
                this.护盾(0.99f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(10f, 2f), "须佐炸气", this, new float[] { 0f, 12f }, 0.15f, 180, 1, "一技能", "击飞", 8f, "空中受击1", "僵直", 1f, "地面受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "水平吸附", -2f * this.攻击方向.x, 0.1f, 30f, 0f, 0f, "单次", 0, 5, "属性", 1, "暂无", "暂无");
                return;
            }
            if (触发帧 == 2)
            {
                this.生成攻击框(new Vector2(this.底座位置.position.x + 13f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(26f, 2f), "须佐喷火", this, new float[] { 0f, 12f }, 0.1f, 80, 1, "一技能", "击飞", 4f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", -2f * this.攻击方向.x, 0.1f, 30f, 0f, 0f, "单次", 0, 5, "属性", 1, "暂无", "暂无");
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "组合技火焰", this, this.角色归属, "一段", 0);
                return;
            }
            if (触发帧 == 21)
            {
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.角色位置.position.x + 6f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "大火球地面", this, this.角色归属, "暂无", 0);
                return;
            }
            if (触发帧 == 22)
            {
                // Opens 组合技可接, which the third branch of 使用二技能 needs, together with this animation
                // as the attack state, to jump ahead within 一技能空中.
                this.组合技可接 = true;
                return;
            }
            if (触发帧 == 23)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.角色位置.position.x + 6f * this.攻击方向.x, this.角色位置.position.y + 4f), 60f, 0.3f, 1.2f, 60f);
                this.时停(0.5f);
                return;
            }
            if (触发帧 == 24)
            {
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "组合技火焰", this, this.角色归属, "二段", 0);
                return;
            }
            if (触发帧 == 3)
            {
                this.播放音效(new int[] { 56 });
                战斗通用事件.Instance.屏幕抖动("", 3);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.角色位置.position.x + 6f * this.攻击方向.x, this.角色位置.position.y + 4f), 60f, 0.3f, 1.2f, 60f);
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.transform.position.x + 0f * this.攻击方向.x, this.底座位置.transform.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "一技能滑普攻吐火", this, this.角色归属, "暂无", 0);
                return;
            }
            if (触发帧 == 4)
            {
                // Ends the airborne cast. It restores the camera, closes the combo window, drops
                // 霸体 to 1, removes the shield and restarts the enhancement timer at 6. It also
                // opens the normal-attack follow-up, which 使用普攻 turns into 二技能斜跳.
                战斗通用事件.Instance.镜头恢复();
                this.组合技可接 = false;
                this.水平冲刺(1f, -20f, 15f);
                this.起跳(5f, -30f, 15f);
                this.霸体等级 = 1;
                this.护盾解除();
                this.普攻可接 = true;
                this.秘卷通灵可接 = true;
                this.二技能可接 = true;
                this.奥义可接 = true;
                this.普攻强化计时 = 6f;
                return;
            }
            if (触发帧 == 5)
            {
                // On landing, 普攻可接 is closed again, so the 二技能斜跳 branch of 使用普攻 can no longer
                // start from this animation.
                战斗通用事件.Instance.镜头恢复();
                this.落地();
                this.子技能一可接 = true;
                this.子技能二可接 = true;
                this.后摇可接(1);
                this.普攻可接 = false;
                return;
            }
        }
        else if (this.当前动画名 == "二技能1段")
        {
            if (触发帧 == 1)
            {
                // 组合技可接 is open only from 触发帧 1 to 触发帧 2 of this animation. Only in that span can
                // 使用一技能 switch into 一技能空中.
                this.组合技可接 = true;
                this.播放音效(new int[] { 23, 24, 25 });
                this.水平冲刺(2f, -20f, 15f);
                this.起跳(3.5f, 30f, 15f);
                return;
            }
            if (触发帧 == 2)
            {
                this.组合技可接 = false;
                this.水平冲刺(1f, -15f, 5f);
                this.起跳(1f, 15f, 5f);
                // Three fireball effects are spawned at the same base point; their labels tell
                // them apart.
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "火球1", this, this.角色归属, "暂无", 0);
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "火球2", this, this.角色归属, "暂无", 0);
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "火球3", this, this.角色归属, "暂无", 0);
                return;
            }
            if (触发帧 == 23)
            {
                // 触发帧 23 closes the normal-attack follow-up and opens 秘卷通灵, the second skill and
                // 奥义 as cancels.
                this.普攻可接 = false;
                this.秘卷通灵可接 = true;
                this.二技能可接 = true;
                this.奥义可接 = true;
                return;
            }
            if (触发帧 == 3)
            {
                this.水平冲刺(1f, -20f, 15f);
                this.起跳(5f, -30f, 15f);
                return;
            }
            if (触发帧 == 4)
            {
                this.落地();
                this.子技能一可接 = true;
                this.子技能二可接 = true;
                return;
            }
        }
        else if (this.当前动画名 == "二技能冲刺")
        {
            if (触发帧 == 1)
            {
                // A shield still active from the 反弹 counter is dropped directly by clearing 是否护盾
                // and 免伤率, without calling 护盾解除.
                if (this.是否护盾)
                {
                    this.是否护盾 = false;
                    this.免伤率 = 0f;
                }
                this.播放音效(21);
                this.二技能抓取命中 = false;
                this.水平冲刺(12f, 80f, 50f);
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "常规冲刺气浪", "不跟随", this);
                // The grab follows the base through a dash of 12 units. A hit calls 抓取回调 with
                // "创立斑二技能抓取命中检测", which sets 二技能抓取命中 for 触发帧 3.
                this.生成抓取框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(11f, 2f), "二技能", this, new float[] { 0f, 5f }, 0.25f, 200, 2, "二技能", true, "创立斑二技能抓取", "跟随抓取", 0.5f, "抓取受击2", 3f, "创立斑二技能抓取", this.攻击方向.x * 1f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "打击", 3, "暂无", "暂无", "创立斑二技能抓取命中检测");
                return;
            }
            if (触发帧 == 3)
            {
                // On a hit, a dash started from a counter (格挡冲刺) first gets a longer block. The
                // animation then jumps to 28 with a sound and a close-up. On both hit and miss,
                // 格挡冲刺 is cleared and a short forward dash follows.
                if (this.二技能抓取命中)
                {
                    if (this.格挡冲刺)
                    {
                        this.格挡(3f, 15, 2f);
                    }
                    this.攻击转阶段("二技能冲刺", "二技能冲刺", 28, false);
                    this.播放音效(22);
                    战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 30f, 0.5f, 0.8f, 30f);
                }
                this.格挡冲刺 = false;
                this.水平冲刺(1f, 20f, 10f);
                return;
            }
            if (触发帧 == 333)
            {
                // 触发帧 333 ends the block and reopens the sub-skills, 秘卷通灵, the first skill and 奥义
                // as cancels.
                this.格挡解除();
                this.格挡冲刺 = false;
                this.子技能一可接 = true;
                this.子技能二可接 = true;
                this.秘卷通灵可接 = true;
                this.一技能可接 = true;
                this.奥义可接 = true;
                return;
            }
            if (触发帧 == 4)
            {
                // 触发帧 4 to 6 form the grab follow-up: a head grab, then a floor grab that lays the
                // target down, then a slam box that does not follow the base.
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 1f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "抓取红眼", "不跟随", this);
                this.生成抓取框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 2f), "二技能", this, new float[] { 0f, 6f }, 0.15f, 200, 2, "二技能", false, "创立斑二技能抓头", "跟随抓取", 1f, "抓取受击2", 2f, "创立斑二技能抓取", this.攻击方向.x * 1.5f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 1, "打击", 3, "暂无", "暂无", "");
                战斗通用事件.Instance.镜头特写限位(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 3f), 30f, 0.5f, 0.8f, 30f, 0f, 1.5f);
                return;
            }
            if (触发帧 == 5)
            {
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "抓取地坑1", "不跟随", this);
                this.生成抓取框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 2f), "二技能", this, new float[] { 0f, 6f }, 0.15f, 200, 2, "二技能", false, "创立斑砸地抓取", "跟随抓取", 0f, "躺地", 3f, "创立斑二技能抓头", this.攻击方向.x * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "打击", 3, "暂无", "暂无", "");
                战斗通用事件.Instance.镜头特写限位(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 3f), 30f, 0.5f, 0.8f, 30f, 0f, 1.5f);
                return;
            }
            if (触发帧 == 6)
            {
                // The RadialBlur component is fetched by name from the main camera and cast. The
                // main camera must carry it, or the call on the null result throws.
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "抓取地坑2", "不跟随", this);
                ((RadialBlur)Camera.main.GetComponent("RadialBlur")).黑白化(0.15f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y), "不跟随", new Vector2(10f, 2f), "二技能", this, new float[] { 0f, 6f }, 0.15f, 300, 1, "二技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "创立斑砸地抓取", "水平击退", 1, 1, 15f, 10f, "暂无", 0f * this.攻击方向.x, 0.1f, 15f, 0.35f, 0f, "暂无", 1, 0, "暂无", 5, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                return;
            }
            if (触发帧 == 7)
            {
                // End of the dash. It clears the block and 格挡冲刺, and opens the after-move cancel
                // and both sub-skills.
                this.格挡解除();
                this.格挡冲刺 = false;
                this.后摇可接(1);
                this.子技能一可接 = true;
                this.子技能二可接 = true;
                return;
            }
        }
        else if (this.当前动画名 == "二技能斜跳")
        {
            if (触发帧 == 1)
            {
                this.播放音效(new int[] { 6, 7, 8 });
                // The flag is cleared here only. 触发帧 55 therefore sees a hit from any grab in this
                // animation since this point: 触发帧 2, 3 or 33.
                this.二技能抓取命中 = false;
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "团扇抓地", this, this.角色归属, "暂无", 0);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 7f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(14f, 2f), "普攻4段2", this, new float[] { 0f, 9f }, 0.1f, 60, 2, "二技能", "浮空", 4f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 30f, 10f, "水平吸附", 4f * this.攻击方向.x, 0.1f, 60f, 0f, 0f, "单次", 0, 1, "斩击", 1, "暂无", "暂无");
                return;
            }
            if (触发帧 == 2)
            {
                this.水平冲刺(8f, 60f, 36f);
                this.起跳(5f, -25f, 10f);
                // The grabs at 触发帧 2 and 3 report through "创立斑二技能斜抓取命中检测". In 抓取回调 that only sets
                // the flag, with no subtitle and no 后摇可接 call.
                this.生成抓取框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 2f), "二技能", this, new float[] { 0f, 9f }, 0.25f, 100, 2, "二技能", true, "创立斑二技能抓取", "跟随抓取", 0.5f, "抓取受击2", 0.6f, "创立斑二技能抓取", this.攻击方向.x * 1f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "打击", 3, "暂无", "暂无", "创立斑二技能斜抓取命中检测");
                return;
            }
            if (触发帧 == 3)
            {
                this.生成抓取框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(11f, 2f), "二技能", this, new float[] { 0f, 4.5f }, 0.25f, 160, 2, "二技能", true, "创立斑二技能抓取", "跟随抓取", 1.5f, "抓取受击2", 0.4f, "创立斑二技能抓取", this.攻击方向.x * 1f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "打击", 3, "暂无", "暂无", "创立斑二技能斜抓取命中检测");
                this.落地();
                this.后摇可接(1);
                this.子技能一可接 = true;
                this.子技能二可接 = true;
                return;
            }
            if (触发帧 == 4)
            {
                this.播放音效(new int[] { 9, 11, 12 });
                this.水平冲刺(4f, 36f, 25f);
                // Unlike the 普攻4段 version, this speed change runs in every form. 触发帧 22 ends it,
                // and Update keeps it while the state stays 二技能斜跳.
                this.变速启动(this.移动速度 * 1f);
                this.普攻抓取是否命中 = false;
                this.生成攻击框(new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 2f), "普攻4段1", this, new float[] { 0f, 5f }, 0.1f, 60, 0, "普攻", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "创立斑二技能抓取", "水平击退", 0, 1, 30f, 10f, "中心吸附", 4f * this.攻击方向.x, 0.1f, 30f, 0f, 0f, "单次", 0, 1, "斩击", 1, "暂无", "暂无");
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "常规冲刺气浪", "不跟随", this);
                return;
            }
            if (触发帧 == 22)
            {
                this.水平冲刺(3f, 40f, 25f);
                this.变速解除();
                this.生成攻击框(new Vector2(this.底座位置.position.x + 4f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(16f, 2f), "普攻4段2", this, new float[] { 0f, 5f }, 0.1f, 60, 2, "二技能", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 30f, 10f, "中心吸附", 4f * this.攻击方向.x, 0.1f, 60f, 0f, 0f, "单次", 0, 1, "斩击", 1, "暂无", "暂无");
                return;
            }
            if (触发帧 == 33)
            {
                // Before the last grab, every cancel is closed, so the sequence cannot be
                // interrupted by another skill input.
                this.一技能可接 = false;
                this.二技能可接 = false;
                this.秘卷通灵可接 = false;
                this.奥义可接 = false;
                this.子技能一可接 = false;
                this.子技能二可接 = false;
                this.组合技可接 = false;
                // A grab box that does not follow the base, 8 units ahead. It reports through
                // "创立斑二技能抓取命中检测", so a hit also shows a subtitle.
                this.生成抓取框(new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), "不跟随", new Vector2(16f, 2f), "创立斑4a抓取", this, new float[] { 0f, 5f }, 0.2f, 120, 2, "二技能", true, "创立斑4a抓取", "固定抓取", 4f, "抓取受击1", 2f, "创立斑二技能抓取", this.攻击方向.x * 5f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 1, "斩击", 1, "暂无", "暂无", "创立斑二技能抓取命中检测");
                return;
            }
            if (触发帧 == 44)
            {
                this.播放音效(new int[] { 13, 14, 15, 16 });
                this.播放音效(new int[] { 41, 42 });
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                // The only box in this class that uses the "两次" mode in place of "单次".
                this.生成攻击框(new Vector2(this.底座位置.position.x + 8f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(16f, 2f), "普攻4段3", this, new float[] { 0f, 6f }, 0.15f, 180, 2, "二技能", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "创立斑4a抓取", "水平击退", 2, 1, 5f, 10f, "水平吸附", -4f * this.攻击方向.x, 0.1f, 30f, 0.1f, 0f, "两次", 2, 1, "打击", 7, "暂无", "");
                return;
            }
            if (触发帧 == 55)
            {
                // On a hit, the animation jumps to 82, the flag is cleared and the camera zooms
                // in. On a miss, nothing happens at this id.
                if (this.二技能抓取命中)
                {
                    this.攻击转阶段("二技能斜跳", "二技能斜跳", 82, false);
                    this.二技能抓取命中 = false;
                    战斗通用事件.Instance.镜头特写限位(new Vector2(this.角色位置.position.x + 5f * this.攻击方向.x, this.角色位置.position.y + 4f), 30f, 0.3f, 0.9f, 30f, 0f, 1.5f);
                    return;
                }
            }
            else if (触发帧 == 66)
            {
                // Reached through the else-if at 触发帧 66. It opens the after-move cancel and both
                // sub-skills.
                this.后摇可接(1);
                this.子技能一可接 = true;
                this.子技能二可接 = true;
                return;
            }
        }
        else if (this.当前动画名 == "二技能2段反弹")
        {
            if (触发帧 == 1)
            {
                this.播放音效(new int[] { 26, 27 });
                // From 触发帧 1 to 2 this stage holds a 0.99 shield; from 触发帧 2 on, it holds a
                // 1.5333333 s block. 受击事件 tests 是否护盾 and then 是否格挡 while this is the attack state,
                // so a hit in either phase starts the matching counter.
                this.护盾(0.99f);
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "防反地面气浪", "不跟随", this);
                return;
            }
            if (触发帧 == 2)
            {
                this.护盾解除();
                this.格挡(1.5333333f, 10, 2f);
                return;
            }
            if (触发帧 == 22)
            {
                // 触发帧 22 allows the next normal-attack step and opens 秘卷通灵 and both sub-skills.
                this.普攻下一段可接(1);
                this.秘卷通灵可接 = true;
                this.子技能一可接 = true;
                this.子技能二可接 = true;
                return;
            }
            if (触发帧 == 3)
            {
                // A second charge cost on top of the 2 paid in 使用二技能. In normal form, 2 - 2 - 1
                // leaves -1.
                this.子技能可用次数 -= 1f;
                this.攻击转阶段("二技能2段反弹", "二技能2段反弹", 105);
                return;
            }
            if (触发帧 == 31)
            {
                ((RadialBlur)Camera.main.GetComponent("RadialBlur")).黑白化(0.15f);
                // 触发帧 31 is presentation only: a black-and-white flash, a time stop, a subtitle, a
                // shake and a sound.
                this.时停(0.3f, 0.5f);
                显示UI脚本.Instance.字幕显示("宇智波反弹！", 1.5f);
                战斗通用事件.Instance.屏幕抖动("", 1);
                this.播放音效(28);
                return;
            }
            if (触发帧 == 4)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                this.播放音效(new int[] { 19, 20 });
                ((RadialBlur)Camera.main.GetComponent("RadialBlur")).径向模糊(3f, 0.7f);
                return;
            }
            if (触发帧 == 41)
            {
                // 触发帧 41 and 42 fire two wide boxes, 29 and 31 units wide, centred 12 and 13
                // ahead. The second does more damage (250 against 180) and knocks higher.
                this.生成攻击框(new Vector2(this.底座位置.position.x + 12f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(29f, 3f), "秘卷", this, new float[] { 0f, 8f }, 0.15f, 180, 1, "秘卷", "浮空", 3f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 8f, 15f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 4, "属性", 1, "暂无", "暂无");
                return;
            }
            if (触发帧 == 42)
            {
                this.生成攻击框(new Vector2(this.底座位置.position.x + 13f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(31f, 3.5f), "秘卷", this, new float[] { 0f, 8f }, 0.15f, 250, 1, "秘卷", "击飞", 12f, "空中受击2", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", -1, 1, 25f, 5f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 3, 4, "属性", 1, "暂无", "暂无");
                return;
            }
            if (触发帧 == 43)
            {
                // Removes the shield and reopens every skill cancel except the combo one.
                this.护盾解除();
                this.一技能可接 = true;
                this.二技能可接 = true;
                this.秘卷通灵可接 = true;
                this.奥义可接 = true;
                this.子技能一可接 = true;
                this.子技能二可接 = true;
                return;
            }
            if (触发帧 == 5)
            {
                this.播放音效(29);
                return;
            }
        }
        else if (this.当前动画名 == "子技能1段小风")
        {
            if (触发帧 == 2)
            {
                this.播放音效(37);
                this.水平冲刺(1f, 25f, 20f);
                return;
            }
            if (触发帧 == 3)
            {
                // 触发帧 3 hits first. It then spawns the 强者 fire wind through 生成火风, which is kept
                // inside the map edges, or otherwise the plain wind effect from prefab slot 2.
                this.生成攻击框(new Vector2(this.底座位置.position.x + 4f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 2f), "二技能", this, new float[] { 0f, 10f }, 0.1f, 50, 1, "二技能", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "创立斑二技能抓取", "水平击退", 1, 1, 35f, 10f, "暂无", 4f * this.攻击方向.x, 0.1f, 90f, 0f, 0f, "单次", 1, 0, "打击", 5, "暂无", "暂无");
                if (this.强化形态 == "强者")
                {
                    this.生成火风(new Vector3(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y, 0f));
                    return;
                }
                this.生成攻击特效(this.技能预制体[2], new Vector2(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "风", this, this.角色归属, "暂无", 0);
                return;
            }
        }
        else if (this.当前动画名 == "子技能2段大风")
        {
            if (触发帧 == 2)
            {
                // In the 强者 form, the animation jumps to 31 instead of spawning the detection
                // effect. In both cases the short dash below still runs.
                if (this.强化形态 == "强者")
                {
                    this.攻击转阶段("子技能2段大风", "子技能2段大风", 31, false);
                }
                else
                {
                    this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 10f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "大火检测", this, this.角色归属, "创立斑大风检测", 0);
                }
                this.水平冲刺(1f, 25f, 20f);
                return;
            }
            if (触发帧 == 3)
            {
                this.播放音效(34);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(14f, 3f), "二技能", this, new float[] { 0f, 10f }, 0.15f, 50, 1, "二技能", "浮空", 4f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "创立斑二技能抓取", "水平击退", 1, 1, 30f, 5f, "中心吸附", 2f * this.攻击方向.x, 0.1f, 60f, 0f, 0f, "单次", 1, 0, "打击", 5, "暂无", "暂无");
                // The 强者 form spawns the large fire wind 12 ahead through 生成大火风, kept inside the
                // map edges. Otherwise the effect is spawned 10 ahead without clamping.
                if (this.强化形态 == "强者")
                {
                    this.生成大火风(new Vector3(this.底座位置.position.x + 12f * this.攻击方向.x, this.底座位置.position.y, 0f));
                    return;
                }
                this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 10f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "子技能大火风", this, this.角色归属, "暂无", 0);
                return;
            }
            if (触发帧 == 33)
            {
                this.播放音效(new int[] { 32, 33 });
                this.水平冲刺(1f, 25f, 20f);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(14f, 3f), "二技能", this, new float[] { 0f, 10f }, 0.15f, 50, 1, "二技能", "浮空", 4f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "创立斑二技能抓取", "水平击退", 1, 1, 30f, 5f, "中心吸附", 2f * this.攻击方向.x, 0.1f, 60f, 0f, 0f, "单次", 1, 0, "打击", 5, "暂无", "暂无");
                // 触发帧 33 always spawns the large fire wind, with no form check.
                this.生成大火风(new Vector3(this.底座位置.position.x + 12f * this.攻击方向.x, this.底座位置.position.y, 0f));
                return;
            }
        }
        else if (this.当前动画名 == "奥义")
        {
            if (触发帧 == 0)
            {
                // 触发帧 0, 11 and 12 have no return. The later checks test other ids, so only their
                // own block runs.
                this.时停(1.5f, 0.3f);
                战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 20f, 1.5f, 0.9f, 20f);
                this.播放音效(31);
                this.生成攻击框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(25f, 5f), "奥义1段", this, new float[] { 0f, 10f }, 0.2f, 300, 2, "奥义", "浮空", 4f, "空中受击1", "浮空", 4f, "空中受击1", "浮空", 4f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0.6f, 0f, "定格", 1, 0, "斩击", 3, "闪黑", "暂无");
                this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义碎石", "不跟随", this);
            }
            if (触发帧 == 11)
            {
                战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 20f, 4f / 3f, 0.95f, 20f);
            }
            if (触发帧 == 12)
            {
                战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 20f, 4f / 3f, 1f, 20f);
            }
            if (触发帧 == 1)
            {
                this.时停(1.5f, 0.3f);
                // Invincibility lasts 22/3, about 7.33 s, covering the grab sequence that follows.
                this.定时无敌(22f / 3f);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 20f, 2f, 1.2f, 20f);
                // The grabs at 触发帧 1 and 3 report as "奥义须佐抓取命中", which matches no branch of this
                // class's 抓取回调.
                this.生成抓取框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(25f, 5f), "奥义须佐抓取", this, new float[] { 0f, 10f }, 0.2f, 200, 2, "奥义", true, "奥义须佐抓取", "固定抓取", 2f, "抓取受击1", 3f, "奥义须佐抓取", 0f * this.攻击方向.x, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 1, "暂无", 1, "闪黑", "暂无", "奥义须佐抓取命中");
                return;
            }
            if (触发帧 == 2)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 20f, 1.2f, 1.4f, 20f);
                return;
            }
            if (触发帧 == 3)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 6f), 20f, 7f / 6f, 1.8f, 20f);
                this.生成攻击特效(this.技能预制体[5], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), 1, "须佐剑气模型", this, this.角色归属, "暂无", 0);
                this.生成抓取框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(20f, 4f), "奥义须佐抓取", this, new float[] { 0f, 12f }, 0.2f, 200, 2, "奥义", true, "奥义须佐抓取", "固定抓取", 2f, "抓取受击1", 4f, "奥义须佐抓取", 0f * this.攻击方向.x, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 1, "暂无", 1, "暂无", "暂无", "奥义须佐抓取命中");
                return;
            }
            if (触发帧 == 4)
            {
                this.时停(1.5f, 0.3f);
                this.定时消失(10f / 3f);
                战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 20f, 2f, 1f, 20f);
                this.生成攻击特效(this.技能预制体[4], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), 1, "奥义收尾", this, this.角色归属, "暂无", 0);
                // Only this last grab reports as "奥义须佐剑气抓取命中". Each target it catches is hidden
                // and added to 奥义须佐剑气抓取目标 for release at 触发帧 56 or after the 6 s hold.
                this.生成抓取框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(20f, 4f), "奥义须佐抓取", this, new float[] { 0f, 12f }, 0.2f, 200, 2, "奥义", true, "奥义须佐抓取", "固定抓取", 20f, "抓取受击1", 6f, "奥义须佐抓取", 0f * this.攻击方向.x, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 1, "暂无", 1, "暂无", "暂无", "奥义须佐剑气抓取命中");
                return;
            }
            if (触发帧 == 45)
            {
                this.播放音效(53);
                return;
            }
            if (触发帧 == 5)
            {
                战斗通用事件.Instance.屏幕抖动("", 3);
                return;
            }
            if (触发帧 == 56)
            {
                // The timer is zeroed before the release, so Update does not release the same
                // targets again. The targets land 3 units ahead and 6 above this character's base,
                // with a weaker launch of 6 instead of the 16 used on timeout.
                this.奥义须佐剑气抓取计时 = 0f;
                for (int i = 0; i < this.奥义须佐剑气抓取目标.Count; i++)
                {
                    if (this.奥义须佐剑气抓取目标[i].受击状态 != "死亡")
                    {
                        this.奥义须佐剑气抓取目标[i].底座贴图.color = new Color(1f, 1f, 1f, 1f);
                        this.奥义须佐剑气抓取目标[i].底座位置.position = new Vector3(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y, 0f);
                        this.奥义须佐剑气抓取目标[i].角色位置.position = new Vector3(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y + 6f, 0f);
                        this.奥义须佐剑气抓取目标[i].击飞(2, 6f, "空中受击1");
                    }
                }
                this.奥义须佐剑气抓取目标.Clear();
                return;
            }
            if (触发帧 == 6)
            {
                // The ending holds the character in the air, comes down at -30, then lands at 触发帧
                // 7, with the camera restored both times.
                this.滞空(3f);
                this.起跳(3f, -30f, 10f);
                战斗通用事件.Instance.镜头恢复();
                return;
            }
            if (触发帧 == 7)
            {
                this.落地();
                战斗通用事件.Instance.镜头恢复();
                return;
            }
        }
    }
    public override void 使用普攻()
    {
        // A stage is only chosen when the character is not in a hit reaction and time is not
        // stopped. Each branch closes 普攻可接 before 攻击转阶段, so one press advances one stage.
        if (this.受击状态 == "无" && !this.是否时停)
        {
            // The plain combo starts only when both enhancement timers are zero or below. In state
            // "无", with 普攻大强化计时 positive and 普攻强化计时 not, neither opening branch matches and
            // nothing starts.
            if (this.攻击状态 == "无" && this.普攻大强化计时 <= 0f && this.普攻强化计时 <= 0f)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻1段", "普攻1段", 0);
                return;
            }
            if (this.攻击状态 == "无" && this.普攻强化计时 > 0f)
            {
                this.普攻可接 = false;
                this.攻击转阶段("普攻1段（须佐）", "普攻1段（须佐）", 0);
                // In the 强者 form, each 须佐 stage also starts a short block. Most stages use 0.8 to
                // 1 s; 普攻4段 from 普攻3段 and the fifth 须佐 stage use 1.8.
                if (this.强化形态 == "强者")
                {
                    this.格挡(0.8f, 5, 1f);
                    return;
                }
            }
            else
            {
                if (this.攻击状态 == "普攻1段" && this.普攻可接)
                {
                    this.普攻可接 = false;
                    this.攻击转阶段("普攻2段", "普攻2段", 0);
                    return;
                }
                if (this.攻击状态 == "普攻1段（须佐）" && this.普攻可接)
                {
                    this.普攻可接 = false;
                    this.攻击转阶段("普攻2段（须佐）", "普攻2段（须佐）", 0);
                    if (this.强化形态 == "强者")
                    {
                        this.格挡(0.8f, 5, 1f);
                        return;
                    }
                }
                else
                {
                    if (this.攻击状态 == "普攻2段" && this.普攻可接)
                    {
                        this.普攻可接 = false;
                        this.攻击转阶段("普攻3段", "普攻3段", 0);
                        return;
                    }
                    if (this.攻击状态 == "普攻2段（须佐）" && this.普攻可接)
                    {
                        this.普攻可接 = false;
                        this.攻击转阶段("普攻3段（须佐）", "普攻3段（须佐）", 0);
                        if (this.强化形态 == "强者")
                        {
                            this.格挡(1f, 5, 1f);
                            return;
                        }
                    }
                    else if (this.攻击状态 == "普攻3段" && this.普攻可接)
                    {
                        this.普攻可接 = false;
                        this.攻击转阶段("普攻4段", "普攻4段", 0);
                        if (this.强化形态 == "强者")
                        {
                            this.格挡(1.8f, 5, 1f);
                            return;
                        }
                    }
                    else if (this.攻击状态 == "普攻3段（须佐）" && this.普攻可接)
                    {
                        this.普攻可接 = false;
                        this.攻击转阶段("普攻4段（须佐）", "普攻4段（须佐）", 0);
                        if (this.强化形态 == "强者")
                        {
                            this.格挡(1f, 5, 1f);
                            return;
                        }
                    }
                    else if (this.攻击状态 == "普攻4段（须佐）" && this.普攻可接)
                    {
                        this.普攻可接 = false;
                        this.攻击转阶段("普攻5段（须佐）", "普攻5段（须佐）", 0);
                        if (this.强化形态 == "强者")
                        {
                            this.格挡(1.8f, 5, 1f);
                            return;
                        }
                    }
                    else if (this.攻击状态 == "一技能1段" && this.普攻可接)
                    {
                        this.普攻可接 = false;
                        this.格挡冲刺 = false;
                        // A normal attack out of 一技能1段 enters 普攻4段 at 5 instead of 0.
                        this.攻击转阶段("普攻4段", "普攻4段", 5);
                        if (this.强化形态 == "强者")
                        {
                            this.格挡(1f, 5, 1f);
                            return;
                        }
                    }
                    else
                    {
                        if (this.攻击状态 == "子技能1段小风" && this.普攻可接)
                        {
                            this.普攻可接 = false;
                            this.格挡冲刺 = false;
                            this.攻击转阶段("普攻4段", "普攻4段", 0);
                            return;
                        }
                        // The dash out of the 反弹 stage costs one charge and ends the block. 格挡冲刺
                        // stays false here, so the dash hit at 触发帧 3 gets no extra block.
                        if (this.攻击状态 == "二技能2段反弹" && this.普攻可接)
                        {
                            this.普攻可接 = false;
                            this.攻击转阶段("二技能冲刺", "二技能冲刺", 0);
                            this.子技能可用次数 -= 1f;
                            this.格挡解除();
                            return;
                        }
                        if (this.攻击状态 == "二技能1段" && this.普攻可接)
                        {
                            // From 二技能1段 or 一技能空中, a normal attack switches into 二技能斜跳, with 滞空(5)
                            // so the character stays in the air.
                            this.滞空(5f);
                            this.普攻可接 = false;
                            this.攻击转阶段("二技能斜跳", "二技能斜跳", 0);
                            return;
                        }
                        if (this.攻击状态 == "一技能空中" && this.普攻可接)
                        {
                            this.滞空(5f);
                            this.普攻可接 = false;
                            this.攻击转阶段("二技能斜跳", "二技能斜跳", 0);
                            return;
                        }
                        if (this.攻击状态 == "二技能斜跳" && this.普攻可接)
                        {
                            this.普攻可接 = false;
                            // A second press during 二技能斜跳 re-enters the same animation at 39.
                            this.攻击转阶段("二技能斜跳", "二技能斜跳", 39);
                            return;
                        }
                        if (this.攻击状态 == "反弹防反" && this.普攻可接)
                        {
                            this.普攻可接 = false;
                            // From a counter state, the dash sets 格挡冲刺 so that a grab hit at 触发帧 3
                            // adds the longer block. It costs one charge and starts a 1 s block at
                            // once.
                            this.格挡冲刺 = true;
                            this.攻击转阶段("二技能冲刺", "二技能冲刺", 0);
                            this.子技能可用次数 -= 1f;
                            this.格挡(1f, 12, 1f);
                            return;
                        }
                        if (this.攻击状态 == "格挡防反" && this.普攻可接)
                        {
                            this.普攻可接 = false;
                            this.格挡冲刺 = true;
                            this.攻击转阶段("二技能冲刺", "二技能冲刺", 0);
                            this.子技能可用次数 -= 1f;
                            this.格挡(1f, 12, 1f);
                            return;
                        }
                    }
                }
            }
        }
    }
    public override void 使用一技能()
    {
        if (this.受击状态 == "无" && !this.是否时停)
        {
            // The ground version runs from idle or any state with 一技能可接 open. It sets a 12 s
            // cooldown, forces the energy bar to 100 and starts a 7 s enhancement, which 触发帧 3
            // later resets to 6.
            if ((this.攻击状态 == "无" || this.一技能可接) && this.一技能冷却计时 <= 0f)
            {
                this.落地();
                this.技能冷却("一技能", 12f);
                this.攻击转阶段("一技能1段", "一技能1段", 0);
                this.当前能量 = 100f;
                this.普攻强化计时 = 7f;
                return;
            }
            // This branch is only reached when 一技能可接 is closed. It needs 二技能1段 with the 组合技可接
            // window open. The 7.5 s timer makes Update show 125 energy at first.
            if (this.攻击状态 == "二技能1段" && this.组合技可接 && this.一技能冷却计时 <= 0f)
            {
                this.技能冷却("一技能", 12f);
                this.攻击转阶段("一技能空中", "一技能空中", 0);
                this.滞空(5f);
                this.当前能量 = 100f;
                this.普攻强化计时 = 7.5f;
            }
        }
    }
    public override void 使用二技能()
    {
        if (this.受击状态 == "无" && !this.是否时停)
        {
            // The first cast needs the follow-up window closed. It opens a 4.5 s window, gives 3
            // charges in the 强者 form (plus 0.2 s invincibility) or 2 otherwise, and enables both
            // sub-skill inputs and icons.
            if (this.受击状态 == "无" && (this.攻击状态 == "无" || this.二技能可接) && this.二技能冷却计时 <= 0f && this.二技能2段可接计时 <= 0f)
            {
                this.技能冷却("二技能", 12f);
                this.攻击转阶段("二技能1段", "二技能1段", 0);
                this.二技能2段可接计时 = 4.5f;
                if (this.强化形态 == "强者")
                {
                    this.子技能可用次数 = 3f;
                    this.定时无敌(0.2f);
                }
                else
                {
                    this.子技能可用次数 = 2f;
                }
                显示UI脚本.Instance.子技能启用(this, this.角色控制方, this.技能图标[2], this.技能图标[3]);
                this.子技能一可接 = true;
                this.子技能二可接 = true;
                return;
            }
            // While the window is open and at least one charge remains, the same input starts the
            // 反弹 stage for 2 charges and an 11 s cooldown. With 3 charges this leaves 1; with 2 it
            // leaves 0, and Update then closes the window.
            if (this.受击状态 == "无" && (this.攻击状态 == "无" || this.二技能可接) && this.二技能2段可接计时 > 0f && this.子技能可用次数 >= 1f)
            {
                this.落地();
                this.子技能可用次数 -= 2f;
                this.技能冷却("二技能", 11f);
                this.攻击转阶段("二技能2段反弹", "二技能2段反弹", 0);
                return;
            }
            // During the airborne first skill, with the combo window open, the input jumps 一技能空中
            // to 69 instead. This also costs 2 charges and plays its own sound and close-up.
            if (this.受击状态 == "无" && this.攻击状态 == "一技能空中" && this.组合技可接 && this.二技能2段可接计时 > 0f && this.子技能可用次数 >= 1f)
            {
                this.滞空(5f);
                this.技能冷却("二技能", 12f);
                this.攻击转阶段("一技能空中", "一技能空中", 69, false);
                this.子技能可用次数 -= 2f;
                this.播放音效(55);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.角色位置.position.x + 6f * this.攻击方向.x, this.角色位置.position.y + 4f), 60f, 1.1333333f, 1.2f, 60f);
            }
        }
    }
    public override void 使用子技能一()
    {
        // Both sub-skills share the charge pool and the 11 s second-skill cooldown. Each needs the
        // window open, its own 可接 flag, either 秘卷通灵可接 or idle, and at least one charge. Each costs
        // 2, so in the 强者 form, 3 charges allow a second use that leaves -1.
        if (this.受击状态 == "无" && !this.是否时停 && this.二技能2段可接计时 > 0f && this.子技能一可接 && (this.秘卷通灵可接 || this.攻击状态 == "无") && this.子技能可用次数 >= 1f)
        {
            this.格挡解除();
            this.子技能可用次数 -= 2f;
            this.落地();
            this.技能冷却("二技能", 11f);
            this.攻击转阶段("子技能1段小风", "子技能1段小风", 0);
        }
    }
    public override void 使用子技能二()
    {
        // The same guard and cost as 使用子技能一, but it starts 子技能2段大风 and reads 子技能二可接.
        if (this.受击状态 == "无" && !this.是否时停 && this.二技能2段可接计时 > 0f && this.子技能二可接 && (this.秘卷通灵可接 || this.攻击状态 == "无") && this.子技能可用次数 >= 1f)
        {
            this.格挡解除();
            this.子技能可用次数 -= 2f;
            this.落地();
            this.技能冷却("二技能", 11f);
            this.攻击转阶段("子技能2段大风", "子技能2段大风", 0);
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
    public override void 使用奥义()
    {
        base.使用奥义();
    }
    public override void 使用替身()
    {
        base.使用替身();
    }
    public void 生成火风(Vector3 插标位置)
    {
        // The spawn point is clamped into the map box, with Max against the lower edge and then
        // Min against the upper. For example, with x edges of -30 and 30, an x of 34 becomes 30
        // and an x of -35 becomes -30. y is clamped the same way.
        插标位置.x = Mathf.Max(插标位置.x, 战斗通用事件.Instance.地图x轴边缘[0]);
        插标位置.x = Mathf.Min(插标位置.x, 战斗通用事件.Instance.地图x轴边缘[1]);
        插标位置.y = Mathf.Max(插标位置.y, 战斗通用事件.Instance.地图y轴边缘[0]);
        插标位置.y = Mathf.Min(插标位置.y, 战斗通用事件.Instance.地图y轴边缘[1]);
        this.生成攻击特效(this.技能预制体[3], new Vector2(插标位置.x + 0f * this.攻击方向.x, 插标位置.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "火", this, this.角色归属, "暂无", 0);
    }
    public void 生成大火风(Vector3 插标位置)
    {
        // The same clamping as 生成火风, but it spawns the large fire-wind effect from prefab slot 0.
        插标位置.x = Mathf.Max(插标位置.x, 战斗通用事件.Instance.地图x轴边缘[0]);
        插标位置.x = Mathf.Min(插标位置.x, 战斗通用事件.Instance.地图x轴边缘[1]);
        插标位置.y = Mathf.Max(插标位置.y, 战斗通用事件.Instance.地图y轴边缘[0]);
        插标位置.y = Mathf.Min(插标位置.y, 战斗通用事件.Instance.地图y轴边缘[1]);
        this.生成攻击特效(this.技能预制体[0], new Vector2(插标位置.x + 0f * this.攻击方向.x, 插标位置.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "子技能大火龙卷风", this, this.角色归属, "暂无", 0);
    }
    public void 生成火坑(Vector3 插标位置)
    {
        // After the same clamping, this spawns a non-following explosion box 8 wide at the point,
        // plus a pure effect and a ground-fire effect at the same spot.
        插标位置.x = Mathf.Max(插标位置.x, 战斗通用事件.Instance.地图x轴边缘[0]);
        插标位置.x = Mathf.Min(插标位置.x, 战斗通用事件.Instance.地图x轴边缘[1]);
        插标位置.y = Mathf.Max(插标位置.y, 战斗通用事件.Instance.地图y轴边缘[0]);
        插标位置.y = Mathf.Min(插标位置.y, 战斗通用事件.Instance.地图y轴边缘[1]);
        this.生成攻击框(new Vector2(插标位置.x + 0f * this.攻击方向.x, 插标位置.y), "不跟随", new Vector2(8f, 1.5f), "爆炸击飞", this, new float[] { 0f, 10f }, 0.15f, 180, 1, "二技能", "击飞", 14f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 0f * this.攻击方向.x, 0.1f, 30f, 0f, 0f, "单次", 1, 0, "属性", 1, "暂无", "暂无");
        this.生成纯特效(this.技能预制体[1], new Vector2(插标位置.x + 0f * this.攻击方向.x, 插标位置.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "爆炸纯特效", "不跟随", this);
        this.生成攻击特效(this.技能预制体[0], new Vector2(插标位置.x + 0f * this.攻击方向.x, 插标位置.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "火球地面", this, this.角色归属, "暂无", 0);
    }
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        // The callback names are compared one after another. Each branch tests a different string,
        // so at most one runs per call.
        if (回调效果 == "普攻抓取命中检测")
        {
            this.普攻抓取是否命中 = true;
            // Besides the flag, a hit opens the after-move cancel at once, and in the 强者 form it
            // starts a 1 s block.
            this.后摇可接(0);
            if (this.强化形态 == "强者")
            {
                this.格挡(1f, 3, 1f);
            }
            // The subtitle depends on the name of the hit target's parent object. The target must
            // have a parent transform, or this throws.
            if (命中目标.transform.parent.name == "创立柱间 (Clone)" || 命中目标.transform.parent.name == "千手柱间 (Clone)")
            {
                显示UI脚本.Instance.字幕显示("别以为我看不出来这是木分..可恶", 2f);
            }
            else
            {
                // Range(0, 4) on ints excludes 4, so num is 0 to 3, and the final else handles 3.
                int num = UnityEngine.Random.Range(0, 4);
                if (num == 0)
                {
                    显示UI脚本.Instance.字幕显示("你也想起舞吗", 2f);
                }
                else if (num == 1)
                {
                    显示UI脚本.Instance.字幕显示("不堪一击", 2f);
                }
                else if (num == 2)
                {
                    显示UI脚本.Instance.字幕显示("真碍眼", 2f);
                }
                else
                {
                    显示UI脚本.Instance.字幕显示("真无聊啊", 2f);
                }
            }
        }
        if (回调效果 == "创立斑二技能抓取命中检测")
        {
            // The dash grab sets the hit flag, opens the after-move cancel and shows one of four
            // random subtitles.
            this.二技能抓取命中 = true;
            this.后摇可接(0);
            int num = UnityEngine.Random.Range(0, 4);
            if (num == 0)
            {
                显示UI脚本.Instance.字幕显示("你也想起舞吗", 2f);
            }
            else if (num == 1)
            {
                显示UI脚本.Instance.字幕显示("不堪一击", 2f);
            }
            else if (num == 2)
            {
                显示UI脚本.Instance.字幕显示("真碍眼", 2f);
            }
            else
            {
                显示UI脚本.Instance.字幕显示("真无聊啊", 2f);
            }
        }
        if (回调效果 == "创立斑二技能斜抓取命中检测")
        {
            this.二技能抓取命中 = true;
        }
        if (回调效果 == "奥义须佐剑气抓取命中")
        {
            // A target hit again is added again. The release loops then process it once per entry.
            this.奥义须佐剑气抓取目标.Add(命中目标);
            命中目标.底座贴图.color = new Color(1f, 1f, 1f, 0f);
            if (this.奥义须佐剑气抓取目标 != null)
            {
                // The list was already used by the Add above. Setting 6 here restarts the hold on
                // every hit.
                this.奥义须佐剑气抓取计时 = 6f;
            }
            if (命中目标.transform.parent.name == "创立柱间 (Clone)" || 命中目标.transform.parent.name == "千手柱间 (Clone)")
            {
                this.播放音效(52);
            }
        }
    }
    public override void 受击事件()
    {
        // A hit while the 反弹 stage holds its shield becomes the 反弹防反 counter. 攻击状态 is set before
        // 攻击转阶段, which plays the 二技能2段反弹 animation at 53. It spends one charge and opens 普攻可接, so
        // 使用普攻 can turn the counter into a dash.
        if (this.受击状态 == "无" && this.攻击状态 == "二技能2段反弹" && this.是否护盾)
        {
            ((RadialBlur)Camera.main.GetComponent("RadialBlur")).黑白化(0.15f);
            战斗通用事件.Instance.镜头特写限位(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 3f), 30f, 0.3f, 0.8f, 30f, 0f, 1.5f);
            this.护盾(0.99f);
            this.攻击状态 = "反弹防反";
            this.攻击转阶段("反弹防反", "二技能2段反弹", 53);
            this.子技能可用次数 -= 1f;
            this.普攻可接 = true;
        }
        // Checked after the shield case. If both 是否护盾 and 是否格挡 are set, the first block has
        // already changed 攻击状态 to 反弹防反, so this one does not run.
        if (this.受击状态 == "无" && this.攻击状态 == "二技能2段反弹" && this.是否格挡)
        {
            ((RadialBlur)Camera.main.GetComponent("RadialBlur")).黑白化(0.15f);
            战斗通用事件.Instance.镜头特写限位(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 3f), 30f, 0.3f, 0.8f, 30f, 0f, 1.5f);
            this.护盾(0.99f);
            this.攻击状态 = "格挡防反";
            this.攻击转阶段("格挡防反", "二技能2段反弹", 53);
            this.子技能可用次数 -= 1f;
            this.普攻可接 = true;
        }
    }
    public override void 困难人机自定义(人机控制脚本 人机)
    {
        // Checks run in order and are not exclusive, so several inputs can be attempted in one
        // call. Each input's own guard decides whether it acts, and an earlier one can change 攻击状态
        // before a later check reads it.
        if (人机.人机状态 == "攻击")
        {
            // The ultimate is used when 奥义 points are at least 4 and the target is not invincible,
            // has 替身冷却计时 of at least 0.5 and has health within a damage-scaled threshold. For
            // example, 伤害加成 0.25 gives (1 + 0.25) × 1200 = 1500.
            if (this.当前奥义点数 >= 4 && 人机.锁定目标.替身冷却计时 >= 0.5f && !人机.锁定目标.是否无敌 && 人机.锁定目标.当前血量 <= (1f + 人机.锁定目标.伤害加成) * 1200f)
            {
                this.使用奥义();
                显示UI脚本.Instance.敌方表情();
            }
            // In attack state, 二技能1段 within 14 across and 3 up leads into the airborne first
            // skill. If 一技能空中 is then the state while the window is open, 使用二技能 is tried for the
            // jump ahead.
            if (this.一技能冷却计时 <= 0f && this.攻击状态 == "二技能1段" && 人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 3f)
            {
                this.使用一技能();
            }
            if (this.攻击状态 == "一技能空中" && this.二技能2段可接计时 > 0f && 人机.水平距离判断() <= 20f && 人机.竖直距离判断() <= 3f)
            {
                this.使用二技能();
            }
            if (this.二技能2段可接计时 > 0f && this.子技能二可接 && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 3f)
            {
                this.使用子技能二();
            }
            if ((this.攻击状态 == "二技能1段" || this.攻击状态 == "二技能斜跳") && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 2f)
            {
                this.使用普攻();
            }
            if (this.一技能冷却计时 <= 0f && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 3f)
            {
                this.使用一技能();
                return;
            }
        }
        else if (人机.人机状态 == "追击")
        {
            // In chase state, the second-skill follow-up is only tried while the target is itself
            // attacking.
            if (this.二技能2段可接计时 > 0f && 人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 2f && 人机.锁定目标.攻击状态 != "无")
            {
                this.使用二技能();
            }
            if (this.一技能冷却计时 <= 0f && 人机.水平距离判断() <= 17f && 人机.竖直距离判断() <= 3f)
            {
                this.使用一技能();
            }
            if (this.一技能冷却计时 <= 0f && this.攻击状态 == "二技能1段" && 人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 3f && 人机.锁定目标.攻击状态 != "无")
            {
                this.使用一技能();
            }
            if (this.二技能冷却计时 <= 0f && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 5f)
            {
                this.使用二技能();
            }
            // A normal attack is pressed in these opening stages or while enhanced, if the target
            // is within 12 across and 2 up.
            if ((this.攻击状态 == "普攻1段" || this.攻击状态 == "普攻1段（须佐）" || this.攻击状态 == "二技能1段" || this.攻击状态 == "二技能2段反弹" || this.攻击状态 == "二技能斜跳" || this.普攻强化计时 > 0f) && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 2f)
            {
                this.使用普攻();
            }
            if ((this.攻击状态 == "一技能空中" || this.攻击状态 == "二技能1段") && 人机.水平距离判断() <= 20f && 人机.竖直距离判断() <= 3f)
            {
                this.使用普攻();
            }
            if (this.二技能2段可接计时 > 0f && this.子技能一可接 && 人机.水平距离判断() <= 16f && 人机.竖直距离判断() <= 2f)
            {
                this.使用子技能一();
            }
            // Sub-skill two is only used when the vertical gap is above 1.2 and at most 3.
            if (this.二技能2段可接计时 > 0f && this.子技能二可接 && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 3f && 人机.竖直距离判断() > 1.2f)
            {
                this.使用子技能二();
                return;
            }
        }
        else if (人机.人机状态 == "走位")
        {
            // In move state, the second skill is used at close range (3 across, 1.5 up) when the
            // target is attacking with anything other than "替身", or when 是否躲避通灵 is set.
            if (this.二技能冷却计时 <= 0f && 人机.水平距离判断() <= 3f && 人机.竖直距离判断() <= 1.5f && ((人机.锁定目标.攻击状态 != "无" && 人机.锁定目标.攻击状态 != "替身") || 人机.是否躲避通灵))
            {
                this.使用二技能();
            }
            if (this.二技能2段可接计时 > 0f && 人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 2f && 人机.锁定目标.攻击状态 != "无")
            {
                this.使用二技能();
            }
            // Normal attacks are only pressed here from the second-skill or counter stages, or
            // while enhanced, and only when the target is attacking with something other than
            // "替身".
            if ((this.攻击状态 == "二技能1段" || this.攻击状态 == "二技能2段反弹" || this.攻击状态 == "反弹防反" || this.攻击状态 == "格挡防反" || this.普攻强化计时 > 0f) && 人机.水平距离判断() <= 12f && 人机.竖直距离判断() <= 2f && 人机.锁定目标.攻击状态 != "无" && 人机.锁定目标.攻击状态 != "替身")
            {
                this.使用普攻();
            }
            if (this.一技能冷却计时 <= 0f && 人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 2f && 人机.锁定目标.攻击状态 != "无")
            {
                this.使用一技能();
            }
        }
    }
}
