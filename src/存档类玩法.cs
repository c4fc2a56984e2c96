/*
 * The defaults describe a fresh run: floor 1, full health (ratio 1), 4 ultimate points, and nine
 * entries at 0 for each blessing tier.
 */
using System.Collections.Generic;

//玩法存档：无尽试炼的层数、血量、奥义点与已得祝福（每档 9 种）
[System.Serializable]
public class 存档类玩法
{
    public int 无尽试炼当前层 = 1;
    public float 无尽当前血量比例 = 1;
    public int 无尽当前奥义点 = 4;
    public bool 无尽是否再战;
    public int 无尽下局增幅;
    public List<int> 无尽试炼小祝福 = new List<int>(new int[9]);
    public List<int> 无尽试炼中祝福 = new List<int>(new int[9]);
    public List<int> 无尽试炼大祝福 = new List<int>(new int[9]);
}
