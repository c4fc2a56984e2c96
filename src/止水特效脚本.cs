/*
 * Spawns the hit and grab boxes for an effect object from its animation events. When an event
 * fires, the override reads the name of the clip playing on animator layer 0 and the event's
 * integer, and for each known pair it spawns boxes around 特效底座, offset along 攻击方向, with fixed
 * per-hit values. Some events also set the inherited 是否飞行物 flag and move the effect, or drive the
 * camera through 战斗通用事件 and a RadialBlur on the main camera. 命中回调 passes the 二技能命中2 and 二技能命中3
 * tags on to the bound character; these tags are also the last argument of the matching boxes.
 */
using UnityEngine;

public class 止水特效脚本 : 攻击特效脚本
{
    //实际执行的攻击内容
    public 止水 绑定止水;
    /// <summary>
    /// Called with the integer carried by an animation event. The clip name picks the branch and
    /// 触发帧 picks the hit inside it, so any other clip or value does nothing. It assumes layer 0 has
    /// a playing clip, because indexing [0] on an empty clip-info array throws.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能1段特效")
        {
            if (触发帧 == 1)
            {
                // Frames 1 to 3 of this clip step the box forward by 0, 1 and 2 times 攻击方向. With
                // 攻击方向 = -1, the frame-3 box sits 2 units left of the base.
                生成攻击框(new Vector2(特效底座.transform.position.x+0*攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 3),
                "二技能", 绑定角色, this, new float[] { 0f, 8.5f }, 0.2f, 80, 1, "二技能", "浮空", 3f, "空中受击1", "击飞", 7f, "空中受击1", "击飞",
                7f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "中心吸附", 0*攻击方向, 0.1f, 30, 0f, 0f, "单次", 1, 1, "属性", 1, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x+1*攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 3),
                "二技能", 绑定角色, this, new float[] { 0f, 8.5f }, 0.2f, 80, 1, "二技能", "浮空", 3f, "空中受击1", "击飞", 7f, "空中受击1", "击飞",
                7f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "中心吸附", 0*攻击方向, 0.1f, 30, 0f, 0f, "单次", 1, 1, "属性", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                // The closing hit of this clip uses a thinner box (height 2.5), a larger integer
                // value (100) and no "中心吸附", unlike frames 1 and 2.
                生成攻击框(new Vector2(特效底座.transform.position.x+2*攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 2.5f),
                "二技能", 绑定角色, this, new float[] { 0f, 8.5f }, 0.2f, 100, 1, "二技能", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞",
                12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 1.5f*攻击方向, 0.1f, 15, 0.15f, 0f, "单次", 2, 2, "属性", 1, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能3段特效")
        {
            if (触发帧 == 1)
            {
                // Both boxes in this clip pass 二技能命中3 as their final argument, which 命中回调 below
                // recognizes.
                生成攻击框(new Vector2(特效底座.transform.position.x+0*攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(19, 3),
                "二技能", 绑定角色, this, new float[] { 0f, 10f }, 0.15f, 80, 1, "二技能", "浮空", 4.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞",
                8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "中心吸附", 0*攻击方向, 0.1f, 20, 0f, 0f, "单次", 1, 1, "属性", 1, "暂无", "二技能命中3");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x+0*攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20, 3),
                "二技能", 绑定角色, this, new float[] { 0f, 10f }, 0.2f, 100, 1, "二技能", "击飞", 8f, "空中受击1", "击飞", 12f, "空中受击1", "击飞",
                12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 1.5f*攻击方向, 0.1f, 15, 0.05f, 0f, "单次", 2, 2, "属性", 1, "暂无", "二技能命中3");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能2段特效1")
        {
            if (触发帧 == 1)
            {
                // The flag is set and 水平移动 is called before the box is spawned. The 二技能2段特效2
                // branch repeats this sequence and differs only in box size, vertical values and
                // the integer 250 versus 300.
                是否飞行物=true;
                水平移动(20f, 50f);
                // The box starts behind the base along 攻击方向: with base x 10 and 攻击方向 1, the box x
                // is 10 − 2 = 8.
                生成攻击框(new Vector2(特效底座.transform.position.x-2*攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2),
                "二技能", 绑定角色, this, new float[] { 0f, 7f }, 0.55f, 250, 1, "二技能", "浮空", 3.5f, "空中受击1", "击飞", 12f, "空中受击1", "击飞",
                12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 10f, "暂无", 0, 0.1f, 20, 0.15f, 0f, "单次", 2, 1, "打击", 5, "暂无", "二技能命中2");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能2段特效2")
        {
            if (触发帧 == 1)
            {
                是否飞行物 = true;
                水平移动(20f, 50f);
                生成攻击框(new Vector2(特效底座.transform.position.x - 2*攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9, 2),
                "二技能", 绑定角色, this, new float[] { 0f, 10f }, 0.55f, 300, 1, "二技能", "浮空", 4f, "空中受击1", "击飞", 12f, "空中受击1", "击飞",
                12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 10f, "暂无", 0, 0.1f, 20, 0.15f, 0f, "单次", 2, 1, "打击", 5, "暂无", "二技能命中2");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义须佐特效")
        {
            if (触发帧 == 1)
            {
                // The close-up is aimed 10 units above the base. Event 4 later calls 镜头恢复 on the
                // same singleton.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 10), 100f, 8f, 1.2f, 100f);
            }
            if (触发帧 == 2)
            {
                // This needs a RadialBlur on the object returned by Camera.main. If it is missing,
                // GetComponent returns null and the call throws.
                Camera.main.GetComponent<RadialBlur>().径向模糊(3, 2f);
                // The grab box is placed 5 units behind along 攻击方向 and uses "不跟随", so it is not
                // passed "跟随底座" like the skill-two boxes.
                生成抓取框(new Vector2(特效底座.transform.position.x - 5 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35, 6),
                "奥义抓取", 绑定角色, this, new float[] { 0f, 16f }, 0.2f, 100, 2, "奥义", true, "止水奥义抓取", "固定抓取", 4f, "抓取受击2", 4f, "止水奥义抓取",
                0+攻击方向*3, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 0, "暂无", 1, "闪白", "暂无", "暂无");
            }
            // The values 21–23 and 31–33 are labels set on the clip's events. The order of these
            // if blocks does not decide which one fires first.
            if (触发帧 == 21)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x+0*攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(30, 5),
                "奥义", 绑定角色, this, new float[] { 0f, 15f }, 0.1f, 80, 2, "奥义", "浮空", 4.5f, "抓取受击2", "击飞", 12f, "抓取受击2", "击飞",
                12f, "抓取受击2", "击飞", 3f, "抓取受击2", "止水奥义抓取", "水平击退", 2, 1, 3f, 10f, "暂无", 0, 0.1f, 10, 0.05f, 0f, "单次", 1, 1, "打击", 5, "暂无", "暂无");
            }
            if (触发帧 == 22)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x+0*攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30, 5),
                "奥义抓取", 绑定角色, this, new float[] { 0f, 15f }, 0.2f, 50, 2, "奥义", true, "止水奥义抓取", "固定抓取", 8f, "抓取受击2", 3f, "止水奥义抓取",
                0+攻击方向*3, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 1, "闪白", "暂无", "暂无");
            }
            if (触发帧 == 23)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x+0*攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30, 5),
                "奥义抓取", 绑定角色, this, new float[] { 0f, 15f }, 0.2f, 100, 2, "奥义", true, "止水奥义抓取", "固定抓取", 10f, "空中受击1", 3f, "止水奥义抓取",
                0+攻击方向*0, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 0, "暂无", 1, "闪白", "暂无", "暂无");
            }
            if (触发帧 == 31)
            {
                // Same blur call as event 2, with a second argument of 2.5 instead of 2. The box
                // that follows is the only one here using "定格" instead of "单次".
                Camera.main.GetComponent<RadialBlur>().径向模糊(3, 2.5f);
                生成攻击框(new Vector2(特效底座.transform.position.x+0*攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(30, 5),
                "奥义", 绑定角色, this, new float[] { 7f, 15f }, 0.2f, 300, 1, "奥义", "浮空", 12f, "空中受击1", "暂无", 12f, "空中受击1", "暂无",
                12f, "空中受击1", "击飞", 6f, "空中受击1", "止水奥义抓取", "水平击退", 1, 1, 1f, 10f, "暂无", 0, 0.1f, 20, 0.2f, 0f, "定格", 1, 1, "打击", 5, "暂无", "暂无");
            }
            if (触发帧 == 32)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x+0*攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(30, 5),
                "奥义", 绑定角色, this, new float[] { 7f, 15f }, 0.15f, 150, 1, "奥义", "浮空", 12f, "空中受击1", "暂无", 12f, "空中受击1", "暂无",
                12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 10f, "暂无", 0, 0.1f, 20, 0.05f, 0f, "单次", 1, 1, "打击", 1, "暂无", "暂无");
            }
            if (触发帧 == 33)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x+0*攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(30, 5),
                "奥义", 绑定角色, this, new float[] { 8f, 18f }, 0.15f, 200, 1, "奥义", "击飞", 10f, "空中受击1", "暂无", 12f, "空中受击1", "暂无",
                12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 10f, "暂无", 0, 0.1f, 20, 0.1f, 0f, "单次", 2, 1, "暂无", 4, "暂无", "暂无");
            }
            // This block is checked last in the source but runs whenever the clip raises value 4.
            // It calls 动画停止解除 on the bound character and 镜头恢复 to follow up event 1's close-up.
            if (触发帧 == 4)
            {
                绑定角色.动画停止解除();
                战斗通用事件.Instance.镜头恢复();
            }
        }
    }
    /// <summary>
    /// Only the two listed tags are acted on. Any other string, including "暂无", falls through with
    /// no effect.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "二技能命中3")
        {
            // Both tags forward the same way, passing an empty effect string with the same
            // character and target.
            特效绑定角色.命中回调("", 特效绑定角色, 命中目标);
        }
        else if (回调效果 == "二技能命中2")
        {
            特效绑定角色.命中回调("", 特效绑定角色, 命中目标);
        }
    }
}
