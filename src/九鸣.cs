/*
 * A Character whose reflect timer counts down only outside time-stop. 九鸣触发反弹 adds a hit-stop, a
 * screen shake and a radial blur pulse.
 */
using UnityEngine;

public class 九鸣 : Character
{
    // 二技能反弹阶段里，一技能分身还能反弹飞行物的剩余时间（九鸣反弹脚本读取）
    public float 反弹可触发计时 = 0;

    protected override void Update()
    {
        base.Update();

        if (反弹可触发计时 > 0 && !是否时停)
        {
            反弹可触发计时 -= Time.deltaTime;
        }
    }

    // 分身反弹飞行物时由九鸣反弹脚本调用，飞行物的归属与方向由脚本翻转，这里只给反弹的顿帧与镜头反馈
    public void 九鸣触发反弹()
    {
        时停(0.1f);
        战斗通用事件.Instance.屏幕抖动("", 2);
        Camera.main.GetComponent<RadialBlur>().波动(0.3f, 30f);
    }
}
