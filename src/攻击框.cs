/*
 * Sets up an ordinary attack hitbox that, on landing, picks one of four configured effect sets
 * according to the enemy's state. The 初始化 overloads store the per-state effect, parameter and
 * hit-action values together with knockback, pull and feedback settings. They compute 额外伤害加成 from
 * 给豆类型, enable 碰撞组件 and schedule destruction after 持续时间. 攻击命中判定 checks vertical overlap between
 * 对空范围 and the enemy, then calls 通用攻击效果 with the matching set, or calls 仅伤害效果 for an enemy held
 * under a different grab flag.
 */
using UnityEngine;

//攻击框主要内容
public class 攻击框 : Attack
{

    public void 初始化(string 说明, Character 绑定角色, float[] 对空范围, float 持续时间, int 攻击伤害,int 攻击强度,
        string 给豆类型, string 对浮空效果, float 对浮空参数, string 对浮空受击动作, string 对站立效果, float 对站立参数, string 对站立受击动作,
        string 对躺地效果, float 对躺地参数, string 对躺地受击动作, string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志,
        string 击退效果,int 击退强度,int 击退方向, float 击退速度, float 击退阻力, 
        string 吸附效果,float 吸附水平位置, float 吸附距离, float 吸附速度, float 卡肉时间, float 自身卡肉时间, string 抖动类型, 
        int 抖动参数, int 命中音效索引, string 命中特效, int 命中特效参数, string 命中滤镜, string 命中回调)
    {
        this.说明 = 说明;
        this.绑定角色 = 绑定角色;
        归属 = 绑定角色.角色归属;
        this.对空范围 = 对空范围;
        this.持续时间 = 持续时间;
        this.攻击伤害 = 攻击伤害;
        this.攻击强度 = 攻击强度;
        this.给豆类型 = 给豆类型;
        this.对浮空效果 = 对浮空效果;
        this.对浮空参数 = 对浮空参数;
        this.对浮空受击动作 = 对浮空受击动作;
        this.对站立效果 = 对站立效果;
        this.对站立参数 = 对站立参数;
        this.对站立受击动作 = 对站立受击动作;
        this.对躺地效果 = 对躺地效果;
        this.对躺地参数 = 对躺地参数;
        this.对躺地受击动作 = 对躺地受击动作;
        this.对抓取效果 = 对抓取效果;
        // The grab parameter is kept in the inherited 抓取高度 field, which 攻击命中判定 later passes as the
        // parameter for the 抓取 case.
        this.抓取高度 = 对抓取参数;
        this.对抓取受击动作 = 对抓取受击动作;
        this.破抓标志 = 破抓标志;
        this.击退效果 = 击退效果;
        this.击退强度 = 击退强度;
        // The knockback sign follows the character's facing. Its x is truncated to int, so 1 or -1
        // keeps or flips the configured direction, and anything strictly between them yields 0.
        this.击退方向 = 击退方向 * (int)绑定角色.攻击方向.x;

        this.击退速度 = 击退速度;
        this.击退阻力 = 击退阻力;
        this.吸附效果 = 吸附效果;
        this.吸附水平位置 = 吸附水平位置;
        this.吸附距离 = 吸附距离;
        this.吸附速度 = 吸附速度;
        this.卡肉时间 = 卡肉时间;
        this.自身卡肉时间 = 自身卡肉时间;
        this.抖动类型 = 抖动类型;
        this.抖动参数 = 抖动参数;
        this.命中音效索引 = 命中音效索引;
        this.命中特效类型 = 命中特效;
        this.命中特效参数 = 命中特效参数;
        this.命中滤镜 = 命中滤镜;
        this.命中回调 = 命中回调;
        // 组合技 sums both skill bonuses with the general one, and unrecognised categories get only
        // 伤害加成.
        if (给豆类型 == "普攻")
            额外伤害加成 = 绑定角色.普攻伤害加成 + 绑定角色.伤害加成;
        else if(给豆类型 == "一技能")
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

    /// <summary>
    /// Effect-owned variant: ownership and facing come from 绑定特效, while the damage bonuses are
    /// still read from 绑定角色.
    /// </summary>
    public void 初始化(string 说明, Character 绑定角色, 攻击特效脚本 绑定特效, float[] 对空范围, float 持续时间, int 攻击伤害, int 攻击强度,
        string 给豆类型, string 对浮空效果, float 对浮空参数, string 对浮空受击动作, string 对站立效果, float 对站立参数, string 对站立受击动作,
        string 对躺地效果, float 对躺地参数, string 对躺地受击动作, string 对抓取效果, float 对抓取参数, string 对抓取受击动作, string 破抓标志,
        string 击退效果, int 击退强度, int 击退方向, float 击退速度, float 击退阻力,
        string 吸附效果, float 吸附水平位置, float 吸附距离, float 吸附速度, float 卡肉时间, float 自身卡肉时间, string 抖动类型,
        int 抖动参数, int 命中音效索引, string 命中特效, int 命中特效参数, string 命中滤镜, string 命中回调)
    {
        this.说明 = 说明;
        this.绑定角色 = 绑定角色;
        归属 = 绑定特效.归属;
        this.绑定特效 = 绑定特效;
        this.对空范围 = 对空范围;
        this.持续时间 = 持续时间;
        this.攻击伤害 = 攻击伤害;
        this.攻击强度 = 攻击强度;
        this.给豆类型 = 给豆类型;
        this.对浮空效果 = 对浮空效果;
        this.对浮空参数 = 对浮空参数;
        this.对浮空受击动作 = 对浮空受击动作;
        this.对站立效果 = 对站立效果;
        this.对站立参数 = 对站立参数;
        this.对站立受击动作 = 对站立受击动作;
        this.对躺地效果 = 对躺地效果;
        this.对躺地参数 = 对躺地参数;
        this.对躺地受击动作 = 对躺地受击动作;
        this.对抓取效果 = 对抓取效果;
        this.抓取高度 = 对抓取参数;
        this.对抓取受击动作 = 对抓取受击动作;
        this.破抓标志 = 破抓标志;
        this.击退效果 = 击退效果;
        this.击退强度 = 击退强度;
        this.击退方向 = 击退方向 * 绑定特效.攻击方向;
        this.击退速度 = 击退速度;
        this.击退阻力 = 击退阻力;
        this.吸附效果 = 吸附效果;
        this.吸附水平位置 = 吸附水平位置;
        this.吸附距离 = 吸附距离;
        this.吸附速度 = 吸附速度;
        this.卡肉时间 = 卡肉时间;
        this.自身卡肉时间 = 自身卡肉时间;
        this.抖动类型 = 抖动类型;
        this.抖动参数 = 抖动参数;
        this.命中音效索引 = 命中音效索引;
        this.命中特效类型 = 命中特效;
        this.命中特效参数 = 命中特效参数;
        this.命中滤镜 = 命中滤镜;
        this.命中回调 = 命中回调;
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
    {//===================判定===========
        // This builds the enemy's vertical band. Its bottom is 浮空高度, and its top adds 角色体型[0]
        // normally or 角色体型[1] when the enemy is floating or lying.
        float top = 敌人.浮空高度 + 敌人.角色体型[0];
        float bottom = 敌人.浮空高度;
        if (敌人.受击状态 == "浮空" || 敌人.受击状态 == "躺地")
        {
            top = 敌人.浮空高度 + 敌人.角色体型[1];
            bottom = 敌人.浮空高度;
        }
        bool 位置变化条件1, 位置变化条件2, 位置变化条件3;
        // Together, the three tests accept any overlap with the band. With a band of [1,3], the
        // range [0,2] passes the second test, [2,4] passes the third, and [3.5,5] fails all three.
        位置变化条件1 = 对空范围[0] >= bottom && 对空范围[1] <= top;//攻击范围位于区间内
        位置变化条件2 = 对空范围[1] >= bottom && 对空范围[0] <= bottom;//下边界穿过区间
        位置变化条件3 = 对空范围[1] >= top && 对空范围[0] <= top;//上边界穿过区间
        if (位置变化条件1 || 位置变化条件2 || 位置变化条件3)
        {
            // && binds tighter than ||, so this reads as (无 or 僵直 and above 0.1) or 浮空. An
            // airborne enemy that has not yet been hit gets the airborne set. This branch must
            // come first, because the next one catches the same states at 0.1 or below.
            if ((敌人.受击状态 == "无"|| 敌人.受击状态 == "僵直") && 敌人.浮空高度 > 0.1f || 敌人.受击状态 == "浮空") {
                通用攻击效果(敌人, 对浮空效果, 对浮空参数, 对浮空受击动作, 攻击强度); return;
            }
            else if(敌人.受击状态 == "无" || 敌人.受击状态 == "僵直")
            {
                通用攻击效果(敌人, 对站立效果, 对站立参数, 对站立受击动作, 攻击强度); return;
            }
            else if (敌人.受击状态 == "躺地")
            {
                通用攻击效果(敌人, 对躺地效果, 对躺地参数, 对躺地受击动作, 攻击强度); return;
            }
            else if (敌人.受击状态 == "抓取") {
                if (敌人.抓取标志 == 破抓标志)
                {
                    // Breaking a grab passes a fixed strength of 2 instead of 攻击强度.
                    通用攻击效果(敌人, 对抓取效果, 抓取高度, 对抓取受击动作, 2); return;
                }
                else
                {
                    仅伤害效果(敌人);
                }
            }
        }
    }
}
