/*
 * Plays the attack effects of a 死二 character. Each animation event on the effect calls B动画事件 with
 * a trigger number, which picks a branch by the name of the clip playing on animator layer 0 and
 * then spawns hitboxes, grab boxes, visual effects or sounds, or moves the effect or the camera.
 * Fields that are reset at an early trigger carry state between the events of one clip. 命中回调 and
 * 抓取回调 receive reports from the boxes spawned here and set those fields, so later triggers of the
 * same clip can branch on whether a hit or grab landed.
 */
using UnityEngine;

/// <summary>
/// Overrides the animation-event hook and the hit and grab callbacks of 攻击特效脚本. 特效底座, 攻击方向, 绑定角色,
/// 通用特效预制体 and the spawn helpers are not declared here, so they come from that base class.
/// </summary>
public class 死二特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Cleared at trigger 1 of 普攻苦无 and set by 命中回调 on the first hit tagged 普攻标记. Both 普攻苦无
    /// hitboxes carry that tag, so at most one hit per throw is forwarded to the character.
    /// </summary>
    public bool 普攻是否标记;

    /// <summary>
    /// Cleared at trigger 1 of 组合技 and latched by 抓取回调 when a grab tagged 二技能抓取命中检测 connects.
    /// Trigger 23 reads it to decide whether to jump to stage 62.
    /// </summary>
    public bool 二技能抓取命中;

    /// <summary>
    /// Cleared at trigger 1 of each 一技能 segment clip, and nothing in this class sets it true. Only
    /// 一技能1段 reads it, at trigger 4, to choose between 特效转阶段 and a closing smoke puff.
    /// </summary>
    public bool 分身是否长按;

    /// <summary>
    /// Cleared at trigger 1 of 组合技. It is set true at trigger 23 when neither grab connected, or at
    /// trigger 42 after the last hit. This class never reads it.
    /// </summary>
    public bool 分身可换位;

    /// <summary>
    /// Typed view of 绑定角色, filled by a cast at trigger 1 of 一技能1段, 2段, 3段 and 组合技. Later triggers
    /// of those clips read 普攻标记敌方 and write 二技能2段可接计时 through it, so they need trigger 1 to have
    /// run first. The cast throws InvalidCastException if the bound character is not a 死二.
    /// </summary>
    private 死二 绑定死二;

    /// <summary>
    /// Dispatches first on the clip name and then on 触发帧. The trigger values are plain integer ids,
    /// so 11, 22 or 31 are separate events and do not also match 1, 2 or 3. The animation clip
    /// decides which of them fire and in what order, not this method.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻苦无")
        {
            if (触发帧 == 1)
            {
                // Reset before either hitbox spawns, so a hit from this throw can be forwarded
                // even if an earlier throw already set the flag.
                普攻是否标记 = false;
                水平移动(13f, 60f);
                是否飞行物 = true;
                // The final argument 普攻标记 is the tag that 命中回调 matches. Facing +1, the box is
                // placed 2 units behind the base at x − 2.
                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 5f }, 0.2f, 80, 0, "普攻", "击飞", 4f, "空中受击1", "僵直", 0.5f, "地面受击1", "暂无", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 28f, 5f, "暂无", 3.5f * 攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "斩击", 3, "暂无", "普攻标记");
            }
            else if (触发帧 == 2)
            {
                // Second kunai box, 12 wide instead of 6 and offset 5 units back. For example,
                // facing −1 at x = 0 puts it at x = 5. It carries the same tag, so both boxes
                // share one forwarded hit.
                生成攻击框(new Vector2(特效底座.transform.position.x - 5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 6f }, 0.2f, 80, 0, "普攻", "击飞", 6f, "空中受击1", "僵直", 0.62f, "地面受击1", "暂无", 4f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 18f, 8f, "暂无", 3.5f * 攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "斩击", 3, "暂无", "普攻标记");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能地面水")
        {
            if (触发帧 == 1)
            {
                // The water clip does nothing at its first trigger except call 特效单次限位. An effect
                // named 二技能地面水 is spawned by trigger 3 of 组合技.
                特效单次限位();
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能1段")
        {
            if (触发帧 == 1)
            {
                绑定死二 = (死二)绑定角色;
                // Cleared at the start of the segment so a value from an earlier use cannot reach
                // the check at trigger 4.
                分身是否长按 = false;
                特效单次限位();
                播放音效(0);
                // The smoke spawns 1 unit ahead along 攻击方向 and 2 units above the base.
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向, 特效底座.transform.position.y + 2f), new Vector2(1f, 1f), 攻击方向, "分身烟雾", "不跟随", this);
            }
            else if (触发帧 == 11)
            {
                // With a marked enemy the effect teleports to it. Without one it only shifts 6
                // units by 水平瞬移.
                if (绑定死二.普攻标记敌方 != null)
                {
                    // The effect adopts the enemy's facing only when its x is exactly 1 or −1. Any
                    // other value keeps the current 攻击方向 and rotation.
                    if (绑定死二.普攻标记敌方.攻击方向.x == 1f)
                    {
                        攻击方向 = 1;
                        特效底座.transform.rotation = Quaternion.identity;
                    }
                    else if (绑定死二.普攻标记敌方.攻击方向.x == -1f)
                    {
                        攻击方向 = -1;
                        特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    // Places the base 3 units back from the enemy along the new facing. An enemy
                    // at x = 10 facing +1 puts the effect at x = 7, behind its back and facing the
                    // same way. The two-argument Vector3 constructor sets z to 0.
                    特效底座.transform.position = new Vector3(绑定死二.普攻标记敌方.底座位置.position.x - 3f * 攻击方向, 绑定死二.普攻标记敌方.底座位置.position.y);
                    特效单次限位();
                    生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "飞雷神闪光", "不跟随", this);
                }
                else
                {
                    水平瞬移(6f);
                    特效单次限位();
                }
            }
            else if (触发帧 == 2)
            {
                特效单次限位();
                水平移动(7f, 45f);
            }
            else if (触发帧 == 3)
            {
                特效单次限位();
                // The wide 22×2 box is offset 3 units back, so it covers ground on both sides of
                // the base. 水平吸附 with 6.5 × 攻击方向 pulls targets along the facing.
                生成攻击框(new Vector2(特效底座.transform.position.x - 3f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 2f), "一技能", 绑定角色, this, new float[2] { 0f, 5f }, 0.2f, 300, 1, "一技能", "击飞", 10f, "空中受击1", "僵直", 1.4f, "地面受击2", "触地", 1.4f, "地面受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 6f, "水平吸附", 6.5f * 攻击方向, 0.15f, 30f, 0.15f, 0f, "单次", 2, 1, "斩击", 3, "闪白", "暂无");
            }
            else if (触发帧 == 31)
            {
                生成纯特效(通用特效预制体[2], new Vector2(特效底座.transform.position.x + 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "冲刺烟雾2", "不跟随", this);
            }
            else if (触发帧 == 4)
            {
                // When the flag is set, the segment moves on with 特效转阶段 instead of ending with
                // smoke.
                if (分身是否长按)
                {
                    特效转阶段();
                }
                else
                {
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2f), new Vector2(1f, 1f), 攻击方向, "分身烟雾", "不跟随", this);
                }
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能2段")
        {
            if (触发帧 == 1)
            {
                绑定死二 = (死二)绑定角色;
                分身是否长按 = false;
                // Chooses sound 1 when MyTools.生成随机数(0, 1) returns 0 and sound 2 for any other
                // value.
                if (MyTools.生成随机数(0, 1) == 0)
                {
                    播放音效(1);
                }
                else
                {
                    播放音效(2);
                }
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向, 特效底座.transform.position.y + 2f), new Vector2(1f, 1f), 攻击方向, "分身烟雾", "不跟随", this);
            }
            else if (触发帧 == 11)
            {
                // Same teleport as trigger 11 of 一技能1段. Without a mark, this segment instead moves
                // with 水平移动(7, 75) rather than an instant 6-unit shift.
                if (绑定死二.普攻标记敌方 != null)
                {
                    if (绑定死二.普攻标记敌方.攻击方向.x == 1f)
                    {
                        攻击方向 = 1;
                        特效底座.transform.rotation = Quaternion.identity;
                    }
                    else if (绑定死二.普攻标记敌方.攻击方向.x == -1f)
                    {
                        攻击方向 = -1;
                        特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    特效底座.transform.position = new Vector3(绑定死二.普攻标记敌方.底座位置.position.x - 3f * 攻击方向, 绑定死二.普攻标记敌方.底座位置.position.y);
                    特效单次限位();
                    生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "飞雷神闪光", "不跟随", this);
                }
                else
                {
                    特效单次限位();
                    水平移动(7f, 75f);
                }
            }
            else if (触发帧 == 2)
            {
                特效单次限位();
                水平移动(7f, 45f);
            }
            else if (触发帧 == 3)
            {
                特效单次限位();
                // Unlike the other segments' boxes, this one has no pull (暂无 with zero values) and
                // its ground reaction is 击飞 13 rather than 触地.
                生成攻击框(new Vector2(特效底座.transform.position.x - 4f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 2f), "一技能", 绑定角色, this, new float[2] { 0f, 5.5f }, 0.25f, 300, 1, "一技能", "击飞", 11f, "空中受击1", "僵直", 1.6f, "地面受击2", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 18f, 6f, "暂无", 0f, 0f, 0f, 0.15f, 0f, "单次", 2, 1, "斩击", 3, "闪白", "暂无");
            }
            else if (触发帧 == 31)
            {
                生成纯特效(通用特效预制体[2], new Vector2(特效底座.transform.position.x + 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "冲刺烟雾2", "不跟随", this);
            }
            else if (触发帧 == 4)
            {
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2f), new Vector2(1f, 1f), 攻击方向, "分身烟雾", "不跟随", this);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能2段长按")
        {
            if (触发帧 == 1)
            {
                // 特效限位 is off from trigger 1 until trigger 3 restores it, which covers the edge
                // turn and the move at trigger 2.
                特效限位 = false;
                if (MyTools.生成随机数(0, 1) == 0)
                {
                    播放音效(1);
                }
                else
                {
                    播放音效(2);
                }
            }
            else if (触发帧 == 2)
            {
                // Turns around if moving on would cross a map edge within a 0.5 margin. Index 0 of
                // 地图x轴边缘 is the left edge and index 1 the right. For example, with a right edge of
                // 40 and facing +1, a base at x = 39.7 exceeds 39.5 and flips to −1 before the
                // 8-unit move.
                if (攻击方向 == 1 && 特效底座.transform.position.x > 战斗通用事件.Instance.地图x轴边缘[1] - 0.5f)
                {
                    攻击方向 = -1;
                    特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if (攻击方向 == -1 && 特效底座.transform.position.x < 战斗通用事件.Instance.地图x轴边缘[0] + 0.5f)
                {
                    攻击方向 = 1;
                    特效底座.transform.rotation = Quaternion.identity;
                }
                水平移动(8f, 45f);
            }
            else if (触发帧 == 3)
            {
                特效限位 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x - 4f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 2f), "一技能", 绑定角色, this, new float[2] { 0f, 5.5f }, 0.25f, 300, 1, "一技能", "击飞", 8f, "空中受击1", "僵直", 1.6f, "地面受击2", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 18f, 6f, "水平吸附", 7f * 攻击方向, 0.2f, 30f, 0.15f, 0f, "单次", 2, 1, "斩击", 3, "闪白", "暂无");
            }
            else if (触发帧 == 31)
            {
                生成纯特效(通用特效预制体[2], new Vector2(特效底座.transform.position.x + 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "冲刺烟雾2", "不跟随", this);
            }
            else if (触发帧 == 4)
            {
                // The held variant always advances the stage at trigger 4. 一技能1段 does so only when
                // 分身是否长按 is set.
                特效转阶段();
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能3段")
        {
            if (触发帧 == 1)
            {
                绑定死二 = (死二)绑定角色;
                分身是否长按 = false;
                // The third segment draws between sounds 3 and 4, with the same rule as the second
                // segment's pick between 1 and 2.
                if (MyTools.生成随机数(0, 1) == 0)
                {
                    播放音效(3);
                }
                else
                {
                    播放音效(4);
                }
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向, 特效底座.transform.position.y + 2f), new Vector2(1f, 1f), 攻击方向, "分身烟雾", "不跟随", this);
            }
            else if (触发帧 == 11)
            {
                if (绑定死二.普攻标记敌方 != null)
                {
                    if (绑定死二.普攻标记敌方.攻击方向.x == 1f)
                    {
                        攻击方向 = 1;
                        特效底座.transform.rotation = Quaternion.identity;
                    }
                    else if (绑定死二.普攻标记敌方.攻击方向.x == -1f)
                    {
                        攻击方向 = -1;
                        特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    特效单次限位();
                    特效底座.transform.position = new Vector3(绑定死二.普攻标记敌方.底座位置.position.x - 3f * 攻击方向, 绑定死二.普攻标记敌方.底座位置.position.y);
                    生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "飞雷神闪光", "不跟随", this);
                }
                else
                {
                    特效单次限位();
                    // Without a mark, the third segment moves 8 where the second moves 7.
                    水平移动(8f, 75f);
                }
            }
            else if (触发帧 == 2)
            {
                特效单次限位();
                水平移动(7f, 45f);
            }
            else if (触发帧 == 3)
            {
                特效单次限位();
                生成攻击框(new Vector2(特效底座.transform.position.x - 4f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 2f), "一技能", 绑定角色, this, new float[2] { 0f, 5f }, 0.25f, 300, 1, "一技能", "浮空", 3f, "空中受击1", "僵直", 1.4f, "地面受击2", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 16f, 6f, "水平吸附", 5f * 攻击方向, 0.15f, 30f, 0.15f, 0f, "单次", 2, 1, "斩击", 3, "闪白", "暂无");
            }
            else if (触发帧 == 31)
            {
                生成纯特效(通用特效预制体[2], new Vector2(特效底座.transform.position.x + 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "冲刺烟雾2", "不跟随", this);
            }
            else if (触发帧 == 4)
            {
                // Spawns a separate attack effect named 剑气特效 from 技能预制体[2], 6 units behind the
                // base, owned by 绑定角色 and carrying this effect's 归属. Its hitboxes come from the
                // 剑气特效 branch of this method.
                绑定角色.生成攻击特效(绑定角色.技能预制体[2], new Vector2(特效底座.transform.position.x - 6f * 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "剑气特效", 绑定角色, 归属);
            }
            else if (触发帧 == 5)
            {
                // The closing smoke uses trigger 5 here because trigger 4 is taken by the sword
                // wave.
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2f), new Vector2(1f, 1f), 攻击方向, "分身烟雾", "不跟随", this);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能3段长按")
        {
            if (触发帧 == 1)
            {
                // The held third segment repeats the held second segment's edge-turn flow, but
                // with sound 5 and the third segment's hitbox values.
                特效限位 = false;
                播放音效(5);
            }
            else if (触发帧 == 2)
            {
                if (攻击方向 == 1 && 特效底座.transform.position.x > 战斗通用事件.Instance.地图x轴边缘[1] - 0.5f)
                {
                    攻击方向 = -1;
                    特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                }
                else if (攻击方向 == -1 && 特效底座.transform.position.x < 战斗通用事件.Instance.地图x轴边缘[0] + 0.5f)
                {
                    攻击方向 = 1;
                    特效底座.transform.rotation = Quaternion.identity;
                }
                水平移动(8f, 45f);
            }
            else if (触发帧 == 3)
            {
                特效限位 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x - 4f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 2f), "一技能", 绑定角色, this, new float[2] { 0f, 5.5f }, 0.25f, 300, 1, "一技能", "浮空", 3f, "空中受击1", "僵直", 1.4f, "地面受击2", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 16f, 6f, "水平吸附", 5f * 攻击方向, 0.15f, 30f, 0.2f, 0f, "单次", 2, 1, "斩击", 3, "闪白", "暂无");
            }
            else if (触发帧 == 31)
            {
                生成纯特效(通用特效预制体[2], new Vector2(特效底座.transform.position.x + 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "冲刺烟雾2", "不跟随", this);
            }
            else if (触发帧 == 4)
            {
                绑定角色.生成攻击特效(绑定角色.技能预制体[2], new Vector2(特效底座.transform.position.x - 6f * 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "剑气特效", 绑定角色, 归属);
            }
            else if (触发帧 == 5)
            {
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2f), new Vector2(1f, 1f), 攻击方向, "分身烟雾", "不跟随", this);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "剑气特效")
        {
            if (触发帧 == 1)
            {
                // All three sword-wave boxes sit on the base (zero offset) and follow it. Trigger
                // 3 narrows to 15 wide and uses 两次 in place of 单次.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 2f), "一技能", 绑定角色, this, new float[2] { 0f, 5.5f }, 0.2f, 80, 1, "一技能", "浮空", 2.5f, "空中受击1", "僵直", 1f, "地面受击2", "击飞", 4f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 16f, "水平吸附", 0f * 攻击方向, 0.1f, 15f, 0f, 0f, "单次", 1, 0, "暂无", 3, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 2f), "一技能", 绑定角色, this, new float[2] { 0f, 5.5f }, 0.2f, 80, 1, "一技能", "击飞", 6f, "空中受击1", "僵直", 1.3f, "地面受击2", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 16f, "水平吸附", 0f * 攻击方向, 0.1f, 15f, 0.1f, 0f, "单次", 2, 0, "暂无", 3, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 2f), "一技能", 绑定角色, this, new float[2] { 0f, 5.5f }, 0.2f, 100, 1, "一技能", "击飞", 11f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 16f, "水平吸附", 0f * 攻击方向, 0.1f, 15f, 0.15f, 0f, "两次", 2, 1, "暂无", 3, "闪白", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻分身")
        {
            if (触发帧 == 1)
            {
                // The clone's arrival smoke spawns 6 units up, higher than the 2 used by the skill
                // clips.
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 6f), new Vector2(1f, 1f), 攻击方向, "分身烟雾", "不跟随", this);
            }
            else if (触发帧 == 11)
            {
                // The puddle effect is dropped 11 units ahead along the facing.
                生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x + 11f * 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "水滩", "不跟随", this);
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动();
                // The box is 不跟随, so it stays 7 units ahead where it spawned even as the effect
                // moves at trigger 3. Screen shake fires on the same event.
                生成攻击框(new Vector2(特效底座.transform.position.x + 7f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15f, 2f), "普攻", 绑定角色, this, new float[2] { 0f, 8.5f }, 0.2f, 200, 0, "普攻", "击飞", 15f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 10f, "空中受击1", "", "水平击退", 0, -1, 5f, 10f, "暂无", 0f, 0.1f, 15f, 0.2f, 0f, "单次", 2, 1, "属性", 3, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                水平移动(3f, -15f);
            }
            else if (触发帧 == 4)
            {
                // The landing smoke is scaled to 1.5 and spawns at the base.
                生成纯特效(通用特效预制体[3], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1.5f, 1.5f), 攻击方向, "落地烟雾", "不跟随", this);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技")
        {
            if (触发帧 == 1)
            {
                绑定死二 = (死二)绑定角色;
                // Both flags are reset together, so trigger 23 only sees grabs from this use of
                // the combo.
                二技能抓取命中 = false;
                分身可换位 = false;
            }
            else if (触发帧 == 2)
            {
                // 特效单次限位 runs before the branch, and runs again after the teleport when an enemy
                // is marked.
                特效单次限位();
                // With a marked enemy, the effect teleports behind it as at trigger 11 of 一技能 and
                // then dashes (9, 70). Without one it dashes farther (14, 85) from where it
                // stands. The two grab boxes match except for 30 against 35 in one slot.
                if ((bool)绑定死二.普攻标记敌方)
                {
                    if (绑定死二.普攻标记敌方.攻击方向.x == 1f)
                    {
                        攻击方向 = 1;
                        特效底座.transform.rotation = Quaternion.identity;
                    }
                    else if (绑定死二.普攻标记敌方.攻击方向.x == -1f)
                    {
                        攻击方向 = -1;
                        特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    特效底座.transform.position = new Vector3(绑定死二.普攻标记敌方.底座位置.position.x - 3f * 攻击方向, 绑定死二.普攻标记敌方.底座位置.position.y);
                    特效单次限位();
                    生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "飞雷神闪光", "不跟随", this);
                    水平移动(9f, 70f);
                    // The grab is tagged 二技能抓取命中检测, so a connect sets 二技能抓取命中 through 抓取回调.
                    生成抓取框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "二技能", 绑定角色, this, new float[2] { 0f, 6.5f }, 0.15f, 100, 2, "二技能", true, "死二二技能抓取", "固定抓取", 0.5f, "抓取受击2", 3.5f, "死二二技能抓取", 攻击方向 * 2.5f, "水平击退", 2, 1, 30f, 7f, 0f, 0f, "暂无", 2, 2, "暂无", 1, "暂无", "暂无", "二技能抓取命中检测");
                }
                else
                {
                    水平移动(14f, 85f);
                    生成纯特效(通用特效预制体[2], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "冲刺烟雾1", "不跟随", this);
                    生成抓取框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "二技能", 绑定角色, this, new float[2] { 0f, 6.5f }, 0.15f, 100, 2, "二技能", true, "死二二技能抓取", "固定抓取", 0.5f, "抓取受击2", 3.5f, "死二二技能抓取", 攻击方向 * 2.5f, "水平击退", 2, 1, 35f, 7f, 0f, 0f, "暂无", 2, 2, "暂无", 1, "暂无", "暂无", "二技能抓取命中检测");
                }
            }
            else if (触发帧 == 22)
            {
                特效单次限位();
                // Second grab attempt, placed 3 units behind and twice as wide in time-out terms
                // (0.1, 200). It carries the same tag, so either grab can set the flag before
                // trigger 23.
                生成抓取框(new Vector2(特效底座.transform.position.x - 3f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2f), "二技能", 绑定角色, this, new float[2] { 0f, 6.5f }, 0.1f, 200, 2, "二技能", true, "死二二技能抓取", "固定抓取", 0.5f, "抓取受击2", 3.5f, "死二二技能抓取", 攻击方向 * 5f, "停止", 2, 1, 30f, 7f, 0f, 0f, "单次", 2, 2, "暂无", 1, "暂无", "暂无", "二技能抓取命中检测");
            }
            else if (触发帧 == 23)
            {
                // If neither grab connected, the effect jumps with 特效转阶段("", 62) and sets 分身可换位.
                if (!二技能抓取命中)
                {
                    特效转阶段("", 62);
                    分身可换位 = true;
                }
            }
            else if (触发帧 == 3)
            {
                播放音效(6);
                特效单次限位();
                // Tagged 彩蛋检测 rather than 二技能抓取命中检测. A hit here never sets 二技能抓取命中 and only
                // reaches the name check in 抓取回调.
                生成抓取框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2.5f), "二技能", 绑定角色, this, new float[2] { 0f, 6f }, 0.15f, 50, 2, "二技能", false, "死二二技能抓取", "固定抓取", 0f, "地面受击2", 3.5f, "死二二技能抓取", 攻击方向 * 3.5f, "停止", 2, 1, 5f, 20f, 0f, 0f, "单次", 1, 2, "暂无", 3, "暂无", "暂无", "彩蛋检测");
                // The water effect spawns 5.5 units ahead and is owned by the character, not by
                // this effect.
                绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x + 5.5f * 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "二技能地面水", 绑定角色, 归属);
            }
            else if (触发帧 == 31)
            {
                生成纯特效(通用特效预制体[2], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "冲刺烟雾2", "不跟随", this);
            }
            else if (触发帧 == 32)
            {
                水平移动(2f, 30f);
            }
            else if (触发帧 == 41)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "二技能", 绑定角色, this, new float[2] { 0f, 5f }, 0.15f, 100, 1, "二技能", "浮空", 2f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 14f, "空中受击1", "", "水平击退", 2, 1, 5f, 16f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 0, "属性", 3, "暂无", "暂无");
            }
            else if (触发帧 == 42)
            {
                // The last combo hit uses 定格 where the earlier boxes use 单次, and then allows
                // 分身可换位.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9f, 2f), "二技能", 绑定角色, this, new float[2] { 0f, 7f }, 0.15f, 150, 1, "二技能", "击飞", 13f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "死二二技能抓取", "水平击退", 2, 1, 10f, 16f, "暂无", 0f, 0f, 0f, 0.25f, 0f, "定格", 1, 0, "属性", 3, "暂无", "暂无");
                分身可换位 = true;
            }
            else if (触发帧 == 43)
            {
                // Two events write the follow-up timer: 2.5 at trigger 43 and 2 at trigger 44.
                // Whichever of them fires last decides the value.
                绑定死二.二技能2段可接计时 = 2.5f;
            }
            else if (触发帧 == 44)
            {
                绑定死二.二技能2段可接计时 = 2f;
            }
            else if (触发帧 == 5)
            {
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2f), new Vector2(1f, 1f), 攻击方向, "分身烟雾", "不跟随", this);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            if (触发帧 == 11)
            {
                // The opening hit comes with a shake and a close-up aimed 14 units ahead and 5 up.
                // The close-ups at triggers 31, 32 and 5 keep adjusting the camera until trigger 7
                // calls 镜头恢复.
                战斗通用事件.Instance.屏幕抖动();
                生成攻击框(new Vector2(特效底座.transform.position.x + 3.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(45f, 6f), "奥义", 绑定角色, this, new float[2] { 0f, 8f }, 0.15f, 150, 2, "奥义", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 20f, 5f, "水平吸附", 11.5f * 攻击方向, 0.2f, 35f, 0f, 0f, "单次", 1, 2, "暂无", 4, "暂无", "暂无");
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 14f * 攻击方向, 特效底座.transform.position.y + 5f), 20f, 5f, 1.25f, 20f);
            }
            else if (触发帧 == 12)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(43f, 6f), "奥义", 绑定角色, this, new float[2] { 0f, 8f }, 0.15f, 100, 2, "奥义", "浮空", 3f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 20f, 5f, "中心吸附", 5f * 攻击方向, 0.2f, 20f, 0f, 0f, "单次", 1, 2, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                // This box applies 僵直 with 下落 to air, ground and downed targets alike, so
                // everything hit is held falling before the grab at trigger 31.
                生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(43f, 6f), "奥义", 绑定角色, this, new float[2] { 0f, 8f }, 0.15f, 100, 2, "奥义", "僵直", 3f, "下落", "僵直", 3f, "下落", "僵直", 3f, "下落", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 10f, 5f, "中心吸附", 5f * 攻击方向, 0.2f, 20f, 0f, 0f, "单次", 1, 2, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 31)
            {
                // The grab box is centred 14 ahead and 12 high in one slot, matching the later
                // hitboxes. It is tagged 暂无, so 抓取回调 ignores it.
                生成抓取框(new Vector2(特效底座.transform.position.x + 14f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35f, 5f), "奥义", 绑定角色, this, new float[2] { 0f, 12f }, 0.15f, 150, 2, "奥义", true, "死二奥义抓取", "固定抓取", 8f, "下落", 4f, "死二奥义抓取", 攻击方向 * 0f, "停止", 2, 1, 5f, 5f, 0f, 0f, "两次", 2, 1, "打击", 3, "暂无", "闪白", "暂无");
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 14f * 攻击方向, 特效底座.transform.position.y + 12f), 60f, 3f, 2.25f, 20f);
            }
            else if (触发帧 == 32)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 14f * 攻击方向, 特效底座.transform.position.y + 12f), 1f, 5f, 1.25f, 15f);
            }
            else if (触发帧 == 41)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 14f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35f, 6f), "奥义", 绑定角色, this, new float[2] { 0f, 12f }, 0.15f, 150, 1, "奥义", "浮空", 8f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 6f, "空中受击1", "死二奥义抓取", "暂无", 0, 1, 5f, 15f, "水平吸附", 0f * 攻击方向, 0.1f, 20f, 0.2f, 0f, "单次", 2, 2, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 42)
            {
                // 时停 for 1.2 between the two pulls at triggers 41 and 43.
                绑定角色.时停(1.2f);
            }
            else if (触发帧 == 43)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 14f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35f, 6f), "奥义", 绑定角色, this, new float[2] { 0f, 12f }, 0.15f, 80, 1, "奥义", "浮空", 8f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 5f, 15f, "暂无", 0f * 攻击方向, 0.1f, 20f, 0.1f, 0f, "单次", 1, 2, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 14f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35f, 5f), "奥义", 绑定角色, this, new float[2] { 0f, 12f }, 0.2f, 150, 2, "奥义", true, "死二奥义抓取", "固定抓取", 2f, "空中受击1", 1f, "死二奥义抓取", 攻击方向 * 0f, "停止", 2, 1, 5f, 5f, 0f, 0f, "单次", 2, 1, "打击", 3, "暂无", "闪白", "暂无");
                // The radial blur is applied through the RadialBlur component on the main camera,
                // together with a tighter close-up 7 units up.
                Camera.main.GetComponent<RadialBlur>().径向模糊(4f, 3f);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 14f * 攻击方向, 特效底座.transform.position.y + 7f), 60f, 5f, 1.875f, 20f);
            }
            else if (触发帧 == 61)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 14f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(40f, 6f), "奥义", 绑定角色, this, new float[2] { 0f, 12f }, 0.15f, 120, 1, "奥义", "击飞", 3f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 5f, 15f, "暂无", 0f * 攻击方向, 0.1f, 20f, 0.1f, 0f, "单次", 1, 2, "暂无", 4, "暂无", "暂无");
            }
            else if (触发帧 == 62)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 14f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(45f, 7f), "奥义", 绑定角色, this, new float[2] { 0f, 12f }, 0.2f, 180, 1, "奥义", "击飞", 12f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 10f, 15f, "暂无", 0f * 攻击方向, 0.1f, 20f, 0.2f, 0f, "单次", 2, 2, "暂无", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动();
            }
            else if (触发帧 == 7)
            {
                // Closes the ultimate. The character moves to the next 奥义 stage with 40, the
                // animation stop is released, and the camera set by the earlier close-ups is
                // restored.
                绑定角色.攻击转阶段("奥义", "奥义", 40, false);
                绑定角色.动画停止解除();
                战斗通用事件.Instance.镜头恢复();
            }
        }
    }

    /// <summary>
    /// Reacts only to the 普攻标记 tag, and only while 普攻是否标记 is false. It forwards the hit to the
    /// bound character's own 命中回调 with an empty effect string and the same target. Every other tag
    /// is ignored.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "普攻标记" && !普攻是否标记)
        {
            普攻是否标记 = true;
            绑定角色.命中回调("", 绑定角色, 命中目标);
        }
    }

    /// <summary>
    /// Handles two tags. 二技能抓取命中检测 latches 二技能抓取命中 for trigger 23 of 组合技. 彩蛋检测 shows a two-second
    /// subtitle when the grabbed target's parent GameObject is named 死水(Clone), which is the name
    /// Unity gives an instantiated copy of a prefab named 死水.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        // Once the flag is set, further grab hits with this tag do nothing. They also never fall
        // through to the 彩蛋检测 branch, because the tag differs.
        if (回调效果 == "二技能抓取命中检测" && !二技能抓取命中)
        {
            二技能抓取命中 = true;
        }
        else if (回调效果 == "彩蛋检测" && 命中目标.transform.parent.name == "死水(Clone)")
        {
            显示UI脚本.Instance.字幕显示("你果然有点天然呆呀！", 2f);
        }
    }
}
