/*
 * Drives a spawned copy of a character through one attack, then destroys it. 影分身初始化 binds the
 * copy's Character, freezes its movement and records which attack to use. FixedUpdate keeps
 * issuing that attack and watches 攻击状态 to see when the attack begins and ends. It destroys the
 * copy's 底座位置 object when the attack ends, or after 9 seconds.
 */
using UnityEngine;
using System; 
using UnityEngine.UI;
using Object = UnityEngine.Object;
using TMPro;


public class 影分身脚本 : MonoBehaviour
{
    private string 攻击类型;

    private bool 是否生效;
    private bool 是否开始攻击;

    private bool 是否长按;
    private float 最长持续计时;

    private Character 绑定角色;

    public void 影分身初始化(Character 绑定角色, string 攻击类型)
    {
        this.绑定角色 = 绑定角色;
        this.攻击类型 = 攻击类型;
        绑定角色.冷却重置();
        绑定角色.移动速度 = 0;
        绑定角色.输入方向.y = 0;

        显示UI脚本.Instance.字幕显示("影分身之术！", 2);

        string 当前名 = 绑定角色.底座位置.gameObject.name;

        // Copies whose base object has one of these three names press the skill only until the
        // attack starts. Every other copy re-issues the skill on each fixed step for as long as it
        // lives.
        if (当前名 == "机械鸣(Clone)(Clone)" || 当前名 == "止水(Clone)(Clone)" || 当前名 == "三船(Clone)(Clone)")
        {
            是否长按 = false;
        }
        else
        {
            是否长按 = true;
        }

        是否生效 = true;
    }

    private void FixedUpdate()
    {
        if(是否生效)
        {
            最长持续计时 += Time.fixedDeltaTime;

            if(攻击类型 == "普攻")
            {
                绑定角色.使用普攻();
            }
            else if(攻击类型 == "一技能")
            {
                if(是否长按)
                {
                    绑定角色.使用一技能();
                }
                else
                {
                    if(!是否开始攻击)
                    {
                        绑定角色.使用一技能();
                    }
                }
            }
            else if(攻击类型 == "二技能")
            {
                if(是否长按)
                {
                    绑定角色.使用二技能();
                }
                else
                {
                    if(!是否开始攻击)
                    {
                        绑定角色.使用二技能();
                    }
                }
            }

            // A normal attack counts as begun only once the state has moved past 普攻1段, so the
            // destroy check below cannot fire on the opening segment.
            if(绑定角色.攻击状态 != "无" && !是否开始攻击)
            {
                if(攻击类型 == "普攻" && !绑定角色.攻击状态.Contains("普攻1段"))
                {
                    是否开始攻击 = true;
                }
                else if(攻击类型 == "一技能" && 绑定角色.攻击状态 != "无")
                {
                    是否开始攻击 = true;
                }
                else if(攻击类型 == "二技能" && 绑定角色.攻击状态 != "无")
                {
                    是否开始攻击 = true;
                }
            }

            // Ends the copy when the attack cycles back: a normal attack returning to 普攻1段, or a
            // skill returning to 无.
            if(是否开始攻击)
            {
                if(攻击类型 == "普攻" && 绑定角色.攻击状态.Contains("普攻1段"))
                {
                    Destroy(绑定角色.底座位置.gameObject);
                }
                else if(攻击类型 == "一技能" && 绑定角色.攻击状态 == "无")
                {
                    Destroy(绑定角色.底座位置.gameObject);
                }
                else if(攻击类型 == "二技能" && 绑定角色.攻击状态 == "无")
                {
                    Destroy(绑定角色.底座位置.gameObject);
                }
            }

            // Destroys the copy once 9 s have accumulated, whatever the attack state; at a 0.02 s
            // fixed step that is about 450 steps.
            if(最长持续计时 > 9)
            {
                Destroy(绑定角色.底座位置.gameObject);
            }
        }
    }
}
