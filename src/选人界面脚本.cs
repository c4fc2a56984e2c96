/*
 * Drives the character-select screen, where players fill a nine-slot lineup for their own side
 * and, with a second player, for the enemy side. Awake creates one clickable icon per slot of the
 * largest prefab pool, and Start loads the three pools and calls 图标位置初始化. That method builds,
 * once, the filtered index lists of the entries that can be picked, then shows icons for the
 * current page. Clicks and the full-random buttons write pool indices into the shared 全局管理脚本
 * lineup arrays, where -1 means an empty slot. Confirming checks the slot counts, records the
 * first ninja of each side, fades out and loads a battle scene.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using static 全局管理脚本;

/// <summary>
/// Lineup arrays use a fixed layout: slots 0-2 hold ninja, 3-5 scrolls and 6-8 summons. 当前选择序号
/// (0-2) picks the slot inside the current category, and the code adds an offset of 3 or 6 to it.
/// </summary>
public class 选人界面脚本 : MonoBehaviour
{
    [Header("绑定数据")]

    public GameObject 可选图标;

    /// <summary>
    /// Index 0 is the own-side selection frame and index 1 is the enemy frame. Only the frame of
    /// the active side sits on an icon.
    /// </summary>
    public Transform[] 红蓝选框 = new Transform[2];

    public Transform 图标组父物体;

    public Image 选择方提示图片;

    public Sprite[] 选择方提示图片组 = new Sprite[2];

    public Animator[] 角色动态立绘 = new Animator[2];//0己方，1敌方

    public Text[] 角色名文本;

    public TextMeshProUGUI 报错提示文本;

    public Button[] 切页按钮组 = new Button[5];

    /// <summary>
    /// Indices 0-8 mirror the lineup slots one to one, so the button for slot k shows the icon of
    /// lineup entry k.
    /// </summary>
    public Button[] 己方已选按钮组 = new Button[10];//0-2角色，3-5秘卷，6-8通灵，9全随机

    public Button[] 敌方已选按钮组 = new Button[10];

    public Button 退出按钮;

    public Button 确认按钮;

    public GameObject 敌方阵容面板;



    /// <summary>
    /// 当前选择序号 is the slot inside the current category that the next pick fills. Page and side
    /// switches reset it to 0, and 继续选人 advances it after each pick.
    /// </summary>
    [Header("辅助数据")]

    public int 当前选择序号 = 0;

    public E_选择目标 选择目标;
    public enum E_选择目标
    {
        角色,
        通灵,
        秘卷
    }

    public E_选择方 选择方;
    public enum E_选择方
    {
        己方,
        敌方
    }


    /// <summary>
    /// Holds the number of icons visible on the current page. 图标位置初始化 sets it to the pick-list
    /// count of the page and hides every option instance at or above it.
    /// </summary>
    private int 打断计数;

    /// <summary>
    /// 目标界面显示数量（取同目标界面最多的内容数量）
    /// </summary>
    public int 显示数量;

    /// <summary>
    /// Set true only at the end of 图标位置初始化 and at the end of each pick. 记录阵容 sets it false and
    /// nothing sets it back, so no picks are accepted after confirming.
    /// </summary>
    private bool 是否可操作 = false;//避免操作过快的，防止因为选择过程未完毕导致内容混乱

    /// <summary>
    /// The GameObject name of each instance is its display position, and 点击选人 parses that name back
    /// into the index of the pick list.
    /// </summary>
    public GameObject[] 选项实例;

    public List<Button> 选项按钮 = new List<Button>();

    public Animator 场景淡出图片;


    /// <summary>
    /// These hold the number of entries in each pick list, written when the lists are built. They
    /// also serve as the exclusive upper bound for random picks.
    /// </summary>
    [SerializeField] private int 最大忍者序号;
    [SerializeField] private int 最大秘卷序号;
    [SerializeField] private int 最大通灵序号;

    /// <summary>
    /// Each list maps display position to pool index. For example, {0,1,3,4} means the third icon
    /// shows pool entry 3.
    /// </summary>
    public List<int> 可选忍者池;
    public List<int> 可选秘卷池;
    public List<int> 可选通灵池;

    /// <summary>
    /// These are taken from 预制体池 in Start, so they are null until Start has run.
    /// </summary>
    private 角色信息类[] 忍者总池;
    private 角色信息类[] 秘卷总池;
    private 角色信息类[] 通灵总池;

    /// <summary>
    /// Guards the pick-list build so that page switches do not append the same indices a second
    /// time.
    /// </summary>
    private bool 是否生成可选池;

    [Header("音频音效")]
    public AudioSource 背景音乐;

    [Header("音频音效")]
    public AudioSource 按钮音效;

    public Sprite 默认选项贴图;

    [System.Serializable]
    public class 选项信息
    {
        public string 图标名称;
        public Sprite 图标贴图;
        public GameObject 图标绑定对象;
    }

    [Header("阵容数据")]
    public List<选项信息> 己方阵容数据;
    public List<选项信息> 敌方阵容数据;

    /// <summary>
    /// Builds the option grid and wires the page and side buttons. It does not read the pools
    /// beyond their counts, so all icon content is left to Start.
    /// </summary>
    private void Awake()
    {
        //以下是为每个角色创建对应选项实例
        显示数量 = (int)System.MathF.Max(System.MathF.Max(预制体池.Instance.忍者池.角色信息.Count(), 预制体池.Instance.秘卷池.角色信息.Count()), 预制体池.Instance.通灵池.角色信息.Count());
        // The grid is sized to the largest of the three pools, so one set of instances serves
        // every page. Surplus instances are hidden per page in 图标位置初始化.
        选项实例 = new GameObject[显示数量];
        for (int i = 0; i < 显示数量; i++)//注意预制体池中忍者们的序号对应
        {
            GameObject 实例 = Instantiate(可选图标, Vector3.zero, Quaternion.identity, 图标组父物体);
            选项实例[i] = 实例;
            选项实例[i].name = (i).ToString();//注意for循环初始值为0因此name是从0开始的
            选项按钮.Add(选项实例[i].GetComponentInChildren<Button>());
            GameObject go = 实例;
            // go is a fresh local in each iteration, so each lambda captures its own instance
            // rather than the shared loop variable.
            选项按钮[i].onClick.AddListener(() => { 点击选人(go); });
        }

        //以下是分页举措，注意序号对应
        切页按钮组[0].onClick.AddListener(() => 
        {
            // Buttons 0-2 switch the page to ninja, scroll or summon. Reselecting the current page
            // does nothing; otherwise the slot resets to 0, the active frame returns to the first
            // icon and the grid is refilled.
            if (选择目标 != E_选择目标.角色)
            {
                选择目标 = E_选择目标.角色;
                当前选择序号 = 0;
                设置红蓝框位置();
                图标位置初始化();
            }
        });
        切页按钮组[1].onClick.AddListener(() =>
        {
            if (选择目标 != E_选择目标.秘卷)
            {
                选择目标 = E_选择目标.秘卷;
                当前选择序号 = 0;
                设置红蓝框位置();
                图标位置初始化();
            }
        });
        切页按钮组[2].onClick.AddListener(() =>
        {
            if (选择目标 != E_选择目标.通灵)
            {
                选择目标 = E_选择目标.通灵;
                当前选择序号 = 0;
                设置红蓝框位置();
                图标位置初始化();
            }
        });
        切页按钮组[3].onClick.AddListener(() =>
        {
            // Buttons 3 and 4 switch the picking side and its hint sprite. When the page was not
            // the ninja page, it is forced back to ninja. On the ninja page the icons already show
            // ninja, so no refill is needed.
            if (选择方 != E_选择方.己方)
            {
                选择方 = E_选择方.己方;
                选择方提示图片.sprite = 选择方提示图片组[0];
                当前选择序号 = 0;
                设置红蓝框位置();
                if (选择目标 != E_选择目标.角色)//2026.01.27切换阵营时为保持UI美观，若从其他界面返回角色界面，会额外重置一次
                {
                    选择目标 = E_选择目标.角色;
                    当前选择序号 = 0;
                    设置红蓝框位置();
                    图标位置初始化();
                }
            }
        });
        切页按钮组[4].onClick.AddListener(() =>
        {
            if (选择方 != E_选择方.敌方)
            {
                选择方 = E_选择方.敌方;
                选择方提示图片.sprite = 选择方提示图片组[1];
                当前选择序号 = 0;
                设置红蓝框位置();
                if (选择目标 != E_选择目标.角色)//2026.01.27切换阵营时为保持UI美观，若从其他界面返回角色界面，会额外重置一次
                {
                    选择目标 = E_选择目标.角色;
                    当前选择序号 = 0;
                    设置红蓝框位置();
                    图标位置初始化();
                }
            }
        });
        // Button 9 of each side's slot group fills that whole lineup at random.
        己方已选按钮组[9].onClick.AddListener(() => 
        { 
            全随机选人("己方");
        });
        敌方已选按钮组[9].onClick.AddListener(() => 
        { 
            全随机选人("敌方");
        });
    }

    /// <summary>
    /// Runs after Awake, so the option instances exist before 图标位置初始化 fills them. The pools must be
    /// assigned before that call because it indexes all three.
    /// </summary>
    private void Start()
    {
        忍者总池 = 预制体池.Instance.忍者池.角色信息;
        秘卷总池 = 预制体池.Instance.秘卷池.角色信息;
        通灵总池 = 预制体池.Instance.通灵池.角色信息;

        图标位置初始化();

        // Converts the screen position of each name label to world space and moves the matching
        // portrait to that x, keeping its own y, so each portrait stands above its name.
        角色动态立绘[0].gameObject.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(角色名文本[0].gameObject.transform.position).x, 角色动态立绘[0].gameObject.transform.position.y, 0);//dx
        角色动态立绘[1].gameObject.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(角色名文本[1].gameObject.transform.position).x, 角色动态立绘[1].gameObject.transform.position.y, 0);

        已选按钮初始化();

        退出按钮.onClick.AddListener(返回主界面);
        确认按钮.onClick.AddListener(选人完成);

        // With a background volume of 0 the music is never started. Otherwise the inspector volume
        // is scaled by the global setting.
        if (Instance.背景音量 != 0)
        {
            背景音乐.volume *= Instance.背景音量;
            背景音乐.Play();
        }

        按钮音效.volume *= Instance.音效音量;

        // Resets the per-battle state shared with the battle scenes before a new match is picked.
        Instance.双方当前登场位 = new List<int> { 0, 0 };
        Instance.己方对战继承信息 = new 对战继承信息();
        Instance.敌方对战继承信息 = new 对战继承信息();
    }

    /// <summary>
    /// Adapts the screen to the mode flags and redraws any lineup already stored in 全局管理脚本, for
    /// example when returning to this scene.
    /// </summary>
    private void 已选按钮初始化()
    {
        // Without a second player, all enemy-side controls are hidden and only the own side can be
        // picked, because 选择方 is never switched.
        if (!Instance.是否有2p选人)
        {
            切页按钮组[3].gameObject.SetActive(false);
            切页按钮组[4].gameObject.SetActive(false);
            选择方提示图片.gameObject.SetActive(false);
            角色动态立绘[1].gameObject.SetActive(false);
            角色名文本[1].gameObject.SetActive(false);
            敌方阵容面板.SetActive(false);
        }

        // Single mode keeps one slot per category: 0, 3 and 6. Slots 1, 2, 4, 5, 7 and 8 are
        // hidden on both sides, and the loop stops before 9, so the random button stays visible.
        if (!Instance.是否小队模式)
        {
            for (int i = 0; i < 9; i++)
            {
                if (i == 0 || i == 3 || i == 6)
                {
                    continue;
                }
                己方已选按钮组[i].gameObject.SetActive(false);
                敌方已选按钮组[i].gameObject.SetActive(false);
            }
        }

        // Slots holding -1 are skipped and keep their current sprite. Any other value is used
        // directly as an index into the pool of that slot's category.
        for (int i = 0; i < 9; i++)
        {
            if (Instance.己方阵容[i] != -1)
            {
                // Only slot 0 drives the name label and the animated portrait. Slots 1 and 2
                // update just their button icon.
                if (i <= 2)
                {
                    己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[Instance.己方阵容[i]].图标贴图;
                    //这里忍者们的序号和预制体池中忍者们的序号是对应的
                    if (i == 0 && 预制体池.Instance.忍者池.角色信息[Instance.己方阵容[i]].图标绑定对象 != null)
                    {
                        // Every letter n in 展示名称 becomes a line break, so display names use n as
                        // their line separator.
                        角色名文本[0].text = 预制体池.Instance.忍者池.角色信息[Instance.己方阵容[i]].展示名称.Replace("n", "\n");
                        // The portrait borrows the runtime controller and local scale of the first
                        // Animator under the entry's bound prefab, then starts its 待机 state.
                        角色动态立绘[0].runtimeAnimatorController = 预制体池.Instance.忍者池.角色信息[Instance.己方阵容[i]].图标绑定对象.GetComponentInChildren<Animator>().runtimeAnimatorController;
                        角色动态立绘[0].transform.localScale = 预制体池.Instance.忍者池.角色信息[Instance.己方阵容[i]].图标绑定对象.GetComponentInChildren<Animator>().gameObject.transform.localScale * 1;//动态立绘大小设置
                        角色动态立绘[0].Play("待机");
                    }
                }
                else if (i <= 5)
                {
                    己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.秘卷池.角色信息[Instance.己方阵容[i]].图标贴图;
                }
                else
                {
                    己方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.通灵池.角色信息[Instance.己方阵容[i]].图标贴图;
                }

            }

            if (Instance.敌方阵容[i] != -1)
            {
                // Without a second player, stored enemy slots are not drawn, because the enemy
                // controls were hidden above.
                if (!Instance.是否有2p选人)
                {
                    continue;
                }

                if (i <= 2)
                {
                    敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.忍者池.角色信息[Instance.敌方阵容[i]].图标贴图;
                    //这里忍者们的序号和预制体池中忍者们的序号是对应的
                    if (i == 0 && 预制体池.Instance.忍者池.角色信息[Instance.敌方阵容[i]].图标绑定对象 != null)
                    {
                        角色名文本[1].text = 预制体池.Instance.忍者池.角色信息[Instance.敌方阵容[i]].展示名称.Replace("n", "\n");
                        角色动态立绘[1].runtimeAnimatorController = 预制体池.Instance.忍者池.角色信息[Instance.敌方阵容[i]].图标绑定对象.GetComponentInChildren<Animator>().runtimeAnimatorController;
                        角色动态立绘[1].transform.localScale = 预制体池.Instance.忍者池.角色信息[Instance.敌方阵容[i]].图标绑定对象.GetComponentInChildren<Animator>().gameObject.transform.localScale * 1;//动态立绘大小设置
                        角色动态立绘[1].Play("待机");
                    }
                }
                else if (i <= 5)
                {
                    敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.秘卷池.角色信息[Instance.敌方阵容[i]].图标贴图;
                }
                else
                {
                    敌方已选按钮组[i].gameObject.GetComponentInChildren<Image>().sprite = 预制体池.Instance.通灵池.角色信息[Instance.敌方阵容[i]].图标贴图;
                }
            }
        }
    }

    /// <summary>
    /// Places the active side's frame on the first icon and makes it a child of that icon, so it
    /// follows the grid layout. The other frame is parked at a fixed world position with no parent.
    /// </summary>
    private void 设置红蓝框位置()//同时确定预览框节点
    {
        if (选择方 == E_选择方.己方)
        {
            红蓝选框[0].position = 图标组父物体.GetChild(0).position;//初始值为左上角第一个
            红蓝选框[0].SetParent(图标组父物体.GetChild(0));
            红蓝选框[1].position = new Vector3(-300, 0, 0);
            红蓝选框[1].SetParent(null);
        }
        else
        {
            红蓝选框[1].position = 图标组父物体.GetChild(0).position;//初始值为左上角第一个
            红蓝选框[1].SetParent(图标组父物体.GetChild(0));
            红蓝选框[0].position = new Vector3(-300, 0, 0);
            红蓝选框[0].SetParent(null);
        }
    }

    /// <summary>
    /// Handles a click on an option instance. It writes the chosen pool index into the lineup slot
    /// for the current side, category and 当前选择序号, updates that slot's button icon and moves the
    /// side's frame onto the clicked icon.
    /// </summary>
    private void 点击选人(GameObject obj)//如果入参仅是选项序号的话，就没必要传GO了，有利于转接
    {
        if (是否可操作)
        {
            是否可操作 = false;
            // The instance name is its display position i. The pool index stored in the lineup is
            // 可选忍者池[i] (or the scroll or summon list), not i itself.
            int i = int.Parse(obj.name);

            if (选择方 == E_选择方.己方)
            {
                if (选择目标 == E_选择目标.角色)
                {
                    Debug.Log("选择：" + 忍者总池[可选忍者池[i]].图标名称);

                    // For example, with 当前选择序号 1 on the ninja page, a click on the icon named 2
                    // with 可选忍者池 {0,1,3,4} stores 3 in 己方阵容[1].
                    Instance.己方阵容[当前选择序号] = 可选忍者池[i];//注意这里调用了序号对应的工作

                    己方已选按钮组[当前选择序号].GetComponentInChildren<Image>().sprite = 忍者总池[可选忍者池[i]].图标贴图;//注意这里调用了序号对应的工作

                    角色名文本[0].text = 忍者总池[可选忍者池[i]].展示名称.Replace("n", "\n");

                    if (忍者总池[可选忍者池[i]].图标绑定对象 != null)
                    {
                        角色动态立绘[0].runtimeAnimatorController = 忍者总池[可选忍者池[i]].图标绑定对象.GetComponentInChildren<Animator>().runtimeAnimatorController;
                        角色动态立绘[0].transform.localScale = 忍者总池[可选忍者池[i]].图标绑定对象.GetComponentInChildren<Animator>().gameObject.transform.localScale * 1;//动态立绘大小设置
                        角色动态立绘[0].Play("待机");
                    }

                    // Reparenting the frame to the clicked icon keeps it on that icon while the
                    // layout moves.
                    红蓝选框[0].position = obj.GetComponent<Transform>().position;
                    红蓝选框[0].SetParent(obj.GetComponent<Transform>());
                    继续选人();
                }
                else if (选择目标 == E_选择目标.秘卷)
                {
                    Debug.Log("选择：" + 秘卷总池[可选秘卷池[i]].图标名称);

                    // Scroll picks go to slots 3-5, summon picks to slots 6-8. These pages update
                    // no name label or portrait.
                    Instance.己方阵容[当前选择序号 + 3] = 可选秘卷池[i];

                    己方已选按钮组[当前选择序号 + 3].GetComponentInChildren<Image>().sprite = 秘卷总池[可选秘卷池[i]].图标贴图;

                    红蓝选框[0].position = obj.GetComponent<Transform>().position;
                    红蓝选框[0].SetParent(obj.GetComponent<Transform>());
                    继续选人();
                }
                else//选择通灵
                {
                    Debug.Log("选择：" + 通灵总池[可选通灵池[i]].图标名称);

                    Instance.己方阵容[当前选择序号 + 6] = 可选通灵池[i];

                    己方已选按钮组[当前选择序号 + 6].GetComponentInChildren<Image>().sprite = 通灵总池[可选通灵池[i]].图标贴图;

                    红蓝选框[0].position = obj.GetComponent<Transform>().position;
                    红蓝选框[0].SetParent(obj.GetComponent<Transform>());
                    继续选人();
                }
            }
            else if (选择目标 == E_选择目标.角色)
            {
                Debug.Log("选择：" + 忍者总池[可选忍者池[i]].图标名称);

                Instance.敌方阵容[当前选择序号] = 可选忍者池[i];//注意这里调用了序号对应的工作

                敌方已选按钮组[当前选择序号].GetComponentInChildren<Image>().sprite = 忍者总池[可选忍者池[i]].图标贴图;//注意这里调用了序号对应的工作

                角色名文本[1].text = 忍者总池[可选忍者池[i]].展示名称.Replace("n", "\n");

                if (忍者总池[可选忍者池[i]].图标绑定对象 != null)//仅更新第一个角色的动态立绘容器内容
                {
                    角色动态立绘[1].runtimeAnimatorController = 忍者总池[可选忍者池[i]].图标绑定对象.GetComponentInChildren<Animator>().runtimeAnimatorController;
                    角色动态立绘[1].transform.localScale = 忍者总池[可选忍者池[i]].图标绑定对象.GetComponentInChildren<Animator>().gameObject.transform.localScale * 1;//动态立绘大小设置
                    角色动态立绘[1].Play("待机");
                }

                红蓝选框[1].position = obj.GetComponent<Transform>().position;
                红蓝选框[1].SetParent(obj.GetComponent<Transform>());
                继续选人();
            }
            else if (选择目标 == E_选择目标.秘卷)
            {
                Debug.Log("选择：" + 秘卷总池[可选秘卷池[i]].图标名称);

                Instance.敌方阵容[当前选择序号 + 3] = 可选秘卷池[i];

                敌方已选按钮组[当前选择序号 + 3].GetComponentInChildren<Image>().sprite = 秘卷总池[可选秘卷池[i]].图标贴图;

                红蓝选框[1].position = obj.GetComponent<Transform>().position;
                红蓝选框[1].SetParent(obj.GetComponent<Transform>());
                继续选人();
            }
            else
            {
                Debug.Log("选择：" + 通灵总池[可选通灵池[i]].图标名称);

                Instance.敌方阵容[当前选择序号 + 6] = 可选通灵池[i];

                敌方已选按钮组[当前选择序号 + 6].GetComponentInChildren<Image>().sprite = 通灵总池[可选通灵池[i]].图标贴图;

                红蓝选框[1].position = obj.GetComponent<Transform>().position;
                红蓝选框[1].SetParent(obj.GetComponent<Transform>());                
                继续选人();
            }
            // The guard is cleared and restored within one synchronous call, so it only stops
            // picks while 图标位置初始化 has not yet finished or after confirming.
            是否可操作 = true;
        }
    }

    /// <summary>
    /// Squad mode cycles the slot 0→1→2→0, so three picks fill a category and the next pick
    /// overwrites slot 0. Single mode always stays at slot 0.
    /// </summary>
    private void 继续选人()
    {
        if (全局管理脚本.Instance.是否小队模式)
        {
            if (当前选择序号 < 2)
            {
                当前选择序号++;
            }
            else
            {
                当前选择序号 = 0;
            }
        }
        else
        {
            当前选择序号 = 0;
        }

    }

    /// <summary>
    /// Fills all three categories of one side at random. Squad mode fills slots 0-8 and single mode
    /// fills 0, 3 and 6. Each draw is independent, so the same entry can land in several slots.
    /// </summary>
    private void 全随机选人(string 归属)
    {
        if (是否可操作)
        {
            是否可操作 = false;

            if (归属 == "己方")
            {
                // Random.Range with int arguments excludes the maximum, so draws cover positions 0
                // to 最大忍者序号-1 of the pick list. Only entries the player could also click are
                // chosen.
                int 随机数 = Random.Range(0, 最大忍者序号);
                Instance.己方阵容[0] = 可选忍者池[随机数];//注意这里调用了序号对应的工作
                己方已选按钮组[0].GetComponentInChildren<Image>().sprite = 忍者总池[可选忍者池[随机数]].图标贴图;//注意这里调用了序号对应的工作
                角色名文本[0].text = 忍者总池[可选忍者池[随机数]].展示名称.Replace("n", "\n");
                if (忍者总池[可选忍者池[随机数]].图标绑定对象 != null)//仅更新第一个角色的动态立绘容器内容
                {
                    角色动态立绘[0].runtimeAnimatorController = 忍者总池[可选忍者池[随机数]].图标绑定对象.GetComponentInChildren<Animator>().runtimeAnimatorController;
                    角色动态立绘[0].transform.localScale = 忍者总池[可选忍者池[随机数]].图标绑定对象.GetComponentInChildren<Animator>().gameObject.transform.localScale * 1;//动态立绘大小设置
                    角色动态立绘[0].Play("待机");
                }

                if (全局管理脚本.Instance.是否小队模式)
                {
                    for (int 物体序号 = 1; 物体序号 < 3; 物体序号++)
                    {
                        随机数 = Random.Range(0, 最大忍者序号);
                        Instance.己方阵容[物体序号] = 可选忍者池[随机数];//注意这里调用了序号对应的工作
                        己方已选按钮组[物体序号].GetComponentInChildren<Image>().sprite = 忍者总池[可选忍者池[随机数]].图标贴图;//注意这里调用了序号对应的工作
                    }
                }

                // 继续选人 runs once per category, three times in all. In squad mode, three steps of
                // (s+1) mod 3 bring 当前选择序号 back to where it started, and single mode leaves it at
                // 0.
                继续选人();

                随机数 = Random.Range(0, 最大秘卷序号);
                Instance.己方阵容[3] = 可选秘卷池[随机数];//注意这里调用了序号对应的工作
                己方已选按钮组[3].GetComponentInChildren<Image>().sprite = 秘卷总池[可选秘卷池[随机数]].图标贴图;//注意这里调用了序号对应的工作
                if (全局管理脚本.Instance.是否小队模式)
                {
                    for (int 物体序号 = 1; 物体序号 < 3; 物体序号++)
                    {
                        随机数 = Random.Range(0, 最大秘卷序号);
                        Instance.己方阵容[物体序号 + 3] = 可选秘卷池[随机数];//注意这里调用了序号对应的工作
                        己方已选按钮组[物体序号 + 3].GetComponentInChildren<Image>().sprite = 秘卷总池[可选秘卷池[随机数]].图标贴图;//注意这里调用了序号对应的工作
                    }
                }

                继续选人();

                随机数 = Random.Range(0, 最大通灵序号);
                Instance.己方阵容[6] = 可选通灵池[随机数];//注意这里调用了序号对应的工作
                己方已选按钮组[6].GetComponentInChildren<Image>().sprite = 通灵总池[可选通灵池[随机数]].图标贴图;//注意这里调用了序号对应的工作
                if (全局管理脚本.Instance.是否小队模式)
                {
                    for (int 物体序号 = 1; 物体序号 < 3; 物体序号++)
                    {
                        随机数 = Random.Range(0, 最大通灵序号);
                        Instance.己方阵容[物体序号 + 6] = 可选通灵池[随机数];//注意这里调用了序号对应的工作
                        己方已选按钮组[物体序号 + 6].GetComponentInChildren<Image>().sprite = 通灵总池[可选通灵池[随机数]].图标贴图;//注意这里调用了序号对应的工作
                    }
                }

                继续选人();
            }
            else if (归属 == "敌方")
            {
                int 随机数 = Random.Range(0, 最大忍者序号);
                Instance.敌方阵容[0] = 可选忍者池[随机数];//注意这里调用了序号对应的工作
                敌方已选按钮组[0].GetComponentInChildren<Image>().sprite = 忍者总池[可选忍者池[随机数]].图标贴图;//注意这里调用了序号对应的工作
                角色名文本[1].text = 忍者总池[可选忍者池[随机数]].展示名称.Replace("n", "\n");
                if (忍者总池[可选忍者池[随机数]].图标绑定对象 != null)//仅更新第一个角色的动态立绘容器内容
                {
                    角色动态立绘[1].runtimeAnimatorController = 忍者总池[可选忍者池[随机数]].图标绑定对象.GetComponentInChildren<Animator>().runtimeAnimatorController;
                    角色动态立绘[1].transform.localScale = 忍者总池[可选忍者池[随机数]].图标绑定对象.GetComponentInChildren<Animator>().gameObject.transform.localScale * 1;//动态立绘大小设置
                    角色动态立绘[1].Play("待机");
                }

                if (全局管理脚本.Instance.是否小队模式)
                {
                    for (int 物体序号 = 1; 物体序号 < 3; 物体序号++)
                    {
                        随机数 = Random.Range(0, 最大忍者序号);
                        Instance.敌方阵容[物体序号] = 可选忍者池[随机数];//注意这里调用了序号对应的工作
                        敌方已选按钮组[物体序号].GetComponentInChildren<Image>().sprite = 忍者总池[可选忍者池[随机数]].图标贴图;//注意这里调用了序号对应的工作
                    }
                }

                继续选人();

                随机数 = Random.Range(0, 最大秘卷序号);
                Instance.敌方阵容[3] = 可选秘卷池[随机数];//注意这里调用了序号对应的工作
                敌方已选按钮组[3].GetComponentInChildren<Image>().sprite = 秘卷总池[可选秘卷池[随机数]].图标贴图;//注意这里调用了序号对应的工作
                if (全局管理脚本.Instance.是否小队模式)
                {
                    for (int 物体序号 = 1; 物体序号 < 3; 物体序号++)
                    {
                        随机数 = Random.Range(0, 最大秘卷序号);
                        Instance.敌方阵容[物体序号 + 3] = 可选秘卷池[随机数];//注意这里调用了序号对应的工作
                        敌方已选按钮组[物体序号 + 3].GetComponentInChildren<Image>().sprite = 秘卷总池[可选秘卷池[随机数]].图标贴图;//注意这里调用了序号对应的工作
                    }
                }

                继续选人();

                随机数 = Random.Range(0, 最大通灵序号);
                Instance.敌方阵容[6] = 可选通灵池[随机数];//注意这里调用了序号对应的工作
                敌方已选按钮组[6].GetComponentInChildren<Image>().sprite = 通灵总池[可选通灵池[随机数]].图标贴图;//注意这里调用了序号对应的工作
                if (全局管理脚本.Instance.是否小队模式)
                {
                    for (int 物体序号 = 1; 物体序号 < 3; 物体序号++)
                    {
                        随机数 = Random.Range(0, 最大通灵序号);
                        Instance.敌方阵容[物体序号 + 6] = 可选通灵池[随机数];//注意这里调用了序号对应的工作
                        敌方已选按钮组[物体序号 + 6].GetComponentInChildren<Image>().sprite = 通灵总池[可选通灵池[随机数]].图标贴图;//注意这里调用了序号对应的工作
                    }
                }

                继续选人();
            }

            是否可操作 = true;
        }
    }

    //委托方法，根据各分页目标进行预设体序号对应

    private void 图标位置初始化()
    {
        #region 生成可选池
        // Builds the three pick lists only on the first call. Later calls just redraw the grid for
        // the current page.
        if (!是否生成可选池)
        {
            for (int i = 0; i < 显示数量; i++)
            {
                // The scan stops at the first entry named 暂无. The number of indices kept so far
                // becomes the list size, and entries after that marker are never offered.
                if (忍者总池[i].图标名称 == "暂无")
                {
                    Debug.Log("共" + 可选忍者池.Count + "个忍者");
                    最大忍者序号 = 可选忍者池.Count;
                    break;
                }
                else if (
                    (忍者总池[i].图标名称 == "呆毛王" && !Instance.是否解锁呆毛) ||
                    (忍者总池[i].图标名称 == "虚白" && !Instance.是否解锁虚白) ||
                    (忍者总池[i].图标名称 == "解斑" && !Instance.是否解锁解斑) ||
                    (忍者总池[i].图标名称 == "五条悟" && !Instance.是否解锁五条) ||
                    (忍者总池[i].图标名称 == "有马" && !Instance.是否解锁有马金木) ||
                    (忍者总池[i].图标名称 == "破面带土" && !Instance.是否解锁带土) ||
                    (忍者总池[i].图标名称 == "仙自" && !Instance.是否解锁仙自) ||
                    (忍者总池[i].图标名称 == "舍人" && !Instance.是否解锁舍人) ||
                    (忍者总池[i].图标名称 == "紫狗" && !Instance.是否解锁紫狗) ||
                    (忍者总池[i].图标名称 == "骨王" && !Instance.是否解锁骨王黑山羊) ||
                    (忍者总池[i].图标名称 == "创立柱间" && !Instance.是否解锁创立柱间) ||
                    (忍者总池[i].图标名称 == "绯流琥" && !Instance.是否解锁绯流琥) ||
                    (忍者总池[i].图标名称 == "迪奥" && !Instance.是否解锁迪奥) ||
                    (忍者总池[i].图标名称 == "Sans" && !Instance.是否解锁sans) ||
                    (忍者总池[i].图标名称 == "一式" && !Instance.是否解锁一式) ||
                    (忍者总池[i].图标名称 == "黑有马" && !Instance.是否解锁黑有马) ||
                    (忍者总池[i].图标名称 == "创立斑" && !Instance.是否解锁创立斑) ||
                    (忍者总池[i].图标名称 == "迪达拉" && !Instance.是否解锁迪达拉) ||
                    (忍者总池[i].图标名称 == "巅峰紫狗" && 全局管理脚本.Instance.解锁巅峰紫狗 == (int)全局管理脚本.E_解锁时毯模式.未解锁) ||
                    (忍者总池[i].图标名称 == "巅峰死水" && 全局管理脚本.Instance.解锁巅峰死水 == (int)全局管理脚本.E_解锁时毯模式.未解锁) ||
                    (忍者总池[i].图标名称 == "六道集结" && 全局管理脚本.Instance.玩法模式 == "无尽试炼" && 全局管理脚本.Instance.玩法模式细分 == "无尽小队") ||
                    (忍者总池[i].图标名称 == "六道集结" && 全局管理脚本.Instance.玩法模式 == "忍界大战" && 全局管理脚本.Instance.是否有2p选人) ||
                    (忍者总池[i].图标名称 == "六道集结" && !Instance.是否解锁六道集结) ||
                    (忍者总池[i].图标名称 == "魔像") ||
                    (忍者总池[i].图标名称 == "鼬大须佐") ||
                    (忍者总池[i].图标名称 == "龙卷" && !Instance.是否解锁龙卷) ||
                    (忍者总池[i].图标名称 == "承太郎" && !Instance.是否解锁承太郎) ||
                    (忍者总池[i].图标名称 == "千手柱间" && !Instance.是否解锁千手柱间) ||
                    (忍者总池[i].图标名称 == "赤瞳" && !Instance.是否解锁赤瞳)
                )
                {
                    // Entries matched above are locked. They are offered only in 忍术对战 with
                    // sub-mode 玩家小队 or 玩家单人, or in 测试模式, whatever their unlock flag. Entries named
                    // 魔像 and 鼬大须佐 match with no flag, so they appear only in those modes.
                    if ((全局管理脚本.Instance.玩法模式 == "忍术对战" && (全局管理脚本.Instance.玩法模式细分 == "玩家小队" || 全局管理脚本.Instance.玩法模式细分 == "玩家单人")) || 全局管理脚本.Instance.玩法模式 == "测试模式" )
                    {
                        可选忍者池.Add(i); //解锁条件角色仅在忍术对战的小队和单人模式显示
                    }
                }
                else
                {
                    可选忍者池.Add(i);
                }
            }
            for (int i = 0; i < 显示数量; i++)
            {
                if (秘卷总池[i].图标名称 == "暂无")
                {
                    Debug.Log("共" + 可选秘卷池.Count + "个秘卷");
                    最大秘卷序号 = 可选秘卷池.Count;
                    break;
                }
                else if (
                    (秘卷总池[i].图标名称 == "朗枪" && !Instance.是否解锁叉子) ||
                    (秘卷总池[i].图标名称 == "斩龙剑" && !Instance.是否解锁剑风包) ||
                    (秘卷总池[i].图标名称 == "死亡笔记" && !Instance.是否解锁死亡笔记) ||
                    (秘卷总池[i].图标名称 == "龙骨炮" && !Instance.是否解锁艾斯龙炮) ||
                    (秘卷总池[i].图标名称 == "备用")
                )
                {
                    if ((全局管理脚本.Instance.玩法模式 == "忍术对战" && (全局管理脚本.Instance.玩法模式细分 == "玩家小队" || 全局管理脚本.Instance.玩法模式细分 == "玩家单人")) || 全局管理脚本.Instance.玩法模式 == "测试模式")
                    {
                        可选秘卷池.Add(i); //解锁条件角色仅在忍术对战的小队和单人模式显示
                    }
                }
                else
                {
                    可选秘卷池.Add(i);
                }
            }
            // Same filter as for ninja, but over the summon pool. Some summons share an unlock
            // flag with a ninja or a scroll, so one flag can open several entries.
            for (int i = 0; i < 显示数量; i++)
            {
                if (通灵总池[i].图标名称 == "暂无")
                {
                    Debug.Log("共" + 可选通灵池.Count + "个通灵");
                    最大通灵序号 = 可选通灵池.Count;
                    break;
                }
                else if (
                    (通灵总池[i].图标名称 == "新春熊猫" && !Instance.是否解锁新春熊猫) ||
                    (通灵总池[i].图标名称 == "新春木龙" && !Instance.是否解锁新春木龙) ||
                    (通灵总池[i].图标名称 == "谱尼" && !Instance.是否解锁谱尼) ||
                    (通灵总池[i].图标名称 == "索伦森" && !Instance.是否解锁谱尼) ||
                    (通灵总池[i].图标名称 == "贝利亚" && !Instance.是否解锁贝利亚) ||
                    (通灵总池[i].图标名称 == "奶龙" && !Instance.是否解锁贝利亚) ||
                    (通灵总池[i].图标名称 == "花火" && !Instance.是否解锁花火) ||
                    (通灵总池[i].图标名称 == "通哥" && !Instance.是否解锁通哥) ||
                    (通灵总池[i].图标名称 == "金木" && !Instance.是否解锁有马金木) ||
                    (通灵总池[i].图标名称 == "赛迦" && !Instance.是否解锁赛迦) ||
                    (通灵总池[i].图标名称 == "黑山羊" && !Instance.是否解锁骨王黑山羊) ||
                    (通灵总池[i].图标名称 == "波奇酱" && !Instance.是否解锁波奇) ||
                    (通灵总池[i].图标名称 == "艾斯利尔" && !Instance.是否解锁艾斯龙炮) ||
                    (通灵总池[i].图标名称 == "队长" && !Instance.是否解锁队长) ||
                    (通灵总池[i].图标名称 == "亚古兽" && !Instance.是否解锁亚古兽) ||
                    (通灵总池[i].图标名称 == "星空饿狼" && !Instance.是否解锁星空饿狼) ||
                    (通灵总池[i].图标名称 == "皮卡丘" && !Instance.是否解锁皮卡丘) ||
                    (通灵总池[i].图标名称 == "玛修" && !Instance.是否解锁玛修) ||
                    (通灵总池[i].图标名称 == "骷髅骑士" && !Instance.是否解锁剑风包)
                )
                {
                    if ((全局管理脚本.Instance.玩法模式 == "忍术对战" && (全局管理脚本.Instance.玩法模式细分 == "玩家小队" || 全局管理脚本.Instance.玩法模式细分 == "玩家单人") )|| 全局管理脚本.Instance.玩法模式 == "测试模式")
                    {
                        可选通灵池.Add(i);
                    }
                }
                else
                {
                    可选通灵池.Add(i);
                }
            }
            // Set after all three lists are built, so a second call cannot append duplicates.
            是否生成可选池 = true;
        }//以上。注意对应预制体池的捏
        #endregion

        #region 图标名字和贴图层
        // Display position i shows the pool entry at 可选忍者池[i]. Entries without an icon sprite get
        // 默认选项贴图, so a missing sprite does not leave a blank button.
        if (选择目标 == E_选择目标.角色)
        {
            for (int i = 0; i < 最大忍者序号; i++)
            {
                // The pool index comes from the pick list, so it can be larger than i once locked
                // entries have been skipped.
                if (忍者总池[可选忍者池[i]].图标贴图 != null)//注意此处忍者总池的序号不一定与预制体池对应
                {
                    选项实例[i].GetComponentInChildren<Image>().sprite = 忍者总池[可选忍者池[i]].图标贴图;
                }
                else
                {
                    选项实例[i].GetComponentInChildren<Image>().sprite = 默认选项贴图;
                }
            }
            打断计数 = 最大忍者序号;
        }

        if (选择目标 == E_选择目标.秘卷)
        {
            for (int i = 0; i < 最大秘卷序号; i++)
            {
                if (秘卷总池[可选秘卷池[i]].图标贴图 != null)//注意此处忍者总池的序号不一定与预制体池对应
                {
                    选项实例[i].GetComponentInChildren<Image>().sprite = 秘卷总池[可选秘卷池[i]].图标贴图;
                }
                else
                {
                    选项实例[i].GetComponentInChildren<Image>().sprite = 默认选项贴图;
                }
            }
            打断计数 = 最大秘卷序号;
        }

        if (选择目标 == E_选择目标.通灵)
        {
            for (int i = 0; i < 最大通灵序号; i++)
            {
                if (通灵总池[可选通灵池[i]].图标贴图 != null)//注意此处忍者总池的序号不一定与预制体池对应
                {
                    选项实例[i].GetComponentInChildren<Image>().sprite = 通灵总池[可选通灵池[i]].图标贴图;
                }
                else
                {
                    选项实例[i].GetComponentInChildren<Image>().sprite = 默认选项贴图;
                }
            }
            打断计数 = 最大通灵序号;
        }//以上
        #endregion
        // Only the first 打断计数 instances stay active. For example, with 显示数量 20 and 4 scrolls,
        // instances 4-19 are hidden on the scroll page.
        for (int i = 0; i < 显示数量; i++)
        {
            if (i >= 打断计数)
            {
                选项实例[i].gameObject.SetActive(false);
            }
            else
            {
                选项实例[i].gameObject.SetActive(true);
            }
        }
        // Picks are accepted only from here on, once the lists and icons are ready.
        是否可操作 = true;
    }

    /// <summary>
    /// In 忍术对战 with sub-mode 玩家小队 or 玩家单人, all nine slots of both sides are set to 0 before
    /// leaving. Other modes keep the stored lineup.
    /// </summary>
    void 返回主界面()
    {
        if (全局管理脚本.Instance.玩法模式 == "忍术对战" && (全局管理脚本.Instance.玩法模式细分 == "玩家小队" || 全局管理脚本.Instance.玩法模式细分 == "玩家单人"))
        {
            for (int i = 0; i < 9; i++)
            {
                全局管理脚本.Instance.己方阵容[i] = 0;
                全局管理脚本.Instance.敌方阵容[i] = 0;
            }
        }
        SceneManager.LoadScene("主界面");
    }

    /// <summary>
    /// Counts the filled slots (not -1) and starts the battle only when every required slot is
    /// filled.
    /// </summary>
    private void 选人完成()
    {
        #region 阵容检验
        int 己方上场计数 = 0;
        int 敌方上场计数 = 0;
        // Squad mode counts all nine slots and needs 9 per side. Single mode checks only slots 0,
        // 3 and 6 and needs 3.
        if (Instance.是否小队模式)
        {
            for (int i = 0; i < 9; i++)
            {
                if (Instance.己方阵容[i] != -1)
                {
                    己方上场计数++;
                }
                if (Instance.敌方阵容[i] != -1)
                {
                    敌方上场计数++;
                }
            }
        }
        else
        {
            // 3 * i visits slots 0, 3 and 6, the single-mode ninja, scroll and summon.
            for (int i = 0; i < 3; i++)
            {
                if (Instance.己方阵容[3 * i] != -1)
                {
                    己方上场计数++;
                }
                if (Instance.敌方阵容[3 * i] != -1)
                {
                    敌方上场计数++;
                }
            }
        }

        // Without a second player, only the own side is checked, and a failure is only logged,
        // with no on-screen message.
        if (!Instance.是否有2p选人)
        {
            if (!Instance.是否小队模式)
            {
                if (己方上场计数 == 3)
                {
                    记录阵容();
                }
                else
                {
                    Debug.Log("上阵人数不足！！");
                }
            }
            else
            {
                if (己方上场计数 == 9)
                {
                    记录阵容();
                }
                else
                {
                    Debug.Log("上阵人数不足！！");
                }
            }
        }
        else
        {
            // With a second player, both sides must be complete, and a failure is shown in 报错提示文本.
            if (!Instance.是否小队模式)
            {
                if ((己方上场计数 == 3 && 敌方上场计数 == 3))
                {
                    记录阵容();
                }
                else
                {
                    报错提示文本.text = "上阵人数不足！";
                }
            }
            else
            {
                if ((己方上场计数 == 9 && 敌方上场计数 == 9))
                {
                    记录阵容();
                }
                else
                {
                    报错提示文本.text = "上阵人数不足！";
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Locks further picks, publishes the fighting characters and starts the fade-out. The scene
    /// loads after the 2.5 second wait in WaitTimeSeconds.
    /// </summary>
    private void 记录阵容()
    {
        是否可操作 = false;
        报错提示文本.text = "战斗即将开始！";
        Instance.己方登场角色 = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[0]].图标绑定对象;
        // The enemy character is taken from slot 0 when that slot is filled, and null otherwise.
        if (Instance.敌方阵容[0] != -1)
        {
            Instance.敌方登场角色 = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[0]].图标绑定对象;
        }
        else
        {
            Instance.敌方登场角色 = null;
        }

        Debug.Log("选人完成！");
        // Plays the AudioSource on this GameObject itself at the global effects volume. This is
        // separate from 按钮音效 and 背景音乐.
        gameObject.GetComponent<AudioSource>().volume = Instance.音效音量;
        gameObject.GetComponent<AudioSource>().Play();
        场景淡出图片.Play("关门");
        // The 2.5 second delay lets the 关门 animation and the sound play before the scene changes.
        StartCoroutine(WaitTimeSeconds(2.5f));
    }

    /// <summary>
    /// Removes only the two listeners added in Start. The listeners added in Awake are lambdas and
    /// are not removed here.
    /// </summary>
    private void OnDisable()
    {
        退出按钮.onClick.RemoveListener(返回主界面);
        确认按钮.onClick.RemoveListener(选人完成);
    }

    /// <summary>
    /// 延迟时间方法【等待】
    /// </summary>
    /// <param name="time">需要暂停的时间</param>
    /// <returns></returns>
    IEnumerator WaitTimeSeconds(float time)
    {
        //等待time时间
        yield return new WaitForSeconds(time);
        // 演练模式 and 测试模式 go straight to 通用战斗场景. Every other mode passes through 战斗加载场景.
        if(Instance.玩法模式 != "演练模式" && Instance.玩法模式 != "测试模式")
        {
            SceneManager.LoadScene("战斗加载场景");
        }
        else
        {
            SceneManager.LoadScene("通用战斗场景");
        }
    }
}
