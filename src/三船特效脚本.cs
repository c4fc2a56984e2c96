/*
 * Spawns hit boxes for this character's sword-wave effects from animation events, and adds energy
 * to the bound 三船 when those hits land. B动画事件 chooses what to spawn from the current clip name and
 * the trigger frame, then calls 生成攻击框 with a long positional argument list. The last string in
 * each call matches a key that 命中回调 handles. 命中回调 sets the energy gain from 强化形态 and 是否二阶段.
 */
using UnityEngine;

public class 三船特效脚本 : 攻击特效脚本
{

    protected override void B动画事件(int 触发帧)
    {

        // Only the first clip on animator layer 0 is checked, so events fired from any other clip
        // do nothing.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能剑气")
        {
            if (触发帧 == 0)
            {
                水平移动(12, 60);
                // Set before the hit box is spawned, so the flag is already in place when 生成攻击框
                // runs.
                是否飞行物 = true;
                // The box sits 0.5 units behind the base along 攻击方向; for example, with 攻击方向 = 1
                // and the base at x = 4, the box is at x = 3.5.
                生成攻击框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向,
                    特效底座.transform.position.y), "跟随底座", new Vector2(11, 1.8f), "一技能剑气",
                    绑定角色, this, new float[] { 0, 8 }, 0.5f, 500, 1,
                    "一技能", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "击飞",
                    10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 13, 6, "暂无"
                    , 0, 0, 0, 0.1f, 0, "单次", 2, 1, "斩击", 3, "暂无", "一技能十字斩命中1");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技剑气")
        {
            if (触发帧 == 0)
            {
                // Frame 0 spawns the first box 3 units below the base; multiplying by 0 leaves x
                // unchanged whichever way the wave faces.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向,
                     特效底座.transform.position.y - 3), "跟随底座", new Vector2(10, 1.8f), "组合技剑气1",
                     绑定角色, this, new float[] { 0, 8 }, 0.1f, 80, 1,
                     "一技能", "浮空", 2, "空中受击1", "击飞", 6, "空中受击1", "击飞",
                     6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",
                     1, 1, 0, 0, "水平吸附", 0 * 攻击方向, 0.1f, 5, 0, 0, "单次", 0, 2, "斩击", 3, "暂无",
                     "一技能一心剑气命中");
            }

            if (触发帧 == 1)
            {
                播放音效(88);
                // On frame 1 the second, wider box (12 instead of 10) is spawned at the same spot,
                // after sound 88 plays.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向,
                    特效底座.transform.position.y - 3), "跟随底座", new Vector2(12, 1.8f), "组合技剑气2",
                    绑定角色, this, new float[] { 0, 8 }, 0.2f, 120, 1,
                    "一技能", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "击飞",
                    12, "空中受击1", "击飞", 13, "空中受击1", "三船一心斩抓取", "水平击退",
                    1, 1, 0, 0, "暂无", 0, 0, 0, 0.1f, 0, "单次", 3, 3, "斩击", 3, "暂无",
                    "一技能一心剑气爆炸命中");
            }

        }
    }


    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        // Unknown callback keys fall through and grant nothing.
        if(回调效果== "一技能十字斩命中1")
        {
            // For this hit, 强者 form gives +10 in phase two and +8 otherwise.
            if (绑定角色.GetComponent<三船>().强化形态 == "强者")
            {
                if (绑定角色.GetComponent<三船>().是否二阶段 == true)
                {
                    绑定角色.GetComponent<三船>().当前能量 = 绑定角色.GetComponent<三船>().当前能量 + 10;
                }
                if (绑定角色.GetComponent<三船>().是否二阶段 == false)
                {
                    绑定角色.GetComponent<三船>().当前能量 = 绑定角色.GetComponent<三船>().当前能量 + 8;
                }
            }
            // This is the complement of the check above, so each hit adds exactly one grant (+5
            // here).
            if (绑定角色.GetComponent<三船>().强化形态 != "强者")
            {
                绑定角色.GetComponent<三船>().当前能量 = 绑定角色.GetComponent<三船>().当前能量 + 5;
            }
        }
        else if (回调效果 == "一技能一心剑气命中")
        {
            // This is a small per-hit gain for the first combo box: 0.75, 0.5 or 0.25.
            if (绑定角色.GetComponent<三船>().强化形态 == "强者")
            {
                if (绑定角色.GetComponent<三船>().是否二阶段 == true)
                {
                    绑定角色.GetComponent<三船>().当前能量 = 绑定角色.GetComponent<三船>().当前能量 + 0.75f;
                }
                if (绑定角色.GetComponent<三船>().是否二阶段 == false)
                {
                    绑定角色.GetComponent<三船>().当前能量 = 绑定角色.GetComponent<三船>().当前能量 + 0.5f;
                }
            }
            if (绑定角色.GetComponent<三船>().强化形态 != "强者")
            {
                绑定角色.GetComponent<三船>().当前能量 = 绑定角色.GetComponent<三船>().当前能量 + 0.25f;
            }
        }
        else if (回调效果 == "一技能一心剑气爆炸命中")
        {
            // This is the larger gain for the second combo box: 5, 3 or 2.
            if (绑定角色.GetComponent<三船>().强化形态 == "强者")
            {
                if (绑定角色.GetComponent<三船>().是否二阶段 == true)
                {
                    绑定角色.GetComponent<三船>().当前能量 = 绑定角色.GetComponent<三船>().当前能量 + 5f;
                }
                if (绑定角色.GetComponent<三船>().是否二阶段 == false)
                {
                    绑定角色.GetComponent<三船>().当前能量 = 绑定角色.GetComponent<三船>().当前能量 + 3f;
                }
            }
            if (绑定角色.GetComponent<三船>().强化形态 != "强者")
            {
                绑定角色.GetComponent<三船>().当前能量 = 绑定角色.GetComponent<三船>().当前能量 + 2f;
            }
        }
    }

}
