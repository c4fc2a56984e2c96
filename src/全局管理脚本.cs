/*
 * Keeps one persistent set of cross-scene settings, selections, unlock flags, counters and key
 * bindings as public fields. Awake makes the first instance the static Instance and keeps it
 * across scene loads, while later copies destroy themselves. Awake then overlays saved key
 * bindings and, only when the display type is 暂无, picks it from the runtime platform.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using CodeStage.AntiCheat.ObscuredTypes;
using Unity.VisualScripting;
using UnityEngine;

public class 全局管理脚本 : MonoBehaviour
{
    /// <summary>
    /// Assigned only in Awake, by the first instance to wake.
    /// </summary>
    public static 全局管理脚本 Instance { get; private set; }
    public bool 是否小队模式;
    public bool 是否有2p选人=true;
    public bool 是否对战人机;
    public string 玩法模式="演练模式";
    public string 玩法模式细分;
    public GameObject 己方登场角色;
    public GameObject 敌方登场角色;
    public GameObject 地图场景;
    public Character 己方角色实例;
    public Character 敌方角色实例;
    public string 己方登场秘卷;
    public string 敌方登场秘卷;
    public string 己方登场通灵;
    public string 敌方登场通灵;
    public int 演练模式地图序号;
    [Header("对战玩法设置")]
    public float 对战玩法血量倍率=1;
    public float 对战玩法战斗时间;
    public string 对战玩法人机难度;
    /// <summary>
    /// Awake replaces this only when it equals 暂无, for example when that value is set in the
    /// Inspector; the default 手机 is kept as is.
    /// </summary>
    public string 设备显示类型="手机";

    public bool 是否设置强者;
    [Header("忍战玩法设置")]
    public float 忍战敌人血量倍率=1;
    public bool 忍战是否双人挑战;
    public string 忍战关卡选择="白绝战场";
    public int 忍战己方死亡次数;
    [Header("强者挑战设置")]
    public string 强者挑战难度="普通";
    [Header("强者挑战设置")]
    public string 强者挑战目标 = "暂无";
    public int 强者挑战目标序号;
    [Header("存档相关")]
    public ObscuredInt 金币数量;
    public float 音效音量=1;
    public float 背景音量=1;
    public float 存档版本号;

    public bool 是否屏幕抖动;
    public bool 是否动态模糊;
    public bool 是否练习场关闭暴击;
    public bool 是否无尽匹配乱入;
    public int 主界面序号;
    public ObscuredBool 是否解锁叉子;
    public ObscuredBool 是否解锁呆毛;
    public ObscuredBool 是否解锁贝利亚;
    public ObscuredBool 是否解锁虚白;
    public ObscuredBool 是否解锁新春熊猫;
    public ObscuredBool 是否解锁谱尼;
    public ObscuredBool 是否解锁解斑;
    public ObscuredBool 是否解锁五条;
    public ObscuredBool 是否解锁桃式;
    public ObscuredBool 是否解锁死二;
    public ObscuredBool 是否解锁花火;
    public ObscuredBool 是否解锁通哥;
    public ObscuredBool 是否解锁带土;
    public ObscuredBool 是否解锁有马金木;
    public ObscuredBool 是否解锁赤瞳;
    public ObscuredBool 是否解锁队长;
    public ObscuredBool 是否解锁仙自;
    public ObscuredBool 是否解锁舍人;
    public ObscuredBool 是否解锁赛迦;
    public ObscuredBool 是否解锁紫狗;
    public ObscuredBool 是否解锁死亡笔记;
    public ObscuredBool 是否解锁创立柱间;
    public ObscuredBool 是否解锁骨王黑山羊;
    public ObscuredBool 是否解锁艾斯龙炮;
    public ObscuredBool 是否解锁绯流琥;
    public ObscuredBool 是否解锁波奇;
    public ObscuredBool 是否解锁迪奥;
    public ObscuredBool 是否解锁sans;
    public ObscuredBool 是否解锁剑风包;
    public ObscuredBool 是否解锁亚古兽;
    public ObscuredBool 是否解锁一式;
    public ObscuredBool 是否解锁黑有马;
    public ObscuredBool 是否解锁创立斑;
    public ObscuredBool 是否解锁新春木龙;
    public ObscuredBool 是否解锁大筒木场景;
    public ObscuredBool 是否解锁千手柱间;
    public ObscuredBool 是否解锁龙卷;
    public ObscuredBool 是否解锁星空饿狼;
    public ObscuredBool 是否解锁超哥场景;
    public ObscuredBool 是否解锁六道场景;
    public ObscuredBool 是否解锁六道集结;
    public ObscuredBool 是否解锁承太郎;
    public ObscuredBool 是否解锁皮卡丘;
    public ObscuredBool 是否解锁玛修;
    public ObscuredBool 是否解锁迪达拉;
    public ObscuredBool 是否解锁我爱罗;
    public ObscuredBool 是否解锁幻影剑;
    public ObscuredBool 是否解锁卡提;
    public enum E_解锁时毯模式 { 未解锁, 已解锁 }
    public ObscuredInt 解锁巅峰紫狗;
    public ObscuredInt 解锁巅峰死水;
    public ObscuredInt 抽奖当前充能六道;
    public ObscuredInt PC金币兑换码次数;
    /// <summary>
    /// Six counters, all starting at zero.
    /// </summary>
    public ObscuredInt[] 抽奖池当前充能 = new ObscuredInt[] {0, 0, 0, 0, 0 ,0};
    [Header("键位设置")]
    public bool  是否按键修改;
    /// <summary>
    /// Twenty default bindings. Loading a save overwrites only the first 18, so entries 18 and 19
    /// (Q and Keypad9) always keep these defaults.
    /// </summary>
    public List<KeyCode> 电脑按键 = new List<KeyCode> (20)
            {
            KeyCode.J, KeyCode.U, KeyCode.I, KeyCode.O, KeyCode.K, KeyCode.L,
            KeyCode.Alpha7, KeyCode.Alpha8, KeyCode.Space, KeyCode.Keypad1,
               KeyCode.Keypad4,KeyCode.Keypad5, KeyCode.Keypad6,
               KeyCode.Keypad2, KeyCode.Keypad3, KeyCode.Keypad7, KeyCode.Keypad8,KeyCode.Keypad0,KeyCode.Q,KeyCode.Keypad9
            };         
    /// <summary>
    /// Filled only from the key-binding save; with no save, it keeps its serialized contents.
    /// </summary>
    public List<Vector2> 手机按键位置;      
    public List<float> 手机按键缩放;
    [Header("阵容信息")]
    public List<int> 己方阵容=new List<int>(9);
    public List<int> 敌方阵容=new List<int>(9);
    /// <summary>
    /// Two entries, both starting at 0.
    /// </summary>
    public List<int> 双方当前登场位=new List<int>(2) {0, 0};
    public 对战继承信息 敌方对战继承信息;
    public 对战继承信息 己方对战继承信息;
    [Header("广告相关")]
    public int 广告播放次数;
/// <summary>
/// A serializable nested class, so its fields show in the Inspector; the defaults are 当前血量比例 1,
/// 当前奥义点数 2 and 当前状态 暂无.
/// </summary>
[System.Serializable]
public class 对战继承信息{
    public float 当前能量;
    public float 当前血量比例=1;
    public int 当前奥义点数=2;
    public string 当前状态="暂无";
}
    void Awake()
    {
        
        // Destroy is deferred to the end of the frame, so a duplicate still runs the key loading
        // and device check below on its own fields.
        if (Instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
             
              DontDestroyOnLoad(gameObject);
        }
        
            读取按键修改();
            // Detection runs only for the sentinel 暂无; any other value is kept.
            if(设备显示类型=="暂无"){
            if (IsMobilePlatform())
        {
            Debug.Log("当前是手机平台,进行手机兼容性处理");
            设备显示类型="手机";
        }
        else
        {
            Debug.Log("当前是PC平台,进行PC兼容性处理");
            设备显示类型="电脑";
        }}
    }

    /// <summary>
    /// True only for Android and iOS players; every other platform, the editor included, counts as
    /// PC.
    /// </summary>
    public bool IsMobilePlatform()
    {
        return Application.platform == RuntimePlatform.Android || 
               Application.platform == RuntimePlatform.IPhonePlayer;
    }


    /// <summary>
    /// When SaveSystem.读取键位存档 returns null, nothing changes and 是否按键修改 stays as it was.
    /// </summary>
    public void 读取按键修改(){
        var 存档类=SaveSystem.读取键位存档();
        if(存档类!=null){
            手机按键位置=存档类.手机键位;
            手机按键缩放=存档类.手机按键缩放;
            List<KeyCode> 电脑按键存档=存档类.电脑按键;
            // A saved list shorter than 18 leaves all PC keys at their current values, but the
            // mobile layout is still applied and 是否按键修改 still becomes true. With 25 saved keys,
            // only the first 18 are copied.
            if(电脑按键存档.Count >= 18){
                for(int i=0;i<18;i++){
                    电脑按键[i]=电脑按键存档[i];
                }
                print("按键已修改");
            }
            是否按键修改=true;
        }
    }

}
