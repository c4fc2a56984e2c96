/*
 * Makes a fill-image health bar follow the Character given to 初始化, five units above its 角色位置, and
 * destroys the bar when that reference is null or 当前血量 reaches zero or below.
 */
using UnityEngine;
using UnityEngine.UI;

public class 小怪血条脚本 : MonoBehaviour
{
    public Transform 位置;
    public Image 贴图;

    private Character 绑定角色;
    private bool 是否启用 = false; // 是否启用血条更新

    public void 初始化(Character 绑定角色)
    {
        this.绑定角色 = 绑定角色;
        是否启用 = true; // 启动血条更新
    }

    private void Update()
    {
        if (是否启用)
        {
            if (绑定角色 != null) // 检查绑定角色
            {
                // Both values are cast to float so the ratio isn't truncated; 30 of 120 gives a
                // fill of 0.25.
                贴图.fillAmount = (float)绑定角色.当前血量 / (float)绑定角色.总血量;
                位置.position = new Vector3(绑定角色.底座位置.position.x, 绑定角色.角色位置.position.y + 5f, 0f);

                if (绑定角色.当前血量 <= 0)
                {
                    Destroy(gameObject); // 角色死亡时销毁血条
                }
            }
            else
            {
                Destroy(gameObject); // 没有绑定角色时也销毁血条
            }
        }
    }
}
