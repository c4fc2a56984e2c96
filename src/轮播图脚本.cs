/*
 * Runs a paged picker of challenge opponents. Awake creates 显示数量 slot instances from optionPrefab
 * in a centered row. InitPos fills those slots from 选项数据 for 当前页数, so on page p slot i shows entry
 * (p-1)*显示数量+i. Clicking a slot shows its name and description and stores the name in 选择目标, and
 * the confirm button copies it to 全局管理脚本 and loads 选人界面. 是否可操作 blocks page turns until InitPos
 * finishes redrawing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;

public class 轮播图脚本 : MonoBehaviour
{
    public GameObject optionPrefab;	//该预制体就是小图标
    public Transform OptionGroup;
    public Button 上翻页按钮;
    public Button 下翻页按钮;
    public Text 页数显示文本;
    public TextMeshProUGUI 名称文本;
    public TextMeshProUGUI 描述文本;
    public Button 退出按钮;
    public Button 确认按钮;
    public Button 背景板按钮;
    bool 是否可操作;

    public int 当前页数 = 1;
    public int 总页数 = 1;

    [Range(0, 20)]
    public int 总数量;
    [Range(1, 6)]
    public int 显示数量;
    public Transform[] 选项实例;
    /// <summary>
    /// Awake fills this list by index, so it must already hold at least 显示数量 entries.
    /// </summary>
    public List<Button> 选项按钮 = new List<Button>();


    public int 水平间隔;

    [System.Serializable]
    public class 选项信息
    {
        public Sprite 选项贴图;
        public string 选项名称;
        public string 选项说明;
        public GameObject 选项绑定对象;
    }
    public List<选项信息> 选项数据;
    public Sprite 默认选项贴图;
    public string 选择目标;


    private void Awake()
    {
        //初始化实例
        选项实例 = new Transform[显示数量];
        for (int 序号 = 0; 序号 < 显示数量; 序号++)
        {
            GameObject go = Instantiate(optionPrefab, Vector3.zero, Quaternion.identity, OptionGroup);
            // The slot index is stored in the name so that ClickMine can parse it back.
            go.gameObject.name = 序号.ToString();
            // Child 序号 is the new instance only if OptionGroup starts with no other children.
            选项实例[序号] = OptionGroup.GetChild(序号);
            // Centers the row: with 显示数量 3 and 水平间隔 200, the x positions are -200, 0 and 200.
            选项实例[序号].localPosition = new Vector3(-(显示数量 - 1) / 2f * 水平间隔 + 水平间隔 * 序号, 0, 0);
            选项按钮[序号] = 选项实例[序号].GetComponentInChildren<Button>();
            选项按钮[序号].onClick.AddListener(delegate
            {
                ClickMine(go);
            });
        }

        背景板按钮.onClick.AddListener(重置选择);
        InitPos();
    }
    void 重置选择()
    {
        Debug.Log("重置选项");
        // Restores the prompt texts but leaves 选择目标 as it was.
        名称文本.text = "请选择想挑战的强者！";
        描述文本.text = "在强者挑战中的敌人会得到大幅的强化\n发挥你的潜能去击败强大的对手吧！";
    }

    void ClickMine(GameObject b)
    {
        int i = int.Parse(b.name);
        // On page 2 with 显示数量 3, slot 1 reads entry 4.
        if (选项数据[(当前页数 - 1) * 显示数量 + i].选项名称 != null)
        {
            名称文本.text = 选项数据[(当前页数 - 1) * 显示数量 + i].选项名称;
        }
        if (选项数据[(当前页数 - 1) * 显示数量 + i].选项说明 != null)
        {
            描述文本.text = 选项数据[(当前页数 - 1) * 显示数量 + i].选项说明;
        }

        选择目标 = 选项数据[(当前页数 - 1) * 显示数量 + i].选项名称;
        Debug.Log("选择挑战目标：" + 选项数据[(当前页数 - 1) * 显示数量 + i].选项名称);
    }

    //初始化轮播位置
    void InitPos()
    {
        for (int i = 0; i < 显示数量; i++)
        {
            // 选项数据 must hold at least 当前页数 × 显示数量 entries, or this index goes out of range.
            if (选项数据[(当前页数 - 1) * 显示数量 + i].选项贴图 != null)
            {
                选项实例[i].GetComponentInChildren<Image>().sprite = 选项数据[(当前页数 - 1) * 显示数量 + i].选项贴图;
            }
            else
            {
                选项实例[i].GetComponentInChildren<Image>().sprite = 默认选项贴图;
            }
            if (选项数据[(当前页数 - 1) * 显示数量 + i].选项名称 != null)
            {
                选项实例[i].GetComponentInChildren<TMP_Text>().text = 选项数据[(当前页数 - 1) * 显示数量 + i].选项名称;
            }
        }

        // 总页数 keeps its serialized value, and nothing here derives it from 选项数据.
        页数显示文本.text = 当前页数.ToString() + "/" + 总页数.ToString() ;
        是否可操作 = true;
    }
    // Start is called before the first frame update
    void Start()
    {
        退出按钮.onClick.AddListener(返回主界面);
        上翻页按钮.onClick.AddListener(上翻页);
        下翻页按钮.onClick.AddListener(下翻页);
        确认按钮.onClick.AddListener(确认挑战);
    }

    //确认：选中的对手成为强者挑战目标，进入选人界面（玩法由主界面的强者挑战按钮设定）
    void 确认挑战()
    {
        // Does nothing until a slot has been clicked.
        if (选择目标 != null)
        {
            全局管理脚本.Instance.强者挑战目标 = 选择目标;
            SceneManager.LoadScene("选人界面");
        }
    }

    void 上翻页()
    {
        // The page changes only inside 1..总页数, and only after the previous redraw has set 是否可操作
        // again.
        if (当前页数 - 1 >= 1 && 是否可操作)
        {
            是否可操作 = false;
            当前页数--;
            InitPos();
        }
    }
    void 下翻页()
    {
        if (当前页数 + 1 <= 总页数 && 是否可操作)
        {
            是否可操作 = false;
            当前页数++;
            InitPos();
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    void 返回主界面()
    {
        SceneManager.LoadScene("主界面");
    }

    void OnDisable()
    {
        退出按钮.onClick.RemoveListener(返回主界面);
    }
}
