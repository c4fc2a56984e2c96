/*
 * A trigger-box wall that an 初始化 overload configures, enabling its collider and scheduling its own
 * destruction after 持续时间. On entry, a "反弹" wall strikes opposing characters whose vertical span
 * meets its 对空范围 band, but only while they are airborne or downed. While overlapping, a "阻挡" wall
 * pushes opposing, non-grabbed characters' bases outside its box. "阻挡" and "阻挡攻击" walls freeze
 * opposing flying effects. The box extents come from transform.localScale, so the wall's size must
 * be set through scale.
 */
using UnityEngine;

public class 墙体框 : MonoBehaviour
{
    [Header("碰撞检测")]
    public string 墙体类型; //墙体类型有阻挡、阻挡攻击、反弹、穿过
    [Header("绑定角色")]
    public Character 绑定角色;
    public 攻击特效脚本 绑定特效;
    public string 归属;
    public string 说明; //只是对该墙体的一些描述，没有与任何根功能有关联，仅是描述性质
    [Header("攻击效果")]
    public float[] 对空范围 = new float[2];
    public BoxCollider2D 碰撞组件;
    public float 持续时间;

    //额外参数载入
    public int 攻击伤害;
    public int 攻击强度;
    public float 击飞力度;
    public string 命中回调 = "暂无";
    public string 抓取回调 = "暂无";
    public string 击退效果;
    public int 击退强度;
    public int 击退方向;
    public float 击退距离;
    public float 击退速度;
    public float 击退阻力;
    public string 吸附效果;
    public float 吸附水平位置;
    public float 卡肉时间;
    public float 自身卡肉时间;
    public string 抖动类型;
    public int 抖动参数;
    public int 命中音效索引;
    public string 命中特效类型;
    public int 命中特效参数;
    public string 命中滤镜;
    [Header("命中特效")]
    public GameObject 弹墙命中特效;
    public AudioClip 弹墙音效;

    //攻击框
    public Transform 攻击框位置;

    /// <summary>
    /// Overload for walls with no damage payload. The caller supplies 归属 directly, and all hit
    /// fields keep their inspector values. 碰撞组件 must be assigned beforehand.
    /// </summary>
    public void 初始化(string 说明, Character 绑定角色, string 墙体类型, string 归属, float[] 对空范围, float 持续时间)
    {
        this.说明 = 说明;
        this.归属 = 归属;
        this.绑定角色 = 绑定角色;
        this.墙体类型 = 墙体类型;
        this.对空范围 = 对空范围;
        this.持续时间 = 持续时间;

        碰撞组件.enabled = true; //启用碰撞检测
        Destroy(gameObject, 持续时间); //持续时间结束后销毁
    }

    /// <summary>
    /// Overload for damaging walls. 归属 is taken from the bound character, which must not be null,
    /// and fields not listed here, such as 击退距离 and 吸附效果, keep their inspector values.
    /// </summary>
    public void 初始化(string 说明, Character 绑定角色, string 墙体类型, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, float 击飞力度, string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, string 抖动类型, int 抖动参数)
    {
        this.说明 = 说明;
        this.绑定角色 = 绑定角色;
        this.归属 = 绑定角色.角色归属;
        this.墙体类型 = 墙体类型;
        this.对空范围 = 对空范围;
        this.持续时间 = 持续时间;
        this.攻击伤害 = 攻击伤害;
        this.攻击强度 = 攻击强度;
        this.击飞力度 = 击飞力度;
        this.击退效果 = 击退效果;
        this.击退强度 = 击退强度;
        this.击退方向 = 击退方向;
        this.击退速度 = 击退速度;
        this.击退阻力 = 击退阻力;
        this.卡肉时间 = 卡肉时间;
        this.抖动类型 = 抖动类型;
        this.抖动参数 = 抖动参数;

        碰撞组件.enabled = true; //启用碰撞检测
        Destroy(gameObject, 持续时间); //持续时间结束后销毁
    }

    public void 弹墙判定(Character 敌人)
    {
        // The character's vertical span runs from 浮空高度 up by 角色体型[1], so 角色体型 needs at least two
        // elements.
        float 敌人打击点 = 敌人.浮空高度 + 敌人.角色体型[1];
        float 敌人底座点 = 敌人.浮空高度;

        // Hit if the range [对空范围[0], 对空范围[1]] lies inside the span or contains its base or its top. For example,
        // range [0,2] with a span of 1.5–3.5 hits, because the base lies inside.
        if (对空范围[0] >= 敌人底座点 && 对空范围[1] <= 敌人打击点 || (对空范围[1] >= 敌人底座点 && 对空范围[0] <= 敌人底座点 || 对空范围[1] >= 敌人打击点 && 对空范围[0] <= 敌人打击点))
        {
            // Standing characters pass through a bounce wall untouched; only the "浮空" and "躺地"
            // states take the hit.
            if (敌人.受击状态 == "浮空" || 敌人.受击状态 == "躺地")
            {
                敌人.伤害结算(攻击伤害, 绑定角色.暴击率, 绑定角色.暴击倍率, 0f, false);
                显示UI脚本.Instance.连击统计更新(敌人.角色归属); //每次命中后连击数必然增加
                战斗通用事件.Instance.屏幕抖动(抖动类型, 抖动参数);
                播放命中音效();

                if (卡肉时间 > 0f) //每次命中后的卡肉设置
                {
                    敌人.卡肉(卡肉时间);
                }

                // Launch is applied before knockback, and both use this wall's stored payload
                // rather than values from the attacker.
                敌人.击飞(攻击强度, 击飞力度, "空中受击1");
                敌人.击退(击退效果, 击退强度, 击退方向, 击退速度, 击退阻力);

                生成命中特效(敌人);
            }
        }
    }

