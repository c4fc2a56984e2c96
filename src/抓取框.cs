/*
 * Sets up a grab hitbox and decides what happens when it touches an enemy. Either 初始化 overload
 * copies the tuning values into inherited fields, derives 额外伤害加成 from the 给豆类型 category, enables
 * 碰撞组件 and schedules the object's destruction after 持续时间 seconds, so one of them must run before
 * any hit is judged. 攻击命中判定 then tests the stored 对空范围 height band against the enemy's vertical
 * extent. Depending on the enemy's 受击状态, it grabs with 抓取攻击效果, applies only 仅伤害效果, or does
 * nothing.
 */
using UnityEngine;

public class 抓取框 : Attack
{

    /// <summary>
    /// Overload for a hitbox owned directly by a character: both 归属 and the knockback sign come
    /// from 绑定角色.
    /// </summary>
    public void 初始化(string 说明, Character 绑定角色, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度,
        string 给豆类型, bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, float 抓取时间, string 破抓标志, float 抓取水平偏移,
        string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效, int 命中特效参数, string 命中滤镜, string 命中回调, string 抓取回调)
    {
        this.说明 = 说明;
        this.绑定角色 = 绑定角色;
        归属 = 绑定角色.角色归属;
        this.对空范围 = 对空范围;
        this.持续时间 = 持续时间;
        this.攻击伤害 = 攻击伤害;
        this.攻击强度 = 攻击强度;
        this.给豆类型 = 给豆类型;//特殊
        this.抓取是否对地 = 抓取是否对地;
        this.抓取标志 = 抓取标志;
        this.对抓取效果 = 对抓取效果;
        this.抓取高度 = 抓取高度;
        this.对抓取受击动作 = 对抓取受击动作;
        this.抓取时间 = 抓取时间;
        this.破抓标志 = 破抓标志;
        this.抓取水平偏移 = 抓取水平偏移;

        

        this.击退效果 = 击退效果;
        this.击退强度 = 击退强度;
        // The configured direction is multiplied by the facing x cast to int. For example, 击退方向 1
        // with 攻击方向.x of -1 gives -1, while any x strictly between -1 and 1 truncates to 0.
        this.击退方向 = 击退方向 * (int)绑定角色.攻击方向.x;
        this.击退速度 = 击退速度;
        this.击退阻力 = 击退阻力;
        this.卡肉时间 = 卡肉时间;
        this.自身卡肉时间 = 自身卡肉时间;
        this.抖动类型 = 抖动类型;
        this.抖动参数 = 抖动参数;
        this.命中音效索引 = 命中音效索引;
        this.命中特效类型 = 命中特效;
        this.命中特效参数 = 命中特效参数;
        this.命中滤镜 = 命中滤镜;
        this.命中回调 = 命中回调;
        this.抓取回调 = 抓取回调;

        // The bonus is the category's own bonus plus the general 伤害加成. 组合技 adds both the 一技能 and
        // 二技能 bonuses, and any unlisted string, null included, falls back to 伤害加成 alone.
        if (给豆类型 == "普攻")
            额外伤害加成 = 绑定角色.普攻伤害加成 + 绑定角色.伤害加成;
        else if (给豆类型 == "一技能")
            额外伤害加成 = 绑定角色.一技能伤害加成 + 绑定角色.伤害加成;
        else if (给豆类型 == "二技能")
            额外伤害加成 = 绑定角色.二技能伤害加成 + 绑定角色.伤害加成;
        else if (给豆类型 == "组合技")
            额外伤害加成 = 绑定角色.二技能伤害加成 + 绑定角色.一技能伤害加成 + 绑定角色.伤害加成;
        else if (给豆类型 == "奥义")
            额外伤害加成 = 绑定角色.奥义伤害加成 + 绑定角色.伤害加成;
        else if (给豆类型 == "秘卷")
            额外伤害加成 = 绑定角色.秘卷伤害加成 + 绑定角色.伤害加成;
        else if (给豆类型 == "通灵")
            额外伤害加成 = 绑定角色.通灵伤害加成 + 绑定角色.伤害加成;
        else 额外伤害加成 = 绑定角色.伤害加成;

        碰撞组件.enabled = true;
        // The whole GameObject is removed after 持续时间 seconds, so the hitbox can only land hits
        // within that window.
        Destroy(this.gameObject, 持续时间);
    }

