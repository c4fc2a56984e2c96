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
    public Button 强者轮播按钮;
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
        强者挑战按钮.onClick.AddListener(() => 选择玩法("强者挑战", "", false, false));
        忍界大战按钮.onClick.AddListener(() => 选择玩法("忍界大战", "", false, false));
        //面板各自的返回按钮重新载入主界面
        图鉴按钮.onClick.AddListener(() => 图鉴面板.SetActive(true));
        按键修改按钮.onClick.AddListener(() => 按键修改面板.SetActive(true));
        强者轮播按钮.onClick.AddListener(() => 强者轮播面板.SetActive(true));
    }

    private void 选择玩法(string 玩法模式, string 玩法模式细分, bool 是否小队模式, bool 是否有2p选人)
    {
        全局管理脚本.Instance.玩法模式 = 玩法模式;
        全局管理脚本.Instance.玩法模式细分 = 玩法模式细分;
        全局管理脚本.Instance.是否小队模式 = 是否小队模式;
        全局管理脚本.Instance.是否有2p选人 = 是否有2p选人;
        全局管理脚本.Instance.是否对战人机 = !是否有2p选人;
        SceneManager.LoadScene("选人界面");
    }
}
