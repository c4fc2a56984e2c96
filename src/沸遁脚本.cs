/*
 * Once 初始化 binds a character, Update spawns a 沸遁 effect at that character's base every 0.7
 * seconds, facing its attack direction, and removes this component after the seventh spawn.
 */
using UnityEngine;

public class 沸遁脚本 : MonoBehaviour
{
    public Character 绑定角色;
    private bool 是否启用 = false;
    private float 持续计时 = 0f;
    private int 持续计数 = 0;
    public void 初始化(Character 角色)
    {
        绑定角色 = 角色;
        是否启用 = true;
    }
    void Update()
    {
        if (是否启用 && 绑定角色 != null)
        {
            if (持续计时 < 0.7f && 持续计数 < 7)
            {
                持续计时 += Time.deltaTime;
                if (持续计时 >= 0.7f)
                {
                    持续计数++;
                    // The timer resets on each spawn, so spawns land at roughly 0.7, 1.4 and so on
                    // up to 4.9 seconds.
                    持续计时 = 0;
                    绑定角色.生成攻击特效(Resources.Load<GameObject>("沸遁"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1, 1), (int)绑定角色.攻击方向.x, "沸遁持续", 绑定角色, 绑定角色.角色归属, "暂无", 0);
                }
            }
            if (持续计数 >= 7)
            {
                // Destroy(this) removes only this component, not its GameObject.
                Destroy(this);
            }
          
        }    
    }
}
