/*
 * Attack-effect subclass driven by animation events: each event passes a frame number, and the
 * clip now playing on animator layer 0 picks the branch. Per clip and frame it spawns attack boxes
 * placed from the effect base's position, calls 水平移动, or sets 是否飞行物. A clip name or frame number
 * with no branch does nothing.
 */
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class 红面具特效脚本 : 攻击特效脚本
{
    protected override void B动画事件(int 触发帧)
    {
        // The clip name is read again for each else-if, and only the first clip entry on layer 0
        // is checked.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "红面具小斩")
        {
            if (触发帧 == 1)
            {
                // Set on frame 1, so it is already true when frame 2 spawns its box.
                是否飞行物 = true;
            }
            if (触发帧 == 2)
            {
                // 水平移动 runs once before and once after the box is spawned, first with 10f and then
                // with 14f.
                水平移动(10f, 40f);
                // The x offset is 0 times 攻击方向, so the box centre is the base position whatever
                // the direction.
                生成攻击框(new Vector2(特效底座.transform.position.x + (0 * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2f), "一技能滑普攻", 绑定角色, this, new float[] { 0f, 6f }, 0.45f, 300, 1, "二技能", "击飞", 6, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1,1, 15, 9, "暂无", 0, 0, 0, 0, 0, "单次", 2,1, "斩击", 2, "暂无", "暂无");
                水平移动(14f, 40f);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "红面具小斩3")
        {
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + (0 * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2.5f), "一技能滑普攻", 绑定角色, this, new float[] { 0f, 8f }, 0.5f, 400, 1, "二技能", "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1,1, 15, 10, "暂无", 0, 0, 0, 0.25f, 0, "单次", 2, 1, "斩击", 2, "暂无", "暂无");
                水平移动(18f, 50f);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技一段特效")
        {
            if (触发帧 == 1)
            {
                // With 攻击方向 at -1 the centre sits 5.6 units left of the base, and the 1.5f
                // argument becomes -1.5f.
                生成攻击框(new Vector2(特效底座.transform.position.x + (5.6f * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(15.4f, 2.5f), "组合技1段1", 绑定角色, this, new float[] { 0f, 6f }, 0.2f, 250, 1, "一技能", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1,1, 5, 10, "中心吸附", 1.5f * 攻击方向, 0.1f, 15, 0, 0, "单次", 1, 1, "斩击", 2, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + (9f * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 3f), "组合技1段1", 绑定角色, this, new float[] { 0f, 10f }, 0.2f, 300, 1, "一技能", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1,1, 5, 10, "中心吸附", 1.5f * 攻击方向, 0.1f, 15, 0.1f, 0, "单次", 1, 1, "斩击", 2, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                // This matches the frame 2 box except for a few numbers: 350, 20, 0.2f and 2.
                生成攻击框(new Vector2(特效底座.transform.position.x + (9f * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 3f), "组合技1段1", 绑定角色, this, new float[] { 0f, 10f }, 0.2f, 350, 1, "一技能", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 1.5f * 攻击方向, 0.1f, 20, 0.2f, 0, "单次", 1, 2, "斩击", 2, "暂无", "暂无");
            }
        }
    }
}
