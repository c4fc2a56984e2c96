/*
 * Drives the hit boxes, grabs, camera effects and sounds of one character's spawned effect objects
 * from animation events. B动画事件 is the entry point. It first picks a branch by the name of the clip
 * playing on animator layer 0, then by the integer the event passes, so the same number means
 * different things in different clips. Detection boxes spawned there carry a string tag that comes
 * back through 命中回调 or 抓取回调, and those callbacks jump the effect to a later stage with 特效转阶段. The
 * 一技能是否命中 flag is shared between the animation events and 命中回调, so each detection starts its
 * follow-up stage only once until a later event resets the flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Overrides the base effect script's animation-event hook and both callbacks. The ultimate branch
/// casts 绑定角色 to 晓鼬, so binding this script to any other Character type throws an
/// InvalidCastException at that event.
/// </summary>
public class 晓鼬特效脚本 : 攻击特效脚本
{
    public bool 二技能抓取命中;
    public bool 分身是否长按;
    public bool 分身可换位;
    /// <summary>
    /// One-shot gate for the detection callbacks: 命中回调 reacts to "分身爆炸", "火球爆炸" and "分身大爆炸检测" only
    /// while this is false, and sets it true when it does. The animation events reset it to false
    /// at the start of a cast and set it true once the explosion is reached.
    /// </summary>
    public bool 一技能是否命中;
    /// <summary>
    /// Renderers used during the ultimate; at its first event each one is given the marked enemy's
    /// sprite, or cleared to null when no enemy is marked.
    /// </summary>
    public List<SpriteRenderer> 奥义假人;
    /// <summary>
    /// 负片效果 swaps 负片材质 onto the target and afterwards assigns 原材质, whatever material the target had
    /// before.
    /// </summary>
    public Material 负片材质,原材质;
    /// <summary>
    /// Dispatches on two levels: the current clip name, then 触发帧. Values such as 11, 21, 41 or 42
    /// are event ids, not frame positions. They are tested out of numeric order, so the order of
    /// the tests says nothing about play order.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        // Every else-if reads the clip info again and takes the first clip of layer 0's current
        // state, so during a blend only that clip's branch runs.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "分身普攻1")
        {
            if (触发帧 == 1)
            {
                // Marks the effect as a projectile for the base class before the first box is
                // spawned and the base starts moving.
                是否飞行物 = true;
                播放音效(0);
                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6, 1.5f), "普攻", 绑定角色, this, new float[] { 0f, 5f }, .2f, 50, 0, "普攻", "击飞", 4f, "空中受击1", "僵直", .5f, "地面受击1", "击飞", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 30f, 5f, "暂无", 3.5f * 攻击方向, .1f, 20f, 0f, 0f, "单次", 1, 0, "斩击", 3, "暂无", "暂无");
                水平移动(15, 45);
            }
            else if (触发帧 == 11)
            {
                // Event 11 of this clip only sets the limit flag and spawns nothing.
                特效限位 = true;
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 1.5f), "普攻", 绑定角色, this, new float[] { 0f, 6f }, .2f, 80, 0, "普攻", "击飞", 6f, "空中受击1", "僵直", .8f, "地面受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 25f, 6f, "暂无", 3.5f * 攻击方向, .1f, 20f, 0f, 0f, "单次", 1, 1, "斩击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                // The finishing hit is centred on the base (offset 0), while the two earlier hits
                // sit 2 units behind it along 攻击方向.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "普攻", 绑定角色, this, new float[] { 0f, 7f }, .2f, 150, 0, "普攻", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 10f, 10f, "暂无", 2f * 攻击方向, .2f, 20f, 0.2f, 0f, "暂无", 2, 3, "属性", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                播放音效(3);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "分身手里剑")
        {
            if (触发帧 == 0)
            {
                // Turns the clone around before the throw. The near-zero 水平移动 call presumably
                // halts its drift first.
                水平移动(.1f, 20);
                播放音效(1);
                // Worked case: with 攻击方向 1 it becomes -1 and the base gets the same non-identity
                // rotation 天照移动 uses for the other side; with -1 it becomes 1 and the rotation is
                // reset. Any other value leaves both direction and rotation unchanged.
                if (攻击方向 == 1)
                {
                    攻击方向 = -1;
                    特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
                }
                else if (攻击方向 == -1)
                {
                    攻击方向 = 1;
                    特效底座.transform.rotation = Quaternion.identity;
                }
            }
            else if (触发帧 == 1)
            {
                // The box centre is 7.5 units along the new direction; after a flip to -1 it is at
                // base.x - 7.5, so the 16-wide box reaches from the base outward.
                生成攻击框(new Vector2(特效底座.transform.position.x + 7.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16, 1.5f), "普攻4段", 绑定角色, this, new float[] { 0f, 7f }, .15f, 60, 0, "普攻", "浮空", 2.5f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 23f, 7f, "水平吸附", 0f * 攻击方向, .1f, 15f, 0f, 0f, "单次", 1, 2, "打击", 6, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 7.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(17, 1.5f), "普攻4段", 绑定角色, this, new float[] { 0f, 8f }, .15f, 150, 0, "普攻", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 10f, 15f, "暂无", 0f * 攻击方向, 0, 0f, 0.15f, 0f, "单次", 1, 2, "打击", 6, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "普攻", 绑定角色, this, new float[] { 0f, 8f }, .2f, 200, 0, "普攻", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 10f, 10f, "暂无", 2f * 攻击方向, .2f, 20f, 0.2f, 0f, "暂无", 2, 3, "属性", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                播放音效(3);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "豪火球")
        {
            if (触发帧 == 1)
            {
                // The limit, projectile and hit flags are set together at the start of the
                // fireball. Clearing 一技能是否命中 here re-arms the "火球爆炸" callback for this cast.
                特效限位 = true;
                是否飞行物 = true;
                一技能是否命中 = false;
                // This is a detection box tagged "火球爆炸". When it touches something, 命中回调 stops the
                // ball and jumps to stage 10 instead of waiting for the next animation event.
                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "一技能", 绑定角色, this, new float[] { 0f, 6f }, .55f, 50, 0, "普攻", "检测", 3.5f, "空中受击1", "僵直", .5f, "空中受击1", "检测", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 0, 1, 10f, 10f, "暂无", 2f * 攻击方向, .1f, 20f, 0f, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "火球爆炸");
                水平移动(18, 30);
            }
            else if (触发帧 == 2)
            {
                // Setting the flag at the explosion makes any "火球爆炸" report that arrives later do
                // nothing, so stage 10 cannot be re-entered after the blast.
                一技能是否命中 = true;
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2.5f), "普攻", 绑定角色, this, new float[] { 0f, 7f }, .2f, 200, 0, "普攻", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 5f, 16f, "暂无", 6f * 攻击方向, .2f, 30f, 0.16f, 0f, "暂无", 2, 1, "属性", 1, "闪红", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "分身大爆炸")
        {
            if (触发帧 == 1)
            {
                特效限位 = true;
                是否飞行物 = true;
                // Re-arms the "分身爆炸" callback for this cast, the same way as the fireball.
                一技能是否命中 = false;
                // Detection box tagged "分身爆炸"; a contact sends the effect to stage 11 through
                // 命中回调.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 7f }, .55f, 0, 1, "一技能", "检测", 3.5f, "空中受击1", "检测", 5f, "空中受击1", "检测", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "暂无", 2f * 攻击方向, .1f, 20f, 0f, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "分身爆炸");
                水平移动(19, 35);
            }
            else if (触发帧 == 11)
            {
                // Event 11 runs after the stage-11 jump. It ends projectile mode, nearly stops
                // movement, keeps the gate closed and moves on to stage 29.
                是否飞行物 = false;
                一技能是否命中 = true;
                水平移动(.1f, 25);
                特效转阶段("", 29);
            }
            else if (触发帧 == 2)
            {
                // The slash sequence starts here, so projectile mode is turned off before the
                // first slash box.
                是否飞行物 = false;
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "秘卷", 绑定角色, this, new float[] { 0f, 7f }, .2f, 120, 1, "秘卷", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 16f, "水平吸附", 1f * 攻击方向, .1f, 20f, 0f, 0f, "单次", 1, 2, "斩击", 1, "闪黑", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "秘卷", 绑定角色, this, new float[] { 3f, 10f }, .2f, 120, 1, "秘卷", "浮空", 6f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 16f, "水平吸附", 1f * 攻击方向, .1f, 20f, 0.1f, 0f, "暂无", 1, 0, "斩击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2), "秘卷", 绑定角色, this, new float[] { 0f, 13f }, .2f, 250, 1, "秘卷", "击飞", 15f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 16f, "暂无", 6f * 攻击方向, .2f, 30f, 0.15f, 0f, "暂无", 2, 5, "属性", 4, "闪黑", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                播放音效(3);
            }
            else if (触发帧 == 41)
            {
                // Lasts 1 second, much longer than the other boxes, and only detects; its
                // "分身大爆炸检测" tag lets 命中回调 jump to stage 42 when it touches a target while the gate
                // is open.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2), "秘卷", 绑定角色, this, new float[] { 0f, 7f }, 1f, 250, 1, "秘卷", "检测", 15f, "空中受击1", "检测", 17f, "空中受击1", "检测", 17f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 16f, "暂无", 6f * 攻击方向, .2f, 30f, 0.15f, 0f, "暂无", 2, 5, "属性", 4, "暂无", "分身大爆炸检测");
            }
            else if (触发帧 == 42)
            {
                // Event 42 is the explosion that the stage-42 jump leads to; it closes the gate
                // before dealing the damage.
                一技能是否命中 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2), "秘卷", 绑定角色, this, new float[] { 0f, 7f }, .2f, 250, 1, "秘卷", "击飞", 15f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 16f, "暂无", 6f * 攻击方向, .2f, 30f, 0.15f, 0f, "暂无", 2, 5, "属性", 4, "闪黑", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                播放音效(3);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "天照一技能")
        {
            if (触发帧 == 1)
            {
                // The start of this clip and of 组合技一 both call 特效单次限位(0) and set 特效限位, so they
                // share the same opening.
                特效单次限位(0);
                特效限位 = true;
                是否飞行物 = false;
            }
            else if (触发帧 == 11)
            {
                播放音效(4);
                // The grab box is placed 2 units behind the base and uses "不跟随", so it stays where
                // it was spawned instead of following the base.
                生成抓取框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15, 3), "一技能", 绑定角色, this, new float[] { 0f, 18f }, .2f, 150, 2, "一技能", true, "晓鼬一技能抓取", "固定抓取", 3.5f, "抓取受击1", .6f, "晓鼬一技能抓取", 攻击方向 * 2, "停止", 2, 1, 5f, 5f, 0f, 0f, "暂无", 2, 1, "暂无", 3, "暂无", "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 21)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, .2f, 100, 1, "一技能", "击飞", 6f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 16f, "中心吸附", 0f * 攻击方向, .1f, 20f, 0.1f, 0f, "单次", 1, 4, "属性", 4, "闪黑", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 22)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 18f }, .2f, 100, 1, "一技能", "击飞", 4f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 16f, "暂无", 0f * 攻击方向, .1f, 20f, 0f, 0f, "单次", 0, 4, "属性", 4, "暂无", "暂无");
            }
            else if (触发帧 == 23)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 3), "一技能", 绑定角色, this, new float[] { 0f, 18f }, .2f, 200, 1, "一技能", "击飞", 15f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 16f, "暂无", 6f * 攻击方向, .2f, 30f, 0.15f, 0f, "两次", 2, 5, "属性", 4, "闪黑", "暂无");
            }
            else if (触发帧 == 3)
            {
                // The "黑炎" box uses "纯伤害" for all three reaction slots and passes zeros where the
                // other boxes pass their trailing motion values.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(12, 2.5f), "黑炎", 绑定角色, this, new float[] { 0f, 4f }, .15f, 30, 1, "一技能", "纯伤害", 9f, "空中受击1", "纯伤害", 10f, "空中受击1", "纯伤害", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 1, 4, "属性", 4, "闪黑", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技一")
        {
            if (触发帧 == 1)
            {
                特效单次限位(0);
                特效限位 = true;
            }
            else if (触发帧 == 11)
            {
                // The grab is tagged "彩蛋检测", which 抓取回调 uses to flash an invert and show a line
                // chosen by the caught target's object name.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16, 3), "组合技", 绑定角色, this, new float[] { 0f, 12f }, .2f, 150, 2, "组合技", true, "晓鼬一技能抓取", "固定抓取", 0.5f, "抓取受击1", 2.5f, "晓鼬一技能抓取", 攻击方向 * 0, "停止", 2, 1, 5f, 5f, 0f, 0f, "单次", 2, 1, "暂无", 3, "暂无", "闪白", "彩蛋检测");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 21)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 7f }, .2f, 100, 1, "组合技", "击飞", 6f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 16f, "中心吸附", 0f * 攻击方向, .1f, 20f, 0.1f, 0f, "单次", 1, 4, "属性", 4, "闪黑", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 22)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 12f }, .2f, 80, 1, "组合技", "击飞", 4f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 16f, "暂无", 0f * 攻击方向, .1f, 20f, 0f, 0f, "单次", 0, 4, "属性", 4, "暂无", "暂无");
            }
            else if (触发帧 == 23)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 3), "一技能", 绑定角色, this, new float[] { 0f, 12f }, .2f, 120, 1, "组合技", "击飞", 12f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "晓鼬一技能抓取", "水平击退", 1, 1, 5f, 16f, "暂无", 6f * 攻击方向, .2f, 30f, 0.2f, 0f, "单次", 1, 5, "属性", 4, "闪黑", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 3), "一技能", 绑定角色, this, new float[] { 0f, 12f }, .2f, 100, 1, "组合技", "击飞", 14f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 18f, "空中受击1", "", "水平击退", 1, 1, 5f, 16f, "暂无", 6f * 攻击方向, .2f, 30f, 0.2f, 0f, "两次", 2, 5, "属性", 4, "闪黑", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15, 3), "黑炎", 绑定角色, this, new float[] { 0f, 4f }, .15f, 30, 1, "组合技", "纯伤害", 9f, "空中受击1", "纯伤害", 10f, "空中受击1", "纯伤害", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 1, 4, "属性", 4, "闪黑", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "分身二技能")
        {
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "二技能", 绑定角色, this, new float[] { 0f, 7f }, .2f, 150, 1, "二技能", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "暂无", 2f * 攻击方向, .2f, 20f, 0.2f, 0f, "暂无", 2, 3, "属性", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                播放音效(3);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效" || 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效2")
        {
            if (触发帧 == 1)
            {
                // The character-specific field 奥义标记敌方 is read here, which is what requires 绑定角色 to
                // be a 晓鼬.
                晓鼬 绑定角色1 = (晓鼬)绑定角色;
                // Unity's implicit bool on objects is used here, so a destroyed marked enemy
                // counts as none and takes the else path.
                if (绑定角色1.奥义标记敌方)
                {
                    foreach (SpriteRenderer 假人 in 奥义假人)
                    {
                        // GetComponentInChildren returns the first SpriteRenderer under the enemy,
                        // so every dummy shows the same sprite as that renderer.
                        假人.sprite = 绑定角色1.奥义标记敌方.GetComponentInChildren<SpriteRenderer>().sprite;
                    }
                    // The coroutine runs on this effect object and applies the negative material
                    // to the marked enemy for 3.3 seconds.
                    StartCoroutine(负片效果(绑定角色1.奥义标记敌方, 3.3f));
                }
                else
                {
                    foreach (SpriteRenderer 假人 in 奥义假人)
                    {
                        假人.sprite = null;
                    }
                }
                // The camera close-up targets 4.8 units above the base; the unlimited close-up is
                // used, and event 5 restores the camera.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 4.8f), 60f, 7f, 1.15f, 30f);
                // The opening grab is tagged "奥义彩蛋检测", which 抓取回调 checks for one specific target
                // object name.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25, 5), "奥义", 绑定角色, this, new float[] { 0f, 20f }, .15f, 100, 2, "奥义", true, "晓鼬奥义抓取", "固定抓取", 2f, "抓取受击1", 6f, "晓鼬奥义抓取", 攻击方向 * 0, "停止", 2, 1, 5f, 5f, 0f, 0f, "两次", 2, 0, "打击", 3, "暂无", "闪白", "奥义彩蛋检测");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20, 4), "奥义", 绑定角色, this, new float[] { 0f, 20f }, .15f, 150, 2, "奥义", "浮空", 2f, "空中受击1", "浮空", 2f, "空中受击1", "浮空", 2f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 10f, 5f, "中心吸附", 0f * 攻击方向, .2f, 20f, 0f, 0f, "单次", 1, 1, "斩击", 2, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 5f), 20f, 5f, 1f, 20f);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(18, 5), "奥义", 绑定角色, this, new float[] { 0f, 20f }, .15f, 100, 2, "奥义", true, "晓鼬奥义抓取", "固定抓取", 0f, "地面受击2", 4f, "晓鼬奥义抓取", 攻击方向 * 0, "停止", 2, 1, 5f, 5f, 0f, 0f, "两次", 2, 0, "打击", 3, "暂无", "闪白", "暂无");
                // The radial blur is started on the main camera's RadialBlur component, so this
                // event requires that component to exist.
                Camera.main.GetComponent<RadialBlur>().径向模糊(7.5f, 3f);
                // Both ultimate clips share every event, and this is the only difference: only
                // "奥义特效" stops time for 1.8 on the bound character.
                if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
                {
                    绑定角色.时停(1.8f);
                }
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25, 5), "奥义", 绑定角色, this, new float[] { 0f, 120f }, .15f, 100, 1, "奥义", "击飞", 3f, "空中受击1", "僵直", 1f, "地面受击2", "击飞", 5f, "空中受击1", "僵直", 1, "地面受击1", "晓鼬奥义抓取", "水平击退", 1, 1, 5f, 15f, "暂无", 0f * 攻击方向, .2f, 20f, 0.2f, 0f, "单次", 2, 2, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 41)
            {
                // The two branches differ only in the reaction animation for the grounded
                // stiffness case, "地面受击2" versus "地面受击1"; the odds depend on MyTools.生成随机数.
                if (MyTools.生成随机数(0, 1) == 0)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25, 5), "奥义", 绑定角色, this, new float[] { 0f, 20f }, .15f, 90, 1, "奥义", "击飞", 3f, "空中受击1", "僵直", 1f, "地面受击2", "击飞", 5f, "空中受击1", "暂无", 1, "地面受击2", "", "水平击退", 1, 1, 5f, 15f, "暂无", 0f * 攻击方向, .2f, 20f, 0.1f, 0f, "单次", 2, 2, "打击", 7, "暂无", "暂无");
                }
                else
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25, 5), "奥义", 绑定角色, this, new float[] { 0f, 20f }, .15f, 90, 1, "奥义", "击飞", 3f, "空中受击1", "僵直", 1f, "地面受击1", "击飞", 5f, "空中受击1", "暂无", 1, "地面受击2", "", "水平击退", 1, 1, 5f, 15f, "暂无", 0f * 攻击方向, .2f, 20f, 0.1f, 0f, "单次", 2, 2, "打击", 7, "暂无", "暂无");
                }
            }
            else if (触发帧 == 42)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30, 6), "奥义", 绑定角色, this, new float[] { 0f, 20f }, .2f, 200, 1, "奥义", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 1, "地面受击2", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f * 攻击方向, .2f, 20f, 0.2f, 0f, "定格", 2, 2, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 5)
            {
                // Closing sequence: a short invert flash, the character moves to its next ultimate
                // stage, animation stop is released, and the camera is restored. Calling 镜头恢复 here
                // is what ends the close-ups started at events 1 and 3.
                Camera.main.GetComponent<RadialBlur>().反色(.4f);
                绑定角色.攻击转阶段("奥义", "奥义", 40, false);
                绑定角色.动画停止解除();
                战斗通用事件.Instance.镜头恢复();
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "天照移动")
        {
            if (触发帧 == 1)
            {
                是否飞行物 = true;
                // This detection box is tagged "天照触发"; a hit zeroes the follow-up timer and jumps
                // to stage 1 at once.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6, 1.8f), "一技能", 绑定角色, this, new float[] { 0f, 5f }, .2f, 100, 1, "一技能", "检测", 6f, "空中受击1", "检测", 8f, "空中受击1", "检测", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 16f, "暂无", 0f * 攻击方向, .1f, 20f, 0f, 0f, "单次", 1, 4, "属性", 4, "暂无", "天照触发");
            }
            else if (触发帧 == 2)
            {
                // Without a hit, event 2 loops back to stage 1 only while the character's
                // follow-up window is still open; 命中回调 closing it to 0 is what stops this branch.
                if (绑定角色.一技能2段可接计时 > 0)
                {
                    特效转阶段("", 1);
                }
            }
            else if (触发帧 == 3)
            {
                // Event 3 returns to stage 1 with no condition.
                特效转阶段("", 1);
            }
        }
    }
    /// <summary>
    /// Faces the effect by 方向 and steps it. x is measured from the base's position, but y builds on
    /// this object's own y. Worked case: 方向 1, y 2 and a 0.02 s frame give x = base.x + 0.2 and y =
    /// current y + 0.16, since 0.4 * 10 = 4 units per second per unit of y.
    /// </summary>
    public void 天照移动(float 方向, float y)
    {
        // Only exactly 1 gives identity; every other value, including 0, gets the flipped rotation
        // while x still moves by 方向 * 10 * deltaTime.
        if (方向 == 1)
        {
            transform.rotation = Quaternion.identity;
        }
        else
        {
            transform.rotation = new Quaternion(0, 180, 0, 0);
        }
        transform.position = new Vector2(特效底座.transform.position.x + 方向 * 10 * Time.deltaTime, transform.position.y + y * 0.4f * 10 * Time.deltaTime);
    }
    /// <summary>
    /// Called with the tag string of a detection box. The three gated branches check 一技能是否命中 and
    /// close it before jumping, so repeated contacts in the same cast start each follow-up only
    /// once.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "分身爆炸" && !一技能是否命中)
        {
            一技能是否命中 = true;
            // Slows the clone to a short glide into the stage-11 animation, whose event 11 then
            // halts it.
            水平移动(4, 15);
            特效转阶段("", 11);
        }
        else if (回调效果 == "火球爆炸" && !一技能是否命中)
        {
            一技能是否命中 = true;
            水平移动(.1f, 20);
            // Stage 10 is the fireball's burst reached early on contact.
            特效转阶段("", 10);
        }
        else if (回调效果 == "天照触发")
        {
            // Closing the follow-up window keeps event 2 of "天照移动" from jumping again after this
            // forced jump.
            绑定角色.一技能2段可接计时 = 0;
            特效转阶段("", 1);
        }
        else if (回调效果 == "分身大爆炸检测" && !一技能是否命中)
        {
            是否飞行物 = false;
            一技能是否命中 = true;
            // Turns off projectile mode before jumping to stage 42, whose event sets the gate
            // again harmlessly and deals the blast.
            特效转阶段("", 42);
        }
    }
    /// <summary>
    /// Reached from grabs tagged "彩蛋检测" or "奥义彩蛋检测". It compares the grabbed target's parent object
    /// name and shows a matching subtitle through 显示UI脚本.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "彩蛋检测")
        {
            // The invert plays on every "彩蛋检测" grab, even when no name below matches.
            Camera.main.GetComponent<RadialBlur>().反色(.2f);
            // The comparison includes the "(Clone)" suffix that Unity adds to instantiated
            // objects, so a renamed or non-instantiated parent never matches. A target without a
            // parent would make transform.parent null here.
            if (命中目标.transform.parent.name == "疾风佐助(Clone)")
            {
                显示UI脚本.Instance.字幕显示("憎恨我，然后变强吧！", 2);
            }
            else if (命中目标.transform.parent.name == "骨架佐(Clone)")
            {
                显示UI脚本.Instance.字幕显示("这就是你想让我看到的现实吗？", 2);
            }
            else if (命中目标.transform.parent.name == "紫狗(Clone)")
            {
                显示UI脚本.Instance.字幕显示("原谅我佐助，这是最后一次了…", 2);
            }
            else if (命中目标.transform.parent.name == "止水(Clone)")
            {
                显示UI脚本.Instance.字幕显示("止水…生命为什么会争斗呢？", 2);
            }
        }
        else if (回调效果 == "奥义彩蛋检测")
        {
            // Only one name is checked for the ultimate, and it uses a display value of 3 where
            // the others use 2.
            if (命中目标.transform.parent.name == "疾风卡(Clone)")
            {
                显示UI脚本.Instance.字幕显示("万花筒写轮眼之间亦有差距…", 3);
            }
        }
    }
    /// <summary>
    /// Puts 负片材质 on the target's first child SpriteRenderer, waits, then assigns 原材质 to whichever
    /// renderer is first at that moment.
    /// </summary>
    private IEnumerator 负片效果(Character 命中目标,float time)
    {
        命中目标.GetComponentInChildren<SpriteRenderer>().material = 负片材质;
        // WaitForSeconds runs on scaled time, so a time stop or slowed timeScale lengthens how
        // long the negative look stays.
        yield return new WaitForSeconds(time);
        命中目标.GetComponentInChildren<SpriteRenderer>().material = 原材质;
    }
}
