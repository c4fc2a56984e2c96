/*
 * Runs the skill effects of the 千手柱间 character from animation events. B动画事件 gets a 触发帧 number and
 * reads the name of the clip now playing on layer 0 of 特效动画. For that clip and number it calls the
 * base helpers that spawn attack or grab boxes, shake the screen, play sounds, or move and stage
 * the effect. Two private flags carry state between animation events and the callbacks that the
 * spawned boxes report back to 命中回调 and 抓取回调. 木人追踪 snaps the effect base onto the nearest opposing
 * character when that character is close enough.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Extends 攻击特效脚本 and overrides its animation-event handler and its hit and grab callbacks; the
/// fields used here without a declaration (特效动画, 特效底座, 攻击方向, 绑定角色, 归属, 特殊序号, 是否飞行物, 特效限位) come from
/// that base class.
/// </summary>
public class 千手柱间特效脚本 : 攻击特效脚本
{

    public int 循环计数;

    /// <summary>
    /// Set true at frame 2 of 二技能木人陷阱 and cleared at frame 3, or sooner by 命中回调; while it is true,
    /// the first 木人陷阱 hit switches the effect to stage 75, and clearing it there means later hits
    /// in the same window do nothing.
    /// </summary>
    private bool 是否可以陷阱;
    /// <summary>
    /// Shared between the 二技能木人飞行 frames and 抓取回调: frame 1 resets it, the first 二技能木人抓取检测 grab sets
    /// it, frame 2 reads it to decide the stage change, and frame 3 forces it true.
    /// </summary>
    private bool 二技能是否抓取命中;


    /// <summary>
    /// Each clip block compares 触发帧 by equality only, so the numbers are keys rather than a
    /// sequence; values such as 11, 41 and 71 are extra event keys, and reordering the else-if
    /// tests inside a clip does not change which one runs.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        #region 一技能木龙
        // The clip name is read again in every test, so a branch runs only if the event fires
        // while that clip is current on layer 0; indexing [0] needs at least one clip playing, or
        // it throws IndexOutOfRangeException.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能木龙")
        {
            if (触发帧 == 1)
            {
                // Marks the effect with 是否飞行物 before the first box is spawned, so every later box
                // of this clip is created with the flag already set.
                是否飞行物 = true;
                战斗通用事件.Instance.屏幕抖动("", 1);
                // Box centers are offset along x by a multiple of 攻击方向. With 攻击方向 = 1 and the base
                // at x = 0, this box is centered at -10.5; with 攻击方向 = -1 it is centered at +10.5,
                // so the same numbers mirror for either facing.
                this.生成攻击框(new Vector2(特效底座.transform.position.x - 10.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2), "一技能", 绑定角色, this, new float[] { 0, 6}, 0.2f, 100, 1, "一技能", "浮空", 2.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 30, 5f, "暂无", 0 * 攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "打击", 7, "暂无","暂无");
            }
            else if (触发帧 == 2)
            {
                // Over frames 2 to 5 the center moves from -5 to -1, 0 and +2 times 攻击方向 while the
                // width grows from 25 to 30. The reach therefore widens as the clip plays. These
                // frames also pass 中心吸附 with a nonzero value in the slot where frame 1 passes 暂无.
                this.生成攻击框(new Vector2(特效底座.transform.position.x - 5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25f, 2), "一技能", 绑定角色, this, new float[] { 0, 8}, 0.2f, 100, 1, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10f, "中心吸附", 9f * 攻击方向, 0.12f, 25f, 0f, 0f, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                this.生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(29f, 2), "一技能", 绑定角色, this, new float[] { 0, 10}, 0.2f, 110, 1, "一技能", "浮空", 4f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10f, "中心吸附", 9f * 攻击方向, 0.12f, 25f, 0f, 0f, "单次", 1, 1, "打击", 7, "暂无","暂无");
            }
            else if (触发帧 == 4)
            {
                // Same size and values as frame 3, except that the first reaction is 击飞 rather
                // than 浮空 and the 中心吸附 value rises from 9 to 11.
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(29f, 2), "一技能", 绑定角色, this, new float[] { 0, 10}, 0.2f, 110, 1, "一技能", "击飞", 4f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10f, "中心吸附", 11f * 攻击方向, 0.12f, 25f, 0f, 0f, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                // The final hit raises the third numeric argument to 150 and the reaction floats
                // to 15.5 and 16.5, against 100 to 110 and 8 to 10 before it. It is the only frame
                // of this clip followed by a level 2 shake.
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(30f, 2), "一技能", 绑定角色, this, new float[] { 0, 10}, 0.2f, 150, 1, "一技能", "击飞", 15.5f, "空中受击1", "击飞", 16.5f, "空中受击1", "击飞", 16.5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10f, "中心吸附", 8f * 攻击方向, 0.12f, 30f, 0.2f, 0f, "单次", 2, 1, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        #endregion

        #region 一技能木龙防反
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能木龙防反")
        {
            // 防反 repeats the 一技能木龙 frame layout with slightly larger boxes and values (120 to 160
            // instead of 100 to 150). In each frame it passes 5 instead of 1 in the same later
            // argument slot.
            if (触发帧 == 1)
            {
                是否飞行物 = true;
                战斗通用事件.Instance.屏幕抖动("", 1);
                this.生成攻击框(new Vector2(特效底座.transform.position.x - 11f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14f, 2), "一技能", 绑定角色, this, new float[] { 0, 6}, 0.2f, 120, 1, "一技能", "浮空", 2.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 30, 5f, "暂无", 0 * 攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 5, "打击", 7, "暂无","暂无");
            }
            else if (触发帧 == 2)
            {
                this.生成攻击框(new Vector2(特效底座.transform.position.x - 4f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 2), "一技能", 绑定角色, this, new float[] { 0, 8}, 0.2f, 120, 1, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10f, "中心吸附", 9f * 攻击方向, 0.12f, 25f, 0f, 0f, "单次", 1, 5, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                this.生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(29f, 2), "一技能", 绑定角色, this, new float[] { 0, 10}, 0.2f, 130, 1, "一技能", "浮空", 4f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10f, "中心吸附", 9f * 攻击方向, 0.12f, 25f, 0f, 0f, "单次", 1, 5, "打击", 7, "暂无","暂无");
            }
            else if (触发帧 == 4)
            {
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(29f, 2), "一技能", 绑定角色, this, new float[] { 0, 10}, 0.2f, 130, 1, "一技能", "击飞", 5f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10f, "中心吸附", 11f * 攻击方向, 0.12f, 25f, 0f, 0f, "单次", 1, 5, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(30f, 2), "一技能", 绑定角色, this, new float[] { 0, 10}, 0.2f, 160, 1, "一技能", "击飞", 16f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10f, "中心吸附", 8f * 攻击方向, 0.12f, 30f, 0.2f, 0f, "单次", 2, 5, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        #endregion

        #region 一技能木龙大佛
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能木龙大佛")
        {
            // The 大佛 variant spawns nothing at frame 1; its boxes start at frame 2.
            if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 2)
            {
                // Every box of this clip is centered on the base, with 0 offset. The second
                // element of the float array grows 10, 15, 20, 25 across frames 2 to 5.
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(23f, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 10}, 0.2f, 200, 2, "一技能", "击飞", 6f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 8f, "空中受击1", "", "水平击退", 2, 1, 5, 10f, "中心吸附", 0f * 攻击方向, 0.12f, 25f, 0f, 0f, "单次", 1, 5, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(23f, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 15}, 0.2f, 200, 2, "一技能", "击飞", 6f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 8f, "空中受击1", "", "水平击退", 2, 1, 5, 10f, "中心吸附", 0f * 攻击方向, 0.12f, 25f, 0f, 0f, "单次", 1, 5, "打击", 7, "暂无","暂无");
            }
            else if (触发帧 == 4)
            {
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(23f, 3f), "一技能", 绑定角色, this, new float[] { 0, 20}, 0.2f, 200, 1, "一技能", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10f, "中心吸附", 0f * 攻击方向, 0.12f, 25f, 0f, 0f, "单次", 1, 5, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                // The last hit passes 定格 where the earlier ones pass 单次, passes 暂无 instead of
                // 中心吸附, and uses the largest values of the clip (250, 16 to 18).
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(23f, 3f), "一技能", 绑定角色, this, new float[] { 0, 25}, 0.2f, 250, 1, "一技能", "击飞", 16f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10f, "暂无", 0f * 攻击方向, 0.12f, 25f, 0.25f, 0f, "定格", 1, 5, "打击", 7, "暂无","暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        #endregion

        #region 二技能木人
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能木人飞行")
        {
            if (触发帧 == 1)
            {
                // 特效限位 is set before the grab box and the movement, so both happen with the flag
                // already on.
                特效限位 = true;
                // The flag must be reset here, before the grab box exists, or a hit left over from
                // an earlier cast would make frame 2 change stage without a new grab.
                this.二技能是否抓取命中=false;
                // The last argument, 二技能木人抓取检测, is the key that 抓取回调 matches; a grab by this box
                // is what sets 二技能是否抓取命中.
                this.生成抓取框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "二技能", 绑定角色, this, new float[] { 0, 5.5f }, 0.25f, 300, 2, "二技能", false, "千手柱间二技能抓取", "固定抓取", 1.2f, "抓取受击2", 2f, "千手柱间二技能抓取", 攻击方向 * 3f, "停止", 2, 1, 15, 5, 0, 0, "单次", 2, 1, "暂无", 1, "暂无", "暂无", "二技能木人抓取检测");

                // Starts the fly-in movement. On the first grab, 抓取回调 calls 水平移动(2.5, 20) over it.
                水平移动(17f, 55f);
            }
            else if (触发帧 == 2)
            {
                // With no grab by frame 2, the clip keeps playing into frames 3 to 5. With a grab,
                // 特效转阶段 is called with 40.
                if (this.二技能是否抓取命中)
                {
                    特效转阶段("", 40);
                }
            }
            else if (触发帧 == 3)
            {
                // Forcing the flag true makes 抓取回调 skip any further 二技能木人抓取检测 results for the rest
                // of the clip. This box passes 暂无 as its own callback key.
                this.二技能是否抓取命中 = true;
                this.生成抓取框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "二技能", 绑定角色, this, new float[] { 0, 5.5f }, 0.3f, 100, 2, "二技能", true, "千手柱间二技能抓取", "固定抓取", 0.5f, "抓取受击1", 2f, "千手柱间二技能抓取", 攻击方向 * 0, "停止", 2, 1, 15, 5, 0, 0, "单次", 1, 0, "暂无", 1, "暂无", "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                this.播放音效(1);
            }
            else if (触发帧 == 4)
            {
                // This box passes 千手柱间二技能抓取 in the slot where most boxes pass "", the same name
                // the grab boxes above use, and -1 in the slot that is usually 1.
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2), "二技能", 绑定角色, this, new float[] { 0, 5}, 0.2f, 200, 1, "二技能", "暂无", 13, "空中受击1", "暂无", 15, "空中受击1", "暂无", 15, "空中受击1", "击飞", 14, "空中受击1", "千手柱间二技能抓取", "水平击退", 1, -1, 10, 10, "暂无", 0, 0.1f, 50f, 0.2f, 0, "两次", 2, 0, "打击", 3, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                this.播放音效(0);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能木人下砸")
        {
            if (触发帧 == 1)
            {
                特效限位 = true;
            }
            else if (触发帧 == 2)
            {
                // The shift must come before 木人追踪, because tracking measures distances from the
                // base after it has moved 10 units.
                this.水平瞬移(10f);
                // With a range of 9, a target within 9 units on x and 1 on y pulls the base onto
                // it, so the frame 3 and 4 boxes land centered on that target.
                this.木人追踪(9f);
            }
            else if (触发帧 == 3)
            {
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 10}, 0.2f, 100, 1, "二技能", "浮空", 1f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 14f, "空中受击1", "", "停止", 1, 1, 2f, 15f, "暂无", 0f, 0.15f, 50f, 0.1f, 0, "单次", 1, 0, "暂无", 3, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                this.播放音效(1);
                战斗通用事件.Instance.屏幕抖动("", 2);
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 7}, 0.2f, 300, 1, "二技能", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 14, "空中受击1", "", "水平击退", 1, 1, 15, 10, "暂无", 0, 0.1f, 50f, 0.2f, 0, "两次", 2, 2, "打击", 3, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                this.播放音效(0);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能木人陷阱")
        {
            // The detection box has 0 damage, 检测 in each reaction slot, a 1.4 lifetime against 0.2
            // elsewhere, and 木人陷阱 as its callback key. Any hit before frame 3 reaches 命中回调 while
            // 是否可以陷阱 is true.
            if (触发帧 == 2)
            {
                this.是否可以陷阱 = true;
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 10 }, 1.4f, 0, 0, "二技能", "检测", 3.5f, "空中受击1", "检测", 0.5f, "空中受击1", "检测", 5f, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 0, 1, 10, 10f, "暂无", 2f * 攻击方向, 0.1f, 20f, 0f, 0, "暂无", 1, 0, "暂无", 1, "暂无", "木人陷阱");
            }
            else if (触发帧 == 3)
            {
                // Closes the trap window. A hit reported after this no longer changes stage.
                this.是否可以陷阱 = false;
            }
            else if (触发帧 == 4)
            {
                this.播放音效(2);
                // If the trap triggered, stage 75 is entered first. Otherwise this box, with 500
                // and 定格, is spawned when frame 4 arrives.
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 15}, 0.2f, 500, 1, "二技能", "击飞", 17, "空中受击1", "击飞", 19, "空中受击1", "击飞", 19, "空中受击1", "暂无", 14, "空中受击1","暂无", "水平击退", 1, 1, 15, 10, "暂无", 0, 0.1f, 50f, 0.3f, 0, "定格", 2, 2, "打击", 3, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                // Requires a RadialBlur component on the main camera; GetComponent returns null
                // when it is missing, and the call then throws NullReferenceException.
                Camera.main.GetComponent<RadialBlur>().径向模糊(3, 0.6f);
            }
            else if (触发帧 == 5)
            {
                this.播放音效(0);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能木人结印")
        {
            if (触发帧 == 1)
            {
                this.播放音效(0);
            }
        }
        #endregion

        #region 二技能木人转刀
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能木人转刀")
        {
            if (触发帧 == 1)
            {
                是否飞行物 = true;
                // The forward move starts on the same event as the first box, so the box follows a
                // base that is already moving.
                this.水平移动(14, 35);
                this.生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2), "一技能", 绑定角色, this, new float[] { 0, 6}, 0.25f, 100, 1, "二技能", "浮空", 2, "空中受击1", "僵直", 1, "地面受击1", "击飞", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 18, 8f, "暂无", 5f * 攻击方向, 0.1f, 15f, 0.1f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                // 特效单次限位 is called with 10 just before the frame 3 box. The 奥义 clip calls it with
                // 0.
                this.特效单次限位(10f);
                // Frames 3 and 4 use 水平吸附 with -6 times 攻击方向, the opposite sign to frame 1's 5.
                // They also pass 闪白 and use the 空中受击2 reactions.
                this.生成攻击框(new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 2), "二技能", 绑定角色, this, new float[] { 0, 7}, 0.2f, 50, 1, "二技能", "浮空", 1.5f, "空中受击2", "僵直", 1, "空中受击2", "击飞", 6f, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 20, 10f, "水平吸附", -6f * 攻击方向, 0.15f, 40f, 0f, 0, "单次", 1, 7, "自定义", 1, "闪白", "暂无");
            }
            else if (触发帧 == 4)
            {
                this.生成攻击框(new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 2), "二技能", 绑定角色, this, new float[] { 0, 7}, 0.2f, 50, 1, "二技能", "击飞", 8f, "空中受击2", "僵直", 11, "空中受击2", "击飞", 10f, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 20, 10f, "水平吸附", -6f * 攻击方向, 0.15f, 40f, 0f, 0, "单次", 1, 7, "自定义", 1, "闪白", "暂无");
            }
            else if (触发帧 == 41)
            {
                // Event 41 fires between the frame 4 and 5 hits and only moves the effect, with
                // -20 as the second argument against the positive values used elsewhere.
                this.水平移动(2f, -20f);
            }
            else if (触发帧 == 5)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                this.生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2), "二技能", 绑定角色, this, new float[] { 0, 8}, 0.2f, 100, 1, "二技能", "击飞", 10f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, -1, 15, 10f, "暂无", -2.5f * 攻击方向, 0.15f, 30f, 0.2f, 0f, "定格", 1, 8, "自定义", 1, "闪白", "暂无");
                // The trail uses 技能预制体[1], so the character's prefab array must hold at least two
                // entries. It faces -攻击方向 and does not follow the base.
                this.生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1f, 1f), -攻击方向, "斩击痕迹", "不跟随", this);
            }
            else if (触发帧 == 6)
            {
                this.播放音效(0);
            }
        }
        #endregion

        #region 二技能小手大佛
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能小手大佛")
        {
            if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                // Hands rise in mirrored pairs at ±23, then ±17, ±10 and finally 0 times 攻击方向,
                // closing in on the base. Each pair passes opposite-sign values (-8 for the +
                // side, 8 for the − side) and opposite signs in the later -1 and 1 slot.
                this.生成抓取框(new Vector2(特效底座.transform.position.x + 23 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 16 }, 0.2f, 100, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 0.3f, "地面受击2", 2f, "千手柱间二技能小手抓取", 攻击方向 * -8, "水平击退", 2, -1, 15, 5, 0, 0, "单次", 1, 6, "打击", 7, "闪白", "暂无","暂无");
                this.生成抓取框(new Vector2(特效底座.transform.position.x - 23 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14f, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 16 }, 0.2f, 100, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 0.3f, "地面受击2", 2f, "千手柱间二技能小手抓取", 攻击方向 * 8, "水平击退", 2, 1, 15, 5, 0, 0, "单次", 1, 6, "打击", 7, "闪白", "暂无","暂无");
                // These effects are spawned through 绑定角色 rather than this, with the character as
                // owner. Each faces the opposite way to the grab box at its position.
                绑定角色.生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x + 23 * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), -攻击方向, "小手土", "不跟随", this.绑定角色);
                绑定角色.生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x - 23 * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "小手土", "不跟随", this.绑定角色);
            }
            else if (触发帧 == 2)
            {
                this.生成抓取框(new Vector2(特效底座.transform.position.x + 17 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 16 }, 0.2f, 100, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 0.3f, "地面受击1", 2f, "千手柱间二技能小手抓取", 攻击方向 * -8, "水平击退", 2, -1, 15, 5, 0, 0, "单次", 1, 6, "打击", 7, "暂无","暂无","暂无");
                this.生成抓取框(new Vector2(特效底座.transform.position.x - 17 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14f, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 16 }, 0.2f, 100, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 0.3f, "地面受击1", 2f, "千手柱间二技能小手抓取", 攻击方向 * 8, "水平击退", 2, 1, 15, 5, 0, 0, "单次", 1, 6, "打击", 7, "暂无", "暂无","暂无");
                绑定角色.生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x + 17 * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), -攻击方向, "小手土", "不跟随", this.绑定角色);
                绑定角色.生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x - 17 * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "小手土", "不跟随", this.绑定角色);
            }
            else if (触发帧 == 3)
            {
                this.生成抓取框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 16 }, 0.2f, 150, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 0.3f, "地面受击2", 2f, "千手柱间二技能小手抓取", 攻击方向 * -8, "水平击退", 2, -1, 15, 5, 0, 0, "单次", 1, 6, "打击", 7, "暂无", "暂无", "暂无");
                this.生成抓取框(new Vector2(特效底座.transform.position.x - 10 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14f, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 16 }, 0.2f, 150, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 0.3f, "地面受击2", 2f, "千手柱间二技能小手抓取", 攻击方向 * 8, "水平击退", 2, 1, 15, 5, 0, 0, "单次", 1, 6, "打击", 7, "暂无", "暂无", "暂无");
                绑定角色.生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), -攻击方向, "小手土", "不跟随", this.绑定角色);
                绑定角色.生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x - 10 * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "小手土", "不跟随", this.绑定角色);
            }
            else if (触发帧 == 4)
            {
                // The closing center grab is wider (18) and much stronger (600 against 100 to
                // 150). It passes 急停 and 暂无 where the side grabs pass 水平击退 and 单次.
                this.生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 17 }, 0.2f, 600, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 2f, "抓取受击1", 3f, "千手柱间二技能小手抓取", 攻击方向 * 0, "急停", 2, -1, 15, 5, 0, 0, "暂无", 1, 4, "打击", 4, "闪白", "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                // Two shakes on the same event, with arguments 1 and 2. Other strong frames of
                // this file also pair them.
                战斗通用事件.Instance.屏幕抖动("", 2);
                绑定角色.生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), -攻击方向, "小手土", "不跟随", this.绑定角色);
                绑定角色.生成纯特效(绑定角色.技能预制体[1], new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "小手土", "不跟随", this.绑定角色);
            }
            else if (触发帧 == 5)
            {
                // This follow-up passes 千手柱间二技能小手抓取 in the slot that names a grab, and 闪白 where
                // other boxes pass 单次 or 定格.
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25f, 2), "一技能", 绑定角色, this, new float[] { 0, 8}, 0.2f, 300, 1, "一技能", "暂无", 16f, "空中受击1", "暂无", 18f, "空中受击1", "暂无", 18f, "空中受击1", "击飞", 18f, "空中受击1", "千手柱间二技能小手抓取", "水平击退", 1, 1, 5, 10f, "暂无", 0 * 攻击方向, 0.12f, 25f, 0.25f, 0f, "闪白", 1, 5, "打击", 7, "暂无","暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
        }
        #endregion

        #region 大佛
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "大佛普攻1")
        {
            if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.屏幕抖动("", 2);
                // 普攻命中 as the last argument routes hits to 命中回调, which calls 大佛命中 on the
                // character.
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11, 2), "二技能", 绑定角色, this, new float[] { 0, 30 }, 0.2f, 200, 0, "普攻", "击飞", 11, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5, 10, "暂无", 0, 0.15f, 65, 0.2f, 0, "暂无", 1, 3, "打击", 4, "暂无", "普攻命中");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "大佛普攻2"||特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "大佛普攻3")
        {
            if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.屏幕抖动("", 2);
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "二技能", 绑定角色, this, new float[] { 0, 30 }, 0.2f, 150, 0, "普攻", "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5, 10, "暂无", 0, 0.15f, 65, 0.15f, 0, "暂无", 1, 4, "打击", 4, "暂无", "普攻命中");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            if (触发帧 == 1)
            {
                特效单次限位(0);
                // Damage scales with 特殊序号: with 特殊序号 = 2 this grab deals 250 + 2 × 50 = 350. The
                // 奥义 boxes use 不跟随, so they stay where the base was when spawned. 彩蛋检测 sends
                // results to 抓取回调.
                this.生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 0), "不跟随", new Vector2(40, 5), "奥义", 绑定角色, this, new float[] { 0, 13 }, 0.15f, 250 + 特殊序号 * 50, 2, "奥义", true, "千手柱间奥义抓取", "固定抓取", 3, "空中受击1", 3, "千手柱间奥义抓取", 攻击方向 * 8, "停止", 2, 1, 5, 5, 0, 0, "暂无", 1, 1, "打击", 4, "暂无", "暂无","彩蛋检测");
                // The close-up is set at frames 1, 11 and 6 and held until frame 10 calls 镜头恢复.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 10), 65, 5f, 2f, 60f);
            }
            else if (触发帧 == 11)
            {
                // Event 11 only adds shakes, radial blur and the close-up again; it spawns no box.
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 1f);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 10), 65, 5f, 2f, 60f);
            }
            else if (触发帧 == 2)
            {
                // The strongest 奥义 grab: with 特殊序号 = 2, 400 + 2 × 80 = 560.
                this.生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 0), "不跟随", new Vector2(34, 5), "奥义", 绑定角色, this, new float[] { 0, 15 }, 0.15f, 400 + 特殊序号 * 80, 2, "奥义", true, "千手柱间奥义抓取", "固定抓取", 8, "空中受击2", 3, "千手柱间奥义抓取", 攻击方向 * 0, "水平击退", 2, 1, 18, 5, 0, 0, "定格", 1, 3, "自定义", 0, "闪白", "暂无","暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                // Frames 3 and 4 use the reduced formula 200 + 特殊序号 × 40 and negative multiples of
                // 攻击方向 (-2.7, -5.5), with -1 in the later slot. Frame 5 flips back to +4 and 1.
                this.生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 0), "不跟随", new Vector2(34, 5), "奥义", 绑定角色, this, new float[] { 0, 15 }, 0.15f, 200 + 特殊序号 * 40, 2, "奥义", true, "千手柱间奥义抓取", "固定抓取", 8.3f, "空中受击2", 3, "千手柱间奥义抓取", 攻击方向 * -2.7f, "水平击退", 2, -1, 8, 5, 0, 0, "定格", 1, 4, "自定义", 0, "闪白", "暂无","暂无");
            }
            else if (触发帧 == 4)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                this.生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 0), "不跟随", new Vector2(34, 5), "奥义", 绑定角色, this, new float[] { 0, 15 }, 0.15f, 200 + 特殊序号 * 40, 2, "奥义", true, "千手柱间奥义抓取", "固定抓取", 5, "空中受击2", 3, "千手柱间奥义抓取", 攻击方向 * -5.5f, "水平击退", 2, -1, 8, 5, 0, 0, "定格", 1, 3, "自定义", 0, "闪白", "暂无","暂无");
            }
            else if (触发帧 == 5)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                this.生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 0), "不跟随", new Vector2(34, 5), "奥义", 绑定角色, this, new float[] { 0, 15 }, 0.15f, 200 + 特殊序号 * 40, 2, "奥义", true, "千手柱间奥义抓取", "固定抓取", 13.5f, "空中受击2", 3, "千手柱间奥义抓取", 攻击方向 * 4, "水平击退", 2, 1, 15, 5, 0, 0, "定格", 1, 4, "自定义", 0, "闪白", "暂无","暂无");
            }
            else if (触发帧 == 6)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 10), 65, 5f, 2f, 60f);
            }
            else if (触发帧 == 7)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                this.生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 0), "不跟随", new Vector2(34, 5), "奥义", 绑定角色, this, new float[] { 0, 15 }, 0.15f, 250 + 特殊序号 * 50, 2, "奥义", true, "千手柱间奥义抓取", "固定抓取", 7, "空中受击2", 3, "千手柱间奥义抓取", 攻击方向 * 1, "停止", 2, 1, 5, 5, 0, 0, "定格", 1, 3, "暂无", 0, "闪白", "暂无", "暂无");
            }
            else if (触发帧 == 71)
            {
                // Event 71 adds only a camera wave effect, and it also needs RadialBlur on the
                // main camera.
                Camera.main.GetComponent<RadialBlur>().波动(2, 35);
            }
            else if (触发帧 == 8)
            {
                // After the grabs, frames 8 and 9 switch to plain attack boxes with growing width
                // (36, 37) and their own scaling (150 + 特殊序号 × 30, then 200 + 特殊序号 × 40).
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(36, 5), "奥义", 绑定角色, this, new float[] { 0, 16 }, 0.15f, 150 + 特殊序号 * 30, 1, "奥义", "浮空", 7, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 8, "空中受击1", "", "水平击退", 0, 1, 10, 5, "暂无", 0, 0.1f, 15, 0.03f, 0, "单次", 1, 6, "打击", 7, "闪红", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if (触发帧 == 9)
            {
                this.生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(37, 5), "奥义", 绑定角色, this, new float[] { 0, 16 }, 0.15f, 200 + 特殊序号 * 40, 1, "奥义", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 13f, "空中受击1", "千手柱间奥义抓取", "水平击退", 0, 1, 30, 8, "暂无", 0, 0.1f, 15, 0.15f, 0, "定格", 1, 6, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 10)
            {
                // Frame 10 ends the close-up begun at frame 1.
                战斗通用事件.Instance.镜头恢复();
            }
        }
        #endregion

    }


    /// <summary>
    /// Dispatches on the callback key that each attack box was given as its last argument. Keys
    /// that match neither branch are ignored.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "木人陷阱")
        {
            // Only the first 木人陷阱 hit inside the frame 2 to 3 window counts. Hits outside it, or
            // after the first, fall through.
            if (this.是否可以陷阱)
            {
                // The flag is cleared before the stage change, so a second hit reported during the
                // same update cannot trigger stage 75 twice.
                this.是否可以陷阱 = false;
                this.特效转阶段("", 75);
            }
        }
        else if (回调效果 == "普攻命中")
        {
            ((千手柱间)this.绑定角色).大佛命中();
        }
    }

    /// <summary>
    /// Receives grab results by key; only 彩蛋检测 and 二技能木人抓取检测 are handled.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "彩蛋检测")
        {
            // Compares the name of the target's parent object, so the grabbed character must have
            // a parent. The "(Clone)" suffix is the name Unity gives instantiated objects.
            if (命中目标.transform.parent.name == "解斑(Clone)" || 命中目标.transform.parent.name == "创立斑(Clone)")
            {
                this.播放音效(3);
                显示UI脚本.Instance.字幕显示("斑！！", 2f);
            }
        }
        else if (回调效果 == "二技能木人抓取检测")
        {
            // The guard makes only the first grab per 二技能木人飞行 cast add the extra movement. Frame 1
            // resets the flag, and frame 3 closes this path by forcing it true.
            if (!this.二技能是否抓取命中)
            {
                this.二技能是否抓取命中 = true;
                this.水平移动(2.5f, 20);
            }
        }

    }

    /// <summary>
    /// Finds the nearest character of the opposite side to this effect's 归属 and moves the effect
    /// base onto it if that character is within 水平追踪范围 on x and 1 unit on y. If 归属 is neither 己方
    /// nor 敌方, nothing happens.
    /// </summary>
    public void 木人追踪(float 水平追踪范围)
    {
        // Starting at 100 means only characters within 100 units of the base can become the chosen
        // target.
        float 最小距离 = 100;


        Vector2 角色底座位置 = new Vector2(0, 0);
        Character[] 全部角色 = null;

        if (归属 == "己方")
        {
            try
            {
                // FindObjectsOfType scans the whole scene on each call and returns only active
                // Character objects.
                全部角色 = GameObject.FindObjectsOfType<Character>();

            }
            finally
            {
                if (全部角色 != null)
                {
                    for (int i = 0; i < 全部角色.Count(); i++)
                        if (全部角色[i].角色归属 == "敌方")
                        {
                            // Using <= means that when two characters are at exactly the same
                            // distance, the later one in the array wins.
                            if (Vector2.Distance(全部角色[i].底座位置.position, this.特效底座.transform.position) <= 最小距离)
                            {
                                最小距离 = Vector2.Distance(全部角色[i].底座位置.position, this.特效底座.transform.position);
                                角色底座位置 = 全部角色[i].底座位置.position;
                            }
                        }
                    // Logs the x and y gaps to the chosen target. Only the 己方 branch prints.
                    print("追踪距离x：" + Mathf.Abs(角色底座位置.x - this.特效底座.transform.position.x) + ";追踪距离y: " + Mathf.Abs(角色底座位置.y - this.特效底座.transform.position.y));

                    // Example with 水平追踪范围 = 9: a target 6 units away on x and 0.5 on y snaps the
                    // base onto it; at 10 on x, or 1.5 on y, the base stays where it is.
                    if (Mathf.Abs(角色底座位置.x - this.特效底座.transform.position.x) <= 水平追踪范围 && Mathf.Abs(角色底座位置.y - this.特效底座.transform.position.y) <= 1)
                    {
                        // Assigning a Vector2 to a Vector3 position sets z to 0.
                        this.特效底座.transform.position = 角色底座位置;
                    }
                }
            }
        }
        else if (归属 == "敌方")
        {
            // Mirror of the 己方 branch, searching for 己方 characters instead of 敌方, without the log
            // line.
            try
            {
                全部角色 = GameObject.FindObjectsOfType<Character>();
            }
            finally
            {
                if (全部角色 != null)
                {
                    for (int i = 0; i < 全部角色.Count(); i++)
                        if (全部角色[i].角色归属 == "己方")
                        {
                            if (Vector2.Distance(全部角色[i].底座位置.position, this.特效底座.transform.position) <= 最小距离)
                            {
                                最小距离 = Vector2.Distance(全部角色[i].底座位置.position, this.特效底座.transform.position);
                                角色底座位置 = 全部角色[i].底座位置.position;
                            }
                        }
                    if (Mathf.Abs(角色底座位置.x - this.特效底座.transform.position.x) <= 水平追踪范围 && Mathf.Abs(角色底座位置.y - this.特效底座.transform.position.y) <= 1)
                    {
                        this.特效底座.transform.position = 角色底座位置;
                    }
                }
            }
        }
    }

}
