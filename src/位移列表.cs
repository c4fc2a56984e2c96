/*
 * Holds editable lists of dash settings and passes a chosen entry to the Character on the same
 * object; Start must have run before 冲刺 is called.
 */
using System.Collections.Generic;
using UnityEngine;

public class 位移列表 : MonoBehaviour
{
    [System.Serializable]
    public struct node //位移类型的创建
    {
        public float 冲刺距离;
        public float 冲刺速度;
        public float 冲刺阻力;
    }
    [System.Serializable]
    public struct node1
    {
        public float 冲刺距离;
        public float 冲刺速度;
        public float 竖直速度;
        public float 冲刺阻力;
    }
    public List<node> 列表; //位移列表的创建
    public List<node1> 列表1;
    Character 角色;
    void Start()
    {
        角色 = GetComponent<Character>();
    }

    //声明函数 冲刺的实际实现，汇总并传递进入冲刺函数
    public void 冲刺(int n)
    {
        // n must lie in 0 to 列表.Count - 1, or the list indexer throws.
        角色.水平冲刺(列表[n].冲刺距离, 列表[n].冲刺速度, 列表[n].冲刺阻力);
    }
}
