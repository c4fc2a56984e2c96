/*
 * 创建具体存档 makes the folder and overwrites the key file with the save turned into a JSON string.
 * 读取键位存档 reverses those two steps, from the string back to an object.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

//存档读写：每个存档是 BinaryFormatter 写入的 JSON 字符串，放在 game_SaveData 文件夹里
public static class SaveSystem
{
    public static string 存档文件夹 => Application.persistentDataPath + "/game_SaveData";
    const string 键位存档名 = "/game_Key.txt";

    public static void 创建存档文件夹()
    {
        // CreateDirectory does nothing when the folder already exists, so calling it before each
        // write is harmless.
        Directory.CreateDirectory(存档文件夹);
    }

    public static void 创建具体存档(存档类键位 存档)
    {
        创建存档文件夹();
        using (FileStream fs = File.Create(存档文件夹 + 键位存档名))
        {
            new BinaryFormatter().Serialize(fs, JsonUtility.ToJson(存档));
        }
    }

    //没有键位存档时返回 null
    public static 存档类键位 读取键位存档()
    {
        if (!File.Exists(存档文件夹 + 键位存档名))
        {
            return null;
        }
        using (FileStream fs = File.OpenRead(存档文件夹 + 键位存档名))
        {
            return JsonUtility.FromJson<存档类键位>((string)new BinaryFormatter().Deserialize(fs));
        }
    }
}
