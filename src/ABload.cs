/*
 * Synchronously loads one asset bundle file from the ABpath folder, instantiates one GameObject
 * asset from it, then unloads the bundle while keeping its loaded assets.
 */
using UnityEngine;

public class ABLoad : MonoBehaviour
{
    string ABpath = "D:/UnityAB";
    AssetBundle TempLoadAB;
    
    public void LoadABundle()
    {
        print("开始下载");
        TempLoadAB = AssetBundle.LoadFromFile(ABpath+"/ab包名字");
        print("下载到了");
        GameObject obj = TempLoadAB.LoadAsset<GameObject>("具体名字");
        print("解压完毕");
        Instantiate(obj);
        TempLoadAB.Unload(false);
        print("完成实例化");
    }

    void Start()
    {
        
    }

   
    void Update()
    {
        
    }
}
