/*
 * Drives the start screen. Start records the fullscreen state and runs 初始化等待, which creates the
 * save folder, checks four save files, writes defaults for three of them when they are missing and
 * counts the ones found. The start button loads the main menu only after that coroutine finishes.
 * The other buttons toggle fullscreen, cycle three resolutions, open or close the notice panel and
 * quit, and the first two show a short tip through 文本提示.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class 开始界面脚本 : MonoBehaviour
{
    public Button button;
    public Button buttona;
    public Button 公告按钮;
    public Button 返回按钮;
    public Button 全屏按钮;
    public Button 画质按钮;
    public AudioSource 按钮音效;
    public GameObject 更新公告面板;
    public Text 读档文本;
    public Text 提示文本;
    public Text 公告文本;
    public 公告文本SO 公告文本内容;
    public bool 是否初始化完成;
    public bool 是否全屏;
    public int 存档读取成功数量;
    /// <summary>
    /// 0, 1 or 2; each 画质修改 call applies the next resolution in the cycle 800x480, 1280x720,
    /// 1920x1080 and back.
    /// </summary>
    public int 分辨率类型;
    public Animator 加载动画;
    private void OnEnable()
    {
        button.onClick.AddListener(StartGame);
        buttona.onClick.AddListener(QuitGame);
        公告按钮.onClick.AddListener(更新公告);
        全屏按钮.onClick.AddListener(全屏模式);
        画质按钮.onClick.AddListener(画质修改);
        返回按钮.onClick.AddListener(返回);
    }
    void Start()
    {
        是否全屏 = Screen.fullScreen;
        StartCoroutine(初始化等待());
    }
    void 全屏模式()
    {
        if (Screen.fullScreen == false)
        {
            Screen.fullScreen = true;
            是否全屏 = true;
            StartCoroutine(文本提示("全屏模式", 2));
        }
        else
        {
            Screen.fullScreen = false;
            是否全屏 = false;
            StartCoroutine(文本提示("退出全屏", 2));
        }
    }
    void 画质修改()
    {
        if (分辨率类型 == 0)
        {
            // SetResolution is asked for fullscreen, then the stored 是否全屏 is reapplied so the
            // window mode stays as the player chose.
            Screen.SetResolution(800, 480, true);
            StartCoroutine(文本提示("画质：800*480", 2));
            Screen.fullScreen = 是否全屏;
            分辨率类型 = 1;
        }
        else if (分辨率类型 == 1)
        {
            Screen.SetResolution(1280, 720, true);
            StartCoroutine(文本提示("画质：1280*720", 2));
            Screen.fullScreen = 是否全屏;
            分辨率类型 = 2;
        }
        else if (分辨率类型 == 2)
        {
            Screen.SetResolution(1920, 1080, true);
            StartCoroutine(文本提示("画质：1920*1080", 2));
            Screen.fullScreen = 是否全屏;
            分辨率类型 = 0;
        }
    }
    void 更新公告()
    {
        更新公告面板.SetActive(true);
    }
    void 返回()
    {
        更新公告面板.SetActive(false);
    }
    private void OnDisable()
    {
        button.onClick.RemoveListener(StartGame);
        buttona.onClick.RemoveListener(QuitGame);
    }
    void QuitGame()
    {
        按钮音效.Play();
        Application.Quit();
    }
    void StartGame()
    {
        if (是否初始化完成)
        {
            // Cleared at once so repeated clicks cannot start a second scene load.
            是否初始化完成 = false;
            读档文本.text = "主界面加载中，请勿退出…";
            加载动画.Play("加载UI2");
            StartCoroutine(切换场景("主界面"));
        }
    }
    IEnumerator 切换场景(string 场景名)
    {
        按钮音效.Play();
        // The short real-time wait lets the click sound start before the async load; using real
        // time keeps it independent of Time.timeScale.
        yield return new WaitForSecondsRealtime(0.1f);
        SceneManager.LoadSceneAsync(场景名);
    }
    IEnumerator 文本提示(string 文字, float 时间)
    {
        提示文本.text = 文字;
        // Clears the tip after the given number of real-time seconds.
        yield return new WaitForSecondsRealtime(时间);
        提示文本.text = "";
    }
    IEnumerator 初始化等待()
    {
        // Progress percentages are written only when a file is found, so a missing file leaves the
        // previous text in place.
        读档文本.text = "获取存档中……（0%）";
        存档读取成功数量 = 0;
        yield return new WaitForSecondsRealtime(0.2f);
        SaveSystem.创建存档文件夹();
        // The default objects are stored as a JSON string wrapped in BinaryFormatter output, not
        // as plain JSON text.
        BinaryFormatter bf = new BinaryFormatter();
        if (File.Exists(Application.persistentDataPath + "/game_SaveData/game_Base.txt"))
        {
            读档文本.text = "获取存档中……";
            Debug.Log("获取到基本部分存档！！");
            读档文本.text = "获取存档中……（25%）";
            存档读取成功数量++;
        }
        else
        {
            FileStream fs = File.Create(Application.persistentDataPath + "/game_SaveData/game_Base.txt");
            string json = JsonUtility.ToJson(new 存档类基本());
            bf.Serialize(fs, json);
            fs.Close();
            Debug.Log("重置基本存档！！");
        }
        if (File.Exists(Application.persistentDataPath + "/game_SaveData/game_Setting128.txt"))
        {
            Debug.Log("获取到设置部分存档！！");
            读档文本.text = "获取存档中……（50%）";
            存档读取成功数量++;
        }
        else
        {
            FileStream fs = File.Create(Application.persistentDataPath + "/game_SaveData/game_Setting128.txt");
            string json = JsonUtility.ToJson(new 存档类设置());
            bf.Serialize(fs, json);
            fs.Close();
            Debug.Log("重置设置存档！！");
        }
        if (File.Exists(Application.persistentDataPath + "/game_SaveData/game_Reward112.txt"))
        {
            Debug.Log("获取到奖励存档！！");
            读档文本.text = "获取存档中……（75%）";
            存档读取成功数量++;
        }
        else
        {
            FileStream fs = File.Create(Application.persistentDataPath + "/game_SaveData/game_Reward112.txt");
            存档类奖励 json = new 存档类奖励();
            // 250 unlock flags (100 + 5 × 30) start as false and 200 draw counts (50 + 5 × 30)
            // start at 0.
            for (int i = 0; i < 100 + 5 * 30; i++)
            {
                json.是否解锁奖励.Add(false);
            }
            for (int i = 0; i < 50 + 5 * 30; i++)
            {
                json.奖池抽奖次数.Add(0);
            }
            string str = JsonUtility.ToJson(json);
            bf.Serialize(fs, str);
            fs.Close();
            Debug.Log("重置奖励存档！！");
        }
        // The play file is only counted; no default is written when it is missing.
        if (File.Exists(Application.persistentDataPath + "/game_SaveData/game_Play130.txt"))
        {
            Debug.Log("获取到玩法存档！！");
            读档文本.text = "获取存档中……（100%）";
            存档读取成功数量++;
        }
        yield return new WaitForSecondsRealtime(0.2f);
        // Counts only the files that already existed, so on a first run all three files are
        // freshly created and the reset message shows; with three files found the text reads 3/4.
        if (存档读取成功数量 > 0)
        {
            读档文本.text = "读取存档成功（" + 存档读取成功数量.ToString() + "/4)！";
        }
        else
        {
            读档文本.text = "获取存档失败，已重置！";
        }
        是否初始化完成 = true;
    }
}
