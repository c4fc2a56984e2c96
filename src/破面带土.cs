/*
 * Holds 破面带土's skill state on top of Character. Update runs the perfect-parry window down only
 * while not frozen and clears the parry flag when the window ends. 触发完美防反 marks a parry with
 * invincibility, a freeze, a slow and a blur.
 */
using UnityEngine;

public class 破面带土 : Character
{
    // 二技能完美防反的判定时间，期间破面带土防反脚本可触发完美防反
    public float 完美防反触发计时 = 0;
    // 本次判定时间内是否已完美防反过
    public bool 二技能是否触发完美防反;
    // 组合技、奥义特效显示被命中者贴图用
    public Character 组合技命中目标;
    // 地面木遁命中的目标，由破面带土特效脚本记录
    public Character 木遁追踪目标;
    // 空中木遁抓取命中后生成的木遁特效，由破面带土特效脚本记录
    public GameObject 绑定木遁;

    protected override void Update()
    {
        base.Update();

        if (完美防反触发计时 > 0 && !是否时停)
        {
            完美防反触发计时 -= Time.deltaTime;
            if (完美防反触发计时 <= 0)
            {
                二技能是否触发完美防反 = false;
            }
        }
    }

    // 判定时间内碰到敌方攻击时由破面带土防反脚本调用
    public void 触发完美防反()
    {
        二技能是否触发完美防反 = true;
        定时无敌(0.5f);
        时停(0.15f);
        时缓(0.3f, 0.3f);
        Camera.main.GetComponent<RadialBlur>().波动(0.3f, 30f);
    }
}
