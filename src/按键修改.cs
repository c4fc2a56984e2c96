/*
 * Runs two settings panels: one scales on-screen touch buttons, the other rebinds keyboard keys
 * for two players of nine keys each. 读取 loads a 存档类键位 through SaveSystem into the working lists
 * 位置, 缩放 and key, fills in defaults when they are too short, and applies them to 位置对应. 保存 reads
 * the transforms back and writes all three lists. Update feeds the slider into the selected
 * button, and OnGUI writes the next key press into the selected slot.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class 按键修改 : MonoBehaviour
{
    public GameObject 按键; // 触摸对应按钮载入区域
    public GameObject 按键1; // 电脑按钮载入区域
    public GameObject 返回按钮;
   
    //触摸调整模块
    public Text 放缩显示1; //用于显示要放缩的按钮名称
    public Text 放缩显示2; //用于显示正在放缩的数
    public Slider 放缩调整;  //用于传递数值
    public List<RectTransform> 位置对应;  //触摸按键组
    public List<KeyCode> 默认;  //按键键位的默认值，电脑按键组
    private List<Vector2> 位置;  //最基本的数值（中间态）
    private List<float> 缩放;//最基本的数值（中间态）
    private List<KeyCode> key;//最基本的数值（中间态）
    /// <summary>
    /// Index into 位置对应 and 缩放 of the button being scaled; -1 means none, and Update then zeroes the
    /// slider and shows the placeholder labels.
    /// </summary>
    private int 放缩选中=-1; //被选中需要放缩的按钮值
    
    void Start()
    {
        放缩选中 = -1;
        选择修改 = -1;
        按键选择方 = 0;
    }
    
    // 是否进行数据传输(单步法)
    void Update()
    {
        if (按键.activeSelf)
        {
            if (放缩选中>=0)
            {
                放缩显示1.text = 位置对应[放缩选中].name;// 读取名字，展示出来
                放缩显示2.text =((int)(缩放[放缩选中] * 100)).ToString()+"%"; // 读取数值，展示出来
                // The slider is offset by 0.5, so slider 0 gives scale 0.5 and slider 0.4 gives
                // 0.9; 选择放缩 applies the reverse offset when a button is picked.
                缩放[放缩选中] = 0.5f + 放缩调整.value; // 接收数值，放入中间态里
                位置对应[放缩选中].localScale = new Vector2(缩放[放缩选中], 缩放[放缩选中]); // 中间态里的数据打出去显示给所有对应位置
            }
            else
            {
                放缩调整.value = 0;
                放缩显示1.text = "放缩";
                放缩显示2.text ="放缩大小";
            }
        }
        
    }
    
    // 对应触摸界面载入
    public void 开()
    {
        返回按钮.SetActive(false);
        放缩调整.value = 0;
        按键.SetActive(true);
        选择放缩(-1);
    }
    
    public void 关()
    {
        返回按钮.SetActive(true);
        按键.SetActive(false);
    }
    
    // 电脑界面的载入
    public void 开1()
    {
        返回按钮.SetActive(false);
        选择修改 = -1;
        按键选择方 = 0;
 
        读取();
        高亮重置();
        按键1.SetActive(true);
    }
    
    public void 关1()
    {
        返回按钮.SetActive(true);
        选择修改 = -1;
        按键选择方 = 0;
        按键1.SetActive(false);
    }
    
    // 单步法的保存按钮
    public void 保存()
    {
        // Rebuilds default lists only when 位置 or 缩放 has fewer than 10 entries; otherwise the loop
        // below overwrites them from the transforms.
        判断空(false);
        for (int i = 0; i < 位置对应.Count; i++)
        {
            // Stored as local position plus parent local position, and 读取 subtracts the parent
            // part again, e.g. local (5, 0) under a parent at (100, 0) saves (105, 0).
            位置[i] = 位置对应[i].localPosition + 位置对应[i].parent.localPosition;
            缩放[i] = 位置对应[i].localScale.x;
        }
        SaveSystem.创建具体存档(new 存档类键位
        {
            手机键位 =位置,
            手机按键缩放=缩放,
            电脑按键=key
        });
    }
   
    // 单步法的读取按钮
    public void 读取()
    {
        存档类键位 存档置物架=SaveSystem.读取键位存档() ?? new 存档类键位();
        if (存档置物架 != null)
        {
            位置 = 存档置物架.手机键位;
            缩放 = 存档置物架.手机按键缩放;
            key = 存档置物架.电脑按键;
            //将保存的数据复原到对应位置
            if(位置.Count<10 || 缩放.Count < 10)
            {
                // Fewer than 10 touch entries or fewer than 18 keys are replaced by defaults that
                // 保存 writes back at once, so the next load passes these checks.
                重置();
                保存();
            }
            if (key.Count < 18)
            {
                重置2();
                保存();
            }

            for (int i = 0; i < 位置对应.Count; i++)
            {
                位置对应[i].localPosition = 位置[i] - (Vector2)位置对应[i].parent.localPosition;
                位置对应[i].localScale = new Vector2(缩放[i], 缩放[i]);
            }
        }
    }
    
    // 单步法的重置按钮
    public void 重置()
    {
        放缩选中 = -1;
        放缩调整.value = 0;
        判断空(true);
        for (int i = 0; i < 位置对应.Count; i++)
        {
            // Defaults from 判断空(true) are all zero, so each button moves to its parent's origin at
            // its default scale.
            位置对应[i].localPosition = 位置[i];
            位置对应[i].localScale = new Vector2(缩放[i], 缩放[i]);
        }
    }
    
    public void 判断空(bool pd)
    {
        if(pd|| 位置.Count<10 || 缩放.Count < 10)
        {
            位置 = new List<Vector2>();
            缩放 = new List<float>();
            for (int i = 0; i < 位置对应.Count; i++)
            {
                位置.Add(new Vector2(0, 0));
                // Indices 0 to 9 each fall into exactly one group: 0.9 for 0, 1 and 3, 1 for 2, 8
                // and 9, and 0.8 for 4 to 7.
                if (i == 0 || i == 1 || i == 3)
                {
                    缩放.Add(0.9f);
                }
                if (i == 2 || i == 8 || i == 9)
                {
                    缩放.Add(1f);
                }
                if (i == 4 || i == 5|| i == 6 || i == 7)
                {
                    缩放.Add(0.8f);
                }
            }
            

        }
    }

    // 电脑按键界面的重置
    public void 重置1()
    {
        选择修改 = -1;
        // Resets only the current player's nine keys: player 0 uses key[0..8], player 1 uses
        // key[9..17], copied from the same slots of 默认.
        for (int i = 0; i < 9; i++)
        {
            key[i + 9 * 按键选择方] = 默认[i + 9 * 按键选择方];
        }
        高亮重置();
    }

    public void 重置2() {
        选择修改 = -1;
        key = new List<KeyCode>();
        for (int i = 0; i < 默认.Count; i++)
        {
            key.Add(默认[i]);
        }
        高亮重置();
    }

    // 放缩修改
    public void 选择放缩(int x)
    {
        放缩选中 = x;
        if (x >= 0)
        {
            // This reverses Update's offset: a stored scale of 0.9 puts the slider at 0.4.
            放缩调整.value = 缩放[x] - 0.5f;
        }
    }
    

    // 电脑界面的点击修改功能
    private int 选择修改 = -1;
    public void 选择修改_(int x)
    {
        选择修改 = 选择修改 != x ? x : -1;
        高亮重置();
    }

    public void 高亮重置()
    {
        // Child 0 of 按键1 holds one row per slot, each with an Image and with a Text as its second
        // child; child 2 of 按键1 shows the player label.
        for (int i = 0; i < 按键1.transform.GetChild(0).childCount; i++)
        {
            //用于高亮
            按键1.transform.GetChild(0).GetChild(i).GetComponent<Image>().color = i == 选择修改 ? Color.yellow : Color.white;
            //数据传入
            按键1.transform.GetChild(0).GetChild(i).GetChild(1).GetComponent<Text>().text = key[i + 9 * 按键选择方].ToString();
        }
        //玩家选择
        按键1.transform.GetChild(2).GetComponent<Text>().text = 按键选择方 == 0 ? "1P玩家" : "2P玩家";
    }



    // 电脑界面的点击修改功能2
    private void OnGUI()
    {
        if (按键1.activeSelf == true && 选择修改 != -1)
        {
            Event e = Event.current;
            if (e.isKey)
            {
                // This is the same slot as 选择修改 + 9 * 按键选择方; the first key event fills the slot
                // and clears the selection, so one press rebinds one key.
                key[按键选择方 == 0 ? 选择修改 : 选择修改 + 9] = e.keyCode;
                选择修改 = -1;
                高亮重置();
            }
        }
    }

    // 电脑界面的点击修改功能3 ，返回按钮，返回主界面
    public void 返回主界面() {
        SceneManager.LoadScene("主界面");
    }
    
    //电脑界面 选择1P或者2P按钮的映射数
    private int 按键选择方 = 0;

    // 电脑界面的点击修改功能4 ，切换按键的玩家
    public void 切换选择方()
    {
        // Clears the pending selection so an open rebinding cannot land in the other player's
        // slots.
        按键选择方 = 按键选择方 == 0 ? 1 : 0;
        选择修改 = -1;
        高亮重置();
    }
}
