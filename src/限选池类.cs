//限选池SO 的内容
[System.Serializable]
public class 限选池类
{
}
