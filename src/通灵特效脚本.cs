/*
 * Runs the step-by-step behaviour of effect objects by branching on two things: the name of the
 * animation clip now playing on 特效动画, and the integer each animation event passes in. B动画事件 spawns
 * hit boxes, grab boxes, walls and visual effects, plays sounds, and moves, turns or restages
 * 特效底座. The string tags handed to those spawn calls come back through 命中回调 and 抓取回调. There they
 * change facing, start other clips, apply debuffs or set fields on this same object. Update adds
 * per-frame work for the "玛修" clip only. 循环计数, 是否触发效果 and 追踪目标 are shared by several clips, and 追踪
 * snaps the base onto the nearest opposing character when one is close enough.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Random = UnityEngine.Random;


/// <summary>
/// Inherits from 攻击特效脚本 and overrides its Update, B动画事件, 命中回调 and 抓取回调. 特效动画, 特效底座, 攻击方向, 绑定角色, 归属,
/// 特殊功能, 特殊序号, 特效限位, 通用特效预制体 and the spawn helpers used throughout are not declared in this class
/// and come from that base type. The fields below are public, so the inspector or other scripts can
/// also set them.
/// </summary>
public class 通灵特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Pass counter shared by several clips. "蛤蟆仙人攻击" counts up to 6 before changing stage, "奶龙"
    /// cycles 0 to 2 to pick a detection box, and "通哥" counts replays up to 7. "鲨鱼" treats 9 as a
    /// marker that its turn-around replay has run or its grab has connected. Because the field is
    /// shared, a clip starts from whatever value the last clip left unless it resets it first, as
    /// "通哥" does at frame 1.
    /// </summary>
    public int 循环计数;
    /// <summary>
    /// Set at "忍犬" frame 0 from whether 绑定角色.角色名称 equals "疾风卡", and read at the frame-999 event to
    /// decide whether to call 追踪(6.5, 3.5). It is rewritten on every "忍犬" frame 0, so a value from
    /// an earlier cast does not carry over.
    /// </summary>
    public bool 是否专属强化;

    /// <summary>
    /// Flag shared by four clips. For "玛修" it gates the periodic scan in Update. For the "奶龙" clips
    /// it limits the "奶龙命中减速" slow to one application until "奶龙砸地" frame 0 clears it. For "鹰" it
    /// lets the "鹰检测" callback fire once. For "赛迦" frame 3 it decides whether to jump to stage 98.
    /// "赛迦" frame 1, "鹰" frame 1 and "玛修" frame 5 clear it.
    /// </summary>
    public bool 是否触发效果;
    /// <summary>
    /// Countdown in seconds, used only by the "玛修" branch of Update. "玛修" frame 3 seeds it with
    /// 0.05, and Update reloads it with 0.2 after each scan, so it stays positive while the scan is
    /// active.
    /// </summary>
    public float 效果计时器;

    /// <summary>
    /// Character remembered between events. "金木" clears it at frame 0, the "金木标记" callback fills it
    /// with the first target reported, and frames 61 and 8 move the base onto it. "赛迦" also clears
    /// it at frame 1, then reads its members at frames 61 and 62 with no null check, so it has to
    /// be assigned by then or those events throw.
    /// </summary>
    public Character 追踪目标;

    /// <summary>
    /// Targets already debuffed in the current cast of "黑山羊"/"黑山羊强化" or "螃蟹". Frame 0 of those
    /// clips clears it and the matching callbacks add to it, so a target struck by several boxes in
    /// one cast gets the debuff once. It must be non-null before those clips run, since Clear and
    /// Contains are called on it directly.
    /// </summary>
    public List<Character> 命中目标列表;

    /// <summary>
    /// Icons handed to 显示UI脚本 by the "亚古兽" clip. Indices 0 to 3 are read, so the list needs at
    /// least four entries.
    /// </summary>
    public List<Sprite> 图标贴图;

    /// <summary>
    /// Per-frame hook. Only the "玛修" clip adds work here: a repeating scan of nearby same-side
    /// characters while 是否触发效果 is set, and an animator slow-down while 绑定角色 is time-stopped. Every
    /// other clip gets only the inherited update.
    /// </summary>
    protected override void Update()
    {
        // The inherited per-frame logic runs first; everything below is added on top of it.
        base.Update();
        // Reads the first clip reported for animator layer 0. The [0] index needs a clip to be
        // playing on that layer, because an empty clip-info array makes the indexing throw. B动画事件
        // repeats the same read.
        string 当前动画名 = 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        switch (当前动画名)
        {
            case "玛修":
                // The countdown ticks only while the effect is switched on and the timer is still
                // positive. Example: frame 3 sets it to 0.05. At 60 frames per second it reaches
                // zero after about three frames; the scan then runs, and the timer is reloaded to
                // 0.2 so the next scan comes about 0.2 seconds later.
                if (是否触发效果 && 效果计时器 > 0)
                {
                    // Time.deltaTime already reflects Time.timeScale, so a global slow-down also
                    // stretches the interval between scans.
                    效果计时器 -= Time.deltaTime;
                    if (效果计时器 <= 0)
                    {
                        // The reload comes before the scan, so the 0.2 second interval does not
                        // depend on how many characters are checked.
                        效果计时器 = 0.2f;
                        // Scene-wide search on every scan. Every Character in the scene is
                        // returned and then filtered below by side and distance.
                        Character[] 所有角色 = FindObjectsOfType<Character>();
                        for (int i = 0; i < 所有角色.Count(); i++)
                        {
                            // Keeps characters on the same side as this effect. 归属 and 角色归属 are
                            // compared as strings, the same values "己方" and "敌方" that 追踪 tests.
                            if (所有角色[i] != this && 所有角色[i].角色归属 == 归属)
                            {
                                // Axis-aligned range test around the effect base: 7 units sideways
                                // and 2 units vertically, measured to each character's 底座位置.
                                // Example: base at (10, 0). A character at (16, 1.5) passes with
                                // dx 6 and dy 1.5; one at (18, 0) fails with dx 8.
                                if (Mathf.Abs(所有角色[i].底座位置.position.x - 特效底座.transform.position.x) <= 7f && Mathf.Abs(所有角色[i].底座位置.position.y - 特效底座.transform.position.y) <= 2f)
                                {
                                    // Characters whose 替身无敌计时 is still positive, and those whose
                                    // 攻击状态 is "起身", are skipped and get no call this scan.
                                    if (所有角色[i].替身无敌计时 <= 0 && 所有角色[i].攻击状态 != "起身")
                                    {
                                        // The 0.25 argument is larger than the 0.2 reload value
                                        // above, so the next call on a character who stays in
                                        // range comes before 0.25 seconds have passed.
                                        所有角色[i].定时无敌(0.25f);
                                    }
                                }
                            }
                        }
                    }
                }
                // The speed handling needs 绑定角色. With no bound character the animator speed is
                // left as it is.
                if (绑定角色 != null)
                {
                    // While 绑定角色 is time-stopped and the effect is active, the clip plays at 0.1
                    // speed.
                    if (绑定角色.是否时停 && 是否触发效果)
                    {
                        特效动画.speed = 0.1f;
                    }
                    // Restores normal speed once the time-stop ends. The != 1 check avoids
                    // rewriting the value every frame. If 是否时停 is true while 是否触发效果 is false,
                    // neither branch runs and the speed keeps its last value.
                    if (!绑定角色.是否时停 && 特效动画.speed != 1)
                    {
                        特效动画.speed = 1;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Animation-event handler. The current clip name selects a case, and 触发帧 selects a step within
    /// it. Step numbers are tags placed on the animation events, not a count: values such as 11,
    /// 21, 61 or 999 sit beside 0 to 9, so the order of the else-if chain does not give the order
    /// in which events fire. A clip name with no case does nothing.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        // Same layer-0 clip read as in Update, with the same need for a playing clip.
        string 当前动画名 = 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        switch (当前动画名)
        {
            // "熊猫": a sound, then one box 0.7 units behind the base along 攻击方向 with a shake. Base
            // x 5 facing 1 puts the box at 4.3; facing -1 puts it at 5.7.
            case "熊猫":
                if (触发帧 == 0)
                {
                    播放音效(0);
                }
                else if (触发帧 == 1)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x - 0.7f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10.5f, 3f), "熊猫", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 300, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 2, 1, 1f, 5f, "暂无", 0f, 0, 0f, 0.1f, 0f, "暂无", 1, 0, "暂无", 0, "暂无", "暂无");
                    // The shake goes through the 战斗通用事件.Instance singleton, so that object has to
                    // exist in the scene when this event fires.
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                break;
            // Same frame 0 and 1 behaviour as "熊猫", with identical box arguments, plus an extra
            // sound at frame 2. A change to the "熊猫" box has to be copied here to keep the two
            // matching.
            case "新春熊猫":
                if (触发帧 == 0)
                {
                    播放音效(0);
                }
                else if (触发帧 == 1)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x - 0.7f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10.5f, 3f), "熊猫", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 300, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 2, 1, 1f, 5f, "暂无", 0f, 0, 0f, 0.1f, 0f, "暂无", 1, 0, "暂无", 0, "暂无", "暂无");
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                else if (触发帧 == 2)
                {
                    播放音效(1);
                }
                break;
            // "蛞蝓": a sound, one wide 18 by 5.5 box at the base x (the 0f * 攻击方向 term adds
            // nothing), then a heal for same-side characters at frame 2.
            case "蛞蝓":
                if (触发帧 == 0)
                {
                    播放音效(0);
                }
                else if (触发帧 == 1)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 5.5f), "蛞蝓", 绑定角色, this, new float[] { 0f, 5f }, 0.3f, 400, 1, "通灵", "击飞", 14f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 1f, 5f, "暂无", 0f, 0, 0f, 0.1f, 0f, "暂无", 1, 0,"打击", 4);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                else if (触发帧 == 2)
                {
                    // Heals every Character whose 角色归属 matches this effect's 归属 and whose base
                    // lies within 16 units sideways and 8 vertically of the effect base. The heal
                    // is not limited to 绑定角色.
                    foreach(Character 目标 in FindObjectsOfType<Character>())
                    {
                        if(目标.角色归属 == this.归属)
                        {
                            if(MathF.Abs(目标.底座位置.position.x-特效底座.transform.position.x) <= 16f && MathF.Abs(目标.底座位置.position.y - 特效底座.transform.position.y) <= 8f)
                            {
                                // The heal is 14 percent of the target's own 总血量, truncated by the
                                // int cast. 总血量 1000 gives 140, 总血量 150 gives 21, and 总血量 7 gives
                                // 0.
                                目标.血量回复((int)(0.14f*目标.总血量));
                            }
                        }
                    }
                }
                break;
            // "鲨鱼": a move and a grab at frame 1, a second grab at frame 2, a follow-up hit at
            // frame 3, and at frame 4 a one-time turn-around that replays the clip facing the
            // other way.
            case "鲨鱼":
                if (触发帧 == 0)
                {
                    播放音效(0);
                }
                else if (触发帧 == 1)
                {
                    水平移动(12, 16);
                    生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 3f), "鲨鱼抓取", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 100, 2, "通灵", true, "鲨鱼抓取", "固定抓取", 4f, "抓取受击1", 2f, "鲨鱼抓取", 攻击方向 * 3, "水平击退", 2, 1, 25f, 5f, 0f,0, "单次", 1, 1, "打击", 1);
                }
                else if (触发帧 == 2)
                {
                    // The trailing "鲨鱼回头" is the tag that 抓取回调 matches to set 循环计数 to 9. Once that
                    // has happened, frame 4 takes its else branch and skips the turn-around.
                    生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14f, 3f), "鲨鱼抓取", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 250, 2, "通灵", true, "鲨鱼抓取", "固定抓取", 3f, "抓取受击2", 2f, "鲨鱼抓取", 攻击方向 * 2.5f, "水平击退", 2, 1, 20f, 5f, 0f,0, "单次", 1, 1, "打击", 4, "闪白", "暂无", "鲨鱼回头");
                    // 特效限位 is switched on here and back off at frame 4, just before the replay.
                    特效限位 = true;
                }
                else if (触发帧 == 3)
                {
                    // Follow-up box that repeats the grab name "鲨鱼抓取". This same pairing, a grab
                    // name followed by a later box naming it, appears in "忍犬", "犀牛", "金木", "队长",
                    // "鹰", "亚古兽3" and "亚古兽4".
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 3.5f), "鲨鱼", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 50, 1, "通灵", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "鲨鱼抓取", "水平击退", 1, 1, 15f, 10f, "暂无", 0f, 0,0f, 0.15f, 0f,"单次", 2, 0, "打击", 1);
                }
                else if (触发帧 == 4)
                {
                    // Turn-around gate. Trace: the frame-2 grab never reports "鲨鱼回头" and 循环计数 is
                    // 0, so the direction flips, 循环计数 becomes 9 and the clip jumps to stage 1. On
                    // that replayed pass 循环计数 is already 9, so it is reset to 0 and no second turn
                    // happens. The reset also leaves 0 for the next cast.
                    if (循环计数 != 9)
                    {
                        // 攻击方向 is negated in place. The rotation branches below cover only the
                        // values 1 and -1.
                        攻击方向 *= -1;
                        if (攻击方向 == -1)
                        {
                            // These are raw quaternion components (x, y, z, w), not Euler angles.
                            // The vector lies along y with w at 0, which as a unit quaternion is a
                            // half turn about the y axis. The same constructor is used for every
                            // left-facing rotation in this class, paired with Quaternion.identity
                            // for facing right.
                            特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                        }
                        else if (攻击方向 == 1)
                        {
                            特效底座.transform.rotation = Quaternion.identity;
                        }
                        循环计数 = 9;
                        特效限位 = false;

                        // Jumps to stage 1 through the base helper. Every 特效转阶段 call in this class
                        // passes an empty string as its first argument.
                        特效转阶段("", 1);
                    }
                    else
                    {
                        循环计数 = 0;
                    }
                }
                break;
            // "西瓜": at frame 0 a ground hit, a shake, a pit effect and 特效限位 switched on; at frame
            // 1 a second box followed by 水平移动(4.5, 8).
            case "西瓜":
                if (触发帧 == 0)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 3.5f), "西瓜", 绑定角色, this, new float[] { 0f, 7f }, 0.3f, 130, 1, "通灵", "击飞", 5f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 6f, "暂无", 0f, 0,0f, 0.1f, 0f, "暂无", 1, 1, "打击", 4);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    // Spawns prefab 0 of 通用特效预制体 with the effect name "圆形坑" at the base, scale 2.
                    // 通用特效预制体 needs at least one entry for this call, and at least two for "犀牛",
                    // which uses index 1.
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(2, 2), 攻击方向, "圆形坑", "不跟随", this);
                    特效限位 = true;
                }
                else if (触发帧 == 1)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 3.5f), "西瓜", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 100, 1, "通灵", "击飞", 6f, "空中受击2", "击飞", 12f, "空中受击2", "击飞", 12f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 6f, "暂无", 0f, 0,0f, 0f, 0f,"暂无", 1, 1, "打击", 4);
                    水平移动(4.5f, 8);
                }
                break;
            // "蛤蟆仙人": a sound at frame 0 and a jump to stage 0 at frame 1.
            case "蛤蟆仙人":
                if (触发帧 == 0)
                {
                    播放音效(0);
                }
                else if (触发帧 == 1)
                {
                    特效转阶段("", 0);
                }
                break;
            // "蛤蟆仙人攻击": a repeating strike clip whose length is counted by 循环计数 at frame 0.
            case "蛤蟆仙人攻击":
                if (触发帧 == 0)
                {
                    // Loop trace starting at 0: six frame-0 events raise 循环计数 to 1, 2, 3, 4, 5 and
                    // 6. The seventh finds 6, which fails the <= 5 test, so the counter is reset
                    // and the clip jumps to stage 10. The counter is not reset on entry, so a
                    // positive value left by another clip shortens the loop.
                    if (循环计数 <= 5)
                    {
                        循环计数 += 1;
                    }
                    else
                    {
                        循环计数 = 0;
                        特效转阶段("", 10);
                    }
                }
                else if (触发帧 == 1)
                {
                    // When 特殊功能 is "自来也", the same box gets two extra trailing arguments ending in
                    // "清除霸体", the tag that 命中回调 turns into 命中目标.霸体解除(). Otherwise those trailing
                    // arguments are left out.
                    if (特殊功能 == "自来也")
                    {
                        生成攻击框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 5f), "蛤蟆仙人", 绑定角色, this, new float[] { 0f, 7.5f }, 0.2f, 70, 1, "通灵", "击飞", 3f, "空中受击1", "僵直", 1.4f, "地面受击1", "触地", 1.8f, "地面受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "暂无", 0f, 0,0f, 0.05f, 0f,"单次", 1, 0, "打击", 2,"暂无", "清除霸体");
                    }
                    else
                    {
                        生成攻击框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 5f), "蛤蟆仙人", 绑定角色, this, new float[] { 0f, 7.5f }, 0.2f, 70, 1, "通灵", "击飞", 3f, "空中受击1", "僵直", 1.4f, "地面受击1", "触地", 1.8f, "地面受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "暂无", 0f, 0,0f, 0.05f, 0f,"单次", 1, 0, "打击", 2);
                    }

                    // Needs a RadialBlur component on the main camera. GetComponent returns null
                    // without one, and the 径向模糊 call then throws. The same lookup is made in every
                    // radial blur, 波动 and 反色 call in this class.
                    Camera.main.GetComponent<RadialBlur>().径向模糊(2f, 0.3f);
                }
                else if (触发帧 == 2)
                {
                    // Frame 2 repeats frame 1 with 60 in place of 70, "地面受击2" reactions and a 10f
                    // in place of 8f, again with the "自来也" variant adding "清除霸体". Unlike frame 1,
                    // it has no radial blur.
                    if (特殊功能 == "自来也")
                    {
                        生成攻击框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 5f), "蛤蟆仙人", 绑定角色, this, new float[] { 0f, 7.5f }, 0.2f, 60, 1, "通灵", "击飞", 3f, "空中受击1", "僵直", 1.4f, "地面受击2", "触地", 1.8f, "地面受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 0f, 0,0f, 0f, 0f,"单次", 1, 0, "打击", 2, "暂无", "清除霸体");
                    }
                    else
                    {
                        生成攻击框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 5f), "蛤蟆仙人", 绑定角色, this, new float[] { 0f, 7.5f }, 0.2f, 60, 1, "通灵", "击飞", 3f, "空中受击1", "僵直", 1.4f, "地面受击2", "触地", 1.8f, "地面受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 0f, 0,0f, 0f, 0f,"单次", 1, 0, "打击", 2);
                    }
                }
                break;
            // "忍犬": frame 0 records whether the bonus applies, frames 1 and 2 are boxes placed 3
            // units behind the base with a move in between, frame 999 is the optional homing,
            // frame 3 is a grab, and frame 4 is the follow-up naming "忍犬抓取".
            case "忍犬":
                if (触发帧 == 0)
                {
                    播放音效(0);
                    if (绑定角色.角色名称 == "疾风卡")
                    {
                        是否专属强化 = true;
                    }
                    else
                    {
                        是否专属强化 = false;
                    }
                }
                else if (触发帧 == 1)
                {
                    // The box sits 3 units behind the base along 攻击方向, then 水平移动(25, 20) is
                    // called. The box is spawned before the move starts.
                    生成攻击框(new Vector2(特效底座.transform.position.x - 3 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 3f), "忍犬", 绑定角色, this, new float[] { 0f, 3f }, 0.2f, 100, 1, "通灵", "浮空", 2.5f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 6f, "暂无", 0f, 0,0f, 0f, 0f,"暂无", 1, 1, "打击", 1);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    水平移动(25f, 20f);
                }
                else if (触发帧 == 2)
                {
                    特效单次限位(2);
                    生成攻击框(new Vector2(特效底座.transform.position.x - 3 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 3f), "忍犬", 绑定角色, this, new float[] { 0f, 3f }, 0.2f, 80, 1, "通灵", "浮空", 2, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 6f, "水平吸附", 2f * 攻击方向, 1.5f, 15f, 0f, 0f,"单次", 1, 0, "打击", 1);
                }else if(触发帧 == 999)
                {
                    // The frame-999 tag plays sound 1. Only when frame 0 found "疾风卡" does it also
                    // snap the base onto the nearest opposing character within 6.5 sideways and
                    // 3.5 vertically, through 追踪.
                    播放音效(1);
                    if (是否专属强化)
                    {
                        追踪(6.5f, 3.5f);
                    }
                }
                else if (触发帧 == 3)
                {
                    特效单次限位(0);
                    播放音效(1);
                    // Grab box tagged "忍犬抓取". The frame-4 box passes the same name, and both are
                    // spawned at the base x with a 6.5 by 3 size.
                    生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6.5f, 3f), "忍犬底座", 绑定角色, this, new float[] { 0f, 3f }, 0.2f, 120, 2, "通灵", true, "忍犬抓取", "固定抓取", 0.4f, "空中受击1", 3f, "忍犬抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f,0, "单次", 1, 1, "打击", 4, "闪白");
                }else if(触发帧 == 4)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(6.5f, 3f), "忍犬", 绑定角色, this, new float[] { 0f, 3f }, 0.2f, 200, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "忍犬抓取", "水平击退", 1, 1, 15f, 10f, "暂无", 0f, 0,0f, 0.15f, 0f,"单次", 2, 0, "打击", 4);
                }
                break;
            // "大象": the sound events are tagged 11 and 12, separate from the hit frames 1 and 2.
            case "大象":
                if (触发帧 == 11)
                {
                    播放音效(0);
                }
                else if (触发帧 == 12)
                {
                    播放音效(1);
                }
                else if (触发帧 == 1)
                {
                    // Boxes are placed far ahead of the base. With base x 5 facing -1, frame 1's
                    // box is at 5 + 14 × -1 = -9, and frame 2's box at 5 + 13 × -1 = -8.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 14 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(23f, 3f), "大象", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 50, 1, "通灵", "浮空", 4.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 5f, 8f, "水平吸附", -8f * 攻击方向, 0.1f, 10f, 0f, 0f,"单次", 1, 0, "暂无", 2);
                    Camera.main.GetComponent<RadialBlur>().径向模糊(1.5f, 0.3f);
                }
                else if (触发帧 == 2)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 13 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(21f, 3f), "大象", 绑定角色, this, new float[] { 0f, 7.5f }, 0.2f, 50, 1, "通灵", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f, 0,0f, 0.1f, 0f,"两次", 2, 0, "打击", 4);
                }
                break;
            // "奶龙" works as a chooser loop. Frame 1 spawns one detection box (its reactions are
            // "检测") whose callback tag depends on 循环计数. A report from that box makes 命中回调 face the
            // target and start "奶龙舔对面", "奶龙砸地2" or "奶龙喷火". Frame 0 advances the counter and, past
            // 2, plays "奶龙销毁".
            case "奶龙":
                // A plain if, not part of the chain below, so frame 3's random sound is handled
                // independently of frames 0 and 1.
                if (触发帧 == 3)
                {
                    // The int overload of Random.Range excludes its maximum, so this yields 0 or 1
                    // with equal chance and picks sound 0 or sound 5.
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        播放音效(0);
                    }
                    else
                    {
                        播放音效(5);
                    }
                }
                if (触发帧 == 0)
                {
                    // Counter trace from 0: two frame-0 events take it to 1 and then 2. The third
                    // resets it to 0 and plays "奶龙销毁". A report from a detection box also resets
                    // it to 0 in 命中回调 before it starts another clip.
                    if(循环计数 < 2)
                    {
                        循环计数 += 1;
                    }
                    else
                    {
                        循环计数 = 0;
                        // Plays the clip by name directly on the animator rather than through
                        // 特效转阶段, so the next event comes from "奶龙销毁", which has no case here.
                        特效动画.Play("奶龙销毁");
                    }
                }
                else if (触发帧 == 1)
                {
                    // At most one of these three runs, chosen by 循环计数. 0 spawns a 10 by 3 box
                    // tagged "奶龙舔对面检测对方", 1 a 15 by 6 box tagged "奶龙坠机检测对方", and 2 a 25 by 3.5 box
                    // tagged "奶龙喷火检测对方". A value outside 0 to 2 left by another clip spawns
                    // nothing.
                    if (循环计数 == 0)
                    {
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 3), "奶龙", 绑定角色, this, new float[] { 0f, 6f }, 1f, 0, 2, "秘卷", "检测", 8f, "空中受击1", "检测", 1f, "地面受击2", "检测", 1f, "地面受击2", "检测", 0f, "受击动作", "", "暂无", 2, 1, 15f, 15f, "暂无", 0, 0,0f, 0f, 0f,"单次", 1, 0, "暂无", 0, "暂无", "奶龙舔对面检测对方");
                    }
                    if (循环计数 == 1)
                    {
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 6), "散", 绑定角色, this, new float[] { 0f, 6f }, 1f, 0, 2, "秘卷", "检测", 8f, "空中受击1", "检测", 1f, "地面受击2", "检测", 1f, "地面受击2", "检测", 0f, "受击动作", "", "暂无", 2, 1, 15f, 15f, "暂无", 0, 0,0f, 0f, 0f,"单次", 1, 0, "暂无", 0, "暂无", "奶龙坠机检测对方");
                    }
                    if (循环计数 == 2)
                    {
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25, 3.5f), "散", 绑定角色, this, new float[] { 0f, 6f }, 1f, 0, 2, "秘卷", "检测", 8f, "空中受击1", "检测", 1f, "地面受击2", "检测", 1f, "地面受击2", "检测", 0f, "受击动作", "", "暂无", 2, 1, 15f, 15f, "暂无", 0, 0,0f, 0f, 0f,"单次", 1, 0, "暂无", 0, "暂无", "奶龙喷火检测对方");
                    }
                }
                break;
            // "奶龙舔对面": two hits tagged "奶龙命中减速" and a random sound at frame 3. The label strings
            // "蛤蟆仙人" and "熊猫" are reused from other clips.
            case "奶龙舔对面":
                if (触发帧 == 0)
                {
                    // A report of "奶龙命中减速" slows the target only while 是否触发效果 is false, then sets
                    // it, so later hits skip the slow until "奶龙砸地" frame 0 clears the flag.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(5f, 4f), "蛤蟆仙人", 绑定角色, this, new float[] { 0f, 7f }, 0.15f, 50, 1, "通灵", "击飞", 3f, "空中受击1", "僵直", 1.8f, "地面受击1", "击飞", 6f, "地面受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "暂无", 0f, 0,0f, 0.1f, 0f,"单次", 1, 0, "打击", 2, "暂无", "奶龙命中减速");
                }
                else if (触发帧 == 1)
                {
                    // Second hit 3 units ahead of the base, with the same "奶龙命中减速" tag, so it
                    // slows only if frame 0's box did not already set the flag.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 3f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 4f), "熊猫", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 200, 1, "通灵", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 2, 1, 1f, 5f, "暂无", 0f, 0,0f, 0.2f, 0f,"暂无", 1, 0, "暂无", 0, "暂无", "奶龙命中减速");
                }
                else if (触发帧 == 3)
                {
                    if(UnityEngine.Random.Range(0, 2) == 0)
                    {
                        播放音效(2);
                    }
                    else
                    {
                        播放音效(3);
                    }
                }
                break;
            case "奶龙砸地":
                if(触发帧 == 0)
                {
                    // Clears 是否触发效果 before this slam's box, so the next "奶龙命中减速" report can slow
                    // again.
                    是否触发效果 = false;
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 4.5f), "熊猫", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 200, 1, "通灵", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 2, 1, 1f, 5f, "暂无", 0f, 0,0f, 0.15f, 0f,"暂无", 1, 1, "暂无", 0, "暂无", "暂无");
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                break;
            // "奶龙喷火": two boxes ahead of the base, 5 and then 6 units along 攻击方向, both carrying
            // "属性" in place of "打击".
            case "奶龙喷火":
                if(触发帧 == 0)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15f, 3.5f), "蛤蟆仙人", 绑定角色, this, new float[] { 0f, 7.5f }, 0.2f, 100, 1, "通灵", "击飞", 3f, "空中受击1", "僵直", 1.8f, "地面受击1", "触地", 1.8f, "地面受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "暂无", 0f, 0,0f, 0.1f, 0f,"单次", 1, 0, "属性", 1);
                }
                else if (触发帧 == 1)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 6f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 4f), "熊猫", 绑定角色, this, new float[] { 0f, 6f }, 0.3f, 150, 1, "通灵", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 2, 1, 1f, 5f, "暂无", 0f, 0,0f, 0.2f, 0f,"暂无", 1, 0, "属性", 1);
                }
                break;
            case "奶龙砸地2":
                if(触发帧 == 0)
                {
                    // Before the frame-1 slam spawns its box at the base, snaps the base onto the
                    // nearest opposing character if it lies within 12 units sideways and 6
                    // vertically.
                    追踪(12f, 6f);
                }
                else if (触发帧 == 1)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9f, 4f), "熊猫", 绑定角色, this, new float[] { 0f, 6f }, 0.3f, 400, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 2, 1, 1f, 5f, "暂无", 0f, 0,0f, 0.2f, 0f,"暂无", 1, 1, "暂无", 0, "暂无", "暂无");
                    战斗通用事件.Instance.屏幕抖动("", 3);
                }
                break;
            // "贝壳": four boxes placed 0.3 units ahead of the base and growing from 12 by 3 to 22
            // by 4.5, with radial blur at frames 3 and 4 and a shake at frame 4.
            case "贝壳":
                if (触发帧 == 0)
                {
                    播放音效(0);
                }
                else if (触发帧 == 1)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0.3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(12f, 3f), "贝壳", 绑定角色, this, new float[] { 0f, 4f }, 0.2f, 50, 1, "通灵", "击飞", 5f, "空中受击1", "僵直", 2f, "地面受击1", "触地", 2f, "地面受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 8f, "暂无", 0f, 0,0f, 0.2f, 0f,"单次", 1, 1, "打击", 5);
                }
                else if (触发帧 == 2)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0.3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(14f, 3.5f), "贝壳", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 50, 1, "通灵", "击飞", 8f, "空中受击1", "僵直", 2f, "地面受击1", "触地", 2f, "地面受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 8f, "暂无", 0f, 0,0f, 0.1f, 0f,"单次", 2, 1, "打击", 5);
                }
                else if (触发帧 == 3)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0.3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 3.5f), "贝壳", 绑定角色, this, new float[] { 0f, 9f }, 0.1f, 80, 1, "通灵", "击飞", 2f, "空中受击1", "击飞", 10f, "空中受击1","触地", 2f, "地面受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 3f, 12f, "暂无", 0f, 0,0f, 0.05f, 0f,"单次", 2, 0, "打击", 3);
                    Camera.main.GetComponent<RadialBlur>().径向模糊(2f, 0.3f);
                }
                else if (触发帧 == 4)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0.3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(22f, 4.5f), "贝壳", 绑定角色, this, new float[] { 0f, 10f }, 0.15f, 100, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 18f, 6f, "暂无", 0f, 0,0f, 0.1f, 0f,"暂无", 2, 0, "打击", 4);
                    Camera.main.GetComponent<RadialBlur>().径向模糊(4f, 0.3f);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                }
                break;
            // "谱尼": frames 1 and 2 place three effects on one side, then mirror them on the other;
            // frames 21 and 22 are a pair of 31-unit-wide hits; frame 3 is an effect 12 ahead;
            // frames 31 and 32 are the closing hits, and frame 32 carries "谱尼命中".
            case "谱尼":
                if (触发帧 == 0)
                {
                    播放音效(1);
                }
                else if (触发帧 == 1)
                {
                    播放音效(0);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 3.5f * 攻击方向, 特效底座.transform.position.y + 1.5f), new Vector2(1,1), 攻击方向, "谱尼攻击特效", "不跟随", this);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 5.5f * 攻击方向, 特效底座.transform.position.y + 5f), new Vector2(1, 1), 攻击方向, "谱尼攻击特效", "不跟随", this);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 3f * 攻击方向, 特效底座.transform.position.y + 9f), new Vector2(1, 1), 攻击方向, "谱尼攻击特效", "不跟随", this);
                }
                else if (触发帧 == 2)
                {
                    // Frame 2 mirrors frame 1's offsets (3.5, 5.5 and 3 with x negated), each
                    // placed 0.5 higher, so the two groups stand on opposite sides of the base.
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x - 3.5f * 攻击方向, 特效底座.transform.position.y + 2f), new Vector2(1, 1), 攻击方向, "谱尼攻击特效", "不跟随", this);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x - 5.5f * 攻击方向, 特效底座.transform.position.y + 5.5f), new Vector2(1, 1), 攻击方向, "谱尼攻击特效", "不跟随", this);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x - 3f * 攻击方向, 特效底座.transform.position.y + 9.5f), new Vector2(1, 1), 攻击方向, "谱尼攻击特效", "不跟随", this);
                }
                else if (触发帧 == 21)
                {
                    // Frames 21 and 22 spawn boxes 10 units ahead with a "水平吸附" value of 2 × 攻击方向.
                    // Only frame 22 adds "闪黄".
                    生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(31f, 3f), "谱尼", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 50, 1, "通灵", "浮空", 3.5f, "空中受击2", "僵直", 2f, "地面受击1", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "水平吸附", 2f * 攻击方向, 0.1f, 12f, 0f, 0,"单次", 1, 1, "打击", 1, "暂无", "暂无");
                }
                else if (触发帧 == 22)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(31f, 3f), "谱尼", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 50, 1, "通灵", "击飞", 9f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 12f, 8f, "水平吸附", 2f * 攻击方向, 0.1f, 12f, 0.2f, 0f,"单次", 2, 1, "打击", 1, "闪黄");
                }
                else if (触发帧 == 3)
                {
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y + 0f), new Vector2(1.2f, 1.2f), 攻击方向, "谱尼攻击特效2", "不跟随", this);
                }
                else if (触发帧 == 31)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25f, 3.5f), "谱尼", 绑定角色, this, new float[] { 0f, 11f }, 0.1f, 80, 1, "通灵", "浮空", 6f, "空中受击1", "击飞", 10f, "空中受击1", "浮空", 6f, "地面受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 3f, 12f, "水平吸附", 0f, 0.1f, 12f, 0.05f, 0f,"单次", 2, 0, "打击", 1);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                else if(触发帧 == 32)
                {
                    // The "谱尼命中" tag makes 命中回调 add 3 seconds to the target's two skill cooldown
                    // timers and heal 绑定角色 by 4 percent of its 总血量.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(28f, 4f), "谱尼", 绑定角色, this, new float[] { 0f, 12f }, 0.15f, 160, 1, "通灵", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 18f, 10f, "暂无", 0f, 0,0f, 0.2f, 0f,"暂无", 2, 0, "打击", 4, "闪黄","谱尼命中");
                    Camera.main.GetComponent<RadialBlur>().径向模糊(4f, 0.3f);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                }
                break;
            // "索伦森" follows the "谱尼" layout with its own effects and the tags "索伦森命中1" and
            // "索伦森命中2". Its boxes still pass "谱尼" as the label string.
            case "索伦森":
                if (触发帧 == 0)
                {
                    播放音效(2);
                }else if(触发帧 == 11)
                {
                    // Frames 11 to 13 pair an effect from the near side (offsets -3, 3, 8) with
                    // one from the far side (28, 23, 18), rising from height 10 to 13. The two
                    // columns close in on each other and end around 13 units ahead.
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x - 3 * 攻击方向, 特效底座.transform.position.y + 10f), new Vector2(1, 1), 攻击方向, "索伦森攻击特效", "不跟随", this);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 28f * 攻击方向, 特效底座.transform.position.y + 10f), new Vector2(1, 1), 攻击方向, "索伦森攻击特效2", "不跟随", this);
                }
                else if (触发帧 == 12)
                {
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 3f * 攻击方向, 特效底座.transform.position.y + 11f), new Vector2(1, 1), 攻击方向, "索伦森攻击特效", "不跟随", this);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 23f * 攻击方向, 特效底座.transform.position.y + 11f), new Vector2(1, 1), 攻击方向, "索伦森攻击特效2", "不跟随", this);
                }
                else if (触发帧 == 13)
                {
                    播放音效(0);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 8f * 攻击方向, 特效底座.transform.position.y + 13f), new Vector2(1, 1), 攻击方向, "索伦森攻击特效", "不跟随", this);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 18f * 攻击方向, 特效底座.transform.position.y + 13f), new Vector2(1, 1), 攻击方向, "索伦森攻击特效2", "不跟随", this);
                }
                else if (触发帧 == 21)
                {
                    // Frames 21 to 23 repeat one 30 by 2.5 box 12 units ahead. The middle one
                    // launches with "击飞"; frames 22 and 23 both carry "索伦森命中1".
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30f, 2.5f), "谱尼", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 40, 1, "通灵", "浮空", 3.5f, "空中受击2", "僵直", 2f, "地面受击1", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "水平吸附", 0f*攻击方向, 0.1f, 15f, 0f, 0,"单次", 1, 1, "打击", 1, "暂无", "暂无");
                }
                else if (触发帧 == 22)
                {
                    // "索伦森命中1" calls 秘卷通灵功能.秘卷通灵减攻击(0.2, 8) on the target each time it is
                    // reported. There is no per-target list here as there is for "黑山羊命中", so each
                    // reported hit from frames 22 and 23 calls it.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30f, 2.5f), "谱尼", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 40, 1, "通灵", "击飞", 9f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 12f, 8f, "水平吸附", 0f*攻击方向, 0.1f, 15f, 0.2f, 0f,"单次", 2, 1, "打击", 1, "闪黑","索伦森命中1");
                }
                else if (触发帧 == 23)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30f, 2.5f), "谱尼", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 40, 1, "通灵", "浮空", 3.5f, "空中受击2", "僵直", 2f, "地面受击1", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "水平吸附", 0f * 攻击方向, 0.1f, 15f, 0f, 0,"单次", 1, 1, "打击", 1, "暂无","索伦森命中1");
                }
                else if (触发帧 == 3)
                {
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y + 0f), new Vector2(1.2f, 1.2f), 攻击方向, "索伦森攻击特效3", "不跟随", this);
                }
                else if (触发帧 == 31)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25f, 3.5f), "谱尼", 绑定角色, this, new float[] { 0f, 11f }, 0.1f, 80, 1, "通灵", "浮空", 6f, "空中受击1", "击飞", 10f, "空中受击1", "浮空", 6f, "地面受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 3f, 12f, "水平吸附", 0f, 0.1f, 12f, 0.05f, 0f, "单次", 2, 0, "打击", 1);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                else if (触发帧 == 32)
                {
                    // "索伦森命中2" inverts the colours through RadialBlur and calls 伤害结算 on the target
                    // with 3 percent of the target's 总血量, truncated: 总血量 1500 gives 45.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(28f, 4f), "谱尼", 绑定角色, this, new float[] { 0f, 12f }, 0.15f, 160, 1, "通灵", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 18f, 10f, "暂无", 0f, 0,0f, 0.2f, 0f,"暂无", 2, 0, "打击", 4, "闪黑", "索伦森命中2");
                    战斗通用事件.Instance.屏幕抖动("", 1);
                }
                break;
            // "花火": frame 1 picks a sound and speeds up the owner, frame 2 adds the owner effect
            // and a screen filter with a wide hit, frame 3 hits at the owner, and frame 4 grants
            // owner buffs and a final hit.
            case "花火":
                if (触发帧 == 1)
                {
                    if(MyTools.生成随机数(0,1) == 0)
                    {
                        播放音效(0);
                    }
                    else
                    {
                        播放音效(1);
                    }
                    // Calls 移速增加(0.6, 1.5) on 绑定角色, the character that owns the effect, not on any
                    // target.
                    绑定角色.移速增加(0.6f, 1.5f);
                }
                else if(触发帧 == 2)
                {
                    if (MyTools.生成随机数(0, 1) == 0)
                    {
                        播放音效(2);
                    }
                    else
                    {
                        播放音效(3);
                    }
                    // The first effect is spawned by 绑定角色 at the character's base, with "跟随底座" and
                    // the character as owner. The filter effect is spawned by this object at the
                    // main camera position, with "跟随相机".
                    绑定角色.生成纯特效(通用特效预制体[0], new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1f, 1f), 攻击方向, "花火攻击特效", "跟随底座",绑定角色);
                    生成纯特效(通用特效预制体[0], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), 攻击方向, "花火滤镜", "跟随相机", this);
                    // The wide 25 by 4 hit at frame 2 is placed at the effect base, while frames 3
                    // and 4 use the owner's position.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25f, 4f), "花火", 绑定角色, this,new float[] { 0f, 5f }, 0.2f, 200, 1, "通灵", "击飞", 6f, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "暂无", 0f, 0.1f, 15f, 0.1f, 0f,"单次", 1, 0, "打击", 5,"暂无","暂无");
                }else if(触发帧 == 3)
                {
                    // Frames 3 and 4 place their boxes at 绑定角色's 底座位置 rather than at 特效底座, so they
                    // land where the character stands when the event fires.
                    生成攻击框(new Vector2(绑定角色.底座位置.position.x+ 0f * 攻击方向, 绑定角色.底座位置.position.y), "不跟随", new Vector2(10f, 3f), "花火", 绑定角色, this, new float[] { 0f, 5f }, 0.2f, 200, 1, "通灵", "击飞", 5f, "空中受击1", "僵直", 2f, "地面受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "中心吸附", 0f* 攻击方向, 0.1f, 15f, 0f, 0f,"单次", 1, 0, "打击", 5,"暂无", "暂无");
                }
                else if (触发帧 == 4)
                {
                    // Frame 4 applies the owner buffs: 奥义点变动(1), 秘卷通灵功能.通灵加暴击(20, 8), and a "攻击增加"
                    // effect with final argument 8, followed by a last hit.
                    绑定角色.奥义点变动(1);
                    秘卷通灵功能.Instance.通灵加暴击(20f, 8f, 绑定角色);
                    // Resources.Load runs on every frame-4 event and returns null when no asset
                    // named "buff特效" exists in a Resources folder.
                    绑定角色.生成纯特效(Resources.Load<GameObject>("buff特效"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1, 1),(int)绑定角色.攻击方向.x, "攻击增加", "跟随角色", 绑定角色, 8f);
                    生成攻击框(new Vector2(绑定角色.底座位置.position.x + 0f * 攻击方向, 绑定角色.底座位置.position.y), "不跟随", new Vector2(13f, 3f), "花火", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 200, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "暂无", 0f, 0,0f, 0.15f, 0f,"单次", 2, 1, "打击", 5,"暂无", "暂无");
                }
                break;
            // "通哥": frame 1 resets 循环计数, shows smoke and raises a "阻挡" wall in front; frame 2 hits
            // and adds two "弹墙" walls at the map edges; frame 3 loops back to stage 8 while the
            // counter is below 7.
            case "通哥":
                if(触发帧 == 1)
                {
                    播放音效(0);
                    循环计数 = 0;
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y+2f), new Vector2(2, 2), 攻击方向, "分身烟雾", "不跟随", this);
                    // The wall is created through 绑定角色, 1.5 units ahead of the base with a size of
                    // 2.5 by 3.5 and a final argument of 4. This effect's 归属 is passed as its
                    // side.
                    绑定角色.生成墙体框(new Vector2(特效底座.transform.position.x + 1.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(2.5f, 3.5f), "通哥", 绑定角色, "阻挡", 归属, new float[] { 0f, 7f }, 4f);
                }else if(触发帧 == 2)
                {
                    播放音效(2);
                    // The hit that goes with the walls. Its "定格" setting and 85f value differ from
                    // the other "通灵" boxes in this clip.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0.3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(12f, 3f), "通哥", 绑定角色, this, new float[] { 0f, 10f }, 0.2f, 150, 1, "通灵", "浮空", 2.5f, "空中受击2", "击飞", 12f, "空中受击2", "击飞", 12f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 85f, 3f, "暂无", 0f, 0,0f, 0.15f, 0f,"定格", 1, 0, "打击", 3);
                    // Two "弹墙" walls go at 战斗通用事件.地图x轴边缘[0] and [1], both at y -2. Apart from
                    // position, the only difference between the two calls is the second number
                    // after "水平击退": 1 for the edge-0 wall and -1 for the edge-1 wall.
                    战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[0], -2), "不跟随", new Vector2(2, 8), "弹墙", 绑定角色, "反弹", new float[] { 0, 12}, 0.4f, 50, 2, 6f, "水平击退", 1, 1, 65f, 3f, 0.1f, "单次", 2);
                    战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[1], -2), "不跟随", new Vector2(2, 8), "弹墙", 绑定角色, "反弹", new float[] { 0, 12 }, 0.4f, 50, 2, 6f, "水平击退", 1, -1, 65f, 3f, 0.1f, "单次", 2);
                }else if(触发帧 == 3)
                {
                    // Replay counter. 循环计数 is 0 after frame 1, and each frame-3 event below 7
                    // increments it and jumps to stage 8, so seven jumps are made. On the eighth
                    // frame-3 event the count is 7 and nothing happens, so the clip runs on to
                    // frames 4 and 5.
                    if (循环计数 < 7)
                    {
                        循环计数 += 1;
                        特效转阶段("", 8);
                    }
                }
                else if (触发帧 == 4)
                {
                    播放音效(1);
                }
                else if (触发帧 == 5)
                {
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2f), new Vector2(2, 2), 攻击方向, "分身烟雾", "不跟随", this);
                    播放音效(3);
                }
                break;
            // "犀牛": an opening hit; a run of hits at 21 to 23 with a 25-unit move; a turn-around
            // and second run at 24; a grab at 31; and a finishing hit at 32 that names "犀牛抓取".
            case "犀牛":
                if (触发帧 == 0)
                {
                    播放音效(0);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 3f), new Vector2(2.5f, 2.5f), 攻击方向, "分身烟雾", "不跟随", this);
                }else if(触发帧 == 1)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(14f, 3f), "犀牛", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 100, 1, "通灵", "击飞", 6f, "空中受击1", "僵直", 2f, "地面受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "暂无", 0f, 0,0f, 0.2f, 0f,"单次", 1, 1, "打击", 3);
                }
                else if (触发帧 == 21)
                {
                    播放音效(2);
                    // 水平移动(25, 50) is called after the box is spawned. The box carries a "水平吸附"
                    // value of 5 × 攻击方向.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(22f, 3f), "犀牛", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 80, 1, "通灵", "浮空", 4f, "空中受击2", "僵直", 2f, "地面受击1", "浮空", 3f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "水平吸附", 5f*攻击方向, 0.15f, 30f, 0f, 0f,"单次", 1, 1, "打击", 5);
                    水平移动(25, 50);
                }
                else if (触发帧 == 22)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(22f, 3f), "犀牛", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 60, 1, "通灵", "浮空", 4f, "空中受击2", "僵直", 2f, "地面受击1", "浮空", 3f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "水平吸附", 5f * 攻击方向, 0.15f, 30f, 0f, 0f,"单次", 1, 1, "打击", 5);
                }
                else if (触发帧 == 23)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(22f, 3f), "犀牛", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 80, 1, "通灵", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "暂无", 4f*攻击方向, 0.15f, 30f, 0.15f, 0f,"单次", 1, 1, "打击", 5);
                    // 特效单次限位(-4) is called at frames 23 and 31, together with the "砸地坑" effect
                    // from prefab index 1.
                    特效单次限位(-4);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(2.5f, 2.5f), 攻击方向, "砸地坑", "不跟随", this);
                }
                else if (触发帧 == 24)
                {
                    // Frame 24 reverses 攻击方向 and the rotation before spawning its box, so the box
                    // offset of 1 × 攻击方向 uses the new direction.
                    攻击方向 *= -1;
                    if (攻击方向 == -1)
                    {
                        特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    else if (攻击方向 == 1)
                    {
                        特效底座.transform.rotation = Quaternion.identity;
                    }
                    播放音效(2);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(22f, 3f), "犀牛", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 80, 1, "通灵", "浮空", 4f, "空中受击2", "僵直", 2f, "地面受击1", "浮空", 3f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "水平吸附", 5f * 攻击方向, 0.15f, 30f, 0f, 0f,"单次", 1, 1, "打击", 5);
                    水平移动(21, 45);
                }else if (触发帧 == 31)
                {
                    // Grab tagged "犀牛抓取" at the base, 20 wide. It passes "躺地" where most grabs
                    // pass "抓取受击1" or "抓取受击2".
                    生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 3f), "犀牛", 绑定角色, this, new float[] { 0f, 6f }, 0.2f, 100, 2, "通灵", true, "犀牛抓取", "固定抓取", 0.1f, "躺地", 3f, "犀牛抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f,0, "单次", 1, 1, "打击", 4, "闪白");
                    特效单次限位(-4);
                    播放音效(3);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(2.5f, 2.5f), 攻击方向, "砸地坑", "不跟随", this);
                }
                else if (触发帧 == 32)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(22f, 3f), "犀牛", 绑定角色, this, new float[] { 0f, 9f }, 0.2f, 150, 1, "通灵", "暂无", 16f, "空中受击1", "暂无", 18f, "空中受击1", "暂无", 18f, "空中受击1", "击飞", 12f, "空中受击1", "犀牛抓取", "水平击退", 1, 1, 15f, 10f, "暂无", 4f*攻击方向, 0.12f, 30f, 0.25f, 0f,"单次", 1, 1, "打击", 3);
                    播放音效(1);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 3f), new Vector2(2.5f, 2.5f), 攻击方向, "分身烟雾", "不跟随", this);
                }
                break;
            // "金木": frame 0 clears 追踪目标, the "金木标记" hits at frames 5 and 7 record the first
            // target, and frames 61 and 8 move to that target.
            case "金木":
                if (触发帧 == 0)
                {
                    播放音效(0);
                    追踪目标 = null;
                }else if(触发帧 == 1)
                {
                    播放音效(5);
                    // Frames 1 and 4 spawn the same grab, tagged "金木抓取", 7.5 units ahead. Within
                    // the spawn calls, their 180 and 100 values are the only difference.
                    生成抓取框(new Vector2(特效底座.transform.position.x + 7.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 2.5f), "金木", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 180, 2, "通灵", true, "金木抓取", "固定抓取", 0.1f, "抓取受击2", 3f, "金木抓取", 攻击方向 * 4.5f, "暂无", 2, 1, 10f, 20f, 0f,0, "两次", 2, 1, "打击", 4, "闪红");
                    战斗通用事件.Instance.屏幕抖动("", 1);
                }else if(触发帧 == 2)
                {
                    播放音效(2);
                    // The follow-up box sits 12 units ahead, past the grab's centre, with a "水平吸附"
                    // value of -11 × 攻击方向.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(10f, 2.5f), "金木", 绑定角色, this, new float[] { 0f, 6f }, 0.2f, 30, 1, "通灵", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 17f, "空中受击1", "金木抓取", "水平击退", 1, 1, 15f, 10f, "水平吸附", -11f*攻击方向, 0.2f, 40f, 0.15f, 0f,"单次", 2, 2, "打击", 3);
                }
                else if (触发帧 == 3)
                {
                    播放音效(6);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 4.8f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15f, 2.5f), "金木", 绑定角色, this, new float[] { 0f, 10f }, 0.2f, 50, 1, "通灵", "浮空", 2f, "空中受击2", "僵直", 2f, "地面受击1", "浮空", 2f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 15f, "暂无", 5f*攻击方向, 0.15f, 30f, 0f,0f, "单次", 1, 3, "打击", 5);
                }else if(触发帧 == 4)
                {
                    播放音效(1);
                    播放音效(5);
                    生成抓取框(new Vector2(特效底座.transform.position.x + 7.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 2.5f), "金木", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 100, 2, "通灵", true, "金木抓取", "固定抓取", 0.1f, "抓取受击2", 3f, "金木抓取", 攻击方向 * 4.5f, "暂无", 2, 1, 10f, 20f, 0f,0, "两次", 2, 1, "打击", 4, "闪红");
                    战斗通用事件.Instance.屏幕抖动("", 1);
                }
                else if (触发帧 == 5)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(10f, 2.5f), "金木", 绑定角色, this, new float[] { 0f, 6f }, 0.2f, 30, 1, "通灵", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "金木抓取", "水平击退", 1, 1, 15f, 10f, "暂无", 0f * 攻击方向, 0.2f, 40f, 0.15f, 0f,"单次", 2, 3, "打击", 3, "暂无","金木标记");
                }
                else if (触发帧 == 6)
                {
                    播放音效(2);
                    播放音效(7);
                    // 水平移动(12, 40) at frame 6 comes before frame 61's jump. That jump overrides
                    // the resulting position only when a target was marked.
                    水平移动(12, 40);
                }else if(触发帧 == 61)
                {
                    // Frame 61 moves the base onto the marked target if one was recorded.
                    // Otherwise the base stays where it is.
                    if (追踪目标 != null)
                    {
                        特效底座.transform.position = 追踪目标.底座位置.position;
                    }
                }else if(触发帧 == 7)
                {
                    播放音效(3);
                    特效单次限位(0);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 4f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(11.5f, 2.5f), "金木", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 120, 1, "通灵", "浮空", 6f, "空中受击2", "浮空", 6f, "空中受击2", "浮空", 6f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "水平吸附", -1f * 攻击方向, 0.15f, 30f, 0.2f, 0f,"单次", 2, 4, "打击", 3, "暂无","金木标记");
                }
                else if (触发帧 == 8)
                {
                    // Frame 8 jumps onto the marked target or, with none, calls 水平瞬移(4), and then
                    // reverses facing. The position change happens before the flip.
                    if (追踪目标 != null)
                    {
                        特效底座.transform.position = 追踪目标.底座位置.position;
                    }
                    else
                    {
                        水平瞬移(4);
                    }
                    攻击方向 *= -1;
                    if (攻击方向 == -1)
                    {
                        特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    else if (攻击方向 == 1)
                    {
                        特效底座.transform.rotation = Quaternion.identity;
                    }
                    特效单次限位(0);
                }
                else if (触发帧 == 9)
                {
                    播放音效(6);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 4f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(12f, 2.5f), "金木", 绑定角色, this, new float[] { 0f, 12f }, 0.2f, 120, 1, "通灵", "击飞", 9f, "空中受击2", "击飞", 12f, "空中受击2", "暂无", 12f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 18f, 7f, "暂无", 5f*攻击方向, 0.15f, 30f, 0.15f, 0f,"单次", 2, 4, "打击", 3, "暂无","暂无");
                }
                else if (触发帧 == 10)
                {
                    播放音效(8);
                    播放音效(4);
                }
                else if (触发帧 == 11)
                {
                    // Final hit 3.6 units ahead with "定格", "闪红" and a double shake.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 3.6f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(14.5f, 2.5f), "金木", 绑定角色, this, new float[] { 0f, 12f }, 0.2f, 200, 1, "通灵", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 10f, "暂无", 5f*攻击方向, 0.15f, 30f, 0.25f, 0f,"定格", 2, 5, "打击", 5, "闪红");
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                break;
            // "队长": frames 21 and 22 are the opening pair, frame 3 teleports 18 and strikes back
            // behind the new position, and frame 4 finishes with a hit naming "队长抓取".
            case "队长":
                if (触发帧 == 1)
                {
                    播放音效(0);
                }else if(触发帧 == 21)
                {
                    生成纯特效(通用特效预制体[0], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), 攻击方向, "队长攻击滤镜", "跟随相机", this);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 8f * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "队长攻击特效1", "不跟随", this);
                    // The frame-21 box carries "队长命中1", which slows each reported target with
                    // 移速减少(0.7, 3).
                    生成攻击框(new Vector2(特效底座.transform.position.x + 7.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(21f, 2.5f), "队长", 绑定角色, this, new float[] { 0f, 5 }, 1.5f, 200, 1, "通灵", "浮空", 1f, "空中受击1", "僵直", 1.5f, "地面受击1", "浮空", 1f, "空中受击1", "暂无", 17f, "空中受击1", "", "水平击退", 1, 1, 1f, 10f, "中心吸附", 0.5f * 攻击方向, 0.1f, 20f, 0.25f, 0, "单次", 2, 1, "暂无", 3, "闪蓝", "队长命中1");
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.3f);
                }else if(触发帧 == 22)
                {
                    // Only this visual effect's x is clamped into 地图x轴边缘[0]..[1]; the grab box
                    // beside it is not. Example: base x 30 facing 1 with edges -40 and 35 gives
                    // 38, clamped to 35. Clamp expects edge 0 to be the smaller value.
                    生成纯特效(通用特效预制体[0], new Vector2(Mathf.Clamp(特效底座.transform.position.x + 8f * 攻击方向, 战斗通用事件.Instance.地图x轴边缘[0], 战斗通用事件.Instance.地图x轴边缘[1]), 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "队长攻击特效2", "不跟随", this);
                    生成抓取框(new Vector2(特效底座.transform.position.x + 7.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(19f, 2.5f), "队长", 绑定角色, this, new float[] { 0f, 6f }, 0.2f, 300, 2, "通灵", true, "队长抓取", "固定抓取", 1, "抓取受击1", 3.5f, "队长抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f,0, "两次", 2, 1,"暂无",4);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                }else if(触发帧 == 3)
                {
                    // 水平瞬移(18) runs before the box is placed, and the box sits 10 units behind the
                    // new base position (x minus 10 × 攻击方向).
                    水平瞬移(18);
                    生成纯特效(通用特效预制体[0], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), 攻击方向, "队长攻击滤镜", "跟随相机", this);
                    生成攻击框(new Vector2(特效底座.transform.position.x - 10 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(18f, 2f), "队长", 绑定角色, this, new float[] { 0f, 6 }, 0.2f, 150, 1, "通灵", "击飞", 8f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击2", "暂无", 0f, "暂无", "", "水平击退", 1, 1, 25f, 10f, "中心吸附", 0f * 攻击方向, 0.15f, 40f, 0f, 0f,"单次", 2, 2,"暂无", 3, "闪蓝");
                }
                else if (触发帧 == 4)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x - 10 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(18f, 2.5f), "队长", 绑定角色, this, new float[] { 0f, 6 }, 0.2f, 300, 1, "通灵", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "队长抓取", "水平击退", 1, 1, 15f, 10f, "暂无", 0f * 攻击方向, 0.2f, 40f, 0.2f, 0f, "暂无", 2, 3, "暂无", 3, "闪白");
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    // Frame 4 calls 屏幕抖动 twice with the same arguments, as several other cases do.
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                break;
            // "怒鬼1", "怒鬼2" and "怒鬼3" share one pattern: smoke at frames 0 and 4, a 30 by 5
            // detection box at frame 11 tagged "怒鬼检测", and moving hits from frame 1 on, with 特效限位
            // switched on at frame 1.
            case "怒鬼1":
                if (触发帧 == 0)
                {
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2f), new Vector2(2, 2), 攻击方向, "分身烟雾", "不跟随", this);
                }
                else if (触发帧 == 11)
                {
                    // A report of "怒鬼检测" makes 命中回调 turn the base toward the target when the
                    // target is behind the current facing. The box uses "检测" reactions.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(30f, 5), "怒鬼", 绑定角色, this, new float[] { 0f, 6f }, 0.2f, 0, 2, "通灵", "检测", 1f, "空中受击1", "检测", 1f, "地面受击2", "检测", 1f, "地面受击2", "检测", 0f, "受击动作", "", "暂无", 2, 1, 15f, 15f, "暂无", 0,0,0f, 0f,0f,"暂无", 1, 0, "暂无", 0, "暂无", "怒鬼检测");
                }
                else if (触发帧 == 1)
                {
                    特效限位 = true;
                    水平移动(1, 20f);
                    播放音效(2);
                    // The box is placed 1 unit behind the base and is spawned right after 水平移动(1,
                    // 20) is called.
                    生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 3f), "怒鬼", 绑定角色, this, new float[] { 0f, 6.5f }, 0.2f, 150, 1, "通灵", "击飞", 6f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "水平吸附", 3f*攻击方向, 0.15f, 30f, 0.15f, 0f,"单次", 2, 1, "打击", 4);
                }
                else if (触发帧 == 2)
                {
                    水平移动(2f, 25f);
                    播放音效(3);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11f, 3f), "怒鬼", 绑定角色, this, new float[] { 0f, 6.5f }, 0.2f, 120, 1, "通灵", "击飞", 4f, "空中受击2", "僵直", 1.5f, "地面受击1", "暂无", 6f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "水平吸附", 3f * 攻击方向, 0.15f, 30f, 0f, 0f,"单次", 1, 1, "斩击", 1);
                }
                else if (触发帧 == 3)
                {
                    水平移动(2f, 25f);
                    播放音效(3);
                    生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 3f), "怒鬼", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 120, 1, "通灵", "击飞", 6f, "空中受击1", "僵直", 1.5f, "地面受击2", "暂无", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 10f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0.15f, 0f,"单次", 1, 1, "斩击", 1);
                }else if(触发帧 == 4)
                {
                    播放音效(1);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2f), new Vector2(2, 2), 攻击方向, "分身烟雾", "不跟随", this);
                }
                break;
            case "怒鬼2":
                if (触发帧 == 0)
                {
                    播放音效(1);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2f), new Vector2(2, 2), 攻击方向, "分身烟雾", "不跟随", this);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(13f, 3f), "怒鬼", 绑定角色, this, new float[] { 0f, 7.5f }, 0.2f, 100, 1, "通灵", "击飞", 6f, "空中受击1", "僵直", 2f, "地面受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 5f, "暂无", 0f, 0,0f, 0.2f, 0f,"单次", 1, 1, "打击", 3);
                }
                else if (触发帧 == 11)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(30f, 5), "怒鬼", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 0, 2, "通灵", "检测", 1f, "空中受击1", "检测", 1f, "地面受击2", "检测", 1f, "地面受击2", "检测", 0f, "受击动作", "", "暂无", 2, 1, 15f, 15f, "暂无", 0,0,0f, 0f,0f,"暂无", 1, 0, "暂无", 0, "暂无", "怒鬼检测");
                }
                else if (触发帧 == 1)
                {
                    特效限位 = true;
                    水平移动(8f, 35f);
                }
                else if (触发帧 == 2)
                {
                    播放音效(4);
                    // "怒鬼2" frame 2 box is 1.8 units behind the base with a "水平吸附" value of 6.5 ×
                    // 攻击方向.
                    生成攻击框(new Vector2(特效底座.transform.position.x - 1.8f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 3f), "怒鬼", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 180, 1, "通灵", "击飞", 7f, "空中受击2", "击飞", 10f, "地面受击1", "击飞", 10f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "水平吸附", 6.5f * 攻击方向, 0.15f, 30f, 0.1f, 0f,"单次", 1, 2, "打击", 4);
                }else if(触发帧 == 3)
                {
                    播放音效(5);
                    水平移动(3f, 30f);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 3f), "怒鬼", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 180, 1, "通灵", "击飞", 7f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 10f, "暂无", 4f * 攻击方向, 0.15f, 30f, 0.05f, 0f, "单次", 1, 2, "打击", 4);
                }
                else if (触发帧 == 4)
                {
                    播放音效(1);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2f), new Vector2(2, 2), 攻击方向, "分身烟雾", "不跟随", this);
                }
                break;
            case "怒鬼3":
                if (触发帧 == 0)
                {
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2f), new Vector2(2, 2), 攻击方向, "分身烟雾", "不跟随", this);
                }
                else if (触发帧 == 11)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(30f, 5), "怒鬼", 绑定角色, this, new float[] { 0f, 6.5f }, 0.2f, 0, 2, "通灵", "检测", 1f, "空中受击1", "检测", 1f, "地面受击2", "检测", 1f, "地面受击2", "检测", 0f, "受击动作", "", "暂无", 2, 1, 15f, 15f, "暂无", 0,0,0f, 0f,0f,"暂无", 1, 0, "暂无", 0, "暂无", "怒鬼检测");
                }else if(触发帧 == 1)
                {
                    特效限位 = true;
                    水平移动(22f, 50f);
                    播放音效(6);
                    // "怒鬼3" starts a long 22-unit move at frame 1, with its box 2.3 units behind
                    // the base.
                    生成攻击框(new Vector2(特效底座.transform.position.x - 2.3f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14f, 3f), "怒鬼", 绑定角色, this, new float[] { 0f, 5f }, 0.4f, 80, 1, "通灵", "浮空", 3f, "空中受击2", "击飞", 8f, "地面受击2", "击飞", 8f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "水平吸附", 4f * 攻击方向, 0.15f, 30f, 0.1f, 0f,"单次", 2, 3, "打击", 5);
                }
                else if(触发帧 == 2)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11f, 3f), "怒鬼", 绑定角色, this, new float[] { 0f, 5f }, 0.2f, 50, 1, "通灵", "浮空", 3f, "空中受击2", "僵直", 1.5f, "地面受击1", "暂无", 6f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "中心吸附", 3f * 攻击方向, 0.15f, 30f, 0f, 0f,"单次", 1, 3, "打击", 5);
                }else if(触发帧 == 31)
                {
                    水平移动(3f, 45f);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 3f), "怒鬼", 绑定角色, this, new float[] { 0f, 5f }, 0.2f, 50, 1, "通灵", "浮空", 1f, "空中受击1", "僵直", 1.5f, "地面受击2", "暂无", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "中心吸附", 3f * 攻击方向, 0.15f, 30f, 0.1f, 0f,"单次", 1, 3, "打击", 5);
                }
                else if (触发帧 == 32)
                {
                    播放音效(7);
                    // The closing "怒鬼3" hit passes -1 where the other 怒鬼 hits pass 1 in the pair
                    // after "水平击退", and it shakes the screen twice.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 3f), "怒鬼", 绑定角色, this, new float[] { 0f, 5f }, 0.2f, 150, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, -1, 18f, 10f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0.15f, 0f, "暂无", 2, 1, "打击", 3);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                else if (触发帧 == 4)
                {
                    播放音效(1);
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2f), new Vector2(2, 2), 攻击方向, "分身烟雾", "不跟随", this);
                }
                break;
            // "赛迦": frame 1 resets 是否触发效果 and 追踪目标, frame 3 branches to stage 98 when the flag is
            // set, frames 51 to 54 are the main combo, and frames 61 to 66 use 追踪目标 directly.
            case "赛迦":
                if (触发帧 == 1)
                {
                    是否触发效果 = false;
                    追踪目标 = null;
                    播放音效(0);
                }else if(触发帧 == 2)
                {
                    战斗通用事件.Instance.屏幕抖动("", 1);
                }
                else if (触发帧 == 3)
                {
                    // Stage 98 is taken only when 是否触发效果 is true at this point. The "赛迦命中"
                    // callback does not set it.
                    if (是否触发效果)
                    {
                        特效转阶段("", 98);
                    }
                }else if(触发帧 == 4)
                {
                    // 水平瞬移(4) runs before 追踪(15, 2), so the homing range is measured from the
                    // position after the step.
                    水平瞬移(4);
                    追踪(15, 2);
                    播放音效(1);
                }else if(触发帧 == 51)
                {
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 1.3f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8.3f, 2.5f), "赛迦", 绑定角色, this, new float[] { 0f, 8 }, 0.2f, 100, 1, "通灵", "浮空", 2f, "空中受击2", "僵直", 1.5f, "地面受击2", "浮空", 2f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "水平吸附", 1.5f * 攻击方向, 0.15f, 40f, 0.1f, 0f,"单次", 2, 1, "打击", 5);
                }else if(触发帧 == 52)
                {
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8.4f, 2.5f), "赛迦", 绑定角色, this, new float[] { 0f, 8 }, 0.2f, 100, 1, "通灵", "浮空", 2.5f, "空中受击2", "僵直", 1.5f, "地面受击1", "浮空", 2.5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "水平吸附", 1.5f * 攻击方向, 0.15f, 40f, 0.15f, 0f,"单次", 2, 1, "打击", 5);
                }else if(触发帧 == 53)
                {
                    // Here the order is reversed: 追踪(6, 1) runs first, then 水平瞬移(-1).
                    追踪(6, 1);
                    水平瞬移(-1);
                }else if(触发帧 == 54)
                {
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    // Frame 54 carries "赛迦命中", whose callback spawns a "赛迦命中特效" on the target, 2
                    // units above its 角色位置.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 5.8f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(17f, 3f), "赛迦", 绑定角色, this, new float[] { 0f, 10 }, 0.2f, 450, 1, "通灵", "击飞", 12, "空中受击2", "击飞", 15, "空中受击2", "击飞", 15, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 15f, "暂无", 2f * 攻击方向, 0.15f, 40f, 2.5f, 0f,"定格", 1, 1, "打击", 4, "闪白","赛迦命中");
                }else if(触发帧 == 61)
                {
                    // Reads 追踪目标 without a null check. The hit effect and 绑定角色.时停(1.3, 0.3) happen
                    // only when the target's 霸体等级 is below 3; the sound and shake happen either
                    // way.
                    if (追踪目标.霸体等级 < 3)
                    {
                        追踪目标.生成纯特效(通用特效预制体[0], new Vector2(追踪目标.角色位置.position.x, 追踪目标.角色位置.position.y + 2f), new Vector2(1f, 1f), 攻击方向, "赛迦命中特效", "跟随角色", 追踪目标);
                        绑定角色.时停(1.3f, 0.3f);
                    }
                    播放音效(2);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }else if(触发帧 == 62)
                {
                    // Places the base one unit behind the target, relative to the target's own
                    // facing, and copies that facing. Example: target at x 20 facing 1 gives base
                    // x 19 facing 1; facing -1 gives x 21 facing -1. z is forced to 0. The
                    // rotation branches match only if 攻击方向.x casts to exactly 1 or -1.
                    特效底座.transform.position = new Vector3(追踪目标.底座位置.position.x - 1 * 追踪目标.攻击方向.x, 追踪目标.底座位置.position.y,0f);
                    攻击方向 = (int)追踪目标.攻击方向.x;
                    if (攻击方向 == -1)
                    {
                        特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                    }
                    else if (攻击方向 == 1)
                    {
                        特效底座.transform.rotation = Quaternion.identity;
                    }
                }else if(触发帧 == 63)
                {
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    // Frames 63 and 64 repeat a 2.6-unit-ahead box, and the second raises the
                    // "水平吸附" value from 2.2 to 4 times 攻击方向.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 2.6f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8.4f, 2.5f), "赛迦", 绑定角色, this, new float[] { 0f, 8 }, 0.2f, 250, 1, "通灵", "浮空", 2.5f, "空中受击2", "僵直", 1.5f, "地面受击1", "浮空", 2.5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "水平吸附", 2.2f * 攻击方向, 0.15f, 40f, 0.25f, 0f,"两次", 2, 3, "暂无", 1);
                }else if(触发帧 == 64)
                {
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 2.6f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8.4f, 2.5f), "赛迦", 绑定角色, this, new float[] { 0f, 8 }, 0.2f, 250, 1, "通灵", "浮空", 3.5f, "空中受击2", "僵直", 1.5f, "地面受击2", "浮空", 3.5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "水平吸附", 4f * 攻击方向, 0.15f, 50f, 0.5f, 0f,"两次", 2, 3, "暂无",1);
                }else if(触发帧 == 65)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 3f), "赛迦", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 80, 1, "通灵", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 8f, "中心吸附", 0f * 攻击方向, 0.15f, 40f, 0f, 0f,"单次", 1, 4, "暂无",1);
                }else if(触发帧 == 66)
                {
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 3f), "赛迦", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 100, 1, "通灵", "击飞", 10, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 15f, "暂无", 2.6f * 攻击方向, 0.15f, 40f, 0.2f, 0f,"定格", 1, 4,"暂无", 5);
                }
                break;
            // Both "黑山羊" and "黑山羊强化" fall through to this one block, so the two clips behave the
            // same here.
            case "黑山羊":
            case "黑山羊强化":
                if (触发帧 == 0)
                {
                    播放音效(0);
                    // Clears 命中目标列表 at the start of each cast, so the "黑山羊命中" defence reduction
                    // applies once per target per cast.
                    命中目标列表.Clear();
                }else if(触发帧 == 1)
                {
                    // Frames 1 to 3 and 41 to 43 are two sets of boxes at the base, all tagged
                    // "黑山羊命中".
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 4f), "黑山羊", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 100, 1, "通灵", "击飞", 5f, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 3f, 15f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0.05f, 0f,"单次", 2, 0, "打击", 7, "暂无","黑山羊命中");
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    播放音效(1);
                }else if(触发帧 == 2)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(17f, 4.5f), "黑山羊", 绑定角色, this, new float[] { 0f, 6.5f }, 0.2f, 40, 1, "通灵", "浮空", 4f, "空中受击1", "僵直", 1.5f, "地面受击2", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2f, 15f, "中心吸附", 0f * 攻击方向, 0.1f, 5f, 0f, 0f,"单次", 2, 2, "打击", 7, "暂无", "黑山羊命中");
                }
                else if (触发帧 == 3)
                {
                    播放音效(0);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(17f, 4.5f), "黑山羊", 绑定角色, this, new float[] { 0f, 6.5f }, 0.2f, 80, 1, "通灵", "击飞", 11f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 15f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0.15f, 0f,"单次", 2, 2, "打击", 7, "闪黑","黑山羊命中");
                }
                else if (触发帧 == 41)
                {
                    播放音效(0);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 4f), "黑山羊", 绑定角色, this, new float[] { 0f, 6.5f }, 0.2f, 60, 1, "通灵", "击飞", 11f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 15f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0.2f, 0f,"单次", 2, 2, "打击", 7, "闪黑","黑山羊命中");
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    播放音效(1);
                }else if(触发帧 == 42)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14f, 3.5f), "黑山羊", 绑定角色, this, new float[] { 0f, 6.5f }, 0.2f, 30, 1, "通灵", "浮空", 3f, "空中受击1", "僵直", 1.5f, "地面受击2", "击飞", 7f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2f, 15f, "暂无", 0f * 攻击方向, 0.1f, 5f, 0.05f, 0f,"单次", 2, 2, "打击", 7, "暂无", "黑山羊命中");
                }else if(触发帧 == 43)
                {
                    播放音效(0);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14f, 3.5f), "黑山羊", 绑定角色, this, new float[] { 0f, 6.5f }, 0.2f, 60, 1, "通灵", "击飞", 11f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 15f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0.1f, 0f,"单次", 2, 2, "打击", 7, "闪黑","黑山羊命中");
                }
                break;
            case "螃蟹":
                if (触发帧 == 0)
                {
                    播放音效(0);
                    // Same reset for "螃蟹": its "螃蟹命中" hits at frames 1 and 2 apply the attack and
                    // speed reductions to a target once per cast.
                    命中目标列表.Clear();
                }else if(触发帧 == 1)
                {
                    播放音效(1);
                    // Both "螃蟹" boxes sit 10 units ahead and carry "属性" in place of "打击".
                    生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 3.5f), "螃蟹", 绑定角色, this, new float[] { 0f, 4.5f }, 0.2f, 110, 1, "通灵", "浮空", 2f, "空中受击2", "僵直", 1.5f, "地面受击1", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 4f, 15f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0f, 0f,"单次", 1, 0, "属性", 3, "暂无","螃蟹命中");
                }
                else if (触发帧 == 2)
                {
                    播放音效(1);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(21f, 3.5f), "螃蟹", 绑定角色, this, new float[] { 0f, 4.5f }, 0.2f, 150, 1, "通灵", "击飞", 10f, "空中受击1", "僵直", 2f, "地面受击2", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 15f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0.15f, 0f,"单次", 2, 0, "属性", 3, "暂无","螃蟹命中");
                }else if(触发帧 == 3)
                {
                    播放音效(0);
                }
                break;
            // "艾斯利尔": a near hit at frame 2, then four boxes at frames 3 to 6, 20 units ahead and
            // 40 wide, with heights rising from 3 to 4.5. Frame 6 uses "定格".
            case "艾斯利尔":
                if (触发帧 == 1)
                {
                    特效单次限位(0);
                    播放音效(0);
                }else if(触发帧 == 2)
                {
                    播放音效(1);
                    播放音效(2);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2f), "艾斯利尔", 绑定角色, this, new float[] { 0f, 6f }, 0.2f, 100, 1, "通灵", "击飞", 10f, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 3f*攻击方向, 0.15f, 30f, 0.2f, 0f,"单次", 1, 0, "打击", 3, "闪白");
                }else if(触发帧 == 3)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 20f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(40f, 3f), "艾斯利尔", 绑定角色, this, new float[] { 0f, 6f }, 0.2f, 100, 1, "通灵", "浮空", 2.5f, "空中受击2", "僵直", 1.5f, "地面受击1", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 5f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0f, 0f,"单次", 2, 0, "打击", 3, "闪白");
                }else if(触发帧 == 4)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 20f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(40f, 3.5f), "艾斯利尔", 绑定角色, this, new float[] { 0f, 10f }, 0.2f, 80, 1, "通灵", "浮空", 3f, "空中受击2", "僵直", 1.5f, "地面受击2", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 6f, 8f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0f, 0f,"单次", 1, 0, "打击", 3, "闪白");
                }else if(触发帧 == 5)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 20f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(40f, 4f), "艾斯利尔", 绑定角色, this, new float[] { 0f, 13f }, 0.2f, 60, 1, "通灵", "浮空", 3.5f, "空中受击2", "击飞", 8f, "空中受击2", "击飞", 8f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0f, 0f,"单次", 1, 0, "打击", 3, "闪白");
                }else if(触发帧 == 6)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 20f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(40f, 4.5f), "艾斯利尔", 绑定角色, this, new float[] { 0f, 12f }, 0.2f, 100, 1, "通灵", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 15f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0.45f, 0f,"定格", 1, 0, "打击", 3, "闪白");
                }else if(触发帧 == 7)
                {
                    播放音效(3);
                }
                break;
            // "波奇酱": two short dashes at frames 1 and 2, then three wide hits at frames 3, 4 and
            // 5, each of which also shortens the cooldowns of same-side characters nearby.
            case "波奇酱":
                if(触发帧 == 1)
                {
                    特效单次限位(0);
                    播放音效(0);
                    水平移动(2.5f, 15f);
                    // Each dash calls 特效单次限位(0) and 水平移动(2.5, 15) before spawning a small 4 by 2
                    // box at the base.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(4f, 2f), "波奇酱", 绑定角色, this, new float[] { 0f, 3f }, 0.2f, 60, 1, "通灵", "击飞", 5f, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f*攻击方向, 0.1f, 5f, 0.1f, 0f,"单次", 2, 0, "打击", 7, "暂无");
                }else if(触发帧 == 2)
                {
                    播放音效(0);
                    播放音效(1);
                    特效单次限位(0);
                    水平移动(2.5f, 15f);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(4f, 2f), "波奇酱", 绑定角色, this, new float[] { 0f, 3f }, 0.2f, 60, 1, "通灵", "击飞", 5f, "空中受击1", "僵直", 1.5f, "地面受击2", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f * 攻击方向, 0.1f, 5f, 0.1f, 0f,"单次", 1, 0, "打击", 7, "暂无");
                }else if(触发帧 == 3)
                {
                    特效单次限位(0);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 5), "波奇酱", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 80, 1, "通灵", "击飞", 6f, "空中受击1", "僵直", 1.5f, "地面受击2", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0.1f, 0f,"单次", 1, 1, "打击", 7, "暂无");
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    // Same-side characters within 13 units sideways and 3 vertically get 1.5 taken
                    // off their 一技能 and 二技能 timers through 技能冷却, which is passed the reduced
                    // value: a timer at 4 is passed 2.5. Sides are matched by 归属, so 绑定角色 is
                    // included when in range.
                    foreach(Character 目标 in FindObjectsOfType<Character>())
                    {
                        if(目标.角色归属 == this.归属)
                        {
                            if(MathF.Abs(目标.底座位置.position.x-特效底座.transform.position.x) <= 13f && MathF.Abs(目标.底座位置.position.y - 特效底座.transform.position.y) <= 3f)
                            {
                                目标.技能冷却("一技能", 目标.一技能冷却计时 - 1.5f);
                                目标.技能冷却("二技能", 目标.二技能冷却计时 - 1.5f);
                                // 奥义 is reduced only when its timer is above 0, so a ready 奥义 is
                                // not handed a negative value. The other two timers are reduced
                                // without that check.
                                if(目标.奥义冷却计时 > 0)
                                {
                                    目标.技能冷却("奥义", 目标.奥义冷却计时 - 1.5f);
                                }
                                // A "波奇强化特效" is spawned on each affected character, following that
                                // character.
                                目标.生成纯特效(通用特效预制体[0], new Vector2(目标.角色位置.position.x, 目标.角色位置.position.y), new Vector2(1, 1), 攻击方向, "波奇强化特效", "跟随角色", 目标);
                            }
                        }
                    }
                }
                else if (触发帧 == 4)
                {
                    // Frames 4 and 5 repeat the frame-3 cooldown loop unchanged, so a change to
                    // the radius or amount needs to be made in all three.
                    播放音效(2);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 5), "波奇酱", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 80, 1, "通灵", "击飞", 6f, "空中受击1", "僵直", 1.5f, "地面受击2", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0.1f, 0f,"单次", 1, 1, "打击", 7, "暂无");
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    foreach (Character 目标 in FindObjectsOfType<Character>())
                    {
                        if (目标.角色归属 == this.归属)
                        {
                            if (MathF.Abs(目标.底座位置.position.x - 特效底座.transform.position.x) <= 13f && MathF.Abs(目标.底座位置.position.y - 特效底座.transform.position.y) <= 3f)
                            {
                                目标.技能冷却("一技能", 目标.一技能冷却计时 - 1.5f);
                                目标.技能冷却("二技能", 目标.二技能冷却计时 - 1.5f);
                                if (目标.奥义冷却计时 > 0)
                                {
                                    目标.技能冷却("奥义", 目标.奥义冷却计时 - 1.5f);
                                }
                                目标.生成纯特效(通用特效预制体[0], new Vector2(目标.角色位置.position.x, 目标.角色位置.position.y), new Vector2(1, 1), 攻击方向, "波奇强化特效", "跟随角色", 目标);
                            }
                        }
                    }
                }
                else if (触发帧 == 5)
                {
                    播放音效(2);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 5), "波奇酱", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 80, 1, "通灵", "击飞", 8f, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 11f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 3f * 攻击方向, 0.15f, 30f, 0.2f, 0f,"单次", 2, 1, "打击", 7, "暂无");
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    foreach (Character 目标 in FindObjectsOfType<Character>())
                    {
                        if (目标.角色归属 == this.归属)
                        {
                            if (MathF.Abs(目标.底座位置.position.x - 特效底座.transform.position.x) <= 13f && MathF.Abs(目标.底座位置.position.y - 特效底座.transform.position.y) <= 3f)
                            {
                                目标.技能冷却("一技能", 目标.一技能冷却计时 - 1.5f);
                                目标.技能冷却("二技能", 目标.二技能冷却计时 - 1.5f);
                                if (目标.奥义冷却计时 > 0)
                                {
                                    目标.技能冷却("奥义", 目标.奥义冷却计时 - 1.5f);
                                }
                                目标.生成纯特效(通用特效预制体[0], new Vector2(目标.角色位置.position.x, 目标.角色位置.position.y), new Vector2(1, 1), 攻击方向, "波奇强化特效", "跟随角色", 目标);
                            }
                        }
                    }
                }
                break;
            // "鹰": frame 1 clears 是否触发效果, frame 2 spawns a detection box tagged "鹰检测", frame 3
            // sets the flag, frame 4 starts a dash with the first grab, and frames 41 to 10
            // continue the grab chain.
            case "鹰":
                if (触发帧 == 1)
                {
                    播放音效(0);
                    是否触发效果 = false;
                }else if(触发帧 == 2)
                {
                    // The first "鹰检测" report while the flag is clear turns the base toward that
                    // target and jumps to stage 72. Frame 3 sets the flag, which closes that
                    // window whether or not anything was detected.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 4 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(30f, 4f), "鹰", 绑定角色, this, new float[] { 0f, 10 }, 2, 0, 2, "通灵", "检测", 1f, "空中受击1", "检测", 1f, "地面受击2", "检测", 1f, "地面受击2", "暂无", 0f, "受击动作", "", "暂无", 2, 1, 15f, 15f, "暂无", 0, 0,0f, 0f,0f,"暂无", 1, 0, "暂无", 0, "暂无", "鹰检测");
                }else if(触发帧 == 21)
                {
                    播放音效(1);
                }
                else if (触发帧 == 3)
                {
                    // From here on, 命中回调 ignores "鹰检测" reports from the frame-2 box.
                    是否触发效果 = true;
                }
                else if (触发帧 == 4)
                {
                    特效限位 = true;
                    水平移动(16, 60);
                    播放音效(2);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.5f);
                    // 特效限位 is switched on before 水平移动(16, 60) and the grab. The grab spawns 1 unit
                    // behind the base (x minus 攻击方向) with the position mode "不跟随底座".
                    生成抓取框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(16f, 4f), "鹰", 绑定角色, this, new float[] { 0f, 10 }, 0.25f, 300, 2, "通灵", true, "鹰抓取", "固定抓取", 2.5f, "抓取受击2", 2f, "鹰抓取", 攻击方向 * 6, "停止", 2, 1, 20f, 5f,0, 0, "单次", 2, 1, "打击", 5);
                }else if(触发帧 == 41)
                {
                    // Frame 41 repeats the frame-4 grab with 100 in place of 300 and a smaller
                    // pull value (攻击方向 × 4 in place of × 6).
                    生成抓取框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(16f, 4f), "鹰", 绑定角色, this, new float[] { 0f, 10 }, 0.25f, 100, 2, "通灵", true, "鹰抓取", "固定抓取", 1.5f, "抓取受击2", 2f, "鹰抓取", 攻击方向 * 4, "停止", 2, 1, 20f, 5f,0,0, "单次", 2, 0, "打击", 5);
                }else if(触发帧 == 5)
                {
                    生成抓取框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14f, 4f), "鹰", 绑定角色, this, new float[] { 0f, 10 }, 0.2f, 50, 2, "通灵", true, "鹰抓取", "固定抓取", 1.5f, "抓取受击2", 2f, "鹰抓取", 攻击方向 * 3, "停止", 2, 1, 20f, 10f,0,0, "单次", 2, 1, "打击", 4, "闪白");
                }else if(触发帧 == 6)
                {
                    生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 4f), "鹰", 绑定角色, this, new float[] { 0f, 10 }, 0.2f, 50, 2, "通灵", true, "鹰抓取", "固定抓取", 6f, "抓取受击1", 2f, "鹰抓取", 攻击方向 * 1, "停止", 2, 1, 20f, 10f,0,0, "单次", 1, 0, "暂无", 1);
                }else if(触发帧 == 8)
                {
                    // Frame 8 is the follow-up that names "鹰抓取", the grab name used at frames 4 to
                    // 6.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 3f), "鹰", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 120, 1, "通灵", "暂无", 15f, "空中受击1", "暂无", 16f, "空中受击1", "暂无", 16f, "空中受击1", "击飞", 16f, "空中受击1", "鹰抓取", "水平击退", 1, 1, 15f, 10f, "暂无", 0f * 攻击方向, 0.2f, 40f, 0.15f, 0f,"单次", 1, 1, "暂无", 4);
                }else if(触发帧 == 9)
                {
                    播放音效(1);
                    // The last two "鹰" boxes use { 3f, 12 } where the others use a first value of
                    // 0f.
                    生成攻击框(new Vector2(特效底座.transform.position.x - 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(24f, 3f), "鹰", 绑定角色, this, new float[] { 3f, 12 }, 0.2f, 120, 1, "通灵", "浮空", 6f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 16f, "空中受击1", "暂无", 16f, "空中受击1", "", "水平击退", 1, 1, 15f, 10f, "水平吸附", 0f * 攻击方向, 0.15f, 60f, 0.15f, 0f,"单次", 2,2, "打击", 5);
                }
                else if (触发帧 == 10)
                {
                    播放音效(1);
                    生成攻击框(new Vector2(特效底座.transform.position.x - 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(25f, 3f), "鹰", 绑定角色, this, new float[] { 3f, 12 }, 0.2f, 120, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 16f, "空中受击1", "暂无", 16f, "空中受击1", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f * 攻击方向, 0.2f, 40f, 0.25f, 0f,"定格", 1, 3, "打击", 5, "闪白");
                }else if(触发帧 == 11)
                {
                    播放音效(0);
                }
                break;
            // "骷髅骑士": frames 1 and 6 relocate onto the nearest enemy, frames 2 to 5 and 71 to 73
            // are hits, and 11 and 70 are sounds.
            case "骷髅骑士":
                if (触发帧 == 1)
                {
                    if (MyTools.生成随机数(0, 1) == 0)
                    {
                        播放音效(1);
                    }
                    else
                    {
                        播放音效(2);
                    }
                    // When 绑定角色.追踪最近敌方() returns a character, the base moves onto that character's
                    // base and faces opposite to it. An enemy facing -1 yields 攻击方向 1 with the
                    // identity rotation; any other facing yields -1 with the mirrored rotation.
                    // With null, position and facing stay unchanged.
                    Character 最近敌方 = 绑定角色.追踪最近敌方();
                    if (最近敌方 != null)
                    {
                        if(最近敌方.攻击方向.x == -1)
                        {
                            攻击方向 = 1;
                            特效底座.transform.rotation = Quaternion.identity;
                        }
                        else
                        {
                            攻击方向 = -1;
                            特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                        }
                        // Relocation uses the enemy's 底座位置, with z set to 0.
                        特效底座.transform.position = new Vector3(最近敌方.底座位置.position.x, 最近敌方.底座位置.position.y, 0);
                    }
                }else if(触发帧 == 11)
                {
                    播放音效(0);
                }
                else if (触发帧 == 2)
                {
                    // 绑定角色.时缓(0.3, 0.3) is called before the frame-2 box, which carries "骷髅骑士命中".
                    // That callback inverts the colours for 0.2 through RadialBlur.
                    绑定角色.时缓(0.3f, 0.3f);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    生成攻击框(new Vector2(特效底座.transform.position.x - 3 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 2.5f), "骷髅骑士", 绑定角色, this, new float[] { 0f, 6 }, 0.2f, 300, 1, "通灵", "击飞", 10, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 10f, 15f, "中心吸附", 0f*攻击方向, 0.15f, 60f, 0.15f, 0f,"定格", 1, 2, "斩击", 2, "闪红","骷髅骑士命中");
                }else if(触发帧 == 3)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x - 3 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(10f, 2f), "骷髅骑士", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 100, 1, "通灵", "击飞", 8f, "空中受击1", "僵直", 0.8f, "地面受击2", "击飞", 12f, "空中受击1", "暂无", 0.6f, "地面受击1", "", "水平击退", 1, 1, 5f, 10f, "暂无", 0f, 0.2f, 40f, 0.15f, 0f,"单次", 2, 1, "打击", 7, "暂无");
                }
                else if (触发帧 == 4)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25f, 4f), "骷髅骑士", 绑定角色, this, new float[] { 0f, 3.5f }, 0.2f, 50, 1, "通灵", "击飞", 2f, "空中受击1", "僵直", 0.4f, "地面受击1", "击飞", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 1f, 15f, "中心吸附", 0f * 攻击方向, 0.12f, 15f, 0f, 0f,"单次", 1, 0, "打击", 7, "闪黑");
                }else if(触发帧 == 5)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(12f, 2f), "骷髅骑士", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 50, 1, "通灵", "击飞", 8f, "空中受击1", "僵直", 1f, "地面受击2", "击飞", 12f, "空中受击1", "暂无", 1f, "地面受击2", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f, 0.2f, 40f, 0.2f, 0f,"两次", 1, 1, "暂无", 4);
                }else if(触发帧 == 6)
                {
                    Character 最近敌方 = 绑定角色.追踪最近敌方();
                    if (最近敌方 != null)
                    {
                        if (最近敌方.攻击方向.x == -1)
                        {
                            攻击方向 = 1;
                            特效底座.transform.rotation = Quaternion.identity;
                        }
                        else
                        {
                            攻击方向 = -1;
                            特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
                        }
                        特效底座.transform.position = new Vector3(最近敌方.底座位置.position.x, 最近敌方.底座位置.position.y, 0);
                    }
                    播放音效(4);
                }else if(触发帧 == 70)
                {
                    播放音效(3);
                }else if(触发帧 == 71)
                {
                    // Frames 71 to 73 step the box position from -9 to +3 to +10 along 攻击方向. With
                    // base x 0 facing 1, the boxes land at -9, 3 and 10.
                    生成攻击框(new Vector2(特效底座.transform.position.x - 9 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 2.5f), "骷髅骑士", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 150, 1, "通灵", "浮空", 3, "空中受击2", "僵直", 1.5f, "地面受击1", "击飞", 12f, "空中受击2", "暂无", 1.5f, "地面受击2", "", "水平击退", 1, 1, 25f, 10f, "暂无", 0f, 0.2f, 40f, 0.15f, 0f,"两次", 1, 1, "打击", 5, "闪黑");
                }else if(触发帧 == 72)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 3 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 2.5f), "骷髅骑士", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 150, 1, "通灵", "浮空", 3, "空中受击2", "僵直", 1.5f, "地面受击2", "击飞", 12f, "空中受击2", "暂无", 1.5f, "地面受击2", "", "水平击退", 1, 1, 25f, 10f, "暂无", 0f, 0.2f, 40f, 0.15f, 0f,"两次", 1, 1, "打击", 5, "闪黑");
                }
                else if (触发帧 == 73)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20f, 2.5f), "骷髅骑士", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 200, 1, "通灵", "击飞", 12, "空中受击2", "僵直", 1.5f, "地面受击1", "击飞", 15f, "空中受击2", "暂无", 1.5f, "地面受击2", "", "水平击退", 1, 1, 25f, 10f, "暂无", 0f, 0.2f, 40f, 0.2f, 0f,"两次", 2, 1, "打击", 5, "闪黑");
                }
                break;
            // "亚古兽" advances a four-step stage stored in 绑定角色.特殊标志位表, so the stage is kept on the
            // character between casts rather than on this effect.
            case "亚古兽":
                if (触发帧 == 1)
                {
                    播放音效(0);
                    // Checked from the highest stage down. Trace with no flag present: the else
                    // adds "亚古兽2" with cooldown 10 and icon 1. The next cast swaps it for "亚古兽3"
                    // with cooldown 15 and icon 2, then for "亚古兽4" with cooldown 20 and icon 3.
                    // The cast after that removes "亚古兽4" with cooldown 20 and icon 0, and the
                    // cycle restarts. Each branch calls 特效转阶段("", 0).
                    if (绑定角色.特殊标志位表.Contains("亚古兽4"))
                    {
                        特效转阶段("", 0);
                        绑定角色.特殊标志位表.Remove("亚古兽4");
                        绑定角色.技能冷却("通灵", 20f);
                        显示UI脚本.Instance.秘卷通灵图标更新(绑定角色, 绑定角色.角色控制方, null, 图标贴图[0]);
                    }
                    else if (绑定角色.特殊标志位表.Contains("亚古兽3"))
                    {
                        绑定角色.特殊标志位表.Remove("亚古兽3");
                        绑定角色.特殊标志位表.Add("亚古兽4");
                        特效转阶段("", 0);
                        绑定角色.技能冷却("通灵", 20f);
                        显示UI脚本.Instance.秘卷通灵图标更新(绑定角色, 绑定角色.角色控制方, null, 图标贴图[3]);
                    }
                    else if (绑定角色.特殊标志位表.Contains("亚古兽2"))
                    {
                        绑定角色.特殊标志位表.Remove("亚古兽2");
                        绑定角色.特殊标志位表.Add("亚古兽3");
                        特效转阶段("", 0);
                        绑定角色.技能冷却("通灵", 15f);
                        显示UI脚本.Instance.秘卷通灵图标更新(绑定角色, 绑定角色.角色控制方, null, 图标贴图[2]);
                    }
                    else
                    {
                        绑定角色.特殊标志位表.Add("亚古兽2");
                        特效转阶段("", 0);
                        绑定角色.技能冷却("通灵", 10f);
                        显示UI脚本.Instance.秘卷通灵图标更新(绑定角色, 绑定角色.角色控制方, null, 图标贴图[1]);
                    }
                }
                break;
            case "亚古兽1":
                if (触发帧 == 0)
                {
                    // Frame 0 switches 特效限位 on before the three advancing hits at frames 1 to 3.
                    特效限位 = true;
                }else if(触发帧 == 1)
                {
                    播放音效(1);
                    水平移动(3, 25f);
                    // Each "亚古兽1" hit calls 水平移动 first and then spawns a 7 by 3 box that carries
                    // "斩击".
                    生成攻击框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 3f), "亚古兽1", 绑定角色, this, new float[] { 0f, 4.6f }, 0.2f, 100, 1, "通灵", "浮空", 2f, "空中受击2", "僵直", 1.2f, "地面受击1", "击飞", 6f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 4f, 15f, "水平吸附", 2f * 攻击方向, 0.1f, 50f, 0f, 0f,"单次", 1, 1, "斩击", 2);
                }else if(触发帧 == 2)
                {
                    播放音效(1);
                    水平移动(2, 20f);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 3f), "亚古兽1", 绑定角色, this, new float[] { 0f, 4.6f }, 0.2f, 100, 1, "通灵", "浮空", 2f, "空中受击2", "僵直", 1.2f, "地面受击2", "击飞", 6f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 4f, 15f, "水平吸附", 4f * 攻击方向, 0.1f, 50f, 0f, 0f,"单次", 1, 1, "斩击", 2);
                }
                else if (触发帧 == 3)
                {
                    播放音效(1);
                    水平移动(3, 30f);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 3f), "亚古兽1", 绑定角色, this, new float[] { 0f, 4.6f }, 0.2f, 120, 1, "通灵", "击飞", 9f, "空中受击2", "击飞", 12f, "空中受击2","击飞", 12f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 5f, "暂无", 4f * 攻击方向, 0.15f, 50f, 0.15f, 0f,"单次", 2, 1, "斩击", 2);
                }
                break;
            case "亚古兽2":
                if (触发帧 == 0)
                {
                    播放音效(2);
                    特效限位 = true;
                }else if(触发帧 == 1)
                {
                    // "亚古兽2" and "亚古兽3" each switch 特效限位 on at frame 0, and their boxes reuse the
                    // "亚古兽1" label.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 9.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(19f, 3f), "亚古兽1", 绑定角色, this, new float[] { 0f, 7 }, 0.2f, 80, 1, "通灵", "浮空", 3.5f, "空中受击2", "僵直", 1.2f, "地面受击1", "击飞", 6f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "暂无", 2f * 攻击方向, 0.15f, 50f, 0f, 0f,"单次", 1, 2, "属性", 1, "闪红");
                }else if(触发帧 == 2)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 9.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(19f, 3f), "亚古兽1", 绑定角色, this, new float[] { 0f, 8 }, 0.2f, 160, 1, "通灵", "击飞", 10f, "空中受击2", "击飞", 12f, "空中受击2", "击飞", 12f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 5f, "暂无", 4f * 攻击方向, 0.15f, 50f, 0.2f, 0f,"两次", 2, 2, "属性", 1, "闪红");
                }
                break;
            case "亚古兽3":
                if (触发帧 == 0)
                {
                    播放音效(3);
                    特效限位 = true;
                }else if(触发帧 == 1)
                {
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.5f);
                    // "亚古兽3" frames 1 to 3 are three grabs tagged "亚古兽3抓取", 6, 9 and 8.5 units
                    // ahead. Frame 4's box names that grab.
                    生成抓取框(new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(16f, 3.5f), "亚古兽", 绑定角色, this, new float[] { 0f, 6 }, 0.25f, 200, 2, "通灵", true, "亚古兽3抓取", "固定抓取", 1f, "抓取受击2", 2f, "亚古兽3抓取", 攻击方向 * 4, "水平击退", 2, 1, 10f, 15f,0,0, "单次", 1, 0, "打击", 5);
                }else if(触发帧 == 2)
                {
                    生成抓取框(new Vector2(特效底座.transform.position.x + 9 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(18f, 3.5f), "亚古兽", 绑定角色, this, new float[] { 0f, 6 }, 0.25f, 100, 2, "通灵", true, "亚古兽3抓取", "固定抓取", 0.1f, "地面受击1", 2f, "亚古兽3抓取", 攻击方向 * 3, "停止", 2, 1, 20f, 5f,0,0, "单次", 2, 1, "打击", 5);
                }else if(触发帧 == 3)
                {
                    生成抓取框(new Vector2(特效底座.transform.position.x + 8.5f * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(18f, 3f), "亚古兽", 绑定角色, this, new float[] { 0f, 6 }, 0.25f, 100, 2, "通灵", true, "亚古兽3抓取", "固定抓取", 0.1f, "地面受击2", 2f, "亚古兽3抓取", 攻击方向 * -3, "停止", 2, 1, 10f, 15f,0,0,"单次", 1, 0, "打击", 5);
                }
                else if (触发帧 == 4)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 2.8f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 3f), "亚古兽1", 绑定角色, this, new float[] { 0f, 6 }, 0.2f, 50, 1, "通灵", "击飞", 6f, "空中受击2", "僵直", 1.2f, "地面受击1", "击飞", 10f, "空中受击2", "击飞", 8f, "空中受击2", "亚古兽3抓取", "水平击退", 1, 1, 5f, 8f, "暂无", 2f * 攻击方向, 0.15f, 50f, 0.3f, 0f,"单次", 1, 2, "属性", 1, "闪红");
                }else if(触发帧 == 5)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(23f, 3f), "亚古兽1", 绑定角色, this, new float[] { 0f, 6 }, 0.2f, 80, 1, "通灵", "浮空", 2f, "空中受击2", "僵直", 1.2f, "地面受击1", "击飞", 6f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "暂无", 2f * 攻击方向, 0.15f, 50f, 0f, 0f,"单次", 1, 2, "属性", 1, "闪红");
                }
                else if (触发帧 == 6)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(23f, 3f), "亚古兽1", 绑定角色, this, new float[] { 0f, 6 }, 0.2f, 160, 1, "通灵", "击飞", 10f, "空中受击2", "击飞", 12f, "空中受击2", "击飞", 12f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 5f, "暂无", 4f * 攻击方向, 0.15f, 50f, 0.2f, 0f,"两次", 2, 2, "属性", 1, "闪红");
                }
                break;
            case "亚古兽4":
                if (触发帧 == 0)
                {
                    播放音效(5);
                    // 绑定角色.时停 is triggered at frame 0. The 0.1 animator slow-down in Update
                    // applies only to the "玛修" clip, not to this one.
                    绑定角色.时停(0.6f, 0.2f);
                }else if(触发帧 == 11)
                {
                    播放音效(4);
                }else if(触发帧 == 1)
                {
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    Camera.main.GetComponent<RadialBlur>().径向模糊(4f, 0.5f);
                    // The first "亚古兽4" grab uses "水平击退" with a zero pull value; the second
                    // switches to "停止" with 攻击方向 × 2.
                    生成抓取框(new Vector2(特效底座.transform.position.x + 6.5f * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(18f, 4.5f), "亚古兽", 绑定角色, this, new float[] { 0f, 13 }, 0.25f, 100, 2, "通灵", true, "亚古兽4抓取", "固定抓取", 4f, "空中受击2", 2.5f, "亚古兽4抓取", 攻击方向 * 0f, "水平击退", 2, 1, 15f, 5f,0,0, "单次", 1, 1, "属性", 1, "闪红");
                }else if(触发帧 == 2)
                {
                    生成抓取框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(18f, 4.5f), "亚古兽", 绑定角色, this, new float[] { 0f, 12 }, 0.25f, 100, 2, "通灵", true, "亚古兽4抓取", "固定抓取", 2f, "空中受击1", 2.5f, "亚古兽4抓取", 攻击方向 * 2f, "停止", 2, 1, 15f, 5f,0,0, "单次", 1, 1, "属性", 1, "闪红");
                }else if(触发帧 == 3)
                {
                    生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 12f * 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "亚古兽火坑", "不跟随", this);
                    // Frame 3 spawns a "亚古兽火坑" effect and a box at the same point, 12 units ahead.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 4f), "亚古兽1", 绑定角色, this, new float[] { 0f, 10 }, 0.2f, 300, 1, "通灵", "击飞", 8f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 13f, "空中受击1", "", "水平击退", 1, 1, 5f, 8f, "暂无", 2f * 攻击方向, 0.15f, 50f, 0.2f, 0f,"单次", 1, 3, "属性", 1, "闪红");
                }else if(触发帧 == 4)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(33f, 4f), "亚古兽1", 绑定角色, this, new float[] { 0f, 7 }, 0.2f, 80, 1, "通灵", "浮空", 3.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "暂无", 2f * 攻击方向, 0.15f, 50f, 0.1f, 0f,"单次", 1, 1, "属性", 1, "闪红");
                }
                else if(触发帧 == 5)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(33f, 4f), "亚古兽1", 绑定角色, this, new float[] { 0f, 8 }, 0.2f, 80, 1, "通灵", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 13f, "空中受击1", "亚古兽4抓取", "水平击退", 1, 1, 15f, 5f, "暂无", 4f * 攻击方向, 0.15f, 50f, 0.2f, 0f,"两次", 2, 1, "属性", 1, "闪红");
                }
                else if (触发帧 == 6)
                {
                    // Frames 6 to 8 are a run carrying "清除霸体", so 命中回调 calls 霸体解除 on each reported
                    // target.
                    特效限位 = true;
                    水平移动(20, 40);
                    生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 3f), "亚古兽1", 绑定角色, this, new float[] { 0f, 6 }, 0.2f, 100, 1, "通灵", "浮空", 2.5f, "空中受击2", "击飞", 8f, "空中受击2", "击飞", 8f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "中心吸附", 3f * 攻击方向, 0.15f, 50f, 0.1f, 0f,"单次", 1, 2, "打击", 5, "暂无","清除霸体");
                }
                else if(触发帧 == 7)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 3f), "亚古兽1", 绑定角色, this, new float[] { 0f, 6 }, 0.2f, 100, 1, "通灵", "浮空", 2.5f, "空中受击2", "击飞", 8f, "空中受击2", "击飞", 8f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 8f, "中心吸附", 3f * 攻击方向, 0.15f, 50f, 0.1f, 0f,"单次", 1, 2, "打击", 5, "暂无","清除霸体");
                }
                else if(触发帧 == 8)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 3f), "亚古兽1", 绑定角色, this, new float[] { 0f, 6 }, 0.2f, 150, 2, "通灵", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 15f, 10f, "暂无", 3f * 攻击方向, 0.15f, 50f, 0.25f, 0f,"两次", 2, 3, "打击", 5, "暂无","清除霸体");
                }
                break;
            // "新春木龙": sets 是否飞行物 at frame 0, hits at frames 1 to 4 with boxes trailing behind the
            // base (offsets -12.6, -5.8, -0.6 and -0.6 times 攻击方向), and drops three "红包0" effects
            // at frame 5.
            case "新春木龙":
                if(触发帧 == 1)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x - 12.6f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(17.5f, 2.6f), "通灵", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 100, 1, "通灵", "浮空", 2.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 5f, "暂无", 0f * 攻击方向, 0.1f, 20f, 0f, 0f,"单次", 1, 1, "打击", 7);
                }
                else if (触发帧 == 0)
                {
                    是否飞行物 = true;
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    播放音效(0);
                }
                else if (触发帧 == 2)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x - 5.8f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(31f, 2.6f), "通灵", 绑定角色, this, new float[] { 0f, 10f }, 0.2f, 120, 1, "通灵", "浮空", 3.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "中心吸附", 8f * 攻击方向, 0.1f, 15f, 0f, 0f,"单次", 1, 1, "打击", 7);
                }
                else if (触发帧 == 3)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x - 0.6f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(28.5f, 2.6f), "通灵", 绑定角色, this, new float[] { 0f, 12f }, 0.2f, 120, 1, "通灵", "浮空", 4f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "中心吸附", 6f * 攻击方向, 0.1f, 15f, 0f, 0f,"单次", 1, 1, "打击", 7);
                }
                else if (触发帧 == 4)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x - 0.6f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(28.5f, 2.8f), "通灵", 绑定角色, this, new float[] { 0f, 10f }, 0.2f, 150, 1, "通灵", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 4f * 攻击方向, 0.1f, 20f, 0.2f, 0f,"单次", 2, 1, "打击", 4);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }else if(触发帧 == 5)
                {
                    // The three "红包0" objects are spaced 10 apart along 绑定角色.攻击方向.x, not along
                    // this effect's 攻击方向. Each needs a 新春木龙红包脚本 among its children: otherwise
                    // GetComponentInChildren returns null and the 红包初始化 call throws.
                    绑定角色.生成攻击特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x - 10 * 绑定角色.攻击方向.x, 特效底座.transform.position.y), new Vector2(1,1), (int)绑定角色.攻击方向.x, "红包0", 绑定角色, 绑定角色.角色归属, "暂无").GetComponentInChildren<新春木龙红包脚本>().红包初始化();
                    绑定角色.生成攻击特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 0 * 绑定角色.攻击方向.x, 特效底座.transform.position.y), new Vector2(1, 1), (int)绑定角色.攻击方向.x, "红包0", 绑定角色, 绑定角色.角色归属, "暂无").GetComponentInChildren<新春木龙红包脚本>().红包初始化();
                    绑定角色.生成攻击特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 10 * 绑定角色.攻击方向.x, 特效底座.transform.position.y), new Vector2(1, 1), (int)绑定角色.攻击方向.x, "红包0", 绑定角色, 绑定角色.角色归属, "暂无").GetComponentInChildren<新春木龙红包脚本>().红包初始化();
                }else if(触发帧 == 6)
                {
                    播放音效(1);
                }
                break;
            // "星空饿狼": frame 1 starts a RadialBlur 波动, frames 11 and 12 each choose between two
            // sounds, and frames 2 to 4 are three 25 by 2.7 hits 12 units ahead, the last two
            // tagged "星空饿狼命中".
            case "星空饿狼":
                if(触发帧 == 1)
                {
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    Camera.main.GetComponent<RadialBlur>().波动(0.5f, 30f);
                    播放音效(0);
                }else if(触发帧 == 11)
                {
                    // Random.Range(0, 2) on ints gives 0 or 1, choosing between sounds 2 and 3
                    // here and between 4 and 5 at frame 12.
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        播放音效(2);
                    }
                    else
                    {
                        播放音效(3);
                    }
                }
                else if (触发帧 == 12)
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        播放音效(4);
                    }
                    else
                    {
                        播放音效(5);
                    }
                }
                else if (触发帧 == 2)
                {
                    播放音效(1);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25f, 2.7f), "通灵", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 30, 1, "通灵", "浮空", 3.5f, "空中受击2", "击飞", 8f, "空中受击2", "击飞", 8f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "中心吸附", 0f * 攻击方向, 0.12f, 15f, 0f, 0f,"单次", 1, 0, "打击", 7);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                }
                else if (触发帧 == 3)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25f, 2.7f), "通灵", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 50, 1, "通灵", "浮空", 3.5f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "中心吸附", 0f * 攻击方向, 0.12f, 15f, 0.2f, 0f,"单次", 1, 1, "打击", 7, "暂无","星空饿狼命中");
                }
                else if (触发帧 == 4)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25f, 2.7f), "通灵", 绑定角色, this, new float[] { 0f, 12 }, 0.2f, 50, 1, "通灵", "击飞", 15f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 4f * 攻击方向, 0.1f, 20f, 0.25f, 0f,"定格", 1, 0, "打击", 7, "暂无", "星空饿狼命中");
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                break;
            // "外道魔像": frames 2, 3 and 4 each spawn an "外道魔像雷电" effect at 绑定角色's base with trailing
            // values 1, 2 and 3. The "外道魔像雷电" case reads 特殊序号 against those same values to pick
            // its homing range.
            case "外道魔像":
                if (触发帧 == 0)
                {
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    播放音效(0);
                }else if(触发帧 == 1)
                {
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    // The 0f, 23 pair is larger than in any other box here and is matched only by
                    // the 0f, 26 of the "外道魔像雷电" strike.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 2.5f), "通灵", 绑定角色, this, new float[] { 0f, 23 }, 0.2f, 200, 1, "通灵", "击飞", 12f, "空中受击2", "击飞", 16f, "空中受击2", "击飞", 16f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f * 攻击方向, 0.12f, 15f, 0.2f, 0f, "暂无", 1, 1, "打击", 7);
                }
                else if (触发帧 == 2)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 2.5f), "通灵", 绑定角色, this, new float[] { 0f, 23 }, 0.2f, 30, 1, "通灵", "击飞", 4f, "空中受击2", "暂无", 15f, "空中受击2", "暂无", 10f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f * 攻击方向, 0.12f, 15f, 0.1f, 0f,"暂无", 1, 1, "打击", 7);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    // Resources.Load is called on every spawn and returns null if no "外道魔像" asset
                    // exists in a Resources folder.
                    绑定角色.生成攻击特效(Resources.Load<GameObject>("外道魔像"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1,1), (int)绑定角色.攻击方向.x, "外道魔像雷电", 绑定角色, 归属,"暂无", 1);
                }else if(触发帧 == 3)
                {
                    战斗通用事件.Instance.屏幕抖动("",1);
                    战斗通用事件.Instance.屏幕抖动("",1);
                    绑定角色.生成攻击特效(Resources.Load<GameObject>("外道魔像"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1, 1), (int)绑定角色.攻击方向.x, "外道魔像雷电", 绑定角色, 归属, "暂无", 2);
                }else if(触发帧 == 4)
                {
                    战斗通用事件.Instance.屏幕抖动("",1);
                    战斗通用事件.Instance.屏幕抖动("",1);
                    绑定角色.生成攻击特效(Resources.Load<GameObject>("外道魔像"), new Vector2(绑定角色.底座位置.position.x, 绑定角色.底座位置.position.y), new Vector2(1, 1), (int)绑定角色.攻击方向.x, "外道魔像雷电", 绑定角色, 归属, "暂无", 3);
                }else if(触发帧 == 5)
                {
                    战斗通用事件.Instance.屏幕抖动("",1);
                    战斗通用事件.Instance.屏幕抖动("",1);
                    播放音效(1);
                }
                break;
            case "外道魔像雷电":
                if(触发帧 == 0)
                {
                    // Homing range by 特殊序号: 1 gives 12 by 2, 2 gives 15 by 3, and 3 gives 40 by 8.
                    // Any other value leaves the base where it was spawned.
                    if (特殊序号 == 1)
                    {
                        追踪(12, 2);
                    }else if(特殊序号 ==2)
                    {
                        追踪(15, 3);
                    }
                    else if(特殊序号  == 3)
                    {
                        追踪(40, 8);
                    }
                }else if(触发帧 == 1)
                {
                    播放音效(2);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    // The strike's box is spawned at the base after any homing done at frame 0, so
                    // it lands on the target that homing reached.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 2.5f), "通灵", 绑定角色, this, new float[] { 0f, 26 }, 0.2f, 130, 1, "通灵", "击飞", 10f, "空中受击2", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0f * 攻击方向, 0.12f, 15f, 0.2f, 0f, "暂无", 1, 0, "属性", 2);
                }
                break;
            // "玛修": frame 3 starts the ally scan in Update, frame 4 places a "阻挡攻击" wall, and
            // frame 5 stops the scan before a dash.
            case "玛修":
                if(触发帧 == 1)
                {
                    播放音效(0);
                    if(UnityEngine.Random.Range(0,2) == 0)
                    {
                        播放音效(2);
                    }
                    else
                    {
                        播放音效(3);
                    }
                }else if(触发帧 == 2)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 3.5f), "通灵", 绑定角色, this, new float[] { 0f, 10 }, 0.2f, 100, 1, "通灵", "浮空", 1.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 0f * 攻击方向, 0.12f, 15f, 0f, 0f,"暂无", 1, 1, "打击", 7);
                }else if(触发帧 == 3)
                {
                    // The timer is seeded at 0.05 rather than 0 because Update counts down only
                    // while it is positive; at 0 the scan would not start.
                    效果计时器 = 0.05f;
                    是否触发效果 = true;
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 3.5f), "通灵", 绑定角色, this, new float[] { 0f, 6 }, 0.2f, 200, 1, "通灵", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 13f, 10f, "暂无", 0f * 攻击方向, 0.12f, 15f, 0.2f, 0f, "暂无", 1, 2, "打击", 7);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                }
                else if (触发帧 == 4)
                {
                    // The wall is spawned through 绑定角色 at the base, 13 by 3, with this effect's 归属
                    // and a final argument of 1.5.
                    绑定角色.生成墙体框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(13f, 3), "玛修", 绑定角色, "阻挡攻击", 归属, new float[] { 0f, 9 }, 1.5f);
                    Camera.main.GetComponent<RadialBlur>().波动(0.8f, 40f);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                }else if(触发帧 == 42)
                {
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 3.5f), "通灵", 绑定角色, this, new float[] { 0f, 6 }, 0.2f, 100, 1, "通灵", "击飞", 11f, "空中受击2", "击飞", 13f, "空中受击2", "击飞", 13f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 6f, "暂无", 0f * 攻击方向, 0.12f, 15f, 0.2f, 0f,"暂无", 1, 2, "打击", 7);
                }
                else if (触发帧 == 43)
                {
                    播放音效(1);
                }
                else if (触发帧 == 5)
                {
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    特效限位 = true;
                    // Clearing 是否触发效果 stops Update's scan and its animator slow-down. The timer
                    // keeps its last positive value, which is where a later restart would count
                    // down from unless it is reseeded.
                    是否触发效果 = false;
                    水平移动(13f, 28f);
                }else if(触发帧 == 6)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9.5f, 3f), "通灵", 绑定角色, this, new float[] { 0f, 6 }, 0.2f, 30, 1, "通灵", "浮空", 2f, "空中受击2", "击飞", 6f, "空中受击2", "击飞", 6f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "水平吸附", 4.5f * 攻击方向, 0.12f, 50f, 0f, 0f,"单次", 1, 1, "打击", 7);
                }else if(触发帧 == 7)
                {
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 3), "通灵", 绑定角色, this, new float[] { 0f, 6.5f }, 0.2f, 200, 1, "通灵", "击飞", 15f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 8f, "暂无", 3f * 攻击方向, 0.12f, 35f, 0.18f, 0f,"定格", 1, 3,"打击", 4);
                }
                break;
            // "卡提": frames 1 and 3 each pick one of three sounds, and frames 2 and 4 are 28 by 8
            // hits 12 units ahead.
            case "卡提":
                if (触发帧 == 1)
                {
                    播放音效(0);
                    // Random.Range(0, 3) on ints returns 0, 1 or 2, and the final else covers 2.
                    int 音效 = UnityEngine.Random.Range(0, 3);
                    if (音效 == 0)
                    {
                        播放音效(1);
                    }
                    else if (音效 == 1)
                    {
                        播放音效(2);
                    }
                    else
                    {
                        播放音效(3);
                    }
                }
                else if (触发帧 == 2)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(28, 8), "卡提", 绑定角色, this, new float[] { 0f, 15 }, 0.2f, 60, 1, "通灵", "浮空", 5.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 2, 1, 5f, 8f, "中心吸附", 0f * 攻击方向, 0.1f, 15f, 0f, 0f,"暂无", 1, 1, "打击", 7,"闪蓝");
                    战斗通用事件.Instance.屏幕抖动("", 1);
                }
                else if (触发帧 == 3)
                {
                    int 音效 = UnityEngine.Random.Range(0, 3);
                    if (音效 == 0)
                    {
                        播放音效(4);
                    }
                    else if (音效 == 1)
                    {
                        播放音效(5);
                    }
                    else
                    {
                        播放音效(6);
                    }
                }
                else if (触发帧 == 4)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(28, 8), "卡提", 绑定角色, this, new float[] { 0f, 15 }, 0.2f, 80, 2, "通灵", "击飞", 16f, "空中受击1", "击飞", 18f, "空中受击1", "击飞", 18f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 15f, 10f, "暂无", 0, 0,0f, 0.3f, 0f,"暂无", 2, 2, "打击", 7, "闪蓝");
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    Camera.main.GetComponent<RadialBlur>().径向模糊(1.5f, 0.3f);
                }
                break;
        }
    }

    /// <summary>
    /// Moves 特效底座 onto the nearest character of the opposite side, if that character lies within
    /// 追踪x sideways and 追踪y vertically. Sides are the strings "己方" and "敌方"; with any other 归属
    /// nothing happens. The nearest character is chosen by straight-line distance, but the move is
    /// decided by the separate box test.
    /// </summary>
    public void 追踪(float 追踪x, float 追踪y)
    {
        // Starting bound of 100: characters farther than 100 units away are not picked. The <=
        // test lets a later character at an equal distance replace an earlier one.
        float 最近距离 = 100;
        // Stays (0, 0) when no opposing character is within 100, and the range test below is then
        // made against the origin.
        Vector2 最近位置 = new Vector2(0, 0);
        Character[] 角色列表 = null;
        if (归属 == "己方")
        {
            // A try with only a finally: the search still runs its finally if FindObjectsOfType
            // throws. In that case 角色列表 is still null, the loop is skipped, and the exception
            // continues to the caller.
            try
            {
                角色列表 = FindObjectsOfType<Character>();
            }finally
            {
                if(角色列表 != null)
                {
                    for (int i = 0; i < 角色列表.Count(); i++)
                    {
                        // Distance is measured between 2D positions, so z is ignored.
                        if (角色列表[i].角色归属 == "敌方" && Vector2.Distance(角色列表[i].底座位置.position, 特效底座.transform.position) <= 最近距离)
                        {
                            最近距离 = Vector2.Distance(角色列表[i].底座位置.position, 特效底座.transform.position);
                            最近位置 = 角色列表[i].底座位置.position;
                        }
                    }
                    // Worked example with 追踪(12, 6) and the base at (10, 0). An enemy at (18, 3)
                    // gives dx 8 and dy 3, both in range, so the base moves there. An enemy at
                    // (25, 0) gives dx 15, so the base stays.
                    if (Mathf.Abs(最近位置.x - 特效底座.transform.position.x) <= 追踪x && Mathf.Abs(最近位置.y - 特效底座.transform.position.y) <= 追踪y)
                    {
                        // Assigning a Vector2 to transform.position converts it with z set to 0.
                        特效底座.transform.position = 最近位置;
                    }
                }
            }

        }
        else if(归属 == "敌方")
        {
            // Mirror of the branch above with the sides swapped, so a change to the search has to
            // be made in both.
            try
            {
                角色列表 = FindObjectsOfType<Character>();
            }
            finally
            {
                if (角色列表 != null)
                {
                    for (int i = 0; i < 角色列表.Count(); i++)
                    {
                        if (角色列表[i].角色归属 == "己方" && Vector2.Distance(角色列表[i].底座位置.position, 特效底座.transform.position) <= 最近距离)
                        {
                            最近距离 = Vector2.Distance(角色列表[i].底座位置.position, 特效底座.transform.position);
                            最近位置 = 角色列表[i].底座位置.position;
                        }
                    }
                    if (Mathf.Abs(最近位置.x - 特效底座.transform.position.x) <= 追踪x && Mathf.Abs(最近位置.y - 特效底座.transform.position.y) <= 追踪y)
                    {
                        特效底座.transform.position = 最近位置;
                    }
                }
            }

        }
    }

    /// <summary>
    /// Receives a tag string passed as a trailing argument of a box spawned above, together with
    /// the reported target. Each branch acts on 命中目标 or on this effect; a tag with no branch is
    /// ignored.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if(回调效果 == "清除霸体")
        {
            // Reached from the "蛤蟆仙人攻击" boxes when 特殊功能 is "自来也", and from "亚古兽4" frames 6 to 8.
            命中目标.霸体解除();
        }else if(回调效果 == "奶龙命中减速")
        {
            // One slow per cycle: the first report sets 是否触发效果, so later "奶龙命中减速" hits do nothing
            // until "奶龙砸地" frame 0 clears it.
            if (!是否触发效果)
            {
                是否触发效果 = true;
                命中目标.移速减少(0.7f, 5f);
            }
        }
        else if(回调效果 == "奶龙舔对面检测对方")
        {
            // Faces the effect toward the detected target by comparing the target's transform x
            // with the base x. A target to the right gives 攻击方向 1; one at equal x or to the left
            // gives -1. This uses the target's transform, whereas "怒鬼检测" and "鹰检测" use 底座位置.
            if (命中目标.transform.position.x > 特效底座.transform.position.x)
            {
                攻击方向 = 1;
                特效底座.transform.rotation = Quaternion.identity;
            }
            else
            {
                攻击方向 = -1;
                特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
            }
            // After facing is set, "奶龙舔对面" starts and 循环计数 goes back to 0, so the next "奶龙" pass
            // spawns the first detection box again.
            特效动画.Play("奶龙舔对面");
            循环计数 = 0;
        }
        else if(回调效果 == "奶龙坠机检测对方")
        {
            if (命中目标.transform.position.x > 特效底座.transform.position.x)
            {
                攻击方向 = 1;
                特效底座.transform.rotation = Quaternion.identity;
            }
            else
            {
                攻击方向 = -1;
                特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
            }
            // Same facing rule, then "奶龙砸地2", whose frame 0 runs 追踪(12, 6).
            特效动画.Play("奶龙砸地2");
            循环计数 = 0;
        }
        else if(回调效果 == "奶龙喷火检测对方")
        {
            if (命中目标.transform.position.x > 特效底座.transform.position.x)
            {
                攻击方向 = 1;
                特效底座.transform.rotation = Quaternion.identity;
            }
            else
            {
                攻击方向 = -1;
                特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
            }
            // Same facing rule, then "奶龙喷火".
            特效动画.Play("奶龙喷火");
            循环计数 = 0;
        }else if(回调效果 == "谱尼命中")
        {
            // Adds 3 to the target's two skill cooldown timers and heals 绑定角色 by 4 percent of its
            // 总血量, truncated: 总血量 2500 heals 100.
            命中目标.一技能冷却计时 += 3f;
            命中目标.二技能冷却计时 += 3f;
            绑定角色.血量回复((int)(绑定角色.总血量 * 0.04f));
        }
        else if(回调效果 == "索伦森命中1")
        {
            // Reduces the target's attack through 秘卷通灵功能 with 0.2 and 8; reported from "索伦森"
            // frames 22 and 23.
            秘卷通灵功能.Instance.秘卷通灵减攻击(0.2f, 8f, 命中目标);
        }
        else if(回调效果 == "索伦森命中2")
        {
            Camera.main.GetComponent<RadialBlur>().反色(0.12f);
            // Deals 3 percent of the target's own 总血量 through 伤害结算: 总血量 1500 gives 45, and 总血量 30
            // gives 0 after truncation.
            命中目标.伤害结算((int)(命中目标.总血量 * 0.03f), 10f, 1.5f, 1f, true);
        }else if(回调效果 == "金木标记")
        {
            // Keeps the first marked target. Later "金木标记" reports, including frame 7's after frame
            // 5 set it, leave it unchanged until "金木" frame 0 clears it.
            if (追踪目标 == null)
            {
                追踪目标 = 命中目标;
            }
        }else if(回调效果 == "队长命中1")
        {
            命中目标.移速减少(0.7f, 3f);
        }else if(回调效果 == "怒鬼检测")
        {
            // Turns only when the target is on the far side of the current facing. Example: base x
            // 10 facing -1 with a target at x 14 passes the first test, so the effect turns to 1.
            // A target exactly at x 10 leaves facing unchanged.
            if (命中目标.底座位置.position.x > 特效底座.transform.position.x && 攻击方向 == -1) 
            {
                攻击方向 = 1;
                特效底座.transform.rotation = Quaternion.identity;
            }
            else if (命中目标.底座位置.position.x < 特效底座.transform.position.x && 攻击方向 == 1)
            {
                攻击方向 = -1;
                特效底座.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
            }
        }else if(回调效果 == "赛迦命中")
        {
            // The effect is spawned by the target itself, 2 units above its 角色位置, following the
            // target.
            命中目标.生成纯特效(通用特效预制体[0], new Vector2(命中目标.角色位置.position.x, 命中目标.角色位置.position.y + 2f), new Vector2(1, 1), 攻击方向, "赛迦命中特效", "跟随角色", 命中目标);
        }else if(回调效果 == "黑山羊命中")
        {
            // Deduplicated through 命中目标列表: the 0.12 defence reduction for 8 is applied once per
            // target until the next "黑山羊" frame 0 clears the list.
            if (!命中目标列表.Contains(命中目标))
            {
                命中目标列表.Add(命中目标);
                秘卷通灵功能.Instance.秘卷通灵加减防御(-0.12f, 8f, 命中目标);
            }
        }
        else if (回调效果 == "螃蟹命中")
        {
            if (!命中目标列表.Contains(命中目标))
            {
                // Same deduplication for "螃蟹": an attack reduction of 0.2 for 5 and a speed
                // reduction of 0.5 for 5, once per target per cast.
                命中目标列表.Add(命中目标);
                秘卷通灵功能.Instance.秘卷通灵减攻击(0.2f, 5f, 命中目标);
                命中目标.移速减少(0.5f, 5f);
            }
        }
        else if(回调效果 == "鹰检测" && !是否触发效果)
        {
            // The !是否触发效果 condition is part of the else-if itself, so once the flag is set a "鹰检测"
            // report matches no branch and is ignored.
            是否触发效果 = true;
            // Faces toward the detected target using base positions. A target at the same x counts
            // as being to the right. Then the clip jumps to stage 72.
            if(命中目标.底座位置.position.x < 特效底座.transform.position.x)
            {
                攻击方向 = -1;
                特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
            }
            else
            {
                攻击方向 = 1;
                特效底座.transform.rotation = Quaternion.identity;
            }
            特效转阶段("", 72);
        }else if(回调效果 == "骷髅骑士命中")
        {
            // Inverts the colours for 0.2 on the main camera's RadialBlur, from the "骷髅骑士" frame-2
            // box.
            Camera.main.GetComponent<RadialBlur>().反色(0.2f);
        }else if(回调效果 == "星空饿狼命中")
        {
            // Adds half a second to both skill cooldown timers of the reported target. There is no
            // per-target list, so each reported hit from "星空饿狼" frames 3 and 4 adds it again.
            命中目标.一技能冷却计时 += 0.5f;
            命中目标.二技能冷却计时 += 0.5f;
        }
    }

    /// <summary>
    /// Grab counterpart of 命中回调, keyed by the tag string passed to 生成抓取框.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if(回调效果 == "水牢术抓取")
        {
            // Plays "水牢术命中", then starts 动画切换协程 with "水牢术", 7 and 2.5 on this MonoBehaviour. A
            // coroutine started this way stops if the object is deactivated or destroyed.
            特效动画.Play("水牢术命中");
            StartCoroutine(动画切换协程("水牢术", 7, 2.5f));
        }else if(回调效果 == "鲨鱼回头")
        {
            // Marks the "鲨鱼" grab as connected, so frame 4 skips the turn-around and resets the
            // counter instead.
            循环计数 = 9;
        }
    }
}
