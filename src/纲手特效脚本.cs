/*
 * Drives one character's attack effects by reacting to animation events. B动画事件 reads the name of
 * the clip playing on layer 0 of 特效动画 and, for the frame tag it receives, spawns attack or grab
 * boxes, moves or snaps the effect base, shakes the screen, plays sounds or calls 特效转阶段. Hit and
 * grab results come back through 命中回调 and 抓取回调, which share three fields with the frame handlers.
 * 是否可以陷阱 opens a window in which one trap hit redirects the clip, 二技能是否抓取命中 records whether the
 * flying grab connected, and 循环计数 counts repeats of the combo loop. 木人追踪 snaps the base onto the
 * nearest opposing character when that character is close enough.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Overrides the animation-event hook and the two callbacks, and adds 木人追踪. The spawning, movement,
/// sound and phase helpers it calls come from 攻击特效脚本, because this class is not partial.
/// </summary>
public class 纲手特效脚本 : 攻击特效脚本 {
    /// <summary>
    /// Repeat counter for the 组合技特效 clip. It is reset to 0 at frame 1 and on leaving the loop, and
    /// raised at frame 3 each time the clip loops back. Being public, Unity serializes it and other
    /// scripts can read it.
    /// </summary>
    public int 循环计数;
    /// <summary>
    /// True only between frame 2 and frame 3 of 二技能木人陷阱. 命中回调 acts on a 木人陷阱 hit only while it is
    /// set and clears it at once, so at most one hit per window redirects the clip.
    /// </summary>
    private bool 是否可以陷阱;
    /// <summary>
    /// Whether the flying 木人 grab has connected. It is cleared at frame 1 of 二技能木人飞行, set by 抓取回调
    /// on the first matching grab report or forced true at frame 3, and read at frame 2 to decide
    /// whether to call 特效转阶段 with 40.
    /// </summary>
    private bool 二技能是否抓取命中;

    /// <summary>
    /// Called with the frame tag of an animation event. The tag is only a label chosen per clip, so
    /// values such as 21 and 41 appear next to 1 to 6. A tag with no branch for the current clip
    /// does nothing. Box offsets are multiplied by 攻击方向 so that every box mirrors with its sign.
    /// </summary>
    protected override void B动画事件(int 触发帧) {
        // Reads the first clip on layer 0 once. If an event fires with no clip playing on that
        // layer, the [0] index throws.
        string 特效名称信息 = 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;

        // The five 木龙 hits walk forward from behind the base to ahead of it, at x minus 11, minus
        // 4, plus 1, plus 2 and plus 4 times 攻击方向. The box widths and the second entry of the
        // float array grow toward the last hit.
        if (特效名称信息 == "一技能木龙") {
            if (触发帧 == 1) {
                是否飞行物 = true;
                战斗通用事件.Instance.屏幕抖动("", 1);
                播放音效(3);
                生成攻击框(new Vector2(特效底座.transform.position.x - 11 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 2), "一技能", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 100, 1, "一技能", "浮空", 2.5f, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 30, 5, "暂无", 0 * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            } else if (触发帧 == 2) {
                生成攻击框(new Vector2(特效底座.transform.position.x - 4 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 100, 1, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 9 * 攻击方向, 0.12f, 25, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            } else if (触发帧 == 3) {
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 130, 1, "一技能", "浮空", 4, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 9 * 攻击方向, 0.12f, 25, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            } else if (触发帧 == 4) {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 130, 1, "一技能", "浮空", 4.5f, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 11 * 攻击方向, 0.12f, 25, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            } else if (触发帧 == 5) {
                // The last hit clamps its x between the map edges widened by 8. With edges at -50
                // and 50, a base at 48 facing positive gives 52, which is kept. A base at 56 gives
                // 60, which is clamped to 58.
                生成攻击框(new Vector2(Mathf.Clamp(特效底座.transform.position.x + 4 * 攻击方向, 战斗通用事件.Instance.地图x轴边缘[0] - 8, 战斗通用事件.Instance.地图x轴边缘[1] + 8), 特效底座.transform.position.y), "跟随底座", new Vector2(24, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 150, 1, "一技能", "击飞", 14, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10, "中心吸附", 8 * 攻击方向, 0.12f, 30, 0.25f, 0, "单次", 2, 1, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        } else if (特效名称信息 == "一技能木龙防反") {
            if (触发帧 == 1) {
                是否飞行物 = true;
                战斗通用事件.Instance.屏幕抖动("", 1);
                播放音效(3);
                生成攻击框(new Vector2(特效底座.transform.position.x - 11 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 2), "一技能", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 120, 1, "一技能", "浮空", 2.5f, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 30, 5, "暂无", 0 * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 5, "打击", 7, "暂无", "暂无");
            } else if (触发帧 == 2) {
                生成攻击框(new Vector2(特效底座.transform.position.x - 4 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 120, 1, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 9 * 攻击方向, 0.12f, 25, 0, 0, "单次", 1, 5, "打击", 7, "暂无", "暂无");
            } else if (触发帧 == 3) {
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 150, 1, "一技能", "浮空", 4, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 9 * 攻击方向, 0.12f, 25, 0, 0, "单次", 1, 5, "打击", 7, "暂无", "暂无");
            } else if (触发帧 == 4) {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 150, 1, "一技能", "浮空", 4.5f, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 11 * 攻击方向, 0.12f, 25, 0, 0, "单次", 1, 5, "打击", 7, "暂无", "暂无");
            } else if (触发帧 == 5) {
                生成攻击框(new Vector2(Mathf.Clamp(特效底座.transform.position.x + 4 * 攻击方向, 战斗通用事件.Instance.地图x轴边缘[0] - 8, 战斗通用事件.Instance.地图x轴边缘[1] + 8), 特效底座.transform.position.y), "跟随底座", new Vector2(24, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 180, 1, "一技能", "击飞", 14, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10, "中心吸附", 8 * 攻击方向, 0.12f, 30, 0.25f, 0, "单次", 2, 5, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        } else if (特效名称信息 == "一技能木龙大佛") {
            // All five 大佛 boxes sit centred on the base with the same 25 by 4 size. The float
            // array's second entry grows from 6 to 25 and the ninth argument from 150 to 250. The
            // last hit uses 定格 where the others use 单次.
            if (触发帧 == 1) {
                战斗通用事件.Instance.屏幕抖动("", 2);
                播放音效(3);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25, 4), "一技能", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 150, 2, "一技能", "击飞", 6, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 8, "空中受击1", "", "水平击退", 2, 1, 5, 10, "中心吸附", 0 * 攻击方向, 0.12f, 25, 0, 0, "单次", 1, 5, "打击", 7, "暂无", "暂无");
            } else if (触发帧 == 2) {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25, 4), "一技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 150, 2, "一技能", "击飞", 6, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 8, "空中受击1", "", "水平击退", 2, 1, 5, 10, "中心吸附", 0 * 攻击方向, 0.12f, 25, 0, 0, "单次", 1, 5, "打击", 7, "暂无", "暂无");
            } else if (触发帧 == 3) {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25, 4), "一技能", 绑定角色, this, new float[] { 0, 15 }, 0.2f, 200, 2, "一技能", "击飞", 6, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 8, "空中受击1", "", "水平击退", 2, 1, 5, 10, "中心吸附", 0 * 攻击方向, 0.12f, 25, 0, 0, "单次", 1, 5, "打击", 7, "暂无", "暂无");
            } else if (触发帧 == 4) {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25, 4), "一技能", 绑定角色, this, new float[] { 0, 20 }, 0.2f, 200, 1, "一技能", "击飞", 8, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 0 * 攻击方向, 0.12f, 25, 0, 0, "单次", 1, 5, "打击", 7, "暂无", "暂无");
            } else if (触发帧 == 5) {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25, 4), "一技能", 绑定角色, this, new float[] { 0, 25 }, 0.2f, 250, 1, "一技能", "击飞", 16, "空中受击1", "击飞", 18, "空中受击1", "击飞", 18, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无", 0 * 攻击方向, 0.12f, 25, 0.25f, 0, "定格", 1, 5, "打击", 7, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }

        // 二技能
        else if (特效名称信息 == "二技能木人飞行") {
            if (触发帧 == 1) {
                // The grab flag is reset before the box whose grab callback is 二技能木人抓取检测 is
                // spawned, so a hit left over from an earlier cast cannot trigger frame 2's jump.
                特效限位 = true;
                二技能是否抓取命中 = false;
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 2), "二技能", 绑定角色, this, new float[] { 0, 9 }, 0.25f, 300, 2, "二技能", false, "千手柱间二技能抓取", "固定抓取", 1.2f, "抓取受击2", 2, "千手柱间二技能抓取", 攻击方向 * 3, "停止", 2, 1, 15, 5, 0, 0, "单次", 2, 1, "暂无", 1, "暂无", "暂无", "二技能木人抓取检测");
                水平移动(17, 60);
            } else if (触发帧 == 2) {
                // The jump happens only if 抓取回调 reported a grab between frame 1 and this frame.
                // Otherwise the clip plays on to frame 3.
                if (二技能是否抓取命中) {
                    特效转阶段("", 40);
                }
            } else if (触发帧 == 3) {
                // Setting the flag here makes 抓取回调 ignore any later 二技能木人抓取检测 report, because it
                // acts only while the flag is false.
                二技能是否抓取命中 = true;
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 2), "二技能", 绑定角色, this, new float[] { 0, 9 }, 0.3f, 100, 2, "二技能", true, "千手柱间二技能抓取", "固定抓取", 0.5f, "抓取受击1", 2, "千手柱间二技能抓取", 攻击方向 * 0, "停止", 2, 1, 15, 5, 0, 0, "单次", 1, 0, "暂无", 1, "暂无", "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                播放音效(1);
            } else if (触发帧 == 4) {
                // This hit names 千手柱间二技能抓取, the grab name used at frames 1 and 3, in the slot
                // where ordinary hits pass an empty string.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 2), "二技能", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 200, 1, "二技能", "暂无", 13, "空中受击1", "暂无", 15, "空中受击1", "暂无", 15, "空中受击1", "击飞", 14, "空中受击1", "千手柱间二技能抓取", "水平击退", 1, -1, 10, 10, "暂无", 0, 0.1f, 50, 0.2f, 0, "两次", 2, 0, "打击", 3, "暂无", "暂无");
            } else if (触发帧 == 5) {
                播放音效(0);
            }
        } else if (特效名称信息 == "二技能木人下砸") {
            if (触发帧 == 1) {
                特效限位 = true;
            } else if (触发帧 == 2) {
                // The teleport runs before the tracking, so 木人追踪 measures from the new position.
                // With range 9, a target 7 units away and 0.5 higher gets the base snapped onto
                // it, while one 10 units away does not. The hits at frames 3 and 4 then spawn at
                // wherever the base ended up.
                水平瞬移(10);
                木人追踪(9);
            } else if (触发帧 == 3) {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 100, 1, "二技能", "浮空", 1, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 14, "空中受击1", "", "停止", 1, 1, 2, 15, "暂无", 0, 0.15f, 50, 0.1f, 0, "单次", 1, 0, "暂无", 3, "暂无", "暂无");
            } else if (触发帧 == 4) {
                播放音效(1);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 300, 1, "二技能", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 14, "空中受击1", "", "水平击退", 1, 1, 15, 10, "暂无", 0, 0.1f, 50, 0.2f, 0, "两次", 2, 2, "打击", 3, "暂无", "暂无");
            } else if (触发帧 == 5) {
                播放音效(0);
            }
        } else if (特效名称信息 == "二技能木人陷阱") {
            if (触发帧 == 1) {
            } else if (触发帧 == 2) {
                // Opens the trap window and spawns a 2 second 检测 box with 0 in the ninth and tenth
                // arguments, whose hit callback name is 木人陷阱.
                是否可以陷阱 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20, 4), "一技能", 绑定角色, this, new float[] { 0, 10 }, 2f, 0, 0, "二技能", "检测", 3.5f, "空中受击1", "检测", 0.5f, "空中受击1", "检测", 5, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 0, 1, 10, 10, "暂无", 2 * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 0, "暂无", 1, "暂无", "木人陷阱");
            } else if (触发帧 == 3) {
                // Closing the window here means hits reported after frame 3 leave the clip on its
                // normal path to the 600 value box at frame 4.
                是否可以陷阱 = false;
            } else if (触发帧 == 4) {
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(23, 4), "二技能", 绑定角色, this, new float[] { 0, 15 }, 0.2f, 600, 1, "二技能", "击飞", 16, "空中受击1", "击飞", 18, "空中受击1", "击飞", 18, "空中受击1", "暂无", 14, "空中受击1", "暂无", "水平击退", 1, 1, 15, 10, "暂无", 0, 0.1f, 50, 0.3f, 0, "定格", 2, 2, "打击", 3, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                // Requires a RadialBlur component on the main camera; without one, GetComponent
                // returns null and the call throws.
                Camera.main.GetComponent<RadialBlur>().径向模糊(3, 0.6f);
            } else if (触发帧 == 5) {
                播放音效(0);
            }
        } else if (特效名称信息 == "二技能木人结印") {
            if (触发帧 == 1) {
                播放音效(0);
            }
        } else if (特效名称信息 == "二技能木人转刀") {
            if (触发帧 == 1) {
                是否飞行物 = true;
                水平移动(14, 35);
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13, 2), "一技能", 绑定角色, this, new float[] { 0, 6 }, 0.25f, 100, 1, "二技能", "浮空", 2, "空中受击1", "僵直", 1, "地面受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 18, 8, "暂无", 5 * 攻击方向, 0.1f, 15, 0.1f, 0, "单次", 1, 1, "自定义", 0, "暂无", "暂无");
            } else if (触发帧 == 3) {
                // 特效单次限位(10f) runs just before the first of the two 水平吸附 boxes at frames 3 and 4.
                // Both boxes use -6 times 攻击方向, the opposite sign of the 5 used at frame 1.
                特效单次限位(10f);
                生成攻击框(new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 2), "二技能", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 50, 1, "二技能", "浮空", 1.5f, "空中受击2", "僵直", 1, "空中受击2", "击飞", 6, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 20, 10, "水平吸附", -6 * 攻击方向, 0.15f, 40, 0, 0, "单次", 1, 7, "自定义", 0, "闪白", "暂无");
            } else if (触发帧 == 4) {
                生成攻击框(new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 2), "二技能", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 50, 1, "二技能", "击飞", 8, "空中受击2", "僵直", 11, "空中受击2", "击飞", 10, "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 20, 10, "水平吸附", -6 * 攻击方向, 0.15f, 40, 0, 0, "单次", 1, 7, "自定义", 0, "闪白", "暂无");
            } else if (触发帧 == 41) {
                水平移动(2f, -20);
            } else if (触发帧 == 5) {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2), "二技能", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 100, 1, "二技能", "击飞", 10, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, -1, 15, 10, "暂无", -2.5f * 攻击方向, 0.15f, 30, 0.2f, 0, "定格", 1, 8, "自定义", 0, "闪白", "暂无");
            } else if (触发帧 == 6) {
                播放音效(0);
            }
        }

        //二技能小手
        else if (特效名称信息 == "二技能小手大佛") {
            // The 小手 boxes come in mirrored pairs at 23, 17 and 10 units either side of the base,
            // then a single 18 wide box at the centre at frame 4. Within each pair, the x offset,
            // the 攻击方向 factor of 8 and the value before 15, 5 all flip sign, so the two sides are
            // exact mirrors.
            if (触发帧 == 1) {
                战斗通用事件.Instance.屏幕抖动("", 1);
                播放音效(3);
                生成抓取框(new Vector2(特效底座.transform.position.x + 23 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 3), "二技能", 绑定角色, this, new float[] { 0, 16 }, 0.2f, 100, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 0.3f, "地面受击2", 2, "千手柱间二技能小手抓取", 攻击方向 * -8, "水平击退", 2, -1, 15, 5, 0, 0, "单次", 1, 6, "打击", 7, "闪白", "暂无", "暂无");
                生成抓取框(new Vector2(特效底座.transform.position.x - 23 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 3), "二技能", 绑定角色, this, new float[] { 0, 16 }, 0.2f, 100, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 0.3f, "地面受击2", 2, "千手柱间二技能小手抓取", 攻击方向 * 8, "水平击退", 2, 1, 15, 5, 0, 0, "单次", 1, 6, "打击", 7, "闪白", "暂无", "暂无");
            } else if (触发帧 == 2) {
                生成抓取框(new Vector2(特效底座.transform.position.x + 17 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 3), "二技能", 绑定角色, this, new float[] { 0, 16 }, 0.2f, 100, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 0.3f, "地面受击1", 2, "千手柱间二技能小手抓取", 攻击方向 * -8, "水平击退", 2, -1, 15, 5, 0, 0, "单次", 1, 6, "打击", 7, "暂无", "暂无", "暂无");
                生成抓取框(new Vector2(特效底座.transform.position.x - 17 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 3), "二技能", 绑定角色, this, new float[] { 0, 16 }, 0.2f, 100, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 0.3f, "地面受击1", 2, "千手柱间二技能小手抓取", 攻击方向 * 8, "水平击退", 2, 1, 15, 5, 0, 0, "单次", 1, 6, "打击", 7, "暂无", "暂无", "暂无");
            } else if (触发帧 == 3) {
                生成抓取框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 3), "二技能", 绑定角色, this, new float[] { 0, 16 }, 0.2f, 150, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 0.3f, "地面受击2", 2, "千手柱间二技能小手抓取", 攻击方向 * -8, "水平击退", 2, -1, 15, 5, 0, 0, "单次", 1, 6, "打击", 7, "暂无", "暂无", "暂无");
                生成抓取框(new Vector2(特效底座.transform.position.x - 10 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 3), "二技能", 绑定角色, this, new float[] { 0, 16 }, 0.2f, 150, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 0.3f, "地面受击2", 2, "千手柱间二技能小手抓取", 攻击方向 * 8, "水平击退", 2, 1, 15, 5, 0, 0, "单次", 1, 6, "打击", 7, "暂无", "暂无", "暂无");
            } else if (触发帧 == 4) {
                // The centre grab uses 600 in the ninth argument and 急停 in place of 水平击退, and
                // fires both screen shake types, 1 and 2, together.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 3), "二技能", 绑定角色, this, new float[] { 0, 17 }, 0.2f, 600, 2, "二技能", true, "千手柱间二技能小手抓取", "固定抓取", 2f, "抓取受击1", 3, "千手柱间二技能小手抓取", 攻击方向 * 0, "急停", 2, -1, 15, 5, 0, 0, "暂无", 1, 4, "打击", 4, "闪白", "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.屏幕抖动("", 2);
            } else if (触发帧 == 5) {
                // The closing hit names 千手柱间二技能小手抓取, the same name the grab boxes use, in the slot
                // that plain hits leave empty.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25, 4), "一技能", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 300, 1, "一技能", "击飞", 16, "空中受击1", "击飞", 18, "空中受击1", "击飞", 18, "空中受击1", "击飞", 18, "空中受击1", "千手柱间二技能小手抓取", "水平击退", 1, 1, 5, 10, "暂无", 0 * 攻击方向, 0.12f, 25, 0.25f, 0, "闪白", 1, 5, "打击", 7, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
        }

        // 大佛普攻
        else if (特效名称信息 == "大佛普攻1") {
            // 大佛普攻1 does nothing at frame 1 and strikes once at frame 2. 大佛普攻2 and 大佛普攻3 share one
            // branch and differ from it only in lower values: 200 instead of 300, and 10 instead
            // of 11 on the first launch.
            if (触发帧 == 1) {
            } else if (触发帧 == 2) {
                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2), "二技能", 绑定角色, this, new float[] { 0, 30 }, 0.2f, 300, 0, "普攻", "击飞", 11, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5, 10, "暂无", 0 * 攻击方向, 0.15f, 65, 0.2f, 0, "暂无", 1, 3, "打击", 4, "暂无", "暂无");
            }
        } else if (特效名称信息 == "大佛普攻2" || 特效名称信息 == "大佛普攻3") {
            if (触发帧 == 1) {
            } else if (触发帧 == 2) {
                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2), "二技能", 绑定角色, this, new float[] { 0, 30 }, 0.2f, 200, 0, "普攻", "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5, 10, "暂无", 0 * 攻击方向, 0.15f, 65, 0.15f, 0, "暂无", 1, 4, "打击", 4, "暂无", "暂无");
            }
        } else if (特效名称信息 == "普攻木遁") {
            if (触发帧 == 1) {
            } else if (触发帧 == 2) {
                播放音效(0);
            }
        }

        // 二技能木人强化 
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能木人强化") {
            if (触发帧 == 1) {
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                // This grab is followed at frame 2 by a hit that names the same grab, 创立柱间二技能抓取,
                // in its follow-up slot.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25, 4), "二技能", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 600, 2, "二技能", true, "创立柱间二技能抓取", "固定抓取", 3, "抓取受击1", 2.5f, "创立柱间二技能抓取", 攻击方向 * 0, "停止", 2, 1, 15, 5, 0, 0, "暂无", 2, 2, "暂无", 1, "暂无", "暂无", "暂无");
            } else if (触发帧 == 2) {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20, 4), "二技能", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 350, 1, "二技能", "击飞", 15, "空中受击1", "击飞", 17, "空中受击1", "击飞", 17, "空中受击1", "击飞", 16, "空中受击1", "创立柱间二技能抓取", "水平击退", 1, 1, 15, 10, "暂无", 0, 0.1f, 50, 0.25f, 0, "两次", 2, 3, "打击", 3, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                播放音效(1);
            }
        }

        // 普攻木人
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻木人1") {
            // Both 普攻木人 clips move at frame 1 and hit once at frame 2 with a 水平吸附 box 3 units
            // behind the base. The second clip moves further (15.5 against 13.5) and its ninth
            // argument is higher (100 against 60).
            if (触发帧 == 1) {
                是否飞行物 = true;
                特效限位 = true;
                水平移动(13.5f, 35);
            } else if (触发帧 == 2) {
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x - 3 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 60, 0, "普攻", "浮空", 2, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5, 10, "水平吸附", 6 * 攻击方向, 0.1f, 45, 0.05f, 0, "单次", 1, 1, "打击", 6, "暂无", "暂无");
            } else if (触发帧 == 3) {
                播放音效(0);
            }
        } else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻木人2") {
            if (触发帧 == 1) {
                是否飞行物 = true;
                特效限位 = true;
                水平移动(15.5f, 45);
            } else if (触发帧 == 2) {
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x - 3 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 100, 0, "普攻", "击飞", 10, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5, 10, "水平吸附", 5 * 攻击方向, 0.1f, 35, 0.15f, 0, "单次", 2, 1, "打击", 6, "暂无", "暂无");
            } else if (触发帧 == 3) {
                播放音效(0);
            }
        }

        // 组合技、奥义
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技特效") {
            if (触发帧 == 1) {
                特效限位 = true;
                水平移动(25, 25);
                // Resetting here makes each cast start its loop from zero.
                循环计数 = 0;
            } else if (触发帧 == 21) {
                // Tag 21 spawns a 纯吸附 box with 0 in the ninth argument, plus the 坑 effect from
                // 通用特效预制体[0], so that array must hold at least one element.
                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16, 5), "组合技", 绑定角色, this, new float[] { 0, 8 }, 0.15f, 0, 2, "组合技", "纯吸附", 4, "空中受击1", "纯吸附", 5, "空中受击1", "纯吸附", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 10, 10, "中心吸附", 3 * 攻击方向, 0.1f, 12, 0, 0, "暂无", 1, 0, "暂无", 1, "暂无", "暂无");
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "坑", "不跟随", this);
            } else if (触发帧 == 2) {
                生成抓取框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "组合技", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 150, 2, "组合技", true, "五条组合技抓取", "固定抓取", 2, "抓取受击2", 2, "五条组合技抓取", 攻击方向 * 2, "水平击退", 2, 1, 15, 5, 0, 0, "单次", 2, 1, "斩击", 1, "暂无", "暂无", "暂无");
            } else if (触发帧 == 3) {
                // Arrivals at frame 3 with counts 0, 1 and 2 call 特效转阶段 with 2 and raise the
                // count. The fourth arrival, with count 3, calls it with 14 and resets the count,
                // so it also reads 0 after the loop ends.
                if (循环计数 > 2) {
                    特效转阶段("", 14);
                    循环计数 = 0;

                } else {
                    特效转阶段("", 2);
                    循环计数 += 1;
                }

            } else if (触发帧 == 4) {
                // The 组合技滤镜 effect is placed at the main camera's position and follows the camera,
                // while the final hit stays on the base.
                生成纯特效(通用特效预制体[0], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), 攻击方向, "组合技滤镜", "跟随镜头", this);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 3), "组合技", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 300, 1, "组合技", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "击飞", 16, "空中受击1", "五条组合技抓取", "水平击退", 1, 1, 10, 10, "中心吸附", 0 * 攻击方向, 0.1f, 40, 0.3f, 0, "单次", 2, 2, "斩击", 1, "暂无", "暂无");
            }
        } else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效") {
            if (触发帧 == 1) {
                // The 奥义 boxes use 不跟随 rather than 跟随底座, which the other boxes use.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 0), "不跟随", new Vector2(28, 5), "奥义", 绑定角色, this, new float[] { 0, 16 }, 0.15f, 300, 2, "奥义", true, "创立柱间奥义抓取", "固定抓取", 5, "空中受击1", 3, "创立柱间奥义抓取", 攻击方向 * 5, "停止", 2, 1, 5, 5, 0, 0, "定格", 2, 1, "打击", 4, "暂无", "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 0.5f);
            } else if (触发帧 == 2) {
                特效单次限位(0);
                // This grab carries the 彩蛋检测 callback that 抓取回调 checks. The close-up that follows
                // is centred 10 units above the base.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(28, 5), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.15f, 100, 2, "奥义", true, "创立柱间奥义抓取", "固定抓取", 0.2f, "抓取受击1", 4, "创立柱间奥义抓取", 攻击方向 * 0, "停止", 2, 1, 5, 5, 0, 0, "两次", 2, 0, "打击", 3, "暂无", "暂无", "彩蛋检测");

                //固定时间，固定y轴 
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 10), 65, 7, 1.35f, 60);

            } else if (触发帧 == 3) {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25, 5), "奥义", 绑定角色, this, new float[] { 0, 14 }, 0.15f, 300, 1, "奥义", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "创立柱间奥义抓取", "水平击退", 1, 1, 5, 25, "暂无", 0, 0.1f, 15, 0.5f, 0, "定格", 2, 2, "暂无", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            } else if (触发帧 == 4) {
                战斗通用事件.Instance.屏幕抖动("", 1);
                // The ninth argument is 70 plus 15 times 特殊序号, so 特殊序号 2 gives 100.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25, 5), "奥义", 绑定角色, this, new float[] { 0, 14 }, 0.15f, 70 + 特殊序号 * 15, 1, "奥义", "浮空", 2.5f, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 1, 25, "暂无", 0, 0.1f, 15, 0, 0, "单次", 1, 3, "暂无", 4, "暂无", "暂无");
            } else if (触发帧 == 5) {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25, 5), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.15f, 150, 1, "奥义", "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 8, "空中受击1", "", "水平击退", 0, 1, 5, 15, "暂无", 0, 0.1f, 15, 0.12f, 0, "定格", 1, 1, "暂无", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                // Ends the sequence: it lifts the bound character's animation stop and
                // disappearance, then restores the camera that frame 2 put into a close-up.
                绑定角色.动画停止解除();
                绑定角色.消失解除();
                战斗通用事件.Instance.镜头恢复();
            }
        }
    }

    /// <summary>
    /// Only a 木人陷阱 hit while the trap window is open has an effect. The flag is cleared before
    /// 特效转阶段 is called with 105, so further hits in the same window are ignored. Other callback
    /// names do nothing.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标) {
        if (回调效果 == "木人陷阱" && 是否可以陷阱) {
            是否可以陷阱 = false;
            特效转阶段("", 105);
        }
    }

    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标) {
        if (回调效果 == "彩蛋检测") {
            // Compares the name of the grabbed target's parent object, so the target must have a
            // parent transform. A match plays sound 0 and calls 字幕显示 with 2.
            if (命中目标.transform.parent.name == "解斑(Clone)") {
                播放音效(0);
                显示UI脚本.Instance.字幕显示("斑！！", 2);
            }
        } else if (回调效果 == "二技能木人抓取检测" && !二技能是否抓取命中) {
            二技能是否抓取命中 = true;
            水平移动(2.5f, 20);
        }
    }

    /// <summary>
    /// Searches every Character in the scene for the nearest one whose side is opposite to 归属,
    /// starting from a limit of 100. A candidate is kept whenever its distance is at most the best
    /// so far, so on a tie the later one in the array wins. The base moves onto that character only
    /// when it is within 水平追踪范围 horizontally and within 1 vertically. An 归属 other than 己方 or 敌方
    /// leaves the base unchanged.
    /// </summary>
    public void 木人追踪(float 水平追踪范围) {
        float num = 100;
        Vector2 zero = new Vector2(0, 0);
        Character[] array = null;

        if (归属 == "己方") {
            array = FindObjectsOfType<Character>();
            if (array != null) {
                for (int i = 0; i < array.Count<Character>(); i++) {
                    // Distance is measured in 2D between the character's 底座位置 and the effect base;
                    // both positions drop their z when converted to Vector2.
                    if (array[i].角色归属 == "敌方" && Vector2.Distance((Vector2)array[i].底座位置.position, 特效底座.transform.position) <= num) {
                        num = Vector2.Distance((Vector2)array[i].底座位置.position, 特效底座.transform.position);
                        zero = (Vector2)array[i].底座位置.position;
                    }
                }
                // Logs the horizontal and vertical gaps; only the 己方 branch prints them.
                print("追踪距离x：" + Mathf.Abs(zero.x - 特效底座.transform.position.x) + ";追踪距离y: " + Mathf.Abs(zero.y - 特效底座.transform.position.y));
                if (Mathf.Abs(zero.x - 特效底座.transform.position.x) <= 水平追踪范围 && Mathf.Abs(zero.y - 特效底座.transform.position.y) <= 1) {
                    // The snapped position takes the target's x and y and sets z to 0.
                    特效底座.transform.position = new Vector3(zero.x, zero.y, 0);
                }
            }
        } else if (归属 == "敌方") {
            array = FindObjectsOfType<Character>();
            if (array != null) {
                for (int i = 0; i < array.Count<Character>(); i++) {
                    // Mirrors the branch above with the sides swapped, and leaves out the log.
                    if (array[i].角色归属 == "己方" && Vector2.Distance((Vector2)array[i].底座位置.position, 特效底座.transform.position) <= num) {
                        num = Vector2.Distance((Vector2)array[i].底座位置.position, 特效底座.transform.position);
                        zero = (Vector2)array[i].底座位置.position;
                    }
                }
                if (Mathf.Abs(zero.x - 特效底座.transform.position.x) <= 水平追踪范围 && Mathf.Abs(zero.y - 特效底座.transform.position.y) <= 1) {
                    特效底座.transform.position = new Vector3(zero.x, zero.y, 0);
                }
            }
        }
    }
}
