/*
 * Asset type holding one 限选池类 value, created from the 自定义目录 menu.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "SetPoolData", menuName = "自定义目录/限选池SO")] //设置了创建资产菜单并设置了默认名称

public class 限选池SO : ScriptableObject
{
    public 限选池类 限选池;
}
