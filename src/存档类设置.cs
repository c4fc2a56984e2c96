//设置存档：音量
[System.Serializable]
public class 存档类设置
{
    /// <summary>
    /// Both volumes start at 1 in a new save.
    /// </summary>
    public float 音效音量 = 1;
    public float 背景音量 = 1;
}
