/*
 * Skill-button handlers for a 佩恩六道 character. Each override checks 受击状态, the 攻击状态 string, cooldown
 * timers and the "可接" window flags, then takes at most one action, usually a call to 攻击转阶段
 * followed by 技能冷却. Moves and durations depend on 所属六道 and on 是否六道集结, and gathered mode mostly
 * uses longer cooldowns. Within each chain, combo follow-ups are tested before the plain start, so
 * reordering the else-if branches changes which move a press triggers.
 */
using UnityEngine;

public partial class 佩恩六道 : Character
{
    /// <summary>
    /// Only acts while 受击状态 is "无". A press that matches no branch does nothing.
    /// </summary>
    public override void 使用一技能()
    {
        if (所属六道 == E_所属六道.天道)
        {
            if (受击状态 == "无")
            {
                if (!是否六道集结)
                {
                    // The extra press during "一技能2段" clears 一技能可接, so the window gives one extra
                    // effect. It adds 3 to 一技能冷却计时 directly rather than calling 技能冷却. It also
                    // returns the tracked 天道一技能特效 to its pool before reassigning it, so it assumes
                    // that field was already set. The spawn x is base x + 6·攻击方向.x, so a base at 2
                    // facing -1 spawns at -4.
                    if (攻击状态 == "一技能2段" && 一技能可接)
                    {
                        一技能可接 = false;
                        一技能冷却计时 += 3f;
                        天道一技能特效.GetComponent<攻击特效脚本>().对象池销毁();
                        天道一技能特效 = 生成攻击特效(技能预制体[3], new Vector2(底座位置.position.x + 6 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "一技能黑棒特效", this, 角色归属, "暂无");
                        播放音效(14);
                    }
                    else if (攻击状态 == "强化普攻" && 组合技可接 && 一技能冷却计时 <= 0f)
                    {
                        // From "强化普攻" the chain skips "一技能1段" and enters the second stage
                        // directly.
                        组合技可接 = false;
                        技能冷却("一技能", 10);
                        攻击转阶段("一技能2段", "一技能2段", 0);
                    }
                    else if (攻击状态 == "一技能1段" && 组合技可接)
                    {
                        // No cooldown check here: continuing from "一技能1段" only adds 2 to the
                        // running timer. Unlike the other calls, it passes 35 as the third
                        // argument.
                        组合技可接 = false;
                        一技能冷却计时 += 2f;
                        攻击转阶段("一技能2段", "一技能1段", 35);
                    }
                    else if ((攻击状态 == "二技能2段" || 攻击状态 == "二技能3段" || 攻击状态 == "二技能3段空中") && (一技能可接 && 一技能冷却计时 <= 0f))
                    {
                        // Ends a 二技能 stage with the "组合技" stage, but only while 一技能可接 is open and
                        // 一技能 is off cooldown.
                        一技能可接 = false;
                        攻击转阶段("组合技", "组合技", 0);
                        技能冷却("一技能", 10);
                    }
                    else if ((攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0f)
                    {
                        攻击转阶段("一技能1段", "一技能1段", 0);
                        技能冷却("一技能", 9);
                    }
                }
                else
                {
                    // "一技能六道1段" sets 一技能2段可接计时 to 3. While it stays above 0, the next press enters
                    // stage 2 regardless of the 18 cooldown just set, and zeroing the timer stops
                    // a second reuse.
                    if ((攻击状态 == "无" || 一技能可接) && 一技能2段可接计时 > 0f)
                    {
                        一技能2段可接计时 = 0;
                        攻击转阶段("一技能六道2段", "一技能六道2段", 0);
                        技能冷却("一技能", 18);
                    }
                    else if (攻击状态 == "一技能六道2段" && (普攻可接 || 一技能可接))
                    {
                        // Either 普攻可接 or 一技能可接 lets stage 3 follow, but only 普攻可接 is cleared.
                        普攻可接 = false;
                        攻击转阶段("一技能六道3段", "一技能六道3段", 0);
                        技能冷却("一技能", 20);
                    }
                    else if ((攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0f)
                    {
                        攻击转阶段("一技能六道1段", "一技能六道1段", 0);
                        一技能2段可接计时 = 3;
                        技能冷却("一技能", 18);
                    }
                }
            }
        }
        else if (所属六道 == E_所属六道.修罗道)
        {
            if (受击状态 == "无")
            {
                // Checked before the cooldown branches, so an open 2段 window wins even while 一技能
                // is cooling down.
                if ((攻击状态 == "无" || 一技能可接) && 一技能2段可接计时 > 0f)
                {
                    一技能2段可接计时 = 0;
                    攻击转阶段("一技能2段", "一技能2段", 0);
                    技能冷却("一技能", 12);
                }
                else if ((攻击状态 == "无" || 一技能可接) && (一技能冷却计时 <= 0f && 浮空高度 > 0.1f))
                {
                    攻击转阶段("一技能空中", "一技能空中", 0);
                    if (!是否六道集结)
                        技能冷却("一技能", 10f);
                    else
                        技能冷却("一技能", 15f);
                }
                else if ((攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0f)
                {
                    攻击转阶段("一技能1段", "一技能1段", 0);
                    if (!是否六道集结)
                        技能冷却("一技能", 10);
                    else
                        技能冷却("一技能", 18);
                }
            }

        }
        else if (所属六道 == E_所属六道.畜生道)
        {
            if (受击状态 == "无")
            {
                if (!是否六道集结)
                {
                    // Every non-gathered 畜生道 branch needs 当前能量 ≥ 50 and spends 50, so at 49 energy
                    // nothing happens. Instead of calling 技能冷却, each branch sets 一技能冷却计时 to 1 and
                    // resets 一技能命中.
                    if ((攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0f && (是否跳跃 || 浮空高度 >= 0.1f) && 当前能量 >= 50)
                    {
                        攻击转阶段("一技能空中", "一技能空中", 0);
                        当前能量 -= 50;
                        一技能冷却计时 = 1;
                        一技能命中 = false;
                    }
                    else if (攻击状态 == "二技能空中" && 组合技可接 && 一技能冷却计时 <= 0f && 当前能量 >= 50)
                    {
                        攻击转阶段("组合技", "组合技", 0);
                        组合技可接 = false;
                        当前能量 -= 50;
                        一技能冷却计时 = 1;
                        一技能命中 = false;
                    }
                    else if ((攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0f && 当前能量 >= 50)
                    {
                        攻击转阶段("一技能1段", "一技能1段", 0);
                        // Only the ground version sets 一技能可滑普攻.
                        一技能可滑普攻 = true;
                        当前能量 -= 50;
                        一技能冷却计时 = 1;
                        一技能命中 = false;
                    }
                }
                else
                {
                    // Gathered mode uses a 0.2 height threshold, against 0.1 outside it.
                    if ((攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0f && (是否跳跃 || 浮空高度 >= 0.2f))
                    {
                        攻击转阶段("一技能空中", "一技能空中", 0);
                        技能冷却("一技能", 18);
                    }
                    else if ((攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0f)
                    {
                        // 落地 runs before the gathered ground stage is entered.
                        落地();
                        攻击转阶段("一技能六道", "一技能六道", 0);
                        技能冷却("一技能", 18);
                    }
                }
            }

        }
        else if (所属六道 == E_所属六道.地狱道)
        {
            if (受击状态 == "无")
            {
                // 地狱道 has a single stage; only the cooldown differs between modes (12 or 20).
                if ((攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0f)
                {
                    攻击转阶段("一技能1段", "一技能1段", 0);
                    if (!是否六道集结)
                        技能冷却("一技能", 12);
                    else
                        技能冷却("一技能", 20);
                }
            }
        }
        else
        {
            if (受击状态 == "无")
            {
                // Every remaining 所属六道 value shares this single-stage path, with a cooldown of 10
                // or 18.
                if ((攻击状态 == "无" || 一技能可接) && 一技能冷却计时 <= 0f)
                {
                    攻击转阶段("一技能1段", "一技能1段", 0);
                    if (!是否六道集结)
                        技能冷却("一技能", 10);
                    else
                        技能冷却("一技能", 18);
                }
            }
        }
    }

    public override void 使用二技能()
    {
        if (受击状态 == "无")
        {
            // The whole method is gated on 受击状态. In gathered mode the button switches characters
            // instead of casting.
            if (!是否六道集结)
            {
                if (所属六道 == E_所属六道.畜生道)
                {
                    // The air version gets a cooldown of 3, the ground version 10.
                    if ((攻击状态 == "无" || 二技能可接) && 二技能冷却计时 <= 0f && 浮空高度 >= 0.1f)
                    {
                        攻击转阶段("二技能空中", "二技能空中", 0);
                        技能冷却("二技能", 3);
                    }
                    else if ((攻击状态 == "无" || 二技能可接) && 二技能冷却计时 <= 0f)
                    {
                        攻击转阶段("二技能1段", "二技能1段", 0);
                        技能冷却("二技能", 10);
                    }
                }
                else if (所属六道 == E_所属六道.修罗道)
                {
                    // The open 2段 window takes priority over the cooldown and height checks.
                    if ((攻击状态 == "无" || 二技能可接) && 二技能2段可接计时 > 0f)
                    {
                        二技能2段可接计时 = 0;
                        攻击转阶段("二技能2段", "二技能2段", 0);
                        技能冷却("二技能", 12);
                    }
                    else if ((攻击状态 == "无" || 二技能可接) && 二技能冷却计时 <= 0f && 浮空高度 >= 0.1f)
                    {
                        攻击转阶段("二技能空中", "二技能空中", 0);
                        技能冷却("二技能", 10);
                    }
                    else if ((攻击状态 == "无" || 二技能可接) && 二技能冷却计时 <= 0f)
                    {
                        攻击转阶段("二技能1段", "二技能1段", 0);
                        技能冷却("二技能", 10);
                    }
                }
                else if (所属六道 == E_所属六道.天道)
                {
                    // From "普攻4段" or "普攻5段", an open 组合技可接 launches the air stage.
                    if ((攻击状态 == "普攻4段" || 攻击状态 == "普攻5段") && 组合技可接 && 二技能冷却计时 <= 0f)
                    {
                        组合技可接 = false;
                        攻击转阶段("二技能空中", "二技能空中", 0);//天道 跳滑后j
                        技能冷却("二技能", 8);
                    }
                    else if ((攻击状态 == "二技能2段" || 攻击状态 == "二技能1段") && 二技能可接)
                    {
                        // During these stages a press only sets 是否天道神罗长按可接. There is no stage
                        // change and no cooldown.
                        是否天道神罗长按可接 = true;
                    }
                    else if (攻击状态 == "二技能空中" && 二技能可接)
                    {
                        是否天道神罗长按可接 = true;
                    }
                    else if ((攻击状态 == "无" || 二技能可接) && 二技能冷却计时 <= 0f)
                    {
                        攻击转阶段("二技能1段", "二技能1段", 0);
                        技能冷却("二技能", 8);
                    }
                }
                else if ((攻击状态 == "无" || 二技能可接) && 二技能冷却计时 <= 0f)
                {
                    攻击转阶段("二技能1段", "二技能1段", 0);
                    技能冷却("二技能", 10);
                }
            }
            else
            {
                if (二技能冷却计时 <= 0f)
                {
                    // Outside "六道出场" and "奥义（六道）" any off-cooldown press calls 六道切人. During those
                    // two states, 二技能可接 must also be open.
                    if (攻击状态 != "六道出场" && 攻击状态 != "奥义（六道）")
                    {
                        技能冷却("二技能", 10);
                        六道切人("二技能");
                    }
                    else if (二技能可接)
                    {
                        技能冷却("二技能", 10);
                        六道切人("二技能");
                    }
                }
            }
        }
    }

    public override void 使用秘卷()
    {
        // Only the "影分身" 秘卷 in gathered mode is handled here; everything else falls through to
        // base.使用秘卷.
        if (绑定秘卷 == "影分身" && 是否六道集结)
        {
            if (受击状态 == "无")
            {
                if ((攻击状态 == "无" || 秘卷通灵可接) && 秘卷冷却计时 <= 0f && !是否时停)
                {
                    攻击转阶段("秘卷", "秘卷通灵", 0);
                    // Passes 0.2 to 技能冷却 for "二技能", while 秘卷冷却计时 itself is set directly to 18.
                    技能冷却("二技能", 0.2f);
                    霸体等级 = 3;
                    落地();
                    秘卷冷却计时 = 18;
                    // The effect prefab comes from 绑定六道管理器.技能预制体 rather than this character's own
                    // 技能预制体, and the offset of 0 puts it at the base position.
                    生成攻击特效(绑定六道管理器.技能预制体[2], new Vector2(底座位置.position.x + 0 * 攻击方向.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "炸气", this, 角色归属, "暂无");
                }
            }
        }
        else
        {
            base.使用秘卷();
        }
    }

    public override void 使用通灵()
    {
        if (受击状态 == "无")
        {
            if ((攻击状态 == "无" || 秘卷通灵可接) && 通灵冷却计时 <= 0f && !是否时停)
            {
                攻击转阶段("通灵", "秘卷通灵", 0);
                霸体等级 = 3;
                落地();
                秘卷通灵功能.Instance.通灵(绑定通灵, this, 角色名称);
                // For 畜生道 the summon adds an effect and a 秘卷通灵加攻击 call, both given 10 as their
                // last argument.
                if (所属六道 == E_所属六道.畜生道)
                {
                    生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(底座位置.position.x, 底座位置.position.y), new Vector2(1, 1), (int)攻击方向.x, "攻击提升", "跟随角色", this, 10);
                    秘卷通灵功能.Instance.秘卷通灵加攻击(0.1f, 10, this);
                }
            }
        }
        else if (受击状态 != "无")
        {
            // While being hit, only the cooldown and 是否时停 are checked; attack state is ignored.
            if (通灵冷却计时 <= 0f && !是否时停)
                秘卷通灵功能.Instance.受击通灵(绑定通灵, this, 角色名称);
        }
    }

    public override void 使用奥义()
    {
        // Every branch requires 当前奥义点数 ≥ 4, and points reset to 0 only where the stage starts
        // here.
        if (是否六道集结)
        {
            if (所属六道 == E_所属六道.天道)
            {
                if (当前奥义点数 >= 4 && 受击状态 == "无" && (攻击状态 == "无" || 奥义可接) && !是否时停)
                {
                    落地();
                    攻击转阶段("奥义（六道）", "奥义（六道）", 0);
                    当前奥义点数 = 0;
                    霸体等级 = 3;
                }
            }
            else if (当前奥义点数 >= 4 && 受击状态 == "无" && !是否时停)
            {
                // Other paths do not cast themselves. They call 六道切人("奥义") only if the 佩恩六道
                // component under 佩恩六道实例[0] is not being hit.
                if (绑定六道管理器.佩恩六道实例[0].GetComponentInChildren<佩恩六道>().受击状态 == "无")
                {
                    六道切人("奥义");
                }
            }
        }
        else
        {
            if (当前奥义点数 >= 4 && 受击状态 == "无" && (攻击状态 == "无" || 奥义可接) && !是否时停)
            {
                落地();
                攻击转阶段("奥义", "奥义", 0);
                当前奥义点数 = 0;
                霸体等级 = 3;
            }
        }
    }

    public override void 使用替身()
    {
        base.使用替身();
    }
    public override void 使用子技能一()
    {
        // Acts only in gathered mode, and only when 绑定六道管理器.当前副道序号 is 3 or 4; the manager's 六道子技能
        // does the rest.
        if (是否六道集结)
        {
            if (绑定六道管理器.当前副道序号 == 3 || 绑定六道管理器.当前副道序号 == 4)
            {
                绑定六道管理器.六道子技能();
            }
        }
    }
}
