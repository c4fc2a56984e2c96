/*
 * Heals a bound character in up to five ticks, one every 1.5 seconds, and stops early when the
 * character is hit.
 */
using UnityEngine;
using System; 
using UnityEngine.UI;
using Object = UnityEngine.Object;
using TMPro;

public class 愈脚本 : MonoBehaviour
{
    public Character 绑定角色;

    private bool 是否启用;

    private float 回血计时;
    private int 回血计数;
    
    public void 初始化(Character 角色)
    {
        绑定角色 = 角色;
        是否启用 = true;
    }

    void Update()
    {
        if(是否启用 && 绑定角色)
        {
            if(回血计时 < 1.5f && 回血计数 < 5)
            {
                回血计时 += Time.deltaTime;

                if(回血计时 >= 1.5f)
                {
                    回血计数 += 1;

                    回血计时 = 0;

                    绑定角色.生成纯特效(Resources.Load<GameObject>("查克拉"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1f, 1f), (int)绑定角色.攻击方向.x, "愈", "跟随角色", 绑定角色);
                    // Each tick restores 0.8% of 总血量, truncated to an int; with 1000 that is 8 per
                    // tick, 40 at most.
                    绑定角色.血量回复((int)(绑定角色.总血量 * 0.008f));
                }
            }

            if(绑定角色.受击状态 != "无" || 回血计数 >= 5)
            {
                // Removes only this component, not its GameObject.
                Destroy(this);
            }
        }
    }
}
