/*
 * A Character whose 虚化 timer counts down only outside time-stop. 触发防反 gives the counter's short
 * invincibility, hit-stop and blur pulse, and adds a dash for 体术.
 */
using UnityEngine;

public class 一式 : Character
{
    // 二技能虚化的剩余时间，期间一式防反脚本吸收碰到的敌方攻击
    public float 二技能虚化计时 = 0;

    protected override void Update()
    {
        base.Update();

        if (二技能虚化计时 > 0 && !是否时停)
        {
            二技能虚化计时 -= Time.deltaTime;
        }
    }

    // 防反类型：“飞行物”“忍术”由一式防反脚本生成吸收特效，“体术”没有特效
    public void 触发防反(string 防反类型)
    {
        定时无敌(0.3f);
        时停(0.1f);
        Camera.main.GetComponent<RadialBlur>().波动(0.3f, 30f);
        if (防反类型 == "体术")
        {
            水平冲刺(4f, -30f, 10f);
        }
    }
}
