/*
 * Drives the hit boxes, grab boxes, sounds, camera moves and follow-up spawns of one character's
 * attack effects. Each action is chosen by the name of the clip playing on layer 0 of 特效动画 and by
 * the integer that each animation event passes to B动画事件. The lightning-ball clips launch a
 * projectile whose detection box calls back into 命中回调, which, guarded by 雷球是否命中, stops the ball
 * once and sends it to stage 13; 特效事件 performs the same stop when the "雷球爆炸" string arrives. The
 * three 二技能刺 clips chain by spawning the next clip from trigger 3, and the last one snaps onto a
 * nearby opponent through 刺追踪. System.Linq supplies the Count() used on the character array.
 */
using System.Linq;
using UnityEngine;

public class 有马特效脚本 : 攻击特效脚本
{

    /// <summary>
    /// Handles only the "雷球爆炸" string. Unlike the 命中回调 path, it sets 雷球是否命中 without testing it
    /// first, so it runs even after a hit has already stopped the ball. It replaces the flight
    /// motion with the (0.2, 20) pair, turns off 是否开始特效事件 and jumps the effect to stage 13.
    /// </summary>
    public override void 特效事件(string 效果)
    {
        if(效果 == "雷球爆炸")
        {
            雷球是否命中 = true;
            是否开始特效事件 = false;
            水平移动(0.2f, 20f);
            特效转阶段("",13);
        }
    }
    /// <summary>
    /// Set to false when a ball is launched (trigger 1 of either 普攻雷球 clip) and to true once it
    /// detonates. 命中回调 tests it, so several targets touching the same detection box cause only one
    /// detonation.
    /// </summary>
    public bool 雷球是否命中;
    /// <summary>
    /// Reads the first clip info of layer 0 on every call, so an animator with no clip playing on
    /// that layer throws before any branch runs. Within a clip, 触发帧 values are event IDs matched by
    /// exact equality, not frame counts, so 21, 31 or 42 are separate events and the order of the
    /// else-if tests does not matter. Each clip expects its events in the animation's own order,
    /// for example a close-up before the matching 镜头恢复.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻雷球1")
        {
            if (触发帧 == 1)
            {

                // Trigger 1 launches the ball. It marks the effect as a projectile, clears the hit
                // flag so this ball can detonate once, and spawns a detection-only box whose last
                // argument "雷球爆炸" routes its hits to 命中回调.
                是否飞行物 = true;
                雷球是否命中 = false;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5.0f, 1.5f), "普攻", 绑定角色, this, new float[2] {0f,5.0f}, 0.5f, 0, 0, "普攻", "检测", 3.5f, "空中受击1",
                        "检测", 5f, "空中受击1", "检测", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10, 10, "暂无", 0, 0.1f, 20f, 0f, 0f, "暂无", 1, 0, "暂无" ,1, "暂无","雷球爆炸");
                // Starts the flight with the (17, 40) pair; detonation later replaces it with
                // (0.2, 20), which is what halts the ball in place.
                水平移动(17f, 40f);



            }
            // Trigger 3 is the explosion hit, and its "雷球标记" callback makes 命中回调 record whoever it
            // strikes on the bound character.
            if (触发帧 == 3)
            {
                播放音效(0);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6.0f, 2.0f), "普攻", 绑定角色, this, new float[2] { 0f, 6.5f }, 0.2f, 100, 0, "普攻", "击飞", 5f, "空中受击1",
                        "僵直", 0.7f, "地面受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.2f, 0f, "两次", 1, 2, "暂无",0,"闪白","雷球标记");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻雷球2")
        {
            // Same launch as 普攻雷球1 but with a 0.55 duration argument, a faster (19, 42) move and
            // the callback "雷球爆炸2", which 命中回调 handles exactly like "雷球爆炸".
            if (触发帧 == 1)
            {
                是否飞行物 = true;
                雷球是否命中 = false;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5.0f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 5.0f }, 0.55f, 0, 0, "普攻", "检测", 3.5f, "空中受击1",
                        "检测", 5f, "空中受击1", "检测", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10, 10, "暂无", 0, 0.1f, 20f, 0f, 0f, "暂无", 1, 0, "暂无", 1, "暂无","雷球爆炸2");
                水平移动(19f, 42f);
            }
            if (触发帧 == 3)
            {
                播放音效(0);
                // The second ball's explosion uses a larger 7 by 2 box, passes 140 where the first
                // passes 100, and raises the 击飞 values from 5 and 5 to 8 and 12.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7.0f, 2.0f), "普攻", 绑定角色, this, new float[2] { 0f, 7f }, 0.2f, 140, 0, "普攻", "击飞", 8f, "空中受击1",
                        "僵直", 1f, "地面受击2", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.2f, 0f, "两次", 1, 2, "暂无", 0,"闪白","雷球标记");
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能刺1")
        {
            // 二技能刺1 and 二技能刺2 share the same two hit boxes and both call 特效单次限位(-2) at trigger 0,
            // while 二技能刺3 passes 0.
            if (触发帧 == 0)
            {
                特效单次限位(-2);
                播放音效(2);
            }
            else if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("",1);                                                                                                                                                                                                                                                                       
                // The first stab uses "中心吸附" with a small 0.5 × 攻击方向 value, and trigger 2 follows
                // with a heavier 6 by 2.5 box passing 200 and 1.5 × 攻击方向.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7.0f, 3.0f), "二技能", 绑定角色, this, new float[2] { 0f, 4f }, 0.2f, 50, 1, "二技能", "浮空", 2.5f, "空中受击1",
                        "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 0.5f * 攻击方向, 0.05f, 25f, 0f, 0f, "暂无", 2, 3, "打击", 1, "暂无","暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6.0f, 2.5f), "二技能", 绑定角色, this, new float[2] { 0f, 9f }, 0.2f, 200, 1, "二技能", "击飞", 10f, "空中受击1",
                        "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 35, 5, "暂无", 1.5f * 攻击方向, 0.04f, 25f, 0f, 0f, "暂无", 2, 4, "打击", 4, "暂无","暂无");
            }
            else if (触发帧 == 3)
            {
                // Spawns the next stab from 技能预制体[0], 6 units ahead along 攻击方向 and 1.5 units up
                // per 特殊序号, and hands 特殊序号 on so each link applies the same offset again. For
                // example, a base at (10, 0) with 攻击方向 = -1 and 特殊序号 = 2 passes (4, 3) as the
                // position of 二技能刺2.
                绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x + 6.0f * 攻击方向, 特效底座.transform.position.y + (特殊序号 * 1.5f)), new Vector2(1, 1), 攻击方向, "二技能刺2", 绑定角色, 归属, "暂无", 特殊序号);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能刺2")
        {
            if (触发帧 == 0)
            {
                特效单次限位(-2);
                播放音效(2);
            }
            else if (触发帧 == 1)
            {
                // The second stab plays sound 2 again on trigger 1, on top of the one from trigger
                // 0.
                播放音效(2);
                战斗通用事件.Instance.屏幕抖动("",1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7.0f, 3.0f), "二技能", 绑定角色, this, new float[2] { 0f, 4f }, 0.2f, 50, 1, "二技能", "浮空", 2.5f, "空中受击1",
                        "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 10, "中心吸附", 0.5f * 攻击方向, 0.05f, 25f, 0f, 0f, "暂无", 2, 3, "打击", 1, "暂无","暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6.0f, 2.5f), "二技能", 绑定角色, this, new float[2] { 0f, 9f }, 0.2f, 200, 1, "二技能", "击飞", 10f, "空中受击1",
                        "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 35, 5, "暂无", 1.5f * 攻击方向, 0.04f, 25f, 0f, 0f, "暂无", 2, 4, "打击", 4, "暂无","暂无");
            }
            else if (触发帧 == 3)
            {
                // Ends the chain at 二技能刺3, whose own trigger 3 spawns no further effect.
                绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x + 6.0f * 攻击方向, 特效底座.transform.position.y + (特殊序号 * 1.5f)), new Vector2(1, 1), 攻击方向, "二技能刺3", 绑定角色, 归属, "暂无", 特殊序号);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name== "二技能刺3")
        {
            if (触发帧 == 0)
            {
                特效单次限位(0);
                // Runs at trigger 0, before the grab boxes of triggers 1 and 2, so those boxes
                // appear where 刺追踪 moved the base.
                刺追踪();
                播放音效(1);
            }
            else if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("",1);
                // Both grab boxes name "有马二技能抓取"; the release box at trigger 3 passes the same
                // string in its grab slot.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7.0f, 3.0f), "二技能", 绑定角色, this, new float[2] { 0f,9f }, 0.2f, 50, 2, "二技能", true, "有马二技能抓取", "固定抓取", 2.5f, "空中受击1",
                        2f, "有马二技能抓取", 攻击方向 * 0, "暂无", 2, -1, 2, 10, 0, 0, "单次", 2, 0, "打击", 4,"闪白","暂无","暂无");
            }
            else if (触发帧 == 2)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7.0f, 3.0f), "二技能", 绑定角色, this, new float[2] { 0f,9f }, 0.2f, 300, 2, "二技能", true, "有马二技能抓取", "固定抓取", 2.5f, "空中受击1",
                        2f, "有马二技能抓取", 攻击方向 * 0, "暂无", 2, -1, 2, 10, 0, 0, "单次", 2, 0, "打击", 4, "闪白", "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                // The release box leaves the first three reaction slots as "暂无", and only the
                // fourth one is "击飞".
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6.0f, 2.5f), "二技能", 绑定角色, this, new float[2] { 0f,6f }, 0.2f, 200, 2, "二技能", "暂无", 13f, "空中受击1",
                        "暂无", 14f, "空中受击1", "暂无", 14f, "空中受击1", "击飞", 14f, "空中受击1", "有马二技能抓取", "水平击退", 2, 1, 2, 5, "暂无", 1.5f * 攻击方向, 0.04f, 25f, 0.25f, 0f, "暂无", 2, 4, "打击", 4, "暂无", "暂无");

            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义1段")
        {
            if (触发帧 == 0)
            {
                特效单次限位(-2);
            }
            else if (触发帧 == 1)
            {
                // Opens a close-up 2 units above the base. Trigger 3 replaces it with a tighter
                // close-up, and trigger 43 ends both with 镜头恢复.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y+2f),30f,4f,0.9f,30f);      //镜头在此帧出现
                // The opening grab box sits 2 units ahead along 攻击方向 and is 15 wide; it passes 0.1
                // with "地面受击2" where the later grabs pass 4 or 0.
                生成抓取框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15.0f, 3.0f), "奥义", 绑定角色, this, new float[2] { 0f, 6f }, 0.2f, 50, 2, "奥义", true, "有马奥义抓取", "固定抓取",
                        0.1f, "地面受击2", 4f, "有马奥义抓取", 攻击方向 * 0, "暂无", 2, 1, 2, 10, 0, 0, "暂无", 1, 0, "暂无", 4,"暂无", "暂无", "暂无");
            }
            else if (触发帧 == 21)
            {
                // This box is placed 5 units ahead with "不跟随", so it does not use the
                // base-relative "跟随底座" mode of the stab boxes.
                生成攻击框(new Vector2(特效底座.transform.position.x + 5.0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15.0f, 4.0f), "奥义", 绑定角色, this, new float[2] { 0f,10f }, 0.2f, 250
                , 1, "奥义", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10, 10, "暂无", 0, 0.1f, 15f, 0f, 0f, "单次",
                1, 1, "打击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 22)
            {
                    生成抓取框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(10.0f, 3.0f), "奥义", 绑定角色, this, new float[2] { 0f, 9f },
                    0.2f, 300, 2, "奥义", true, "有马奥义抓取", "固定抓取", 4f, "空中受击1", 3f, "有马奥义抓取", 攻击方向 * 0, "暂无", 2, 1, 2, 10, 0, 0, "单次", 2, 0, "打击", 4,"闪白", "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                    // This grab passes 0 and "躺地" as its reaction; the same event also tightens
                    // the camera to the (8, 2, 0.8, 8) close-up.
                    生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(10.0f, 3.0f), "奥义", 绑定角色, this, new float[2] { 0f, 7f }, 0.2f, 150, 2, "奥义",
                    true, "有马奥义抓取", "固定抓取", 0f, "躺地", 2f, "有马奥义抓取", 攻击方向 * 0, "暂无", 2, 1, 2, 10, 0, 0, "暂无", 1, 0, "暂无", 4,"暂无", "暂无", "暂无");
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 2f), 8, 2f, 0.8f, 8f);
            }
            else if (触发帧 == 31)
            {
                // Chooses sound 4 when MyTools.生成随机数(0, 1) returns 0 and sound 5 for any other
                // result.
                if (MyTools.生成随机数(0,1) == 0)
                {
                    播放音效(4);
                }
                else
                {
                    播放音效(5);
                }
            }
            else if (触发帧 == 41)
            {
                播放音效(3);
            }
            else if (触发帧 == 42)
            {
                战斗通用事件.Instance.屏幕抖动("",2);
                // The finishing hit passes 800 where the earlier boxes pass 50 to 300, names
                // "有马奥义抓取" as its grab string, and uses "定格" with "闪红".
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(6.0f, 2.5f), "奥义", 绑定角色, this, new float[2] { 0f, 6f }, 0.2f, 800, 2,
                    "奥义", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 15f, "空中受击1", "有马奥义抓取", "水平击退", 2, -1, 10, 5, "暂无", 0, 0, 0, 0.3f, 0, "定格", 1, 0, "打击", 4,"闪红","暂无");
            }
            else if (触发帧 == 43)
            {
                战斗通用事件.Instance.镜头恢复();
            }
            else if (触发帧 == 5)
            {
                // Trigger 5 calls 动画停止解除 on the bound character to end the stop that the clip
                // placed on it.
                绑定角色.动画停止解除();
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name== "一技能特效1")
        {
            if (触发帧 == 1)
            {
                是否飞行物 = true;
                // Each 一技能特效 level fires three boxes that reach further ahead. Level 1 uses
                // offsets 6, 9.5, 9.5 with widths 16, 21, 21; level 2 uses 6, 10, 10 with widths
                // 18, 24, 24; level 3 uses 6, 9, 9 with widths 18, 24, 24 at height 2.5. The
                // integer after the duration rises from 100/100/150 through 110/110/180 to
                // 120/120/200.
                生成攻击框(new Vector2(特效底座.transform.position.x + 6.0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16.0f, 2.0f), "一技能", 绑定角色, this, new float[2] { 0f,7f }, 0.15f, 100, 1, "一技能", "浮空", 2, "空中受击2",
                        "僵直", 1.3f, "地面受击1", "击飞", 8, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25, 5, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 2, "斩击",2,"暂无","暂无");
            }
            else if(触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 9.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(21.0f, 2.0f), "一技能", 绑定角色, this, new float[2] { 0f, 7f }, 0.15f, 100, 1, "一技能", "浮空", 2, "空中受击2",
                        "僵直", 1.3f, "地面受击2", "击飞", 8, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.05f, 0, "单次", 1, 2, "斩击", 2, "暂无","暂无");
            }
            else if (触发帧 == 3)
            {
                // Only the third hit of each level switches its first reaction to "击飞" and sets
                // the later float to 0.2 (0.26 at level 3).
                生成攻击框(new Vector2(特效底座.transform.position.x + 9.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(21.0f, 2.0f), "一技能", 绑定角色, this, new float[2] { 0f, 7f }, 0.2f, 150, 1, "一技能", "击飞", 10, "空中受击1",
                        "僵直", 1.3f, "地面受击1", "击飞", 12, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.2f, 0, "单次", 2, 2, "斩击", 2, "暂无","暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip .name== "一技能特效2")
        {
            if (触发帧 == 1)
            {
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 6.0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18.0f, 2.0f), "一技能", 绑定角色, this, new float[2] { 0f,7f }, 0.15f, 110, 1, "一技能", "浮空", 2, "空中受击2",
                        "僵直", 1.3f, "地面受击1", "击飞", 8, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25, 5, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 2, "斩击", 2, "暂无","暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 10.0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24.0f, 2.0f), "一技能", 绑定角色, this, new float[2] { 0f, 7f }, 0.15f, 110, 1, "一技能", "浮空", 2, "空中受击2",
                        "僵直", 1.3f, "地面受击2", "击飞", 8, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.05f, 0, "单次", 1, 2, "斩击", 2, "暂无","暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 10.0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24.0f, 2.0f), "一技能", 绑定角色, this, new float[2] { 0f, 7f }, 0.2f, 180, 1, "一技能", "击飞", 10, "空中受击1",
                        "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.2f, 0, "单次", 2, 2, "斩击", 2, "暂无","暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name== "一技能特效3")
        {
            if (触发帧 == 1)
            {
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 6.0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18.0f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0f,8f }, 0.15f, 120, 1, "一技能", "浮空", 3, "空中受击2",
                        "僵直", 1.3f, "地面受击1", "击飞", 8, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25, 5, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0, 0, "单次", 1, 2, "斩击", 2, "暂无","暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 9.0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24.0f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.15f, 120, 1, "一技能", "浮空", 3, "空中受击2",
                        "僵直", 1.3f, "地面受击2", "击飞", 8, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.05f, 0, "单次", 1, 2, "斩击", 2, "暂无","暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 9.0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24.0f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.2f, 200, 1, "一技能", "击飞", 11, "空中受击1",
                        "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.26f, 0, "单次", 2, 2, "斩击", 2, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name== "一技能组合技")
        {
            if (触发帧 == 1)
            {
                // Looks up the RadialBlur component on the main camera by name and casts it on
                // every call, so the main camera must carry that component for the inversion to
                // run.
                播放音效(1);
                ((RadialBlur)Camera.main.GetComponent("RadialBlur")).反色(0.25f);
                播放音效(10);           //组合技音效
            }
            else if(触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("",2);
                // These two grab boxes pass 攻击方向 × 0.3 and then 攻击方向 × 0.6, in the slot where
                // every other grab in this class passes 攻击方向 × 0.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8.0f, 3.0f), "一技能", 绑定角色, this, new float[2] { 0f,6f }, 0.2f, 100, 2, "组合技", true, "黑有马组合技能抓取", "固定抓取", 
                      1.5f, "空中受击1", 2, "黑有马组合技能抓取", 攻击方向 * 0.3f, "暂无", 2, 1, 2, 10, 0, 0, "暂无", 2, 0, "斩击", 2, "暂无", "暂无","暂无");
            }
            else if (触发帧 == 3)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8.0f, 3.0f), "一技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.2f, 200, 2, "组合技", true, "黑有马组合技能抓取", "固定抓取",
                     3f, "空中受击1", 3, "黑有马组合技能抓取", 攻击方向 * 0.6f, "暂无", 2, 1, 2, 10, 0, 0, "定格", 1, 0, "斩击", 2, "闪白", "暂无", "暂无");
            }
            else if (触发帧 == 31)
            {
                播放音效(0);
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13.0f, 4.0f), "二技能", 绑定角色, this, new float[2] { 0, 12f }, 0.2f, 150, 1, "组合技", "浮空", 4f, "空中受击1",
                        "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 14f, "空中受击1", "", "水平击退", 1, 1, 2, 5, "暂无", 1.5f * 攻击方向, 0.04f, 25f, 0f, 0f, "单次", 1, 2, "斩击", 2, "暂无", "暂无");
                // 屏幕抖动 is called twice in a row with strength 1 on the same event.
                战斗通用事件.Instance.屏幕抖动("",1);
                战斗通用事件.Instance.屏幕抖动("",1);

            }
            else if (触发帧 == 5)
            {
                战斗通用事件.Instance.屏幕抖动("",2);
                // The combo finisher names "黑有马组合技能抓取" in its grab slot and uses "两次", with only
                // the fourth reaction set to "击飞".
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13.0f, 4.0f), "二技能", 绑定角色, this, new float[2] { 0f, 6f }, 0.2f, 150, 1, "组合技", "暂无", 13f, "空中受击1",
                                                                                                                                                                                                                                                                 "暂无", 14f, "空中受击1", "暂无", 14f, "空中受击1", "击飞", 16f, "空中受击1", "黑有马组合技能抓取", "水平击退", 1, 1, 2, 5, "暂无", 
                                                                                                                                                                                                                                                                 1.5f * 攻击方向, 0.04f, 25f, 0.25f, 0f, "两次", 2, 2, "斩击", 2, "暂无", "暂无");
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name== "黑有马奥义特效") 
        {

            if (触发帧 == 1)
            {
                // Chooses sound 5 when the random call returns 0 and sound 6 otherwise.
                if (MyTools.生成随机数(0, 1) == 0)
                {
                    播放音效(5);
                }
                else
                {
                    播放音效(6);
                }
                特效单次限位(0f);
                // Focuses 6 units behind the base along 攻击方向 (x minus 6 × 攻击方向). With 攻击方向 = 1 and
                // the base at x = 10, the close-up centres on x = 4, 2 units up.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x - 6 * 攻击方向, 特效底座.transform.position.y + 2f), 30f, 4f, 0.7f, 30f);

                // The opening grab is 20 wide, pairs 0.1 with "地面受击2" and holds the target under
                // "黑有马奥义抓取" until the finishing hit at trigger 6.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20.0f, 3.0f), "奥义", 绑定角色, this, new float[2] { 0f,6f }, 0.2f, 100, 2, "奥义", true, "黑有马奥义抓取", "固定抓取",
                      0.1f, "地面受击2", 6.5f, "黑有马奥义抓取", 攻击方向 * 0f, "暂无", 2, 1, 2, 10, 0, 0, "暂无", 1, 0, "暂无", 4,"暂无", "暂无", "暂无");
            }
            else if(触发帧 == 2)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x - 6 * 攻击方向, 特效底座.transform.position.y + 3), 20, 4f, 1.1f, 15);
            }
            else if (触发帧 == 21)
            {
                播放音效(2);
            }
            else if (触发帧 == 3)
            {
                // Moves the close-up from behind the base to the base itself, 3 units up.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 3), 20, 4f, 0.8f, 15);
            }
            else if (触发帧 == 31)
            {
                播放音效(3);
                ((RadialBlur)Camera.main.GetComponent("RadialBlur")).径向模糊(0.5f, 1.6f);
            }
            else if (触发帧 == 4)
            {
                // A 26 by 4.5 box with "不跟随" and the "自定义" effect type passing 0, unlike the "打击"
                // or "斩击" types elsewhere.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(26, 4.5f), "奥义", 绑定角色, this, new float[2] { 0f,10f }, 0.2f, 180
                    , 1, "奥义", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10, 10, "暂无", 0, 0.1f, 15f, 0f, 0f, "单次",
                    1, 4, "自定义", 0, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                // Sets the wider (30, 5, 1.25, 30) close-up that frames the end of the move.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 3), 30, 5f, 1.25f, 30);       //此处的数值准确控制收招镜头的位置
            }
            else if (触发帧 == 51)
            {
                播放音效(7);
                // Sound 7 always plays on this event, and the random call then adds either sound 8
                // (result 0) or sound 9.
                if(MyTools.生成随机数(0,1) == 0)
                {
                    播放音效(8);
                }
                else
                {
                    播放音效(9);
                }
            }
            else if(触发帧 == 52)
            {
                播放音效(4);
            }
            else if (触发帧 == 6)
            {
                战斗通用事件.Instance.屏幕抖动("",2);
                // The finishing 32 by 6 box passes 700 and 1f with "定格" and names "黑有马奥义抓取", the
                // grab string of the opening box.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(32.0f, 6.0f), "奥义", 绑定角色, this, new float[2] { 0f, 6f }, 0.2f, 700, 2, "奥义",
                    "击飞", 15f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 18f, "空中受击1", "黑有马奥义抓取", "水平击退", 2, -1, 10, 5, "暂无", 0, 0, 0, 1f, 0, "定格", 1, 3, "自定义", 0, "闪白", "暂无");
                
            }
            else if (触发帧 == 7)
            {
                // Ends the close-ups set by triggers 1, 2, 3 and 5; if the clip never reaches
                // trigger 7, the camera is not restored here.
                战斗通用事件.Instance.镜头恢复();
            }
        }

    }

    /// <summary>
    /// Routes hit callbacks by their string. "雷球爆炸" and "雷球爆炸2" stop the ball exactly as 特效事件 does,
    /// but only while the hit flag is false. "雷球标记" casts 绑定角色 to 有马, so it requires the bound
    /// character to be that type, and stores the target struck by the explosion in 雷球标记目标.
    /// </summary>
    public override void 命中回调(string 回调效果,Character 特效绑定角色,Character 命中目标)
    {

        // The first detonation hit sets the flag, so later hits on the same ball fall through
        // every branch until the next launch clears it.
        if(回调效果 == "雷球爆炸" && 雷球是否命中 == false)
        {
            雷球是否命中 = true;
            水平移动(0.2f, 20f);
            是否开始特效事件 = false;
            特效转阶段("",13);

        }
        else if (回调效果 == "雷球爆炸2" && 雷球是否命中 == false)
        {
            雷球是否命中 = true;
            水平移动(0.2f, 20f);
            是否开始特效事件 = false;
            特效转阶段("", 13);

        }
        else if(回调效果 == "雷球标记")
        {
            ((有马)绑定角色).雷球标记目标 = 命中目标;
        }
    }
    /// <summary>
    /// Moves the effect base onto the nearest opposing character when that character is close
    /// enough, and otherwise leaves it where it is.
    /// </summary>
    public void 刺追踪()
    {
        // Starts with a 100-unit search radius that each closer opponent shrinks. After the loop,
        // 位置 holds the nearest opponent within 100 units; on equal distance the later one in the
        // array wins, because the test is <=.
        float 距离 = 100;
        Vector2 位置 = new Vector2(0, 0);
        if (this.归属 == "己方")
        {
            Character[] 人物集;
            // FindObjectsOfType scans the whole scene on each call; in this class the only call
            // comes from trigger 0 of 二技能刺3.
            人物集 = FindObjectsOfType<Character>();
            {
                for (int i = 0; i < 人物集.Count(); i++)
                {
                    // A 己方 effect only targets characters whose 角色归属 is "敌方". The 敌方 branch
                    // mirrors this with "己方", and any other 归属 value leaves the effect untouched.
                    if (人物集[i].角色归属 == "敌方")
                    {
                        if (Vector2.Distance(人物集[i].底座位置.position, this.特效底座.transform.position) <= 距离)
                        {
                            距离 = Vector2.Distance(人物集[i].底座位置.position, this.特效底座.transform.position);
                            位置 = 人物集[i].底座位置.position;
                        }
                    }
                }
                // Only the 己方 branch logs the x and y gaps to the chosen position.
                print("追踪距离x：" + (Mathf.Abs(位置.x - 特效底座.transform.position.x) + ";" + "追踪距离y: " + Mathf.Abs(位置.y - 特效底座.transform.position.y)));
                // Snaps only when the chosen position is within 7 units horizontally and 2.5
                // vertically. With the base at (10, 0), an opponent at (15, 1) is about 5.1 away
                // and moves the base to (15, 1), while one at (18, 0) is 8 units away in x and
                // leaves it in place.
                if (Mathf.Abs(位置.x - 特效底座.transform.position.x) <= 7f && Mathf.Abs(位置.y - 特效底座.transform.position.y) <= 2.5f)
                {
                    特效底座.transform.position = 位置;
                }
            }
        }
        else if (this.归属 == "敌方")
        {
            Character[] 人物集;
            人物集 = FindObjectsOfType<Character>();
            {
                for (int i = 0; i < 人物集.Count(); i++)
                {
                    if (人物集[i].角色归属 == "己方")
                    {
                        if (Vector2.Distance(人物集[i].底座位置.position, this.特效底座.transform.position) <= 距离)
                        {
                            距离 = Vector2.Distance(人物集[i].底座位置.position, this.特效底座.transform.position);
                            位置 = 人物集[i].底座位置.position;
                        }
                    }
                }
                if (Mathf.Abs(位置.x - 特效底座.transform.position.x) <= 7f && Mathf.Abs(位置.y - 特效底座.transform.position.y) <= 2.5f)
                {
                    特效底座.transform.position = 位置;
                }
            }
        }
    }
    public Transform 子特效;
}
