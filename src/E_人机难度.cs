/// <summary>
/// Bot difficulty levels; 主界面脚本 steps through them in this order and wraps back to 简单.
/// </summary>
public enum E_人机难度
{
    简单,
    一般,
    困难
}
