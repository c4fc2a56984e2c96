/*
 * Builds an encyclopedia screen from 预制体池. Awake clones one icon per 忍者池 entry and names each
 * clone by its index, and the page buttons switch 选择目标 between characters, scrolls and summons.
 * 图标位置初始化 refills the icon sprites from the matching pool and hides the icons from the first
 * placeholder on. Clicking an icon parses its name back into that index and shows that entry's
 * portrait and text.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class 图鉴脚本 : MonoBehaviour
{
    public enum E_选择方
    {
        己方, 敌方
    }

    public enum E_选择目标
    {
        角色,
        通灵,
        秘卷
    }

    [Header("绑定数据")]
    public GameObject 可选图标;                     //选人图标预制体，用于克隆

    public Transform 图标组父物体;                  //图标组父物体

    public Animator 角色动态立绘;       //角色动态立绘

    public SpriteRenderer 角色静态立绘; //秘卷通灵静态立绘

    public Text 角色介绍文本;

    public Text 技能介绍文本;

    public Scrollbar 滚动条1;

    public Scrollbar 滚动条2;

    public Button 退出按钮;

    public GameObject 一技能UI;

    public GameObject 二技能UI;

    public GameObject 奥义技能UI;

    public List<Button> 选项按钮;  //被选图标按钮

    public Button[] 切页按钮组 = new Button[5];                      //切换界面按钮，一切页图标方式

    public Animator 场景淡出图片;

    //克隆预制选项配置信息
    public List<GameObject> 所有选项实例;
    [Header("辅助数据")]
    public E_选择目标 选择目标;

    /// <summary>
    /// Index of the first placeholder entry on the current page; icons at this index or above are
    /// hidden.
    /// </summary>
    private int 打断计数; //发生打断时计一次数，用于激活正常图标

    /// <summary>
    /// Set once in Awake from the 忍者池 count; it also bounds the scan of the 秘卷 and 通灵 pools, whose
    /// lists are indexed up to it.
    /// </summary>
    public int 显示数量;    //动态记录角色数量，遍历正常人物信息

    /// <summary>
    /// Gates 点击选人; it becomes true only at the end of 图标位置初始化.
    /// </summary>
    private bool 是否可操作;

    [Header("音频音效")]
    public AudioSource 背景音乐;

    [Header("音频音效")]
    public AudioSource 按钮音效;

    /// <summary>
    /// Splits the text at 'M' into a character part and a skill part and turns each 'N' into a line
    /// break, so "aNbMc" shows "a" and "b" on two lines, then "c". A non-empty text needs at least
    /// one 'M' for the second part to exist; an empty text clears both panels.
    /// </summary>
    public void 角色技能介绍显示(string 文本)
    {
        if (文本 != "")
        {
            char 分割符 = 'M';
            List<string> 分割数组 = SplitText(文本, 分割符);
            角色介绍文本.text = 分割数组[0].Replace("N", "\n");//换行处理
            技能介绍文本.text = 分割数组[1].Replace("N", "\n");//换行处理
        }
        else
        {
            角色介绍文本.text = null;
            技能介绍文本.text = null;
        }
            // Both scrollbars go back to value 1 on every call, including the empty case.
            滚动条1.value = 1;
            滚动条2.value = 1;
    }

    private List<string> SplitText(string text, char delimiter)
    {
        return new List<string>(text.Split(delimiter));
    }

    //通用扩展用
    [System.Serializable]
    public class 选项信息                   //以类的形式记录图标的姓名与图片形象
    {
        public string 图标名称;

        public Sprite 图标贴图;

        public GameObject 图标绑定对象;
    }

    [Header("忍者池数据")]
    public List<选项信息> 角色图标数据;//角色图标参数配置

    public List<选项信息> 秘卷图标数据;//秘卷图标参数配置

    public List<选项信息> 通灵图标数据;//通灵图标参数配置

    public Sprite 默认选项贴图;

    #region 图鉴
    private void Awake()
    {
        //选项各项参数初始化
        //用获取到的角色信息（预制体）数量来决定实例化的图标数量
        显示数量 = 预制体池.Instance.忍者池.角色信息.Count();

        for (int i = 0; i < 显示数量; i++)
        {
            GameObject 克隆体 = Instantiate(可选图标, 图标组父物体);
            所有选项实例.Add(克隆体);                     //克隆选项存储
            // The name is the index; 点击选人 recovers it with int.Parse, so renaming clones breaks
            // the lookup.
            所有选项实例[i].name = i.ToString();         //为图标命名，方便绑定预制体
            选项按钮.Add(所有选项实例[i].GetComponentInChildren<Button>());//存储图标按钮配置信息
            // The lambda captures this iteration's 克隆体, so each button passes its own clone.
            选项按钮[i].onClick.AddListener(() => 点击选人(克隆体));      //给图标按钮绑定监听事件
        }
        //绑定切页按钮的按键功能
        切页按钮组[0].onClick.AddListener(() =>
        {
            // Each page button reinitialises only when the page actually changes; clicking the
            // current page does nothing.
            if (选择目标 != E_选择目标.角色)
            {
                //UI图标更新
                选择目标 = E_选择目标.角色;
                图标位置初始化();
            }
        });
        切页按钮组[1].onClick.AddListener(() =>
        {
            if (选择目标 != E_选择目标.秘卷)
            {
                //图标更新
                选择目标 = E_选择目标.秘卷;
                图标位置初始化();
            }
        });
        切页按钮组[2].onClick.AddListener(() =>
        {
            if (选择目标 != E_选择目标.通灵)
            {
                // 图标更新
                选择目标 = E_选择目标.通灵;
                图标位置初始化();
            }
        });
        //切页初始化
        图标位置初始化();//界面初次启动时不会将选择选项初始化为默认的角色选择选项，需要做一次切页
    }

    public void Start()
    {
        退出按钮.onClick.AddListener(返回主界面);
        if (全局管理脚本.Instance.背景音量 != 0)
        {
            // The scene's configured volume is scaled by the global factor; with a global volume
            // of 0 the music is neither scaled nor started.
            背景音乐.volume *= 全局管理脚本.Instance.背景音量;
            背景音乐.Play();
        }
        // The button sound is scaled even when the factor is 0, which makes it silent.
        按钮音效.volume *= 全局管理脚本.Instance.音效音量;
    }
    #endregion
    private void 点击选人(GameObject obj)
    {
        if (是否可操作)
        {
            按钮音效.Play();
            是否可操作 = false;
            // The same index is used in whichever pool the current page reads.
            int id = int.Parse(obj.name);//获取实例化按钮的名称（数字）
            if (选择目标 == E_选择目标.角色)
            {

                Debug.Log("选择：" + 预制体池.Instance.忍者池.角色信息[id].图标名称);
                if (预制体池.Instance.忍者池.角色信息[id].图标绑定对象 != null)
                {
                    // Controller and scale are copied from the first Animator among the bound
                    // prefab's children, so the portrait plays that prefab's animations, starting
                    // at the state named 待机.
                    角色动态立绘.runtimeAnimatorController = 预制体池.Instance.忍者池.角色信息[id].图标绑定对象.GetComponentInChildren<Animator>().runtimeAnimatorController;
                    角色动态立绘.transform.localScale = 预制体池.Instance.忍者池.角色信息[id].图标绑定对象.GetComponentInChildren<Animator>().gameObject.transform.localScale * 1f;
                    角色动态立绘.Play("待机");
                    角色技能介绍显示(预制体池.Instance.忍者池.角色信息[id].介绍文案);
                    // Skill slots are shown only when the Character holds at least three icons,
                    // and only the first three are used; with fewer, all three slots are hidden.
                    if (预制体池.Instance.忍者池.角色信息[id].图标绑定对象.GetComponentInChildren<Character>().技能图标.Count >= 3)
                    {
                        一技能UI.SetActive(true);
                        二技能UI.SetActive(true);
                        奥义技能UI.SetActive(true);
                        一技能UI.GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[id].图标绑定对象.GetComponentInChildren<Character>().技能图标[0];
                        二技能UI.GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[id].图标绑定对象.GetComponentInChildren<Character>().技能图标[1];
                        奥义技能UI.GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[id].图标绑定对象.GetComponentInChildren<Character>().技能图标[2];
                    }
                    else
                    {
                        一技能UI.SetActive(false);
                        二技能UI.SetActive(false);
                        奥义技能UI.SetActive(false);
                    }
                }
            }
            else if (选择目标 == E_选择目标.秘卷)
            {
                Debug.Log("选择：" + 预制体池.Instance.秘卷池.角色信息[id].图标名称);
                // Scrolls and summons use the static sprite instead: the animator controller is
                // cleared and the animated portrait's scale is fixed at 2.
                角色动态立绘.transform.localScale = new Vector3(2f, 2f, 2f);
                角色动态立绘.runtimeAnimatorController = null;
                一技能UI.SetActive(false);
                二技能UI.SetActive(false);
                奥义技能UI.SetActive(false);
                角色静态立绘.sprite = 预制体池.Instance.秘卷池.角色信息[id].图标贴图;
                角色技能介绍显示(预制体池.Instance.秘卷池.角色信息[id].介绍文案);
            }
            else
            {
                Debug.Log("选择：" + 预制体池.Instance.通灵池.角色信息[id].图标名称);
                角色动态立绘.transform.localScale = new Vector3(2f, 2f, 2f);
                角色动态立绘.runtimeAnimatorController = null;
                一技能UI.SetActive(false);
                二技能UI.SetActive(false);
                奥义技能UI.SetActive(false);
                角色静态立绘.sprite = 预制体池.Instance.通灵池.角色信息[id].图标贴图;
                角色技能介绍显示(预制体池.Instance.通灵池.角色信息[id].介绍文案);
            }
            是否可操作 = true;
        }
    }

    /// <summary>
    /// 图标信息初始化——首先关闭所有图标；根据当前的选择页初始化（绑定预制体）
    /// </summary>
    private void 图标位置初始化()
    {
        打断计数 = 显示数量;
        # region 核心——预制体信息绑定
        if (选择目标 == E_选择目标.角色)
        {
            for (int i = 0; i < 显示数量; i++)
            {
                // An entry named 暂无, or one whose name is null, ends the scan; each entry before
                // it gets its own sprite, or 默认选项贴图 when its sprite is null.
                if ((预制体池.Instance.忍者池.角色信息[i].图标名称 != "暂无" && 预制体池.Instance.忍者池.角色信息[i].图标名称 != null))
                {
                    if (预制体池.Instance.忍者池.角色信息[i].图标贴图 != null)
                    {
                        所有选项实例[i].GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[i].图标贴图;
                    }
                    else
                    {
                        所有选项实例[i].GetComponentInChildren<Image>().sprite = 默认选项贴图;
                    }
                }
                else   //是否打断
                {
                    // If no placeholder is found, 打断计数 stays at 显示数量, so every icon is
                    // shown.
                    打断计数 = i;
                    break;
                }
            }
        }
        if (选择目标 == E_选择目标.秘卷)
        {
            for (int i = 0; i < 显示数量; i++)
            {
                if ((预制体池.Instance.秘卷池.角色信息[i].图标名称 != "暂无" && 预制体池.Instance.秘卷池.角色信息[i].图标名称 != null))
                {
                    if (预制体池.Instance.秘卷池.角色信息[i].图标贴图 != null)
                    {
                        所有选项实例[i].GetComponentInChildren<Image>().sprite = 预制体池.Instance.秘卷池.角色信息[i].图标贴图;
                    }
                    else
                    {
                        所有选项实例[i].GetComponentInChildren<Image>().sprite = 默认选项贴图;
                    }

                }
                else   //是否打断
                {
                    打断计数 = i;
                    break;
                }
            }
        }
        if (选择目标 == E_选择目标.通灵)
        {
            for (int i = 0; i < 显示数量; i++)
            {
                if ((预制体池.Instance.通灵池.角色信息[i].图标名称 != "暂无" && 预制体池.Instance.通灵池.角色信息[i].图标名称 != null))
                {
                    if (预制体池.Instance.通灵池.角色信息[i].图标贴图 != null)
                    {
                        所有选项实例[i].GetComponentInChildren<Image>().sprite = 预制体池.Instance.通灵池.角色信息[i].图标贴图;
                    }
                    else
                    {
                        所有选项实例[i].GetComponentInChildren<Image>().sprite = 默认选项贴图;
                    }

                }
                else   //是否打断
                {
                    打断计数 = i;
                    break;
                }
            }
        }
        #endregion
        #region 核心——正常显示激活图标
        //图标大小显示初始化
        for (int i = 0; i < 显示数量; i++)
        {
            // Example: with 显示数量 8 and the first 暂无 at index 5, icons 0 to 4 are shown and icons 5
            // to 7 are hidden.
            if (i >= 打断计数)
            {
                所有选项实例[i].GameObject().SetActive(false);
            }
            else
            {
                所有选项实例[i].GameObject().SetActive(true);
            }
        }
        #endregion
        // Clicks are accepted only after this first page setup.
        是否可操作 = true;
    }

    #region 随笔
    private void 返回主界面()
    {
        SceneManager.LoadScene("主界面");
    }

    private void OnDisable()
    {
        退出按钮.onClick.RemoveListener(返回主界面);
    }

    /// <summary>
    /// Waits in scaled time, so a Time.timeScale of 0 stalls it, then loads the battle scene.
    /// </summary>
    IEnumerator WaitTimeSeconds(float time)
    {
        yield return new WaitForSeconds(time);
        SceneManager.LoadScene("通用战斗场景");
    }
    #endregion
}
