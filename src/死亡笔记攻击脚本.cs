/*
 * Spawns a hit box for the bound character at the target's base position, shakes the screen twice,
 * briefly inverts colours, and plays the assigned clip when asked.
 */
using UnityEngine;


public class 死亡笔记攻击脚本 : MonoBehaviour
{
    public Character 绑定角色;
    public Character 命中目标;
    public AudioClip 音效;
  
    public void 死亡笔记生效()
    {
        绑定角色.生成攻击框(new Vector2(命中目标.底座位置.position.x, 命中目标.底座位置.position.y), "不跟随底座", new Vector2(15, 3), "秘卷", 绑定角色, new float[] { 0, 20 }, 0.15f, 500, 2, "秘卷", "僵直", 4, "空中受击2", "僵直", 4, "地面受击1", "僵直", 4, "地面受击2", "暂无", 0, "受击动作", "", "急停", 2,1, 10, 25, "暂无", 0f, 0.1f, 20f, 2f, 0, "暂无", 2, 0, "暂无", 0, "暂无", "暂无");
        战斗通用事件.Instance.屏幕抖动("", 2);
        战斗通用事件.Instance.屏幕抖动("", 2);
        // Throws if the main camera has no RadialBlur component.
        Camera.main.GetComponent<RadialBlur>().反色(0.3f);
    }
    public void 播放音效()
    {
        秘卷通灵功能.Instance.播放音效(音效, 1);
    }
}
