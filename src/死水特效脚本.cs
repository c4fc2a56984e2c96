/*
 * Turns animation frame codes into gameplay actions for one effect object, then handles the hits
 * and grabs those actions cause. B动画事件 reads the clip playing on animator layer 0 and, for the
 * matching clip and frame, moves the effect, spawns attack or grab boxes, plays pure effects or
 * plays a sound. Frame codes 111 to 133 are reached only when the clip is none of the named ones;
 * they either ask the bound character's 死水 component to create a 插标 or spawn follow-up boxes whose
 * variant depends on 特殊序号. The final string given to each box matches the literals tested later in
 * 命中回调 and 抓取回调, which forward hits to the bound character, switch the effect's stage, or show a
 * subtitle chosen by the grabbed target's parent object name.
 */
using UnityEngine;
using Unity.VisualScripting;
using UnityEngine.UI;
using UnityEngine.Video;
using TMPro;

/// <summary>
/// Inherits the movement, box-spawning and effect helpers from 攻击特效脚本 and overrides its
/// animation-event hook and both callback hooks.
/// </summary>
public class 死水特效脚本 : 攻击特效脚本
{
    public bool 是否命中;
    public int 循环次数;
    public float 死水插标持续时间;
    /// <summary>
    /// Reads element 0 of GetCurrentAnimatorClipInfo(0) in every branch test, so a clip must be
    /// playing on layer 0 whenever this runs. The chain is a single if/else-if, and a matched clip
    /// name with an unhandled frame does nothing; for example, clip "插标1" with frame 111 never
    /// reaches the 111 branch below.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        //普通攻击
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "死水3a苦无")
        {
            // Frame 0 is the only frame this clip acts on; any other frame code falls through with
            // no effect.
            if (触发帧 == 0)
            {
                水平移动(10f, 60f);
                是否飞行物 = true;
                // The x offset subtracts 2 * 攻击方向, so with the base at x = 5 the box centre is at
                // 3 when 攻击方向 is 1 and at 7 when it is -1. This places it on the opposite side
                // from the "+" offsets used by the 奥义 boxes.
                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 1.8f), "普攻3a苦无", 绑定角色, this, new float[] { 0f, 6f }, 0.8f, 130, 0, "普攻", "击飞", 5, "空中受击1", "僵直", 0.83f, "地面受击1", "暂无", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10f, 10f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "单次", 2, 3, "自定义", 0, "暂无", "普攻苦无标记");
            }
        }

            //一技能
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "死水一技能苦无")
        {
            // Like the 3a branch, this one moves, sets 是否飞行物 and spawns one box on frame 0. It
            // passes "一技能苦无标记", the only literal that makes 命中回调 also call 特效转阶段.
            if (触发帧 == 0)
            {
                水平移动(22f, 80f);
                是否飞行物 = true;
                // The y of the box is lowered by the bound character's 浮空高度; with the base at y =
                // 3 and 浮空高度 = 1 the box sits at y = 2.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y - 绑定角色.浮空高度), "跟随底座", new Vector2(7f, 2f), "一技能苦无", 绑定角色, this, new float[] { 0f, 6.5f }, 0.8f, 160, 1, "一技能", "击飞", 5f, "空中受击1", "僵直", 0.8f, "地面受击1", "暂无", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 3, "自定义", 0, "暂无", "一技能苦无标记");
            }
        }

            //一技能连段
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "死水连段飞雷神标")
        { 
            // Moves on both axes before the box is spawned. The box uses "不跟随" where the other
            // frame-0 boxes use "跟随底座".
            if (触发帧 == 0)
            {
                水平移动(5f, 60f);
                竖直移动(5f, 60f);
                是否飞行物 = true;
                // The y is 浮空高度 plus a further 0.5 below the base; with base y = 3 and 浮空高度 = 1
                // that gives 1.5.
                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y - 绑定角色.浮空高度-0.5f), "不跟随", new Vector2(10, 2), "一技能连段苦无", 绑定角色, this, new float[] { 0f, 13f }, 0.5f, 160, 1, "一技能", "击飞", 5f, "空中受击1", "击飞", 0.8f, "地面受击1", "暂无", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 10f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "自定义", 0, "暂无", "普攻苦无标记");
            }
        }

            //奥义
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "死水金身飞雷神2")
        {
            // Frame 2 is tested before frame 1; the two are exclusive, so the order does not
            // matter.
            if (触发帧 == 2)
            {
                // This box is at +12 * 攻击方向 and passes 攻击方向 * -2, while the frame-1 box below is
                // at +4 and passes 攻击方向 * 2. The two frames therefore differ in both offset and
                // sign.
                生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y - 绑定角色.浮空高度), "跟随底座", new Vector2(24f, 2.4f), "一技能金身飞雷神连段2", 绑定角色, this, new float[] { 0f, 10f }, 0.5f, 100, 1, "一技能", "浮空", 4f, "空中受击1", "僵直", 1f, "地面受击1", "暂无", 10f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "水平吸附", 攻击方向 * -2, 0.1f, 15f, 0f, 0f, "单次", 1, 1,"自定义",0,"暂无","普攻苦无标记");

            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 4f * 攻击方向, 特效底座.transform.position.y - 绑定角色.浮空高度), "跟随底座", new Vector2(24f, 2.4f), "一技能金身飞雷神连段1", 绑定角色, this, new float[] { 0f, 10f }, 0.5f, 100, 1, "一技能", "浮空", 4f, "空中受击1", "僵直", 1f, "地面受击1", "击飞", 8f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "水平吸附", 攻击方向 * 2, 0.1f, 15f, 0f, 0f, "单次", 1, 1, "自定义", 0, "暂无", "普攻苦无标记");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "死水奥义前段飞雷神")
        {

            // Frames 0 to 4 each spawn a box of the same 26 by 3.5 size at +9 * 攻击方向 and differ
            // only in some numeric values. Frames 1 to 4 also spawn a "死水闪光2" effect, and frame 5
            // replaces the attack box with a grab box.
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 9f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 3.5f), "奥义飞雷神", 绑定角色, this, new float[] { 0f, 10f }, 0.5f, 100, 1, "奥义", "击飞", 6f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "水平吸附", 攻击方向 * 2, 0.1f, 30f, 0f, 0f, "单次", 1, 1, "自定义",1,"暂无","");

            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 9f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 3.5f), "奥义飞雷神", 绑定角色, this, new float[] { 0f, 10f }, 0.5f, 100, 1, "奥义", "击飞", 4f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "水平吸附", 攻击方向 * 2, 0.1f, 30f, 0f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "");

                // Effect positions are fixed offsets from the base at spawn time, because "不跟随" is
                // passed. Only the x part is mirrored by 攻击方向; the +2.46 y offset is the same for
                // both facings.
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 22.12f * 攻击方向, 特效底座.transform.position.y + 2.46f), new Vector2(1, 1), 攻击方向, "死水闪光2", "不跟随", this);

            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 9f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 3.5f), "奥义飞雷神", 绑定角色, this, new float[] { 0f, 10f }, 0.5f, 100, 1, "奥义", "击飞", 4f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "水平吸附", 攻击方向 * 2, 0.1f, 30f, 0f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "");

                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 8.82f * 攻击方向, 特效底座.transform.position.y + -1.01f), new Vector2(1, 1), 攻击方向, "死水闪光2", "不跟随", this);
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 9f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 3.5f), "奥义飞雷神", 绑定角色, this, new float[] { 0f, 10f }, 0.5f, 100, 1, "奥义", "击飞", 4f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "水平吸附", 攻击方向 * 2, 0.1f, 30f, 0f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "");

                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 19.08f * 攻击方向, 特效底座.transform.position.y+8.5f), new Vector2(1, 1), 攻击方向, "死水闪光2", "不跟随",this);
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 9f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 3.5f), "奥义飞雷神", 绑定角色, this, new float[] { 0f, 10f }, 0.5f, 100, 1, "奥义", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "水平吸附", 攻击方向 * 2, 0.1f, 30f, 0f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "");

                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 19.72f * 攻击方向, 特效底座.transform.position.y - 1.28f), new Vector2(1, 1), 攻击方向, "死水闪光2", "不跟随", this);
            }
            else if (触发帧 == 5)
            {
                // This is the only 生成抓取框 call, and its last argument "奥义飞雷神抓取命中" is the literal
                // that 抓取回调 tests. 攻击方向 is passed again as 1f * 攻击方向.
                生成抓取框(new Vector2(特效底座.transform.position.x + 9f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26f, 3.5f), "奥义飞雷神抓取", 绑定角色, this, new float[] { 0f, 10f }, 0.5f, 100, 1, "奥义", true, "奥义飞雷神抓取", "固定抓取", 2f, "抓取受击1", 2.5f, "奥义飞雷神抓取", 1f*攻击方向, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 1, "自定义", 1, "暂无", "暂无", "奥义飞雷神抓取命中");

                // Two effects, "死水闪光3" and "死水奥义金色滤镜", are spawned at the same point (+10, +5) on
                // this frame.
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y + 5f), new Vector2(1, 1), 攻击方向, "死水闪光3", "不跟随", this);

                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y + 5f), new Vector2(1, 1), 攻击方向, "死水奥义金色滤镜", "不跟随", this);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "死水奥义后段螺旋丸改")
        {
            // Frames 1 to 3 spawn the same 18 by 3 box at +10 * 攻击方向. Frame 3 uses 200 where
            // frames 1 and 2 use 120 and has larger numeric values, and frame 4 only spawns an
            // effect.
            if (触发帧 == 1)
            {

                // Unlike frames 2 and 3, this call passes "击飞", 5f and "奥义飞雷神抓取" in the slots
                // where those frames pass "暂无", 0, "受击动作" and "".
                生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 3f), "奥义螺旋丸", 绑定角色, this, new float[] { 0f, 10f }, 0.5f, 120, 1, "奥义", "击飞", 2f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1","奥义飞雷神抓取", "水平击退", 1, 1, 0f, 0f, "水平吸附", 攻击方向 * 0f, 0.1f, 30f, 0f, 0f, "单次", 2, 2, "打击", 7, "暂无", "暂无") ;
            }
            else if (触发帧 == 2)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 3f), "奥义螺旋丸", 绑定角色, this, new float[] { 0f, 10f }, 0.5f, 120, 1, "奥义", "击飞", 2f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作","", "水平击退", 1, 1, 0f, 0f, "水平吸附", 攻击方向 * 0f, 0.1f, 30f, 0f, 0f, "单次", 1, 2, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 3f), "奥义螺旋丸", 绑定角色, this, new float[] { 0f, 10f }, 0.5f, 200, 1, "奥义", "击飞", 17f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 攻击方向 * 0f, 0.1f, 30f, 0.15f, 0f, "单次", 3, 2, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                // Because 0f * 攻击方向 is zero, "死水奥义炸坑" appears at the base position for either
                // facing.
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "死水奥义炸坑", "不跟随", this);
            }
        }

        //特殊动画
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "插标1")
        {
            // The 插标 clips only play sound 1 on frame 1; "插标2" also spawns "插标初始" at the base.
            if (触发帧 == 1)
            {
                播放音效(1);
                
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "插标2")
        {
            if (触发帧 == 1)
            {
                播放音效(1);              
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "插标初始", "不跟随", this);
            }
                
            
        }
        else if (触发帧 == 111)
        {
            
            // The guard skips the call when the bound character has no 死水 component; the component
            // is looked up a second time for the call itself.
            if (绑定角色.GetComponent<死水>())
            {
                // The 插标 is placed 10 units along 攻击方向 at the base's height, with z = 0. Frames
                // 121 and 131 use the same x but shift y by +2 and -2.
                绑定角色.GetComponent<死水>().生成插标(new Vector3(特效底座.transform.position.x + 攻击方向 * 10, 特效底座.transform.position.y, 0f),2);
            }
        }
        else if (触发帧 == 112)
        {
            // When 特殊序号 is 1, the box uses "一技能" with value 160 and "一技能插标", which 命中回调 forwards.
            // Otherwise it uses "普攻" with value 100 and "无", which no callback branch matches.
            if (特殊序号 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2.5f), "普攻插标伤害", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 160, 1, "一技能", "击飞", 3f, "空中受击1", "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 1, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "一技能插标");
            }
            else
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2.5f), "普攻插标伤害", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 100, 0, "普攻", "击飞", 9f, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 11f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 0, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "无");
            }
        }
        else if (触发帧 == 113)
        {
            if (特殊序号 == 1)
            {
                // Frame 113 repeats frame 112 farther out: the box centre is at +10.5 * 攻击方向
                // instead of +2, and it is 5 wide instead of 6.
                生成攻击框(new Vector2(特效底座.transform.position.x + 10.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5f, 2.5f), "普攻插标伤害", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 160, 1, "一技能", "击飞", 7f, "空中受击1", "击飞", 9f, "空中受击1", "击飞", 9f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 1, 0, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "一技能插标");
            }
            else
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 10.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5f, 2.5f), "普攻插标伤害", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 100, 0, "普攻", "击飞", 9f, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 11f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 0, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "无");
            }

        }
        else if (触发帧 == 121)
        {

            if (绑定角色.GetComponent<死水>())
            {
                // Same placement as frame 111 but 2 units higher, so the 插标 matches the row used
                // by frames 122 and 123.
                绑定角色.GetComponent<死水>().生成插标(new Vector3(特效底座.transform.position.x + 攻击方向 * 10, 特效底座.transform.position.y + 2f, 0f),2);
            }
        }
        else if (触发帧 == 122)
        {
            if (特殊序号 == 1)
            {
                // The 12x and 13x boxes sit 1.2 above or below the base, not the ±2 used for the
                // 插标. In the 特殊序号 == 1 variant, the value rises to 480 from frame 112's 160.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y + 1.2f), "跟随底座", new Vector2(6f, 2.5f), "普攻插标伤害", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 480, 1, "一技能", "击飞", 3f, "空中受击1", "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 1, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "一技能插标");
            }
            else
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y + 1.2f), "跟随底座", new Vector2(6f, 2.5f), "普攻插标伤害", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 100, 0, "普攻", "击飞", 9f, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 11f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 0, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "无");
            }
        }
        else if (触发帧 == 123)
        {
            if (特殊序号 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 10.5f * 攻击方向, 特效底座.transform.position.y + 1.2f), "跟随底座", new Vector2(5f, 2.5f), "普攻插标伤害", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 480, 1, "一技能", "击飞", 7f, "空中受击1", "击飞", 9f, "空中受击1", "击飞", 9f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 1, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "一技能插标");
            }
            else
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 10.5f * 攻击方向, 特效底座.transform.position.y + 1.2f), "跟随底座", new Vector2(5f, 2.5f), "普攻插标伤害", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 100, 0, "普攻", "击飞", 9f, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 11f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 0, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "无");
            }

        }
        else if (触发帧 == 131)
        {

            if (绑定角色.GetComponent<死水>())
            {
                // The lower row: the 插标 is 2 units below the base, and frames 132 and 133 place
                // their boxes 1.2 below.
                绑定角色.GetComponent<死水>().生成插标(new Vector3(特效底座.transform.position.x + 攻击方向 * 10, 特效底座.transform.position.y - 2f, 0f),2);
            }
        }
        else if (触发帧 == 132)
        {
            if (特殊序号 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y - 1.2f), "跟随底座", new Vector2(6f, 2.5f), "普攻插标伤害", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 480, 1, "一技能", "击飞", 3f, "空中受击1", "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 1, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "一技能插标");
            }
            else
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y - 1.2f), "跟随底座", new Vector2(6f, 2.5f), "普攻插标伤害", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 100, 0, "普攻", "击飞", 9f, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 11f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 0, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "无");
            }
        }
        else if (触发帧 == 133)
        {
            if (特殊序号 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 10.5f * 攻击方向, 特效底座.transform.position.y - 1.2f), "跟随底座", new Vector2(5f, 2.5f), "普攻插标伤害", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 480, 1, "一技能", "击飞", 7f, "空中受击1", "击飞", 9f, "空中受击1", "击飞", 9f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 1, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "一技能插标");
            }
            else
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 10.5f * 攻击方向, 特效底座.transform.position.y - 1.2f), "跟随底座", new Vector2(5f, 2.5f), "普攻插标伤害", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 100, 0, "普攻", "击飞", 9f, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 11f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 0, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "无");
            }

        }




    }


    /// <summary>
    /// The strings tested here are the literals passed as the final argument of the attack boxes in
    /// B动画事件; other strings such as "", "暂无" or "无" do nothing. The 绑定角色 parameter hides the
    /// inherited member of the same name, so the forwarded call goes to the character passed in.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        // The three tests are separate ifs, but their literals differ, so at most one branch runs
        // for a given 回调效果.
        if (回调效果 == "普攻苦无标记")
        {
            绑定角色.命中回调("", 绑定角色, 命中目标);
        }

        if (回调效果 == "一技能苦无标记")
        {
            绑定角色.命中回调("", 绑定角色, 命中目标);
            // Only the 一技能 kunai hit also calls 特效转阶段, after the hit has been forwarded.
            特效转阶段("",15);
            
        }

        if (回调效果 == "一技能插标")
        {
            // Reached from the 特殊序号 == 1 variants of frames 112 to 133; the other variants pass
            // "无" and stop here.
            绑定角色.命中回调("", 绑定角色, 命中目标);            
        }
        
        

    }
    /// <summary>
    /// Reacts only to the grab spawned on frame 5 of "死水奥义前段飞雷神". It picks a subtitle from the name
    /// of the grabbed target's parent object, so that target must have a parent transform.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {

        if(回调效果 == "奥义飞雷神抓取命中")
        {
            // Names are compared exactly, including the "(Clone)" suffix, and a name matching none
            // of the cases shows nothing.
            if (命中目标.transform.parent.name == "九鸣(Clone)")
            {
                显示UI脚本.Instance.字幕显示("你可以变得更强。因为你是我的儿子！", 2);
                // Only the first three name cases also show an expression; 归属 == "己方" chooses
                // 己方表情, and any other value chooses 敌方表情.
                if (归属 == "己方")
                {
                    显示UI脚本.Instance.己方表情();
                }
                else
                {
                    显示UI脚本.Instance.敌方表情();
                }

            }
            else if (命中目标.transform.parent.name == "疾风鸣(Clone)")
            {
                显示UI脚本.Instance.字幕显示("你可以变得更强！", 2);
                if (归属 == "己方")
                {
                    显示UI脚本.Instance.己方表情();
                }
                else
                {
                    显示UI脚本.Instance.敌方表情();
                }

            }
            else if (命中目标.transform.parent.name == "四尾鸣(Clone)")
            {
                显示UI脚本.Instance.字幕显示("你可以变得更强！", 2);
                if (归属 == "己方")
                {
                    显示UI脚本.Instance.己方表情();
                }
                else
                {
                    显示UI脚本.Instance.敌方表情();
                }
            }
            else if (命中目标.transform.parent.name == "紫狗(Clone)")
            {
                // The remaining cases show a subtitle for 2 with no expression.
                显示UI脚本.Instance.字幕显示("佐助吗？真是个优秀的孩子", 2);
            }
            else if (命中目标.transform.parent.name == "秽土柱间(Clone)")
            {
                显示UI脚本.Instance.字幕显示("初代目大人，我是水门，四代目火影", 2);
            }
            else if (命中目标.transform.parent.name == "死二(Clone)")
            {
                显示UI脚本.Instance.字幕显示("我的飞雷神之术如何呢？", 2);
            }
            else if (命中目标.transform.parent.name == "疾风樱(Clone)")
            {
                显示UI脚本.Instance.字幕显示("那个...你是鸣人的女朋友吗", 2);
            }
        }
    }
}
