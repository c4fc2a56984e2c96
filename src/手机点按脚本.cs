/*
 * Drives a mobile button for the substitution, scroll and summon actions. Update binds 绑定角色 by 归属
 * in the same way as the other mobile buttons. While 是否按下 is set and battle is active, it calls
 * the action chosen by 按键功能 on every frame. Only down and up events are handled, so sliding a
 * finger on or off does not change the pressed state.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class 手机点按脚本 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public string 归属;
    public Character 绑定角色;
    /// <summary>
    /// Only codes 4, 5 and 6 trigger an action here.
    /// </summary>
    public int 按键功能 = -1;//1-一技能，2-二技能，3-奥义，4-替身，5-秘卷，6-通灵
    public bool 是否按下;
    private void Update()
    {
        if (绑定角色 == null || (绑定角色 != 全局管理脚本.Instance.己方角色实例))
        {
            if (归属 == "己方")
            {
                绑定角色 = 全局管理脚本.Instance.己方角色实例;
            }

        }

        if (绑定角色 == null || (绑定角色 != 全局管理脚本.Instance.敌方角色实例))
        {
            if (归属 == "敌方")
            {
                绑定角色 = 全局管理脚本.Instance.敌方角色实例;
            }
        }
        if (绑定角色 != null)
        {
            if (是否按下)
            {
                if (战斗通用事件.Instance.是否战斗状态)
                {
                    if (按键功能 == 4)
                    {
                        绑定角色.使用替身();
                    }
                    else if (按键功能 == 5)
                    {
                        // This scroll call has no 无尽小队 team-switch branch.
                        绑定角色.使用秘卷();
                    }
                    else if (按键功能 == 6)
                    {
                        绑定角色.使用通灵();
                    }
                }
            }
        }
    }

    #region 实现接口

    public void OnPointerDown(PointerEventData eventData)
    {
        if (绑定角色 != null)
        {
            是否按下 = true;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (绑定角色 != null)
        {
            是否按下 = false;
        }
    }
    #endregion
}
