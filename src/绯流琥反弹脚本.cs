/*
 * Turns flying projectiles from the other side around while the bound 绯流琥 is in "奥义1段" with
 * reflection enabled. It swaps the side of both the Attack and its effect, reverses knockback and
 * travel direction, and relaunches the projectile.
 */
using UnityEngine;

public class 绯流琥反弹脚本 : MonoBehaviour
{
    public 绯流琥 绑定绯流琥;
    void OnTriggerEnter2D(Collider2D other)
	{
		if (绑定绯流琥.攻击状态=="奥义1段"&&绑定绯流琥.是否可反弹&&other.GetComponentInChildren<Attack>()!=null&&
		    绑定绯流琥.角色归属!=other.GetComponentInChildren<Attack>().归属&&other.GetComponentInChildren<Attack>().绑定特效!=null&&other.GetComponentInChildren<Attack>().绑定特效.是否飞行物)
		{
			Attack 反弹攻击 = other.GetComponentInChildren<Attack>();
			if(反弹攻击.归属=="敌方")
			{
				反弹攻击.归属="己方";
			}
			else
			{
				反弹攻击.归属="敌方";
			}
			if(反弹攻击.击退方向==1)
			{
				反弹攻击.击退方向=-1;
			}
			else
			{
				反弹攻击.击退方向=1;
			}
			攻击特效脚本 反弹特效 = other.GetComponentInChildren<Attack>().绑定特效;
			// The rotation is chosen from the old direction, which is only negated afterwards.
			// Direction 1 gets the 180-degree base and any other value gets identity.
			if(反弹特效.攻击方向==1)
			{
				反弹特效.特效底座.transform.rotation=new Quaternion(0,180,0,0);
			}
			else
			{
				反弹特效.特效底座.transform.rotation=Quaternion.identity;
			}
			if(反弹特效.归属=="敌方")
			{
				反弹特效.归属="己方";
			}
			else
			{
				反弹特效.归属="敌方";
			}
			反弹特效.攻击方向*=-1;
			反弹特效.水平移动(18,50);
			绑定绯流琥.播放音效(31);
			
		}
	}
}
