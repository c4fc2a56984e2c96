/*
 * Runs the battle screen's buttons and debug keys: pausing, resuming, leaving or replaying a
 * match, and several practice cheats. Start wires each button to a handler. Most handlers read or
 * change state on 全局管理脚本.Instance, such as the play mode, coins, lineups and the two active
 * characters, and then reload a scene. Update turns test-mode keys into calls to the same
 * handlers. It also counts down the repeating cooldown reset while 无限火力启用 is on.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class 战斗UI管理脚本 : MonoBehaviour
{
    public static 战斗UI管理脚本 Instance { get; private set; }
    void Awake()
    {
        // The first instance to wake stays as the singleton; any later copy destroys its own
        // GameObject and returns.
        if (Instance != null)
        {
            Destroy(gameObject);
            return;
        }
        else
        {
            Instance = this;
        }
    }

    

    // UI组件
    public Text 玩法模式文本;

    public Sprite spriteToSet1;
    public Sprite spriteToSet2;
    public Image 暂停按钮img;

    public Image 结算头像1; 
    public Image 结算头像2;
    public Image 结算头像3;

    float 无限火力计时 = 0;
	public Button 暂停按钮, 复位按钮, 人机按钮, 无限火力按钮, 回复按钮,设置位置按钮;
    public bool 是否暂停 = false, 是否人机启用=false,无限火力启用 = false;

    public GameObject 辅助功能面板;
    public GameObject 暂停面板;
    public GameObject 战斗结束面板;
    public GameObject 过场展示;
    public GameObject 奖励结算面板;
    public Button 选人按钮, 继续按钮, 退出按钮,切换设备按钮;
    public List<Button> 战斗结束按钮;
  
    public Text 奖励结算文本,奖励说明文本;



    void Start()
    {
        // 动态绑定 
        暂停按钮.onClick.AddListener(暂停游戏);
        复位按钮.onClick.AddListener(重启场景);
        回复按钮.onClick.AddListener(状态回复);
        无限火力按钮.onClick.AddListener(无限火力);
        设置位置按钮.onClick.AddListener(设置敌方位置);
        人机按钮.onClick.AddListener(人机启用);

        选人按钮.onClick.AddListener(选人);
        继续按钮.onClick.AddListener(继续);
        退出按钮.onClick.AddListener(退出);
        // 战斗结束按钮 needs at least four entries in the Inspector, or this indexing throws and the
        // bindings after it never run.
        战斗结束按钮[0].onClick.AddListener(再战);
        战斗结束按钮[1].onClick.AddListener(退出);
        战斗结束按钮[2].onClick.AddListener(玩法复活);
        战斗结束按钮[3].onClick.AddListener(玩法继续);
        // Flips between the two known device types and updates the icons to match; any other value
        // is left unchanged. The V key in Update does the same thing.
        切换设备按钮.onClick.AddListener(() => {
            if (全局管理脚本.Instance.设备显示类型 == "手机") 
            {
                全局管理脚本.Instance.设备显示类型 = "电脑";
                显示UI脚本.Instance.图标显示模式("电脑");
            }
            else if (全局管理脚本.Instance.设备显示类型 == "电脑")
            {
                全局管理脚本.Instance.设备显示类型 = "手机";
                显示UI脚本.Instance.图标显示模式("手机");
            }
        });

        
        // 特殊模式判断
        if (全局管理脚本.Instance.玩法模式 == "忍术对战")
        {
            // Both "strong" sub-modes share one label; every other mode shows its raw mode string.
            if (全局管理脚本.Instance.玩法模式细分 == "人机强者" || 全局管理脚本.Instance.玩法模式细分 == "玩家强者")
            {
                玩法模式文本.text = "强者对战";
            }
            else
            {
                玩法模式文本.text = 全局管理脚本.Instance.玩法模式;
            }
        }
        else
        {
            玩法模式文本.text = 全局管理脚本.Instance.玩法模式;
        }

    }

    public void 地图切换()
    {
        // The index only goes up here, and the reload makes the scene read the new value.
        全局管理脚本.Instance.演练模式地图序号++;
        重启场景();
    }

    void 设置敌方位置()
    {
        // Places the enemy on the player's base and turns it to face the player's way. An x of
        // exactly 0 counts as facing left (-1).
        全局管理脚本.Instance.敌方角色实例.底座位置.position = 全局管理脚本.Instance.己方角色实例.底座位置.position;
        if (全局管理脚本.Instance.己方角色实例.攻击方向.x > 0f)
        {
            全局管理脚本.Instance.敌方角色实例.攻击方向.x = 1f;
            全局管理脚本.Instance.敌方角色实例.角色位置.rotation = Quaternion.identity; ;
        }
        else
        {
            全局管理脚本.Instance.敌方角色实例.攻击方向.x = -1f;
            全局管理脚本.Instance.敌方角色实例.角色位置.rotation = new Quaternion(0,180,0, 0); ;
        }
    }

    void 玩法继续()
    {
        if (全局管理脚本.Instance.玩法模式 == "无尽试炼")
        {
            SceneManager.LoadScene("战斗加载场景");
        }
    }

    void 玩法复活()
    {
        // For example, with 25 coins a revive leaves 15. With fewer than 10 coins, or outside
        // 无尽试炼, nothing happens.
        if (全局管理脚本.Instance.玩法模式 == "无尽试炼" && 全局管理脚本.Instance.金币数量 >= 10)
        {
            全局管理脚本.Instance.金币数量 -= 10;
            // The save is written right after the coin deduction and before the endless health
            // ratio and 奥义点 are set, and then the loading scene starts.
            存档读档脚本.保存存档("基本");
            存档读档脚本.存档实例玩法.无尽当前血量比例 = 1;
            存档读档脚本.存档实例玩法.无尽当前奥义点 = 4;
            SceneManager.LoadScene("战斗加载场景");
        }
    }

    void 退出()
    {
        if (全局管理脚本.Instance.玩法模式 == "忍术对战")
        {
            // In the player lineup sub-modes, all nine slots of both lineups are cleared before
            // returning to the main menu.
            if (全局管理脚本.Instance.玩法模式细分 == "玩家小队" || 全局管理脚本.Instance.玩法模式细分 == "玩家单人")
            {
                for (int 计数 = 0; 计数 < 9; 计数++)
                {
                    全局管理脚本.Instance.己方阵容[计数] = 0;
                    全局管理脚本.Instance.敌方阵容[计数] = 0;
                }
            }
        }

        SceneManager.LoadScene("主界面");
        // Pausing sets timeScale to 0, so it has to go back to 1 when leaving, or the next scene
        // would stay frozen.
        Time.timeScale = 1;
    }

    void 继续()
    {
        // Only undoes a pause made by 暂停游戏; if the game isn't paused, it does nothing.
        if (是否暂停)
        {
            是否暂停 = false;
            暂停面板.SetActive(false);
            暂停按钮img.sprite = spriteToSet2;
            Time.timeScale = 1;
        }
    }

    void 选人()
    {
        SceneManager.LoadScene("选人界面");
        Time.timeScale = 1;
    }

    public void 暂停游戏()
    {
        if (是否暂停 == false)
        {
            是否暂停 = true;
            暂停按钮img.sprite = spriteToSet1;
            // At timeScale 0, Time.deltaTime is 0, which also freezes the 无限火力 timer in Update.
            Time.timeScale = 0;
            暂停面板.SetActive(true);
        }
    }

    void 人机启用()
    {
        // 寻找敌方脚本
        人机控制脚本[] 人机脚本集合 = null;//声明一个敌方脚本集合变量
        try
        {
            // Finds every 人机控制脚本 in the scene; only those whose bound character is "敌方" are
            // switched, and the rest keep their state.
            人机脚本集合 = FindObjectsOfType<人机控制脚本>();//将场景里所有<T>脚本类的脚本赋值给敌方脚本集合变量
            
            if (是否人机启用 == false)//如果人机没有启用
            {
                是否人机启用 = true;
                人机按钮.GetComponentInChildren<TextMeshProUGUI>().color = Color.red;

                for (int 计数 = 0; 计数 < 人机脚本集合.Count(); 计数++)//遍历脚本集合  用索引 计数
                {
                    if (人机脚本集合[计数].绑定角色.角色归属 == "敌方")//如果有敌方脚本
                    {
                        人机脚本集合[计数].是否启用人机 = true;//让敌方脚本行动
                    }

                }
            }
            else//否则
            {
                是否人机启用 = false;
                人机按钮.GetComponentInChildren<TextMeshProUGUI>().color = Color.white;

                for (int 计数 = 0; 计数 < 人机脚本集合.Count(); 计数++)//遍历脚本集合  用索引 计数
                {
                    if (人机脚本集合[计数].绑定角色.角色归属 == "敌方")//如果有敌方脚本
                    {
                        人机脚本集合[计数].是否启用人机 = false;//让敌方脚本停止行动
                    }

                }
            }
        }
        finally
        {
            // There is no catch, so the array is null here only if the lookup threw. In that case
            // the flag is cleared, the button turns black, and the exception still propagates.
            if (人机脚本集合 == null)
            {
                print("无可用敌方");

                是否人机启用 = false;
                人机按钮.GetComponentInChildren<TextMeshProUGUI>().color = Color.black;
            }
            else
            {
                print("已启用人机");
            }

        }
    }

    void 无限火力()
    {
        // Only flips the flag and the button colour; Update does the actual cooldown resets.
        if (无限火力启用 == false) 
        {
            无限火力启用 = true;
            无限火力按钮.GetComponentInChildren<TextMeshProUGUI>().color = Color.red;
        }
        else
        {
            无限火力启用 = false;
            无限火力按钮.GetComponentInChildren<TextMeshProUGUI>().color = Color.white;
        }
    }

    void 状态回复()
    {
        // Each difference is that character's missing health, for example 总血量 100 and 当前血量 60 give
        // 40. Adding it back fills health to full and shows a healing number 3.5 units above the
        // character.
        int 差值1 = (全局管理脚本.Instance.己方角色实例.总血量 - 全局管理脚本.Instance.己方角色实例.当前血量);
        int 差值2 = (全局管理脚本.Instance.敌方角色实例.总血量 - 全局管理脚本.Instance.敌方角色实例.当前血量);

        if (差值1 > 0)
        {
            战斗通用事件.Instance.生成恢复跳字(差值1, new Vector2(全局管理脚本.Instance.己方角色实例.transform.position.x, (全局管理脚本.Instance.己方角色实例.transform.position.y) + 3.5f));
            全局管理脚本.Instance.己方角色实例.当前血量 = 全局管理脚本.Instance.己方角色实例.当前血量 + 差值1;
        }
            
        if (差值2 > 0)
        {
            战斗通用事件.Instance.生成恢复跳字(差值2, new Vector2(全局管理脚本.Instance.敌方角色实例.transform.position.x, (全局管理脚本.Instance.敌方角色实例.transform.position.y) + 3.5f));
            全局管理脚本.Instance.敌方角色实例.当前血量 = 全局管理脚本.Instance.敌方角色实例.当前血量 + 差值2;
        }

        // The status UI is refreshed even when neither character needed healing.
        显示UI脚本.Instance.状态UI更新();
    }

    void 重启场景()
    {
        // 重新加载当前场景
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    void 再战()
    {
        // Endless mode goes on to the battle loading scene, ninjutsu battles go back to character
        // select, and any other mode reloads the current scene.
        if (全局管理脚本.Instance.玩法模式 == "无尽试炼")
        {
            SceneManager.LoadScene("战斗加载场景");
        }
        else if (全局管理脚本.Instance.玩法模式 == "忍术对战")
        {
            SceneManager.LoadScene("选人界面");
        }
        else
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
    
	void Update()
	{
        // The N, H, B, M and X debug keys work only in 测试模式.
        if (全局管理脚本.Instance.玩法模式 == "测试模式")//测试功能
        {
            if (Input.GetKeyDown(KeyCode.N))//立即恢复奥义技冷却
            {
                
                全局管理脚本.Instance.己方角色实例.冷却重置();
                全局管理脚本.Instance.敌方角色实例.冷却重置();
            }

            if (Input.GetKeyDown(KeyCode.H))//血量恢复
            {
                状态回复();
            }

            if (Input.GetKeyDown(KeyCode.B))//敌方位置设置
            {
                设置敌方位置();
            }

            if (Input.GetKeyDown(KeyCode.M))//地图切换
            {
                地图切换();
            }
            if (Input.GetKeyDown(KeyCode.X))//启动人机
            {
                人机启用();
            }
        }

        if (全局管理脚本.Instance.玩法模式 == "测试模式" || 全局管理脚本.Instance.玩法模式 == "演练模式")
        {
            if (Input.GetKeyDown(KeyCode.Return))//重启 回车
            {
                重启场景();
            }
            // The timer is set back to 0 whenever it reaches 0.2, so while 无限火力 is on both
            // characters' cooldowns reset about every 0.2 seconds of scaled time.
            if (无限火力启用 == true && 无限火力计时 < 0.2f)//无限火力
            {
                无限火力计时 += Time.deltaTime;//计时

                if (无限火力计时 >= 0.2f)
                {
                    无限火力计时 = 0;
                    全局管理脚本.Instance.己方角色实例.冷却重置();
                    全局管理脚本.Instance.敌方角色实例.冷却重置();
                    
                }
            }
            
        }
        // The V key works in every mode, not just the test modes.
        if (Input.GetKeyDown(KeyCode.V))
        {
            if (全局管理脚本.Instance.设备显示类型 == "手机")
            {
                全局管理脚本.Instance.设备显示类型 = "电脑";
                显示UI脚本.Instance.图标显示模式("电脑");
            }
            else if (全局管理脚本.Instance.设备显示类型 == "电脑")
            {
                全局管理脚本.Instance.设备显示类型 = "手机";
                显示UI脚本.Instance.图标显示模式("手机");
            }
        }
        
    }

}
