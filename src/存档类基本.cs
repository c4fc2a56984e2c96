//基本存档：金币
[System.Serializable]
public class 存档类基本
{
    /// <summary>
    /// A new save starts with 0 coins, the int default.
    /// </summary>
    public int 金币数量;
}