    private void 播放命中音效()
    {
        音频管理脚本.Instance.播放音频(弹墙音效, 1f);
    }

    private void 生成命中特效(Character 敌人)
    {
        GameObject obj = ObjectPool.Instance.GetObject(弹墙命中特效);
        // Placed 0.5 above the character's root with up to ±0.1 random vertical jitter, so
        // repeated hits do not stack exactly.
        obj.transform.position = new Vector3(敌人.gameObject.transform.position.x, 敌人.gameObject.transform.position.y + 0.5f + UnityEngine.Random.Range(-0.1f, 0.1f), 敌人.gameObject.transform.position.z);
        obj.GetComponent<纯特效脚本>().初始化(null, obj);
        obj.GetComponent<Animator>().Play("弹墙特效");
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // The character is looked up on the entering collider's object or its children, so a
        // collider on a parent of the Character still counts.
        if (other.GetComponentInChildren<Character>() != null)
        {
            if (归属 != other.GetComponentInChildren<Character>().角色归属)
            {
                if (墙体类型 == "反弹")
                {
                    弹墙判定(other.GetComponentInChildren<Character>());
                }
            }
        }
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        //墙壁阻挡检测：搞定角色物理阻挡
        if (墙体类型 == "阻挡")
        {
            if (other.GetComponentInChildren<Character>() != null)
            {
                if (归属 != other.GetComponentInChildren<Character>().角色归属)
                {
                    if (other.GetComponentInChildren<Character>().受击状态 != "抓取")
                    {
                        //左右挡住角色后续阻挡判断：本质是中心点左移或右移
                        Transform 角色底座位置 = other.GetComponentInChildren<Character>().底座位置;
                        // The horizontal push applies only when the base's y lies within the
                        // wall's vertical half-height. It places the base outside the wall's
                        // half-width plus half the collider's width plus 0.10. For example, with a
                        // wall at x = 0 and scale x = 2, and a collider width of 1, a base on the
                        // left goes to −1.6. z is forced to 0.
                        if (角色底座位置.position.y <= transform.position.y + transform.localScale.y / 2f && 角色底座位置.position.y >= transform.position.y - transform.localScale.y / 2f)
                        {
                            if (角色底座位置.position.x <= transform.position.x)
                            {
                                角色底座位置.position = new Vector3(transform.position.x - transform.localScale.x / 2f - other.bounds.size.x / 2f - 0.10f, 角色底座位置.position.y, 0f);
                            }
                            else
                            {
                                角色底座位置.position = new Vector3(transform.position.x + transform.localScale.x / 2f + other.bounds.size.x / 2f + 0.10f, 角色底座位置.position.y, 0f);
                            }
                        }
                        //上下挡住角色后续阻挡判断：另外则是中心点上偏或下偏
                        if (角色底座位置.position.x <= transform.position.x + transform.localScale.x / 2f && 角色底座位置.position.x >= transform.position.x - transform.localScale.x / 2f)
                        {
                            if (角色底座位置.position.y <= transform.position.y)
                            {
                                角色底座位置.position = new Vector3(角色底座位置.position.x, transform.position.y - transform.localScale.y / 2f - other.bounds.size.y / 2f - 0.10f, 0f);
                            }
                            else
                            {
                                角色底座位置.position = new Vector3(角色底座位置.position.x, transform.position.y + transform.localScale.y / 2f + other.bounds.size.y / 2f + 0.10f, 0f);
                            }
                        }
                    }
                }
            }
        }

        //墙壁阻挡检测：搞定飞行物
        if (墙体类型 == "阻挡" || 墙体类型 == "阻挡攻击")
        {
            //墙壁阻挡碰撞范围特效判定
            if (other.GetComponentInChildren<Attack>() != null)
            {
                if (归属 != other.GetComponentInChildren<Attack>().归属)
                {
                    if (other.GetComponentInChildren<Attack>().绑定特效 != null)
                    {
                        if (other.GetComponentInChildren<Attack>().绑定特效.是否飞行物)
                        {
                            //墙壁阻挡特效判定：阻挡后特效定格在最后位置处
                            Transform 特效底座 = other.GetComponentInChildren<Attack>().绑定特效.特效底座.transform;
                            // Only the effect's base height is checked, since the trigger overlap
                            // already implies horizontal contact. A flying effect stops only when
                            // its base is within the wall's vertical extent.
                            if (特效底座.transform.position.y <= transform.position.y + transform.localScale.y / 2f && 特效底座.transform.position.y >= transform.position.y - transform.localScale.y / 2f)
                            {
                                other.GetComponentInChildren<Attack>().绑定特效.停止移动();
                            }
                        }
                    }
                }
            }
        }
    }
}
