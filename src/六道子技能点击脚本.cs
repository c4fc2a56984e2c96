/*
 * Turns a pointer press on a button into a held flag. While the flag is set, Update calls the
 * bound UI method chosen by 按键功能: 1-4 for the 孙技能 calls and 5 for 子技能点击.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class 六道子技能点击脚本 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public 六道子技能UI脚本 绑定UI;
    public int 按键功能;
    public bool 是否按下;
    void Update()                                                 //点击时会持续执行
    {
        if (绑定UI != null && 是否按下)
        {
            if (按键功能 == 1) { 绑定UI.孙技能一点击(); }
            else if (按键功能 == 2) { 绑定UI.孙技能二点击(); }
            else if (按键功能 == 3) { 绑定UI.孙技能三点击(); }
            else if (按键功能 == 4) { 绑定UI.孙技能四点击(); }
            else if (按键功能 == 5) { 绑定UI.子技能点击(); }
        }
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        // With no bound UI the flag never changes, so unbound buttons do nothing.
        if (绑定UI != null) { 是否按下 = true; }
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (绑定UI != null) { 是否按下 = false; }
    }
}
