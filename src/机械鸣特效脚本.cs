/*
 * Drives the hit logic of one character's cannon projectile effects, running from animation frame
 * events. B动画事件 checks which clip is playing on layer 0 and which frame fired, then spawns attack
 * boxes, plays sound and shakes the screen. For the two 一技能 clips, frame 1 fires a repeatable hit,
 * frame 2 loops the phase, and frame 3 fires the final blast. 命中回调 hears that repeatable hit's
 * callback and cuts the loop short through 特效转阶段. Both methods share 一技能循环次数 and 一技能是否命中.
 */
using UnityEngine;
using UnityEngine.UI;

public class 机械鸣特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Set by the first hit reported through 命中回调; it blocks any further jump to phase 5 until
    /// frame 3 clears it.
    /// </summary>
    public bool 一技能是否命中;
    /// <summary>
    /// Counts how many times frame 2 has restarted the 一技能 phase. Frame 3 resets it to 0.
    /// </summary>
    public int 一技能循环次数;
    protected override void B动画事件(int 触发帧)
    {
        // Each branch reads the clip again from layer 0, so an animator with no clip playing on
        // that layer would fail here.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能小炮")
        {
          if (触发帧 == 1)
            {
                // Movement starts and the projectile flag is set only on the first pass. Later
                // loops reuse the running motion.
                if (一技能循环次数 == 0)
                {
                   水平移动(17f, 22f);
                   是否飞行物 = true;

                }
                // This hitbox carries the callback key "一技能命中检测", which 命中回调 reacts to. The frame
                // 3 blast passes "暂无" instead.
                生成攻击框(new Vector2(特效底座.transform.position.x - (0f)*攻击方向, 特效底座.transform.position.y), 
                 "跟随底座", new Vector2(3.0f, 2.0f), "一技能", 绑定角色, this, new float[] { 0f, 4.3f}, 0.3f,
                 20, 1, "一技能", "击飞", 2f, "空中受击1", "僵直", 1f, "地面受击2", "暂无", 5f, "空中受击1", "暂无",
                 0f, "受击动作", "", "水平击退", 1, 1, 1f, 10f, "暂无", 3.5f*攻击方向, 0.1f, 20f, 0f, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "一技能命中检测");
                return;
            }
          if (触发帧 == 2)
            {

                // Trace: the count goes 0→1 and the phase restarts, then 1→2 and it restarts
                // again; at 2 nothing runs. So the frame 1 hitbox fires three times. This 2 bounds
                // the loop.
                if (一技能循环次数 < 2)
                {
                    一技能循环次数++;
                    特效转阶段("", 0);
                    return;
                }
               
            }
            else if (触发帧 == 3)
            {
                播放音效(0);
                // Clearing both fields here lets the next cast loop again and register a new first
                // hit.
                一技能循环次数 = 0;
                一技能是否命中 = false;
                生成攻击框(new Vector2(特效底座.transform.position.x +(0.2f)*攻击方向, 特效底座.transform.position.y),
                 "跟随底座", new Vector2(3.8f, 2.3f), "一技能", 绑定角色, this, new float[] { 0f, 5f }, 0.2f,
                 100, 0, "一技能", "击飞", 4f, "空中受击1", "僵直", 1.3f, "地面受击1", "暂无", 4f, "空中受击1", "暂无", 
                 0f, "受击动作", "", "水平击退", 1, 1, 1f, 10f, "暂无", 3.5f*攻击方向, 0.1f, 20f, 0.1f, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "暂无");
                // The small cannon shakes with 1 and the big cannon with 2.
                战斗通用事件.Instance.屏幕抖动("", 1);
                
                return;
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能大炮")
        {
            // This branch follows the small cannon's flow but uses a larger box, higher values and
            // faster movement.
            if (触发帧 == 1)
            {
                if (一技能循环次数 == 0)
                {
                    是否飞行物 = true;
                    水平移动(19f, 30f);

                }
                生成攻击框(new Vector2(特效底座.transform.position.x - (0.5f) * 攻击方向, 特效底座.transform.position.y),
                 "跟随底座", new Vector2(5f, 2.3f), "一技能", 绑定角色, this, new float[] { 0f, 5.0f }, 0.4f,
                 50, 1, "一技能", "击飞", 3f, "空中受击1", "僵直", 1.2f, "地面受击1", "击飞", 3f, "空中受击1", "暂无",
                 0f, "受击动作", "", "水平击退", 1, 1, 1f, 10f, "暂无", 3.5f * 攻击方向, 0.1f, 20f, 0f, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "一技能命中检测");
                return;
            }
            if (触发帧 == 2)
            {

                if (一技能循环次数 < 2)
                {
                    一技能循环次数++;
                    特效转阶段("", 0);
                    return;
                }

            }
            else if (触发帧 == 3)
            {
                播放音效(0);
                一技能循环次数 = 0;
                一技能是否命中 = false;
                生成攻击框(new Vector2(特效底座.transform.position.x + (0.2f) * 攻击方向, 特效底座.transform.position.y),
                 "跟随底座", new Vector2(6f, 2.6f), "一技能", 绑定角色, this, new float[] { 0f, 5.5f }, 0.2f,
                 150, 0, "一技能", "击飞", 7f, "空中受击1", "僵直", 1.6f, "地面受击2", "击飞", 10f, "空中受击1", "暂无",
                 0f, "受击动作", "", "水平击退", 1, 1, 2f, 10f, "暂无", 3.5f * 攻击方向, 0.1f, 20f, 0.15f, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                return;
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "特殊技炮1")
        {
            // The special cannons do not loop. Their boxes are "不跟随", and frame 2 fires the blast
            // directly.
            if (触发帧 == 1)
            {
                是否飞行物 = true;

                生成攻击框(new Vector2(特效底座.transform.position.x +(0)*攻击方向, 特效底座.transform.position.y), 
                "不跟随", new Vector2(4f, 2f), "一技能", 绑定角色, this, new float[] { 0f, 7f }, 0.3f,
                 50, 1, "一技能", "浮空", 2f, "空中受击1", "僵直", 0.8f, "地面受击1", "暂无", 5f, "空中受击1", "暂无",
                  0f, "受击动作", "", "水平击退", 1, 1, 1f, 10f, "暂无", 3.5f*攻击方向, 0.1f, 20f, 0f, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "暂无");
                return;
            }
            else if (触发帧 == 2)
            {
                播放音效(0);
                生成攻击框(new Vector2(特效底座.transform.position.x + (0.5f)*攻击方向, 特效底座.transform.position.y),
                "不跟随", new Vector2(5f, 2.2f), "一技能", 绑定角色, this, new float[] { 0f, 4f }, 0.2f,
                 100, 0, "一技能", "击飞", 7f, "空中受击1", "僵直", 1.6f, "地面受击2", "击飞", 9f, "空中受击1", "暂无",
                 0f, "受击动作", "", "水平击退", 1, 1, 3f, 10f, "暂无", 3.5f*攻击方向, 0.1f, 20f, 0.1f, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                return;
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "特殊技炮2")
        {
            if (触发帧 == 1)
            {
                是否飞行物 = true;

                // This matches 特殊技炮1 except that every skill label is "二技能" instead of "一技能".
                生成攻击框(new Vector2(特效底座.transform.position.x +(0)*攻击方向, 特效底座.transform.position.y),
                "不跟随", new Vector2(4f, 2f), "二技能", 绑定角色, this, new float[] { 0f, 7f }, 0.3f,
                 50, 1, "二技能", "浮空", 2f, "空中受击1", "僵直", 0.8f, "地面受击1", "暂无", 5f, "空中受击1", "暂无", 
                 0f, "受击动作", "", "水平击退", 1, 1, 1f, 10f, "暂无", 3.5f*攻击方向, 0.1f, 20f, 0f, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "暂无");
                return;
            }
           
           else if (触发帧 == 2)
            {
                播放音效(0);
                生成攻击框(new Vector2(特效底座.transform.position.x + (0.5f)*攻击方向, 特效底座.transform.position.y),
                "不跟随", new Vector2(5f, 2.2f), "二技能", 绑定角色, this, new float[] { 0f, 4f }, 0.2f,
                 100, 0, "二技能", "击飞", 7f, "空中受击1", "僵直", 1.6f, "地面受击2", "击飞", 9f, "空中受击1", "暂无",
                 0f, "受击动作", "", "水平击退", 1, 1, 3f, 10f, "暂无", 3.5f*攻击方向, 0.1f, 20f, 0.1f, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                return;
            }

        }
    }
    /// <summary>
    /// Only the "一技能命中检测" key has any effect; other keys fall through.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "一技能命中检测")
        {
            // Only the first hit counts. Later hits from the repeated frame 1 boxes are ignored
            // until frame 3 resets the flag.
            if (!一技能是否命中)
            {
                一技能是否命中 = true;
                // This movement call uses much smaller values than the 17–30 that started the
                // projectile, and both clips then switch to phase 5.
                水平移动(0.1f,1f);
                if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能大炮")
                {
                    特效转阶段("", 5);
                    return;
                }
                else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能小炮")
                {
                    特效转阶段("", 5);
                    return;
                }
            }
        }
       

        
    }
  
}
