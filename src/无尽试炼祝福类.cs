//无尽试炼的一种祝福
[System.Serializable]
public class 无尽试炼祝福类
{
    /// <summary>
    /// Both fields are plain strings that nothing in this class checks or fills.
    /// </summary>
    public string 祝福名称;
    public string 祝福描述;
}
