/*
 * Drives one playable Character: it refreshes the skill icons on start and on switching in, sets
 * the super-armor level from the current animation each update, and turns attack and skill input
 * into staged animations with cooldowns. Basic attack chains five stages. Skill one runs three
 * stages linked by follow-up timers, and skill two has a tap stage and a hold stage. Scroll,
 * summon, ultimate and substitution defer to the base class, and the two sub-skills do nothing.
 */
using UnityEngine;

public class 秽土鼬 : Character
{
    protected override void Awake()
    {
        base.Awake();
    }
    protected override void Update()
    {
        base.Update();
    }
    protected override void Start()
    {
        base.Start();
        显示UI脚本.Instance.技能图标更新(this, 角色控制方,
            技能图标[0], 技能图标[1], 技能图标[2]);
    }
    public override void 切换上场()
    {
        // Repeats the Start icon refresh, so this character's three icons show again whenever it
        // comes on.
        显示UI脚本.Instance.技能图标更新(this, 角色控制方, 
            技能图标[0], 技能图标[1], 技能图标[2]);
    }
    protected override void 霸体更新()
    {
        base.霸体更新();

        // The 奥义 animation lifts the level to at least 3, leaving anything already 3 or higher
        // unchanged.
        if (霸体等级 < 3 && 当前动画名 == "奥义")
        {
            霸体等级 = 3;
        }

        // Only applies when 是否霸体 is false; first-stage skill animations pin the level at 1.
        if (霸体等级 != 1 && (是否霸体 == false))
        {
            if (当前动画名 == "一技能1段" ||
                当前动画名 == "二技能1段" ||
                当前动画名 == "二技能长按")
            {
                霸体等级 = 1;
            }
        }

        // Basic attack stages drop any level to 0 unless 是否霸体 is set.
        if (霸体等级 >= 1 && (是否霸体 == false))
        {
            if (当前动画名 == "普攻1段" ||
                当前动画名 == "普攻2段" ||
                当前动画名 == "普攻3段" ||
                当前动画名 == "普攻4段" ||
                当前动画名 == "普攻5段")
            {
                霸体等级 = 0;
            }
        }
    }
    public override void A动画事件(int 触发帧)
    {
    }
    public override void 使用普攻()
    {
        // Input is ignored entirely unless 受击状态 is "无".
        if (受击状态 == "无")
        {
            if (攻击状态 == "无")
            {
                // 普攻可接 is cleared on every step, so a further press cannot advance the chain until
                // the flag is true again.
                普攻可接 = false;
                攻击转阶段("普攻1段", "普攻1段", 0);
                return;
            }
            if (攻击状态 == "普攻1段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻2段", "普攻2段", 0);
                return;
            }
            if (攻击状态 == "普攻2段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻3段", "普攻3段", 0);
                return;
            }
            if (攻击状态 == "普攻3段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻4段", "普攻4段", 0);
                return;
            }
            if (攻击状态 == "普攻4段" && 普攻可接)
            {
                普攻可接 = false;
                攻击转阶段("普攻5段", "普攻5段", 0);
                return;
            }
        }
    }
    public override void 使用一技能()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 一技能可接)
            {
                // A fresh cast needs the cooldown and both follow-up windows at or below zero. For
                // example, stage 1 sets cooldown 13 and a 2.5 window; pressing inside it runs
                // stage 2, which opens a 2.5 window for stage 3, and stage 3 sets cooldown 10.
                if (一技能冷却计时 <= 0 && 一技能2段可接计时 <= 0 && 一技能3段可接计时 <= 0)
                {
                    攻击转阶段("一技能1段", "一技能1段", 0);
                    一技能冷却计时 = 13;
                    一技能2段可接计时 = 2.5f;
                    return;
                }
            }
            if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能2段可接计时 > 0)
                {
                    一技能冷却计时 = 13;
                    一技能2段可接计时 = 0;
                    一技能3段可接计时 = 2.5f;
                    攻击转阶段("一技能2段", "一技能1段", 0);
                    return;
                }
            }
            if (攻击状态 == "无" || 一技能可接)
            {
                if (一技能3段可接计时 > 0)
                {
                    一技能冷却计时 = 10;
                    一技能3段可接计时 = 0;
                    攻击转阶段("一技能3段", "一技能1段", 0);
                    return;
                }
            }
        }
    }
    public override void 使用二技能()
    {
        if (受击状态 == "无")
        {
            if (攻击状态 == "无" || 二技能可接)
            {
                if (二技能冷却计时 <= 0)
                {
                    二技能冷却计时 = 4;
                    攻击转阶段("二技能1段", "二技能1段", 0);
                    return;
                }
            }
            // Stage 1 has just set the cooldown to 4, so the first branch fails and a second press
            // here enters the hold stage with cooldown 6.
            if (攻击状态 == "二技能1段" && 二技能可接)
            {

                二技能冷却计时 = 6;
                攻击转阶段("二技能长按", "二技能长按", 5);
                return;
            }
        }
    }
    public override void 使用秘卷()
    {
        base.使用秘卷();
    }
    public override void 使用通灵()
    {
        base.使用通灵();
    }
    public override void 使用奥义()
    {
        base.使用奥义();
    }
    public override void 使用替身()
    {
        base.使用替身();
    }
    /// <summary>
    /// Both sub-skills return without acting.
    /// </summary>
    public override void 使用子技能一()
    {
        return;
    }
    public override void 使用子技能二()
    {
        return;
    }
}
