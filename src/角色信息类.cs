/*
 * Battle spawns a ninja from 图标绑定对象 and binds scrolls and summons by 图标名称.
 */
using UnityEngine;

//一个可选项（忍者、秘卷或通灵）的图鉴与选人信息
[System.Serializable]
public class 角色信息类
{
    public string 图标名称;
    public string 展示名称;
    public Sprite 图标贴图;
    public GameObject 图标绑定对象;
    [TextArea] public string 介绍文案;
}
