/*
 * All three lists start empty, so a new save holds no touch layout and no PC keys.
 */
using System.Collections.Generic;
using UnityEngine;

//键位存档：手机按键的位置与缩放，电脑按键（1P 0-8，2P 9-17）
[System.Serializable]
public class 存档类键位
{
    public List<Vector2> 手机键位 = new List<Vector2>();
    public List<float> 手机按键缩放 = new List<float>();
    public List<KeyCode> 电脑按键 = new List<KeyCode>();
}
