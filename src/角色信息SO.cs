/*
 * Asset type storing an array of 角色信息类 entries, created from the 自定义目录 menu.
 */
using UnityEngine;


[CreateAssetMenu(fileName = "NewCharacterData", menuName = "自定义目录/角色信息SO")]

public class 角色信息SO : ScriptableObject
{
    public 角色信息类[] 角色信息;
}
