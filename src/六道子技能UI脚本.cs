/*
 * Drives the sub-skill wheel panel for one side. 启用轮盘 moves the panel onto that side's first
 * sub-skill icon slot, shows some or all child objects and sets the fifth icon's sprite from the
 * manager's 二技能图标; 关闭轮盘 hides the children again. While enabled, Update keeps the panel aligned
 * and maps held keys to the four 孙技能 calls: digits 1-4 for 己方 and keypad / * + - for 敌方. Every
 * click method forwards to the bound 六道管理脚本, so 初始化 must run before any of them.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class 六道子技能UI脚本 : MonoBehaviour
{
    public List<Image> 孙技能图标;
    public List<GameObject> 孙物体;
    public 六道管理脚本 绑定六道管理器;
    /// <summary>
    /// Read in 初始化 from the first instance's Character. Only "己方" and "敌方" affect layout or input;
    /// any other value leaves the panel unmoved and makes Update do nothing.
    /// </summary>
    public string 归属;
    public bool 是否启用 = false;
    public TextMeshProUGUI 子技能冷却文本;
    public void 初始化(六道管理脚本 绑定六道管理器)
    {
        this.绑定六道管理器 = 绑定六道管理器;
        // Needs 佩恩六道实例 to be non-empty with a Character under its first element, otherwise this
        // throws.
        归属 = 绑定六道管理器.佩恩六道实例[0].GetComponentInChildren<Character>().角色归属;
    }
    public void 启用轮盘(int 类型)
    {
        if (归属 == "己方")
        {
            transform.position = 显示UI脚本.Instance.己方子技能一图标.gameObject.transform.position;
            transform.localScale = 显示UI脚本.Instance.己方子技能一图标.gameObject.transform.localScale;
            transform.SetParent(显示UI脚本.Instance.己方子技能一图标.gameObject.transform.parent);
        }
        else if (归属 == "敌方")
        {
            transform.position = 显示UI脚本.Instance.敌方子技能一图标.gameObject.transform.position;
            transform.localScale = 显示UI脚本.Instance.敌方子技能一图标.gameObject.transform.localScale;
            transform.SetParent(显示UI脚本.Instance.敌方子技能一图标.gameObject.transform.parent);
        }
        // Type 1 shows every child and types 2 and 3 show only child 4. The three types put sprite
        // 6, 7 or 8 on icon 4, so 孙物体 needs at least five entries and 二技能图标 at least nine. Any
        // other type only sets 是否启用.
        if (类型 == 1)
        {
            foreach (GameObject 物体 in 孙物体)
            {
                物体.SetActive(true);
            }
            孙技能图标[4].sprite = 绑定六道管理器.二技能图标[6];
        }
        else if (类型 == 2)
        {
            孙物体[4].SetActive(true);
            孙技能图标[4].sprite = 绑定六道管理器.二技能图标[7];
        }
        else if (类型 == 3)
        {
            孙物体[4].SetActive(true);
            孙技能图标[4].sprite = 绑定六道管理器.二技能图标[8];
        }
        是否启用 = true;
    }
    public void 关闭轮盘()
    {
        foreach (GameObject 物体 in 孙物体)
        {
            物体.SetActive(false);
        }
        是否启用 = false;
    }
    void Update()
    {
        if (是否启用)
        {
            if (归属 == "己方")
            {
                // On 手机 the panel follows the slot's world position each frame; otherwise it sits
                // at a fixed local offset under the new parent.
                if (全局管理脚本.Instance.设备显示类型 == "手机")
                {
                    transform.position = 显示UI脚本.Instance.己方子技能一图标.gameObject.transform.position;
                }
                else
                {
                    transform.localPosition = new Vector3(50, 100, 0);
                }
                transform.localScale = 显示UI脚本.Instance.己方子技能一图标.gameObject.transform.localScale;
                // GetKey is true on every frame a key is held, so the call repeats until the
                // manager's cooldown or its 关闭轮盘 stops it.
                if (Input.GetKey(KeyCode.Alpha1))
                {
                    孙技能一点击();
                }
                if (Input.GetKey(KeyCode.Alpha2))
                {
                    孙技能二点击();
                }
                if (Input.GetKey(KeyCode.Alpha3))
                {
                    孙技能三点击();
                }
                if (Input.GetKey(KeyCode.Alpha4))
                {
                    孙技能四点击();
                }
            }
            else if (归属 == "敌方")
            {
                if (全局管理脚本.Instance.设备显示类型 == "手机")
                {
                    transform.position = 显示UI脚本.Instance.敌方子技能一图标.gameObject.transform.position;
                }
                else
                {
                    transform.localPosition = new Vector3(50, 100, 0);
                }
                transform.localScale = 显示UI脚本.Instance.敌方子技能一图标.gameObject.transform.localScale;
                if (Input.GetKey(KeyCode.KeypadDivide))
                {
                    孙技能一点击();
                }
                if (Input.GetKey(KeyCode.KeypadMultiply))
                {
                    孙技能二点击();
                }
                if (Input.GetKey(KeyCode.KeypadPlus))
                {
                    孙技能三点击();
                }
                if (Input.GetKey(KeyCode.KeypadMinus))
                {
                    孙技能四点击();
                }
            }
        }
    }
    public void 孙技能一点击()
    {
        绑定六道管理器.六道切人子技能(1);
    }
    public void 孙技能二点击()
    {
        绑定六道管理器.六道切人子技能(2);
    }
    public void 孙技能三点击()
    {
        绑定六道管理器.六道切人子技能(3);
    }
    public void 孙技能四点击()
    {
        绑定六道管理器.六道切人子技能(4);
    }
    public void 子技能点击()
    {
        绑定六道管理器.六道子技能();
    }
    public void 畜生道子技能图标更新()
    {
        int i = 0;
        // Fills icons 0-3 in ascending order with the sprites of the four indices that are neither
        // 当前主道序号 nor 当前副道序号. This is the same order 六道切人子技能 counts in, so icon k matches 孙技能 k+1.
        // For example, main 0 and secondary 5 give icons from sprites 1, 2, 3 and 4.
        for (int j = 0; j < 6; j++)
        {
            if (j != 绑定六道管理器.当前主道序号 && j != 绑定六道管理器.当前副道序号)
            {
                孙技能图标[i].sprite = 绑定六道管理器.二技能图标[j];
                i++;
            }
        }
    }
}
