/*
 * Triggers 绑定破面带土's perfect counter when an Attack of another owner touches, during the counter
 * timer, before it has triggered, and outside 替身无敌计时.
 */
using UnityEngine;

public class 破面带土防反脚本 : MonoBehaviour
{
    public 破面带土 绑定破面带土;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (绑定破面带土.完美防反触发计时 > 0 && !this.绑定破面带土.二技能是否触发完美防反 && 绑定破面带土.替身无敌计时 <= 0)
        {
            if (other.GetComponentInChildren<Attack>() != null)
            {
                if (this.绑定破面带土.角色归属 != other.GetComponentInChildren<Attack>().归属)
                {
                    this.绑定破面带土.触发完美防反();
                }
            }
        }
    }
}
