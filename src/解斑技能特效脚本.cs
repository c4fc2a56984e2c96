/*
 * Runs one character's skill effects from animation events. The Animator calls B动画事件 with a frame
 * key, and the branch is chosen by the name of the clip playing on layer 0. A branch spawns attack
 * or grab boxes, moves the effect, shakes or frames the camera, or jumps to another stage through
 * 特效转阶段. 一技能循环计数 caps how many times parts of the fire clips repeat. Three timers, opened by the
 * wood-dragon and fire-wind clips and counted down in Update, let OnTriggerEnter2D upgrade those
 * effects when they overlap a fire effect of the same character; a fire effect marks itself by
 * setting 特殊功能 to "解斑火". 命中回调 reacts to the "彩蛋检测" tag passed by one box of the ultimate.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Reuses the base effect's animation-event hook, hit callback and Update, and adds trigger-based
/// upgrades between effects of the same character.
/// </summary>
public class 解斑技能特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Counts the repeats already taken in the fire clips and the clone clip; reset at each
    /// section's start, so each loop gets its own cap.
    /// </summary>
    private int 一技能循环计数;
    /// <summary>
    /// Upgrade window for 解斑木龙: set to 1 second at frame 1, and zeroed once the upgrade happens, so
    /// each dragon switches to fire at most once.
    /// </summary>
    private float 木龙可强化计时;
    /// <summary>
    /// Upgrade window for 一技能火风, set to 0.4 seconds at frame 1; OnTriggerEnter2D only acts while it
    /// is above zero.
    /// </summary>
    private float 火遁可强化计时;
    /// <summary>
    /// Upgrade window for 解斑木龙2段, opened for 1.9 seconds by frame key 51 of that clip.
    /// </summary>
    private float 木龙2段可强化计时;
    /// <summary>
    /// Base Update runs first, then each open window shrinks by the frame time. A timer can stop
    /// slightly below zero, which still reads as closed because every check tests &gt; 0. At 60 fps
    /// the 0.4 second window lasts about 24 frames.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (木龙可强化计时 > 0)
        {
            木龙可强化计时 -= Time.deltaTime;
        }
        if (木龙2段可强化计时 > 0)
        {
            木龙2段可强化计时 -= Time.deltaTime;
        }
        if (火遁可强化计时 > 0)
        {
            火遁可强化计时 -= Time.deltaTime;
        }
    }
             
    /// <summary>
    /// 触发帧 is a key set on the clip's animation events, not a real frame index. Each clip uses its
    /// own keys, so the same number means different things in different branches.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        // Each branch reads the first clip on layer 0 again. A stage change made by an earlier
        // event therefore takes effect from the next event on.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能火")
        {

            if (触发帧 == 1)
            {
                // Starts the first repeat loop of this clip from zero.
                一技能循环计数 = 0;
                特效单次限位(0);
                // Marks this effect as fire for other effects' OnTriggerEnter2D, which checks 特殊功能
                // on the effect bound to an overlapping 攻击框. The mark lasts until frame 7 clears
                // it.
                特殊功能 = "解斑火";

                // The x offset is multiplied by 攻击方向, so the box lands on the side that the
                // direction's sign gives; here 2.5 units.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11f, 2f), "一技能", 绑定角色, this,
new float[2] { 0f, 6.5f }, 0.2f, 60, 1, "一技能", "浮空", 2f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 18f, 8,
"暂无", 1.5f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 1, "属性", 1, "暂无", "暂无");

            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 5.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(17f, 2.5f), "一技能", 绑定角色, this,
    new float[2] { 0f, 7f }, 0.2f, 60, 1, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 3f, 10,
    "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 1, "属性", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                // While the count is below 2, it is raised and stage 7 is requested. Trace: 0→1
                // jumps, 1→2 jumps, and the third pass reaches 2, skips the jump and lets the clip
                // run on.
                if (一技能循环计数 < 2)
                {
                    一技能循环计数++;
                    特效转阶段("", 7);
                }
            }
            if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 6.0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 3f), "一技能", 绑定角色, this,
new float[2] { 0f, 7f }, 0.2f, 150, 1, "一技能", "击飞", 12f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15f, 10,
"暂无", 0 * 攻击方向, 0.15f, 60f, 0.15f, 0, "单次", 1, 1, "属性", 1, "暂无", "暂无");

            }
            if (触发帧 == 5)
            {

                // Resetting here gives the loop at key 61 a fresh budget of two jumps, to stage
                // 26.
                一技能循环计数 = 0;

                生成攻击框(new Vector2(特效底座.transform.position.x + 7.0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 3f), "一技能", 绑定角色, this,
new float[2] { 0f, 7f }, 0.2f, 100, 1, "一技能", "击飞", 10f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 25f, 10,
"水平吸附", 3 * 攻击方向, 0.15f, 60f, 0.1f, 0, "单次", 1, 1, "属性", 1, "暂无", "暂无");
            }
            if (触发帧 == 6)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 9.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25f, 3f), "一技能", 绑定角色, this,
new float[2] { 0f, 6.5f }, 0.2f, 70, 1, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10f, 8,
"暂无", 1.5f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 1, "属性", 1, "暂无", "暂无");
            }
            // Key 61 starts a new if/else chain, so it is checked even after the frames above and
            // is independent of them.
            if (触发帧 == 61)
            {
                if (一技能循环计数 < 2)
                {
                    一技能循环计数++;
                    特效转阶段("", 26);
                }
            }
            else if (触发帧 == 7)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 9.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 3.5f), "一技能", 绑定角色, this,
new float[2] { 0f, 7f }, 0.2f, 150, 1, "一技能", "击飞", 12f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, -20f, 5,
"暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.2f, 0, "单次", 1, 1, "属性", 1, "暂无", "暂无");
                // Clears the fire mark after the last hit, so effects that overlap later no longer
                // get upgraded by this one.
                特殊功能 = "暂无";
            }


        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能强化火")
        {
            // Same pattern as 一技能火, with larger boxes and offsets and only one loop. That loop
            // repeats up to four times (0→4) before the clip moves on to frame 4.
            if (触发帧 == 1)
            {
                一技能循环计数 = 0;
                特效单次限位(0);
                特殊功能 = "解斑火";
                生成攻击框(new Vector2(特效底座.transform.position.x + 4.7f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 3f), "一技能", 绑定角色, this,
new float[2] { 0f, 6.5f }, 0.2f, 80, 1, "一技能", "浮空", 2f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 23f, 8,
"暂无", 1.5f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 1, "属性", 1, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 6.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 4f), "一技能", 绑定角色, this,
new float[2] { 0f, 7.5f }, 0.2f, 80, 1, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10,
"暂无", 1.5f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 1, "属性", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                // Trace: the count goes 0,1,2,3 and each step jumps to stage 7; at 4 the jump is
                // skipped.
                if (一技能循环计数 < 4)
                {
                    一技能循环计数++;
                    特效转阶段("", 7);
                }
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 8f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 4.5f), "一技能", 绑定角色, this,
new float[2] { 0f, 8f }, 0.2f, 150, 1, "一技能", "击飞", 12f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15f, 10,
"暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.15f, 0, "单次", 1, 1, "属性", 1, "暂无", "暂无");
                // Ends the fire mark for the stronger variant as well.
                特殊功能 = "暂无";
            }


        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能火风")
        {
            // Fire-wind effect: frame 1 starts the movement and opens the short window in which an
            // overlapping fire effect can upgrade it.
            if (触发帧 == 1)
            {
                水平移动(16, 45f);
                特效限位 = true;
                是否飞行物 = true;
                // Only frame 1 sets this, so the chance to upgrade exists just in the first 0.4
                // seconds of the clip.
                火遁可强化计时 = 0.4f;
            }
            else if (触发帧 == 2)
            {
                // These three boxes are placed at the current base position with "不跟随" instead of
                // "跟随底座", and they end with "暂无" where the fire boxes pass "属性".
                生成攻击框(new Vector2(特效底座.transform.position.x + (-1.0f) * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(9f, 2.5f), "一技能", 绑定角色, this,
new float[2] { 0f, 8f }, 0.1f, 50, 1, "一技能", "浮空", 3f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 10f, 10,
"中心吸附", 2.5f * 攻击方向, 0.1f, 40f, 0, 0, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + (-1.0f) * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 2.5f), "一技能", 绑定角色, this,
new float[2] { 0f, 8f }, 0.1f, 50, 1, "一技能", "浮空", 4f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10f, 10,
"中心吸附", 1 * 攻击方向, 0.1f, 35f, 0, 0, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 2.5f), "一技能", 绑定角色, this,
new float[2] { 0f, 8.5f }, 0.2f, 100, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10,
"暂无", 0, 0.1f, 15f, 0.1f, 0, "单次", 2, 0, "暂无", 1, "暂无", "暂无");

            }


        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能分身")
        {
            // The clone clip spawns a separate fire effect from 技能预制体[2] and then loops its own
            // stage 14 to stay alive alongside it.
            if (触发帧 == 1)
            {
                一技能循环计数 = 0;
                // A long press (攻击状态 "一技能长按") picks the stronger fire clip at 5 units ahead;
                // otherwise the normal one spawns at 4.5.
                if (绑定角色.攻击状态 == "一技能长按")
                {
                    绑定角色.生成攻击特效(绑定角色.技能预制体[2], new Vector2(特效底座.transform.position.x + 5f * 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "一技能强化火", 绑定角色, 绑定角色.角色归属, "暂无", 0);
                }
                else
                {
                    绑定角色.生成攻击特效(绑定角色.技能预制体[2], new Vector2(特效底座.transform.position.x + 4.5f * 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "一技能火", 绑定角色, 绑定角色.角色归属, "暂无", 0);
                    // Starting at 2 cuts the loop at key 2 to two repeats (2→3→4), against four
                    // (0→4) for the long-press path.
                    一技能循环计数 = 2;
                }

            }
            else if (触发帧 == 2)
            {
                if (一技能循环计数 < 4)
                {
                    一技能循环计数++;
                    // Each repeat asks for stage 14 until the count reaches 4.
                    特效转阶段("", 14);
                }
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "解斑木龙")
        {
            // Frame 1 of the wood dragon plays sound 3, flags the effect as a projectile, and
            // opens the fire-upgrade window.
            if (触发帧 == 1)
            {
                播放音效(3);
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 2f), "二技能", 绑定角色, this, new float[2] { 0f, 7f }, 0.2f, 70, 1, "二技能", "浮空", 2.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 25f, 5, "暂无", 0 * 攻击方向, 0.1f, 20f, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
                // Gives a same-character fire effect 1 second to overlap this one, which switches
                // it to 解斑火木龙.
                木龙可强化计时 = 1f;

            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 1.6f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(30f, 2.5f), "二技能", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 80, 1, "二技能", "浮空", 3.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10, "中心吸附", 8f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 9f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(27f, 2.5f), "二技能", 绑定角色, this, new float[2] { 0f, 13f }, 0.2f, 80, 1, "二技能", "浮空", 4f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10, "中心吸附", 4f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 11.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 2.5f), "二技能", 绑定角色, this, new float[2] { 0f, 13f }, 0.2f, 120, 1, "二技能", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15f, 10, "中心吸附", 4f * 攻击方向, 0.1f, 20f, 0.1f, 0, "单次", 2, 1, "打击", 4, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                // Only when 特殊序号 is 1 does the effect shift 17 units and jump to stage 0;
                // otherwise frame 5 does nothing.
                if (特殊序号 == 1)
                {
                    水平瞬移(17f);
                    特效转阶段("", 0);
                }
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "解斑火木龙")
        {
            // Same frame keys and positions as 解斑木龙. This matters because OnTriggerEnter2D
            // switches clips at the same normalized time, and the remaining events must line up.
            // The integers 70/80/80/120 become 90/90/110/180, and "打击",7 becomes "属性",1.
            if (触发帧 == 1)
            {
                播放音效(3);
                是否飞行物 = true;
                // No timer is opened here, so an already upgraded dragon cannot be upgraded again.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 2f), "二技能", 绑定角色, this, new float[2] { 0f, 7f }, 0.2f, 90, 1, "二技能", "浮空", 2.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 25f, 5, "暂无", 0 * 攻击方向, 0.1f, 20f, 0, 0, "单次", 1, 1, "属性", 1, "暂无", "暂无");

            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 1.6f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(30f, 2.5f), "二技能", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 90, 1, "二技能", "浮空", 3.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10, "中心吸附", 8f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 1, "属性", 1, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 9f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(27f, 2.5f), "二技能", 绑定角色, this, new float[2] { 0f, 13f }, 0.2f, 110, 1, "二技能", "浮空", 4f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10, "中心吸附", 4f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 1, "属性", 1, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 11.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 2.5f), "二技能", 绑定角色, this, new float[2] { 0f, 13f }, 0.2f, 180, 1, "二技能", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15f, 10, "中心吸附", 4f * 攻击方向, 0.1f, 20f, 0.1f, 0, "单次", 2, 1, "属性", 1, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                if (特殊序号 == 1)
                {
                    水平瞬移(17f);
                    特效转阶段("", 0);
                }
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "解斑木龙2段")
        {
            // Second dragon stage: a hit at key 2, three grab boxes at keys 3–5 with screen
            // shakes, a window at key 51, and a closing hit at key 6.
            if (触发帧 == 1)
            {
                特效单次限位(0);

                播放音效(0);
            }
            else if (触发帧 == 2)
            {
                // Shake strengths follow the hits: 2 here, 1 and 1 for the lighter grabs, 2 for
                // the last grab.
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 2.5f), "二技能", 绑定角色, this, new float[2] { 0f, 15f }, 0.2f, 100, 1, "二技能", "浮空", 3.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10, "中心吸附", 0f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");

            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                // Keys 3–5 all use the grab tag "解斑木龙2段抓取". The same string appears again in the
                // key-6 box after its fourth reaction.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 2f), "二技能", 绑定角色, this,
new float[2] { 0f, 5f }, 0.15f, 50, 2, "二技能", true, "解斑木龙2段抓取", "固定抓取", 1.5f, "空中受击1", 3, "解斑木龙2段抓取", 攻击方向 * 0, "暂无", 2, 1, 30f, 7,
0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);

                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 2f), "二技能", 绑定角色, this,
new float[2] { 0f, 5f }, 0.15f, 50, 2, "二技能", true, "解斑木龙2段抓取", "固定抓取", 0.1f, "空中受击1", 3, "解斑木龙2段抓取", 攻击方向 * 0, "暂无", 2, 1, 30f, 7,
0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);

                // Only this third grab uses "定格", "抓取受击1" and "闪白", which sets it apart from the
                // two grabs before it.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 2f), "二技能", 绑定角色, this,
new float[2] { 0f, 6f }, 0.15f, 100, 2, "二技能", true, "解斑木龙2段抓取", "固定抓取", 1.5f, "抓取受击1", 3, "解斑木龙2段抓取", 攻击方向 * 0, "暂无", 2, 1, 30f, 7,
0, 0, "定格", 1, 1, "打击", 4, "闪白", "暂无", "暂无");
            }
            else if (触发帧 == 51)
            {
                // Opens a 1.9 second window during which a same-character fire effect can send
                // this effect to stage 20.
                木龙2段可强化计时 = 1.9f;
            }
            else if (触发帧 == 6)
            {
                播放音效(1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2f), "二技能", 绑定角色, this,
new float[2] { 0f, 6f }, 0.2f, 50, 1, "二技能", "暂无", 10f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 12f, "空中受击1", "击飞", 14f, "空中受击1", "解斑木龙2段抓取", "水平击退", 1, 1, 15f, 10,
"暂无", 4 * 攻击方向, 0.1f, 20f, 0.2f, 0, "两次", 2, 1, "打击", 4, "暂无", "暂无");

            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "解斑火木龙2段")
        {
            // Fire version of the second dragon stage. It uses higher integers (100→120, 50→70,
            // 50→80), red flashes, and extra keys 52 and 51.
            if (触发帧 == 1)
            {
                特效单次限位(0);

                播放音效(0);
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 2.5f), "二技能", 绑定角色, this, new float[2] { 0f, 15f }, 0.2f, 120, 1, "二技能", "浮空", 3.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10, "中心吸附", 0f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");

            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 2f), "二技能", 绑定角色, this,
new float[2] { 0f, 5f }, 0.15f, 70, 2, "二技能", true, "解斑木龙2段抓取", "固定抓取", 1.5f, "空中受击1", 3, "解斑木龙2段抓取", 攻击方向 * 0, "暂无", 2, 1, 30f, 7,
0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);

                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 2f), "二技能", 绑定角色, this,
new float[2] { 0f, 5f }, 0.15f, 70, 2, "二技能", true, "解斑木龙2段抓取", "固定抓取", 0.1f, "空中受击1", 3, "解斑木龙2段抓取", 攻击方向 * 0, "暂无", 2, 1, 30f, 7,
0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);

                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 2f), "二技能", 绑定角色, this,
new float[2] { 0f, 6f }, 0.15f, 70, 2, "二技能", true, "解斑木龙2段抓取", "固定抓取", 1.5f, "抓取受击1", 3, "解斑木龙2段抓取", 攻击方向 * 0, "暂无", 2, 1, 30f, 7,
0, 0, "定格", 1, 1, "打击", 4, "闪红", "暂无", "暂无");
            }
            else if (触发帧 == 52)
            {
                // Key 52 adds a fourth grab that the plain version lacks.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 2f), "二技能", 绑定角色, this,
new float[2] { 0f, 6f }, 0.15f, 40, 2, "二技能", true, "解斑木龙2段抓取", "固定抓取", 1.5f, "抓取受击1", 3, "解斑木龙2段抓取", 攻击方向 * 0, "暂无", 2, 1, 30f, 7,
0, 0, "暂无", 1, 1, "暂无", 4, "闪红", "暂无", "暂无");
            }
            else if (触发帧 == 51)
            {
                // Here key 51 spawns a box instead of opening a window, so the fire version cannot
                // be upgraded again.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 2f), "二技能", 绑定角色, this,
new float[2] { 0f, 6f }, 0.2f, 40, 1, "二技能", "击飞", 3f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 14f, "空中受击1", "", "水平击退", 1, 1, 3f, 10,
"暂无", 4 * 攻击方向, 0.1f, 20f, 0, 0, "单次", 1, 0, "暂无", 1, "闪红", "暂无");

            }
            else if (触发帧 == 6)
            {
                播放音效(1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2f), "二技能", 绑定角色, this,
new float[2] { 0f, 6f }, 0.2f, 80, 1, "二技能", "暂无", 10f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 12f, "空中受击1", "击飞", 14f, "空中受击1", "解斑木龙2段抓取", "水平击退", 1, 1, 15f, 10,
"暂无", 4 * 攻击方向, 0.1f, 20f, 0.2f, 0, "两次", 2, 1, "打击", 4, "闪红", "暂无");
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "须佐一技能")
        {
            // 须佐一技能: a box at 5 units ahead on frame 1, then movement and a heavy following box
            // (700, "两次") on frame 2.
            if (触发帧 == 1)
            {
                特效单次限位(0);
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25f, 3f), "一技能", 绑定角色, this,
      new float[2] { 0f, 16f }, 0.2f, 100, 1, "一技能", "浮空", 8f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 10f, 10,
"水平吸附", 0 * 攻击方向, 0.1f, 40f, 0.05f, 0, "单次", 2, 0, "斩击", 3, "暂无", "暂无");

            }
            else if (触发帧 == 2)
            {
                水平移动(30, 80f);
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(28f, 3.5f), "一技能", 绑定角色, this,
      new float[2] { 0f, 18f }, 0.5f, 700, 1, "一技能", "击飞", 20f, "空中受击2", "击飞", 23f, "空中受击2", "击飞", 23f, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 20f, 10,
"暂无", 0, 0.1f, 15f, 0.3f, 0, "两次", 2, 1, "斩击", 3, "闪白", "暂无");
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "须佐二技能")
        {
            // 须佐二技能: moves and limits the effect on frame 1, then places four boxes that grow in
            // size and value (200, 250, 350, 350). Only the last uses "击飞" and "两次".
            if (触发帧 == 1)
            {
                是否飞行物 = true;
                水平移动(28, 30f);
                特效限位 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(18f, 4f), "二技能", 绑定角色, this,
      new float[2] { 0f, 13f }, 0.1f, 200, 1, "二技能", "浮空", 4f, "空中受击2", "击飞", 8f, "空中受击2", "击飞", 8f, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 10f, 10,
"水平吸附", 5f * 攻击方向, 0.1f, 40f, 0, 0, "单次", 1, 0, "斩击", 3, "暂无", "暂无");

            }
            else if (触发帧 == 2)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(18f, 4f), "二技能", 绑定角色, this,
      new float[2] { 0f, 14f }, 0.1f, 250, 1, "二技能", "浮空", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 10f, 10,
"水平吸附", 5f * 攻击方向, 0.1f, 40f, 0, 0, "单次", 1, 0, "斩击", 3, "暂无", "暂无");

            }
            else if (触发帧 == 3)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 5f), "二技能", 绑定角色, this,
      new float[2] { 0f, 15f }, 0.1f, 350, 1, "二技能", "浮空", 6f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 10f, 10,
"水平吸附", 5f * 攻击方向, 0.1f, 40f, 0, 0, "单次", 1, 0, "斩击", 3, "暂无", "暂无");

            }
            else if (触发帧 == 4)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 5f), "二技能", 绑定角色, this,
      new float[2] { 0f, 15f }, 0.2f, 350, 1, "二技能", "击飞", 17f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10,
"暂无", 0f, 0.1f, 15f, 0.3f, 0, "两次", 2, 1, "斩击", 3, "闪白", "暂无");

            }


        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            // The ultimate's keys (1, 11, 12, 2, 21, 22, 3, 31, 4, 5, 6) fire in whatever order
            // the clip places them. The if/else chain does not depend on their numeric order.
            if (触发帧 == 1)
            {
                // Needs a RadialBlur component on Camera.main, which is looked up on each call.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 6.5f), 2, 4f, 1.25f, 2f);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3, 2.5f);
            }
            else if (触发帧 == 11)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(38f, 6f), "奥义", 绑定角色, this,
      new float[2] { 0f, 14f }, 0.15f, 150, 1, "奥义", "击飞", 5f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 5f, 10,
"暂无", 5 * 攻击方向, 0.1f, 40f, 0.1f, 0, "单次", 1, 0, "斩击", 3, "暂无", "暂无");

            }
            else if (触发帧 == 12)
            {
                // Grab boxes in this clip use the box type "奥义抓取" and the tag "解斑奥义抓取". The key-31
                // box repeats that tag after its fourth reaction.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(40f, 6f), "奥义抓取", 绑定角色, this,
      new float[2] { 0f, 10f }, 0.2f, 200, 2, "奥义", true, "解斑奥义抓取", "固定抓取", 3f, "空中受击1", 4, "解斑奥义抓取", 攻击方向 * 0, "暂无", 2, 1, 10f, 20,
0, 0, "单次", 3, 0, "暂无", 1, "闪白", "暂无", "暂无");

            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 10), 20, 6f, 1.5f, 20f);
                // This box uses "检测" reactions and passes "彩蛋检测" as its callback tag, which 命中回调
                // below receives when a target is hit.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(40f, 6f), "奥义", 绑定角色, this,
      new float[2] { 0f, 14f }, 0.15f, 180, 1, "奥义", "检测", 6f, "空中受击1", "检测", 5f, "空中受击1", "检测", 5f, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 2, 1, 10f, 10,
"暂无", 5 * 攻击方向, 0.1f, 40f, 0, 0, "暂无", 1, 0, "暂无", 3, "暂无", "彩蛋检测");
            }
            else if (触发帧 == 21)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35f, 6), "奥义", 绑定角色, this,
      new float[2] { 0f, 14f }, 0.15f, 180, 1, "奥义", "浮空", 6f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 10f, 10,
"暂无", 5 * 攻击方向, 0.1f, 40f, 0.1f, 0, "单次", 1, 0, "斩击", 3, "暂无", "暂无");
            }
            else if (触发帧 == 22)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 13), 20, 6f, 2f, 20f);
            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 11), 2, 3f, 1.7f, 2);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35f, 6f), "奥义抓取", 绑定角色, this,
      new float[2] { 0f, 10f }, 0.2f, 300, 2, "奥义", true, "解斑奥义抓取", "固定抓取", 0.3f, "空中受击1", 4, "解斑奥义抓取", 攻击方向 * 0, "暂无", 2, 1, 10f, 20,
0, 0, "单次", 3, 0, "暂无", 1, "闪白", "暂无", "暂无");

            }
            else if (触发帧 == 31)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3, 1.5f);
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(40f, 5f), "奥义", 绑定角色, this,
      new float[2] { 0f, 15f }, 0.2f, 350, 1, "奥义", "击飞", 12f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 12f, "空中受击1", "解斑奥义抓取", "水平击退", 1, 1, 5f, 10,
"暂无", 0, 0.1f, 15f, 0.2f, 0, "两次", 2, 1, "斩击", 3, "闪白", "暂无");


            }
            else if (触发帧 == 4)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);

                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(42f, 6f), "奥义", 绑定角色, this,
      new float[2] { 0f, 14f }, 0.15f, 180, 1, "奥义", "击飞", 3f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 10f, 10,
"暂无", 5 * 攻击方向, 0.1f, 40f, 0, 0, "单次", 1, 0, "斩击", 3, "暂无", "暂无");


            }
            else if (触发帧 == 5)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);

                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(45f, 6f), "奥义", 绑定角色, this,
      new float[2] { 0f, 15f }, 0.2f, 200, 1, "奥义", "击飞", 12f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 18f, "空中受击1", "", "水平击退", 1, 1, 25f, 10,
"暂无", 0, 0.1f, 15f, 0.2f, 0, "两次", 2, 1, "斩击", 3, "闪白", "暂无");
            }
            else if (触发帧 == 6)
            {
                // Key 6 closes the ultimate. It lifts 绑定角色's animation stop and returns the camera
                // after the close-ups started at keys 1, 2, 22 and 3.
                绑定角色.动画停止解除();
                战斗通用事件.Instance.镜头恢复();
            }
        }

    }
    /// <summary>
    /// Upgrades happen when an attack box from the same character, bound to an effect marked "解斑火",
    /// enters this effect's trigger while the matching window is open.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Each check needs a 攻击框 under the other collider and an effect bound to it before its
        // fields are read.
        if (木龙可强化计时 > 0 && other.GetComponentInChildren<攻击框>() != null && other.GetComponentInChildren<攻击框>().绑定特效 != null)
        {
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "解斑木龙" && 绑定角色 == other.GetComponentInChildren<攻击框>().绑定角色 && other.GetComponentInChildren<攻击框>().绑定特效.特殊功能 == "解斑火")
            {
                // Closes the window first, so a second overlapping collider in the same window
                // does not replay the switch.
                木龙可强化计时 = 0;

                print("木龙着火强化");
                // Playing 解斑火木龙 at the current normalized time keeps the dragon's progress. For
                // example, at 0.4 the fire clip resumes 40% through, and events before that point
                // do not fire again.
                float normalizedTime = 特效动画.GetCurrentAnimatorStateInfo(0).normalizedTime;

                // 播放指定动画，并设置起始帧为当前帧
                特效动画.Play("解斑火木龙", 0, normalizedTime);
            }
        }
        if (木龙2段可强化计时 > 0 && other.GetComponentInChildren<攻击框>() != null && other.GetComponentInChildren<攻击框>().绑定特效 != null)
        {
            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "解斑木龙2段" && 绑定角色 == other.GetComponentInChildren<攻击框>().绑定角色 && other.GetComponentInChildren<攻击框>().绑定特效.特殊功能 == "解斑火")
            {
                木龙2段可强化计时 = 0;
                // Only the current clip moves to stage 20; the fire effect that caused the switch
                // keeps running.
                特效转阶段("", 20);
            }
        }

        // The fire-wind upgrade also needs a 解斑技能特效脚本 on the other object, because both effects
        // change stage together.
        if (火遁可强化计时 > 0 && other.GetComponentInChildren<攻击框>() != null && other.GetComponentInChildren<攻击框>().绑定特效 != null && other.GetComponentInChildren<解斑技能特效脚本>() != null)
        {
            if (绑定角色 == other.GetComponentInChildren<攻击框>().绑定角色 && other.GetComponentInChildren<攻击框>().绑定特效.特殊功能 == "解斑火")
            {
                火遁可强化计时 = 0;
                // This effect goes to stage 20 and the overlapping fire effect to stage 22. No
                // clip-name check is made here, so the window alone gates the switch.
                特效转阶段("", 20);
                other.GetComponentInChildren<解斑技能特效脚本>().特效转阶段("", 22);
                print("火遁强化");
            }
        }
    }
    /// <summary>
    /// Only the "彩蛋检测" tag is handled; any other callback effect is ignored.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {

        if (回调效果 == "彩蛋检测")
        {
            // Compares the target's parent GameObject name. Unity appends "(Clone)" to
            // instantiated objects, so only those two spawned instances match, and then sound 0
            // plays with a 2-unit subtitle.
            if (命中目标.transform.parent.name == "创立柱间(Clone)" || 命中目标.transform.parent.name == "秽土柱间(Clone)")
            {
                播放音效(0);
                显示UI脚本.Instance.字幕显示("柱间！！", 2);
            }
        }
    }
}
