/*
 * Asset type storing an array of 无尽试炼祝福类 options, created from the 自定义目录 menu.
 */
using UnityEngine;


[CreateAssetMenu(fileName="NewCharacterData",menuName = "自定义目录/无尽试炼祝福SO")]  

public class 无尽试炼祝福SO : ScriptableObject
{
    public 无尽试炼祝福类[] 选项信息;
}
