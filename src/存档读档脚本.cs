/*
 * Keeps the play save in a static field filled the first time the class is used, and reads and
 * writes the coin save and the play save as files in SaveSystem's save folder; 保存存档 rewrites the
 * play save on every call and writes the coin save as well only for "基本".
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

//存档读档：与开始界面相同，每个存档是 BinaryFormatter 写入的 JSON 字符串
public static class 存档读档脚本
{
    const string 基本存档名 = "/game_Base.txt";
    const string 玩法存档名 = "/game_Play130.txt";

    public static 存档类玩法 存档实例玩法 = 读取玩法存档();

    //"基本" 存金币；玩法存档每次都存（游戏只在花费金币后调用保存）
    public static void 保存存档(string 存档类型)
    {
        if (存档类型 == "基本")
        {
            写入(基本存档名, new 存档类基本 { 金币数量 = 全局管理脚本.Instance.金币数量 });
        }
        写入(玩法存档名, 存档实例玩法);
    }

    //读回基本存档里的金币
    public static void 读取基本存档()
    {
        存档类基本 基本 = 读取<存档类基本>(基本存档名);
        if (基本 != null)
        {
            全局管理脚本.Instance.金币数量 = 基本.金币数量;
        }
    }

    //读回玩法存档，没有时是新的一局
    public static 存档类玩法 读取玩法存档()
    {
        return 读取<存档类玩法>(玩法存档名) ?? new 存档类玩法();
    }

    static void 写入(string 文件名, object 存档)
    {
        SaveSystem.创建存档文件夹();
        using (FileStream fs = File.Create(SaveSystem.存档文件夹 + 文件名))
        {
            new BinaryFormatter().Serialize(fs, JsonUtility.ToJson(存档));
        }
    }

    static T 读取<T>(string 文件名) where T : class
    {
        // A missing file gives null. 读取基本存档 then leaves the coins alone, and 读取玩法存档 starts a fresh
        // save.
        if (!File.Exists(SaveSystem.存档文件夹 + 文件名))
        {
            return null;
        }
        using (FileStream fs = File.OpenRead(SaveSystem.存档文件夹 + 文件名))
        {
            return JsonUtility.FromJson<T>((string)new BinaryFormatter().Deserialize(fs));
        }
    }
}
