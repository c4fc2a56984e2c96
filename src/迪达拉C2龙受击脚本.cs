/*
 * When the bound 活迪 is in the 龙 special form, a hit from another side's Attack with 击飞 or 浮空
 * effect triggers 龙受击, but only if the attack's air range overlaps the target's height band.
 */
using System;
using UnityEngine;

public class 迪达拉C2龙受击脚本 : MonoBehaviour
{
    public 活迪 绑定迪达拉;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (绑定迪达拉.特殊形态 == "龙")
        {
            if (other.GetComponentInChildren<Attack>() != null)
            {
                if (绑定迪达拉.角色归属 != other.GetComponentInChildren<Attack>().归属)
                {
                    if (other.GetComponentInChildren<Attack>().对浮空效果 == "击飞" || other.GetComponentInChildren<Attack>().对浮空效果 == "浮空")
                    {
                        // The height band runs from 8 below to 4 above 浮空高度, so a height of 10
                        // gives 2 to 14, and an attack range of 12 to 20 hits.
                        if (是否可命中(other.GetComponentInChildren<Attack>().对空范围[0], other.GetComponentInChildren<Attack>().对空范围[1], 绑定迪达拉.浮空高度 - 8, 绑定迪达拉.浮空高度 + 4))
                        {
                            绑定迪达拉.龙受击();
                        }
                    }
                }
            }
        }
    }



    private bool 是否可命中(float x1, float x2, float y1, float y2)
    {
        // Each pair may come in either order; the overlap test counts touching ends as a hit.
        if (Math.Max(x1, x2) >= Math.Min(y1, y2) && Math.Max(y1, y2) >= Math.Min(x1, x2))
        {

            return true;
        }
        else
        {
            return false;
        }
    }
}
