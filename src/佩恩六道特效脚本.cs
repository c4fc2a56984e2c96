/*
 * Runs one attack effect from the events of its Animator. Each event's integer is matched against
 * the name of the clip playing on layer 0. The matching branch spawns 生成攻击框 and 生成抓取框 boxes, plain
 * effects, a wall box, sounds, screen shake and camera effects, all placed relative to 特效底座 and
 * scaled by 攻击方向. Four public fields carry state between events of one clip. Some are opened by
 * one event and closed by a later one. 人间道抓取命中 is reset by one event, set by 抓取回调 and read by the
 * next event, so those events must fire in that order. A counter window is checked by
 * OnTriggerEnter2D, which stores the attacker that a later event moves the base onto.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Nothing here runs on its own schedule. Behaviour comes from animation events routed into B动画事件,
/// from the two callback overrides, and from Unity's 2D trigger message. The strings the callbacks
/// compare are the same strings passed as the last argument of boxes spawned in this class.
/// </summary>
public class 佩恩六道特效脚本: 攻击特效脚本
{
    /// <summary>
    /// Its localPosition.y is read at 组合技特效 events 2 and 21 and fed straight into those boxes.
    /// Whatever sets this child's local height at those moments therefore changes their values. It
    /// must be assigned before those events fire.
    /// </summary>
    public Transform 特效子物体;

    /// <summary>
    /// Set to true at event 1 of 一技能黑棒特效 and back to false at that clip's event 21. It is true only
    /// between those two events of that clip.
    /// </summary>
    public bool 是否可延长抓取;
    /// <summary>
    /// Gate for the 阎王检测 hit callback. It is opened at event 1 of 阎王攻击 together with the detection
    /// box and closed at event 11. 命中回调 also closes it on its first accepted report, so one opening
    /// causes at most one 特效转阶段 call.
    /// </summary>
    public bool 是否阎王可检测;
    /// <summary>
    /// Counter window for 地狱犬小. It is true from event 0 until event 3, or until OnTriggerEnter2D
    /// accepts one contact. While it is false, every trigger contact is ignored.
    /// </summary>
    public bool 是否可以触发狗防反;
    /// <summary>
    /// Shared by 六道人间道连携, 天道人间道连携 and 六道修罗道连携. Each clip resets it at event 1 and reads it at event
    /// 2, and 抓取回调 sets it in between. If event 2 ran without event 1 first, a value left over from
    /// an earlier use would decide the branch.
    /// </summary>
    public bool 人间道抓取命中;

    /// <summary>
    /// Character whose attack set off the counter. Only OnTriggerEnter2D writes it and only event 4
    /// of 地狱犬小 reads it. This class only ever overwrites it, so it keeps the last attacker until a
    /// new counter happens.
    /// </summary>
    public Character 狗追踪目标;
    /// <summary>
    /// Receives the integer of each animation event. Each else-if reads the clip name again from
    /// layer 0, and the first exact match wins. A clip whose name matches no branch does nothing.
    /// Inside a clip the integer is only compared for equality, so 11, 21, 31 and 331 are separate
    /// events, not variants of 1, 2 or 3. Their firing order comes from the clip, not from their
    /// values. A clip must be playing on layer 0 whenever an event fires, because element 0 of the
    /// clip info array is read.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        #region 一技能 - 阎王结界
        // 阎王攻击 events: 1 opens detection, 2 plays sound 0, 3 and 4 hit, 5 and 6 spawn 地狱道抓取 grabs,
        // 7 hits with that same grab name, and 11 closes detection.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "阎王攻击")
        {
            if (触发帧 == 1)
            {
                // The gate is opened before the detection box exists, so any report from that box
                // finds it open. 命中回调 ignores 阎王检测 while this is false.
                是否阎王可检测 = true;
                // Every reaction slot is 检测 and the last string is 阎王检测, so this box only feeds
                // 命中回调. The centre is 8.8 units along the facing. With the base at x 10, 攻击方向 1
                // gives 18.8 and -1 gives 1.2, so the 23-wide box stretches out in front.
                生成攻击框(new Vector2(特效底座.transform.position.x + 8.8f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(23f, 3.4f), "一技能", 绑定角色, this, new float[] { 0f, 8f }, 1.6f, 150, 2, "一技能", "检测", 6f, "空中受击1", "检测", 1.5f, "地面受击1", "检测", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 10f, "暂无", 0f, 0, 0f, 0.1f, 0, "单次", 1, 1, "打击", 4, "暂无", "阎王检测");
            }
            else if(触发帧 == 11)
            {
                // Closing here ends the detection window even when nothing was hit. After this, a
                // late 阎王检测 report no longer calls 特效转阶段.
                是否阎王可检测 = false;
            }
            else if (触发帧 == 2)
            {
                播放音效(0);
            }
            else if (触发帧 == 3)
            {
                // Smaller box centred 4.3 ahead. Event 4 then covers the full 25-unit reach at the
                // 8.8 offset used by detection, passing -1 where this box passes 1 before the two
                // trailing knockback numbers.
                生成攻击框(new Vector2(特效底座.transform.position.x + 4.3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16.8f, 3.8f), "一技能", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 150, 2, "一技能", "击飞", 6f, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 10f, "暂无", 0f, 0, 0f, 0.1f, 0, "单次", 1, 1, "打击", 4, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 8.8f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25f, 3.8f), "一技能", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 200, 2, "一技能", "击飞", 6f, "空中受击1", "僵直", 1.5f, "地面受击2", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, -1, 15f, 10f, "暂无", 0f, 0, 0f, 0.1f, 0, "单次", 1, 1, "打击", 4, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                // Grab named 地狱道抓取 with 攻击方向 * 5.8 among its values. Facing -1 gives -5.8, so that
                // value mirrors with the facing. Event 6's smaller grab uses 攻击方向 * -5, the
                // opposite sign for the same facing.
                生成抓取框(new Vector2(特效底座.transform.position.x + 8.8f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25f, 4f), "一技能抓取", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 300, 2, "一技能", true, "地狱道抓取", "固定抓取", 0.8f, "抓取受击1", 2f, "地狱道抓取", 攻击方向* 5.8f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 2, "暂无", 1, "闪白", "暂无", "暂无");
            }
            else if(触发帧 == 6)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 8.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15f, 3f), "一技能抓取", 绑定角色, this, new float[] { 0f, 6f }, 0.2f, 400, 2, "一技能", true, "地狱道抓取", "固定抓取", 0.3f, "抓取受击2", 2f, "地狱道抓取", 攻击方向 * -5f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 7)
            {
                // Plain hits pass an empty string in one slot; this box passes 地狱道抓取 there, the
                // name used by the grabs at events 5 and 6. All four of its reaction slots are 击飞.
                生成攻击框(new Vector2(特效底座.transform.position.x + 3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 2f), "一技能破抓", 绑定角色, this, new float[] { 0f, 5f }, 0.2f, 300, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "地狱道抓取", "水平击退", 0, 1, 15f, 10f, "暂无", 0f, 0, 0f, 0.15f, 0, "暂无", 1, 3, "打击", 4, "暂无", "暂无");
            }
        }
        #endregion
        #region 一技能 - 阎王待机
        else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "阎王待机")
        {
            // This clip only plays sound 0 at event 2 and spawns one 8-wide box 2.5 units ahead of
            // the base at event 3.
            if (触发帧 == 2)
            {
                播放音效(0);
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 3.2f), "一技能", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 50, 2, "一技能", "击飞", 6f, "空中受击1", "僵直", 1.5f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f, 0, 0f, 0.1f, 0, "单次", 1, 1, "打击", 4, "暂无", "暂无");
            }
        }
        #endregion

        #region 畜生道一技能 - 熊猫
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "熊猫")
        {
            // The first 熊猫 box follows the base (跟随底座) and is centred behind it. Its x is base x
            // minus 1.5 times 攻击方向, so facing 1 from x 10 gives 8.5.
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9.5f, 3f), "熊猫", 绑定角色, this, new float[] { 0f, 9f }, 0.1f, 100, 1, "一技能", "浮空", 2f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 2, 1, 1f, 5, "暂无", 0f, 0, 0f, 0.1f, 0, "暂无", 1, 0, "暂无", 0, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                // Event 2 stacks a ground effect from 通用特效预制体[0], a heavier box, two 屏幕抖动 calls
                // and a radial blur. Camera.main must carry a RadialBlur component for the 径向模糊
                // call to have a target.
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), new Vector2(2.3f, 2.2f), 攻击方向, "砸地坑", "不跟随", this);
                生成攻击框(new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 3f), "熊猫", 绑定角色, this, new float[] { 0f, 6f }, 0.2f, 800, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 1f, 15, "暂无", 0f, 0, 0f, 0.2f, 0, "暂无", 1, 0, "暂无", 0, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3, 0.5f);

            }
            else if(触发帧 == 21)
            {
                // The wall box is spawned through 绑定角色 rather than through this effect. It passes
                // this effect's 归属 and the 阻挡 tag. Being 不跟随, it stays 0.5 units ahead of where
                // the base was.
                绑定角色.生成墙体框(new Vector2(特效底座.transform.position.x + 0.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(4.5f, 2.8f), "熊猫壁", 绑定角色, "阻挡", 归属, new float[] { 0f, 6f }, 2f);
            }
            else if (触发帧 == 3)
            {

                // Only the fourth reaction slot is set (击飞), and the box names 畜生道抓取 in the slot
                // plain hits leave empty. Its centre multiplier is 0, so facing does not shift it.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2f), "熊猫", 绑定角色, this, new float[] { 0f, 6f }, 0.2f, 200, 1, "一技能", "暂无", 13f, "空中受击1", "暂无", 14f, "空中受击1", "暂无", 14f, "空中受击1", "击飞", 13f, "空中受击1", "畜生道抓取", "水平击退", 1, 1, 1f, 15, "暂无", 0f, 0, 0f, 0.1f, 0, "单次", 1, 0, "暂无", 0, "暂无", "暂无");
            }
            else if(触发帧 == 4)
            {
                // Uses 通用特效预制体[1], so that array needs at least two entries whenever 熊猫 plays. The
                // smoke sits 1.3 units above the base.
                生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 1.3f), new Vector2(2f, 2f), 攻击方向, "分身烟雾", "不跟随", this);

            }
        }
        #endregion
        #region 畜生道一技能 - 变色龙
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "变色龙")
        {
            if (触发帧 == 1)
            {
                // Events 1 to 3 spawn 畜生道变色龙抓取 grabs that shrink from 16.5 to 13 to 11 wide while
                // their centres move from 2 to 3.2 to 3.3 ahead. Their 攻击方向 multipliers go 5.5, 0,
                // 3, so event 2's value is 0 for either facing.
                生成抓取框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16.5f, 2.2f), "一技能抓取", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 200, 2, "一技能", true, "畜生道变色龙抓取", "固定抓取", 3.5f, "抓取受击1", 2f, "畜生道变色龙抓取", 攻击方向 * 5.5f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 2, "打击", 4, "闪白", "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 3.2f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(13f, 2.2f), "一技能抓取", 绑定角色, this, new float[] { 0f, 5f }, 0.2f, 50, 2, "一技能", true, "畜生道变色龙抓取", "固定抓取", 0.6f, "空中受击2", 2f, "畜生道变色龙抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 1, "暂无", 1, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 3.3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(11f, 2.2f), "一技能抓取", 绑定角色, this, new float[] { 0f, 5f }, 0.2f, 100, 2, "一技能", true, "畜生道变色龙抓取", "固定抓取", 2, "抓取受击2", 2f, "畜生道变色龙抓取", 攻击方向 * 3f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 1, "暂无", 1, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                // Closing hit that names 畜生道变色龙抓取 in the grab slot. It passes 两次 where most boxes
                // pass 单次 or 暂无.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2.7f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(11f, 2.3f), "一技能破抓", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 300, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "畜生道变色龙抓取", "水平击退", 0, 1, 25f, 10, "暂无", 0f, 0, 0f, 0.15f, 0, "两次", 2, 3, "打击", 4, "暂无", "暂无");
                
            }
        }
        #endregion
        #region 畜生道一技能 - 地狱犬
        else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "地狱犬")
        {
            // 地狱犬 calls 水平移动 at event 1 with 13 and 25 and at event 4 with 5.5 and -100. Event 3
            // only calls 特效转阶段 with 19. Event 8 calls 动画停止解除 on the bound character, as 天道奥义超神罗
            // does at its last event.
            if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                水平移动(13f, 25);
                // The minus sign puts the centre behind the base. Facing -1 from x 10 gives 10 - 2
                // * -1 = 12.
                生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 3.6f), "奥义", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 300, 2, "奥义", "浮空", 4f, "空中受击2", "击飞", 14f, "空中受击2", "击飞", 14f, "空中受击2", "暂无", 14f, "空中受击1", "", "水平击退", 2, 1, 40f, 5, "暂无", 0f, 0, 0f, 0.1f, 0, "两次", 2, 1, "打击", 5, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                // 特效单次限位 runs before the box is built. The box reads 特效底座's position after that
                // call, so any change the call makes to the base is already in place. Event 5 uses
                // the same order with 3.5.
                特效单次限位(2f);
                生成攻击框(new Vector2(特效底座.transform.position.x - 3 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 3.8f), "奥义", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 200, 2, "奥义", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 14f, "空中受击1", "", "水平击退", 2, -1, 25f, 10, "暂无", 0f, 0, 0f, 0.25f, 0, "单次", 2, 3, "打击", 5, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                特效转阶段("", 19);
            }
            else if(触发帧 == 4)
            {
                水平移动(5.5f, -100);
            }
            else if (触发帧 == 5)
            {
                特效单次限位(3.5f);
                // Grab centred on the base with a 0 multiplier and 定格 among its options. It is
                // followed by a radial blur with 3.5 and 3.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 3.8f), "抓取", 绑定角色, this, new float[] { 0f, 10 }, 0.2f, 200, 2, "奥义", true, "畜生道地狱犬抓取", "固定抓取", 2.5f, "抓取受击2", 4f, "畜生道地狱犬抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "定格", 1, 2, "暂无", 4, "暂无", "暂无", "暂无");
                Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 3);
            }
            else if(触发帧 == 6)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 3.5f), "奥义", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 130, 2, "奥义", "浮空", 4f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 14f, "空中受击1", "", "水平击退", 2, 1, 2f, 15f, "暂无", 0f, 0, 0f, 0f, 0, "单次", 2, 3, "暂无", 4, "暂无", "暂无");
            }
            else if(触发帧 == 7)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2.7f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 3.5f), "破抓", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 300, 1, "奥义", "击飞", 17f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "畜生道地狱犬抓取", "水平击退", 1, -1, 25f, 10, "暂无", 0f, 0, 0f, 0.15f, 0, "定格", 1, 4, "打击", 4, "暂无", "暂无");
            }
            else if(触发帧 == 8)
            {
                // Hands the bound character back through 动画停止解除 once the rest of the clip's events
                // have fired.
                绑定角色.动画停止解除();
            }
        }
        else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "地狱犬小")
        {
            // Event 0 opens the window OnTriggerEnter2D checks, and event 3 closes it. A contact
            // in between calls 特效转阶段 with 21 and records the attacker in 狗追踪目标.
            if(触发帧 == 0)
            {
                是否可以触发狗防反 = true;
            }
            else if(触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                水平移动(15f, 60);
                // The move and the box both come at event 1. The box follows the base (跟随底座), so
                // it travels with whatever 水平移动 does to the effect.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 7f }, 0.32f, 600, 1, "一技能", "击飞", 17f, "空中受击2", "击飞", 19f, "空中受击2", "击飞", 19f, "空中受击2", "暂无", 14f, "空中受击1", "", "水平击退", 1, 1, 15f, 8, "暂无", 0f, 0, 0f, 0.16f, 0, "两次", 2, 2, "打击", 5, "暂无", "暂无");

            }
            else if(触发帧 == 3)
            {
                是否可以触发狗防反 = false;
            }
            else if(触发帧 == 4)
            {
                // The truth test is false for a null target, so the base only moves after a
                // counter has stored one. The new position takes x and y from the target's 底座位置
                // and sets z to 0.
                if (狗追踪目标)
                {
                    特效底座.transform.position = new Vector3(狗追踪目标.底座位置.position.x, 狗追踪目标.底座位置.position.y, 0);

                }
            }
            else if(触发帧 == 5)
            {
                // This grab is centred on the base with a 0 multiplier. When event 4 has moved the
                // base, the grab lands on the target's position from that moment.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 3f), "抓取", 绑定角色, this, new float[] { 0f, 10 }, 0.2f, 200, 2, "奥义", true, "畜生道地狱犬抓取", "固定抓取", 2.5f, "抓取受击2", 4f, "畜生道地狱犬抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "定格", 1, 2, "暂无", 4, "暂无", "暂无", "暂无");
                Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 3);
            }
            else if(触发帧 == 6)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 3f), "奥义", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 60, 2, "奥义", "浮空", 4f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 14f, "空中受击1", "", "水平击退", 2, 1, 2f, 15f, "暂无", 0f, 0, 0f, 0f, 0, "单次", 2, 3, "暂无", 4, "暂无", "暂无");
            }
            else if(触发帧 == 7)
            {
                // Closing hit for 地狱犬小. It has the same shape as 地狱犬's event 7 box but passes 150
                // instead of 300 and 0.2 instead of 0.15 before 定格.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2.7f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 3f), "破抓", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 150, 1, "奥义", "击飞", 17f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "畜生道地狱犬抓取", "水平击退", 1, -1, 25f, 10, "暂无", 0f, 0, 0f, 0.2f, 0, "定格", 1, 4, "打击", 4, "暂无", "暂无");
            }
        }
        #endregion

        #region 3a黑棒
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "3a黑棒")
        {
            // Events here use separate if statements instead of else-if. 触发帧 holds one value per
            // call, so at most one branch runs, as in an else-if chain.
            if (触发帧 == 1)
            {
                水平移动(7, 25);
                // Event 1 sets 是否飞行物 and 特效限位 and spawns the first hit together with the move. The
                // 4a clips split this into a setup event and a hit event.
                是否飞行物 = true;
                特效限位 = true;
                // 水平吸附 with 5 * 攻击方向 gives -5 for facing -1. Event 2 passes 2 * 攻击方向 instead.
                // Event 3 passes 暂无 and leaves its 2 unscaled by facing.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 1.5f), "普攻", 绑定角色, this, new float[] { 0f, 5f }, 0.15f, 40, 0, "普攻", "浮空", 3f, "空中受击2", "僵直", 0.8f, "地面受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "水平吸附", 5 * 攻击方向, 0.1f, 40f, 0f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "暂无");

            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 1.5f), "普攻", 绑定角色, this, new float[] { 0f, 5f }, 0.15f, 40, 0, "普攻", "浮空", 3f, "空中受击2", "僵直", 0.8f, "地面受击2", "暂无", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "水平吸附", 2 * 攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 1.5f), "普攻", 绑定角色, this, new float[] { 0f, 5f }, 0.2f, 80, 0, "普攻", "击飞", 9f, "空中受击1", "击飞", 11f, "空中受击1", "暂无", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, -1, 15f, 10f, "暂无", 2f, 0.1f, 20f, 0.15f, 0f, "单次", 2, 1, "自定义", 1, "暂无", "暂无");
            }
        }
        #endregion
        #region 4a竖斩1段
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "4a黑棒1")
        {
            // Event 1 only moves the effect and sets the two flags. The first hit waits for event
            // 2, centred 3 units behind the base.
            if (触发帧 == 1)
            {
                水平移动(8f, 40f);
                是否飞行物 = true;
                特效限位 = true;
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 3f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9f, 1.5f), "普攻", 绑定角色, this, new float[] { 0f, 7f }, 0.15f, 60, 0, "普攻", "浮空", 1.5f, "空中受击1", "僵直", 1f, "地面受击1", "暂无", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "水平吸附", 3 * 攻击方向, 0.15f, 20f, 0f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 1.5f), "普攻", 绑定角色, this, new float[] { 0f, 5f }, 0.2f, 120, 0, "普攻", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "暂无", 2f, 0.1f, 20f, 0.15f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "暂无");
                // The smoke is spawned through 绑定角色 and passes 绑定角色 as its last argument, not this
                // effect. It sits 1 unit ahead of the base, while this clip's boxes sit 2 and 3
                // units behind.
                绑定角色.生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向 * 1f, 特效底座.transform.position.y), new Vector2(0.6f, 0.6f), 攻击方向, "砸地烟雾1", "不跟随", 绑定角色);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
        }
        #endregion
        #region 4a竖斩2段
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "4a黑棒2")
        {
            // Same sequence as 4a黑棒1 with a longer move: 11 and 55 instead of 8 and 40. The event
            // 3 击飞 values are also higher: 10 and 12 instead of 8 and 10.
            if (触发帧 == 1)
            {
                水平移动(11f, 55f);
                是否飞行物 = true;
                特效限位 = true;
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 3f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9f, 1.5f), "普攻", 绑定角色, this, new float[] { 0f, 7f }, 0.15f, 60, 0, "普攻", "浮空", 1.5f, "空中受击1", "僵直", 1f, "地面受击1", "暂无", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "水平吸附", 3 * 攻击方向, 0.15f, 20f, 0f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 1.5f), "普攻", 绑定角色, this, new float[] { 0f, 5f }, 0.2f, 120, 0, "普攻", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "暂无", 2f, 0.1f, 20f, 0.15f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "暂无");
                绑定角色.生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向 * 1f, 特效底座.transform.position.y), new Vector2(0.6f, 0.6f), 攻击方向, "砸地烟雾1", "不跟随", 绑定角色);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
        }
        #endregion

        #region 一技能  _ 短按特效
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能短按特效")
        {
            // Hit, then a 天道一技能抓取 grab, then a hit that names that grab. The first box uses 中心吸附
            // with a 0 multiplier, so facing does not change that value.
            if(触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(17f, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 9f }, 0.15f, 150, 1, "一技能", "浮空", 3.5f, "空中受击1", "僵直", 1f, "地面受击1", "浮空", 3.5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 15f, 10f, "中心吸附", 0f * 攻击方向, 0.12f, 30, 0f, 0, "单次", 1, 0, "暂无", 3, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 2f), "一技能抓取", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 150, 2, "一技能", true, "天道一技能抓取", "固定抓取", 3.2f, "空中受击1", 2f, "天道一技能抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 0, "打击", 4, "闪白", "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 200, 1, "一技能", "击飞", 12f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "天道一技能抓取", "水平击退", 2, 1, 15f, 10f, "暂无", 2f, 0.1f, 20f, 0.15f, 0f, "单次", 1, 2, "暂无", 3, "闪黑", "暂无");
            }
        }
        #endregion
        #region 一技能  _ 长按特效
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能长按特效")
        {
            if (触发帧 == 1)
            {
                // First grab of the clip. It passes 6 after 固定抓取, while event 2's grab passes 0.2
                // there.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 2f), "一技能抓取", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 80, 2, "一技能", true, "天道一技能抓取", "固定抓取", 6f, "空中受击1", 1f, "天道一技能抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 4, "闪白", "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                // The second grab needs the bound character's 攻击状态 to be exactly 一技能2段 when event
                // 2 fires. In any other state the effect removes itself through 对象池销毁, and no
                // second grab, smoke or shake is spawned.
                if (绑定角色.攻击状态 == "一技能2段")
                {
                    生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 2f), "一技能抓取", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 100, 2, "一技能", true, "天道一技能抓取", "固定抓取", 0.2f, "空中受击1", 2f, "天道一技能抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 0, "打击", 4, "闪白", "暂无", "暂无");
                    绑定角色.生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向 * 1f, 特效底座.transform.position.y), new Vector2(1.3f, 1.3f), 攻击方向, "砸地烟雾1", "不跟随", 绑定角色);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                else
                {
                    对象池销毁();
                }
                
            }
            else if(触发帧 == 3)
            {
                // Closing hit naming 天道一技能抓取. It passes 400 where the 短按 version passes 200, and
                // 0.25 instead of 0.15 before 单次.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 400, 1, "一技能", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "天道一技能抓取", "水平击退", 2, 1, 15f, 10f, "暂无", 2f, 0.1f, 20f, 0.25f, 0f, "单次", 1, 2, "暂无", 3, "闪黑", "暂无");
            }
        }
        #endregion

        #region 一技能  _ 长按特效  -  黑棒
        else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能黑棒特效")
        {
            if(触发帧 == 1)
            {
                // 特效限位 and 是否可延长抓取 are set before the first grab. 是否可延长抓取 drops again at event 21.
                特效限位 = true;
                是否可延长抓取 = true;
                // This clip's grabs are named 天道一技能长按抓取, while this first one passes 天道一技能抓取 in
                // its later name slot. Event 2's grab passes 天道一技能长按抓取 in both.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 2f), "一技能抓取", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 120, 2, "一技能", true, "天道一技能长按抓取", "固定抓取", 6f, "空中受击1", 2f, "天道一技能抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 4, "暂无", "暂无", "暂无");
            }
            else if(触发帧 == 2)
            {
                // Same state test as 一技能长按特效. Without 一技能2段, 对象池销毁 runs instead of the heavier
                // grab.
                if (绑定角色.攻击状态 == "一技能2段")
                {
                    生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 2f), "一技能抓取", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 300, 2, "一技能", true, "天道一技能长按抓取", "固定抓取", 0.1f, "地面受击2", 7f, "天道一技能长按抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 0, "打击", 4, "闪黑", "暂无", "暂无");
                    绑定角色.生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向 * 1f, 特效底座.transform.position.y), new Vector2(1.5f, 1.5f), 攻击方向, "砸地烟雾1", "不跟随", 绑定角色);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                else
                {
                    对象池销毁();
                }
            }
            else if(触发帧 == 21)
            {
                是否可延长抓取 = false;
            }
            else if (触发帧 == 3)
            {
                播放音效(0);
                // new float[] { -1, 4f } is the only range in this file that starts below 0. All
                // the others start at 0, except event 31 of 组合技特效 at 8.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2f), "一技能", 绑定角色, this, new float[] { -1, 4f }, 0.2f, 120, 1, "一技能", "暂无", 15f, "空中受击1", "暂无", 15f, "空中受击1", "暂无", 15f, "空中受击1", "击飞", 16f, "空中受击1", "天道一技能长按抓取", "水平击退", 2, 1, 2f, 15, "暂无", 2f, 0.1f, 20f, 0.15f, 0f, "单次", 1, 1, "暂无", 3, "闪黑", "暂无");
                绑定角色.生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向 * 1f, 特效底座.transform.position.y), new Vector2(1.4f, 1.4f), 攻击方向, "砸地烟雾1", "不跟随", 绑定角色);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
        }
        #endregion

        #region 组合技  _ 特效
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技特效")
        {
            // Event 1 sets 是否飞行物 and 特效限位 and moves the effect. The following events build boxes
            // from the base and the child's height.
            if(触发帧 == 1)
            {
                是否飞行物 = true;
                特效限位 = true;
                水平移动(13, 15);
            }
            else if(触发帧 == 2)
            {
                // 特效子物体.localPosition.y is read when the event fires. A child at local y 3 gives 4
                // in each of the three 浮空 slots here, and 3 in the grab at event 21.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 4f), "组合技", 绑定角色, this, new float[] { 0f, 16 }, 0.15f, 110, 2, "组合技", "浮空", 特效子物体.localPosition.y + 1, "空中受击1", "浮空", 特效子物体.localPosition.y + 1, "空中受击1", "浮空", 特效子物体.localPosition.y + 1, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 15f, 10f, "中心吸附", 0f * 攻击方向, 0.15f, 35f, 0f, 0, "单次", 1, 0, "暂无", 3, "暂无", "暂无");
            }
            else if(触发帧 == 21)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(18f, 4f), "组合技抓取", 绑定角色, this, new float[] { 0f, 16 }, 0.2f, 130, 2, "组合技", true, "天道一技能抓取", "固定抓取", 特效子物体.localPosition.y, "抓取受击2", 4f, "天道一技能抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 2, 0, "打击", 4, "暂无", "暂无", "暂无");
            }
            else if(触发帧 == 3)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 3.5f), "组合技抓取", 绑定角色, this, new float[] { 0f, 16 }, 0.2f, 300, 2, "组合技", true, "天道一技能抓取", "固定抓取", 10f, "抓取受击1", 4f, "天道一技能抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 2, 1, "打击", 4, "闪白", "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                // Two 屏幕抖动 calls and a 反色 of 0.2 on the main camera's RadialBlur accompany the
                // 300-value grab.
                Camera.main.GetComponent<RadialBlur>().反色(0.2f);
            }
            else if(触发帧 == 31)
            {
                // The range {8, 16} starts at 8 rather than 0. Events 2 and 21 use {0, 16}, and
                // event 4 uses {0, 18}.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 3f), "组合技", 绑定角色, this, new float[] { 8f, 16 }, 0.15f, 100, 2, "组合技", "浮空", 11f, "空中受击1", "浮空", 11f, "空中受击1", "浮空", 11f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 15f, 10f, "中心吸附", 0f * 攻击方向, 0.15f, 35f, 0f, 0, "单次", 1, 0, "暂无", 3, "暂无", "暂无");
            }
            else if(触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 3f), "组合技", 绑定角色, this, new float[] { 0f, 18 }, 0.2f, 500, 1, "组合技", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "天道一技能抓取", "水平击退", 2, -1, 10f, 10, "暂无", 2f, 0.1f, 20f, 0.25f, 0f, "暂无", 1, 2, "暂无", 3, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        #endregion

        #region 天道奥义  _  超神罗
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "天道奥义超神罗")
        {
            if(触发帧 == 0)
            {
                // Event 0 calls 镜头特写不限位 on a point 10 above the base. Event 2 calls it again with
                // larger values. Event 3 calls 镜头恢复, so reaching event 3 is what undoes both.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y  + 10), 5f, 8, 1.4f, 3.2f);
            }
            else if (触发帧 == 11)
            {
                Camera.main.GetComponent<RadialBlur>().径向模糊(3, 3.5f);
            }
            else if(触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(35f, 6f), "奥义", 绑定角色, this, new float[] { 0f, 25f }, 0.15f, 220, 1, "奥义", "击飞", 5f, "空中受击1", "击飞",8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 3f, 10, "暂无", 0f * 攻击方向, 0.15f, 35f, 0f, 0, "暂无", 1, 0, "打击", 7, "暂无", "暂无");
            }
            else if(触发帧 == 2)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 10), 10f, 8, 1.4f, 10f);
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(40f, 6f), "奥义", 绑定角色, this, new float[] { 0f, 25f }, 0.15f, 280, 1, "奥义", "击飞", 9f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 8, "暂无", 0f * 攻击方向, 0.15f, 35f, 0.2f, 0f, "暂无", 1, 1, "打击", 7, "暂无", "暂无");
                // 时停(3.2f) is called on the bound character after this event's box is created.
                绑定角色.时停(3.2f);
            }
            else if(触发帧 == 21)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if(触发帧 == 3)
            {
                // 动画停止解除 and 镜头恢复 both come at the last event, so the character is released and
                // the camera restored in the same call.
                绑定角色.动画停止解除();
                战斗通用事件.Instance.镜头恢复();

            }
        }
        #endregion
        #region 天道一技能 - 1段
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "六道天道一技能1段")
        {
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(17f, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 9f }, 0.15f, 100, 1, "一技能", "浮空", 3.5f, "空中受击1", "僵直", 1f, "地面受击1", "浮空", 3.5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 15f, 10f, "中心吸附", 1f * 攻击方向, 0.12f, 30, 0f, 0, "单次", 1, 0, "暂无", 3, "暂无", "暂无");

            }
            else if (触发帧 == 2)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 2f), "一技能抓取", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 300, 2, "一技能", true, "天道一技能抓取", "固定抓取", 3.2f, "空中受击1", 2f, "天道一技能抓取", 攻击方向 * 1f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 0, "打击", 4, "闪白", "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 50, 1, "一技能", "击飞", 13, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "天道一技能抓取", "水平击退", 2, 1, 15f, 10f, "暂无", 2f, 0.1f, 20f, 0.2f, 0f, "单次", 1, 2, "暂无", 3, "闪黑", "暂无");
            }
        }
        #endregion
        #region 天道一技能 - 2段
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "六道天道一技能2段1")
        {
            if (触发帧 == 1)
            {
                // Move and flags at event 1, hits at events 2 and 3, and smoke plus one 屏幕抖动 at
                // event 3. This is the 4a黑棒1 layout with 一技能 tags.
                水平移动(10f, 45f);
                是否飞行物 = true;
                特效限位 = true;
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 3f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9f, 1.5f), "一技能", 绑定角色, this, new float[] { 0f, 8f }, 0.15f, 50, 1, "一技能", "浮空", 2f, "空中受击1", "僵直", 1f, "地面受击1", "暂无", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "水平吸附", 3 * 攻击方向, 0.15f, 20f, 0f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 1.5f), "一技能", 绑定角色, this, new float[] { 0f, 6f }, 0.2f, 100, 1, "一技能", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 2f, 0.1f, 20f, 0.15f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "暂无");
                绑定角色.生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向 * 1f, 特效底座.transform.position.y), new Vector2(0.6f, 0.6f), 攻击方向, "砸地烟雾1", "不跟随", 绑定角色);
                战斗通用事件.Instance.屏幕抖动("", 1); 
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "六道天道一技能2段2")
        {
            if (触发帧 == 1)
            {
                // Same as 六道天道一技能2段1 with a longer move (13, 60) and higher 击飞 values at event 3
                // (10 and 12).
                水平移动(13f, 60f);
                是否飞行物 = true;
                特效限位 = true;
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 3f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9f, 1.5f), "一技能", 绑定角色, this, new float[] { 0f, 8f }, 0.15f, 50, 1, "一技能", "浮空", 2f, "空中受击1", "僵直", 1f, "地面受击1", "暂无", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "水平吸附", 3 * 攻击方向, 0.15f, 20f, 0f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 1.5f), "一技能", 绑定角色, this, new float[] { 0f, 6f }, 0.2f, 100, 1, "一技能", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 2f, 0.1f, 20f, 0.15f, 0f, "单次", 1, 1, "自定义", 1, "暂无", "暂无");
                绑定角色.生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向 * 1f, 特效底座.transform.position.y), new Vector2(0.6f, 0.6f), 攻击方向, "砸地烟雾1", "不跟随", 绑定角色);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
        }
        #endregion

        #region 天道 - 超人道连携 - 天道
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "六道天道连携")
        {
            if(触发帧 == 1)
            {
                // Random.Range with int arguments excludes the upper bound. Range(0, 2) returns 0
                // or 1 with equal chance, so sound 3 or 4 plays. The same pattern picks 5 or 6, 8
                // or 9, and 1 or 2 elsewhere in this method.
                switch(UnityEngine.Random.Range(0, 2))
                {
                    case 0:
                        播放音效(3);
                        break;
                    case 1:
                        播放音效(4);
                        break;
                }
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14f, 2.5f), "一技能", 绑定角色, this, new float [] { 0f, 10 }, 0.15f, 50, 1, "一技能", "浮空", 4.5f, "空中受击1", "浮空", 4.5f, "空中受击1", "浮空", 4.5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 3f, 10, "暂无", 1f * 攻击方向, 0.12f, 30, 0f, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");

            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14f, 2.5f), "一技能", 绑定角色, this, new float[] { 0f, 10 }, 0.2f, 100, 1, "一技能", "击飞", 14f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 14f, "空中受击1", "", "水平击退", 2, 1, 5f, 10, "暂无", 2f, 0.1f, 20f, 0.15f, 0f, "单次", 1, 2, "打击", 7, "闪黑", "暂无");
            }
        }
        #endregion

        #region 天道_人间道连携
        else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "六道人间道连携")
        {
            if(触发帧 == 1)
            {
                // Reset just before the grab, so only this grab's report can make it true before
                // event 2 reads it.
                人间道抓取命中 = false;
                // The last string, 人间道抓取检测, is the one 抓取回调 compares. The grab passes 攻击方向 * -1,
                // so facing 1 gives -1 and facing -1 gives 1. It also passes -1 where most grabs
                // pass 1.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 2f), "一技能抓取", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 200, 2, "一技能", true, "人间道连携抓取", "固定抓取", 1.8f, "抓取受击2", 2f, "修罗道抓取", 攻击方向 * -1f, "暂无", 2, -1, 10f, 20f, 0f, 0f, "单次", 2, 2, "打击", 4, "闪白", "暂无", "人间道抓取检测");
            }
            else if (触发帧 == 2)
            {
                // A missed grab calls 特效转阶段 with 49. A landed grab plays sound 5 or 6 instead.
                // Events 3 and 4 then hit with small boxes centred on the base.
                if (人间道抓取命中 == false)
                {
                    特效转阶段("", 49);
                }
                else
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            播放音效(5);
                            break;
                        case 1:
                            播放音效(6);
                            break;
                    }
                }
            }
            else if (触发帧 ==3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 50, 1, "一技能", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "暂无", 16f, "空中受击1", "", "水平击退", 2, 1, 5f, 10, "暂无", 2f, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "暂无", 3, "闪白", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 50, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "人间道连携抓取", "水平击退", 2, 1, 5f, 10, "暂无", 2f, 0.1f, 20f, 0.2f, 0f, "单次", 2, 2, "暂无", 3, "闪白", "暂无");

            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "天道人间道连携")
        {
            if (触发帧 == 1)
            {
                人间道抓取命中 = false;
                // Same flow as 六道人间道连携. This grab passes 天道一技能抓取 where that clip passes 修罗道抓取.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 2f), "一技能抓取", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 200, 2, "一技能", true, "人间道连携抓取", "固定抓取", 1.8f, "抓取受击2", 2f, "天道一技能抓取", 攻击方向 * -1f, "暂无", 2, -1, 10f, 20f, 0f, 0f, "单次", 2, 2, "打击", 4, "闪白", "暂无", "人间道抓取检测");
            }
            else if(触发帧 == 2)
            {
                if(人间道抓取命中 == false)
                {
                    特效转阶段("", 49);
                }
                else
                {
                    switch (UnityEngine.Random.Range(0, 2))
                    {
                        case 0:
                            播放音效(5);
                            break;
                        case 1:
                            播放音效(6);
                            break;
                    }
                }
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 50, 1, "一技能", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "浮空", 3f, "空中受击1", "暂无", 16f, "空中受击1", "", "水平击退", 2, 1, 5f, 10, "暂无", 2f, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "暂无", 3, "闪白", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 50, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "人间道连携抓取", "水平击退", 2, 1, 5f, 10, "暂无", 2f, 0.1f, 20f, 0.2f, 0f, "单次", 2, 2, "暂无", 3, "闪白", "暂无");
                
            }
        }
        #endregion

        #region 天道_修罗道连携
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "六道修罗道连携")
        {
            if (触发帧 == 1)
            {
                // Uses the same flag and the same 人间道抓取检测 string as the 人间道 clips, so the three
                // clips share one field. Each resets it at its own event 1.
                人间道抓取命中 = false;
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(10f, 2f), "一技能抓取", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 150, 2, "一技能", true, "修罗道连携抓取", "固定抓取", 0.1f, "抓取受击2", 2.5f, "人间道抓取", 攻击方向 * 0f, "暂无", 2, -1, 10f, 20f, 0f, 0f, "单次", 2, 2, "打击", 4, "闪白", "暂无", "人间道抓取检测");
            }
            else if (触发帧 == 2)
            {
                if (人间道抓取命中 == false)
                {
                    // A miss here calls 特效转阶段 with 37 rather than 49. A hit plays sound 7 with no
                    // random choice.
                    特效转阶段("", 37);
                }
                else
                {
                    播放音效(7);
                }
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 5 }, 0.2f, 50, 1, "一技能", "浮空", 1f, "空中受击1", "浮空", 1f, "空中受击1", "浮空", 1f, "空中受击1", "暂无", 16f, "空中受击1", "", "水平击退", 2, 1, 5f, 10, "暂无", 2f, 0.1f, 20f, 0, 0, "单次", 1, 1, "暂无", 3, "闪白", "暂无");
            }
            else if (触发帧 == 4)
            {
                
                // The closing hit names 修罗道连携抓取 and passes 定格. It is followed by one 屏幕抖动 and a 反色
                // of 0.25.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 5 }, 0.2f, 50, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "修罗道连携抓取", "水平击退", 2, 1, 5f, 10, "暂无", 2f, 0.1f, 20f, 0.2f, 0f, "定格", 1, 2, "暂无", 3, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                Camera.main.GetComponent<RadialBlur>().反色(0.25f);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "天道修罗道连携")
        {
            if (触发帧 == 1)
            {
                // This clip never touches 人间道抓取命中. Its event 2 grab passes 暂无 as the last string
                // rather than 人间道抓取检测.
                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0:
                        播放音效(8);
                        break;
                    case 1:
                        播放音效(9);
                        break;
                }
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成抓取框(new Vector2(特效底座.transform.position.x + 3 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(12f, 2f), "一技能抓取", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 300, 2, "一技能", true, "修罗道连携抓取", "固定抓取", 1.3f, "空中受击2", 2f, "天道一技能抓取", 攻击方向 * 0.5f, "暂无", 2, -1, 10f, 20f, 0f, 0f, "定格", 1, 8, "暂无", 0, "闪白", "暂无", "暂无");

            }
            else if (触发帧 == 3)
            {
                // Centred 3 units ahead to match event 2's grab at the same offset. Only the
                // fourth slot, 击飞, carries a reaction.
                生成攻击框(new Vector2(特效底座.transform.position.x + 3f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 10f }, 0.2f, 50, 1, "一技能", "暂无", 13f, "空中受击1", "暂无", 15f, "空中受击1", "暂无", 15f, "空中受击1", "击飞", 16f, "空中受击1", "修罗道连携抓取", "水平击退", 2, 1, 5f, 10, "暂无", 2f, 0.1f, 20f, 0.2f, 0f, "单次", 2, 7, "暂无", 3, "闪白", "暂无");
            }
        }
        #endregion

        #region 终技  _  六道天道奥义
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "六道奥义特效")
        {
            if(触发帧 == 1)
            {
                // Events 1 and 5 call 镜头特写不限位, and only event 8 calls 镜头恢复. Event 8 has to fire
                // for the camera to be restored from here.
                战斗通用事件.Instance.镜头特写不限位(new Vector3(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 6), 30f, 8, 1f, 30f);
            }
            else if(触发帧 == 2)
            {
                Camera.main.GetComponent<RadialBlur>().径向模糊(3, 0.8f);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16.5f, 5f), "奥义", 绑定角色, this, new float[] { 0f, 8 }, 0.2f, 300, 2, "奥义", true, "六道奥义抓取", "固定抓取", 2f, "空中受击2", 3f, "六道奥义抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 0, "打击", 4, "闪白", "暂无", "暂无");
            }
            else if(触发帧 == 31)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
                // Events 31 to 35 and 331 each pair shake calls with a box that follows the base
                // (跟随底座). Event 31's box is 20 wide and the rest are 35. All but event 35 use 中心吸附
                // with a 0 multiplier.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 5f), "奥义", 绑定角色, this, new float[] { 0f, 15 }, 0.15f, 200, 1, "奥义", "击飞", 15f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "六道奥义抓取", "水平击退", 1, -1, 15f, 10, "中心吸附", 0f * 攻击方向, 0.15f, 35f, 0.2f, 0, "暂无", 1, 3, "打击", 4, "暂无", "暂无");
            }
            else if (触发帧 == 32)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
                // This is the only 击落 reaction in the file, placed in the first slot. The other
                // two slots are 击飞.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(35f, 5f), "奥义", 绑定角色, this, new float[] { 0f, 15 }, 0.15f, 180, 1, "奥义", "击落", 18f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 13f, 10, "中心吸附", 0f * 攻击方向, 0.15f, 35f, 0.13f, 0, "暂无", 1, 4, "打击", 7, "暂无", "暂无");
            }
            else if(触发帧 == 33)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(35f, 5f), "奥义", 绑定角色, this, new float[] { 0f, 15 }, 0.15f, 80, 1, "奥义", "浮空", 4f, "空中受击2", "浮空", 4f, "空中受击2", "浮空", 4f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10, "中心吸附", 0f * 攻击方向, 0.15f, 35f, 0.05f, 0, "暂无", 1, 2, "打击", 7, "暂无", "暂无");
            }
            else if(触发帧 == 331)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(35f, 5f), "奥义", 绑定角色, this, new float[] { 0f, 15 }, 0.15f, 100, 1, "奥义", "击飞", 8f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10, "中心吸附", 0f * 攻击方向, 0.15f, 35f, 0.05f, 0, "暂无", 1, 2, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 34)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(35f, 5f), "奥义", 绑定角色, this, new float[] { 0f, 15 }, 0.15f, 250, 1, "奥义", "击飞", 6, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, -1, 13f, 10, "中心吸附", 0f * 攻击方向, 0.15f, 35f, 0.55f, 0f, "暂无", 1, 5, "打击", 7, "暂无", "暂无");
                Camera.main.GetComponent<RadialBlur>().反色(0.25f);
            }
            else if(触发帧 == 35)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(35f, 5f), "奥义", 绑定角色, this, new float[] { 0f, 15 }, 0.15f, 250, 1, "奥义", "击飞", 15f, "空中受击2", "击飞", 16f, "空中受击2", "击飞", 16f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10, "暂无", 0f * 攻击方向, 0.15f, 35f, 0.3f, 0, "暂无", 1, 6, "打击", 7, "暂无", "暂无");
            }
            else if(触发帧 == 4)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30f, 5f), "奥义", 绑定角色, this, new float[] { 0f, 15 }, 0.2f, 100, 2, "奥义", true, "六道奥义抓取", "固定抓取", 6f, "抓取受击2", 3f, "六道奥义抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 0, "打击", 4, "闪白", "暂无", "暂无");
                // Plays sound 1 or 2 with equal chance after the wider 30-unit grab.
                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0:
                        播放音效(1);
                        break;
                    case 1:
                        播放音效(2);
                        break;
                }
            }
            else if(触发帧 == 5)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 5), 100, 4, 1f, 100);
            }
            else if(触发帧 == 6)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35f, 5f), "奥义", 绑定角色, this, new float[] { 0f, 8 }, 0.2f, 600, 2, "奥义", true, "六道奥义抓取", "固定抓取", 0.1f, "空中受击1", 3f, "六道奥义抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 2, 8, "暂无", 4, "闪黑", "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                // Two 屏幕抖动 calls and a 波动 with 0.7 and 40 on the main camera's RadialBlur
                // accompany the 600-value grab.
                Camera.main.GetComponent<RadialBlur>().波动(0.7f, 40);
            }
            else if (触发帧 == 7)
            {
                // Closing hit naming 六道奥义抓取. At 37 by 5.5 it is the widest box in this clip.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(37f, 5.5f), "奥义", 绑定角色, this, new float[] { 0f, 15 }, 0.15f, 200, 1, "奥义", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 17f, "空中受击1", "六道奥义抓取", "水平击退", 1, 1, 10f, 15, "暂无", 0f * 攻击方向, 0.15f, 35f, 0.2f, 0f, "暂无", 1, 4, "暂无", 7, "闪黑", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if(触发帧 == 8)
            {
                战斗通用事件.Instance.镜头恢复();
            }
        }
        #endregion
        #region 翻滚 - 炸气
        else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "炸气")
        {
            if(触发帧 == 1)
            {
                // Event 1 has only sound 10 and two 屏幕抖动 calls. The 秘卷-tagged box waits for event
                // 2.
                播放音效(10);
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if(触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9f, 2.5f), "普攻", 绑定角色, this, new float[] { 0f, 7f }, 0.15f, 300, 1, "秘卷", "击飞", 13f, "空中受击1", "僵直", 1.6f, "地面受击2", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 3f * 攻击方向, 0.15f, 20f, 0.2f, 0f, "暂无", 1, 1, "打击", 7, "闪黑", "暂无");

            }
        }
        #endregion
    }
    /// <summary>
    /// Only reports carrying 阎王检测 reach the gate. The first report while it is open closes it
    /// before calling 特效转阶段 with 32, so later reports in the same window do nothing. 特效绑定角色 and
    /// 命中目标 are not used.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "阎王检测")
        {
            if (是否阎王可检测)
            {
                是否阎王可检测 = false;
                特效转阶段("", 32);
            }
        }
    }
    /// <summary>
    /// Any report carrying 人间道抓取检测 sets the flag, whichever Character was grabbed. This method
    /// never sets it back to false; the clips do that at their event 1.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "人间道抓取检测")
        {
            人间道抓取命中 = true;
        }
    }
    /// <summary>
    /// Unity sends this when another 2D collider enters this object's trigger. The counter fires
    /// only if the window is open, the other object or one of its children has an Attack, that
    /// Attack's 归属 differs from this effect's, and it has a bound Character. Each check repeats
    /// GetComponentInChildren on the same object.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        //防反
        if (是否可以触发狗防反)
        {
            if (other.GetComponentInChildren<Attack>() != null)
            {
                if (归属 != other.GetComponentInChildren<Attack>().归属)
                {
                    if (other.GetComponentInChildren<Attack>().绑定角色 != null)
                    {
                        播放音效(0);
                        // The window is closed right after 特效转阶段, so a second collider arriving
                        // during the same window cannot start a second counter.
                        特效转阶段("", 21);
                        是否可以触发狗防反 = false;
                        // 时停 with 0.3 and 0.1, then 时缓 with 0.3 and 0.2, are both applied to this
                        // effect's bound character, not to the attacker.
                        绑定角色.时停(0.3f, 0.1f);
                        绑定角色.时缓(0.3f, 0.2f);
                        // Stored for event 4 of 地狱犬小, which moves the base onto this Character's
                        // 底座位置.
                        狗追踪目标 = other.GetComponentInChildren<Attack>().绑定角色;

                        if(other.GetComponentInChildren<Attack>().绑定特效 != null)
                        {
                            // Calls 水平移动 with 0 and 0 on the attacker's 绑定特效. This is skipped when
                            // that Attack has no bound effect.
                            other.GetComponentInChildren<Attack>().绑定特效.水平移动(0, 0);
                        }
                        
                    }
                }
            }
        }
    }
}
