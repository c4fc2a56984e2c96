/*
 * Gives 桃式's second skill a single parry per use: 桃式触发防反 records where the blocked attack was and
 * adds brief invincibility, a freeze and a radial blur, and the flag holds only while the attack
 * state is 二技能1段.
 */
using UnityEngine;

public class 桃式 : Character
{
    // 二技能1段里是否已防反过一次（桃式防反脚本读取）
    public bool 二技能是否触发防反;
    // 防反时被挡下的攻击位置，组合技丸子飞到这里
    public Vector2 二技能标记位置;

    protected override void Update()
    {
        base.Update();

        // 离开二技能1段后，下一次二技能又能防反
        if (二技能是否触发防反 && 攻击状态 != "二技能1段")
        {
            二技能是否触发防反 = false;
        }
    }

    // 二技能护盾挡下敌方攻击时由桃式防反脚本调用
    public void 桃式触发防反(Collider2D other)
    {
        二技能是否触发防反 = true;
        二技能标记位置 = other.transform.position;
        定时无敌(0.5f);
        时停(0.15f);
        Camera.main.GetComponent<RadialBlur>().波动(0.3f, 30f);
    }
}
