/*
 * Fires 杉斯's counter when an opposing Attack enters while in 主动替身 and the counter window is open.
 */
using UnityEngine;

public class 杉斯防反脚本 : MonoBehaviour
{
	public 杉斯 绑定杉斯;

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (绑定杉斯.攻击状态 == "主动替身" && 绑定杉斯.防反可触发计时 > 0f && 绑定杉斯.替身无敌计时 <= 0f && other.GetComponentInChildren<Attack>() != null && 绑定杉斯.角色归属 != other.GetComponentInChildren<Attack>().归属)
		{
			// Zeroing the window first stops repeat triggers.
			绑定杉斯.防反可触发计时 = 0f;
			绑定杉斯.触发防反();
		}
	}
}
