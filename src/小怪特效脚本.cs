/*
 * Drives the attack effects of several skill animations. On each animation event, B动画事件 reads the
 * name of the clip playing on animator layer 0 and the event's 触发帧 number. It then sets the
 * inherited flags 特效限位 and 是否飞行物, spawns boxes through 生成攻击框, and starts motion with 水平移动 and
 * 竖直移动. Every spawn position is derived from 特效底座's current position. Clip and frame pairs without
 * a branch do nothing.
 */
using UnityEngine;

public class 小怪特效脚本 : 攻击特效脚本
{
    protected override void B动画事件(int 触发帧)
    {
        // Each else-if reads layer 0's clip info again. Index [0] assumes a clip is playing,
        // because an empty array would throw. At most one branch runs per event.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "白绝一技能")
        {
            if (触发帧 == 1)
            {
                特效限位 = true;
                是否飞行物 = true;
                // The x offset is 0.5 times 攻击方向. With the base at x 3, 攻击方向 1 gives x 3.5 and -1
                // gives 2.5.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5f, 2.3f), "一技能滑普攻", 绑定角色, this, new float[] { 0f, 4f },
0.1f, 100, 1, "一技能", "击飞", 6f, "空中受击1", "僵直", 1.2f, "地面受击1", "暂无", 11f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 2, "暂无", 0, "暂无", "暂无");
                // Frame 1 is the only frame of this clip that calls the movement helpers. Later
                // frames only add boxes.
                水平移动(6f, 20f);
                竖直移动(2f, -10f);
            }
            else if (触发帧 == 2)
            {              
                // This call differs from frame 1 in only two arguments: it passes "击飞" instead of
                // "暂无" as the third state string, and 15f instead of 20f. The flags stay as frame
                // 1 set them.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5f, 2.3f), "一技能滑普攻", 绑定角色, this, new float[] { 0f, 4f },
0.1f, 100, 1, "一技能", "击飞", 6f, "空中受击1", "僵直", 1.2f, "地面受击1", "击飞", 11f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 2, "暂无", 0, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                // 0f * 攻击方向 is always zero, so frames 3 and 4 sit on the base x whatever the
                // direction. The "水平吸附" argument 攻击方向 * 0f is likewise zero.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5.5f, 2.3f), "一技能滑普攻", 绑定角色, this, new float[] { 0f, 4.5f },
0.1f, 150, 1, "一技能", "浮空", 3f, "空中受击1", "击飞", 11f, "空中受击1", "击飞", 11f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 5f, "水平吸附", 攻击方向 * 0f, 0.1f, 10f, 0f, 0f, "单次", 1, 2, "暂无", 0, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2.3f), "一技能滑普攻", 绑定角色, this, new float[] { 0f, 5f },
0.15f, 200, 1, "一技能", "击飞", 9f, "空中受击1", "击飞", 11f, "空中受击1", "击飞", 11f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "单次", 2, 1, "暂无", 0, "暂无", "暂无");
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "武士一技能")
        {
            if (触发帧 == 1)
            {
                // Unlike 白绝一技能, this clip clears 特效限位. It also calls 水平移动 before spawning its box.
                特效限位 = false;
                是否飞行物 = true;
                水平移动(12f, 35f);
                // The offset is subtracted here. With 攻击方向 1 and base x 5, the box goes at x 3.8,
                // on the opposite side from the added offsets in the other clips.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1.2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6.8f, 1.6f), "一技能", 绑定角色, this, new float[] { 0f, 4f },
0.7f, 700, 1, "一技能", "击飞", 11f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 30f, 10f, "暂无", 0f, 0f, 0f, 0.2f, 0f, "两次", 1, 3, "斩击", 3, "暂无", "暂无");
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "魔像一技能雷电")
        {
            // The box is spawned only when 特殊功能 equals "攻击". Any other value makes this frame do
            // nothing, including the flag changes.
            if (触发帧 == 1 && 特殊功能 == "攻击")
            {
                是否飞行物 = true;
                特效限位 = false;
                // This call passes "不跟随" where the 白绝一技能 and 武士一技能 boxes pass "跟随底座".
                生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 5f), "一技能", 绑定角色, this, new float[] { 0f, 15f },
0.2f, 120, 1, "一技能", "击飞", 3f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "暂无", 1, 3, "暂无", 3, "闪蓝", "暂无");
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鼬大须佐一技能")
        {
            if (触发帧 == 0)
            {
                // Frame 0 spawns nothing. It only calls 特效单次限位(0f) and sets 是否飞行物.
                特效单次限位(0f);
                是否飞行物 = true;
            }

            else if (触发帧 == 1 && 特殊功能 == "攻击")
            {
                // 3f * 攻击方向 shifts this 13-wide box three units toward 攻击方向. For example, base x
                // 10 becomes 13 for 攻击方向 1 and 7 for -1.
                生成攻击框(new Vector2(特效底座.transform.position.x + 3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(13f, 4.5f), "一技能", 绑定角色, this, new float[] { 0f, 10f },
0.2f, 300, 1, "一技能", "击飞", 4f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "暂无", 0f, 0f, 0f, 0.05f, 0f, "暂无", 1, 3, "属性", 1, "闪红", "暂无");
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "魔像二技能雷电")
        {
            if (触发帧 == 1)
            {
                是否飞行物 = true;
                特效限位 = false;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(6f, 3f), "一技能", 绑定角色, this, new float[] { 0f, 15f },
0.2f, 120, 1, "二技能", "击飞", 3f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 30f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 3, "暂无", 3, "闪蓝", "暂无");
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鼬大须佐奥义")
        {
            if (触发帧 == 0)
            {
                // As in 鼬大须佐一技能, frame 0 only calls 特效单次限位(0f), but this clip does not set 是否飞行物.
                特效单次限位(0f);
            }

            else if (触发帧 == 1)
            {
                //浮空
                生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 5f), "奥义", 绑定角色, this, new float[] { 0f, 12f },
0.2f, 180, 1, "奥义", "浮空", 3f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 3f, 10f, "中心吸附", 0f, 0.2f, 60f, 0.15f, 0f, "暂无", 1, 4, "属性", 4, "闪黑", "暂无");
                
            }
            else if (触发帧 == 2)
            {
                // Frame 2 passes "暂无" and zeros where frames 1 and 3 pass "中心吸附" with its numbers.
                生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 5f), "奥义", 绑定角色, this, new float[] { 0f, 15f },
0.2f, 200, 1, "奥义", "浮空", 4f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 3f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 1, 4, "属性", 4, "闪黑", "暂无");

            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 5f), "奥义", 绑定角色, this, new float[] { 0f, 15f },
0.2f, 250, 1, "奥义", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 3f, 10f, "中心吸附", 0f, 0.15f, 20f, 0.15f, 0f, "暂无", 1, 4, "属性", 4, "闪黑", "暂无");
            }
            else if (触发帧 == 4)
            {
                // The last frame widens the box from 20 to 23. It passes "纯伤害" for all three state
                // strings instead of "浮空" or "击飞".
                生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "不跟随", new Vector2(23f, 5f), "奥义", 绑定角色, this, new float[] { 0f, 6f },
 0.2f, 100, 1, "奥义", "纯伤害", 8f, "空中受击1", "纯伤害", 10f, "空中受击1", "纯伤害", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "暂无", 0f, 0.15f, 20f, 0f, 0f, "暂无", 1, 4, "属性", 4, "闪黑", "暂无");
            }
        }
    }
}
