/*
 * Shared helpers: an awaitable delay in seconds, fixed and adjustable index values, and random
 * helpers built on Unity's Random.Range.
 */
using System;
using System.Threading.Tasks;
using UnityEngine;

public class TimeDelayer
{
    public async Task TimeDelay(float time) => await Task.Delay(TimeSpan.FromSeconds(time));
} 

public class MyTools
{
    public const int 白绝序号常量 = 58, 呆毛序号常量 = 47, 六道佩恩序号常量 = 3, 通用秘卷常量 = 23, 乱入秘卷常量 = 28, 通用通灵常量 = 16, 乱入通灵常量 = 34;
    public static int 白绝序号 = 58, 红绝序号 = 59,武士序号=60,小十尾序号=61, 魔像序号=62, 须佐序号=63;
    public static int 生成随机数(int i, int j)
    {
        // The integer Range excludes its upper bound, so j + 1 makes j reachable: (1, 3) can
        // return 1, 2 or 3.
        return UnityEngine.Random.Range(i, j + 1);
    }
    public static float 生成随机小数(float i, float j)
    {
        return UnityEngine.Random.Range(i, j);
    }
}
