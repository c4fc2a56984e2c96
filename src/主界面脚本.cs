/*
 * The main menu. Start binds each mode button to a lambda that writes the mode fields of the
 * global manager and then loads 选人界面. 强者挑战 opens the challenger carousel instead of loading. 设置玩法
 * sets 是否对战人机 to the opposite of 是否有2p选人, so modes without a second picker fight the bot. The
 * difficulty button cycles a name string kept on the global manager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

//主界面：选择玩法（写入全局管理脚本，选人界面与战斗场景读取）并打开选人界面；图鉴、按键修改与强者轮播是主界面里的面板
public class 主界面脚本 : MonoBehaviour
{
    public Button 演练模式按钮;
    public Button 测试模式按钮;
    public Button 单人对战按钮;
    public Button 小队对战按钮;
    public Button 无尽试炼按钮;
    public Button 强者挑战按钮;
    public Button 忍界大战按钮;
    public Button 图鉴按钮;
    public Button 按键修改按钮;
    public Button 人机难度按钮;
    public Text 人机难度文本;
    public GameObject 图鉴面板;
    public GameObject 按键修改面板;
    public GameObject 强者轮播面板;
    public Text 金币数量文本;

    private void Start()
    {
        存档读档脚本.读取基本存档();
        金币数量文本.text = 全局管理脚本.Instance.金币数量.ToString();
        演练模式按钮.onClick.AddListener(() => 选择玩法("演练模式", "", false, true));
        测试模式按钮.onClick.AddListener(() => 选择玩法("测试模式", "", false, true));
        单人对战按钮.onClick.AddListener(() => 选择玩法("忍术对战", "玩家单人", false, true));
        小队对战按钮.onClick.AddListener(() => 选择玩法("忍术对战", "玩家小队", true, true));
        无尽试炼按钮.onClick.AddListener(() => 选择玩法("无尽试炼", "无尽小队", true, false));
        //强者挑战先在轮播图里选对手，确认后进入选人界面
        强者挑战按钮.onClick.AddListener(() => { 设置玩法("强者挑战", "", false, false); 强者轮播面板.SetActive(true); });
        //忍界大战只有双人选人的一种（单人的敌人不在代码里）
        忍界大战按钮.onClick.AddListener(() => 选择玩法("忍界大战", "", false, true));
        //面板各自的返回按钮重新载入主界面
        图鉴按钮.onClick.AddListener(() => 图鉴面板.SetActive(true));
        按键修改按钮.onClick.AddListener(() => 按键修改面板.SetActive(true));
        人机难度按钮.onClick.AddListener(切换人机难度);
        显示人机难度();
    }

    //人机难度：简单、一般、困难依次切换，战斗中敌方人机读取
    private void 切换人机难度()
    {
        // Example: 一般 (1) becomes 困难 (2), and 困难 (2) wraps to 3 % 3 = 0, which is 简单. The name
        // string is stored, not the number.
        全局管理脚本.Instance.对战玩法人机难度 = ((E_人机难度)(((int)当前人机难度() + 1) % 3)).ToString();
        显示人机难度();
    }

    private E_人机难度 当前人机难度()
    {
        // A string that does not parse counts as 简单, so the first click moves it to 一般.
        return System.Enum.TryParse(全局管理脚本.Instance.对战玩法人机难度, out E_人机难度 难度) ? 难度 : E_人机难度.简单;
    }

    private void 显示人机难度()
    {
        人机难度文本.text = "人机难度：" + 当前人机难度();
    }

    private void 选择玩法(string 玩法模式, string 玩法模式细分, bool 是否小队模式, bool 是否有2p选人)
    {
        设置玩法(玩法模式, 玩法模式细分, 是否小队模式, 是否有2p选人);
        SceneManager.LoadScene("选人界面");
    }

    private void 设置玩法(string 玩法模式, string 玩法模式细分, bool 是否小队模式, bool 是否有2p选人)
    {
        全局管理脚本.Instance.玩法模式 = 玩法模式;
        全局管理脚本.Instance.玩法模式细分 = 玩法模式细分;
        全局管理脚本.Instance.是否小队模式 = 是否小队模式;
        全局管理脚本.Instance.是否有2p选人 = 是否有2p选人;
        全局管理脚本.Instance.是否对战人机 = !是否有2p选人;
    }
}
