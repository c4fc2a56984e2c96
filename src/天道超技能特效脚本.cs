/*
 * Drives the hit boxes, grabs, camera effects and animation hand-offs of one effect object by
 * reacting to animation events: B动画事件 picks a branch from the name of the clip now playing on
 * layer 0 of 特效动画, then from 触发帧. Grab boxes pass a result string (their last argument) that
 * matches a branch in 抓取回调, which fills 二段抓取 or 普攻抓取 or sets flags. Later frames of the same clip
 * read that state and act on the grabbed targets. Update holds everyone in 二段抓取 at 二段位置 each frame
 * until frame 4 of 万象天引2 empties the list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class 天道超技能特效脚本: 攻击特效脚本
{
    /// <summary>
    /// Set true only in 抓取回调, by the "万象抓取1" and "万象抓取3" results. Frame 5 of 万象天引2 reads it to
    /// decide whether to tear the effect down. This class never sets it back to false.
    /// </summary>
    public bool 抓取命中;
    /// <summary>
    /// Read but never assigned in this class. It picks the grab-box variant at frame 2 of 万象天引1,
    /// and whether 普攻抓取 targets are launched in 万象天引1 and 佩恩奥义1.
    /// </summary>
    public bool 是否长按;
    /// <summary>
    /// Read only at frame 0 of 佩恩奥义1, where true calls 特效转阶段("", 0).
    /// </summary>
    public bool 是否二段;
    /// <summary>
    /// Anchor point that Update copies onto every character in 二段抓取 on each frame.
    /// </summary>
    public Transform 二段位置;

    /// <summary>
    /// Filled by the "万象抓取" result from frame 3 of 万象天引2 and cleared at frame 4. Between those
    /// frames, Update pins each entry in place.
    /// </summary>
    public List<Character> 二段抓取;
    /// <summary>
    /// Filled by the "万象抓取2" and "4a抓取" results. The follow-up frame of the same clip launches
    /// these targets and then always clears the list, so a skipped launch still drops them.
    /// </summary>
    public List<Character> 普攻抓取;

    void Update()
    {
        // Runs the base class's per-frame work first, then pins grabbed targets.
        base.Update();

        if (二段抓取.Count > 0) 
        {
            for (int i = 0; i < 二段抓取.Count; i++) 
            {
                // Each grabbed character takes 二段位置 in full. Its 底座位置 takes 二段位置's x but keeps
                // 特效底座's y, so the character can hang in the air while its base stays at the
                // effect's ground level.
                二段抓取[i].transform.position = 二段位置.position;
                二段抓取[i].底座位置.position = new Vector2(二段位置.position.x, 特效底座.transform.position.y);
            }
        }
    }

    /// <summary>
    /// Reads the current clip name again for each else-if test. A 触发帧 with no branch in the
    /// matching clip does nothing.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "万象天引1")
        {
            if (触发帧 == 0)
            {
                // Frames 0 and 1 place a 17-wide box centred 6.5 units ahead of the base.
                // Multiplying by 攻击方向 mirrors the offset to the facing side.
                生成攻击框(new Vector2(特效底座.transform.position.x + 6.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(17f, 2.2f), "一技能", 绑定角色, this, new float[2] { 0f, 7.0f }, 0.2f, 70, 1, "一技能", "击飞", 4f, "空中受击1", "僵直", 1f, "地面受击2", "击飞", 4f, "空中受击1", "", 0f, "空中受击1", "", "水平击退", 2, 0, 0f, 0f, "水平吸附", -3.5f * 攻击方向, 0.15f, 20f, 0f, 0f, "单次", 2, 1, "", 3, "暂无", "");
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 6.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(17f, 2.2f), "一技能", 绑定角色, this, new float[2] { 0f, 7.0f }, 0.2f, 70, 2, "一技能", "浮空", 1.5f, "空中受击1", "僵直", 2f, "地面受击2", "浮空", 1.5f, "空中受击1", "僵直", 2f, "地面受击2", "", "水平击退", 2, 0, 0f, 0f, "水平吸附", -3.5f * 攻击方向, 0.15f, 68f, 0f, 0f, "单次", 2, 1, "", 3, "暂无", "");
            }
            else if (触发帧 == 2)
            {
                // Both variants centre the grab 2.77 units ahead. The short press reports "万象抓取2",
                // which queues the target for the launch at frame 3. The long press reports
                // "万象抓取3", which sets 抓取命中 and hands the target's 底座位置 to 天道超.
                if (是否长按 == false)
                {
                    生成抓取框(new Vector2(特效底座.transform.position.x + 2.77f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 2.2f), "二技能抓取", 绑定角色, this, new float[2] { 0f, 7.0f }, 0.2f, 250, 2, "一技能", true, "万象天引", "固定抓取", 1f, "空中受击1", 0.15f, "无", 攻击方向 * 0.23000002f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 0, "暂无", 1, "闪白", "暂无", "万象抓取2");
                }
                else
                {
                    生成抓取框(new Vector2(特效底座.transform.position.x + 2.77f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8f, 2.2f), "二技能抓取", 绑定角色, this, new float[2] { 0f, 7.0f }, 0.2f, 350, 2, "一技能", true, "万象天引", "固定抓取", 0f, "地面受击1", 3f, "无", 攻击方向 * 1.23f, "暂无", 2, 1, 0f, 0f, 0f, 0f, "单次", 3, 0, "暂无", 1, "", "暂无", "万象抓取3");
                }
            }
            else if (触发帧 == 3)
            {
                // On a long press the grabbed targets are not launched, but the list is still
                // cleared below.
                if (是否长按 == false)
                {
                    for (int i = 0; i < 普攻抓取.Count; i++) 
                    {
                        // Each target queued by "万象抓取2" at frame 2 is launched with 击飞(2, 13,
                        // "空中受击1").
                        普攻抓取[i].击飞(2, 13, "空中受击1");
                    }
                }
                普攻抓取.Clear();
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "万象天引2")
        {
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15, 2.2f), "一技能", 绑定角色, this, new float[2] { 0f, 12.0f }, 0.2f, 70, 2, "一技能", "击飞", 5, "空中受击1", "僵直", 1, "地面受击2", "击飞", 5, "空中受击1", "", 0, "空中受击1", "", "水平击退", 2, 0, 0f, 0f, "水平吸附", 0 * 攻击方向, 0.4f, 20f, 0f, 0f, "单次", 1, 1, "", 3, "暂无", "");
            }
            else if (触发帧 == 1)
            {
                // This grab reports "万象抓取1". A hit only sets 抓取命中, which frame 5 checks.
                生成抓取框(new Vector2(特效底座.transform.position.x + 4.6f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(11f, 2.2f), "二技能抓取", 绑定角色, this, new float[2] { 0f, 12f }, 0.2f, 70, 2, "一技能", true, "万象天引1", "固定抓取", 5f, "抓取受击1", 0.3f, "万象天引1", 攻击方向*1.4000001f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 1, "", "暂无", "万象抓取1");
            }
            else if (触发帧 == 3)
            {
                // This grab reports "万象抓取", which adds targets to 二段抓取 so that Update holds them
                // at 二段位置 until frame 4.
                生成抓取框(new Vector2(特效底座.transform.position.x + 4.6f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(11f, 2.2f), "二技能抓取", 绑定角色, this, new float[2] { 0f, 12f }, 0.2f, 150, 2, "一技能", true, "万象天引1", "原地抓取", 5f, "空中受击1", 0.3f, "万象天引1", 攻击方向*1.4000001f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 1, "", "暂无", "万象抓取");
            }
            else if (触发帧 == 4)
            {
                // Clearing first releases the pinned targets before the final 11-wide box hits
                // them.
                二段抓取.Clear();
                生成攻击框(new Vector2(特效底座.transform.position.x + 4f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(11, 2.2f), "一技能", 绑定角色, this, new float[2] {0f,12f}, 0.2f, 240, 2, "一技能", "击飞", 18, "空中受击1", "击飞", 18, "空中受击1","击飞",18, "空中受击1", "击飞", 18, "空中受击1", "万象天引1", "", 0, 0, 0f, 0f, "", 0f, 0f, 0f, 0f, 0f, "两次", 3, 1, "", 3, "暂无", "");
            }
            else if (触发帧 == 5)
            {
                // No grab from frame 1 registered, so the effect is returned through 对象池销毁.
                if (抓取命中 == false) 
                {
                    对象池销毁();
                    // The character is moved to the cancel stage only if it is still in "一技能2段".
                    // This avoids overriding a state the character has already left.
                    if (绑定角色.当前动画名 == "一技能2段")
                    {
                        绑定角色.攻击转阶段("一技能2段取消", "一技能2段取消", 0, false);
                    }
                }
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "万象天引3")
        {
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 7 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(18, 2.2f), "一技能", 绑定角色, this, new float[2] { 0f, 7.0f }, 0.2f, 70, 1, "一技能", "击飞", 2, "空中受击1", "僵直", 1, "地面受击2", "击飞", 2, "空中受击1", "", 0, "空中受击1", "", "水平击退", 2, 0, 0f, 0f, "水平吸附", -4 * 攻击方向, 0.4f, 20f, 0f, 0f, "单次", 2, 1, "", 3, "暂无", "");
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 7 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(18, 2.2f), "一技能", 绑定角色, this, new float[2] { 0f, 7.5f }, 0.2f, 70, 2, "一技能", "浮空", 2, "空中受击1", "僵直", 2, "地面受击2", "浮空", 2, "空中受击1", "僵直", 2, "地面受击2", "", "水平击退", 2, 0, 0f, 0f, "水平吸附", -4 * 攻击方向, 0.5f, 68f, 0f, 0f, "单次", 2, 1, "", 3, "暂无", "");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "神罗天征")
        {
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 2.5f), "", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 93, 1, "二技能", "击飞", 3, "空中受击1", "击飞", 3, "空中受击1", "击飞", 3, "空中受击1", "", 0, "空中受击1", "", "水平击退",1, 0, 0f, 0f, "", 0f, 0f, 0f, 0f, 0f, "单次", 1, 1, "打击", 1, "暂无", "大神罗");
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0, 特效底座.transform.position.y), "不跟随", new Vector2(16f, 2.5f), "", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 100, 1, "二技能", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "", 0, "空中受击1", "", "水平击退", 1, 0, 0f, 0f, "", 0f, 0f, 0f, 0f, 0f, "两次", 3, 1, "打击", 1, "暂无", "大神罗");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "神罗天征2")
        {
            if (触发帧 == 0)
            {
                // Unlike the other boxes, this one is spawned through the character itself with
                // "跟随底座" and without this effect as an argument.
                绑定角色.生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(13, 2.2f), "", 绑定角色, new float[2] { 0f, 7.0f }, 0.15f, 500, 1, "二技能", "击飞", 18, "空中受击1", "击飞", 18, "空中受击1", "击飞", 18, "空中受击1", "击飞", 18, "空中受击1", "超哥二技能", "水平击退", 1, 1, 12, 5, "暂无", 0, 0, 0, 0, 0, "两次", 3, 0, "打击", 1, "暂无","大神罗");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "4a抓取")
        {
            if (触发帧 == 0)
            {
                // This grab reports "4a抓取", which queues the target and sets 天道超.普攻抓取 for frame 1
                // to read.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0.3f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(9f, 1.5f), "", 绑定角色, this, new float[2] { 0f, 10f }, 0.15f, 160, 2, "普攻", true, "超哥普攻", "固定抓取", 0f, "躺地", 1f, "无", 攻击方向 * 0.19999999f, "暂无", 1, 1, 10f, 5f, 0f, 0f, "单次", 3, 0, "暂无", 1, "", "暂无", "4a抓取");
            }
            else if (触发帧 == 1) 
            {
                // Frame 1 acts only when 天道超's 普攻抓取 flag is true. That flag is set by the "4a抓取"
                // result and is not cleared in this class.
                if (绑定角色.GetComponent<天道超>().普攻抓取)
                {
                    for (int i = 0; i < 普攻抓取.Count; i++) 
                    {
                        普攻抓取[i].击飞(2, 12, "空中受击1");
                        // Each target is launched upward and then knocked back horizontally toward
                        // 攻击方向.
                        普攻抓取[i].击退("水平击退", 2, 攻击方向, 11, 6);
                    }
                }
                普攻抓取.Clear();
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "佩恩奥义1")
        {
            if (触发帧 == 0)
            {
                if (是否二段)
                {
                    // When 是否二段 is true, the effect changes stage at the first event instead of
                    // running the rest of this clip.
                    特效转阶段("", 0);
                }
            }
            else if (触发帧 == 1) 
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0, 特效底座.transform.position.y), "不跟随", new Vector2(28, 4.6f), "一技能", 绑定角色, this, new float[2] { 0f, 12.0f }, 0.2f, 100, 1, "奥义", "击飞", 4, "空中受击2", "击飞", 4,"空中受击2","击飞",4, "空中受击2", "", 0, "空中受击1", "", "水平击退", 2, 0, 0f, 0f, "中心吸附", 0f, 0.15f, 25, 0f, 0f, "单次", 2, 1, "", 3, "暂无", "");
            }
            else if (触发帧 == 2) 
            {
                // Applies 径向模糊 from the RadialBlur component on the main camera while the 400 grab
                // box spawns.
                UnityEngine.Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 1.5f);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20, 4.6f), "", 绑定角色, this, new float[2] { 0f, 12.0f }, 0.2f, 400, 2, "奥义", true, "奥义抓", "固定抓取", 3, "空中受击2", 3, "无", 0 * 攻击方向, "暂无", 2, 1, 0f, 0f, 0f, 0f, "两次", 3, 0, "暂无", 1, "", "暂无", "");

            }
            else if (触发帧 == 3) 
            {
                // This grab reports "彩蛋检测", which only checks the target's parent name and shows a
                // subtitle.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20, 4.6f), "", 绑定角色, this, new float[2] { 0f, 12.0f }, 0.2f, 550, 2, "奥义", true, "奥义抓1", "固定抓取", 0.1f, "躺地", 1.8f, "奥义抓", 0 * 攻击方向, "暂无", 2, 1, 0f, 0f, 0f, 0f, "两次", 3, 0, "暂无", 1, "", "暂无", "彩蛋检测");
            }
            else if (触发帧 == 4) 
            {
                // This grab reports "万象抓取2", so its targets join 普攻抓取 for the launch at frame 5.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20, 4.6f), "", 绑定角色 , this, new float[2] { 0f, 12.0f }, 0.2f, 200, 2, "奥义", true, "奥义抓2", "固定抓取", 0.1f, "躺地", 2.0f, "奥义抓1", 0 * 攻击方向, "暂无", 2, 1, 0f, 0f, 0f, 0f, "两次", 3, 0, "暂无", 1, "", "暂无", "万象抓取2");
            }
            else if (触发帧 == 5) 
            {
                if (是否长按 == false) 
                {
                    for (int i = 0; i < 普攻抓取.Count; i++) 
                    {
                        普攻抓取[i].击飞(2, 9, "空中受击1");
                    }
                }
                普攻抓取.Clear();
            }
            else if (触发帧 == 6) 
            {
                战斗通用事件.Instance.镜头恢复();
            }
            else if (触发帧 == 7) 
            {
                战斗通用事件.Instance.镜头恢复();
            }
            else if (触发帧 == 8) 
            {
                // Moves on to "奥义2" only if the character is still playing "奥义", so an interrupted
                // character is left alone.
                if (绑定角色.当前动画名 == "奥义")
                {
                    绑定角色.攻击转阶段("奥义2", "奥义2", 0);
                }
            }
            else if (触发帧 == 9) 
            {
                播放音效(1);
            }
            else if (触发帧 == 10) 
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 8), 20, 10, 0.8f, 10);
            }
            else if (触发帧 == 11) 
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 4), 20, 10, 0.8f, 10);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "佩恩奥义2")
        {
            if (触发帧 == 0)
            {
                // The camera close-up calls differ only in the y offset above the base and in
                // their number arguments.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 4), 20, 3, 0.4f, 100);
            }
            else if (触发帧 == 1)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 3), 20, 10, 1.3f, 10);
            }
            else if (触发帧 == 2) 
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(28, 4.6f), "", 绑定角色, this, new float[2] { -1, 13f }, 0.2f, 80, 2, "奥义", true, "奥义抓2", "固定抓取", 8, "空中受击1", 8, "奥义抓1", 0 * 攻击方向, "暂无", 2, 1, 0f, 0f, 0f, 0f, "单次", 2, 0, "暂无", 1, "", "暂无", "");
            }
            else if (触发帧 == 3) 
            {
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
            else if (触发帧 == 4) 
            {
                // Starts the realtime camera shake below.
                StartCoroutine(抖动协程());
            }
            else if (触发帧 == 9)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                UnityEngine.Camera.main.GetComponent<RadialBlur>().反色(0.2f);
                // Written between frames 4 and 5 in the code, but dispatch goes by 触发帧 value, so
                // source order does not matter. It adds a screen shake and a 反色 pulse to a heavy
                // grab box.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20, 4.6f), "", 绑定角色, this, new float[2] { 6, 12.0f }, 0.2f, 800, 2, "奥义", true, "奥义抓2", "固定抓取", 8, "空中受击1", 3, "奥义抓2", 0 * 攻击方向, "暂无", 2, 1, 0f, 0f, 0f, 0f, "暂无", 2, 0, "暂无", 1, "", "暂无", "");
            }
            else if (触发帧 == 5)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0, 特效底座.transform.position.y), "不跟随", new Vector2(20, 4.6f), "", 绑定角色, this, new float[2] { 6, 12.0f }, 0.2f, 100, 1, "奥义", "击飞", 13, "空中受击1", "僵直", 13, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "奥义抓2", "水平击退", 1, 1, 15, 8, "", 0f, 0f, 0f, 0f, 0f, "两次", 3, 1, "", 3, "暂无", "");
            }
            else if (触发帧 == 6) 
            {
                战斗通用事件.Instance.镜头恢复();
            }
            else if (触发帧 == 7) 
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2), 20, 10, 1.01f, 15);
            }
            else if (触发帧 == 8) 
            {
                if (绑定角色.当前动画名 == "奥义") 
                {
                    // Same guard as frame 8 of 佩恩奥义1, here advancing to "奥义3".
                    绑定角色.攻击转阶段("奥义3", "奥义3", 0);
                }
            }
            else if (触发帧 == 10) 
            {
                绑定角色.时停(1.4f);
            }
        }
    }
    /// <summary>
    /// Called with the result string passed by a grab box and the character it caught. A string
    /// that matches no branch is ignored.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "万象抓取") 
        {
            二段抓取.Add(命中目标);
        }
        else if (回调效果 == "万象抓取1") 
        {
            抓取命中 = true;
        }
        else if (回调效果 == "万象抓取2") 
        {
            普攻抓取.Add(命中目标);
            // Besides queuing the target, applies a short 吸附 with zero offsets to it.
            命中目标.吸附(2, "水平吸附", 0, 0, 0.01f, 0);
        }
        else if (回调效果 == "万象抓取3") 
        {
            抓取命中 = true;
            // Stores the target's 底座位置 on the character's 天道超 component, which is fetched again on
            // every call.
            绑定角色.GetComponent<天道超>().长按抓取角色 = 命中目标.底座位置;
        }
        else if (回调效果 == "4a抓取") 
        {
            普攻抓取.Add(命中目标);
            绑定角色.GetComponent<天道超>().普攻抓取 = true;
        }
        else if (回调效果 == "彩蛋检测") 
        {
            // Compares against the prefab instance name, including "(Clone)", of the target's
            // parent. The subtitle appears only for that match.
            if (命中目标.transform.parent.name == "仙自(Clone)") 
            {
                显示UI脚本.Instance.字幕显示("再见了，自来也老师！", 2);
            }
        }
    }
    /// <summary>
    /// Only the "大神罗" result, carried by the 神罗天征 and 神罗天征2 boxes, does anything here: it plays
    /// sound 0.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "大神罗") 
        {
            播放音效(0);
        }
    }
    /// <summary>
    /// Offsets the main camera's y by +2.5, -2.5, -1.8, +1.8, -1 and +1. These sum to zero, so the
    /// camera ends where it started unless something else moves it meanwhile.
    /// WaitForSecondsRealtime ignores Time.timeScale, so the shake takes about 0.18 s in real time
    /// even if game time is slowed or stopped.
    /// </summary>
    IEnumerator 抖动协程()
    {
        yield return new WaitForSecondsRealtime(0.0167f);

        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 2.5f, Camera.main.transform.position.z);

        yield return new WaitForSecondsRealtime(0.035f);

        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y - 2.5f, Camera.main.transform.position.z);

        yield return new WaitForSecondsRealtime(0.035f);

        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y - 1.8f, Camera.main.transform.position.z);

        yield return new WaitForSecondsRealtime(0.03f);

        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 1.8f, Camera.main.transform.position.z);

        yield return new WaitForSecondsRealtime(0.035f);

        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y - 1, Camera.main.transform.position.z);

        yield return new WaitForSecondsRealtime(0.03f);

        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 1, Camera.main.transform.position.z);
    }
}
