/*
 * Drives a hold-to-attack mobile button. Update binds 绑定角色 to the own or the enemy character
 * according to 归属, and while 是否按下 is set and battle is active it calls 使用普攻 on every frame.
 * Pressing down, or entering with the left button held, sets 是否按下, and leaving or releasing clears
 * it. None of these handlers act before a character is bound.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class 手机普攻脚本 : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler, IPointerExitHandler, IPointerUpHandler
{
    public string 归属;
    public Character 绑定角色;
    public bool 是否按下;

    private void Update()
    {
        // 归属 must be exactly "己方" or "敌方" for the binding to follow the global instances.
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
                    // Unlike the skill button, no recovery-timer check gates this call.
                    绑定角色.使用普攻();
                }
            }
        }
    }

    #region 实现接口
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (绑定角色 != null)
        {
            if (Input.GetMouseButton(0))
            {
                是否按下 = true;
            }
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (绑定角色 != null)
        {
            是否按下 = true;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (绑定角色 != null)
        {
            是否按下 = false;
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
