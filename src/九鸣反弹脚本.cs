/*
 * Reflects a hostile projectile on trigger contact while the bound 九鸣 is in "二技能反弹" with 反弹可触发计时
 * above zero, the collider has a child Attack of a different 归属, and that Attack's bound effect is
 * flagged 是否飞行物. After calling 九鸣触发反弹, it swaps the Attack's 归属 between 敌方 and 己方, flips its 击退方向,
 * turns the effect's base, swaps and negates the effect's 归属 and 攻击方向, then restarts horizontal
 * movement.
 */
using UnityEngine;

/// <summary>
/// 挂在一技能分身上！
/// 专门用于处理九鸣技能分身二技能的反弹
/// </summary>
public class  九鸣反弹脚本  : MonoBehaviour
{
    /// <summary>
    /// Must be assigned before any contact; the trigger condition reads it without a null check.
    /// </summary>
    public 九鸣 绑定九鸣;
    /// <summary>
    /// 拿到碰撞组件，看到是攻击脚本，并且是蓝/红方归属的，
    /// 再调用角色的反弹进行反弹
    /// </summary>
    /// <param name="other"></param>
    private void OnTriggerEnter2D(Collider2D other)
    {
        //“二技能反弹” 处在反弹阶段、反弹时间没有用光
        if (绑定九鸣.攻击状态 == "二技能反弹" 
            && 绑定九鸣.反弹可触发计时 > 0
            && other.GetComponentInChildren<Attack>() != null
            //攻击脚本的角色归属不能等于自己的角色归属
            && 绑定九鸣.角色归属 != other.GetComponentInChildren<Attack>().归属
            // 特效脚本存在，并且这个特效是个飞行物
            && other.GetComponentInChildren<Attack>().绑定特效 != null
            && other.GetComponentInChildren<Attack>().绑定特效.是否飞行物)
        {
            //反弹方法
            绑定九鸣.九鸣触发反弹();

            //反弹掉的攻击特效
            Attack 反弹掉的攻击 = other.GetComponentInChildren<Attack>();
            //攻击框归属替换
            if (反弹掉的攻击.归属 == "敌方")
            {
                反弹掉的攻击.归属 = "己方";
            }
            else
            {
                反弹掉的攻击.归属 = "敌方";
            }

            //攻击框击退方向替换
            if (反弹掉的攻击.击退方向 == 1)
            {
                反弹掉的攻击.击退方向 = -1;
            }
            else
            {
                反弹掉的攻击.击退方向 = 1;
            }

            //特效脚本
            攻击特效脚本 反弹掉的攻击特效 = other.GetComponentInChildren<Attack>().绑定特效;
            
            //特效底座转向
            if (反弹掉的攻击特效.攻击方向 == 1)
            {
                // The base rotation is chosen from 攻击方向 before it is negated below, so this step
                // must stay ahead of the negation.
                反弹掉的攻击特效.特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
            }
            else
            {
                反弹掉的攻击特效.特效底座.transform.rotation = Quaternion.identity;
            }

            //特效脚本替换归属
            if (反弹掉的攻击特效.归属 == "敌方")
            {
                反弹掉的攻击特效.归属 = "己方";
            }
            else
            {
                反弹掉的攻击特效.归属 = "敌方";
            }
            
            //特效脚本方向反转
            反弹掉的攻击特效.攻击方向 *= -1;

            //特效水平移动
            反弹掉的攻击特效.水平移动(15, 50);


        }
    }
}
