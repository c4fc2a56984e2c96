/*
 * A counter trigger for 绑定晓鼬. It reacts only while 攻击状态 is 主动替身, 防反可触发计时 is positive and 替身无敌计时
 * has run out, and only to an Attack from the other side.
 */
using UnityEngine;

public class 晓鼬防反脚本 : MonoBehaviour
{
    public 晓鼬 绑定晓鼬;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (绑定晓鼬.攻击状态 == "主动替身" && 绑定晓鼬.防反可触发计时 > 0 && 绑定晓鼬.替身无敌计时 <= 0)
        {
            if (other.GetComponentInChildren<Attack>() != null && 绑定晓鼬.角色归属 != other.GetComponentInChildren<Attack>().归属)
            {
                // A projectile effect, or one whose owner has 霸体等级 below 3, is turned around by
                // the full counter; anything else counters with false and leaves the timer
                // running.
                if (other.GetComponentInChildren<Attack>().绑定特效 != null && (other.GetComponentInChildren<Attack>().绑定特效.是否飞行物 || other.GetComponentInChildren<Attack>().绑定特效.绑定角色.霸体等级 < 3))//可完美防反飞行物
                {
                    // Zeroing the timer means later overlaps in this window cannot counter again.
                    绑定晓鼬.防反可触发计时 = 0;
                    Attack 受击特效攻击代码 = other.GetComponentInChildren<Attack>();
                    // Swapping the Attack's 归属 makes it hit its former side, because Attack lists
                    // only characters of a different 归属. The effect's 归属 is swapped the same way.
                    if (受击特效攻击代码.归属 == "敌方")
                    {
                        受击特效攻击代码.归属 = "己方";
                    }
                    else
                    {
                        受击特效攻击代码.归属 = "敌方";
                    }
                    攻击特效脚本 受击特效 = other.GetComponentInChildren<Attack>().绑定特效;
                    if (受击特效.归属 == "敌方")
                    {
                        受击特效.归属 = "己方";
                    }
                    else
                    {
                        受击特效.归属 = "敌方";
                    }
                    绑定晓鼬.触发防反(other.GetComponentInChildren<Attack>().绑定角色, true);
                }
                else
                {
                    绑定晓鼬.触发防反(other.GetComponentInChildren<Attack>().绑定角色, false);
                }
            }
        }
    }
}
