/*
 * Drives the battle HUD for two sides, own and enemy, through a scene singleton that other scripts
 * reach via Instance. Each frame, Update counts down the subtitle and both combo timers, lowers
 * each trailing white bar toward its health bar, and then calls 状态UI更新 to copy the bound
 * characters' health, energy, ultimate points and yellow bars into their images. UI绑定 picks the
 * Character each side shows. Apart from UI绑定, the methods that take both a character and a side
 * act only when that character is the one bound to that side, so calls about a swapped-out
 * character change nothing. Start records the panels' starting positions before 图标显示模式 lays out
 * the buttons for phone or computer, using custom layouts from 全局管理脚本 when enabled.
 */
using System.Collections.Generic; // 引入Generic
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class 显示UI脚本 : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance's Awake. Later copies destroy their own GameObject, and nothing in
    /// this class clears it again.
    /// </summary>
    public static 显示UI脚本 Instance { get; private set; }  // 单例实例

    /// <summary>
    /// Fill amount per second that the white bar loses while it is above the health bar. At 1, a
    /// drop from 0.8 to 0.5 drains in about 0.3 s.
    /// </summary>
    [SerializeField] private float 白条减少速度 = 1f;  // 可调参数：白条减少速度

    public Text 字幕显示文本;
    public Character 己方角色;
    public Image 己方角色头像;
    public Image 己方角色头像2;
    public Image 己方角色头像3;
    public Image 己方角色血条;
    /// <summary>
    /// Crosses for defeated squad members. 小队头像显示 uses indices 0 and 1 for the own side and 2 and 3
    /// for the enemy, so the list needs at least four entries. This class only ever turns them on.
    /// </summary>
    public List<Image> 战败红叉;
    public Image 己方角色白条;
    public Image 己方角色能量条;
    public Animator 己方奥义点;
    public Animator 己方保护值显示框;
    public GameObject 己方摸头;
    public GameObject 敌方摸头;
    public Character 敌方角色;
    public Image 敌方角色头像;
    public Image 敌方角色头像2;
    public Image 敌方角色头像3;
    public Image 敌方角色血条;
    public Image 敌方角色白条;
    public Image 敌方角色能量条;
    public Animator 敌方奥义点;
    public Animator 敌方保护值显示框;
    public GameObject 敌方状态面板;

    public GameObject 己方UI面板;
    public GameObject 敌方UI面板;
    public GameObject 己方普攻;
    public GameObject 虚拟摇杆;
    /// <summary>
    /// Captured once in Start. 图标显示模式 and 敌方控制台开关 rebuild panel positions from these values,
    /// mirroring a panel horizontally by negating x.
    /// </summary>
    float 初始己方UI水平位置;
    float 初始己方UI竖直位置;
    float 初始敌方UI水平位置;
    float 初始敌方UI竖直位置;

    public Image 己方一技能图标;
    public Image 己方一技能冷却图层;
    public Image 己方一技能黄条;
    public Image 己方二技能图标;
    public Image 己方二技能冷却图层;
    public Image 己方二技能黄条;
    public Image 己方奥义图标;
    public Image 己方奥义冷却图层;
    public Image 己方奥义黄条;
    public Image 己方普攻黄条;
    public Image 己方替身图标;
    public Image 己方替身冷却图层;
    public Image 己方秘卷图标;
    public Image 己方秘卷冷却图层;
    public Image 己方通灵图标;
    public Image 己方通灵冷却图层;
    public Image 己方子技能一图标;
    public Image 己方子技能一冷却图层;
    public Image 己方子技能二图标;
    public Image 己方子技能二冷却图层;
    public TextMeshProUGUI 己方一技能冷却文本;
    public TextMeshProUGUI 己方二技能冷却文本;
    public TextMeshProUGUI 己方奥义冷却文本;
    public TextMeshProUGUI 己方替身冷却文本;
    public TextMeshProUGUI 己方秘卷冷却文本;
    public TextMeshProUGUI 己方通灵冷却文本;
    public TextMeshProUGUI 己方子技能一冷却文本;
    public TextMeshProUGUI 己方子技能二冷却文本;

    public Image 敌方一技能图标;
    public Image 敌方一技能冷却图层;
    public Image 敌方一技能黄条;
    public Image 敌方二技能图标;
    public Image 敌方二技能冷却图层;
    public Image 敌方二技能黄条;
    public Image 敌方奥义图标;
    public Image 敌方奥义冷却图层;
    public Image 敌方奥义黄条;
    public Image 敌方普攻黄条;
    public Image 敌方替身图标;
    public Image 敌方替身冷却图层;
    public Image 敌方秘卷图标;
    public Image 敌方秘卷冷却图层;
    public Image 敌方通灵图标;
    public Image 敌方通灵冷却图层;
    public Image 敌方子技能一图标;
    public Image 敌方子技能一冷却图层;
    public Image 敌方子技能二图标;
    public Image 敌方子技能二冷却图层;
    public TextMeshProUGUI 敌方一技能冷却文本;
    public TextMeshProUGUI 敌方二技能冷却文本;
    public TextMeshProUGUI 敌方奥义冷却文本;
    public TextMeshProUGUI 敌方替身冷却文本;
    public TextMeshProUGUI 敌方秘卷冷却文本;
    public TextMeshProUGUI 敌方通灵冷却文本;
    public TextMeshProUGUI 敌方子技能一冷却文本;
    public TextMeshProUGUI 敌方子技能二冷却文本;

    /// <summary>
    /// Portraits filled by 无尽小队秘卷通灵更新 for the squad members in order slots 1 and 2.
    /// </summary>
    [Header ("无尽小队相关")]
    public Image 秘卷位头像;
    public Image 通灵位头像;
    /// <summary>
    /// Each counter goes up in 连击统计更新, which also restarts its timer at 2 s. Update zeroes the
    /// count and clears the text once the timer is no longer positive.
    /// </summary>
    [Header ("连击相关")]
    public int 己方连击数;
    public int 敌方连击数;
    public int 单次伤害统计;
    public int 总伤害统计;
    public float 己方连击计时;
    public float 敌方连击计时;
    public TextMeshProUGUI 己方连击文本;
    public TextMeshProUGUI 敌方连击文本;

    /// <summary>
    /// Seconds left before the subtitle is cleared. Only positive values are counted down.
    /// </summary>
    private float 字幕显示倒计时;

    /// <summary>
    /// Parent transform for the minion health bars created by 生成小怪血条.
    /// </summary>
    public Transform 血条层;
    public GameObject 小怪血条预制体;

    private void Awake()
    {
        // A second HUD in the scene removes itself, so Instance keeps pointing at the first one.
        if (Instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
        }
    }

    private void Update()
    {
        // The subtitle is cleared on the frame the countdown crosses zero, so a subtitle shown for
        // 1.5 s disappears on the first frame after 1.5 s have passed.
        if (字幕显示倒计时 > 0)
        {
            字幕显示倒计时 -= Time.deltaTime;

            if (字幕显示倒计时 <= 0)
            {
                字幕显示文本.text = "";
            }
        }

        if (己方角色 != null)
        {
            // The white bar shows recent damage. It lags behind the health bar and shrinks toward
            // it at 白条减少速度 per second.
            if (己方角色白条.fillAmount > 己方角色血条.fillAmount)
            {
                // This step may end slightly below the health bar. For example, white 0.51, health
                // 0.5 and a step of 0.016 give 0.494, and the next frame's else branch lifts it
                // back to 0.5.
                己方角色白条.fillAmount -= 白条减少速度 * Time.deltaTime;
            }
            else if (己方角色白条.fillAmount < 己方角色血条.fillAmount)
            {
                // Healing, or an overshoot from the step above, snaps the white bar up to the
                // health bar so it never stays below it.
                己方角色白条.fillAmount = 己方角色血条.fillAmount;
            }
        }
        if (敌方角色 != null)
        {
            if (敌方角色白条.fillAmount > 敌方角色血条.fillAmount)
            {
                敌方角色白条.fillAmount -= 白条减少速度 * Time.deltaTime;
            }
            else if (敌方角色白条.fillAmount < 敌方角色血条.fillAmount)
            {
                敌方角色白条.fillAmount = 敌方角色血条.fillAmount;
            }
        }
        // The timer is a grace period. A hit within 2 s of the previous one keeps the combo going,
        // otherwise the count restarts.
        if (己方连击计时 > 0)
        {
            己方连击计时 -= Time.deltaTime;
        }
        else
        {
            // Runs every frame while no combo is active, keeping the count at zero and the text
            // empty.
            己方连击数 = 0;
            己方连击文本.text = "";
        }
        if (敌方连击计时 > 0)
        {
            敌方连击计时 -= Time.deltaTime;
        }
        else
        {
            敌方连击数 = 0;
            敌方连击文本.text = "";
        }

        // Runs after the white bar step, so that step compares against the fill left by the
        // previous refresh or by calls made since then.
        状态UI更新();
    }

    private void Start()
    {
        // Positions must be read before 图标显示模式 below, because both of its branches place the
        // panels from these values.
        初始己方UI水平位置 = 己方UI面板.transform.localPosition.x;
        初始己方UI竖直位置 = 己方UI面板.transform.localPosition.y;
        初始敌方UI水平位置 = 敌方UI面板.transform.localPosition.x;
        初始敌方UI竖直位置 = 敌方UI面板.transform.localPosition.y;

        // Any value other than "手机" uses the computer layout.
        if (全局管理脚本.Instance.设备显示类型 == "手机")
        {
            图标显示模式("手机");
        }
        else
        {
            图标显示模式("电脑");
        }

        
    }

    public void UI绑定(Character 绑定角色, string 归属)
    {
        // Empty 归属 falls back to the character's own side. Values other than "己方" and "敌方" bind
        // nothing.
        归属 = 归属 == "" ? 绑定角色.角色归属 : 归属; //空归属即角色自己的归属（切人时）
        if (归属 == "己方")
        {
            己方角色 = 绑定角色;

            // Refreshes at once so the new character's bars appear without waiting for the next
            // Update.
            状态UI更新();
            保护值UI更新(绑定角色, "", 0);

            // Shows the portrait of whichever character was just bound.
            己方角色头像.sprite = 绑定角色.角色头像;
        }
        else if (归属 == "敌方")
        {
            敌方角色 = 绑定角色;

            状态UI更新();
            保护值UI更新(绑定角色, "", 0);

            敌方角色头像.sprite = 绑定角色.角色头像;
        }
    }
    public void 小队头像显示()
    {
        己方角色头像2.gameObject.SetActive(true);
        己方角色头像3.gameObject.SetActive(true);
        敌方角色头像2.gameObject.SetActive(true);
        敌方角色头像3.gameObject.SetActive(true);

        // 双方当前登场位 holds each side's current lineup slot, own at index 0 and enemy at index 1. The
        // two spare portraits show the other two members in lineup order.
        if (全局管理脚本.Instance.双方当前登场位[0] == 0)
        {
            // Slot 0 is active, so both remaining members, lineup 1 and 2, are still available and
            // get no cross.
            己方角色头像2.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[1]].图标贴图;
            己方角色头像3.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[2]].图标贴图;
        }
        else if (全局管理脚本.Instance.双方当前登场位[0] == 1)
        {
            己方角色头像2.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[0]].图标贴图;
            // Slot 1 is active, so lineup 0 has already fought and gets cross 0, while lineup 2
            // stays unmarked.
            战败红叉[0].gameObject.SetActive(true);
            己方角色头像3.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[2]].图标贴图;
        }
        else
        {
            // Any slot other than 0 or 1, such as 2, marks both earlier members, lineup 0 and 1,
            // with crosses 0 and 1.
            己方角色头像2.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[0]].图标贴图;
            战败红叉[0].gameObject.SetActive(true);
            己方角色头像3.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[1]].图标贴图;
            战败红叉[1].gameObject.SetActive(true);
        }

        // Same scheme for the enemy, using crosses 2 and 3.
        if (全局管理脚本.Instance.双方当前登场位[1] == 0)
        {
            敌方角色头像2.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[1]].图标贴图;
            敌方角色头像3.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[2]].图标贴图;
        }
        else if (全局管理脚本.Instance.双方当前登场位[1] == 1)
        {
            敌方角色头像2.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[0]].图标贴图;
            战败红叉[2].gameObject.SetActive(true);
            敌方角色头像3.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[2]].图标贴图;
        }
        else
        {
            敌方角色头像2.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[0]].图标贴图;
            战败红叉[2].gameObject.SetActive(true);
            敌方角色头像3.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.敌方阵容[1]].图标贴图;
            战败红叉[3].gameObject.SetActive(true);
        }
    }

    public void 敌方控制台开关()
    {
        // Mirrors the enemy panel to the negated starting x, the same place the phone layouts put
        // it, and then shows it.
        敌方UI面板.transform.localPosition = new Vector3(-初始敌方UI水平位置, 初始敌方UI竖直位置, 0);
        敌方UI面板.SetActive(true);
    }

    public void 图标显示模式(string 设备类型)
    {
        // When 是否按键修改 is set, the phone layout comes from the stored lists. The computer layout is
        // the same fixed arrangement in both branches.
        if (全局管理脚本.Instance.是否按键修改)
        {
            if (设备类型 == "手机")
            {
                // List index mapping: 0 first skill, 1 second skill, 2 ultimate, 3 substitute, 4
                // sub-skill one, 5 sub-skill two, 6 scroll, 7 summon, 8 basic attack, 9 joystick.
                // Both lists therefore need at least ten entries.
                List<Vector2> 按键位置 = 全局管理脚本.Instance.手机按键位置;
                List<float> 按键缩放 = 全局管理脚本.Instance.手机按键缩放;

                //设置按键的位置和缩放
                己方一技能图标.gameObject.transform.localPosition = 按键位置[0];
                己方二技能图标.gameObject.transform.localPosition = 按键位置[1];
                己方奥义图标.gameObject.transform.localPosition = 按键位置[2];
                己方替身图标.gameObject.transform.localPosition = 按键位置[3];
                己方子技能一图标.gameObject.transform.localPosition = 按键位置[4];
                己方子技能二图标.gameObject.transform.localPosition = 按键位置[5];
                己方秘卷图标.gameObject.transform.localPosition = 按键位置[6];
                己方通灵图标.gameObject.transform.localPosition = 按键位置[7];

                // Each stored scale is applied to x and y alike, with z kept at 1.
                己方一技能图标.gameObject.transform.localScale = new Vector3(按键缩放[0], 按键缩放[0], 1);
                己方二技能图标.gameObject.transform.localScale = new Vector3(按键缩放[1], 按键缩放[1], 1);
                己方奥义图标.gameObject.transform.localScale = new Vector3(按键缩放[2], 按键缩放[2], 1);
                己方替身图标.gameObject.transform.localScale = new Vector3(按键缩放[3], 按键缩放[3], 1);
                己方子技能一图标.gameObject.transform.localScale = new Vector3(按键缩放[4], 按键缩放[4], 1);
                己方子技能二图标.gameObject.transform.localScale = new Vector3(按键缩放[5], 按键缩放[5], 1);
                己方秘卷图标.gameObject.transform.localScale = new Vector3(按键缩放[6], 按键缩放[6], 1);
                己方通灵图标.gameObject.transform.localScale = new Vector3(按键缩放[7], 按键缩放[7], 1);

                己方普攻.transform.localPosition = 按键位置[8];
                己方普攻.transform.localScale = new Vector3(按键缩放[8], 按键缩放[8], 1);

                虚拟摇杆.transform.localPosition = 按键位置[9];
                虚拟摇杆.transform.localScale = new Vector3(按键缩放[9], 按键缩放[9], 1);
                // The joystick's RectTransform size follows its scale from a 250-unit base. For
                // example, a scale of 1.2 gives 300 by 300.
                虚拟摇杆.GetComponentInChildren<RectTransform>().sizeDelta = new Vector2(250* 按键缩放[9], 250 * 按键缩放[9]);

                // Phone mode anchors the own panel to the bottom-right corner of its parent.
                己方UI面板.GetComponent<RectTransform>().anchorMin = new Vector2(1, 0);
                己方UI面板.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0);

                // Set after the anchors, so the panel ends at its recorded starting position
                // whatever the anchor change did to it.
                己方UI面板.transform.localPosition = new Vector3(初始己方UI水平位置, 初始己方UI竖直位置, 0);
                己方UI面板.transform.localScale = new Vector3(1, 1, 1);

                己方普攻.SetActive(true);
                虚拟摇杆.SetActive(true);

                // On phone the enemy panel sits at the mirrored starting x.
                敌方UI面板.transform.localPosition = new Vector3(-初始敌方UI水平位置, 初始敌方UI竖直位置, 0);
            }
            else if (设备类型 == "电脑")
            {
                // The computer layout shrinks the whole own panel to 45% and hides the touch-only
                // basic attack and joystick below.
                己方UI面板.transform.localScale = new Vector3(0.45f, 0.45f, 1);

                // Computer buttons form one row 100 units apart, from summon at -250 to the
                // ultimate at 250. The two sub-skills sit 100 units below the first and second
                // skills.
                己方通灵图标.gameObject.transform.localPosition = new Vector3(-250, 0, 0);
                己方秘卷图标.gameObject.transform.localPosition = new Vector3(-150, 0, 0);
                己方替身图标.gameObject.transform.localPosition = new Vector3(-50, 0, 0);
                己方一技能图标.gameObject.transform.localPosition = new Vector3(50, 0, 0);
                己方二技能图标.gameObject.transform.localPosition = new Vector3(150, 0, 0);
                己方子技能一图标.gameObject.transform.localPosition = new Vector3(50, -100, 0);
                己方子技能二图标.gameObject.transform.localPosition = new Vector3(150, -100, 0);
                己方奥义图标.gameObject.transform.localPosition = new Vector3(250, 0, 0);

                己方一技能图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方二技能图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方奥义图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方替身图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方子技能一图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方子技能二图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方秘卷图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方通灵图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);

                // Computer mode anchors the own panel to the top-left corner of its parent.
                己方UI面板.GetComponent<RectTransform>().anchorMin = new Vector2(0, 1);
                己方UI面板.GetComponent<RectTransform>().anchorMax = new Vector2(0, 1);

                // The own panel takes the enemy panel's mirrored starting position, while the
                // enemy panel below returns to its unmirrored starting x.
                己方UI面板.transform.localPosition = new Vector3(-初始敌方UI水平位置, 初始敌方UI竖直位置, 0);

                己方普攻.SetActive(false);
                虚拟摇杆.SetActive(false);

                敌方UI面板.transform.localPosition = new Vector3(初始敌方UI水平位置, 初始敌方UI竖直位置, 0);
            }
        }
        else
        {
            // Default phone layout with fixed positions. The listed coordinates are the ones
            // applied below.
            if (设备类型 == "手机")
            {
                //	x	y	z
                //技能	-149	-7	0
                //二技 -139 100   0 
                //子技能1	-224	110	0
                //子技能2	-140	186	0
                //奥义	-34	123	0
                //秘卷	-34	215	0
                //通灵	-34	297	0
                //替身	-253	-7	0

                己方通灵图标.gameObject.transform.localPosition = new Vector3(-34, 297, 0);
                己方秘卷图标.gameObject.transform.localPosition = new Vector3(-34, 215, 0);
                己方替身图标.gameObject.transform.localPosition = new Vector3(-253, -7, 0);
                己方一技能图标.gameObject.transform.localPosition = new Vector3(-149, -7, 0);
                己方二技能图标.gameObject.transform.localPosition = new Vector3(-139, 100, 0);
                己方子技能一图标.gameObject.transform.localPosition = new Vector3(-224, 110, 0);
                己方子技能二图标.gameObject.transform.localPosition = new Vector3(-140, 186, 0);
                己方奥义图标.gameObject.transform.localPosition = new Vector3(-34, 123, 0);

                // Main buttons are scaled to 0.9 and the sub-skill, scroll and summon buttons to
                // 0.8.
                己方一技能图标.gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 1);
                己方二技能图标.gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 1);
                己方奥义图标.gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 1);
                己方替身图标.gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 1);
                己方子技能一图标.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 1);
                己方子技能二图标.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 1);
                己方秘卷图标.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 1);
                己方通灵图标.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 1);

                己方普攻.SetActive(true);
                虚拟摇杆.SetActive(true);

                己方UI面板.GetComponent<RectTransform>().anchorMin = new Vector2(1, 0);
                己方UI面板.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0);

                己方UI面板.transform.localPosition = new Vector3(初始己方UI水平位置, 初始己方UI竖直位置, 0);
                己方UI面板.transform.localScale = new Vector3(1, 1, 1);

                敌方UI面板.transform.localPosition = new Vector3(-初始敌方UI水平位置, 初始敌方UI竖直位置, 0);
            }
            else if (设备类型 == "电脑")
            {
                // Same computer layout as in the custom-layout branch above.
                己方UI面板.transform.localScale = new Vector3(0.45f, 0.45f, 1);

                己方通灵图标.gameObject.transform.localPosition = new Vector3(-250, 0, 0);
                己方秘卷图标.gameObject.transform.localPosition = new Vector3(-150, 0, 0);
                己方替身图标.gameObject.transform.localPosition = new Vector3(-50, 0, 0);
                己方一技能图标.gameObject.transform.localPosition = new Vector3(50, 0, 0);
                己方二技能图标.gameObject.transform.localPosition = new Vector3(150, 0, 0);
                己方子技能一图标.gameObject.transform.localPosition = new Vector3(50, -100, 0);
                己方子技能二图标.gameObject.transform.localPosition = new Vector3(150, -100, 0);
                己方奥义图标.gameObject.transform.localPosition = new Vector3(250, 0, 0);

                己方一技能图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方二技能图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方奥义图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方替身图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方子技能一图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方子技能二图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方秘卷图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);
                己方通灵图标.gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1);

                己方UI面板.GetComponent<RectTransform>().anchorMin = new Vector2(0, 1);
                己方UI面板.GetComponent<RectTransform>().anchorMax = new Vector2(0, 1);

                己方UI面板.transform.localPosition = new Vector3(-初始敌方UI水平位置, 初始敌方UI竖直位置, 0);

                己方普攻.SetActive(false);
                虚拟摇杆.SetActive(false);

                敌方UI面板.transform.localPosition = new Vector3(初始敌方UI水平位置, 初始敌方UI竖直位置, 0);
            }
        }

        

    }

    public void 状态UI更新()
    {
        if (己方角色 != null)
        {
            // The float casts make the division fractional, and the clamp keeps the result between
            // 0 and 1. For example, 350 of 1000 health gives 0.35, and negative health shows an
            // empty bar.
            己方角色血条.fillAmount = Mathf.Clamp((float)己方角色.当前血量 / (float)己方角色.总血量, 0, 1);
            // Energy fraction clamped to the 0–1 fill range, the same way as health.
            己方角色能量条.fillAmount = Mathf.Clamp(己方角色.当前能量 / 己方角色.总能量 * 1f, 0, 1);
            // The Animator state name is built from the clamped current points and the total. For
            // example, 5 points with a total of 3 gives "奥义点3_3", so every state this can produce
            // must exist in the controller.
            己方奥义点.Play("奥义点" + Mathf.Clamp(己方角色.当前奥义点数, 0, 己方角色.总奥义点数).ToString() + "_" + 己方角色.总奥义点数.ToString());

            // Yellow bar values are copied as they are, with no clamp in this method.
            己方一技能黄条.fillAmount = 己方角色.一技能黄条值;
            己方二技能黄条.fillAmount = 己方角色.二技能黄条值;
            己方奥义黄条.fillAmount = 己方角色.奥义黄条值;
            己方普攻黄条.fillAmount = 己方角色.普攻黄条值;
        }

        if (敌方角色 != null)
        {
            敌方角色血条.fillAmount = Mathf.Clamp((float)敌方角色.当前血量 / (float)敌方角色.总血量, 0, 1);
            敌方角色能量条.fillAmount = Mathf.Clamp(敌方角色.当前能量 / 敌方角色.总能量 * 1f, 0, 1);
            敌方奥义点.Play("奥义点" + Mathf.Clamp(敌方角色.当前奥义点数, 0, 敌方角色.总奥义点数).ToString() + "_" + 敌方角色.总奥义点数.ToString());

            敌方一技能黄条.fillAmount = 敌方角色.一技能黄条值;
            敌方二技能黄条.fillAmount = 敌方角色.二技能黄条值;
            敌方奥义黄条.fillAmount = 敌方角色.奥义黄条值;
            敌方普攻黄条.fillAmount = 敌方角色.普攻黄条值;
        }
    }

    public void 子技能启用(Character 绑定角色, string 控制方, Sprite 子技能一图标, Sprite 子技能二图标)
    {
        // Acts only if the character is the one currently bound to that side.
        if (控制方 == "己方" && 绑定角色 == 己方角色)
        {
            // A null sprite keeps the current icon, but the button is still shown below.
            if (子技能一图标 != null)
            {
                己方子技能一图标.sprite = 子技能一图标;
            }
            if (子技能二图标 != null)
            {
                己方子技能二图标.sprite = 子技能二图标;
            }
            
            // Both sub-skill buttons appear together. 子技能一启用 and 子技能二启用 enable them one at a time.
            己方子技能一图标.gameObject.SetActive(true);
            己方子技能二图标.gameObject.SetActive(true);
        }
        else if (控制方 == "敌方" && 绑定角色 == 敌方角色)
        {
            if (子技能一图标 != null)
            {
                敌方子技能一图标.sprite = 子技能一图标;
            }
            if (子技能二图标 != null)
            {
                敌方子技能二图标.sprite = 子技能二图标;
            }

            敌方子技能一图标.gameObject.SetActive(true);
            敌方子技能二图标.gameObject.SetActive(true);
        }
    }

    public void 子技能一启用(Character 绑定角色, string 控制方, Sprite 子技能一图标)
    {
        // Single-button version of 子技能启用 for sub-skill one, with the same side and binding check.
        if (控制方 == "己方" && 绑定角色 == 己方角色)
        {
            if (子技能一图标 != null)
            {
                己方子技能一图标.sprite = 子技能一图标;
            }

            己方子技能一图标.gameObject.SetActive(true);
        }
        else if (控制方 == "敌方" && 绑定角色 == 敌方角色)
        {
            if (子技能一图标 != null)
            {
                敌方子技能一图标.sprite = 子技能一图标;
            }

            敌方子技能一图标.gameObject.SetActive(true);
        }
    }
    public void 子技能二启用(Character 绑定角色, string 控制方, Sprite 子技能二图标)
    {
        // Single-button version for sub-skill two.
        if (控制方 == "己方" && 绑定角色 == 己方角色)
        {
            if (子技能二图标 != null)
            {
                己方子技能二图标.sprite = 子技能二图标;
            }

            己方子技能二图标.gameObject.SetActive(true);
        }
        else if (控制方 == "敌方" && 绑定角色 == 敌方角色)
        {
            if (子技能二图标 != null)
            {
                敌方子技能二图标.sprite = 子技能二图标;
            }

            敌方子技能二图标.gameObject.SetActive(true);
        }
    }
    public void 子技能关闭(Character 绑定角色, string 控制方, int 序号)
    {
        // Empty 控制方 falls back to the character's own side.
        控制方 = 控制方 == "" ? 绑定角色.角色归属 : 控制方; //空控制方即角色自己的归属（切人时）
        if (控制方 == "己方" && 绑定角色 == 己方角色)
        {
            // 序号 1 or 2 closes that sub-skill. Any other value, such as 0, closes both.
            if (序号 == 1)
            {
                己方子技能一图标.gameObject.SetActive(false);
                // Clears the pressed flag on the button's 手机按键脚本, so a hidden button does not stay
                // held down.
                己方子技能一图标.gameObject.GetComponentInChildren<手机按键脚本>().是否按下 = false;
            }
            else if (序号 == 2)
            {
                己方子技能二图标.gameObject.SetActive(false);
                己方子技能二图标.gameObject.GetComponentInChildren<手机按键脚本>().是否按下 = false;
            }
            else
            {
                己方子技能一图标.gameObject.SetActive(false);
                己方子技能一图标.gameObject.GetComponentInChildren<手机按键脚本>().是否按下 = false;
                己方子技能二图标.gameObject.SetActive(false);
                己方子技能二图标.gameObject.GetComponentInChildren<手机按键脚本>().是否按下 = false;
            }
        }
        else if (控制方 == "敌方" && 绑定角色 == 敌方角色)
        {
            if (序号 == 1)
            {
                敌方子技能一图标.gameObject.SetActive(false);
                敌方子技能一图标.gameObject.GetComponentInChildren<手机按键脚本>().是否按下 = false;
            }
            else if (序号 == 2)
            {
                敌方子技能二图标.gameObject.SetActive(false);
                敌方子技能二图标.gameObject.GetComponentInChildren<手机按键脚本>().是否按下 = false;
            }
            else
            {
                敌方子技能一图标.gameObject.SetActive(false);
                敌方子技能一图标.gameObject.GetComponentInChildren<手机按键脚本>().是否按下 = false;
                敌方子技能二图标.gameObject.SetActive(false);
                敌方子技能二图标.gameObject.GetComponentInChildren<手机按键脚本>().是否按下 = false;
            }
        }
    }

    public void 技能图标更新(Character 绑定角色, string 控制方, Sprite 一技能图标, Sprite 二技能图标, Sprite 奥义图标)
    {
        // Only non-null sprites replace icons, so a caller can update one skill and pass null for
        // the rest.
        if (控制方 == "己方" && 绑定角色 == 己方角色)
        {
            if (一技能图标 != null)
            {
                己方一技能图标.sprite = 一技能图标;
            }
            if (二技能图标 != null)
            {
                己方二技能图标.sprite = 二技能图标;
            }
            if (奥义图标 != null)
            {
                己方奥义图标.sprite = 奥义图标;
            }
        }
        else if (控制方 == "敌方" && 绑定角色 == 敌方角色)
        {
            if (一技能图标 != null)
            {
                敌方一技能图标.sprite = 一技能图标;
            }
            if (二技能图标 != null)
            {
                敌方二技能图标.sprite = 二技能图标;
            }
            if (奥义图标 != null)
            {
                敌方奥义图标.sprite = 奥义图标;
            }
        }
    }
    public void 秘卷通灵图标更新(Character 绑定角色, string 归属, Sprite 秘卷图标, Sprite 通灵图标)
    {
        // Same binding check and null rule for the scroll and summon icons.
        if (归属 == "己方" && 绑定角色 == 己方角色)
        {
            if (秘卷图标 != null)
            {
                己方秘卷图标.sprite = 秘卷图标;
            }
            if (通灵图标 != null)
            {
                己方通灵图标.sprite = 通灵图标;
            }
        }
        else if (归属 == "敌方" && 绑定角色 == 敌方角色)
        {
            if (秘卷图标 != null)
            {
                敌方秘卷图标.sprite = 秘卷图标;
            }
            if (通灵图标 != null)
            {
                敌方通灵图标.sprite = 通灵图标;
            }
        }
    }
    public void 无尽小队秘卷通灵更新()
    {
        // Turns the images on in case they started disabled.
        if (!秘卷位头像.enabled)
        {
            秘卷位头像.enabled = true;
        }
        if (!通灵位头像.enabled)
        {
            通灵位头像.enabled = true;
        }

        // Two-step lookup: the endless-squad order gives a lineup slot, the lineup gives a ninja
        // index, and that index selects the icon in 角色信息.
        秘卷位头像.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[战斗通用事件.Instance.无尽小队登场顺序[1]]].图标贴图;
        通灵位头像.sprite = 预制体池.Instance.忍者池.角色信息[全局管理脚本.Instance.己方阵容[战斗通用事件.Instance.无尽小队登场顺序[2]]].图标贴图;

    }
    public void 能量条图标更新(Character 绑定角色, string 控制方, Sprite 能量条图标)
    {
        // Swaps the energy bar artwork. A null sprite leaves it unchanged.
        if (控制方 == "己方" && 绑定角色 == 己方角色)
        {
            if (能量条图标 != null)
            {
                己方角色能量条.sprite = 能量条图标;
            }
        }
        else if (控制方 == "敌方" && 绑定角色 == 敌方角色)
        {
            if (能量条图标 != null)
            {
                敌方角色能量条.sprite = 能量条图标;
            }
        }
    }
    public void 替身图标更新(Character 绑定角色, string 控制方, Sprite 替身图标)
    {
        // Swaps the substitute icon. A null sprite leaves it unchanged.
        if (控制方 == "己方" && 绑定角色 == 己方角色)
        {
            if (替身图标 != null)
            {
                己方替身图标.sprite = 替身图标;
            }
        }
        else if (控制方 == "敌方" && 绑定角色 == 敌方角色)
        {
            if (替身图标 != null)
            {
                敌方替身图标.sprite = 替身图标;
            }
        }
    }

    public void 冷却UI更新(string 归属)
    {
        // Reads 己方角色 without a null check, so it must only run after UI绑定 has bound an own
        // character.
        if (归属 == "己方")
        {
            //一技能冷却显示
            if (己方角色.一技能冷却计时 > 0)
            {
                // While a second or third segment can still be chained, the overlay and number are
                // hidden even though the cooldown is running, so the button shows as usable.
                if (己方角色.一技能2段可接计时 > 0 || 己方角色.一技能3段可接计时 > 0)
                {
                    己方一技能冷却图层.enabled = false;
                    己方一技能冷却文本.text = "";
                }
                else
                {
                    己方一技能冷却图层.enabled = true;
                    // Rounds the remaining time up. For example, 2.3 s shows "3", and 0.1 s shows
                    // "1" rather than "0".
                    己方一技能冷却文本.text = Mathf.Ceil(己方角色.一技能冷却计时).ToString();
                }

            }
            else if (己方角色.一技能禁用)
            {
                // Disabled with no cooldown: the overlay covers the button without a number.
                己方一技能冷却图层.enabled = true;
                己方一技能冷却文本.text = "";
            }
            else
            {
                己方一技能冷却图层.enabled = false;
                己方一技能冷却文本.text = "";
            }

            //二技能冷却显示
            if (己方角色.二技能冷却计时 > 0)
            {
                if (己方角色.二技能2段可接计时 > 0 || 己方角色.二技能3段可接计时 > 0)
                {
                    己方二技能冷却图层.enabled = false;
                    己方二技能冷却文本.text = "";
                }
                else
                {
                    己方二技能冷却图层.enabled = true;
                    己方二技能冷却文本.text = Mathf.Ceil(己方角色.二技能冷却计时).ToString();
                }
            }
            else if (己方角色.二技能禁用)
            {
                己方二技能冷却图层.enabled = true;
                己方二技能冷却文本.text = "";
            }
            else
            {
                己方二技能冷却图层.enabled = false;
                己方二技能冷却文本.text = "";
            }

            //奥义冷却显示
            if (己方角色.奥义冷却计时 > 0 || 己方角色.当前奥义点数 < 己方角色.奥义解锁点数)
            {
                // The overlay shows while the ultimate is cooling or while points are below the
                // unlock count. A number is written only during cooldown.
                己方奥义冷却图层.enabled = true;
                if (己方角色.奥义冷却计时 > 0)
                {
                    己方奥义冷却文本.text = Mathf.Ceil(己方角色.奥义冷却计时).ToString();
                }
            }
            else if (己方奥义冷却图层.enabled)
            {
                // Clears only while the overlay is still on, so the text is reset once when the
                // ultimate becomes ready.
                己方奥义冷却图层.enabled = false;
                己方奥义冷却文本.text = "";
            }

            //替身冷却显示
            if (己方角色.替身冷却计时 > 0)
            {
                // The number follows the cooldown alone, independent of the overlay logic below.
                己方替身冷却文本.text = Mathf.Ceil(己方角色.替身冷却计时).ToString();
            }
            else
            {
                己方替身冷却文本.text = "";
            }
            // The overlay appears during cooldown or at zero points, unless 主动替身可用 is set, which
            // keeps the button uncovered in either case.
            if (己方角色.替身冷却计时 > 0 || 己方角色.当前奥义点数 == 0)
            {
                if (己方角色.主动替身可用)
                {
                    己方替身冷却图层.enabled = false;
                }
                else
                {
                    己方替身冷却图层.enabled = true;
                }
            }
            else
            {
                己方替身冷却图层.enabled = false;
            }

            //秘卷冷却显示
            if (己方角色.秘卷冷却计时 > 0)
            {
                // Scroll and summon below follow the same rule: shown with a rounded-up number
                // while cooling, cleared once on the transition to ready.
                己方秘卷冷却图层.enabled = true;
                己方秘卷冷却文本.text = Mathf.Ceil(己方角色.秘卷冷却计时).ToString();
            }
            else if (己方秘卷冷却图层.enabled)
            {
                己方秘卷冷却图层.enabled = false;
                己方秘卷冷却文本.text = "";
            }

            //通灵冷却显示
            if (己方角色.通灵冷却计时 > 0)
            {
                己方通灵冷却图层.enabled = true;
                己方通灵冷却文本.text = Mathf.Ceil(己方角色.通灵冷却计时).ToString();
            }
            else if (己方通灵冷却图层.enabled)
            {
                己方通灵冷却图层.enabled = false;
                己方通灵冷却文本.text = "";
            }
        }
        else if (归属 == "敌方")
        {
            // Enemy cooldowns are drawn only while the enemy panel is active. Otherwise the call
            // does nothing.
            if (敌方UI面板.activeSelf)
            {
                //一技能冷却显示
                if (敌方角色.一技能冷却计时 > 0)
                {
                    // Same follow-up window rule as the own first skill.
                    if (敌方角色.一技能2段可接计时 > 0 || 敌方角色.一技能3段可接计时 > 0)
                    {
                        敌方一技能冷却图层.enabled = false;
                        敌方一技能冷却文本.text = "";
                    }
                    else
                    {
                        敌方一技能冷却图层.enabled = true;
                        敌方一技能冷却文本.text = Mathf.Ceil(敌方角色.一技能冷却计时).ToString();
                    }

                }
                else if (敌方角色.一技能禁用)
                {
                    敌方一技能冷却图层.enabled = true;
                    敌方一技能冷却文本.text = "";
                }
                else
                {
                    敌方一技能冷却图层.enabled = false;
                    敌方一技能冷却文本.text = "";
                }

                //二技能冷却显示
                if (敌方角色.二技能冷却计时 > 0)
                {
                    if (敌方角色.二技能2段可接计时 > 0 || 敌方角色.二技能3段可接计时 > 0)
                    {
                        敌方二技能冷却图层.enabled = false;
                        敌方二技能冷却文本.text = "";
                    }
                    else
                    {
                        敌方二技能冷却图层.enabled = true;
                        敌方二技能冷却文本.text = Mathf.Ceil(敌方角色.二技能冷却计时).ToString();
                    }
                }
                else if (敌方角色.二技能禁用)
                {
                    敌方二技能冷却图层.enabled = true;
                    敌方二技能冷却文本.text = "";
                }
                else
                {
                    敌方二技能冷却图层.enabled = false;
                    敌方二技能冷却文本.text = "";
                }

                //奥义冷却显示
                if (敌方角色.奥义冷却计时 > 0 || 敌方角色.当前奥义点数 < 敌方角色.奥义解锁点数)
                {
                    敌方奥义冷却图层.enabled = true;
                    if (敌方角色.奥义冷却计时 > 0)
                    {
                        敌方奥义冷却文本.text = Mathf.Ceil(敌方角色.奥义冷却计时).ToString();
                    }
                }
                else if (敌方奥义冷却图层.enabled)
                {
                    敌方奥义冷却图层.enabled = false;
                    敌方奥义冷却文本.text = "";
                }

                //替身冷却显示
                if (敌方角色.替身冷却计时 > 0)
                {
                    敌方替身冷却文本.text = Mathf.Ceil(敌方角色.替身冷却计时).ToString();
                }
                else
                {
                    敌方替身冷却文本.text = "";
                }
                if (敌方角色.替身冷却计时 > 0 || 敌方角色.当前奥义点数 == 0)
                {
                    if (敌方角色.主动替身可用)
                    {
                        敌方替身冷却图层.enabled = false;
                    }
                    else
                    {
                        敌方替身冷却图层.enabled = true;
                    }
                }
                else
                {
                    敌方替身冷却图层.enabled = false;
                }

                //秘卷冷却显示
                if (敌方角色.秘卷冷却计时 > 0)
                {
                    敌方秘卷冷却图层.enabled = true;
                    敌方秘卷冷却文本.text = Mathf.Ceil(敌方角色.秘卷冷却计时).ToString();
                }
                else if (敌方秘卷冷却图层.enabled)
                {
                    敌方秘卷冷却图层.enabled = false;
                    敌方秘卷冷却文本.text = "";
                }

                //通灵冷却显示
                if (敌方角色.通灵冷却计时 > 0)
                {
                    敌方通灵冷却图层.enabled = true;
                    敌方通灵冷却文本.text = Mathf.Ceil(敌方角色.通灵冷却计时).ToString();
                }
                else if (敌方通灵冷却图层.enabled)
                {
                    敌方通灵冷却图层.enabled = false;
                    敌方通灵冷却文本.text = "";
                }
            }
        }
    }

    public void 保护值UI更新(Character 绑定角色, string 归属, int 保护等级)
    {
        if (归属 == "己方" && 绑定角色 == 己方角色)
        {
            // Protection level thresholds: 5 or more plays "红保护", 2 to 4 plays "黄保护", and anything
            // lower plays "无保护". For example, 3 plays "黄保护".
            if (保护等级 >= 5)
            {
                己方保护值显示框.Play("红保护");
            }
            else if (保护等级 >= 2)
            {
                己方保护值显示框.Play("黄保护");
            }
            else
            {
                己方保护值显示框.Play("无保护");
            }
        }
        else if (归属 == "敌方" && 敌方保护值显示框.isActiveAndEnabled && 绑定角色 == 敌方角色)
        {
            // The enemy branch also requires the enemy frame's Animator to be active and enabled,
            // so nothing is played while it is hidden.
            if (保护等级 >= 5)
            {
                敌方保护值显示框.Play("红保护");
            }
            else if (保护等级 >= 2)
            {
                敌方保护值显示框.Play("黄保护");
            }
            else
            {
                敌方保护值显示框.Play("无保护");
            }
        }
    }

    public void 连击统计更新(string 归属)
    {
        if (归属 == "己方")
        {
            // Each hit restarts the 2-second window that Update counts down.
            己方连击计时 = 2f;
            己方连击数++;
            // Restarts the pop animation on every hit, so consecutive hits replay it from the
            // start.
            己方连击文本.text = 己方连击数.ToString() + "hit";
            己方连击文本.GetComponent<Animator>().Play("连击文本动画");
            // Colour tiers: white below 10, green from 10, yellow from 30, red from 50. For
            // example, the 35th hit is yellow.
            if (己方连击数 >= 50)
            {
                己方连击文本.color = Color.red;
            }
            else if (己方连击数 >= 30)
            {
                己方连击文本.color = Color.yellow;
            }
            else if (己方连击数 >= 10)
            {
                己方连击文本.color = Color.green;
            }
            else
            {
                己方连击文本.color = Color.white;
            }
        }
        else
        {
            // Any side other than "己方", including an empty string, is counted for the enemy.
            敌方连击计时 = 2f;
            敌方连击数++;
            敌方连击文本.text = 敌方连击数.ToString() + "hit";
            敌方连击文本.GetComponent<Animator>().Play("连击文本动画");
            if (敌方连击数 >= 50)
            {
                敌方连击文本.color = Color.red;
            }
            else if (敌方连击数 >= 30)
            {
                敌方连击文本.color = Color.yellow;
            }
            else if (敌方连击数 >= 10)
            {
                敌方连击文本.color = Color.green;
            }
            else
            {
                敌方连击文本.color = Color.white;
            }
        }
    }

    public void 字幕显示(string 内容, float time)
    {
        字幕显示文本.text = 内容;
        // A time of zero or less is never counted down, so that text stays until the next 字幕显示
        // call.
        字幕显示倒计时 = time;
    }

    public void 己方表情()
    {
        // Plays the "摸头" state on the own side's emote object. Calling it again restarts the
        // animation.
        己方摸头.GetComponent<Animator>().Play("摸头");
    }

    public void 敌方表情()
    {
        敌方摸头.GetComponent<Animator>().Play("摸头"); 
    }

    public void 生成小怪血条(Character 绑定小怪)
    {
        // Instantiated with no parent, then moved under 血条层 so it renders in the health bar layer.
        GameObject 小怪血条 = Instantiate(小怪血条预制体);

        小怪血条.transform.SetParent(血条层);

        // Hands the minion to the first 小怪血条脚本 found on the new bar or its children, which is then
        // responsible for tracking it.
        小怪血条.GetComponentInChildren<小怪血条脚本>().初始化(绑定小怪);
    }
}
