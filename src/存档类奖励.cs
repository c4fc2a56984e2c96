/*
 * Both lists start empty, with no entry for any reward or pool.
 */
using System.Collections.Generic;

//奖励存档：每个奖励是否解锁，每个奖池的抽奖次数
[System.Serializable]
public class 存档类奖励
{
    public List<bool> 是否解锁奖励 = new List<bool>();
    public List<int> 奖池抽奖次数 = new List<int>();
}
