/*
 * Drives an effect object that inherits from 攻击特效脚本. Animation events call B动画事件 with a frame
 * number. It switches on the name of the clip playing on 特效动画 to play sounds, shake the screen,
 * spawn attack, grab and wall boxes, re-parent the object, call 特效转阶段, or return the object with
 * 对象池销毁. Boxes carry callback tags that come back through 命中回调 or 抓取回调 when they hit or grab.
 * Frame events and callbacks share 循环计数变量, 是否触发 and 是否触发2, so each looping or detecting clip needs
 * its reset frame to fire before its later frames. Update steers the effect base with 追踪位置 and
 * 追踪目标, which those methods assign.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TMPro;
using Unity.VisualScripting;

//秘卷特效脚本，继承自攻击特效脚本
public class 秘卷特效脚本 : 攻击特效脚本
{

    /// <summary>
    /// Loop counter shared by every clip this object plays, with a separate limit per clip: 火炎阵
    /// ends once it passes 8, and 风杀阵（忍战） stops looping at 60. Several clips reset it on an early
    /// event, so a clip whose reset frame does not fire starts from whatever count the previous
    /// clip left. Being serialized, any value set in the Inspector replaces the 0 for the first
    /// cast.
    /// </summary>
    [SerializeField]
    int 循环计数变量 = 0;
    /// <summary>
    /// One-shot gate and movement switch. Callbacks such as 鬼灯笼爆炸检测 and 斩龙命中 act only while it is
    /// false and then set it true, so repeated touches within one cast act once. For 八连臭火攻击 and the
    /// two 水龙卷 clips, Update moves the effect base only while it is true.
    /// </summary>
    bool 是否触发;
    /// <summary>
    /// Second gate, used only by 八连臭火攻击: cleared on frame 1 and set on frame 2. The 八连臭火检测2
    /// callback calls 特效转阶段 only while it is still false.
    /// </summary>
    bool 是否触发2;
    /// <summary>
    /// Point that 八连臭火攻击 homes onto. The 八连臭火检测 callback assigns it from the touched character's
    /// 底座位置 in the same step that sets 是否触发, so within that clip Update reads it only after a
    /// touch.
    /// </summary>
    Transform 追踪位置;
    /// <summary>
    /// Character the 水龙卷 clips drift toward, chosen on their frame 1 by 绑定角色.追踪最近敌方(). It can be
    /// null when nobody qualifies, and Update then leaves the base in place.
    /// </summary>
    public Character 追踪目标;



    //重载Update函数
    protected override void Update()
    {
        //调用基类方法
        base.Update();

        //判断当前播放的动画，指定对应的行为
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "八连臭火攻击" && 是否触发 == true)
        {
            // MoveTowards steps at most 20 units per second and stops on 追踪位置 without
            // overshooting. With a frame time of 0.02 s that is 0.4 units per frame, so a target 8
            // units away is reached in about 20 frames.
            特效底座.transform.position = Vector3.MoveTowards(特效底座.transform.position, 追踪位置.position, 20 * Time.deltaTime);
        }
        // Both 水龙卷 clips share this drift; the clip name only matters to the events in B动画事件.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "水龙卷" || 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "水龙卷（无尽）")
        {
            // 是否触发 is set on frame 1 and cleared on frame 4 of these clips, so the drift runs only
            // between those two events.
            if (是否触发 == true && 追踪目标 != null)
            {
                // val1 and val2 hold the sign (+1 or -1) of the step on x and y, pointing from the
                // effect base toward the target's 底座位置.
                int val1, val2;
                // A target exactly level with the base on x takes the else branch, so a tie moves
                // right. Likewise a tie on y in the inner tests moves up.
                if (追踪目标.底座位置.position.x < 特效底座.transform.position.x)
                {
                    if (追踪目标.底座位置.position.y < 特效底座.transform.position.y)
                    {
                        val1 = -1; val2 = -1;
                    }
                    else { val1 = -1; val2 = 1; }
                }
                else
                {
                    if (追踪目标.底座位置.position.y < 特效底座.transform.position.y)
                    {
                        val1 = 1; val2 = -1;
                    }
                    else { val1 = 1; val2 = 1; }
                }

                // Speed does not depend on distance: 3 units per second on x and 0.4 × 3 = 1.2 on
                // y. At a frame time of 0.02 s that is 0.06 on x and 0.024 on y per frame.
                特效底座.transform.position = new Vector2(特效底座.transform.position.x + val1 * 3 * Time.deltaTime, transform.position.y + val2 * 0.4f * 3 * Time.deltaTime);
            }

        }
    }

    //注释(17.09调整）：
    //A监听类： 监听挂载图片的父级加载动画帧时，所执行的方法，可以多帧复用（接上文）；
    //B响应类：
    //1，玩家持有：①秘卷标签；②秘卷消耗标签
    //2，触发秘卷标签的方式：①按键输入；②AI控制
    protected override void B动画事件(int 触发帧)
    {
        // Reads the first clip on animator layer 0; with no clip playing there, the array is empty
        // and indexing it throws. Cases match the clip name exactly, so a clip renamed in the
        // animator no longer matches its case and lands in default.
        switch (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name)
        {
            // Frame 0 plays the sound and frame 4 spawns one box. The box is centred on the effect
            // base, because the 0 * 攻击方向 offset is zero for either facing.
            case "雷电击":
                switch (触发帧)
                {
                    case 0:
                        播放音效(0);
                        break;
                    case 4:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(4f, 2.2f),
                            "雷电击", 绑定角色, this,
                            new float[] { 0, 8 }, 0.3f, 300, 1,
                            "秘卷", "击飞", 10.5f,
                            "空中受击1", "僵直", 1.5f,
                            "地面受击1", "触地", 1.5f,
                            "地面受击2", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 2, 10, "暂无",
                            0, 0, 0, 0.05f, 0, "单次", 2, 0, "暂无", 0, "闪蓝", "暂无");
                        break;
                }
                break;

            // Same frames and box as 雷电击. The only difference in the box call is 666 in the place
            // where 雷电击 passes 300.
            case "雷电击（无尽）":
                switch (触发帧)
                {
                    case 0:
                        播放音效(0);
                        break;
                    case 4:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(4f, 2.2f),
                            "雷电击", 绑定角色, this,
                            new float[] { 0, 8 }, 0.3f, 666, 1,
                            "秘卷", "击飞", 10.5f,
                            "空中受击1", "僵直", 1.5f,
                            "地面受击1", "触地", 1.5f,
                            "地面受击2", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 2, 10, "暂无",
                            0, 0, 0, 0.05f, 0, "单次", 2, 0, "暂无", 0, "闪蓝", "暂无");
                        break;
                }
                break;

            // Boxes on frames 2 and 4, the second larger (16.8 × 8 against 12 × 6.5). Both pass
            // 清除霸体, so in 命中回调 a touched character with 霸体 but no shield loses it.
            case "散":
                switch (触发帧)
                {
                    case 0:
                        播放音效(0);
                        break;
                    case 2:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(12f, 6.5f),
                            "散", 绑定角色, this,
                            new float[] { 0, 6 }, 0.3f, 300, 2,
                            "秘卷", "击飞", 8f,
                            "空中受击1", "僵直", 1f,
                            "地面受击2", "触地", 1f,
                            "地面受击2", "暂无", 0,
                            "受击动作", "", "水平击退", 2, 1, 15, 15, "暂无",
                            0, 0, 0, 0, 0, "单次", 1, 0, "暂无", 0, "暂无", "清除霸体");
                        break;
                    case 4:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(16.8f, 8f),
                            "散", 绑定角色, this,
                            new float[] { 0, 6.3f }, 0.3f, 300, 2,
                            "秘卷", "击飞", 10f,
                            "空中受击1", "僵直", 1.2f,
                            "地面受击1", "触地", 1.2f,
                            "地面受击2", "暂无", 0,
                            "受击动作", "", "水平击退", 2, 1, 25, 15, "暂无",
                            0, 0, 0, 0, 0, "单次", 2, 0, "暂无", 0, "暂无", "清除霸体");
                        break;
                }
                break;

            // Frame 1 centres a 17.5-wide box 6.5 units ahead of the base. With 攻击方向 = -1 and base
            // x = 3, the centre is at x = -3.5.
            case "子弹":
                switch (触发帧)
                {
                    case 0:
                        播放音效(0);
                        break;
                    case 1:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 6.5f * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(17.5f, 2f),
                            "子弹", 绑定角色, this,
                            new float[] { 0, 4.5f }, 0.3f, 300, 1,
                            "秘卷", "击飞", 10f,
                            "空中受击2", "击飞", 14,
                            "空中受击2", "击飞", 14,
                            "空中受击2", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 80, 3, "暂无",
                            0, 0, 0, 0.1f, 0, "单次", 1, 0, "打击", 4, "暂无", "暂无");

                        break;
                    case 2:
                        // Frame 2 adds two walls 0.5 outside the map edges: left of 地图x轴边缘[0] and
                        // right of 地图x轴边缘[1], at a fixed y of -2 and following nothing. The two
                        // calls differ only in position and in one sign argument, 1 for the left
                        // wall and -1 for the right.
                        战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[0] - 0.5f, -2), "不跟随",
                            new Vector2(3f, 7), "弹墙", 绑定角色, "反弹",
                            new float[] { 0, 8 }, 0.5f, 200, 2, 13f,
                            "水平击退", 0, 1,
                            35, 7, 0.1f, "单次", 2);
                        战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[1] + 0.5f, -2), "不跟随",
                            new Vector2(3f, 7), "弹墙", 绑定角色, "反弹",
                            new float[] { 0, 8 }, 0.5f, 200, 2, 13f,
                            "水平击退", 0, -1,
                            35, 7, 0.1f, "单次", 2);
                        break;
                }
                break;

            // Frames 3 and 5 spawn grab boxes; only the frame-5 grab carries 水牢术抓取. 抓取回调 handles
            // that tag by playing 水牢术命中 and starting 动画切换协程 with 水牢术, 7 and 2.5. Frame 8 adds a
            // wider 8 × 5 attack box.
            case "水牢术":
                switch (触发帧)
                {
                    case 3:
                        生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(5.5f, 2.2f),
                            "水牢", 绑定角色, this,
                            new float[] { 0, 5 }, 0.2f, 150, 2, "秘卷",
                            true, "水牢抓取", "固定抓取", 1.6f, "空中受击1", 3.5f, "水牢抓取",
                            攻击方向 * 0, "暂无", 2, 1, 10, 20, 0, 0, "单次", 1, 0, "暂无", 1, "暂无", "暂无", "暂无");
                        break;
                    case 5:
                        生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(6f, 2.5f),
                            "水牢", 绑定角色, this,
                            new float[] { 0, 6 }, 0.2f, 250, 2, "秘卷",
                            true, "水牢抓取", "固定抓取", 1.6f, "抓取受击1", 3.5f, "水牢抓取",
                            攻击方向 * 0, "暂无", 2, 1, 10, 20, 0, 0, "单次", 1, 0, "暂无", 1, "暂无", "暂无", "水牢术抓取");
                        break;
                    case 8:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(8f, 5f),
                            "水牢", 绑定角色, this,
                            new float[] { 0, 6 }, 0.2f, 80, 2, "秘卷",
                            "暂无", 3, "空中受击1", "暂无", 1, "地面受击2", "暂无", 1, "地面受击2", "击飞", 8, "空中受击1",
                            "水牢抓取", "暂无击退", 2, 1, 15, 15, "暂无",
                            0, 0, 0, 0, 0, "单次", 1, 1, "暂无", 0, "闪白", "暂无");
                        break;
                }
                break;

            // Played from 抓取回调 after a 水牢术 grab; frame 1 adds a 5 × 2 box at the base.
            case "水牢术命中":
                switch (触发帧)
                {
                    case 1:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(5, 2f),
                            "水牢", 绑定角色, this,
                            new float[] { 0, 6 }, 0.2f, 50, 1, "秘卷",
                            "浮空", 2f, "空中受击1", "僵直", 1, "地面受击2", "触地", 1, "地面受击2", "暂无", 0, "受击动作", "",
                            "暂无击退", 2, 1, 15, 15, "暂无",
                            0, 0, 0, 0, 0, "单次", 1, 1, "暂无", 0, "闪白", "暂无");
                        break;
                }
                break;

            case "时空间":
                switch (触发帧)
                {
                    case 1:
                        // Trace: the counter goes 0→1 through 5→6 on six frame-1 events, one box
                        // each. The seventh event finds 6, resets the counter and takes the else
                        // branch.
                        if (循环计数变量 <= 5)  //算上第一帧一共有6段攻击，循环五次
                        {
                            循环计数变量 += 1;
                            // The box passes 时空间命中检测, so a touch during any pulse triggers the
                            // same follow-up from 命中回调 before the count runs out.
                            生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "跟随底座", new Vector2(5, 2f),
                                "时空间", 绑定角色, this,
                                new float[] { 0, 4 }, 0.5f, 50, 1, "秘卷",
                                "击飞", 2f, "空中受击1", "僵直", 0.5f,
                                "地面受击1", "触地", 0.5f, "地面受击2", "暂无", 0,
                                "受击动作", "", "暂无", 1, 1, 60, 3, "暂无",
                                0, 0, 0, 0, 0, "暂无", 2, 0, "暂无", 0, "暂无", "时空间命中检测");
                        }
                        else
                        {
                            // 时空间 has no reset frame of its own, so clearing here lets the next
                            // cast count from zero.
                            循环计数变量 = 0;
                            if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "时空间")//此处直接生成下一段时空间命中下一段特效
                            {
                                // Same three steps as the 时空间命中检测 callback. They call 特效转阶段("",
                                // 0), set 绑定角色.秘卷冷却计时 to 0.2, and add 时空间强化 to 绑定角色.特殊标志位表. The
                                // follow-up therefore happens on a touch or, without one, after
                                // the sixth pulse.
                                特效转阶段("", 0);
                                绑定角色.秘卷冷却计时 = 0.2f;
                                绑定角色.特殊标志位表.Add("时空间强化");
                            }
                        }
                        break;
                }
                break;

            case "时空间爆炸":
                switch (触发帧)
                {
                    case 0:
                        播放音效(0);
                        // Clears the counter again here, so the next 时空间 cast on this object
                        // starts from zero.
                        循环计数变量 = 0;
                        break;

                    case 1:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(5.5f, 2f), "时空间爆炸", 绑定角色, this,
                            new float[] { 0, 5.5f }, 0.2f, 350, 1, "秘卷",
                            "击飞", 13, "空中受击2", "击飞", 15, "空中受击2", "击飞", 15, "空中受击2", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无",
                            0, 0, 0, 0.1f, 0, "暂无", 2, 0, "暂无", 0, "暂无", "暂无");
                        // Shake strength 2, the higher of the two levels this class passes (1 and
                        // 2).
                        战斗通用事件.Instance.屏幕抖动("", 2);
                        break;
                }
                break;

            // ※※※※※※※※※※※秘卷区※※※※※※※※※※※

            case "怒":

                switch (触发帧)
                {
                    case 0:
                        // From here the effect is a child of the character's transform and moves
                        // with it.
                        this.gameObject.transform.SetParent(绑定角色.transform);
                        播放音效(0);
                        break;
                    case 1:
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(4f, 2f), "努", 绑定角色, this,
                            new float[] { 0, 6.5f }, 0.2f, 200, 1, "秘卷",
                            "击飞", 9, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无",
                            0, 0, 0, 0.1f, 0, "单次", 1, 0, "暂无", 0, "闪红", "暂无");
                        // Starts the 10-second buff; the coroutine, not the clip, calls 对象池销毁 when
                        // it ends. Taking the buff back depends on this object staying active for
                        // those 10 seconds, since Unity stops a MonoBehaviour's coroutines when
                        // its GameObject is deactivated.
                        StartCoroutine(怒强化攻击协程(10));
                        break;
                    case 2:
                        // Frame 2 calls 特效转阶段 with 0 while the buff coroutine keeps running.
                        特效转阶段("", 0);
                        break;
                }
                break;

            case "火炎阵":
                switch (触发帧)
                {
                    case 0:
                        // Parented to 绑定角色.底座位置, unlike 怒, which uses the character's own
                        // transform.
                        this.gameObject.transform.SetParent(绑定角色.底座位置);
                        播放音效(0);
                        break;
                    case 1:
                        // The counter restarts on frame 1 of each cast, and frame 2 then counts
                        // the pulses.
                        循环计数变量 = 0;
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(7f, 2.5f), "火炎阵", 绑定角色, this,
                            new float[] { 0, 5 }, 0.2f, 100, 1, "秘卷",
                            "击飞", 6, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 10, 10, "暂无",
                            0, 0, 0, 0.1f, 0, "暂无", 1, 0, "属性", 1, "暂无", "暂无");
                        播放音效(1);
                        break;
                    case 2:
                        循环计数变量 += 1;
                        // Each frame-2 event raises the counter and adds a 7.5 × 3 pulse with 50
                        // in the slot where frame 1's opening burst passes 100.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(7.5f, 3f),
                            "火炎阵", 绑定角色, this,
                            new float[] { 0, 7 }, 0.2f, 50, 1, "秘卷",
                            "浮空", 4, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 8, 15, "暂无",
                            0, 0, 0, 0.05f, 0, "暂无", 1, 0, "属性", 1, "暂无", "暂无");
                        break;
                    case 3:
                        // Trace: pulses 1 to 8 leave counts 1 to 8, and each calls 特效转阶段("", 4).
                        // The ninth makes 9 and calls 对象池销毁, so nine pulses follow the opening
                        // burst.
                        if (循环计数变量 <= 8)
                        {
                            特效转阶段("", 4);
                        }
                        else
                        {
                            对象池销毁();
                        }
                        break;

                }
                break;

            // Same flow as 火炎阵 with larger boxes (12 × 3.5 and 13 × 4). Its calls pass 0 where 火炎阵
            // passes 1: the number after 100 or 50, and the first number after 水平击退. A limit of 35
            // gives 36 pulses before 对象池销毁.
            case "火炎阵（忍战）":
                switch (触发帧)
                {
                    case 0:
                        this.gameObject.transform.SetParent(绑定角色.底座位置);
                        播放音效(0);
                        break;
                    case 1:
                        循环计数变量 = 0;
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(12f, 3.5f), "火炎阵", 绑定角色, this,
                            new float[] { 0, 6f }, 0.2f, 100, 0, "秘卷",
                            "击飞", 6, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 0, 1, 10, 10, "暂无",
                            0, 0, 0, 0.1f, 0, "暂无", 1, 0, "属性", 1, "暂无", "暂无");
                        播放音效(1);
                        break;
                    case 2:
                        循环计数变量 += 1;
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(13f, 4f),
                            "火炎阵", 绑定角色, this,
                            new float[] { 0, 13 }, 0.2f, 50, 0, "秘卷",
                            "浮空", 4, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 0, 1, 8, 15, "暂无",
                            0, 0, 0, 0.05f, 0, "暂无", 1, 0, "属性", 1, "暂无", "暂无");
                        break;
                    case 3:
                        if (循环计数变量 <= 35)
                        {
                            特效转阶段("", 4);
                        }
                        else
                        {
                            对象池销毁();
                        }
                        break;

                }
                break;

            case "反":
                switch (触发帧)
                {
                    case 0:
                        // Only a pass where the counter is still 0 parents the effect; later
                        // passes with a non-zero counter skip it.
                        if (循环计数变量 == 0)
                        {
                            this.gameObject.transform.SetParent(绑定角色.transform);
                        }
                        break;

                    case 1:
                        // These boxes are centred on 绑定角色.底座位置 instead of the effect base, so they
                        // land on the character's current spot.
                        生成攻击框(new Vector2(绑定角色.底座位置.position.x + 0 * 攻击方向, 绑定角色.底座位置.position.y),
                            "不跟随", new Vector2(6f, 2.5f), "反", 绑定角色, this,
                            new float[] { 0, 6f }, 0.1f, 50, 1, "秘卷",
                            "纯伤害", 9, "空中受击1", "纯伤害", 10, "空中受击1", "纯伤害", 10, "空中受击1", "暂无", 0,
                            "受击动作", "", "暂无", 1, 1, 15, 10, "暂无",
                            0, 0, 0, 0, 0, "暂无", 1, 0, "属性", 1, "暂无", "暂无");
                        break;
                    case 2:
                        // Trace: the first five frame-2 events raise the counter from 0 to 5. The
                        // sixth finds 5 > 4 and calls 特效转阶段("", 0). Nothing here resets the
                        // counter; frame 2 of 反爆炸 clears it.
                        if (循环计数变量 > 4)
                        {
                            特效转阶段("", 0);
                        }
                        else
                        {
                            循环计数变量 += 1; ;
                        }
                        break;
                }
                break;

            // Frame 1 is a blast with sound and shake strength 2. Frame 2 adds a 10 × 4 box named
            // 散, with 500 where 反's box passes 50, and resets the counter that 反 left at 5.
            case "反爆炸":
                switch (触发帧)
                {
                    case 1:
                        播放音效(0);
                        生成攻击框(new Vector2(绑定角色.底座位置.position.x + 0 * 攻击方向, 绑定角色.底座位置.position.y),
                            "不跟随", new Vector2(8f, 3f), "反", 绑定角色, this,
                            new float[] { 0, 7f }, 0.2f, 200, 1, "秘卷",
                            "击飞", 4, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无",
                            0, 0, 0, 0.1f, 0, "暂无", 1, 0, "属性", 1, "闪红", "暂无");
                        战斗通用事件.Instance.屏幕抖动("", 2);
                        break;
                    case 2:
                        循环计数变量 = 0;
                        生成攻击框(new Vector2(绑定角色.底座位置.position.x + 0 * 攻击方向, 绑定角色.底座位置.position.y),
                            "不跟随", new Vector2(10f, 4f), "散", 绑定角色, this,
                            new float[] { 0, 10 }, 0.2f, 500, 1, "秘卷",
                            "击飞", 14, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无",
                            0, 0, 0, 0.2f, 0, "暂无", 1, 0, "属性", 1, "闪红", "暂无");
                        break;
                }
                break;

            case "风杀阵（无尽）":
                switch (触发帧)
                {
                    case 1:
                        播放音效(0);
                        // 水平移动 gets 45 and 15 here against 23 and 6 in 风杀阵; the counter also
                        // restarts on this frame.
                        水平移动(45f, 15f);
                        循环计数变量 = 0;
                        break;
                    case 2:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(9.8f, 3f), "风杀阵", 绑定角色, this,
                            new float[] { 0, 6 }, 0.2f, 0, 1, "秘卷",
                            "浮空", 2, "空中受击1", "僵直", 0.5f, "地面受击1", "触地", 0.5f, "地面受击2", "暂无", 0,
                            "受击动作", "", "水平击退", 2, 1, 15, 5, "中心吸附",
                            2.5f * 攻击方向, 0.12f, 20, 0, 0, "单次", 1, 0, "暂无", 0, "暂无", "暂无");
                        break;
                    case 3:
                        // Up to ten calls to 特效转阶段("", 18); once the counter reaches 10, frame 3
                        // does nothing and the clip plays on.
                        if (循环计数变量 < 10)
                        {
                            循环计数变量 += 1;
                            特效转阶段("", 18);
                        }
                        break;
                }
                break;

            case "风杀阵":
                switch (触发帧)
                {
                    case 1:
                        播放音效(0);
                        水平移动(23f, 6f);
                        循环计数变量 = 0;
                        特效限位 = true;
                        break;
                    case 2:
                        // Two boxes per pass, both following the base and passing 中心吸附. First a
                        // wide 18 × 5.5 纯吸附 box with 0 in the slot after its duration. Then an 8 ×
                        // 2.3 box with 70 there.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(18f, 5.5f), "风杀阵", 绑定角色, this,
                            new float[] { 0, 10 }, 0.2f, 0, 1, "秘卷",
                            "纯吸附", 0, "空中受击1", "纯吸附", 0, "地面受击1", "纯吸附", 0, "地面受击2", "暂无", 0,
                            "受击动作", "", "水平击退", 2, 1, 1, 15, "中心吸附",
                            0 * 攻击方向, 0.1f, 9, 0, 0, "单次", 1, 0, "暂无", 0, "暂无", "暂无");
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(8f, 2.3f), "风杀阵", 绑定角色, this,
                            new float[] { 0, 8 }, 0.2f, 70, 1, "秘卷",
                            "浮空", 3, "空中受击1", "僵直", 0.8f, "地面受击1", "触地", 0.8f, "地面受击2", "暂无", 0,
                            "受击动作", "", "水平击退", 2, 1, 1, 15, "中心吸附",
                            0 * 攻击方向, 0.15f, 20, 0, 0, "单次", 1, 0, "打击", 7, "暂无", "暂无");
                        break;
                    case 3:
                        // Counts 0 to 7 give eight calls to 特效转阶段("", 2); at 8 frame 3 stops
                        // looping.
                        if (循环计数变量 < 8)
                        {
                            循环计数变量 += 1;
                            特效转阶段("", 2);
                        }
                        break;
                }
                break;

            // Unlike the other two 风杀阵 clips, frame 1 calls no 水平移动. The boxes are larger (38 × 12
            // and 12 × 3), and looping allows up to 60 repeats.
            case "风杀阵（忍战）":
                switch (触发帧)
                {
                    case 1:
                        播放音效(0);
                        循环计数变量 = 0;
                        特效限位 = true;
                        break;
                    case 2:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(38f, 12f), "风杀阵", 绑定角色, this,
                            new float[] { 0, 13 }, 0.2f, 0, 2, "秘卷",
                            "纯吸附", 0, "空中受击1", "纯吸附", 0, "地面受击1", "纯吸附", 0, "地面受击2", "暂无", 0,
                            "受击动作", "", "水平击退", 2, 1, 1, 15, "中心吸附",
                            0 * 攻击方向, 0.1f, 13, 0, 0, "暂无", 1, 0, "暂无", 0, "暂无", "暂无");
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(12f, 3f), "风杀阵", 绑定角色, this,
                            new float[] { 0, 12 }, 0.2f, 30, 0, "秘卷",
                            "浮空", 3, "空中受击1", "僵直", 0.5f, "地面受击1", "触地", 0.6f, "地面受击2", "暂无", 0,
                            "受击动作", "", "水平击退", 0, 1, 1, 15, "暂无",
                            0 * 攻击方向, 0.15f, 20, 0, 0, "暂无", 1, 0, "暂无", 0, "暂无", "暂无");
                        break;
                    case 3:
                        if (循环计数变量 < 60)
                        {
                            循环计数变量 += 1;
                            特效转阶段("", 2);
                        }
                        break;
                }
                break;

            case "豪火矢":
                switch (触发帧)
                {
                    case 0:
                        // 特殊序号 picks the variant at the first event. 1 calls 特效转阶段 with 7 and 2
                        // calls it with 4; any other value plays on to frame 1.
                        if (特殊序号 == 1)
                        {
                            特效转阶段("", 7);
                        }
                        else if (特殊序号 == 2)
                        {
                            特效转阶段("", 4);
                        }
                        break;
                    case 1:
                        播放音效(0);
                        特效单次限位(0);//设定单次限位防止特效重复触发
                        break;
                    case 2:
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        // 特殊序号 3 gets the heavier box: 300 instead of 250 in the same slot, and
                        // launch values of 14 and 15 instead of 9 and 8.
                        if (特殊序号 == 3)
                        {
                            生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(7.5f, 2.5f), "豪火矢", 绑定角色, this,
                            new float[] { 0, 8.5f }, 0.2f, 300, 1, "秘卷",
                            "击飞", 14, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 10, 15, "暂无",
                            0, 0, 0, 0.1f, 0, "暂无", 1, 0, "属性", 1, "暂无", "暂无");
                        }
                        else
                        {
                            生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(7.5f, 2.5f), "豪火矢", 绑定角色, this,
                            new float[] { 0, 8.5f }, 0.2f, 250, 1, "秘卷",
                            "击飞", 9, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 25, 5, "暂无",
                            0, 0, 0, 0, 0, "暂无", 1, 0, "属性", 1, "暂无", "暂无");
                        }
                        break;
                }
                break;

            case "朗枪":
                switch (触发帧)
                {
                    case 1:
                        // The three boxes sit behind the base: offsets of -2, -1 and -2 times
                        // 攻击方向. Facing right with base x = 10, they are centred at 8, 9 and 8.
                        特效单次限位(0);
                        播放音效(0);
                        生成抓取框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(9f, 3f),
                            "朗枪", 绑定角色, this,
                            new float[] { 0, 11 }, 0.2f, 150, 2, "秘卷",
                            true, "朗枪抓取", "固定抓取", 5, "空中受击1", 3, "朗枪抓取",
                            攻击方向 * -2, "暂无", 2, 1, 10, 20, 0, 0, "单次", 1, 1, "暂无", 1, "暂无", "暂无", "暂无");
                        break;

                    case 2:
                        // The second grab carries 朗枪减防 as its last argument, which 抓取回调 turns into
                        // a 0.2 defence cut for 3 on the grabbed character.
                        生成抓取框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(8f, 3f),
                            "朗枪", 绑定角色, this,
                            new float[] { 0, 9 }, 0.2f, 250, 2, "秘卷",
                            true, "朗枪抓取", "固定抓取", 0, "地面受击2", 3, "朗枪抓取",
                            攻击方向 * -1, "暂无", 2, 1, 10, 20, 0, 0, "单次", 2, 2, "暂无", 1, "闪红", "暂无", "朗枪减防");
                        播放音效(1);
                        战斗通用事件.Instance.屏幕抖动("", 2);
                        break;

                    case 3:
                        生成攻击框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(4f, 2f),
                            "朗枪", 绑定角色, this,
                            new float[] { 0, 6 }, 0.2f, 100, 2, "秘卷",
                            "暂无", 3, "空中受击1", "暂无", 1, "地面受击2", "暂无", 1, "地面受击2", "击飞", 8, "空中受击1",
                            "朗枪抓取", "暂无击退", 2, 1, 15, 15, "暂无",
                            0, 0, 0, 0, 0, "单次", 1, 0, "暂无", 0, "闪白", "暂无");
                        break;
                }
                break;

            case "毒池":
                switch (触发帧)
                {
                    case 1:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(8f, 2f),
                            "毒池", 绑定角色, this,
                            new float[] { 0, 1.8f }, 0.15f, 80, 0, "秘卷",
                            "击飞", 2, "空中受击1", "僵直", 0.5f, "地面受击2", "触地", 1, "地面受击1", "暂无", 0,
                            "受击动作", "", "停止", 0, 1, 15, 10, "暂无",
                            0, 0, 0, 0, 0, "暂无", 1, 0, "暂无", 1, "闪绿", "暂无");
                        循环计数变量 = 0;
                        break;

                    case 2:
                        // The two boxes are nearly identical. When MyTools.生成随机数(0, 1) returns 0,
                        // the box uses 0.15 after the height array and 地面受击1; otherwise it uses
                        // 0.1 and 地面受击2.
                        if (MyTools.生成随机数(0, 1) == 0)
                        {
                            生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(16f, 3f),
                            "毒池", 绑定角色, this,
                            new float[] { 0, 1.8f }, 0.15f, 80, 0, "秘卷",
                            "击飞", 2, "空中受击1", "僵直", 0.3f, "地面受击1", "击飞", 2, "空中受击1", "暂无", 0,
                            "受击动作", "", "停止", 0, 1, 15, 10, "暂无",
                            0, 0, 0, 0, 0, "暂无", 1, 0, "暂无", 1, "闪绿", "暂无");
                        }
                        else
                        {
                            生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(16f, 3f),
                            "毒池", 绑定角色, this,
                            new float[] { 0, 1.8f }, 0.1f, 80, 0, "秘卷",
                            "击飞", 2, "空中受击1", "僵直", 0.3f, "地面受击2", "击飞", 2, "空中受击1", "暂无", 0,
                            "受击动作", "", "停止", 0, 1, 15, 10, "暂无",
                            0, 0, 0, 0, 0, "暂无", 1, 0, "暂无", 1, "闪绿", "暂无");
                        }
                        break;

                    case 3:
                        // Up to ten repeats: counts 0 to 9 each call 特效转阶段("", 5) and then
                        // increment, and at 10 frame 3 does nothing more.
                        if (循环计数变量 < 10)
                        {
                            特效转阶段("", 5);
                            循环计数变量 += 1;
                        }
                        break;


                }
                break;

            case "鬼灯笼":
                switch (触发帧)
                {
                    case 0:
                        // Clearing both the counter and 是否触发 arms the 鬼灯笼爆炸检测 callback for this
                        // cast.
                        循环计数变量 = 0;
                        是否触发 = false;
                        break;

                    case 1:
                        // Detection box with 0 in the slot after its duration and the 鬼灯笼爆炸检测 tag.
                        // On a touch, 命中回调 sets 是否触发 and calls 特效转阶段("", 12).
                        生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(9f, 2.5f),
                            "检测", 绑定角色, this,
                            new float[] { 0, 4.5f }, 0.65f, 0, 1, "秘卷",
                            "检测", 0, "空中受击1", "检测", 5, "空中受击1", "检测", 5, "空中受击1", "暂无", 0,
                            "受击动作", "", "暂无", 1, 1, 10, 10, "暂无",
                            2 * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 0, "暂无", 1, "暂无", "鬼灯笼爆炸检测");
                        break;

                    case 2:
                        // Without a touch, frame 2 calls 特效转阶段("", 2) up to fifteen times. After
                        // that it sets 是否触发, so a late touch no longer makes the jump to 12.
                        if (循环计数变量 < 15)
                        {
                            特效转阶段("", 2);
                            循环计数变量 += 1;
                        }
                        else
                        {
                            是否触发 = true;
                        }

                        break;

                    case 3:
                        播放音效(0);
                        // Frame 3's blast: 12 × 3 with 300 after its duration and launch values of
                        // 16 and 18.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随", new Vector2(12f, 3f),
                            "鬼灯笼", 绑定角色, this,
                            new float[] { 0, 6.5f }, 0.2f, 300, 1, "秘卷",
                            "击飞", 16, "空中受击1", "击飞", 18, "空中受击1", "击飞", 18, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 20, 5, "暂无",
                            0, 0, 0, 0.05f, 0, "暂无", 1, 0, "属性", 1, "闪红", "暂无");
                        break;
                }

                break;

            case "气旋":
                switch (触发帧)
                {
                    case 1:
                        播放音效(0);
                        循环计数变量 = 0;
                        特效限位 = true;//设定Y轴限位防止跟随底座后飞天
                        break;

                    case 2:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(17f, 6f), "气旋", 绑定角色, this,
                            new float[] { 0, 8 }, 0.15f, 0, 1, "秘卷",
                            "纯吸附", 0, "空中受击1", "纯吸附", 0, "地面受击1", "纯吸附", 0, "地面受击2", "暂无", 0,
                            "受击动作", "", "水平击退", 2, 1, 1, 15, "中心吸附",
                            0 * 攻击方向, 0.1f, 15, 0, 0, "单次", 1, 0, "暂无", 0, "暂无", "暂无");
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(6f, 2f), "气旋", 绑定角色, this,
                            new float[] { 0, 7 }, 0.15f, 60, 1, "秘卷",
                            "浮空", 2.6f, "空中受击1", "僵直", 1.2f, "地面受击1", "触地", 1.2f, "地面受击2", "暂无", 0,
                            "受击动作", "", "水平击退", 2, 1, 1, 15, "暂无",
                            0 * 攻击方向, 0.15f, 20, 0, 0, "单次", 1, 0, "打击", 7, "暂无", "暂无");
                        break;

                    case 3:
                        if (循环计数变量 < 3)
                        {
                            循环计数变量 += 1;
                            特效转阶段("", 4);
                        }
                        break;
                }
                break;

            case "傀儡术":
                switch (触发帧)
                {
                    case 1:
                        // Same reset pattern as 鬼灯笼, re-arming 傀儡术检测 so one touch calls 特效转阶段("",
                        // 9).
                        循环计数变量 = 0;
                        是否触发 = false;
                        break;

                    case 2:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y),
                                "跟随底座", new Vector2(14f, 2f),
                                "傀儡术", 绑定角色, this,
                                new float[] { 0, 7 }, 0.2f, 0, 2, "秘卷",
                                "检测", 0, "空中受击1", "检测", 0, "地面受击1", "检测", 0, "地面受击2", "暂无", 0,
                                "受击动作", "", "暂无", 2, 1, 1, 15, "暂无",
                                0 * 攻击方向, 0.1f, 10, 0, 0, "单次", 1, 0, "暂无", 0, "暂无", "傀儡术检测");
                        break;

                    case 3:
                        // Up to six calls to 特效转阶段("", 2) while the detection box from frame 2
                        // waits for a touch.
                        if (循环计数变量 < 6)
                        {
                            循环计数变量 += 1;
                            特效转阶段("", 2);
                        }
                        break;

                    // Events 41 and 42 follow the detection. 41 calls 水平移动(15, 40) and adds a box
                    // pulling with 水平吸附 at 2 * 攻击方向. 42 adds a 14 × 2 box centred 4 units behind
                    // the base.
                    case 41:
                        播放音效(0);
                        水平移动(15, 40);
                        生成攻击框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y),
                                "跟随底座", new Vector2(8f, 2f),
                                "傀儡术", 绑定角色, this,
                                new float[] { 0, 7 }, 0.2f, 100, 1, "秘卷",
                                "浮空", 2, "空中受击2", "僵直", 1.2f, "地面受击2", "浮空", 2, "空中受击2", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 1, 15, "水平吸附",
                                2 * 攻击方向, 0.15f, 40, 0, 0, "单次", 1, 0, "暂无", 0, "暂无", "暂无");
                        break;

                    case 42:
                        生成攻击框(new Vector2(特效底座.transform.position.x - 4 * 攻击方向, 特效底座.transform.position.y),
                                "跟随底座", new Vector2(14f, 2f),
                                "傀儡术", 绑定角色, this,
                                new float[] { 0, 7 }, 0.2f, 200, 1, "秘卷",
                                "击飞", 12, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无",
                                0 * 攻击方向, 0.15f, 20, 0.15f, 0, "单次", 1, 0, "暂无", 0, "暂无", "暂无");
                        break;
                }
                break;

            case "圣光":
                switch (触发帧)
                {
                    case 1:
                        播放音效(0);
                        // Before the two hits, 雷电击追踪 may move the effect base onto the nearest
                        // opposing character.
                        雷电击追踪();
                        break;

                    case 2:
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        // The 圣光命中1 tag removes 霸体 from a touched character without a shield, the
                        // same rule as 清除霸体.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(6f, 2f),
                                "圣光", 绑定角色, this,
                                new float[] { 0, 9 }, 0.2f, 100, 1, "秘卷",
                                "浮空", 3, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 10, 10, "中心吸附",
                                0, 0.15f, 30, 0.1f, 0, "暂无", 1, 0, "暂无", 1, "暂无", "圣光命中1");
                        break;

                    case 3:
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        // The 圣光命中2 tag makes 命中回调 invert the camera briefly and deal extra damage
                        // of 2% of the target's 总血量.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(9f, 2.5f),
                                "圣光", 绑定角色, this,
                                new float[] { 0, 9 }, 0.2f, 200, 1, "秘卷",
                                "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 18, 10, "暂无",
                                0, 0, 0, 0.15f, 0, "单次", 2, 0, "暂无", 1, "闪白", "圣光命中2");
                        break;
                }
                break;

            case "斩龙剑":
                switch (触发帧)
                {
                    case 1:
                        // Re-arms the 斩龙命中 gate for this cast.
                        是否触发 = false;
                        播放音效(3);
                        break;

                    case 2:
                        // 斩龙命中 sits one argument before the slot where the 水牢 and 朗枪 grabs put
                        // their 抓取回调 tags. 命中回调 handles it, applying the cooldown and attack buff
                        // once per cast.
                        生成抓取框(new Vector2(特效底座.transform.position.x + 5.5f * 攻击方向, 特效底座.transform.position.y),
                                    "不跟随", new Vector2(16f, 2f), "斩龙剑", 绑定角色, this,
                                    new float[] { 0, 9 }, 0.2f, 300, 2, "秘卷",
                                    true, "斩龙剑抓取", "固定抓取", 0.2f, "空中受击1", 2f, "斩龙剑抓取", 攻击方向 * 4.8f, "暂无",
                                    2, 1, 10, 20, 0, 0, "暂无", 2, 0, "打击", 6, "暂无", "斩龙命中", "暂无");
                        // Two shakes of strength 2 in a row.
                        战斗通用事件.Instance.屏幕抖动("", 2);
                        战斗通用事件.Instance.屏幕抖动("", 2);

                        // val is 0 or 1 and chooses sound 0 or 1; sound 4 plays after either.
                        int val = MyTools.生成随机数(0, 1);
                        switch (val)
                        {
                            case 0:
                                播放音效(0); break;
                            case 1:
                                播放音效(1); break;
                        }
                        播放音效(4);
                        break;

                    case 3:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 7f * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(16, 2.5f),
                            "斩龙剑", 绑定角色, this,
                            new float[] { 0, 4 }, 0.15f, 100, 1, "秘卷",
                            "暂无", 13, "空中受击1", "暂无", 14, "空中受击1", "暂无", 14, "空中受击1", "击飞", 15, "空中受击1",
                            "斩龙剑抓取", "水平击退", 1, 1, 5, 10, "暂无",
                            0 * 攻击方向, 0.15f, 20, 0.15f, 0, "单次", 1, 1, "打击", 6, "暂无", "暂无");
                        break;
                }
                break;

            case "粽子1":
            case "粽子2":
            case "粽子3":
                switch (触发帧)
                {
                    case 1:
                        是否触发 = false;
                        播放音效(0);
                        // Opening box shared by all three 粽子 clips, with a height range starting
                        // at -1 instead of 0.
                        生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                            "不跟随", new Vector2(5f, 3f),
                            "粽子", 绑定角色, this,
                            new float[] { -1, 5 }, 0.2f, 200, 1, "秘卷",
                            "击飞", 6, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0,
                            "受击动作", "", "水平击退", 1, 1, 5, 15, "暂无",
                            0, 0, 0, 0.1f, 0, "暂无", 1, 0, "打击", 1, "暂无", "暂无");
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        break;

                    case 0:
                        特效单次限位(0);
                        break;

                    case 2:
                        // Gathers the active Character objects in the scene once; the inner switch
                        // re-reads the clip name to choose what to do with them.
                        Character[] temp = GameObject.FindObjectsOfType<Character>();
                        switch (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name)
                        {
                            case "粽子1":
                                foreach (var item in temp)
                                {
                                    // Allies are characters whose 角色归属 equals this effect's 归属 and
                                    // whose 底座位置 is within 12 units on x; y is not checked. 绑定角色
                                    // itself counts when it matches.
                                    if (item.角色归属 == 归属 && Math.Abs(item.底座位置.position.x - 特效底座.transform.position.x) <= 12)
                                    {
                                        // Heals 5% of 总血量, truncated, plus 1. 总血量 1000 gives
                                        // (int)50 + 1 = 51, and 总血量 15 gives (int)0.75 + 1 = 1.
                                        item.血量回复((int)(0.05f * item.总血量) + 1);
                                    }
                                }

                                break;

                            case "粽子2":
                                foreach (var item in temp)
                                {
                                    if (item.角色归属 == 归属 && Math.Abs(item.底座位置.position.x - 特效底座.transform.position.x) <= 12)
                                    {
                                        // Attack buff through 秘卷通灵功能 with 0.12 and 6; 斩龙命中 makes
                                        // the same call with 0.05 and 10.
                                        秘卷通灵功能.Instance.秘卷通灵加攻击(0.12f, 6f, item);
                                    }
                                }

                                break;

                            case "粽子3":
                                // The caption shows whether or not any ally is in range.
                                显示UI脚本.Instance.字幕显示("技能、替身冷却减少", 2f);
                                foreach (var item in temp)
                                {
                                    if (item.角色归属 == 归属 && Math.Abs(item.底座位置.position.x - 特效底座.transform.position.x) <= 12)
                                    {
                                        // Each timer is passed to 技能冷却 as its current value minus
                                        // 3; a 一技能冷却计时 of 7.5 is passed as 4.5.
                                        item.技能冷却("一技能", item.一技能冷却计时 - 3);
                                        item.技能冷却("二技能", item.二技能冷却计时 - 3);
                                        item.技能冷却("替身", item.替身冷却计时 - 3);
                                    }
                                }
                                break;
                        }
                        break;

                    case 3:
                        // Detection box with 2 in the slot where most boxes here pass 0.2, tagged
                        // 粽子爆炸检测.
                        生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                                "跟随底座", new Vector2(8f, 3f),
                                "检测", 绑定角色, this,
                                new float[] { -1, 7 }, 2, 0, 1, "秘卷",
                                "检测", 0, "空中受击1", "检测", 5, "空中受击1", "检测", 5, "空中受击1", "暂无", 0,
                                "受击动作", "", "暂无", 1, 1, 10, 10, "暂无",
                                2 * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 0, "暂无", 1, "暂无", "粽子爆炸检测");
                        break;

                    case 4:
                        // Frame 4 makes the same 特效转阶段("", 0) call as the callback, touch or not.
                        // Setting 是否触发 first stops a later touch from repeating it.
                        是否触发 = true;
                        特效转阶段("", 0);
                        break;
                }
                break;

            case "粽子爆炸":
                switch (触发帧)
                {
                    case 1:
                        播放音效(1);
                        // The explosion reuses the name 鬼灯笼 for its box and the 8 × 3 size of the
                        // 粽子 detection box.
                        生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y),
                                "不跟随", new Vector2(8f, 3f),
                                "鬼灯笼", 绑定角色, this,
                                new float[] { -1, 7 }, 0.2f, 200, 1, "秘卷",
                                "击飞", 16, "空中受击1", "击飞", 18, "空中受击1", "击飞", 18, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 10, 10, "暂无",
                                0, 0, 0, 0.1f, 0, "暂无", 1, 0, "打击", 3, "闪白", "暂无");
                        break;
                }
                break;

            case "影分身":
                switch (触发帧)
                {
                    case 1:
                        // Clones the hierarchy under 绑定角色.底座位置, moves the copy onto the effect
                        // base, and looks up its Character, Animator and 人机控制脚本 components.
                        GameObject tempPrefab = GameObject.Instantiate(绑定角色.底座位置.gameObject);
                        tempPrefab.transform.position = 特效底座.transform.position;
                        // The copy's AI is switched off before the copy is set active.
                        tempPrefab.GetComponentInChildren<人机控制脚本>().是否启用人机 = false;
                        Character tempCharacter = tempPrefab.GetComponentInChildren<Character>();

                        tempPrefab.SetActive(true);
                        // The copy is greyed and given no player control, and made invincible. It
                        // also gets 0.5 less 伤害加成 than it started with and is put in the 无 attack
                        // state, playing 待机.
                        tempCharacter.角色贴图.color = Color.gray;
                        tempCharacter.是否主控 = false;
                        tempCharacter.是否副控 = false;
                        tempCharacter.无敌();
                        tempCharacter.伤害加成 -= 0.5f;
                        tempCharacter.攻击状态 = "无";

                        tempPrefab.GetComponentInChildren<Animator>().Play("待机");
                        // The copy takes this effect's 归属 and faces along 攻击方向 through 输入方向.x.
                        // Zeroing both 冷却缩减比例 values drops any cooldown reduction it carried over.
                        tempCharacter.角色归属 = 归属;
                        tempCharacter.角色控制方 = "影分身";
                        tempCharacter.输入方向.x = 攻击方向;
                        tempCharacter.一技能冷却缩减比例 = 0;
                        tempCharacter.二技能冷却缩减比例 = 0;
                        // 影分身脚本 is added at runtime and initialised with the copy, in a branch
                        // chosen by the sign of 绑定角色.攻击方向.y.
                        影分身脚本 tempS = tempCharacter.AddComponent<影分身脚本>();
                        if (绑定角色.攻击方向.y == 0)
                        {
                            tempS.影分身初始化(tempCharacter, "");
                        }
                        else if (绑定角色.攻击方向.y > 0)
                        {
                            tempS.影分身初始化(tempCharacter, "");
                        }
                        else if (绑定角色.攻击方向.y < 0)
                        {
                            tempS.影分身初始化(tempCharacter, "");
                        }
                        break;
                }
                break;

            case "扦插":
                switch (触发帧)
                {
                    case 0:
                        // Re-arms the 扦插命中 gate.
                        是否触发 = false;
                        播放音效(0);
                        break;

                    case 1:
                        // Frames 1 to 3 grab at the base; only frame 3 carries 扦插命中. Frame 4 adds
                        // a 10 × 2 box passing 扦插抓取.
                        生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(10f, 2f), "扦插", 绑定角色, this,
                                new float[] { 0, 9 }, 0.2f, 100, 2, "秘卷",
                                true, "扦插抓取", "固定抓取", 1.2f, "空中受击1", 3f, "扦插抓取", 攻击方向 * 0f, "暂无",
                                2, 1, 10, 20, 0, 0, "单次", 1, 0, "打击", 7, "暂无", "暂无", "暂无");
                        break;

                    case 2:
                        生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(10f, 2f), "扦插", 绑定角色, this,
                                new float[] { 0, 8 }, 0.2f, 100, 2, "秘卷",
                                true, "扦插抓取", "固定抓取", 0.1f, "地面受击1", 3f, "扦插抓取", 攻击方向 * 0f, "暂无",
                                2, 1, 10, 20, 0, 0, "单次", 1, 0, "打击", 7, "暂无", "暂无", "暂无");
                        break;

                    case 3:
                        生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(10f, 2f), "扦插", 绑定角色, this,
                                new float[] { 0, 8 }, 0.2f, 150, 2, "秘卷",
                                true, "扦插抓取", "固定抓取", 0.1f, "地面受击2", 3f, "扦插抓取", 攻击方向 * 0f, "暂无",
                                2, 1, 10, 20, 0, 0, "单次", 1, 0, "打击", 7, "暂无", "扦插命中", "暂无");
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        break;

                    case 4:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(10f, 2f),
                            "扦插", 绑定角色, this,
                            new float[] { 0, 4 }, 0.15f, 0, 1, "秘卷",
                            "暂无", 13, "空中受击1", "暂无", 14, "空中受击1", "暂无", 14, "空中受击1", "击飞", 12, "空中受击1",
                            "扦插抓取", "水平击退", 1, 1, 5, 10, "暂无",
                            0 * 攻击方向, 0.15f, 20, 0.1f, 0, "暂无", 1, 1, "打击", 7, "暂无", "暂无");
                        break;
                }
                break;

            case "明神门":
                switch (触发帧)
                {
                    case 0:
                        // 特效单次限位 gets 4 here, where the other clips calling it pass 0.
                        特效单次限位(4f);
                        break;

                    case 1:
                        // The three grabs step forward and widen: offsets of -4, -2 and 0 times
                        // 攻击方向, widths 9, 11 and 13. Facing right with base x = 10, they are
                        // centred at 6, 8 and 10.
                        生成抓取框(new Vector2(特效底座.transform.position.x - 4 * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(9f, 2.5f), "明神门", 绑定角色, this,
                                new float[] { 0, 10 }, 0.2f, 250, 2, "秘卷",
                                true, "明神门抓取", "固定抓取", 0.1f, "地面受击1", 4.5f, "明神门抓取", 攻击方向 * 2f, "暂无",
                                2, 1, 10, 20, 0, 0, "单次", 1, 0, "打击", 7, "暂无", "暂无", "暂无");
                        战斗通用事件.Instance.屏幕抖动("", 2);
                        break;

                    case 2:
                        生成抓取框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(11f, 2.5f), "明神门", 绑定角色, this,
                                new float[] { 0, 12 }, 0.2f, 300, 2, "秘卷",
                                true, "明神门抓取", "固定抓取", 0.1f, "地面受击2", 4.5f, "明神门抓取", 攻击方向 * 1f, "暂无",
                                2, 1, 10, 20, 0, 0, "单次", 1, 0, "打击", 7, "暂无", "暂无", "暂无");
                        break;

                    case 3:
                        生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(13f, 2.5f), "明神门", 绑定角色, this,
                                new float[] { 0, 10 }, 0.2f, 300, 2, "秘卷",
                                true, "明神门抓取", "固定抓取", 0.1f, "地面受击1", 4.5f, "明神门抓取", 攻击方向 * 0f, "暂无",
                                2, 1, 10, 20, 0, 0, "单次", 1, 0, "打击", 7, "暂无", "暂无", "暂无");
                        战斗通用事件.Instance.屏幕抖动("", 2);
                        break;

                    case 4:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "跟随底座", new Vector2(13f, 2.5f),
                            "明神门", 绑定角色, this,
                            new float[] { 0, 4 }, 0.15f, 50, 1, "秘卷",
                            "暂无", 13, "空中受击1", "暂无", 14, "空中受击1", "暂无", 14, "空中受击1", "击飞", 12,
                            "空中受击1",
                            "明神门抓取", "水平击退", 1, 1, 5, 10, "暂无",
                            0 * 攻击方向, 0.15f, 20, 0.2f, 0, "暂无", 1, 1, "打击", 7, "暂无", "暂无");
                        break;
                }
                break;

            case "死亡笔记":
                switch (触发帧)
                {
                    case 1:
                        播放音效(0);
                        // Re-arms the gate so only the first 死亡笔记命中 touch writes a name.
                        是否触发 = false;
                        break;

                    case 2:
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        // 命中回调 runs 死亡笔记命中 on every touch, spawning one attack effect each time.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(13f, 3f), "死亡笔记", 绑定角色, this,
                                new float[] { 0, 6 }, 0.25f, 200, 1, "秘卷",
                                "击飞", 10, "空中受击2", "僵直", 1.2f, "地面受击2", "击飞", 12, "空中受击2", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 10, 10, "暂无",
                                0, 0.15f, 30, 0.2f, 0, "单次", 2, 0, "暂无", 1, "闪黑", "死亡笔记命中");
                        break;

                    case 3:
                        // Jumps only when a touch has set 是否触发; otherwise frame 3 does nothing.
                        if (是否触发)
                        {
                            特效转阶段("", 21);
                            // Transform.Find without a path searches direct children only, so the
                            // effect needs a child named 名字 or tempTransform is null.
                            Transform tempTransform = this.transform.Find("名字");
                            // Only a left-facing effect changes the child's rotation; facing right
                            // leaves the rotation as it was.
                            if (攻击方向 == -1)
                            {
                                tempTransform.transform.localRotation = new Quaternion(0, 180f, 0, 0);
                            }
                        }
                        break;
                }
                break;

            case "龙骨炮":
                switch (触发帧)
                {
                    case 1:
                        特效单次限位(0);
                        break;

                    // Event 11 only plays sound 0, so where it sits among frames 1 to 4 decides
                    // when that sound plays.
                    case 11:
                        播放音效(0);
                        break;

                    case 2:
                        播放音效(1);
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        // Three shots step back toward the base: offsets +9, +3 and -3 times 攻击方向.
                        // Each passes -1 as the second number after 水平击退, where the other boxes
                        // pass 1, and 中心吸附 at -2 * 攻击方向. The last shot shakes with strength 2.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 9f * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(10f, 2f), "圣光", 绑定角色, this,
                                new float[] { 0, 11 }, 0.2f, 130, 1, "秘卷",
                                "击飞", 6, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, -1, 10, 10, "中心吸附",
                                -2 * 攻击方向, 0.15f, 30, 0.1f, 0, "单次", 1, 0, "打击", 7, "闪白", "暂无");
                        break;

                    case 3:
                        播放音效(1);
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        生成攻击框(new Vector2(特效底座.transform.position.x + 3f * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(10f, 2f), "圣光", 绑定角色, this,
                                new float[] { 0, 11 }, 0.2f, 130, 1, "秘卷",
                                "击飞", 6, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, -1, 10, 10, "中心吸附",
                                -2 * 攻击方向, 0.15f, 30, 0.1f, 0, "单次", 1, 0, "打击", 7, "闪白", "暂无");
                        break;

                    case 4:
                        播放音效(1);
                        战斗通用事件.Instance.屏幕抖动("", 2);
                        生成攻击框(new Vector2(特效底座.transform.position.x - 3f * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(10f, 2f), "圣光", 绑定角色, this,
                                new float[] { 0, 11 }, 0.2f, 130, 1, "秘卷",
                                "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, -1, 10, 10, "中心吸附",
                                -2 * 攻击方向, 0.15f, 30, 0.2f, 0, "单次", 2, 0, "打击", 7, "闪白", "暂无");
                        break;
                }
                break;

            case "八连臭火":
                switch (触发帧)
                {
                    case 1:
                        播放音效(0);
                        特效单次限位(0);
                        break;

                    case 2:
                        // Resources.Load returns null if no 八连臭火 prefab sits in a Resources
                        // folder. The prefab becomes a new effect through 绑定角色.生成攻击特效, with clip
                        // 八连臭火攻击 at this base's position and facing.
                        GameObject tempPrefab = Resources.Load<GameObject>("八连臭火");
                        绑定角色.生成攻击特效(tempPrefab,
                        new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "八连臭火攻击"
                        , 绑定角色, 归属, "暂无", 0);
                        break;
                }
                break;

            case "八连臭火攻击":
                switch (触发帧)
                {
                    case 1:
                        // Clearing both gates lets 八连臭火检测 and 八连臭火检测2 each act once, and keeps
                        // Update from moving the base until a touch.
                        是否触发 = false;
                        是否触发2 = false;
                        播放音效(1);
                        // Wide 20 × 3.5 detection box with 0.5 after its height array. Its first
                        // touch starts homing toward that character from 命中回调.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                            "不跟随底座", new Vector2(20f, 3.5f), "八连臭火", 绑定角色, this,
                            new float[] { 0, 10 }, 0.5f, 0, 2, "秘卷",
                            "检测", 0, "空中受击1", "检测", 0, "地面受击1", "检测", 0, "地面受击2", "暂无", 0,
                            "受击动作", "", "暂无", 2, 1, 1, 15, "暂无",
                            0 * 攻击方向, 0.1f, 10, 0, 0, "单次", 1, 0, "暂无", 0, "暂无", "八连臭火检测");
                        break;

                    case 2:
                        // From here 八连臭火检测2 no longer jumps, so the second detection box can
                        // trigger 特效转阶段("", 12) only between frames 1 and 2.
                        是否触发2 = true;
                        break;
                    case 3:
                        // Hitting box that follows the base while it homes.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "跟随底座", new Vector2(4f, 2f), "八连臭火", 绑定角色, this,
                                new float[] { 0, 4.8f }, 0.2f, 120, 1, "秘卷",
                                "击飞", 4, "空中受击1", "僵直", 1.3f, "地面受击1", "暂无", 8, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 8, 10, "暂无",
                                -2 * 攻击方向, 0.15f, 30, 0.05f, 0, "单次", 1, 0, "属性", 1, "闪红", "暂无");
                        break;

                    case 4:
                        // Homing ends here.
                        是否触发 = false;
                        break;
                }
                break;

            case "水龙卷":
                switch (触发帧)
                {
                    case 1:
                        特效单次限位(0);
                        播放音效(0);
                        // Unlike the gate clips, 是否触发 is set true on frame 1 to start the drift in
                        // Update.
                        是否触发 = true;
                        循环计数变量 = 0;
                        // The target comes from 绑定角色.追踪最近敌方 and is picked once per cast, so the
                        // drift keeps chasing that character.
                        追踪目标 = 绑定角色.追踪最近敌方();
                        break;

                    case 2:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "跟随底座", new Vector2(4f, 2f), "水龙卷", 绑定角色, this,
                                new float[] { 0, 12 }, 0.2f, 60, 1, "秘卷",
                                "击飞", 5, "空中受击1", "僵直", 0.45f, "地面受击1", "触地", 1, "地面受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无",
                                -2 * 攻击方向, 0.15f, 30, 0, 0, "单次", 1, 0, "属性", 3, "暂无", "暂无");
                        break;

                    case 3:
                        // Up to four calls to 特效转阶段("", 6).
                        if (循环计数变量 < 4)
                        {
                            特效转阶段("", 6);
                            循环计数变量 += 1;
                        }
                        break;

                    case 4:
                        是否触发 = false;
                        break;

                }
                break;

            case "水龙卷（无尽）":
                switch (触发帧)
                {
                    case 1:
                        特效单次限位(0);
                        播放音效(0);
                        // Same events and argument values as 水龙卷; only the clip name differs.
                        是否触发 = true;
                        循环计数变量 = 0;
                        追踪目标 = 绑定角色.追踪最近敌方();
                        break;

                    case 2:
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "跟随底座", new Vector2(4f, 2f), "水龙卷", 绑定角色, this,
                                new float[] { 0, 12 }, 0.2f, 60, 1, "秘卷",
                                "击飞", 5, "空中受击1", "僵直", 0.45f, "地面受击1", "触地", 1, "地面受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无",
                                -2 * 攻击方向, 0.15f, 30, 0, 0, "单次", 1, 0, "属性", 3, "暂无", "暂无");
                        break;

                    case 3:
                        if (循环计数变量 < 4)
                        {
                            特效转阶段("", 6);
                            循环计数变量 += 1;
                        }
                        break;

                    case 4:
                        是否触发 = false;
                        break;

                }
                break;

            case "沸遁":
                switch (触发帧)
                {
                    case 1:
                        战斗通用事件.Instance.屏幕抖动("", 2);
                        // One 10 × 2.2 hit that follows the base, with shake strength 2.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "跟随底座", new Vector2(10f, 2.2f), "沸遁", 绑定角色, this,
                                new float[] { 0, 7 }, 0.2f, 250, 1, "秘卷",
                                "击飞", 6, "空中受击1", "僵直", 1.7f, "地面受击2", "触地", 1.7f, "地面受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无",
                                -2 * 攻击方向, 0.15f, 30, 0.15f, 0, "单次", 2, 0, "打击", 7, "暂无", "暂无");
                        break;
                }
                break;

            case "沸遁持续":
                switch (触发帧)
                {
                    case 1:
                        // This box has 2 after its height array, where most boxes here pass 0.2,
                        // and uses 纯伤害. Its tag 沸遁命中 slows each touched character in 命中回调.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "跟随底座", new Vector2(8f, 2.2f), "沸遁", 绑定角色, this,
                                new float[] { 0, 5 }, 2f, 30, 1, "秘卷",
                                "纯伤害", 6, "空中受击1", "纯伤害", 1.7f, "地面受击2", "纯伤害", 1.7f, "地面受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无",
                                -2 * 攻击方向, 0.15f, 30, 0, 0, "单次", 1, 0, "暂无", 7, "暂无", "沸遁命中");
                        break;
                }
                break;

            case "幻影剑":
                switch (触发帧)
                {
                    case 1:
                        // Parented to 绑定角色.角色位置, a third parent choice beside the character
                        // transform and 底座位置.
                        this.gameObject.transform.SetParent(绑定角色.角色位置);
                        播放音效(0);
                        break;

                    // Both boxes sit at 绑定角色.底座位置 with a height range that follows 浮空高度: with 浮空高度
                    // = 3 it is {1, 7}.
                    case 2:
                        //1到5判定，设定为1改变模型的层次
                        //设定孙子攻击框纵向基线：集中
                        生成攻击框(new Vector2(绑定角色.底座位置.position.x + 0 * 攻击方向, 绑定角色.底座位置.position.y),
                                "不跟随", new Vector2(10f, 2.5f), "幻影剑", 绑定角色, this,
                                new float[] { 绑定角色.浮空高度 - 2, 绑定角色.浮空高度 + 4 }, 0.2f, 40, 1, "秘卷",
                                "击飞", 3, "空中受击1", "僵直", 1, "地面受击1", "暂无", 8, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 2, 10, "暂无",
                                0, 0, 0, 0.05f, 0, "单次", 1, 0, "自定义", 0, "暂无", "暂无");
                        break;

                    case 3:
                        // Second, wider 16 × 3.5 box, with a stronger launch and a larger
                        // horizontal push than frame 2's box.
                        生成攻击框(new Vector2(绑定角色.底座位置.position.x + 0 * 攻击方向, 绑定角色.底座位置.position.y),
                                "不跟随", new Vector2(16f, 3.5f), "幻影剑", 绑定角色, this,
                                new float[] { 绑定角色.浮空高度 - 2, 绑定角色.浮空高度 + 4 }, 0.2f, 40, 1, "秘卷",
                                "击飞", 5, "空中受击1", "僵直", 1.2f, "地面受击2", "暂无", 8, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 5, 10, "暂无",
                                0, 0, 0, 0.1f, 0, "单次", 1, 0, "自定义", 0, "暂无", "暂无");
                        break;

                }
                break;

            case "幻影剑受击":
                switch (触发帧)
                {
                    case 1:
                        播放音效(1);
                        break;

                    case 2:
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        // Two hits on frames 2 and 3: the first pulls with 中心吸附, the second
                        // launches harder.
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(11f, 3f), "幻影剑", 绑定角色, this,
                                new float[] { 0, 8 }, 0.2f, 40, 1, "秘卷",
                                "浮空", 2, "空中受击1", "僵直", 1, "地面受击2", "击飞", 6, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 2, 10, "中心吸附",
                                0, 0.1f, 8, 0.05f, 0, "暂无", 1, 0, "自定义", 0, "暂无", "暂无");
                        break;

                    case 3:
                        战斗通用事件.Instance.屏幕抖动("", 1);
                        生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                                "不跟随", new Vector2(11f, 3f), "幻影剑", 绑定角色, this,
                                new float[] { 0, 8 }, 0.2f, 40, 1, "秘卷",
                                "击飞", 8, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0,
                                "受击动作", "", "水平击退", 1, 1, 5, 6, "暂无",
                                0, 0, 0, 0.15f, 0, "暂无", 1, 0, "自定义", 0, "暂无", "暂无");
                        break;
                }
                break;




            // Clips without a case here get no frame behaviour from this class.
            default:
                break;

        }
    }

    /// <summary>
    /// Picks the character on the other side (敌方 for 己方, 己方 for 敌方) nearest on x alone. distance
    /// starts at 100, so characters more than 100 units away on x are never chosen. With &lt;=, a
    /// later character at an equal distance replaces an earlier one. Example with base x 0 and
    /// enemies at -30 then 20: -30 sets distance 30, then 20 ≤ 30 wins.
    /// </summary>
    public Character 追踪最近敌方()
    {
        //写为全局属性，轻松代理各种特效跟随
        float distance = 100;
        Character tempCharacter = null;

        if (归属 == "己方")
        {
            // Each access calls FindObjectsOfType again and indexes the new array, so the count
            // and each element come from separate scans of the scene.
            for (int i = 0; i < Character.FindObjectsOfType<Character>().Count(); i++)
            {
                if (Character.FindObjectsOfType<Character>()[i].角色归属 == "敌方" && Mathf.Abs(Character.FindObjectsOfType<Character>()[i].底座位置.position.x - 特效底座.transform.position.x) <= distance)
                {
                    distance = Mathf.Abs(Character.FindObjectsOfType<Character>()[i].底座位置.position.x - 特效底座.transform.position.x);
                    tempCharacter = Character.FindObjectsOfType<Character>()[i];
                }
            }
            return tempCharacter;
        }
        else if (归属 == "敌方")
        {
            for (int i = 0; i < Character.FindObjectsOfType<Character>().Count(); i++)
            {
                if (Character.FindObjectsOfType<Character>()[i].角色归属 == "己方" && Mathf.Abs(Character.FindObjectsOfType<Character>()[i].底座位置.position.x - 特效底座.transform.position.x) <= distance)
                {
                    distance = Mathf.Abs(Character.FindObjectsOfType<Character>()[i].底座位置.position.x - 特效底座.transform.position.x);
                    tempCharacter = Character.FindObjectsOfType<Character>()[i];
                }
            }
            return tempCharacter;
        }
        // Reached when 归属 is neither 己方 nor 敌方.
        return null;
    }
    /// <summary>
    /// Finds the nearest opposing character by straight-line distance within 100. It moves the base
    /// onto that character only if it is within 10.5 on x and 3.5 on y. Example: base (10, 1),
    /// enemy (18, 0): dx 8 and dy 1 pass, so the base jumps to (18, 0). An enemy at (22, 0) fails
    /// with dx 12.
    /// </summary>
    public void 雷电击追踪()
    {
        float distance = 100;
        Vector2 tempVector = new Vector2(0, 0);
        if (归属 == "己方")
        {
            for (int i = 0; i < Character.FindObjectsOfType<Character>().Count(); i++)
            {
                // Vector2.Distance takes the Vector3 positions through implicit conversion, so z
                // is not counted.
                if (Character.FindObjectsOfType<Character>()[i].角色归属 == "敌方" && Vector2.Distance(Character.FindObjectsOfType<Character>()[i].底座位置.position, 特效底座.transform.position) <= distance)
                {
                    distance = Vector2.Distance(Character.FindObjectsOfType<Character>()[i].底座位置.position, 特效底座.transform.position);
                    tempVector = Character.FindObjectsOfType<Character>()[i].底座位置.position;
                }
            }
            // Logs the x and y gaps for the 己方 branch only.
            Debug.Log("追踪距离x："+Mathf.Abs(tempVector.x - 特效底座.transform.position.x)+";追踪距离y: "+ Mathf.Abs(tempVector.y - 特效底座.transform.position.y));
            if (Mathf.Abs(tempVector.x - 特效底座.transform.position.x) <= 10.5f && Mathf.Abs(tempVector.y - 特效底座.transform.position.y) <= 3.5f)
            {
                特效底座.transform.position = tempVector;
            }
        }
        else if (归属 == "敌方")
        {
            for (int i = 0; i < Character.FindObjectsOfType<Character>().Count(); i++)
            {
                if (Character.FindObjectsOfType<Character>()[i].角色归属 == "己方" && Vector2.Distance(Character.FindObjectsOfType<Character>()[i].底座位置.position, 特效底座.transform.position) <= distance)
                {
                    distance = Vector2.Distance(Character.FindObjectsOfType<Character>()[i].底座位置.position, 特效底座.transform.position);
                    tempVector = Character.FindObjectsOfType<Character>()[i].底座位置.position;
                }
            }
            if (Mathf.Abs(tempVector.x - 特效底座.transform.position.x) <= 10.5f && Mathf.Abs(tempVector.y - 特效底座.transform.position.y) <= 3.5f)
            {
                特效底座.transform.position = tempVector;
            }
        }
    }

    /// <summary>
    /// Handles the tags given to boxes in B动画事件 when a box touches 命中目标; tags with no case fall to
    /// default and do nothing.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        switch (回调效果)
        {
            case "清除霸体":
                if (命中目标.是否霸体 && 命中目标.是否护盾 == false)      //非护盾霸体会被打断霸体
                {
                    命中目标.霸体解除();
                }
                break;

            case "时空间命中检测":
                if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "时空间")//此处直接生成下一段时空间命中下一段特效
                {
                    特效转阶段("", 0);
                    绑定角色.秘卷冷却计时 = 0.2f;
                    绑定角色.特殊标志位表.Add("时空间强化");
                }
                break;

            case "鬼灯笼爆炸检测":
                // Only the first touch while the gate is open jumps to 12. Frame 2 of 鬼灯笼 may
                // already have closed it after its fifteen waits.
                if (是否触发 == false)
                {
                    是否触发 = true;
                    特效转阶段("", 12);
                }
                break;

            case "粽子爆炸检测":
                // Same jump as 粽子 frame 4, taken earlier when the detection box touches someone.
                if (是否触发 == false)
                {
                    是否触发 = true;
                    特效转阶段("", 0);
                }
                break;

            case "傀儡术检测":
                if (是否触发 == false)
                {
                    是否触发 = true;
                    特效转阶段("", 9);
                }
                break;

            case "圣光命中1":
                if (命中目标.是否霸体 && 命中目标.是否护盾 == false)      //非护盾霸体会被打断霸体
                {
                    命中目标.霸体解除();
                }
                break;

            case "圣光命中2":
                // Needs a RadialBlur component on the main camera.
                Camera.main.GetComponent<RadialBlur>().反色(0.12f);
                // Extra damage is 2% of 总血量, truncated: 8000 gives 160 and 149 gives (int)2.98 =
                // 2. This runs on every touch, with no gate.
                命中目标.伤害结算((int)(命中目标.总血量 * 0.02f), 10f, 1.5f, 1, true);
                break;

            case "斩龙命中":
                // Once per cast, it sets 秘卷冷却计时 to 10 outright and gives 绑定角色 an attack buff of
                // 0.05 for 10.
                if (是否触发 == false)
                {
                    是否触发 = true;
                    绑定角色.秘卷冷却计时 = 10;
                    秘卷通灵功能.Instance.秘卷通灵加攻击(0.05f, 10f, 绑定角色);
                }
                break;
            case "扦插命中":
                if (是否触发 == false)
                {
                    是否触发 = true;
                    // Once per cast, it takes 6 off the current cooldown instead of setting it,
                    // and lowers the touched character's defence by 0.1 for 6.
                    绑定角色.秘卷冷却计时 -= 6;
                    秘卷通灵功能.Instance.秘卷通灵加减防御(-0.1f, 6f, 命中目标);
                }
                break;

            case "死亡笔记命中":
                // Spawns 死亡笔记攻击特效 from 通用特效预制体[0] at 命中目标 and following it. It then hands that
                // effect's 死亡笔记攻击脚本 the target and 绑定角色; this repeats on every touch.
                GameObject tempPrefab = 绑定角色.生成纯特效(通用特效预制体[0],
                        new Vector2(命中目标.transform.position.x, 命中目标.transform.position.y + 0), new Vector2(1, 1), 攻击方向, "死亡笔记攻击特效"
                        , "跟随角色", 命中目标);
                tempPrefab.GetComponentInChildren<死亡笔记攻击脚本>().命中目标 = 命中目标;
                tempPrefab.GetComponentInChildren<死亡笔记攻击脚本>().绑定角色 = 绑定角色;
                if (是否触发 == false)
                {
                    是否触发 = true;
                    // The first touch writes the target's 底座位置 name into the first TMP_Text under
                    // this effect. The "(Clone)" suffix Unity adds to instantiated objects is
                    // stripped.
                    this.GetComponentInChildren<TMP_Text>().text = 命中目标.底座位置.name.Replace("(Clone)", "");
                }
                break;

            case "八连臭火检测":
                if (是否触发 == false)
                {
                    是否触发 = true;
                    // The first touch spawns a 3 × 1.5 detection box following the base, tagged
                    // 八连臭火检测2. It stores the target's 底座位置 for Update and turns the base toward
                    // the target.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                        "跟随底座", new Vector2(3f, 1.5f), "八连臭火", 绑定角色, this,
                        new float[] { 0, 6 }, 0.5f, 0, 1, "秘卷", "检测", 0, "空中受击1", "检测", 0, "地面受击1", "检测", 0, "地面受击2", "暂无", 0,
                        "受击动作", "", "暂无", 1, 1, 1, 15, "暂无",
                        0 * 攻击方向, 0.1f, 10, 0, 0, "单次", 1, 0, "暂无", 0, "暂无", "八连臭火检测2");
                    追踪位置 = 命中目标.底座位置;
                    // Faces right when the target is level with or right of the base, otherwise
                    // left. 攻击方向 changes too, so later boxes in this cast use the new sign.
                    if (追踪位置.position.x >= 特效底座.transform.position.x)
                    {
                        攻击方向 = 1;
                        特效底座.transform.rotation = Quaternion.identity;
                    }
                    else
                    {
                        攻击方向 = -1;
                        特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
                    }
                }
                break;

            case "八连臭火检测2":
                if (是否触发2 == false)
                {
                    是否触发2 = true;
                    // Jumps once, and only while frame 2 of 八连臭火攻击 has not yet closed 是否触发2.
                    特效转阶段("", 12);
                }
                break;

            case "沸遁命中":
                // No gate: every touch of the 沸遁持续 box calls 移速减少 with 0.2 and 3.
                命中目标.移速减少(0.2f, 3f);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Handles the grab tags passed as the last argument of 生成抓取框 when a grab lands on 命中目标.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        switch (回调效果)
        {
            case "水牢术抓取":
                // Switches straight to 水牢术命中 and starts 动画切换协程 with 水牢术, 7 and 2.5. Each of the
                // grabbed character's two skill cooldown timers grows by 5.
                特效动画.Play("水牢术命中");
                StartCoroutine(动画切换协程("水牢术", 7, 2.5f));
                命中目标.一技能冷却计时 += 5;
                命中目标.二技能冷却计时 += 5;
                break;

            case "朗枪减防":
                秘卷通灵功能.Instance.秘卷通灵加减防御(-0.2f, 3f, 命中目标);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Adds 10 to 暴击率 and 0.2 to 伤害加成, waits time seconds, then subtracts the same amounts and
    /// pools the object. Because it subtracts instead of restoring saved values, changes made by
    /// others in the meantime are kept, and overlapping runs add and remove their own shares.
    /// </summary>
    protected IEnumerator 怒强化攻击协程(float time)
    {
        绑定角色.暴击率 += 10;
        绑定角色.伤害加成 += 0.2f;
        yield return new WaitForSeconds(time);
        绑定角色.暴击率 -= 10;
        绑定角色.伤害加成 -= 0.2f;
        对象池销毁();

    }
}
