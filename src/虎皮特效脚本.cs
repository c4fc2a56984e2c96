/*
 * An attack effect that reacts to animation events by checking the current clip name on layer 0
 * and the frame number. For each clip it spawns hit boxes, moves the effect, plays sounds, and
 * drives screen shake, radial blur and camera close-ups. A spawned hit box reports back through
 * 命中回调 with the string passed as its last argument. Frame 0 of each fireball clip must clear
 * 一技能是否命中 before frame 1 spawns the detection box, because the first explosion callback checks and
 * sets that flag.
 */
using UnityEngine;

public class 虎皮特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Cleared at frame 0 of both fireball clips and set by the first explosion callback, so later
    /// callbacks with the same tag skip the stop and stage switch.
    /// </summary>
    public bool 一技能是否命中;
    protected override void B动画事件(int 触发帧)
    {
        // This reads the first clip playing on layer 0, so it expects that layer to have a clip.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能火")
        {
            if (触发帧 == 0)
            {
                是否飞行物 = true;
                一技能是否命中 = false;
            }
            else if (触发帧 == 1)
            {

                // The detection box is 8 by 2.5 and its x is shifted by -1.5 times 攻击方向. With 攻击方向
                // = 1 and the base at x = 10, its center is 8.5. Its last argument, "火球爆炸", is the
                // tag that 命中回调 matches.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2.5f), "一技能",
                    绑定角色, this, new float[] { 0, 6.5f }, 0.6f, 0, 1, "一技能", "检测", 3.5f, "空中受击1", "检测", 5, "空中受击1", "检测",
                    5, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10, 10, "暂无", 2 * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 0, "暂无", 1, "暂无", "火球爆炸");
                // Starts the fireball's horizontal travel. A matching hit callback slows it with
                // 水平移动(0.1f, 20).
                水平移动(14, 30);
            }
            else if (触发帧 == 2)
            {
                // The blast box passes "击飞" states and 1300 where the detection box passes 0. Its
                // "暂无" tag matches no branch in 命中回调.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 3), "一技能",
               绑定角色, this, new float[] { 0, 7.5f }, 0.2f, 1300, 1, "一技能", "击飞", 15, "空中受击1", "击飞", 16, "空中受击1", "击飞",
               16, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.1f, 0, "单次", 2, 0, "属性", 1, "暂无", "暂无");
            }
        }
        // This is a separate if, not an else if. It is still checked after the "一技能火" block, but
        // the names differ, so that clip matches nothing in this chain.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能双火")
        {
            if (触发帧 == 0)
            {
                是否飞行物 = true;
                一技能是否命中 = false;
            }
            else if (触发帧 == 1)
            {

                // Same as the single-fire detection box, except that its callback tag is "火球爆炸2".
                生成攻击框(new Vector2(特效底座.transform.position.x - 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2.5f), "一技能",
                    绑定角色, this, new float[] { 0, 6.5f }, 0.6f, 0, 1, "一技能", "检测", 3.5f, "空中受击1", "检测", 5, "空中受击1", "检测",
                    5, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10, 10, "暂无", 2f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 0, "暂无", 1, "暂无", "火球爆炸2");
                水平移动(14, 30);
            }
            else if (触发帧 == 2)
            {
                // Uses 700 instead of 1300, and the "火球命中" tag that triggers the cooldown handling
                // in 命中回调.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 3), "一技能",
               绑定角色, this, new float[] { 0, 7.5f }, 0.2f, 700, 1, "一技能", "击飞", 15, "空中受击1", "击飞", 16, "空中受击1", "击飞",
               16, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.1f, 0, "单次", 2, 0, "属性", 1, "暂无", "火球命中");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "起爆符1")
        {
            if (触发帧 == 0)
            {
                // Plays sound 2 when the random result is 0 and sound 3 for any other result.
                if (MyTools.生成随机数(0, 1) == 0)
                {
                    播放音效(2);
                }
                else
                {
                    播放音效(3);
                }
                是否飞行物 = true;
            }
            else if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 3.5f), "二技能", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 300, 1, "二技能", "击飞", 15, "空中受击1", "击飞", 16, "空中受击1", "击飞",
                       16, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.1f, 0, "暂无", 2, 0, "属性", 1, "暂无", "暂无");
                // A radial blur from the main camera's RadialBlur component goes with the screen
                // shake and the blast box.
                Camera.main.GetComponent<RadialBlur>().径向模糊(2, 0.5f);
                
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "起爆符2")
        {
            // This clip only reacts to frame 1, which also sets 是否飞行物.
            if (触发帧 == 1)
            {
                播放音效(1);
                是否飞行物 = true;
              
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10.5f, 2.5f), "二技能",
                        绑定角色, this, new float[] { 0, 8 }, 0.2f, 300, 1, "二技能", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.2f, 0, "暂无", 2, 0, "属性", 1, "暂无", "暂无");
                Camera.main.GetComponent<RadialBlur>().径向模糊(3, 0.5f);
               
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            if (触发帧 == 0)
            {
                // The frame branches are checked in the order 0, 11, 1. Each value is distinct, so
                // the order does not change which branch runs. The close-ups aim 8, 11 and 5 units
                // above the base.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 8), 20, 2, 1.5f, 10);
            }
            else if (触发帧 == 11)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 11), 8, 3, 1.1f, 8);
            }
            else if (触发帧 == 1)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + 5), 9f, 3, 1.25f, 8);
            }
            else if (触发帧 == 2)
            {
                // This box uses "不跟随" and is centered on the base x. Frame 3 follows with a wider
                // box, 35 instead of 30.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(30, 5), "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 350, 1, "奥义", "击飞", 4, "空中受击1", "击飞", 6, "空中受击1", "击飞",
                       6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 2, 10, "暂无", 0f, 0.1f, 15, 0, 0, "暂无", 2, 0, "打击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(35, 5.5f), "奥义", 绑定角色, this, new float[] { 0, 13 }, 0.2f, 400, 1, "奥义", "击飞", 11, "空中受击1", "击飞", 13, "空中受击1", "击飞",
                       13, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 0f, 0.1f, 15, 0.1f, 0, "暂无", 2, 0, "打击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                // At frame 4 the bound character's animation stop is released.
                绑定角色.动画停止解除();
            }
        }
     
    }
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        // Both explosion tags stop the fireball and call 特效转阶段("", 10). The flag makes sure this
        // happens only once per cast.
        if (回调效果 == "火球爆炸" && !一技能是否命中)
        {
            一技能是否命中 = true;
            水平移动(0.1f, 20);
            特效转阶段("", 10);
        }
        else if (回调效果 == "火球爆炸2" && !一技能是否命中)
        {
            一技能是否命中 = true;
            水平移动(0.1f, 20);
            特效转阶段("", 10);
        }
        else if ((回调效果 == "火球命中"))
        {
            // Only the double-fire blast carries "火球命中". In the "强者" form it calls 技能冷却("一技能", 1).
            // With the "时空间" scroll, it also sets 秘卷冷却计时 to 0.2.
            if(绑定角色.强化形态=="强者")
            {
                绑定角色.技能冷却("一技能", 1);
                if (绑定角色.绑定秘卷 == "时空间")
                {
                    绑定角色.秘卷冷却计时 = 0.2f;
                }
            }
        }

    }

}
