/*
 * Applies a timed damage-over-time effect to one character. 初始化 binds it, and Update counts down
 * the duration. At an interval set by 效果类型, Update flashes the character's material and deals a
 * share of 总血量 as direct damage.
 */
using UnityEngine;

public class 负面效果脚本 : MonoBehaviour
{
    public Character 绑定角色;
    float 持续时间计时;
    float 触发时间计时;
    float 伤害比例;
    string 效果类型;
    
    void Update()
    {
        if (绑定角色 && 持续时间计时 > 0 && 持续时间计时 > 0)
        {
            持续时间计时 -= Time.deltaTime;
            触发时间计时 += Time.deltaTime;
            // Ticks come every 2 s for 中毒, 1.5 s for 灼烧, and 1 s for 中毒2 and 黑炎. Each tick resets
            // the counter and deals 总血量 × 伤害比例 truncated, so 1000 × 0.05 gives 50.
            if (效果类型 == "中毒" && 触发时间计时>=2)
            {
                触发时间计时 = 0;
                绑定角色.角色贴图.material.SetFloat("_FlashAmount", 0.75f);
                绑定角色.角色贴图.material.SetColor("_FlashColor", new UnityEngine.Color(0.65f, 0, 1, 1));
                绑定角色.命中滤镜(0.3f);
                绑定角色.直接伤害结算((int)(绑定角色.总血量 * 伤害比例));
            }
            else if (效果类型 == "中毒2" && 触发时间计时 >= 1)
            {
                触发时间计时 = 0;
                绑定角色.角色贴图.material.SetFloat("_FlashAmount", 0.75f);
                绑定角色.角色贴图.material.SetColor("_FlashColor", new UnityEngine.Color(0.65f, 0, 1, 1));
                绑定角色.命中滤镜(0.3f);
                绑定角色.直接伤害结算((int)(绑定角色.总血量 * 伤害比例));
            }
            else if (效果类型 == "灼烧" && 触发时间计时 >= 1.5)
            {
                触发时间计时 = 0;
                绑定角色.角色贴图.material.SetFloat("_FlashAmount", 0.7f);
                绑定角色.角色贴图.material.SetColor("_FlashColor", UnityEngine.Color.red);
                绑定角色.命中滤镜(0.3f);
                绑定角色.直接伤害结算((int)(绑定角色.总血量 * 伤害比例));
            }
            if (效果类型 == "黑炎" && 触发时间计时 >= 1)
            {
                触发时间计时 = 0;
                绑定角色.角色贴图.material.SetFloat("_FlashAmount", 0.95f);
                绑定角色.角色贴图.material.SetColor("_FlashColor", UnityEngine.Color.black);
                绑定角色.命中滤镜(0.3f);
                绑定角色.直接伤害结算((int)(绑定角色.总血量 * 伤害比例));
            }
            if (持续时间计时 < 0)
            {
                // Clearing 绑定角色 makes the guard above fail, so the ticks stop while this component
                // stays alive.
                绑定角色 = null;
            }
        }
    }
    public void 初始化(Character 绑定角色,string 效果类型,float 持续时间,float 伤害比例)
    {
        this.绑定角色 = 绑定角色;
        this.效果类型 = 效果类型;
        this.伤害比例 = 伤害比例;
        this.持续时间计时 = 持续时间;
    }
}
