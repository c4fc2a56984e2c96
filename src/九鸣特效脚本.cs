/*
 * Runs the 九鸣 character's effects from animation events. The overridden B动画事件 reads the name of
 * the clip playing on layer 0 of 特效动画. For each numbered 触发帧 in that clip it spawns hitboxes or
 * grab boxes, visual effects or follow-up attack effects, or moves the effect or changes its
 * stage. Horizontal offsets are multiplied by 攻击方向, so each attack mirrors with facing. The
 * hold-ultimate sequence shares state across events: 奥义次数 is reset at event 1 and counted at event
 * 4, and 奥义长按发射 fires one of three explosions chosen from the owner's horizontal input, or ends
 * the sequence after three.
 */
using UnityEngine;


/// <summary>
/// Extends 攻击特效脚本, which supplies 特效底座, 攻击方向, 归属, 是否飞行物 and the spawn and movement helpers used
/// below.
/// </summary>
public class 九鸣特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Cleared at the clone's final strike (分身一技能攻击3, event 4); nothing in this class sets it back
    /// to true.
    /// </summary>
    public bool 分身是否触发;//一技能分身专用三连击"分身刺击"的数据

    /// <summary>
    /// Opened at 奥义长按 events 21 and 31, and closed at events 22 and 32 and at the start of every
    /// 奥义长按发射 call.
    /// </summary>
    public bool 奥义可发射;//九鸣奥义"分身消散阶段"也用到这个“可开关阶段爆炸”的变量


    /// <summary>
    /// Reset to 0 at 奥义长按 event 1 and incremented at event 4; both event 4 and 奥义长按发射 compare it
    /// against 3.
    /// </summary>
    private int 奥义次数;//九鸣奥义"分身消散阶段"已爆炸的次数

    /// <summary>
    /// 每个角色的特效脚本里必不可少的动画方法
    /// </summary>
    /// <param name="触发帧">角色只需要判断这个触发帧是什么，产生什么样的效果即可</param>
    protected override void B动画事件(int 触发帧)
    {
        // Assumes a clip is playing on layer 0, because an empty clip-info array throws before any
        // branch runs. Every branch matches clip names exactly, so a renamed clip silently skips
        // its events.
        string 获取动画名称 = 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;


        #region 九鸣一技能/回旋桑
        if (获取动画名称 == "手里剑飞行")
        {

            if (触发帧 == 0)
            {
                // Setting 是否飞行物 is what lets 九鸣反弹脚本 reflect the shuriken; without it that script's
                // condition fails.
                特效限位 = true;
                是否飞行物 = true;

                水平移动(12.5f, 28);

            }
            else if (触发帧 == 1)
            {
                // The box is centered 1 unit behind the base along the facing: with 攻击方向 = -1, x -
                // 1 * -1 gives x + 1. The 水平吸附 value 5 * 攻击方向 flips sign the same way.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), 
                    "跟随底座", new Vector2(11f, 3.5f), "一技能", 绑定角色, this, new float[] { 0f, 9.5f }, 0.2f, 100, 1, 
                    "一技能", "浮空", 4f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作",
                    "", "水平击退", 1, 1,10,10, "水平吸附", 5f * 攻击方向, 0.1f, 30f,
                    0f, 0f, "单次", 1, 1, "斩击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                // This is a second pass of the same hit, one unit wider (12 vs 11), with a 水平吸附
                // value of 4 * 攻击方向.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), 
                    "跟随底座", new Vector2(12f, 3.5f), "一技能", 绑定角色, this, new float[] { 0f, 8.5f }, 0.2f, 100, 1, 
                    "一技能", "浮空", 3f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作",
                    "", "水平击退", 1, 1,10,10, "水平吸附",4f * 攻击方向,  0.1f, 30f,
                    0f, 0f, "单次", 1, 1, "斩击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                // Event 3 ends the flight clip by switching stage with argument 0.
                特效转阶段("", 0);
            }
        }

        //一技能爆炸部分
        else if (获取动画名称 == "手里剑爆炸")
        {
            if (触发帧 == 0)
            {
                // The explosion is flagged too, so 九鸣反弹脚本 can also reflect it.
                是否飞行物 = true;//九鸣一技能爆炸也是个飞行物

                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y),
                    "不跟随", new Vector2(12f, 3.5f), "一技能", 绑定角色, this,new float[] { 0f, 8f }, 0.2f, 50, 1, 
                    "一技能", "浮空", 3.5f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "暂无",0,1, 10, 
                    10, "中心吸附", 0, 0.1f, 15,
                    0f, 0f, "暂无", 1, 0, "斩击", 1, "暂无", "暂无");

                战斗通用事件.Instance.屏幕抖动("", 2);
                特效限位 = true;//一技能爆炸需要自己移动
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), 
                    "不跟随", new Vector2(13f, 3.5f), "一技能", 绑定角色, this,new float[] { 0f, 8f }, 0.2f, 50, 1, 
                    "一技能", "浮空", 3f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "暂无",0,1, 
                    10, 10, "中心吸附", 0, 0.1f, 15,
                    0f, 0f, "暂无", 1, 1, "暂无", 1, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), 
                    "不跟随", new Vector2(13f, 4f), "一技能", 绑定角色, this, new float[] { 0f, 8f }, 0.2f, 80, 1, 
                    "一技能", "浮空", 3.3f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",0,1, 
                    2, 15, "暂无", 0, 0.1f, 15,
                    0f, 0f, "单次", 1, 1, "斩击", 1, "暂无", "暂无");
            }
            else if (触发帧 == 21)
            {
                // Events 2 and 21 spawn boxes of the same 13 by 4 size. Event 21 also shakes the
                // screen and blurs through the main camera's RadialBlur.
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), 
                    "不跟随", new Vector2(13f, 4f), "一技能", 绑定角色, this,new float[] { 0f, 8f }, 0.2f, 80, 1,
                    "一技能", "浮空", 4f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",0,1, 
                    2, 15, "暂无", 0, 0.1f, 15,
                    0f, 0f, "暂无", 1, 1, "暂无", 1, "暂无", "暂无");
                // Needs a RadialBlur on Camera.main, because GetComponent returns null otherwise
                // and this call throws.
                Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 0.6f);

            }
            else if (触发帧 == 3)
            {
                // The final blast has the widest box (14.5 by 4.2) and the label 一技能爆炸 instead of
                // 一技能.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不底座",
                    new Vector2(14.5f, 4.2f), "一技能爆炸", 绑定角色, this, new float[] { 0f, 8f }, 0.3f, 150, 1,
                    "一技能", "击飞", 14f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",0,1, 
                    10, 10, "暂无", 0, 0f, 0, 0.15f, 0,
                    "暂无", 0, 1, "打击", 4, "暂无", "暂无");

                战斗通用事件.Instance.屏幕抖动("", 2);
            }

        }
        #endregion
        #region 九鸣奥义
        else if (获取动画名称 == "奥义前段")
        {
            // Only event 1 is handled in this clip.
            if (触发帧 == 1)
            {
                // The close-up is centered 8 units above the owner's base, not above this effect.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(绑定角色.底座位置.position.x + 0f * 攻击方向, 绑定角色.底座位置.position.y + 8f), 15, 4.5f, 2, 15);

                特效转阶段("", 0);//恰逢其时，开始旋舞
            }
        }
        else if (获取动画名称 == "奥义中段")
        {
            if (触发帧 == 0)
            {
                // The middle section's close-up moves 3 units ahead of the owner along 攻击方向.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(绑定角色.底座位置.position.x + 3f * 攻击方向, 绑定角色.底座位置.position.y + 8f), 15, 4.3f, 1.85f, 0.1f);
            }
            else if (触发帧 == 1)
            {

                // Boxes in this clip sit 3 units ahead of the owner's base. The extra 0f * 攻击方向
                // adds nothing, so with 攻击方向 = 1 the center is at x + 3.
                生成抓取框(new Vector2(绑定角色.底座位置.position.x + 3f * 攻击方向 + 0f * 攻击方向, 绑定角色.底座位置.position.y), "不跟随",
                    new Vector2(35f, 5.5f), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.15f, 180, 2,
                    "奥义", true, "九鸣奥义抓取", "固定抓取", 3.5f, "抓取受击2", 1.5f, "九鸣奥义抓取",
                    攻击方向 * 0f, "停止", 2, 1, 5, 5,
                    0f, 0f, "单次", 1, 1, "打击", 1, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(绑定角色.底座位置.position.x + 3f * 攻击方向 + 0f * 攻击方向, 绑定角色.底座位置.position.y), "不跟随",
                    new Vector2(33f, 5.5f), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.15f, 120, 1,
                    "奥义", "浮空", 5f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",0,1, 
                    2, 15, "暂无", 0, 0.1f, 15,
                    0f, 0f, "单次", 2, 1, "斩击", 4, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                // This repeats event 2's hit with a slightly taller box (6 vs 5.5).
                生成攻击框(new Vector2(绑定角色.底座位置.position.x + 3f * 攻击方向 + 0f * 攻击方向, 绑定角色.底座位置.position.y), "不跟随",
                    new Vector2(33f, 6f), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.15f, 160, 1,
                    "奥义", "浮空", 6f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",0,1, 
                    2, 15, "暂无", 0, 0.1f, 15, 0.05f,
                    0f, "单次", 2, 2, "斩击", 4, "暂无", "暂无");
            }
            else if (触发帧 == 31)
            {
                // The flash uses the owner's 通用特效预制体[1] and passes the owner, while the 组合技 clips
                // use this effect's own prefab 0. Placing it at the camera with 跟随相机 keeps it on
                // screen.
                绑定角色.生成纯特效(绑定角色.通用特效预制体[1], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), 攻击方向, "闪白", "跟随相机", 绑定角色);
                战斗通用事件.Instance.屏幕抖动("", 2);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 0.4f);

            }
            else if (触发帧 == 4)
            {

                // This is the last and largest hit of the section (36 by 6).
                生成攻击框(new Vector2(绑定角色.底座位置.position.x + 3f * 攻击方向 + 0f * 攻击方向, 绑定角色.底座位置.position.y), "不跟随",
                    new Vector2(36f, 6f), "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.3f, 350, 1,
                    "奥义", "击飞", 14f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",0,1, 
                    15, 5, "暂无", 0, 0f, 0, 0.1f, 0,
                    "暂无", 0, 2, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);

                // Both calls act on the owner, not on this effect. The owner's attack stage
                // changes and its animation stop is released only when this event fires.
                绑定角色.攻击转阶段("奥义", "奥义",40,false);

                绑定角色.动画停止解除();

            }
        }
        #endregion
        #region 九鸣任务锁-组合技
        else if (获取动画名称 == "组合技1")
        {
            if (触发帧 == 0)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                // 组合技1 limits the effect once with 3.0 and 组合技2 with 0.0; otherwise the two clips
                // differ mainly in finisher box size.
                特效单次限位(3.0f);
            }
            else if (触发帧 == 1)
            {
                // The flash is spawned at the camera position and follows it, with this effect
                // passed as owner.
                生成纯特效(通用特效预制体[0], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), 攻击方向, "闪白", "跟随相机", this);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 0.8f);

            }
            else if (触发帧 == 2)
            {
                // The combo finisher is a 13 by 3.5 box labelled 一技能爆炸, followed by screen shakes
                // of strength 1 and 2.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不底座",
                    new Vector2(13f, 3.5f), "一技能爆炸", 绑定角色, this, new float[] { 0f, 10f }, 0.3f, 900, 1,
                    "一技能", "击飞", 20f, "空中受击1", "击飞", 22f, "空中受击1", "击飞", 22f, "空中受击1",
                    "击飞", 22f, "空中受击1", "九鸣组合技抓取", "水平击退",2,-1, 
                    10, 8, "暂无", 0, 0f, 0, 0.4f, 0,
                    "暂无", 0, 1, "打击", 4, "暂无", "暂无");

                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (获取动画名称 == "组合技2")
        {
            if (触发帧 == 0)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                特效单次限位(0.0f);
            }
            else if (触发帧 == 1)
            {
                生成纯特效(通用特效预制体[0], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1), 攻击方向, "闪白", "跟随相机", this);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 0.8f);

            }
            else if (触发帧 == 2)
            {
                // This is the same finisher as 组合技1, with a wider box (20 by 4) and 1 where 组合技1
                // passes -1 beside 水平击退.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不底座",
                    new Vector2(20f, 4f), "一技能爆炸", 绑定角色, this, new float[] { 0f, 12f }, 0.3f, 1600, 1,
                    "一技能", "击飞", 21f, "空中受击1", "击飞", 23f, "空中受击1", "击飞", 23f, "空中受击1",
                    "击飞", 23f, "空中受击1", "九鸣组合技抓取", "水平击退",2,1, 
                    10, 15, "暂无", 0.00f, 0f, 0f, 0.45f, 0,
                    "暂无", 0, 1, "打击", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }

        #endregion

        #region 普通攻击
        else if (获取动画名称 == "5a1")
        {
            if (触发帧 == 1)
            {
                // Events 1 and 2 place grab boxes 1.5 units ahead of the base. Their pull values
                // scale with 攻击方向: 2 for the first box, 1 for the second.
                生成抓取框(new Vector2(特效底座.transform.position.x + 1.5f * 攻击方向, 特效底座.transform.position.y), "不跟随",
                    new Vector2(8f, 2f), "普攻抓取", 绑定角色, this, new float[] { 0, 6 }, 0.2f,50, 2,
                    "普攻", true, "九鸣普攻抓取", "固定抓取", 4.5f, "抓取受击1", 1f, "九鸣普攻抓取",
                    攻击方向 * 2f, "水平击退", 2,1, 5, 10,
                    0f, 0f, "暂无", 1, 0, "打击", 1, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 1.5f * 攻击方向, 特效底座.transform.position.y), "不跟随",
                    new Vector2(8f, 2f), "普攻抓取", 绑定角色, this, new float[] { 0, 6 }, 0.2f,50, 2,
                    "普攻", true, "九鸣普攻抓取", "固定抓取", 2.5f, "抓取受击1", 1f, "九鸣普攻抓取",
                    攻击方向 * 1f, "水平击退", 2,1, 15, 10, 0f, 0f, "暂无",3, 0, "打击", 1, "暂无", "暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                // Event 4 is the hit after the grabs, centered on the base.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随",
                    new Vector2(8f, 2f), "普攻", 绑定角色, this, new float[] { 0, 5 }, 0.1f,80, 0,
                    "普攻", "击飞", 6f, "空中受击2", "击飞", 6f, "空中受击2", "击飞", 6f, "空中受击2", "击飞", 6f, "空中受击2",
                    "九鸣普攻抓取", "水平击退",0,1, 42, 8, "暂无", 0,0, 0, 0.1f, 0, "单次", 1, 2, "打击", 5, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                // 特殊序号 picks the follow-up clone. 0 spawns 5a3 8 units ahead with the same facing;
                // 1 spawns 5a2 15 units ahead facing back. Any other value spawns nothing. Both
                // pass this effect's 归属.
                if (特殊序号 == 0)
                {
                    绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x + 8f * 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "5a3", 绑定角色, this.归属, "暂无", 0);
                }
                else if(特殊序号 == 1)
                {
                    绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x + 15f * 攻击方向, 特效底座.transform.position.y), new Vector2(1f, 1f), -攻击方向, "5a2", 绑定角色, this.归属, "暂无", 0);
                }
            }
            else if (触发帧 == 5)
            {
                // Event 5 leaves smoke where this effect stands.
                生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "分身烟雾", "不跟随", this);
            }
        }
        else if (获取动画名称 == "5a2")
        {
            if (触发帧 == 1)
            {
                // 5a2 limits once with 0 before its hit; 5a3 uses -4.
                特效单次限位(0f);
            }
            else if (触发帧 == 2)
            {
                // This box follows the base (跟随底座), unlike the 5a1 boxes, which use 不跟随.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                    new Vector2(13f, 2f), "分身", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 150, 0,
                    "普攻", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",0,1, 25, 6, "暂无", 0, 0, 0, 0.15f, 0, "两次", 2, 2, "自定义", 2, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "分身烟雾", "不跟随", this);
            }

        }
        else if (获取动画名称 == "5a3")
        {
            if (触发帧 == 1)
            {
                特效单次限位(-4f);
            }
            else if (触发帧 == 2)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                    new Vector2(7f, 2f), "分身", 绑定角色, this, new float[] { 0, 10f }, 0.2f,180, 0,
                    "普攻", "击飞", 12f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",0,1, 
                    15, 10, "暂无", 0, 0f, 0, 0.25f, 0, "定格", 1, 3, "自定义",2, "闪白", "暂无");
            }
            else if (触发帧 == 31)
            {
                // Event 31 puts smoke 4 units above the base. Event 3 puts it 1 unit behind along
                // 攻击方向.
                生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 4), new Vector2(1, 1), 攻击方向, "分身烟雾", "不跟随", this);
                
            }
            else if (触发帧 == 3)
            {
                生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x - 攻击方向, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "分身烟雾", "不跟随", this);
            }
        }
        #endregion




        #region 一技能分身动画事件---用于一技能 分身二次攻击
        else if (获取动画名称 == "分身一技能攻击3")
        {
            if (触发帧 == 4)
            {
                // The flag is cleared just before the final strike's box is spawned.
                分身是否触发 = false;
                生成攻击框(new Vector2(特效底座.transform.position.x + 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                    new Vector2(7f, 2f), "一技能分身", 绑定角色, this, new float[] { 0, 6 }, 1f,300, 1,
                    "一技能", "击飞", 14f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",0,1, 15, 10, "暂无", 0f, 0f, 0, 0.2f, 0, "单次", 3, 2, "打击", 4, "暂无", "暂无");

            }
            else if (触发帧 == 1)
            {
                // Event 1 opens the clone's sequence: a small hit, then horizontal and vertical
                // movement, with 特效限位 set.
                生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                    new Vector2(5f, 2f), "一技能分身", 绑定角色, this, new float[] { 0, 4.5f }, 1f, 50, 1,
                    "一技能", "击飞", 5f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",0,1, 8, 10, "暂无", 0f, 0f, 0, 0f,
                    0f, "暂无", 1, 0, "打击", 1, "暂无", "暂无");

                水平移动(2f, 35f);
                特效限位 = true;
                //垂直上升
                竖直移动(1.2f, 20f);


            }
            else if (触发帧 == 8)
            {
                // This smoke uses the owner's 通用特效预制体[0], not this effect's prefab.
                生成纯特效(绑定角色.通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "分身烟雾", "不跟随", this);
            }
        }
        #endregion
        #region 九鸣奥义——长按重击
        else if (获取动画名称 == "奥义长按")
        {
            // The reset at event 1 makes each hold-ultimate count from zero; without it, a second
            // use could start already at 3 and end at once.
            if (触发帧 == 1)
            {
                //记录分身消散阶段是第几次循环
                奥义次数 = 0;

            }
            else if (触发帧 == 21)
            {
                奥义可发射 = true;
            }
            else if (触发帧 == 22)
            {
                奥义可发射 = false;
                // Only exact x values of 0, -1 and 1 fire. Any other input value closes the window
                // with no explosion.
                if (绑定角色.输入方向.x == 0)
                {
                    奥义长按发射(1);
                }
                else if (绑定角色.输入方向.x == -1)
                {
                    // Input -1 fires type 2, which is offset 15 units against 攻击方向, not toward
                    // screen left: with 攻击方向 = -1 it lands at x + 15.
                    奥义长按发射(2);
              
                }
                else if (绑定角色.输入方向.x == 1)
                {
                    奥义长按发射(3);
                }
            }
            else if (触发帧 == 31)
            {
                // Event 31 reopens the window, and event 32 closes it without calling 奥义长按发射.
                奥义可发射 = true;
            }
            else if (触发帧 == 32)
            {
                奥义可发射 = false;
            }
                //这里判断是否正常爆炸了指定次数
                else if (触发帧 == 4)
            {
                // The count is incremented before the check, so the first pass gives 1. Counts 1
                // and 2 switch stage with argument 5; the third pass reaches 3 and falls through.
                奥义次数++;
                //判断是否出现了少于3次的情况，少于三次就转阶段
                if (奥义次数 < 3)
                {
                    特效转阶段("", 5);
                }
            }
            else if (触发帧 == 5)
            {
                // This spawns 奥义长按爆炸4 at the base using the owner's 角色归属, not this effect's 归属.
                绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x,
                    特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "奥义长按爆炸4", 
                    绑定角色, 绑定角色.角色归属, "暂无", 0);
            }
            else if (触发帧 == 6)
            {
                // Stage and animation control return to the owner, and 镜头恢复 restores the camera
                // after the close-ups.
                绑定角色.攻击转阶段("奥义长按", "奥义长按",22,false);
                绑定角色.动画停止解除();


                战斗通用事件.Instance.镜头恢复();
            }
        }
        else if (获取动画名称 == "奥义长按爆炸1" || 获取动画名称 == "奥义长按爆炸2" || 获取动画名称 == "奥义长按爆炸3")
        {
            // The three directional explosions share these events; only their spawn positions, set
            // in 奥义长按发射, differ.
            if (触发帧 == 1)
            {
                特效单次限位(0);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y),
                    "不底座", new Vector2(18f, 6f), "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.2f,150, 1,
                    "奥义", "浮空", 3.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1",
                    "暂无", 22, "空中受击1", "暂无", "水平击退",1,1, 
                    5, 10, "暂无", 0f, 0f, 0f, 0f, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y),
                    "不底座", new Vector2(18f, 6f), "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 200, 1,
                    "奥义", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1",
                    "暂无", 22, "空中受击1", "暂无", "水平击退",1,1, 5, 10, 
                    "暂无", 0f, 0f, 0f, 0.15f,0f , "暂无", 0, 1, "打击", 7, "暂无", "暂无");
                // Both shake strengths fire on the second hit only.
                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (获取动画名称 == "奥义长按爆炸4")
        {
            // The final explosion widens its box across events: 30, then 45, then 50.
            if (触发帧 == 1)
            {
                特效单次限位(0);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y),
                    "不底座", new Vector2(30f, 6f), "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 180, 1,
                    "奥义", "浮空", 3.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1",
                    "暂无", 22, "空中受击1", "暂无", "水平击退",1,1, 5, 10, 
                    "暂无", 0f, 0f, 0f, 0f, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y),
                    "不底座", new Vector2(45f, 6f), "奥义", 绑定角色, this, new float[] { 0, 15 }, 0.2f, 180, 1,
                    "奥义", "浮空", 4f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1",
                    "暂无", 22, "空中受击1", "暂无", "水平击退",1,1, 5, 10, 
                    "暂无", 0f, 0f, 0f, 0.05f, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y),
                    "不底座", new Vector2(50f, 6f), "奥义", 绑定角色, this, new float[] { 0, 15 }, 0.2f, 300, 1,
                    "奥义", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1","击飞", 10f, "空中受击1",
                    "暂无", 22, "空中受击1", "暂无", "水平击退",1,1, 15, 6, 
                    "暂无", 0f, 0f, 0f, 0.15f, 0f, "暂无", 0, 1, "打击", 7, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        #endregion
    }

    /// <summary>
    /// While fewer than three explosions are counted, this fires one explosion of 类型 1, 2 or 3;
    /// otherwise it ends the sequence. 奥义可发射 is closed first in both paths. A 类型 outside 1 to 3
    /// still switches stage, blurs, shakes and plays sounds, but spawns nothing.
    /// </summary>
    public void 奥义长按发射(int 类型)
    {
        奥义可发射 = false;
        // 奥义次数 is only read here; only 奥义长按 event 4 increments it.
        if (奥义次数 < 3)
        {
            特效转阶段("", 47);
            Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 0.4f);
            战斗通用事件.Instance.屏幕抖动("", 2);
            if (类型 == 1)
            {
                绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x,
                                        特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "奥义长按爆炸1",
                                        绑定角色, 绑定角色.角色归属, "暂无", 0);
            }
            else if (类型 == 2)
            {
                // Types 2 and 3 sit 15 units behind and ahead along 攻击方向; type 1 stays on the
                // base.
                绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x - 攻击方向 * 15,
                                        特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "奥义长按爆炸2",
                                        绑定角色, 绑定角色.角色归属, "暂无", 0);
            }
            else if (类型 == 3)
            {
                绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向 * 15,
                                        特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "奥义长按爆炸3",
                                        绑定角色, 绑定角色.角色归属, "暂无", 0);
            }
            // The sound pair depends on the count so far: 0 picks from MyTools.生成随机数(2, 3), 1 from
            // (4, 5), and 2 from (6, 7). Sound 0 then plays whenever this branch runs.
            if(奥义次数==0)
            {
                播放音效(MyTools.生成随机数(2, 3));
            }
            else if(奥义次数==1)
            {
                播放音效(MyTools.生成随机数(4, 5));
            }
            else if (奥义次数==2)
            {
                播放音效(MyTools.生成随机数(6, 7));
            }
            
            //攻击充盈
            播放音效(0);
        }
        else
        {
            // At a count of three or more, sounds 1 and 8 play and the stage switches with
            // argument 107 instead of firing.
            播放音效(1);
            播放音效(8);
            //这里的想法是让奥义直接结束转阶段，所以类型变成一个
            特效转阶段("", 107);
        }
    }
}
