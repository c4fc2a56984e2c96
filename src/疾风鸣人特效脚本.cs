/*
 * Drives an effect from animation events: B动画事件 reads the name of the clip playing on animator
 * layer 0 and the frame number passed in, and for matching pairs calls 生成攻击框, 水平移动, 竖直移动, 生成纯特效 or
 * the screen shake. The 分身是否触发 field links this to 命中回调: clone clips clear it, and 命中回调 acts on a
 * "命中检测" callback only while it is clear, then sets it. Clip names and frame numbers must match
 * the animation data exactly, since an unmatched pair does nothing.
 */
using UnityEngine;

public class 疾风鸣人特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Starts false; cleared at the hit frame of each 分身一技能 clip, and set again at frame 12 of
    /// 分身一技能1 or inside 命中回调.
    /// </summary>
    public bool 分身是否触发 = false;
    protected override void B动画事件(int 触发帧)
    {
        #region//替身//
        // Each branch rereads the clip name on layer 0, so a clip is expected to be playing there;
        // within a branch the frame checks exclude each other, so their order does not matter.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "分身4a1")
        {
            if (触发帧 == 5)
            {
                // The x offset scales by 攻击方向: with the base at x = 10 and 攻击方向 = 1 the box center
                // is 9.5, and with 攻击方向 = -1 it is 10.5.
                生成攻击框(new Vector2(特效底座.transform.position.x - (0.5f * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 1.5f), "普攻4段", 绑定角色, this, new float[2] { 0,4.5f}, 0.2f, 120, 1, "普攻", "击飞", 6, "空中受击1", "击飞", 7, "空中受击1", "击飞", 7, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 24f, 10f, "暂无", 0, 0, 0, 0, 0, "单次", 1, 1, "打击", 1, "暂无", "暂无");
              
            }
            else
            if (触发帧 == 3)
            {
                水平移动(4.5f, 40f);
            }
        }
        else
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "分身4a2")
        {
            if (触发帧 == 5)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + (0.5f * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(5f, 1.5f), "普攻4段", 绑定角色, this, new float[2] { 0,3}, 0.2f, 50, 1, "普攻", "击飞", 3, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 12f, 10f, "暂无", 0, 0, 0, 0, 0, "暂无", 1, 0, "打击", 1, "暂无", "暂无");

            }
            else
            if (触发帧 == 4)
            {
                水平移动(7.5f, 45f);
                特效限位 = true;
            }
            else
            if (触发帧 == 8)
            {
                
                // Offset -0.5 here against +0.5 at frame 5, so this clip's two boxes sit on
                // opposite sides of the base.
                生成攻击框(new Vector2(特效底座.transform.position.x - (0.5f * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 1.5f), "普攻4段", 绑定角色, this, new float[2] { 0, 4.5f }, 0.2f, 150, 1, "普攻", "击飞", 11, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, -1, 10f, 10f, "暂无", 0, 0, 0, 0.2f, 0, "单次", 3, 2, "打击", 4, "暂无","暂无");
            }
            
        }

        
        else
        #region//分身一技能
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "分身一技能1")//分身起手动画
        {
            if (触发帧 == 3)
            {
                // Cleared before the box is made, so a 命中检测 callback after this point can still
                // switch the stage.
                分身是否触发 = false;
                // The only box in this script whose last argument is "命中检测", the string 命中回调
                // checks for.
                生成攻击框(new Vector2(特效底座.transform.position.x + (0 * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(5f, 2f), "一技能分身", 绑定角色, this, new float[2] { 0, 4 }, 1, 100, 1, "一技能", "击飞", 3, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "暂无", 0, 0, 0, 0, 0, "暂无", 1, 0, "打击", 1, "暂无", "命中检测");
                水平移动(15,27);
                特效限位 = true;
            }
            else
            if (触发帧 == 12)
            {
                // Setting the flag at frame 12 closes the window: a 命中检测 callback after this frame
                // leaves the stage unchanged.
                分身是否触发 = true;
            }

        }
        else
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "分身一技能攻击1")
        {
            if (触发帧 == 5)
            {
                // Cleared here as well, though this box passes "暂无" rather than "命中检测" as its last
                // argument.
                分身是否触发 = false;
                生成攻击框(new Vector2(特效底座.transform.position.x + (0.5f * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(5f, 2f), "一技能分身", 绑定角色, this, new float[2] { 0, 4 }, 1, 270, 1, "一技能", "击飞", 11, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0, 0, 0, 0.15f, 0, "单次", 2, 2, "打击", 4, "暂无", "暂无");

            }
            else
            if (触发帧 == 3)
            {
                水平移动(2, 35);
                特效限位 = true;
            }else
            if (触发帧 == 9)
              {
                // Smoke sits 2 units above the base, does not follow it, and comes after the frame
                // 5 box.
                生成纯特效(绑定角色.通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2), new Vector2(1f, 1f), 攻击方向, "分身烟雾", "不跟随", this);
            }
        }else
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "分身一技能攻击2")
        {
            if (触发帧 == 5)
            {
                分身是否触发 = false;
                生成攻击框(new Vector2(特效底座.transform.position.x + (1 * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(5f, 2f), "一技能分身", 绑定角色, this, new float[2] { 0, 4.5f }, 1, 280, 1, "一技能", "击飞", 13, "空中受击1", "击飞", 14, "空中受击1", "击飞", 14, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "暂无", 0, 0, 0, 0.15f, 0, "单次", 2,2, "打击", 4, "暂无", "暂无");

            }
            else
            if (触发帧 == 3)
            {
                水平移动(2, 30);
                特效限位 = true;
            }else
            if (触发帧 == 9)
              {
                生成纯特效(绑定角色.通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2), new Vector2(1f, 1f), 攻击方向, "分身烟雾", "不跟随", this);
            }
        }else
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "分身一技能攻击3")
        {
            if (触发帧 == 4)
            {
                分身是否触发 = false;
                生成攻击框(new Vector2(特效底座.transform.position.x + (1.5f * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2f), "一技能分身", 绑定角色, this, new float[2] { 0, 6 }, 1, 300, 1, "一技能", "击飞", 14, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",  1, 1, 15f, 10f, "暂无", 0, 0, 0, 0.2f, 0, "单次", 3, 2, "打击", 4, "暂无", "暂无");

            }
            else
            if (触发帧 == 1)
            {
                // Frame 1 pairs a smaller box (5 by 2, against 7 by 2 at frame 4) with both a
                // horizontal and a vertical move; this is the only 竖直移动 call in the script.
                生成攻击框(new Vector2(特效底座.transform.position.x + (1 * 攻击方向), 特效底座.transform.position.y), "跟随底座", new Vector2(5f, 2f), "一技能分身", 绑定角色, this, new float[2] { 0, 4.5f }, 1, 50, 1, "一技能", "击飞", 5, "空中受击1", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 8f, 10f, "暂无", 0, 0, 0, 0f, 0, "暂无",1,0, "打击", 1, "暂无", "暂无");

                水平移动(2,35);
                特效限位 = true;
                竖直移动(1.2f, 20);
            }
            else if (触发帧 == 8)
            {
                // In this clip the smoke comes at frame 8 rather than 9.
                生成纯特效(绑定角色.通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 2), new Vector2(1f, 1f), 攻击方向,"分身烟雾","不跟随",this);
            }
        }
        #endregion
        #endregion
        #region//奥义技能
        else
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "疾风鸣人奥义爆炸")
        {
            // Reached because the else chain runs on through the #region and #endregion lines,
            // which are directives and not statements.
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + (0 * 攻击方向), 特效底座.transform.position.y), "不跟随", new Vector2(12f, 5), "奥义爆炸", 绑定角色, this, new float[2] { 0, 6 }, 0.2f, 150, 1, "奥义", "浮空", 3, "空中受击1", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "水平吸附", 0, 0.1f, 10, 0, 0, "暂无",1,0, "打击", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                特效限位 = true;
            }
            else
            if (触发帧 % 4 == 0 && 触发帧 >= 4 && 触发帧 <= 36)
            {
                // The condition above matches frames 4, 8 … 36, nine calls in all; frame 2 fails
                // it, and frame 40 is a multiple of 4 but over 36, so it falls through to its own
                // branch.
                生成攻击框(new Vector2(特效底座.transform.position.x + (0 * 攻击方向), 特效底座.transform.position.y), "不跟随", new Vector2(12f, 5), "奥义爆炸", 绑定角色, this, new float[2] { 0, 6 }, 0.2f, 130, 1, "奥义", "浮空", 3, "空中受击1", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "水平吸附", 0, 0.1f, 10, 0, 0, "单次", 1, 1, "打击", 1, "暂无", "暂无");
            }
            else
            if (触发帧 == 40)
            {
                // Passes "不底座" where the two calls above pass "不跟随".
                生成攻击框(new Vector2(特效底座.transform.position.x + (0 * 攻击方向), 特效底座.transform.position.y), "不底座", new Vector2(15f, 6f), "普攻4段", 绑定角色, this, new float[2] { 0, 8 }, 0.3f, 300, 1, "奥义", "击飞", 14, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",  1, 1, 20f, 20f, "暂无", 0, 0, 0, 0.1f, 0, "暂无",0,2, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
            else
            if (触发帧 == 50)
            {
                // Frame 50 only shakes the screen and spawns no box.
                战斗通用事件.Instance.屏幕抖动("", 3);
            } 
        }
        #endregion

    }

    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "命中检测")
        {
            // FindObjectOfType returns one active Attack, which need not belong to this effect, so
            // the destroy is guarded by the 绑定特效 check; the flag test below runs whether or not
            // that check passes.
            Attack 检测框 = FindObjectOfType<Attack>();
            if (检测框.绑定特效 == this)
            {
                Destroy(检测框.gameObject);
            }
        // This test sits inside the 命中检测 block despite its indentation; setting the flag first
        // makes repeat callbacks skip the switch.
        if (分身是否触发 == false)
            {
                分身是否触发 = true;
                // 特殊序号 is not set in this script; cases 1 and 2 differ only in sound index, case 3
                // moves further, and any other value leaves the flag set with no stage change.
                switch (特殊序号)
                {
                    case 1:
                        {
                            水平移动(0.1f, 5);
                            特效转阶段("", 0);
                            播放音效(0); break;
                        }
                    case 2:
                        {
                            水平移动(0.1f, 5);
                            特效转阶段("", 0);
                            播放音效(1);
                            break;
                        }
                    case 3:
                        {
                            水平移动(1f,8);
                            特效转阶段("", 0);
                            播放音效(2);
                            break;
                        }
                }
                

            }

        }
        
    }
}
