/*
 * Drives one playable fighter: the input methods pick an attack from cooldowns, timers and the
 * current form, animation events call A动画事件 to spawn hit boxes, grab boxes and effects at set
 * points, and Update counts the timers down. The core shared state is 神威抓取目标 with 神威抓取计时: grab
 * boxes report hits through 抓取回调, which stores and hides each target, and a target stays held
 * until Update's countdown runs out or a follow-up (强化普攻, 组合技, 小奥义) moves and releases it sooner.
 * Skill one and skill two empower each other for 3.5 s, shown in 当前能量, and an enhanced skill two
 * enters a 虚化 form that the basic attack ends. 小奥义 sets 是否进入神威空间, which shortens cooldowns, blocks
 * another 小奥义 and lets 奥义 event 43 grab again, while the 反 scroll adds a shield counter driven by
 * 受击事件. 困难人机自定义 picks among these for the AI by distance.
 */
using System.Collections.Generic;
using UnityEngine;

public class 白面具 : Character
{
    /// <summary>
    /// Seconds left in skill one's enhanced state. 二技能1段 event 1 sets it to 3.5, and the enhanced
    /// skill one or 组合技 clears it.
    /// </summary>
    public float 一技能强化计时;
    /// <summary>
    /// Seconds left in skill two's enhanced state. 一技能1段 event 1 sets it to 3.5, and the enhanced
    /// skill two clears it when it starts the 虚化 form.
    /// </summary>
    public float 二技能强化计时;
    /// <summary>
    /// Seconds a grab is held. While it is above zero, 神威抓取目标 may hold hidden targets, the basic
    /// attack becomes 强化普攻 and skill one becomes 组合技. Update releases the targets when the count
    /// passes zero. Follow-ups that release them themselves set it to 0 first.
    /// </summary>
    public float 神威抓取计时;
    /// <summary>
    /// Seconds left in the 虚化 form entered by the enhanced skill two. The countdown pauses while
    /// 是否时停 is true.
    /// </summary>
    public float 二技能虚化计时;
    /// <summary>
    /// Characters caught by this character's grab boxes. 抓取回调 fills it, and each release that moves
    /// the targets empties it.
    /// </summary>
    public List<Character> 神威抓取目标;
    /// <summary>
    /// Set once the scroll icon has been swapped, so Update calls the UI only on the first frame
    /// that 绑定秘卷 is "反".
    /// </summary>
    bool 专属秘卷图标替换;
    /// <summary>
    /// Event 2 of 宇智波反弹1段 and 2段 opens this window and their event 3 closes it. While it is true,
    /// 使用普攻 uses it up to escape into 反弹过渡.
    /// </summary>
    bool 反弹可位移;
    /// <summary>
    /// Set by 小奥义 event 2 and cleared only by 奥义 event 43. While true, 小奥义 cannot start again,
    /// cooldowns other than 强者 drop by 1 s, and 奥义 event 43 advances 神威空间 and spawns its large grab
    /// box.
    /// </summary>
    bool 是否进入神威空间;
    /// <summary>
    /// The enemy that the 宇智波反弹3段 teleport lands behind. It is reset to null at the start of each
    /// reflect.
    /// </summary>
    public Character 反弹追踪敌方;
    /// <summary>
    /// Shown while an enhancement timer runs. It is hidden when either timer expires or either
    /// enhancement is used up.
    /// </summary>
    public GameObject 红眼强化特效;
    /// <summary>
    /// The effect returned by 生成攻击特效 in 小奥义 event 4, kept so that 奥义 event 43 can move it to its
    /// next stage.
    /// </summary>
    public GameObject 神威空间;

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();
        // Sends the first three skill icons to the HUD. 切换上场 repeats this whenever the character
        // is switched in.
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
    }

    public override void 切换上场()
    {
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 技能图标[0], 技能图标[1], 技能图标[2]);
    }

    /// <summary>
    /// Update runs in this order: the scroll icon, the four timers, the 虚化 animation, and last the
    /// 小奥义 prompt, which reads the grab timer after this frame's countdown.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        // Puts icon slot 3 into the scroll slot for the 反 scroll. The flag keeps this from
        // repeating every frame.
        if (专属秘卷图标替换 == false && 绑定秘卷 == "反")
        {
            显示UI脚本.Instance.秘卷通灵图标更新(this, 角色控制方, 技能图标[3], null);
            专属秘卷图标替换 = true;
        }

        if (一技能强化计时 > 0)
        {
            一技能强化计时 = 一技能强化计时 - Time.deltaTime;
            // Energy shows the remaining enhancement as a share of 3 s. At 3.5 s it reads about
            // 116.7 and at 1.5 s it reads 50, so the bar starts above 100 for the first half
            // second.
            当前能量 = 一技能强化计时 / 3f * 100f;
            if (一技能强化计时 <= 0)
            {
                // The timer is clamped to 0 because other checks test > 0 and <= 0. Turning the
                // effect off here also hides it if the other enhancement is still running.
                一技能强化计时 = 0;
                红眼强化特效.SetActive(false);
            }
            显示UI脚本.Instance.状态UI更新();
        }

        if (二技能强化计时 > 0)
        {
            二技能强化计时 = 二技能强化计时 - Time.deltaTime;
            // This block runs after the skill one block. When both enhancements count down in the
            // same frame, the value it writes to 当前能量 is the one that stays.
            当前能量 = 二技能强化计时 / 3f * 100f;
            if (二技能强化计时 <= 0)
            {
                二技能强化计时 = 0;
                红眼强化特效.SetActive(false);
            }
            显示UI脚本.Instance.状态UI更新();
        }

        if (神威抓取计时 > 0)
        {
            神威抓取计时 = 神威抓取计时 - Time.deltaTime;
            // The yellow bar is the hold time divided by 1.6 s, the value a skill two grab sets. A
            // hold of 1.6 gives 1 and 0.8 gives 0.5. Longer holds, such as the 5 s that 小奥义 sets,
            // give values above 1.
            一技能黄条值 = (神威抓取计时 / 1.6f);
            // When the hold runs out, the effect and every living target appear 0.5 units ahead.
            // 角色位置 is set 4 above this character's, and 击飞 launches them. Dead targets are left as
            // they are, but the list is cleared in every case.
            if (神威抓取计时 <= 0)
            {
                神威抓取计时 = 0;
                播放音效(18);
                生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(底座位置.position.x + 0.5f * 攻击方向.x, 底座位置.position.y + 4f), new Vector2(1f, 1f), (int)攻击方向.x, "时空间特效放大", "不跟随", this);
                for (int i = 0; i < 神威抓取目标.Count; i++)
                {
                    if (神威抓取目标[i].受击状态 != "死亡")
                    {
                        // Undoes the alpha of 0 that 抓取回调 set, so the target is visible again.
                        神威抓取目标[i].底座贴图.color = new Color(1f, 1f, 1f);
                        神威抓取目标[i].底座位置.position = new Vector3(底座位置.position.x + 0.5f * 攻击方向.x, 底座位置.position.y, 0);
                        神威抓取目标[i].角色位置.position = new Vector3(底座位置.position.x + 0.5f * 攻击方向.x, 角色位置.position.y + 4f, 0);
                        神威抓取目标[i].击飞(2, 8f, "空中受击1");
                    }
                }
                神威抓取目标.Clear();
            }
        }
        else
        {
            一技能黄条值 = 0f;
        }

        // The countdown stops during time stop. The else branch clears the bar only once the timer
        // is at or below zero, so during time stop the bar keeps its last value.
        if (二技能虚化计时 > 0 && 是否时停 == false)
        {
            二技能虚化计时 = 二技能虚化计时 - Time.deltaTime;
            // The 1.6 s set by 使用二技能, divided by 1.5, makes the bar start a little above 1, at
            // about 1.07.
            二技能黄条值 = (二技能虚化计时 / 1.5f);
            if (二技能虚化计时 <= 0)
            {
                二技能虚化计时 = 0;
                // Setting the form back to "暂无" makes the normal branches of 使用普攻 available again.
                特殊形态 = "暂无";
                定时无敌(0.02f);
            }
        }
        else if (二技能虚化计时 <= 0)
        {
            二技能黄条值 = 0f;
        }

        // While idle in 虚化, the loop clip follows input every frame: any nonzero 输入方向 plays the
        // move clip, otherwise the idle clip plays.
        if (攻击状态 == "无" && 受击状态 == "无" && 特殊形态 == "虚化")
        {
            if (输入方向.x != 0 || 输入方向.y != 0)
            {
                角色动画.Play("移动（虚化）");
            }
            else
            {
                角色动画.Play("待机（虚化）");
            }
        }

        // The 小奥义 prompt shows only while a grab is held, 小奥义 has not been used, and at least 2
        // ultimate points remain. The UI calls run only when 子技能一可接 changes, not every frame.
        if (是否进入神威空间 == false && 神威抓取计时 > 0 && 当前奥义点数 >= 2)
        {
            if (子技能一可接 == false)
            {
                子技能一可接 = true;
                显示UI脚本.Instance.子技能一启用(this, 角色控制方, 技能图标[4]);
            }
        }
        else
        {
            if (子技能一可接 == true)
            {
                子技能一可接 = false;
                显示UI脚本.Instance.子技能关闭(this, 角色控制方, 1);
            }
        }

    }


    /// <summary>
    /// Runs after base.霸体更新 and can raise or lower 霸体等级 for this character's moves.
    /// </summary>
    protected override void 霸体更新()
    {
        base.霸体更新();
        // Reads the first clip on animator layer 0, so that layer must be playing a clip when this
        // runs.
        string 霸体clip = 角色动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        if (霸体等级 < 3)
        {
            // Both ultimates and all three reflect stages raise the level to 3 if it is lower.
            if (攻击状态 == "奥义" || 攻击状态 == "宇智波反弹1段" || 攻击状态 == "宇智波反弹2段" || 攻击状态 == "宇智波反弹3段" || 攻击状态 == "小奥义")
            {
                霸体等级 = 3;
            }
        }
        // Unless 是否霸体 is set, skill clips, 组合技 and 反弹过渡 set the level to 1, which can also lower a
        // level of 3. Normal attack clips then drop any level of 1 or more to 0. The two clip
        // lists share no name, so a single call applies at most one of these two steps.
        if (霸体等级 != 1)
        {
            if (是否霸体 == false)
            {
                if (霸体clip == "一技能1段" || 霸体clip == "二技能1段" || 霸体clip == "二技能强化" || 霸体clip == "一技能强化" || 霸体clip == "组合技" || 霸体clip == "反弹过渡")
                {
                    霸体等级 = 1;
                }
            }
        }
        if (霸体等级 >= 1)
        {
            if (是否霸体 == false)
            {
                if (霸体clip == "普攻1段" || 霸体clip == "普攻2段" || 霸体clip == "普攻3段" || 霸体clip == "普攻4段" || 霸体clip == "普攻5段" || 霸体clip == "强化普攻")
                {
                    霸体等级 = 0;
                }
            }
        }
    }

    /// <summary>
    /// Animation events call this with the clip name in 当前动画名 and an event id in 触发帧. Each branch
    /// matches an id by value, so the order of the branches says nothing about the order in which
    /// events fire.
    /// </summary>
    public override void A动画事件(int 触发帧)
    {

        // 出场动画
        if (当前动画名 == "出场")
        {
            if (触发帧 == 1)
            {

                播放音效(31);
            }
        }

        // 普攻1段
        else if (当前动画名 == "普攻1段")
        {
            if (触发帧 == 1)
            {

                水平冲刺(0.5f, 15f, 15f);
                播放音效(0, 1);

            }
            else if (触发帧 == 2)
            {

                // Every offset in this method is multiplied by 攻击方向.x, so a character facing left
                // gets a mirrored offset. Multiplying by 0f keeps the point under the character
                // whichever way it faces.
                生成攻击框(new Vector2(底座位置.position.x + 1f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(7.5f, 1.5f), "普攻1段", this, new float[] { 0, 5.2f }, 0.15f, 140, 0, "普攻", "击飞", 5.5f, "空中受击1", "僵直", 0.5f, "地面受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 7f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 4, "斩击", 3, "暂无", "暂无");

            }
        }

        // 普攻2段
        else if (当前动画名 == "普攻2段")
        {
            if (触发帧 == 1)
            {

                水平冲刺(1f, 20f, 20f);
                播放音效(2, 3);

            }
            else if (触发帧 == 2)
            {

                生成攻击框(new Vector2(底座位置.position.x + 1.6f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(8.6f, 1.5f), "普攻2段", this, new float[] { 0, 5f }, 0.15f, 90, 0, "普攻", "击飞", 3.5f, "空中受击1", "僵直", 0.6f, "地面受击2", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 24f, 6f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "暂无");

            }
            else if (触发帧 == 3)
            {

                水平冲刺(3f, 35f, 20f);

            }
            else if (触发帧 == 4)
            {

                生成攻击框(new Vector2(底座位置.position.x + 0.5f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(12f, 1.5f), "普攻2段", this, new float[] { 0, 5f }, 0.15f, 150, 0, "普攻", "击飞", 7.7f, "空中受击1", "僵直", 0.68f, "地面受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 23f, 7f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 6, "斩击", 3, "暂无", "暂无");

            }
            else if (触发帧 == 5)
            {

                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "普攻冲刺烟", "不跟随", this);
            }


        }

        // 普攻3段
        else if (当前动画名 == "普攻3段")
        {
            if (触发帧 == 1)
            {

                水平冲刺(2f, 20f, 15f);
                播放音效(4, 5);

            }
            else if (触发帧 == 2)
            {

                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "3a碎石", "不跟随", this);
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x + 0.5f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "二技能冲刺烟2", "不跟随", this);

                生成攻击框(new Vector2(底座位置.position.x + 2.3f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(13f, 1.5f), "普攻3段", this, new float[] { 0, 6f }, 0.2f, 180, 0, "普攻", "击飞", 13f, "空中受击1", "僵直", 1.15f, "地面受击2", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 24f, 8f, "暂无", 0f, 0f, 0f, 0.15f, 0.05f, "两次", 2, 3, "打击", 4, "暂无", "暂无");

            }
        }

        // 普攻4段
        else if (当前动画名 == "普攻4段")
        {
            if (触发帧 == 1)
            {

                // Hides the character for 0.5 s while event 2 teleports it 9.5 units and flips it.
                定时消失(0.5f);
                播放音效(6, 7);
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 角色位置.position.y + 2.5f), new Vector2(1f, 1f), (int)攻击方向.x, "普攻神威", "不跟随", this);

            }
            else if (触发帧 == 2)
            {
                水平瞬移(9.5f);
                滞空(5f);
                自身翻转();
            }
            else if (触发帧 == 21)
            {
                // Near either map edge, within 2 units of 地图x轴边缘[0] or [1], a second 5-unit
                // teleport and flip run. For example, an edge at 30 with the base at 28.5 gives a
                // gap of 1.5, so the extra move happens.
                if (Mathf.Abs(底座位置.position.x - 战斗通用事件.Instance.地图x轴边缘[0]) <= 2 || Mathf.Abs(底座位置.position.x - 战斗通用事件.Instance.地图x轴边缘[1]) <= 2)
                {
                    水平瞬移(5f);
                    自身翻转();
                }
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 角色位置.position.y + 3f), new Vector2(1f, 1f), (int)攻击方向.x, "普攻神威", "不跟随", this);
            }
            else if (触发帧 == 3)
            {

                // After the 普攻手里剑 effect, 起跳 and 水平冲刺 run with a negative speed. Event 4 calls 起跳
                // with a negative value, and event 5 lands the character.
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "普攻手里剑", this, this.角色归属, "暂无",0);
                起跳(1f, 15f, 10f);
                水平冲刺(1.5f, -13f, 15f);
            }
            else if (触发帧 == 4)
            {
                起跳(7f, -25f, 10f);
            }
            else if (触发帧 == 5)
            {
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "落地烟", "不跟随", this);
                落地();

            }
        }

        // 强化普攻
        else if (当前动画名 == "强化普攻")
        {
            if (触发帧 == 1)
            {
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "一技能风场", "不跟随", this);
                起跳(4f, 20f, 10f);
                播放音效(14, 15);

            }
            else if (触发帧 == 2)
            {
                生成攻击特效(技能预制体[0], new Vector2(底座位置.position.x + 3f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "普攻起爆符", this, this.角色归属, "暂无",0);
            }
            else if (触发帧 == 21)
            {
                // The timer is set to zero first so that Update's expiry branch, with its own
                // effect, sound and launch, does not also run. Living targets are then placed 3
                // units ahead and 4.2 up, frozen by 卡肉 and launched.
                神威抓取计时 = 0f;
                for (int i = 0; i < 神威抓取目标.Count; i++)
                {
                    if (神威抓取目标[i].受击状态 != "死亡")
                    {
                        神威抓取目标[i].卡肉(0.2f);
                        神威抓取目标[i].底座贴图.color = new Color(1f, 1f, 1f);
                        神威抓取目标[i].底座位置.position = new Vector3(底座位置.position.x + 3f * 攻击方向.x, 底座位置.position.y, 0);
                        神威抓取目标[i].角色位置.position = new Vector3(底座位置.position.x + 3f * 攻击方向.x, 底座位置.position.y + 4.2f, 0);
                        神威抓取目标[i].击飞(2, 2f, "空中受击1");
                    }
                }
                神威抓取目标.Clear();
            }
            else if (触发帧 == 3)
            {
                起跳(5f, -15f, 10f);
            }
            else if (触发帧 == 4)
            {
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "落地烟", "不跟随", this);
                落地();
            }

        }

        // 神威追击
        else if (当前动画名 == "普攻5段")
        {
            // This hit is reached from 普攻4段. It hides the character, teleports it 13 units, lands
            // it and flips it, then 角色翻转 runs at event 3 before the dash strike at event 4.
            if (触发帧 == 1)
            {

                定时消失(0.5f);
                播放音效(18);
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 角色位置.position.y + 2.5f), new Vector2(1f, 1f), (int)攻击方向.x, "普攻神威", "不跟随", this);
            }
            else if (触发帧 == 2)
            {
                水平瞬移(13f);
                落地();
                自身翻转();
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "普攻冲刺烟", "不跟随", this);
            }
            else if (触发帧 == 21)
            {


                // Same edge test as in 普攻4段, but the correction here is 7.5 units.
                if (Mathf.Abs(底座位置.position.x - 战斗通用事件.Instance.地图x轴边缘[0]) <= 2 || Mathf.Abs(底座位置.position.x - 战斗通用事件.Instance.地图x轴边缘[1]) <= 2)
                {
                    水平瞬移(7.5f);
                    自身翻转();
                }
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 角色位置.position.y + 2.5f), new Vector2(1f, 1f), (int)攻击方向.x, "普攻神威", "不跟随", this);
            }
            else if (触发帧 == 3)
            {
                角色翻转();
                水平冲刺(0.5f, 15f, 15f);
                播放音效(8, 9);

            }
            else if (触发帧 == 4)
            {
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1.6f, 0.8f), (int)攻击方向.x, "二技能冲刺烟1", "不跟随", this);
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(底座位置.position.x + 6.2f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(18f, 2f), "普攻5段", this, new float[] { 0, 8f }, 0.2f, 280, 0, "普攻", "击飞", 15.8f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 10f, 8f, "暂无", 0f, 0f, 0f, 0.16f, 0f, "暂无", 2, 1, "斩击", 2, "闪红", "暂无");

            }
        }

        // 一技能1段
        else if (当前动画名 == "一技能1段")
        {
            if (触发帧 == 1)
            {
                播放音效(10, 11);
                // Using skill one empowers skill two: its timer gets 3.5 s and the red-eye effect
                // turns on. 二技能1段 does the same for skill one.
                二技能强化计时 = 3.5f;
                红眼强化特效.SetActive(true);

            }
            else if (触发帧 == 2)
            {

                生成攻击框(new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), "不跟随底座", new Vector2(6f, 2f), "一技能", this, new float[] { 0, 7f }, 0.15f, 100, 1, "一技能", "击飞", 3f, "空中受击1", "僵直", 0.6f, "地面受击2", "击飞", 4f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 20f, 4f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 1, 0, "暂无", 5, "暂无", "暂无");
                生成攻击特效(技能预制体[1], new Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "一技能火", this, this.角色归属, "暂无",0);
                水平冲刺(1.5f, -20f, 12f);

            }
        }

        // 一技能强化
        else if (当前动画名 == "一技能强化")
        {
            if (触发帧 == 1)
            {
                播放音效(12, 13);
            }
            else if (触发帧 == 2)
            {

                生成攻击框(new Vector2(底座位置.position.x + 1f * 攻击方向.x, 底座位置.position.y), "不跟随底座", new Vector2(6f, 2f), "一技能", this, new float[] { 0, 7f }, 0.15f, 100, 1, "一技能", "击飞", 3f, "空中受击1", "僵直", 0.6f, "地面受击2", "击飞", 4f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 4f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 1, 0,  "暂无", 5, "暂无", "暂无");
                生成攻击特效(技能预制体[1], new Vector2(底座位置.position.x + 2.5f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "一技能强化火", this, this.角色归属, "暂无",0);
                水平冲刺(2f, -20f, 12f);

            }
        }

        // 二技能1段
        else if (当前动画名 == "二技能1段")
        {
            if (触发帧 == 1)
            {

                一技能强化计时 = 3.5f;
                红眼强化特效.SetActive(true);
                播放音效(16, 17);

            }
            else if (触发帧 == 2)
            {

                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "二技能冲刺烟1", "不跟随", this);
                水平冲刺(13.5f, 70f, 60f);
                // The grab boxes at events 2 and 3 both report hits as "二技能抓取命中检测", which 抓取回调
                // turns into a 1.6 s hold.
                生成抓取框(new Vector2(底座位置.position.x + 1f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(8f, 2.5f), "二技能", this, new float[] { 0, 6f }, 0.15f, 650, 2, "二技能", false, "白面具抓取", "固定抓取", 20f, "抓取受击1", 3.5f, "白面具抓取", 攻击方向.x * -1f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 2, "打击", 1, "暂无", "暂无", "二技能抓取命中检测");

            }
            else if (触发帧 == 3)
            {
                生成抓取框(new Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(9f, 3f), "二技能", this, new float[] { 0, 7f }, 0.15f, 650, 2, "二技能", false, "白面具抓取", "固定抓取", 20f, "抓取受击1", 3.5f, "白面具抓取", 攻击方向.x * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 2, "打击", 1, "暂无", "暂无", "二技能抓取命中检测");
            }
            else if (触发帧 == 4)
            {
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "二技能冲刺烟2", "不跟随", this);
            }


        }

        // 二技能强化
        else if (当前动画名 == "二技能强化")
        {
            if (触发帧 == 1)
            {
                播放音效(19, 20);

            }
            else if (触发帧 == 2)
            {
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "二技能冲刺烟1", "不跟随", this);
                水平冲刺(13.5f, 70f, 60f);
                // Same grabs as 二技能1段, with the box widths swapped. 使用普攻 enters this version from
                // 虚化.
                生成抓取框(new Vector2(底座位置.position.x + 1f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(9f, 2.5f), "二技能", this, new float[] { 0, 6f }, 0.15f, 650, 2, "二技能", false, "白面具抓取", "固定抓取", 20f, "抓取受击1", 3.5f, "白面具抓取", 攻击方向.x * -1f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 2, "打击", 1, "暂无", "暂无", "二技能抓取命中检测");

            }
            else if (触发帧 == 3)
            {
                生成抓取框(new Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(8f, 3f), "二技能", this, new float[] { 0, 7f }, 0.15f, 650, 2, "二技能", false, "白面具抓取", "固定抓取", 20f, "抓取受击1", 3.5f, "白面具抓取", 攻击方向.x * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 2, "打击", 1, "暂无", "暂无", "二技能抓取命中检测");
            }
            else if (触发帧 == 4)
            {
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "二技能冲刺烟2", "不跟随", this);
            }


        }

        // 组合技
        else if (当前动画名 == "组合技")
        {
            if (触发帧 == 1)
            {
                播放音效(30);
                // Sets the hold to 0.5 s again. If event 2 comes later than that, Update's expiry
                // releases the targets first, and the list is empty by the time event 2 runs.
                神威抓取计时 = 0.5f;

            }
            else if (触发帧 == 2)
            {
                // Releases the hold here instead. The timer is zeroed so Update skips its expiry,
                // then living targets are placed 8 units ahead and 2 up and passed to 抓取 facing
                // 攻击方向.x.
                神威抓取计时 = 0f;
                生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(底座位置.position.x + 8f * 攻击方向.x, 底座位置.position.y + 2f), new Vector2(1f, 1f), (int)攻击方向.x, "时空间特效放大", "不跟随", this);
                for (int i = 0; i < 神威抓取目标.Count; i++)
                {
                    if (神威抓取目标[i].受击状态 != "死亡")
                    {
                        神威抓取目标[i].底座贴图.color = new Color(1f, 1f, 1f);
                        神威抓取目标[i].底座位置.position = new Vector3(底座位置.position.x + 8f * 攻击方向.x, 底座位置.position.y, 0);
                        神威抓取目标[i].角色位置.position = new Vector3(底座位置.position.x + 8f * 攻击方向.x, 底座位置.position.y + 2f, 0);
                        神威抓取目标[i].抓取(2f, "空中受击1", 1f, "白面具抓取", (int)攻击方向.x);
                    }
                }
                神威抓取目标.Clear();
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击特效(技能预制体[1], new Vector2(底座位置.position.x + 8f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "组合技风", this, this.角色归属, "暂无",0);
            }
            else if (触发帧 == 4)
            {

                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "一技能风场", "不跟随", this);
                战斗通用事件.Instance.屏幕抖动("", 2);
                // The filter is created at the camera's position and set to follow the camera, not
                // the character.
                生成纯特效(技能预制体[2], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "组合技滤镜", "跟随相机", this);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.5f);
            }
            else if (触发帧 == 5)
            {
                生成攻击特效(技能预制体[1], new Vector2(底座位置.position.x + 8f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "组合技火", this, this.角色归属, "暂无",0);
            }
        }

        // 奥义
        else if (当前动画名 == "奥义")
        {
            if (触发帧 == 1)
            {
                时停(3.5f, 0.3f);
                定时消失(8f);
                战斗通用事件.Instance.镜头特写(new Vector2(角色位置.position.x + 0f * 攻击方向.x, 角色位置.position.y + 4f), 60, 2f, 0.7f, 60);
                播放音效(29);
                生成纯特效(技能预制体[2], new Vector2(角色位置.position.x, 角色位置.position.y + 10f), new Vector2(1f, 1f), (int)攻击方向.x, "奥义背景", "不跟随", this);
            }
            else if (触发帧 == 11)
            {
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "落地烟", "不跟随", this);
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "一技能风场", "不跟随", this);

                战斗通用事件.Instance.屏幕抖动("", 2);

                生成纯特效(Resources.Load<GameObject>("通灵印"), new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), new Vector2(1.2f, 1.2f), (int)攻击方向.x, "通灵印", "不跟随", this);

            }
            else if (触发帧 == 12)
            {
                生成攻击特效(技能预制体[1], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "奥义特效", this, this.角色归属, "暂无",0);
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(角色位置.position.x + 3f * 攻击方向.x, 角色位置.position.y + 15f), 25, 2f, 0.6f, 10);

            }
            else if (触发帧 == 21)
            {
                生成纯特效(技能预制体[2], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "奥义滤镜2", "跟随相机", this);

            }
            else if (触发帧 == 22)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);

            }
            else if (触发帧 == 23)
            {
                生成纯特效(通用特效预制体[0], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(0.7f, 0.7f), (int)攻击方向.x, "聚焦线条", "跟随相机", this, 1.2f);
            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(角色位置.position.x + 0f * 攻击方向.x, 角色位置.position.y + 7f), 60, 3.6f, 1.2f, 30);
            }
            else if (触发帧 == 41)
            {
                生成纯特效(技能预制体[2], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "奥义滤镜2", "跟随相机", this);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 42)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(角色位置.position.x + 3f * 攻击方向.x, 角色位置.position.y + 14f), 60, 2.5f, 1f, 60);
                生成纯特效(技能预制体[2], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "奥义滤镜1", "跟随相机", this);

            }
            else if (触发帧 == 43)
            {

                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y + 4f), new Vector2(1f, 1f), (int)攻击方向.x, "奥义神威", "不跟随", this);
                // This runs only after a 小奥义 has set 是否进入神威空间. 神威空间 must then hold the effect from
                // 小奥义 event 4, with an 攻击特效脚本 child. The large grab reports "奥义抓取命中检测" for a 2 s
                // hold, and clearing the flag allows another 小奥义.
                if (是否进入神威空间 == true)
                {
                    神威空间.GetComponentInChildren<攻击特效脚本>().特效转阶段("", 0);
                    生成抓取框(new Vector2(底座位置.position.x + 2f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(28f, 4f), "奥义", this, new float[] { 0, 13f }, 0.15f, 100, 2, "奥义", false, "白面具抓取", "固定抓取", 20f, "抓取受击1", 3.5f, "白面具抓取", 攻击方向.x * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "暂无", "奥义抓取命中检测");
                    是否进入神威空间 = false;
                }
                
                

            }
            else if (触发帧 == 6)
            {
                战斗通用事件.Instance.镜头恢复();

            }
        }

        // 小奥义
        else if (当前动画名 == "小奥义")
        {
            if (触发帧 == 1)
            {
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "落地烟", "不跟随", this);
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "一技能风场", "不跟随", this);
                时停(0.3f);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(角色位置.position.x + 0f * 攻击方向.x, 角色位置.position.y + 4f), 60, 5f, 0.55f, 3);
                播放音效(33);
                播放音效(34, 35);

            }
            else if (触发帧 == 2)
            {
                播放音效(38);
                // From here on the flag shortens cooldowns and blocks another 小奥义. Living held
                // targets are lifted 20 above the base and grabbed again. The hold becomes 5 s
                // only if at least one target is alive; otherwise it keeps the 3 s set by 使用子技能一,
                // minus the time already passed.
                是否进入神威空间 = true;
                Camera.main.GetComponent<RadialBlur>().波动(4f, 50);
                战斗通用事件.Instance.屏幕抖动("", 2);
                for (int i = 0; i < 神威抓取目标.Count; i++)
                {
                    if (神威抓取目标[i].受击状态 != "死亡")
                    {
                        神威抓取目标[i].底座贴图.color = new Color(1f, 1f, 1f);
                        神威抓取目标[i].底座位置.position = new Vector3(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y, 0);
                        神威抓取目标[i].角色位置.position = new Vector3(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 20f, 0);
                        神威抓取目标[i].抓取(20f, "空中受击1", 5f, "白面具抓取", (int)攻击方向.x);
                        神威抓取计时 = 5f;
                    }
                }
                显示UI脚本.Instance.字幕显示("时空间灭相！！", 2f);

            }
            else if (触发帧 == 3)
            {
                // A further grab for anyone else nearby. "小奥义抓取命中检测" adds these targets to the
                // list without changing the hold timer.
                生成抓取框(new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y), "跟随底座", new Vector2(12f, 3f), "奥义", this, new float[] { 0, 10f }, 0.15f, 300, 2, "奥义", false, "白面具抓取", "固定抓取", 20f, "抓取受击1", 3.5f, "白面具抓取", 攻击方向.x * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 2, "打击", 1, "暂无", "暂无", "小奥义抓取命中检测");
            }
            else if (触发帧 == 4)
            {
                // Spawned at the world origin (0, 0), not at the character, and stored for 奥义
                // event 43.
                神威空间 = 生成攻击特效(技能预制体[1], new Vector2(0f, 0f), new Vector2(1f, 1f), (int)攻击方向.x, "小奥义神威空间", this, this.角色归属, "暂无",0);
                定时消失(2.3f);

            }
            else if (触发帧 == 5)
            {
                播放音效(36, 37);
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
                // Ends the hold so that Update does not release the targets again, then drops
                // every living target 9 units ahead, just 0.1 above the base.
                神威抓取计时 = 0f;
                for (int i = 0; i < 神威抓取目标.Count; i++)
                {
                    if (神威抓取目标[i].受击状态 != "死亡")
                    {
                        神威抓取目标[i].底座贴图.color = new Color(1f, 1f, 1f);
                        神威抓取目标[i].底座位置.position = new Vector3(底座位置.position.x + 9f * 攻击方向.x, 底座位置.position.y, 0);
                        神威抓取目标[i].角色位置.position = new Vector3(底座位置.position.x + 9f * 攻击方向.x, 底座位置.position.y + 0.1f, 0);
                        神威抓取目标[i].抓取(0.5f, "空中受击1", 3.5f, "白面具抓取", (int)攻击方向.x);
                    }
                }
                神威抓取目标.Clear();

                生成攻击特效(技能预制体[1], new Vector2(底座位置.position.x + 9f * 攻击方向.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "小奥义黑棒", this, this.角色归属, "暂无",0);

            }
            else if (触发帧 == 6)
            {
                战斗通用事件.Instance.镜头恢复();

            }
        }

        // 宇智波反弹1段
        else if (当前动画名 == "宇智波反弹1段")
        {
            if (触发帧 == 1)
            {
                播放音效(25, 26);
                // Clears the last tracked enemy so that 3段 event 2 finds a new one.
                反弹追踪敌方 = null;
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "落地烟", "不跟随", this);
            }
            else if (触发帧 == 2)
            {
                反弹可位移 = true;

            }
            else if (触发帧 == 3)
            {
                反弹可位移 = false;
                // Event 3 closes the escape window and removes the shield.
                护盾解除();
            }
        }

        // 宇智波反弹2段
        else if (当前动画名 == "宇智波反弹2段")
        {
            if (触发帧 == 1)
            {
                播放音效(27);
            }
            else if (触发帧 == 2)
            {

                反弹可位移 = true;

            }
            else if (触发帧 == 3)
            {
                反弹可位移 = false;
                攻击转阶段("宇智波反弹3段", "宇智波反弹3段");
            }
        }

        // 宇智波反弹3段
        else if (当前动画名 == "宇智波反弹3段")
        {
            if (触发帧 == 1)
            {

                生成纯特效(技能预制体[2], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "反弹滤镜", "跟随相机", this);
                生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 2f), new Vector2(1f, 1f), (int)攻击方向.x, "时空间特效缩小", "不跟随", this);
            }
            else if (触发帧 == 2)
            {

                // Teleports behind the nearest enemy. It copies the enemy's facing only when that
                // is exactly 1 or −1, then stands 3 units back along that facing. An enemy at x 10
                // facing +1 puts this character at x 7, facing right. With no enemy, the character
                // stays in place and the effect appears where it is.
                反弹追踪敌方 = 追踪最近敌方();
                 
                if (反弹追踪敌方 != null)
                {
                    if (反弹追踪敌方.攻击方向.x == 1f)
                {
                    攻击方向.x = 1f;
                    角色位置.rotation = Quaternion.Euler(0f, 0f, 0f);
                }
                else if (反弹追踪敌方.攻击方向.x == -1f)
                {
                    攻击方向.x = -1f;
                    角色位置.rotation = Quaternion.Euler(0f, 180f, 0f);
                }
                    底座位置.position = new Vector3(反弹追踪敌方.底座位置.position.x - 3f * 攻击方向.x, 反弹追踪敌方.底座位置.position.y, 0);
                }
                生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 2f), new Vector2(1f, 1f), (int)攻击方向.x, "时空间特效放大", "不跟随", this);
            }
            else if (触发帧 == 3)
            {
                生成纯特效(技能预制体[2], new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "一技能风场", "不跟随", this);
                播放音效(28);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.5f);
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(底座位置.position.x + 5f * 攻击方向.x, 底座位置.position.y), "不跟随底座", new Vector2(14f, 2.5f), "秘卷", this, new float[] { 0, 8f }, 0.25f, 500, 1, "秘卷", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 8f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "暂无", 1, 0, "打击", 4, "暂无", "暂无");

            }
            else if (触发帧 == 4)
            {
                护盾解除();
            }
        }

        // 反弹过渡
        else if (当前动画名 == "反弹过渡")
        {
            if (触发帧 == 1)
            {

                播放音效(18);

                // The escape from the reflect window: 四面瞬移 runs with (0, 11, 2) and then the
                // shield is removed.
                四面瞬移(0f, 11f, 2f);
                护盾解除();
            }
            else if (触发帧 == 2)
            {
                生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 2f), new Vector2(1f, 1f), (int)攻击方向.x, "时空间特效放大", "不跟随", this);
            }
        }

    }



    /// <summary>
    /// The checks run in this order, and only the first match runs: a fresh combo when idle with no
    /// hold in the normal form; the reflect escape; 强化普攻 when a hold is active; leaving 虚化 into
    /// 二技能强化; then each combo step when 普攻可接 is set.
    /// </summary>
    public override void 使用普攻()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" && 神威抓取计时 <= 0 && 特殊形态 == "暂无")
            {
                普攻可接 = false;
                攻击转阶段("普攻1段", "普攻1段");
            }
            else if (攻击状态 == "宇智波反弹1段" || 攻击状态 == "宇智波反弹2段")
            {
                if (反弹可位移)
                {
                    // The window is used up at once, so a second press cannot start 反弹过渡 again.
                    反弹可位移 = false;
                    定时消失(0.25f);
                    生成纯特效(Resources.Load<GameObject>("时空间特效"), new Vector2(底座位置.position.x + 0f * 攻击方向.x, 底座位置.position.y + 2f), new Vector2(1f, 1f), (int)攻击方向.x, "时空间特效缩小", "不跟随", this);
                    攻击转阶段("反弹过渡", "反弹过渡");
                }

            }
            else if (攻击状态 == "无" && 神威抓取计时 > 0 && 特殊形态 == "暂无")
            {
                // Resets the hold to 1.2 s, so the targets stay held until 强化普攻 event 21 releases
                // them, as long as that event comes within 1.2 s.
                神威抓取计时 = 1.2f;
                普攻可接 = false;
                攻击转阶段("强化普攻", "强化普攻");

            }
            else if (攻击状态 == "无" && 特殊形态 == "虚化")
            {
                // Leaving 虚化 early also zeroes its timer, so Update's expiry does not reset the
                // form later during 二技能强化.
                特殊形态 = "暂无";
                定时无敌(0.02f);
                攻击转阶段("二技能强化", "二技能强化");
                二技能虚化计时 = 0;
            }
            else if (攻击状态 == "普攻1段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻2段", "普攻2段");
            }
            else if (攻击状态 == "普攻2段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻3段", "普攻3段");
            }
            else if (攻击状态 == "普攻3段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻4段", "普攻4段");
            }
            else if (攻击状态 == "普攻4段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻5段", "普攻5段");
                起跳(0.1f, 20f, 10f);
            }
        }
    }

    /// <summary>
    /// At most one of the three blocks runs per call. The first needs both the enhancement and hold
    /// timers at or below zero, the second needs enhancement above zero with no hold, and the third
    /// needs a hold. No block changes a value that a later block tests against it.
    /// </summary>
    public override void 使用一技能()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能冷却计时 <= 0 && 一技能强化计时 <= 0 && 神威抓取计时 <= 0)
                {
                    // Cooldowns are 5 s for 强者, otherwise 9 s inside 神威空间 or 10 s. The enhanced
                    // and combo versions use 6, 11 and 12 s.
                    if (强化形态 == "强者")
                    {
                        技能冷却("一技能", 5f);
                    }
                    else if (是否进入神威空间 == true)
                    {
                        技能冷却("一技能", 9f);
                    }
                    else
                    {
                        技能冷却("一技能", 10f);
                    }
                    攻击转阶段("一技能1段", "一技能1段");
                }
            }
        }
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能冷却计时 <= 0 && 一技能强化计时 > 0 && 神威抓取计时 <= 0)
                {
                    if (强化形态 == "强者")
                    {
                        技能冷却("一技能", 6f);
                    }
                    else if (是否进入神威空间 == true)
                    {
                        技能冷却("一技能", 11f);
                    }
                    else
                    {
                        技能冷却("一技能", 12f);
                    }
                    // Using up the enhancement clears its timer, the red-eye effect and 当前能量 at
                    // once, instead of waiting for Update.
                    攻击转阶段("一技能强化", "一技能强化");
                    一技能强化计时 = 0;
                    红眼强化特效.SetActive(false);
                    当前能量 = 0f;
                    显示UI脚本.Instance.状态UI更新();
                }
            }
        }
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能冷却计时 <= 0 && 神威抓取计时 > 0)
                {
                    // 组合技 starts with a 0.5 s hold so that the targets are still held when its
                    // event 2 moves them.
                    神威抓取计时 = 0.5f;
                    if (强化形态 == "强者")
                    {
                        技能冷却("一技能", 6f);
                    }
                    else if (是否进入神威空间 == true)
                    {
                        技能冷却("一技能", 11f);
                    }
                    else
                    {
                        技能冷却("一技能", 12f);
                    }
                    攻击转阶段("组合技", "组合技");
                    一技能强化计时 = 0;
                    红眼强化特效.SetActive(false);
                    当前能量 = 0f;
                    显示UI脚本.Instance.状态UI更新();
                }
            }
        }
    }

    /// <summary>
    /// Same layout as skill one. The plain version starts 二技能1段 with 0.35 s of 定时无敌; the enhanced
    /// version enters the 虚化 form.
    /// </summary>
    public override void 使用二技能()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能冷却计时 <= 0 && 二技能强化计时 <= 0)
                {
                    if (强化形态 == "强者")
                    {
                        技能冷却("二技能", 5f);
                    }
                    else if (是否进入神威空间 == true)
                    {
                        技能冷却("二技能", 9f);
                    }
                    else
                    {
                        技能冷却("二技能", 10f);
                    }
                    定时无敌(0.35f);
                    攻击转阶段("二技能1段", "二技能1段");
                }
            }
        }
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能冷却计时 <= 0 && 二技能强化计时 > 0)
                {
                    if (强化形态 == "强者")
                    {
                        技能冷却("二技能", 6f);
                    }
                    else if (是否进入神威空间 == true)
                    {
                        技能冷却("二技能", 11f);
                    }
                    else
                    {
                        技能冷却("二技能", 12f);
                    }
                    // The attack state returns to "无" while the 虚化 loop plays. That lets Update
                    // pick the move or idle clip and lets 使用普攻 end the form. The 1.8 s of 定时无敌
                    // lasts 0.2 s longer than the 1.6 s form.
                    攻击转阶段("无", "移动（虚化）");
                    特殊形态 = "虚化";
                    二技能虚化计时 = 1.6f;
                    定时无敌(1.8f);
                    二技能强化计时 = 0;
                    红眼强化特效.SetActive(false);
                    当前能量 = 0f;
                    显示UI脚本.Instance.状态UI更新();
                    播放音效(21, 22, 23, 24);
                }
            }
        }
    }

    public override void 使用秘卷()
    {
        // Only the 反 scroll is handled here. Any other scroll goes to the base method.
        if (绑定秘卷 == "反")
        {
            if (受击状态 == "无")
            {
                if (攻击状态 == "无" || 秘卷通灵可接)
                {
                    if (秘卷冷却计时 <= 0 && 是否时停 == false)
                    {
                        攻击转阶段("宇智波反弹1段", "宇智波反弹1段");
                        霸体等级 = 3;
                        落地();

                        // Cooldown is 15 s for 强者 or 25 s otherwise. 受击事件 checks the 0.5 s 护盾 set
                        // below to trigger the counter, and then replaces this cooldown.
                        if (强化形态 == "强者")
                        {
                            技能冷却("秘卷", 15f);
                        }
                        else
                        {
                            技能冷却("秘卷", 25f);
                        }
                        护盾(0.5f);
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
        // Needs at least 4 points but sets the count directly, to 1 for 强者 and 0 otherwise, so 6
        // points also end at 0 or 1.
        if (当前奥义点数 >= 4)
        {
            if (受击状态 == "无")
            {
                if (攻击状态 == "无" || 奥义可接)
                {
                    if (是否时停 == false)
                    {
                        攻击转阶段("奥义", "奥义");
                        if (强化形态 == "强者")
                        {
                            当前奥义点数 = 1;
                        }
                        else
                        {
                            当前奥义点数 = 0;
                        }
                        落地();
                        霸体等级 = 3;
                    }
                }
            }
        }
    }

    public override void 使用子技能一()
    {
        // Unlike 奥义, this subtracts through 奥义点变动, 1 point for 强者 and 2 otherwise. It also starts
        // inside the 奥义可接 window.
        if (当前奥义点数 >= 2)
        {
            if (受击状态 == "无")
            {
                if (攻击状态 == "无" || 奥义可接)
                {

                        if (是否时停 == false && 是否进入神威空间 == false && 神威抓取计时 > 0 && 子技能一可接 == true)
                        {
                            // Raises the hold to 3 s so that the held targets last until 小奥义 event
                            // 2 grabs them again.
                            神威抓取计时 = 3f;
                            攻击转阶段("小奥义", "小奥义");
                            if (强化形态 == "强者")
                            {
                                奥义点变动(-1);
                            }
                            else
                            {
                                奥义点变动(-2);
                            }
                            落地();
                            霸体等级 = 3;
                        }
                    
                }
            }
        }
    }

    public override void 使用替身()
    {
        base.使用替身();
    }

    /// <summary>
    /// Grab boxes send hits here with a callback string. Each branch adds the target and makes its
    /// base sprite fully transparent. A skill two hit holds for 1.6 s and an 奥义 hit for 2 s, each
    /// with a subtitle; a 小奥义 hit leaves the timer alone. The list does not check for duplicates,
    /// so a target reported twice is stored twice.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "二技能抓取命中检测")
        {
            神威抓取目标.Add(命中目标);
            命中目标.底座贴图.color = new Color(1f, 1f, 1f, 0f);
            if (神威抓取目标 != null)
            {
                神威抓取计时 = 1.6f;
                显示UI脚本.Instance.字幕显示("结束了！", 1.5f);
            }
        }
        else if (回调效果 == "小奥义抓取命中检测")
        {
            神威抓取目标.Add(命中目标);
            命中目标.底座贴图.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (回调效果 == "奥义抓取命中检测")
        {
            神威抓取目标.Add(命中目标);
            命中目标.底座贴图.color = new Color(1f, 1f, 1f, 0f);
            if (神威抓取目标 != null)
            {
                神威抓取计时 = 2f;
                显示UI脚本.Instance.字幕显示("意外的顽强呢！", 2f);
            }
        }

    }

    /// <summary>
    /// Counter trigger: a hit during 宇智波反弹1段 with the shield up stops time, moves straight to 2段
    /// and replaces the 15 s or 25 s cooldown with 8 s or 18 s.
    /// </summary>
    public override void 受击事件()
    {
        if (攻击状态 == "宇智波反弹1段" && 是否护盾 == true)
        {
            
            时停(0.1f, 1.1f);
            攻击状态 = "宇智波反弹2段";
            生成纯特效(技能预制体[2], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), (int)攻击方向.x, "组合技滤镜", "跟随相机", this);
            攻击转阶段("宇智波反弹2段", "宇智波反弹2段");
            if (强化形态 == "强者")
            {
                秘卷冷却计时 = 8f;
            }
            else
            {
                秘卷冷却计时 = 18f;
            }


        }
    }

    /// <summary>
    /// AI choices. In 攻击 or 追击 it tries skill one within 16.5 horizontal and 2.5 vertical. It then
    /// tries skill two, within 12 when plain but within 5 when enhanced, and then a basic attack
    /// within 12 to leave 虚化. In 走位 it uses only the enhanced skill two, within 4. Several skills
    /// can be tried in one frame, and each skill method applies its own state checks.
    /// </summary>
    public override void 困难人机自定义(人机控制脚本 人机)
    {
        if (人机.人机状态 == "攻击" || 人机.人机状态 == "追击")
        {
            if (一技能冷却计时 <= 0 && 人机.水平距离判断() <= 16.5f && 人机.竖直距离判断() <= 2.5f)
            {
                使用一技能();
            }

            if (二技能冷却计时 <= 0 && 二技能强化计时 <= 0 && 人机.水平距离判断() <= 12 && 人机.竖直距离判断() <= 1.5f)
            {
                使用二技能();
            }
            else if (二技能冷却计时 <= 0 && 二技能强化计时 > 0 && 人机.水平距离判断() <= 5 && 人机.竖直距离判断() <= 1.5f)
            {
                使用二技能();
            }

            if (特殊形态 == "虚化" && 人机.水平距离判断() <= 12 && 人机.竖直距离判断() <= 1.5f)
            {
                使用普攻();
            }


        }
        else if (人机.人机状态 == "走位")
        {
            if (二技能冷却计时 <= 0 && 二技能强化计时 > 0 && 人机.水平距离判断() <= 4f && 人机.竖直距离判断() <= 1.5f)
            {
                使用二技能();
            }
        }
    }
}
