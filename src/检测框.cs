/*
 * Implements a box that stands as a wall and, when its type is 反弹, bounces enemies off it. The
 * first 初始化 sets only identity, type, height band and lifetime. The second also stores damage and
 * knockback values and scales the damage by the character's 伤害加成. On trigger entry, a character of
 * another 归属 goes to 弹墙判定. If the heights overlap and the enemy is floating or lying, 弹墙判定 deals
 * damage and applies stagger, launch, knockback, a sound and a pooled effect.
 */
using UnityEngine;

//主要用于形成墙体
public class 检测框 : MonoBehaviour
{
    [Header("碰撞检测")]
    public string 墙体类型;//墙体类型决定是否阻挡角色和攻击框
    [Header("绑定角色")]
    public Character 绑定角色;//绑定角色而非一定是施法角色，部分关联就需要在非角色上，如墙地
    public 攻击特效脚本 绑定特效;
    public string 归属;
    public string 说明;//仅编辑调试用
    public BoxCollider2D 碰撞组件;
    [Header("攻击效果")]
    public float[] 对空范围 = new float[2];
    public float 持续时间;
    public int 攻击伤害;//一般检测框没有攻击效果，攻击类的检测框请使用攻击框脚本
    public int 攻击强度;
    public float 击飞力度;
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
    //命中特效
    public int 命中音效索引;
    public string 命中特效类型;
    public int 命中特效参数;
    public string 命中滤镜;
    [Header("命中特效")]
    public GameObject 弹墙命中特效;
    public AudioClip 弹墙音效;
    //互动效果
    public string 命中回调 = "暂无";
    public string 抓取回调 = "暂无";
    public Transform 攻击框位置;//用于墙的生成脚本
    public void 初始化(string 说明, Character 绑定角色, string 墙体类型, string 归属, float[] 对空范围, float 持续时间)
    {
        this.说明 = 说明;
        this.归属 = 归属;
        this.绑定角色 = 绑定角色;
        this.墙体类型 = 墙体类型;
        this.对空范围 = 对空范围;
        this.持续时间 = 持续时间;
        碰撞组件.enabled = true;
        Destroy(this.gameObject, 持续时间);
    }
    /// <summary>
    /// This overload reads 归属 from 绑定角色, so it needs a non-null character, unlike the first, which
    /// takes 归属 directly.
    /// </summary>
    public void 初始化(string 说明, Character 绑定角色, string 墙体类型, float[] 对空范围, float 持续时间,
        int 攻击伤害, int 攻击强度, float 击飞力度, string 击退效果,int 击退强度,int 击退方向, float 击退速度, float 击退阻力,
        float 卡肉时间, string 抖动类型, int 抖动参数)
    {
        this.说明 = 说明;
        this.绑定角色 = 绑定角色;
        归属 = 绑定角色.角色归属;
        this.墙体类型 = 墙体类型;
        this.对空范围 = 对空范围;
        this.持续时间 = 持续时间;
        // Damage is scaled and truncated once here: 100 with a 伤害加成 of 0.255 gives 125.5, which
        // becomes 125.
        this.攻击伤害 = (int)(攻击伤害*(1+绑定角色.伤害加成));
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
        碰撞组件.enabled = true;
        Destroy(this.gameObject, 持续时间);
    }

    public void 弹墙判定(Character 敌人) {
        // The height always comes from 角色体型[1], since only floating or lying enemies are affected
        // below.
        float top = 敌人.浮空高度 + 敌人.角色体型[1];
        float bottom = 敌人.浮空高度;
        bool 位置变化条件1, 位置变化条件2, 位置变化条件3;
        位置变化条件1 = 对空范围[0] >= bottom && 对空范围[1] <= top;//攻击范围位于区间内
        位置变化条件2 = 对空范围[1] >= bottom && 对空范围[0] <= bottom;//下边界穿过区间
        位置变化条件3 = 对空范围[1] >= top && 对空范围[0] <= top;//上边界穿过区间
        if (位置变化条件1 || 位置变化条件2 || 位置变化条件3)
        {
            //===================击飞或击倒==================
            if (敌人.受击状态 == "浮空" || 敌人.受击状态 == "躺地")
            {
                // Uses the stored 攻击伤害, already scaled in 初始化, together with the owner's crit rate
                // and multiplier.
                敌人.伤害结算(攻击伤害, 绑定角色.暴击率, 绑定角色.暴击倍率, 1,false);
                显示UI脚本.Instance.连击统计更新(敌人.角色归属);
                战斗通用事件.Instance.屏幕抖动(抖动类型, 抖动参数);
                播放命中音效();
                if (卡肉时间 > 0)
                {
                    敌人.卡肉(卡肉时间);
                }
                敌人.击飞(攻击强度, 击飞力度, "空中受击1");
                敌人.击退(击退效果, 击退强度, 击退方向, 击退速度, 击退阻力);

                生成命中特效(敌人);
            }
        }
    }
    private void 播放命中音效() {
        音频管理脚本.Instance.播放音频(弹墙音效, 1f);
    }
    private void 生成命中特效(Character 敌人) {
        GameObject 命中特效 = ObjectPool.Instance.GetObject(弹墙命中特效);
        // Places the effect at the enemy, raised 0.5 units with up to 0.1 units of random vertical
        // jitter.
        命中特效.transform.position = new Vector3(敌人.transform.position.x, 敌人.transform.position.y + 0.5f + UnityEngine.Random.Range(-0.1f, 0.1f), 敌人.transform.position.z);
        命中特效.GetComponent<纯特效脚本>().初始化(null, 命中特效);
        命中特效.GetComponent<Animator>().Play("弹墙特效");
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // GetComponentInChildren also checks the collider's own object. A hit counts only for a
        // character of a different 归属 when 墙体类型 is 反弹.
        if (other.GetComponentInChildren<Character>() != null)
        {
            if (归属 != other.GetComponentInChildren<Character>().角色归属 && 墙体类型 == "反弹")
            {
                弹墙判定(other.GetComponentInChildren<Character>());
            }
        }
    }

   
    private void OnTriggerStay2D(Collider2D other)
    {
    }
    
}
