/*
 * Drives a hold-to-cast mobile skill button. Each frame Update binds the button to the own or the
 * enemy character according to 归属. While 是否按下 is set, battle is active and the character's
 * 移动取消后摇计时 is 0, it calls the skill chosen by 按键功能 again on every frame. The pointer handlers only
 * toggle 是否按下, and only once a character is bound; entering with the left button held also presses
 * it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class 手机按键脚本 : MonoBehaviour, IPointerDownHandler,IPointerEnterHandler, IPointerExitHandler
{
    public string 归属;
    public Character 绑定角色;
    /// <summary>
    /// Update handles codes 1–3 and 5–8; any other value, including the default -1, does nothing.
    /// </summary>
    public int 按键功能 = -1;//1-一技能，2-二技能，3-奥义，4-替身，5-秘卷，6-通灵
    public bool 是否按下;

    private void Update()
    {
        // Rebinding every frame lets the button follow a replaced character; 归属 must be exactly
        // "己方" or "敌方", or 绑定角色 is never changed here.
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
                    // Casting waits until the movement-cancel recovery timer reads exactly 0.
                    if (绑定角色.移动取消后摇计时 == 0)
                    {
                        if (按键功能 == 1)
                        {
                            绑定角色.使用一技能();
                        }
                        else if (按键功能 == 2)
                        {
                            绑定角色.使用二技能();
                        }
                        else if (按键功能 == 3)
                        {
                            绑定角色.使用奥义();
                        }
                        else if (按键功能 == 5)
                        {
                            // In the 无尽小队 variant of 无尽试炼, the scroll and summon codes switch team
                            // members through 秘卷通灵功能, passing 己方角色实例 rather than 绑定角色.
                            if (全局管理脚本.Instance.玩法模式 == "无尽试炼" && 全局管理脚本.Instance.玩法模式细分 == "无尽小队")
                            {
                                秘卷通灵功能.Instance.小队秘卷切人(全局管理脚本.Instance.己方角色实例);
                            }
                            else
                            {
                                绑定角色.使用秘卷();
                            }
                        }
                        else if (按键功能 == 6)
                        {
                            if (全局管理脚本.Instance.玩法模式 == "无尽试炼" && 全局管理脚本.Instance.玩法模式细分 == "无尽小队")
                            {
                                秘卷通灵功能.Instance.小队通灵切人(全局管理脚本.Instance.己方角色实例);
                            }
                            else
                            {
                                绑定角色.使用通灵();
                            }
                        }
                        else if (按键功能 == 7)
                        {
                            绑定角色.使用子技能一();
                        }
                        else if (按键功能 == 8)
                        {
                            绑定角色.使用子技能二();
                        }
                    }
                }
            }
        }
    }

    #region 实现接口
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (绑定角色 != null)
        {
            // Setting the press on enter only while the left button is down lets a held pointer
            // slide onto the button and start casting.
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

    /// <summary>
    /// Leaving the button releases it, so sliding off stops the repeated calls.
    /// </summary>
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
