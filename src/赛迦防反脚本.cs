/*
 * Two trigger components tied to a 通灵特效脚本. One counters the first opposing attack by taking that
 * attack's owner as the effect's tracking target. The other reflects opposing projectiles by
 * flipping their side, their knockback and their flight direction.
 */
using UnityEngine;

public class 赛迦防反脚本 : MonoBehaviour
{
    public 通灵特效脚本 绑定特效;


    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.GetComponentInChildren<Attack>() != null && 绑定特效.归属 !=  other.GetComponentInChildren<Attack>().归属 && !绑定特效.是否触发效果)
        {
            绑定特效.追踪目标 = other.GetComponentInChildren<Attack>().绑定角色;
            // Once this flag is set, the condition above rejects every later hit.
            绑定特效.是否触发效果 = true;
            Camera.main.GetComponent<RadialBlur>().反色(0.25f);
            战斗通用事件.Instance.屏幕抖动("",2);

            绑定特效.播放音效(3);
        }
    }

}

public class 通灵反弹飞行物脚本 : MonoBehaviour
{
    public 通灵特效脚本 绑定特效;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.GetComponentInChildren<Attack>() != null && 绑定特效.归属 != other.GetComponentInChildren<Attack>().归属 && other.GetComponentInChildren<Attack>().绑定特效 != null && other.GetComponentInChildren<Attack>().绑定特效.是否飞行物)
        {
            Attack 对方攻击框 = other.GetComponentInChildren<Attack>();
            // Any 归属 other than 敌方, unexpected values included, becomes 敌方. 击退方向 likewise maps 1
            // to -1 and every other value to 1.
            if (对方攻击框.归属 == "敌方")
            {
                对方攻击框.归属 = "己方";
            }
            else
            {
                对方攻击框.归属 = "敌方";
            }
            if (对方攻击框.击退方向 == 1)
            {
                对方攻击框.击退方向 = -1;
            }
            else
            {
                对方攻击框.击退方向 = 1;
            }

            攻击特效脚本 对方特效 = other.GetComponentInChildren<Attack>().绑定特效;
            // The rotation is picked from the direction before it is negated below, so the base
            // turns to face the new heading.
            if (对方特效.攻击方向==1)
            {
                对方特效.特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
            }
            else
            {
                对方特效.特效底座.transform.rotation = Quaternion.identity;
            }
            if (对方特效.归属 == "敌方")
            {
                对方特效.归属 = "己方";
            }
            else
            {
                对方特效.归属 = "敌方";
            }
            对方特效.攻击方向 = 对方特效.攻击方向 * -1;
            对方特效.水平移动(20,50);
        }
    }

}
