/*
 * Shows a floating damage or healing number: one of the two 初始化 overloads picks the colour, font
 * size and hold time, then Update holds the text still, drifts it by 移动速度 while fading its alpha,
 * and returns the object to ObjectPool once it is invisible.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/****************************作用：伤害跳字**************************************/
public class 伤害跳字 : MonoBehaviour
{
    /// <summary>
    /// Hold time before fading starts. A critical hit does not set it, so it keeps 0.5: the initial
    /// value, or the value Update writes back when the object returns to the pool.
    /// </summary>
    private float 停留时间 = 0.5f;         //停留时间
    public float 销毁速度 = 0.8f;           //消失速度
    public Vector3 移动速度 = new Vector3(0f, 10f, 0f);    //移动速度
    private TextMeshPro 文本组件;
    private Color 颜色;
    /*颜色初始化由枚举中对应*/
    public Color[] 预设颜色;
    private bool 是否暴击;

    private void Awake()
    {
        文本组件 = GetComponent<TextMeshPro>();
    }

    public void 初始化(int 伤害值, string 归属,bool 是否暴击)
    {
        this.是否暴击 = 是否暴击;
        if (!是否暴击)
        {
            停留时间 = 0.2f;
        }
        if (归属 == "敌方")
        {
            if (是否暴击)
            {
                颜色 = 预设颜色[(int)选项枚举.暴击_敌方];
                文本组件.fontSize = 10;
            }
            else
            {
                颜色 = 预设颜色[(int)选项枚举.普通_敌方];
                文本组件.fontSize = 8;
            }
        }
        else
        {
            if (是否暴击)
            {
                颜色 = 预设颜色[(int)选项枚举.暴击_己方];
                文本组件.fontSize = 10;
            }
            else
            {
                颜色 = 预设颜色[(int)选项枚举.普通_己方];
                文本组件.fontSize = 8;
            }
        }
        文本组件.color = 颜色;
        文本组件.SetText(伤害值.ToString(), true);
    }

    public void 初始化(int 恢复值)
    {
        停留时间 = 0.6f;
        颜色 = 预设颜色[(int)选项枚举.恢复];
        文本组件.fontSize = 9;
        文本组件.color = 颜色;
        文本组件.SetText(恢复值.ToString(), true);
    }

    private void Update()
    {
        if (停留时间 > 0f)
        {
            停留时间 -= Time.deltaTime;
            return;
        }
        transform.position += 移动速度 * Time.deltaTime;
        // At 销毁速度 0.8, a colour that starts at alpha 1 reaches 0 after 1.25 seconds.
        颜色.a -= Time.deltaTime * 销毁速度;
        文本组件.color = 颜色;
        if (颜色.a <= 0)
        {
            ObjectPool.Instance.PushObject(gameObject);
            停留时间 = 0.5f;
        }
    }
}