    /// <summary>
    /// Overload for a hitbox spawned by an effect: 归属 and the facing come from 绑定特效, while the
    /// damage bonuses are still read from 绑定角色, so both must be set.
    /// </summary>
    public void 初始化(string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度, 
        string 给豆类型, bool 抓取是否对地, string 抓取标志, string 对抓取效果, float 抓取高度, string 对抓取受击动作, float 抓取时间, string 破抓标志, float 抓取水平偏移,
        string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力, float 卡肉时间, float 自身卡肉时间, string 抖动类型, int 抖动参数, int 命中音效索引, string 命中特效, int 命中特效参数, string 命中滤镜, string 命中回调, string 抓取回调)
    {
        this.说明 = 说明;
        this.绑定角色 = 绑定角色;
        归属 = 绑定特效.归属;
        this.绑定特效 = 绑定特效;
        this.对空范围 = 对空范围;
        this.持续时间 = 持续时间;
        this.攻击伤害 = 攻击伤害;
        this.攻击强度 = 攻击强度;
        this.给豆类型 = 给豆类型;//特殊
        this.抓取是否对地 = 抓取是否对地;
        this.抓取标志 = 抓取标志;
        this.对抓取效果 = 对抓取效果;
        this.抓取高度 = 抓取高度;
        this.对抓取受击动作 = 对抓取受击动作;
        this.抓取时间 = 抓取时间;
        this.破抓标志 = 破抓标志;
        this.抓取水平偏移 = 抓取水平偏移;



        this.击退效果 = 击退效果;
        this.击退强度 = 击退强度;
        this.击退方向 = 击退方向 * 绑定特效.攻击方向;
        this.击退速度 = 击退速度;
        this.击退阻力 = 击退阻力;
        this.卡肉时间 = 卡肉时间;
        this.自身卡肉时间 = 自身卡肉时间;
        this.抖动类型 = 抖动类型;
        this.抖动参数 = 抖动参数;
        this.命中音效索引 = 命中音效索引;
        this.命中特效类型 = 命中特效;
        this.命中特效参数 = 命中特效参数;
        this.命中滤镜 = 命中滤镜;
        this.命中回调 = 命中回调;
        this.抓取回调 = 抓取回调;

        if (给豆类型 == "普攻")
            额外伤害加成 = 绑定角色.普攻伤害加成 + 绑定角色.伤害加成;
        else if (给豆类型 == "一技能")
            额外伤害加成 = 绑定角色.一技能伤害加成 + 绑定角色.伤害加成;
        else if (给豆类型 == "二技能")
            额外伤害加成 = 绑定角色.二技能伤害加成 + 绑定角色.伤害加成;
        else if (给豆类型 == "组合技")
            额外伤害加成 = 绑定角色.二技能伤害加成 + 绑定角色.一技能伤害加成 + 绑定角色.伤害加成;
        else if (给豆类型 == "奥义")
            额外伤害加成 = 绑定角色.奥义伤害加成 + 绑定角色.伤害加成;
        else if (给豆类型 == "秘卷")
            额外伤害加成 = 绑定角色.秘卷伤害加成 + 绑定角色.伤害加成;
        else if (给豆类型 == "通灵")
            额外伤害加成 = 绑定角色.通灵伤害加成 + 绑定角色.伤害加成;
        else 额外伤害加成 = 绑定角色.伤害加成;

        碰撞组件.enabled = true;
        Destroy(this.gameObject, 持续时间);
    }

    public override void 攻击命中判定(Character 敌人)
    {
        // Standing or stiff enemies use 角色体型[0] as their height, and floating or lying ones use
        // 角色体型[1]. The bottom is always the current 浮空高度.
        float top = 敌人.浮空高度 + 敌人.角色体型[0];
        float bottom = 敌人.浮空高度;
        if (敌人.受击状态 == "浮空" || 敌人.受击状态 == "躺地")
        {
            top = 敌人.浮空高度 + 敌人.角色体型[1];
            bottom = 敌人.浮空高度;
        }
        bool 位置变化条件1, 位置变化条件2, 位置变化条件3;
        // A hit needs the range to lie inside the body or contain one of its edges. For example, range
        // [0,2] against body [1.5,3.5] hits through the bottom edge, while [4,5] misses.
        位置变化条件1 = 对空范围[0] >= bottom && 对空范围[1] <= top;//攻击范围位于区间内
        位置变化条件2 = 对空范围[1] >= bottom && 对空范围[0] <= bottom;//下边界穿过区间
        位置变化条件3 = 对空范围[1] >= top && 对空范围[0] <= top;//上边界穿过区间
        if (位置变化条件1 || 位置变化条件2 || 位置变化条件3)
        {
            // 无, 浮空 and 僵直 are always grabbed, and 躺地 only when 抓取是否对地 is true. An enemy already
            // held is re-grabbed only when its 抓取标志 equals this box's 破抓标志; otherwise it just
            // takes damage.
            if (敌人.受击状态 == "无" || 敌人.受击状态 == "浮空" || 敌人.受击状态 == "僵直")
            {
                抓取攻击效果(敌人, 对抓取效果, 抓取高度, 对抓取受击动作); return;
            }
            else if(敌人.受击状态 == "躺地" && 抓取是否对地)
            {
                抓取攻击效果(敌人, 对抓取效果, 抓取高度, 对抓取受击动作); return;
            }
            else if (敌人.受击状态 == "抓取") { 
                if(敌人.抓取标志 == 破抓标志)
                {
                    抓取攻击效果(敌人, 对抓取效果, 抓取高度, 对抓取受击动作); return;
                }
                else
                {
                    仅伤害效果(敌人);
                }
               
            }
        }
    }
}
