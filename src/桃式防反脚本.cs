/*
 * Hands an opposing hit to the bound 桃式's counter, only during 二技能1段, while shielded, before any
 * counter has fired.
 */
using UnityEngine;

public class 桃式防反脚本 : MonoBehaviour
{
    public 桃式 绑定桃式;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(绑定桃式.攻击状态 == "二技能1段")
        {
            if(绑定桃式.是否护盾)
            {
                if (!绑定桃式.二技能是否触发防反)
                {
                    if(other.GetComponentInChildren<Attack>() !=null)
                    {
                        // Hits whose Attack has the same 归属 as the character are ignored, so its
                        // own side's attacks never trigger the counter.
                        if (绑定桃式.角色归属 != other.GetComponentInChildren<Attack>().归属)
                        {
                            绑定桃式.桃式触发防反(other);
                        }
                    }
                    
                }
            }
        }
    }
}
