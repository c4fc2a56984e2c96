/*
 * Drives a multi-stage attack effect from animation events. B动画事件 branches on the name of the clip
 * playing on Animator layer 0 and on the event's frame number. Per branch, it calls base-class
 * helpers such as 生成攻击框, 生成抓取框, 水平移动 and 播放音效, and triggers camera effects. Attack boxes carry a
 * string key that comes back through 命中回调, which reads the shared 普攻是否命中 flag so a ground combo
 * stage reacts to a hit at most once. While 是否可以反弹 is set, OnTriggerEnter2D turns an opposing
 * effect that has 是否飞行物 set: it flips its side, knockback sign and direction and moves it again.
 */
using UnityEngine;

public class 龙卷特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Guards the "普攻命中检测" callbacks. Frame 1 of the ground 1a/2a/3a clips clears it, the first
    /// matching callback sets it, and frame 3 sets it unconditionally. A hit that arrives after
    /// frame 3 therefore changes nothing.
    /// </summary>
    public bool 普攻是否命中 = false;

    /// <summary>
    /// Opens the window in which OnTriggerEnter2D reflects other effects. It is set only at frame 1
    /// of the two 一技能 clips and cleared at their frame 2.
    /// </summary>
    public bool 是否可以反弹 = false;
    /// <summary>
    /// Unrecognised clip names or frame numbers fall through every branch, so the call does
    /// nothing. Each comparison re-reads clip 0 of layer 0, which means the event must fire while
    /// that layer is playing a clip.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "1a特效")
        {
            if (触发帧 == 1)
            {
                // Resets the hit guard at the start of the stage, so a hit from the previous combo
                // stage cannot suppress this stage's frame-2 callback.
                普攻是否命中 = false;
                // The offset is 0 * 攻击方向, so the box sits on the base's x. It passes "不跟随底座",
                // while the later frames of this clip pass "跟随底座".
                生成攻击框(new Vector2(特效底座.transform.position.x - 0 * 攻击方向
                    , 特效底座.transform.position.y), "不跟随底座", new Vector2(9, 1.5f), "普攻"
                    , 绑定角色, this, new float[] { 0, 5 }, 0.15f, 50, 0, "普攻", "击飞", 3, "空中受击1"
                    ,  "僵直", 1, "地面受击1","击飞",5,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 0, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 1, "暂无", 1, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                // Sets 是否飞行物 alongside the move. An instance of this class that has reached frame
                // 2 can therefore itself be reflected by another effect's OnTriggerEnter2D.
                水平移动(10.5f, 35);
                是否飞行物 = true;
                // The final argument "普攻命中检测1" is the key that 命中回调 matches. A hit from this box
                // before frame 3 runs the early-hit branch there.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(4, 1.5f), "普攻"
                    , 绑定角色, this, new float[] { 0, 6 }, 0.3f, 50, 0, "普攻", "浮空", 2, "空中受击1","僵直", 1.3f
                    , "地面受击2", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", ""
                    , "水平击退", 0, 1, 15, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 0, "暂无", 1, "暂无", "普攻命中检测1");
            }
            else if (触发帧 == 3)
            {
                播放音效(0);
                // Sets the guard after the frame-2 window, so from here on any "普攻命中检测1" callback
                // is ignored until the next frame 1.
                普攻是否命中 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(7, 1.5f), "普攻"
                    , 绑定角色, this, new float[] { 0, 6 }, 0.2f, 100, 0, "普攻", "击飞", 8, "空中受击1"
                    , "击飞", 10, "空中受击1","击飞",10,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 0, 1, 5, 10, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.12f, 0, "暂无", 1, 2, "打击", 7, "暂无", "暂无");
                // The frame-3 box of 1a and 2a is followed by 屏幕抖动 with 2; the 3a frame-3 box is
                // followed by 屏幕抖动 with 1.
                战斗通用事件.Instance.屏幕抖动("",2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "2a特效")
        {
            // The 2a branch repeats 1a argument for argument, except for two values: the callback
            // key is "普攻命中检测2" and the sound index at frame 3 is 1 instead of 0.
            if (触发帧 == 1)
            {
                普攻是否命中 = false;
                生成攻击框(new Vector2(特效底座.transform.position.x - 0 * 攻击方向
                    , 特效底座.transform.position.y), "不跟随底座", new Vector2(9, 1.5f), "普攻"
                    , 绑定角色, this, new float[] { 0, 5 }, 0.15f, 50, 0, "普攻", "击飞", 3, "空中受击1"
                    ,  "僵直", 1, "地面受击1","击飞",5,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 0, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 1, "暂无", 1, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                水平移动(10.5f, 35);
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(4, 1.5f), "普攻"
                    , 绑定角色, this, new float[] { 0, 6 }, 0.3f, 50, 0, "普攻", "浮空", 2, "空中受击1","僵直", 1.3f
                    , "地面受击2", "击飞", 10, "空中受击1", "暂无", 0, "受击动作", ""
                    , "水平击退", 0, 1, 15, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 0, "暂无", 1, "暂无", "普攻命中检测2");
            }
            else if (触发帧 == 3)
            {
                播放音效(1);
                普攻是否命中 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(7, 1.5f), "普攻"
                    , 绑定角色, this, new float[] { 0, 6 }, 0.2f, 100, 0, "普攻", "击飞", 8, "空中受击1"
                    , "击飞", 10, "空中受击1","击飞",10,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 0, 1, 5, 10, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.12f, 0, "暂无", 1, 2, "打击", 7, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "3a特效")
        {
            // The 3a branch follows the 1a layout with larger values. Boxes are 11x2, 4.5x2 and
            // 10x2, the move is 水平移动(14.5f, 40), and the callback key is "普攻命中检测3".
            if (触发帧 == 1)
            {
                普攻是否命中 = false;
                生成攻击框(new Vector2(特效底座.transform.position.x - 0 * 攻击方向
                    , 特效底座.transform.position.y), "不跟随底座", new Vector2(11, 2), "普攻"
                    , 绑定角色, this, new float[] { 0, 5 }, 0.15f, 80, 0, "普攻", "击飞", 4 , "空中受击1"
                    ,  "僵直", 1, "地面受击1","击飞",5,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 0, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 1, "暂无", 1, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                水平移动(14.5f, 40);
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(4.5f, 2), "普攻"
                    , 绑定角色, this, new float[] { 0, 6 }, 0.35f, 80, 0, "普攻", "浮空", 2, "空中受击1","僵直", 1.3f
                    , "地面受击2", "击飞", 13, "空中受击1", "暂无", 0, "受击动作", ""
                    , "水平击退", 0, 1, 15, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 2, 0, "暂无", 1, "暂无", "普攻命中检测3");
            }
            else if (触发帧 == 3)
            {
                播放音效(0);
                普攻是否命中 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "普攻"
                    , 绑定角色, this, new float[] { 0, 6 }, 0.2f, 100, 0, "普攻", "击飞", 10, "空中受击1"
                    , "击飞", 13, "空中受击1","击飞",13,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 0, 1, 5, 10, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.16f, 0, "暂无", 1, 2, "打击", 7, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("",1);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "4a特效")
        {
            if (触发帧 == 1)
            {
                // 4a clears or sets no hit guard and spawns no box at frame 1. It only calls
                // 特效单次限位 with 0.
                特效单次限位(0);
            }
            else if (触发帧 == 2)
            {
                // Calls 生成抓取框 rather than 生成攻击框, passing the "龙卷4a抓取" string twice in its argument
                // list.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(16, 2), "普攻"
                    , 绑定角色, this, new float[] { 0, 9 }, 0.2f, 60, 2, "普攻", true , "龙卷4a抓取", "固定抓取"
                    , 2.7f, "抓取受击1",2.5f,"龙卷4a抓取",攻击方向 * 0,"停止", 2, 1, 15, 5, 0, 0, "单次"
                    , 1, 1, "打击", 7, "暂无", "暂无","暂无");
            }
            else if (触发帧 == 3)
            {
                播放音效(1);
                
                // The frame-3 box passes "二技能" and carries the same "龙卷4a抓取" string used by the
                // frame-2 grab call.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2.5f), "二技能"
                    , 绑定角色, this, new float[] { 0, 9 }, 0.2f, 250, 0, "普攻", "击飞", 13, "空中受击1"
                    , "击飞", 15, "空中受击1","击飞",15,"空中受击1", "击飞", 15, "空中受击1", "龙卷4a抓取"
                    , "水平击退", 0, 1, 17, 6, "暂无", 0, 0.1f, 50, 0.2f, 0, "两次", 2, 2, "打击", 4, "暂无",
                    "暂无");
            }
        }
        
        //======================以下为空中动画=====================
        
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "空中1a特效")
        {
            // The air clips form a separate if-chain after the ground chain, so both chains are
            // evaluated on every event. None of the air boxes carries a 命中回调 key, so no air hit
            // reaches 命中回调.
            if (触发帧 == 1)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "不跟随底座", new Vector2(9, 1.5f), "普攻"
                    , 绑定角色, this, new float[] { 0, 6 }, 0.15f, 50, 0, "普攻", "击飞", 3, "空中受击1"
                    , "僵直", 1, "地面受击1","击飞",5,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 0, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 1, "自定义", 0, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                
                // The centre moves forward with the facing. With 攻击方向 = 1 the box is centred 3
                // units right of the base; with -1 it is centred 3 units left.
                生成攻击框(new Vector2(特效底座.transform.position.x + 3 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(13.5f, 1.5f), "普攻"
                    , 绑定角色, this, new float[] { 0, 7 }, 0.15f, 50, 0, "普攻", "浮空", 3, "空中受击1"
                    , "僵直", 1.3f, "地面受击2","击飞",10,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 0, 1, 15, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 0, "自定义", 0, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                // No air branch reads or clears this flag, and only the ground frame-1 branches
                // reset it.
                普攻是否命中 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 7 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 1.5f), "普攻"
                    , 绑定角色, this, new float[] { 0, 8 }, 0.2f, 120, 0, "普攻", "击飞", 8, "空中受击1"
                    , "击飞", 10, "空中受击1","击飞",10,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 0, 1, 5, 10, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.12f, 0, "暂无", 1, 2, "自定义", 0, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("",2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "空中2a特效")
        {
            if (触发帧 == 1)
            {
                
                // All three 空中2a boxes are centred 10 units ahead of the base, for example x + 10
                // when 攻击方向 is 1 and x − 10 when it is −1.
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向
                    , 特效底座.transform.position.y), "不跟随底座", new Vector2(22, 1.5f), "普攻"
                    , 绑定角色, this, new float[] { 0, 6 }, 0.15f, 50, 0, "普攻", "击飞", 3, "空中受击1"
                    , "僵直", 1, "地面受击1","击飞",5,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 0, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 1, "自定义", 0, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                
                // Where the other frames pass "暂无" and 3.5f * 攻击方向, this frame and frame 3 pass
                // "中心吸附" and 0 * 攻击方向.
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(22, 1.5f), "普攻"
                    , 绑定角色, this, new float[] { 0, 7 }, 0.15f, 50, 0, "普攻", "浮空", 3, "空中受击1"
                    , "浮空", 3, "空中受击1","浮空",3,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 0, 1, 15, 5, "中心吸附", 0 * 攻击方向, 0.13f, 30, 0.1f, 0, "暂无", 1, 0, "自定义", 0, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
               
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(16, 1.5f), "普攻"
                    , 绑定角色, this, new float[] { 0, 8 }, 0.2f, 120, 0, "普攻", "击飞", 8, "空中受击1"
                    , "击飞", 10, "空中受击1","击飞",10,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 0, 1, 5, 10, "中心吸附", 0 * 攻击方向, 0.15f, 60, 0.2f, 0, "暂无", 1, 2, "自定义", 0
                    , "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("",2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "空中3a特效")
        {
            if (触发帧 == 1)
            {
                // This branch assigns 特效限位 directly, whereas 4a, 空中4a and 奥义 call 特效单次限位(0) at
                // frame 1.
                特效限位 = true;
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "不跟随底座", new Vector2(13, 3), "普攻"
                    , 绑定角色, this, new float[] { 0, 6 }, 0.15f, 60, 0, "普攻", "击飞", 3, "空中受击1"
                    , "僵直", 1, "地面受击1","击飞",5,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 2, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 1, "自定义", 0
                    , "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                // The two branches differ only in the ground-reaction animation string, "地面受击1" or
                // "地面受击2". The random result therefore selects which ground hit animation the
                // frame-3 box requests.
                if (MyTools.生成随机数(0, 1) == 0)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                        , 特效底座.transform.position.y), "跟随底座", new Vector2(18, 3.5f), "普攻"
                        , 绑定角色, this, new float[] { 0, 12 }, 0.15f, 80, 0, "普攻", "浮空", 4, "空中受击1"
                        , "僵直", 1.3f, "地面受击1","击飞",10,"空中受击1","暂无",0, "受击动作",""
                        , "水平击退", 2, 1, 5, 5, "中心吸附", 0 * 攻击方向, 0.13f, 30, 0, 0, "暂无", 1, 1, "自定义", 0
                        , "暂无", "暂无");
                }
                else
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                        , 特效底座.transform.position.y), "跟随底座", new Vector2(18, 3.5f), "普攻"
                        , 绑定角色, this, new float[] { 0, 12 }, 0.15f, 80, 0, "普攻", "浮空", 4, "空中受击1"
                        , "僵直", 1.3f, "地面受击2","击飞",10,"空中受击1","暂无",0, "受击动作",""
                        , "水平击退", 2, 1, 5, 5, "中心吸附", 0 * 攻击方向, 0.13f, 30, 0, 0, "暂无", 1, 1, "自定义", 0
                        , "暂无", "暂无");
                }
            }
            else if (触发帧 == 4)
            {
                // The closing box of 空中3a passes 160 where frame 3 passed 80, then shakes the
                // screen with 2.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(18, 3.5f), "普攻"
                    , 绑定角色, this, new float[] { 0,12 }, 0.2f, 160, 0, "普攻", "击飞", 9, "空中受击1"
                    , "击飞", 15, "空中受击1","击飞",15,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 2, 1, 5, 10, "暂无", 0 * 攻击方向, 0.15f, 60, 0.2f, 0, "暂无", 1, 2, "自定义", 0
                    , "暂无","暂无");
                战斗通用事件.Instance.屏幕抖动("",2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "空中4a特效")
        {
            if (触发帧 == 1)
            {
                // The limit call is made before the frame-1 box, and both happen in the same
                // event.
                特效单次限位(0);
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向
                    , 特效底座.transform.position.y), "不跟随底座", new Vector2(20, 1.5f), "普攻"
                    , 绑定角色, this, new float[] { 0, 9 }, 0.15f, 100, 0, "普攻", "击飞", 3, "空中受击1"
                    , "僵直", 1, "地面受击1","击飞",5,"空中受击1","暂无",0, "受击动作",""
                    , "水平击退", 0, 1, 10, 5, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0, 0, "打击", 7, 1, "自定义", 0, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                // The grab passes "龙卷空中4a抓取" in two argument slots, and frame 3 passes the same
                // string again.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(18, 2), "普攻"
                    , 绑定角色, this, new float[] { 0, 11 }, 0.2f, 300, 2, "普攻", true , "龙卷空中4a抓取", "固定抓取", 0.1f, "地面受击2",
                    2.5f,"龙卷空中4a抓取",攻击方向 * 0,"停止", 2, 1, 15, 5, 0, 0, "暂无", 1, 2, "打击", 4, "暂无", "暂无","暂无");
                // Two shakes are issued back to back in one event, first with 2 and then with 1.
                战斗通用事件.Instance.屏幕抖动("",2);
                战斗通用事件.Instance.屏幕抖动("",1);
            }
            else if (触发帧 == 3)
            {
                // The first three reaction slots pass "暂无" and only the fourth passes "击飞" with
                // 16.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(15, 2), "二技能"
                    , 绑定角色, this, new float[] { 0, 6 }, 0.2f, 50, 1, "二技能"
                    , "暂无", 13, "空中受击1","暂无",15,"空中受击1","暂无",15,"空中受击1"
                    ,"击飞",16,"空中受击1"
                    , "龙卷空中4a抓取", "水平击退", 1, 1, 17, 6, "暂无", 0, 0.1f, 50, 0.2f, 0, "两次", 2, 1, "暂无", 4
                    , "暂无", "暂无");
            }
        }
        
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能1段特效")
        {
            if (触发帧 == 1)
            {
                // Opens the reflection window checked by OnTriggerEnter2D, marks this effect as
                // reflectable by others, and launches it with 水平移动(17, 45).
                是否可以反弹 = true;
                是否飞行物 = true;
                水平移动(17,45);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(6, 2), "一技能"
                    , 绑定角色, this, new float[] { 0, 9 }, 1f, 400, 2, "一技能", "浮空", 3, "空中受击2"
                    , "浮空", 3, "空中受击2","浮空",3,"空中受击2","暂无",0, "受击动作",""
                    , "水平击退", 2, 1, 1, 10, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.15f, 0, "两次", 2, 0, "自定义", 0
                    , "暂无", "一技能命中");
            }
            else if (触发帧 == 2)
            {
                // Closes the window. Only triggers entered between frame 1 and this event can
                // reflect anything.
                是否可以反弹 = false;
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能1段特效2")
        {
            // 一技能1段特效2 matches the first 一技能 clip except for two values: the move is 水平移动(18, 50)
            // and the second array element is 12. The move matches the one OnTriggerEnter2D
            // applies to reflected effects.
            if (触发帧 == 1)
            {
                是否可以反弹 = true;
                是否飞行物 = true;
                水平移动(18,50);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(6, 2), "一技能"
                    , 绑定角色, this, new float[] { 0, 12 }, 1f, 400, 2, "一技能",  "浮空", 3, "空中受击2"
                    , "浮空", 3, "空中受击2","浮空",3,"空中受击2","暂无",0, "受击动作",""
                    , "水平击退", 2, 1, 1, 10, "暂无", 3.5f * 攻击方向, 0.1f, 20, 0.15f, 0, "两次", 2, 0, "自定义", 0, "暂无",
                    "一技能命中");
            }
            else if (触发帧 == 2)
            {
                是否可以反弹 = false;
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            if (触发帧 == 1)
            {
                特效单次限位(0);
            }
            else if (触发帧 == 2)
            {
                // Both close-up calls centre 6 units above the base's y. Frame 3 repeats the call
                // with 60 and 1.5f in place of 100 and 1.4f.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                        , 特效底座.transform.position.y + 6), 100,5,1.4f,60);
            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.屏幕抖动("",1);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                        , 特效底座.transform.position.y + 6), 60,5,1.5f,60);
                // Fetches RadialBlur from Camera.main on each call, so the camera tagged
                // MainCamera must carry that component.
                Camera.main.GetComponent<RadialBlur>().径向模糊(2, 2.5f);
            }
            else if (触发帧 == 4)
            {
                // Plays sound 2 or sound 3 depending on the random helper's result.
                if (MyTools.生成随机数(0, 1) == 0)
                {
                    播放音效(2);
                }
                else
                {
                    播放音效(3);
                }
            }
            else if(触发帧 == 51)
            {
                // Of the three 40x7 奥义 boxes, only this one is preceded by two shakes. It passes
                // 500, against 330 at frame 5 and 360 at frame 6.
                战斗通用事件.Instance.屏幕抖动("",2);
                战斗通用事件.Instance.屏幕抖动("",2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(40, 7), "奥义"
                    , 绑定角色, this, new float[] { 0, 15 }, 0.2f, 500, 1, "奥义",  "浮空", 6, "空中受击1"
                    , "击飞", 15, "空中受击1","击飞",15,"空中受击1","暂无",16, "空中受击1","", "水平击退", 1, 1, 6, 8, "暂无", 0,
                    0.10f, 50, 0, 0, "暂无", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(40, 7), "奥义"
                    , 绑定角色, this, new float[] { 0, 15 }, 0.2f, 330, 1, "奥义",  "浮空", 6, "空中受击1"
                    , "击飞", 15, "空中受击1","击飞",15,"空中受击1","暂无",16, "空中受击1","", "水平击退", 1, 1, 6, 8, "暂无",
                    0, 0.10f, 50, 0, 0, "单次", 1, 1, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 6)
            {
                // The last 奥义 box differs from frame 5 in three string and number slots: "击飞"
                // instead of "浮空" as the first reaction, 10 in both pushback slots, and "定格" with
                // 0.2f.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向
                    , 特效底座.transform.position.y), "跟随底座", new Vector2(40, 7), "奥义"
                    , 绑定角色, this, new float[] { 0, 15 }, 0.2f, 360, 1, "奥义",  "击飞", 10, "空中受击1"
                    , "击飞", 15, "空中受击1","击飞",15,"空中受击1","暂无",16, "空中受击1", "", "水平击退", 1, 1, 10, 10, "暂无",
                    0, 0.10f, 50, 0.2f, 0, "定格", 1, 1, "打击", 4, "暂无", "暂无");
            }
        }
    }

    /// <summary>
    /// Receives the key string passed to 生成攻击框, together with the bound character and the character
    /// that was hit. Keys not listed here do nothing.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "普攻命中检测1")
        {
            // Only the first hit after frame 1 acts. Later hits, or any hit after frame 3, find
            // the flag already set.
            if (!普攻是否命中)
            {
                普攻是否命中 = true;
                水平移动(0.3f,1);
                // On an early hit the effect makes a short move and jumps with 特效转阶段("", 17). For
                // 3a the move is 水平移动(0.5f, 3) instead of (0.3f, 1).
                特效转阶段("",17);
            }
        }
        else if (回调效果 == "普攻命中检测2")
        {
            if (!普攻是否命中)
            {
                普攻是否命中 = true;
                水平移动(0.3f,1);
                特效转阶段("",17);
            }
        }
        else if (回调效果 == "普攻命中检测3")
        {
            if (!普攻是否命中)
            {
                普攻是否命中 = true;
                水平移动(0.5f,3);
                特效转阶段("",17);
            }
        }
        else if (回调效果 == "一技能命中")
        {
            // The wave runs on every 一技能 hit, whatever the target's 霸体等级.
            Camera.main.GetComponent<RadialBlur>().波动(0.25f, 30);
            // Below level 2 the target gets the "一技能命中" effect and 卡肉(1.6f). At exactly 2 it gets
            // "一技能命中2" and 1.2f. Above 2 only the camera wave plays.
            if (命中目标.霸体等级 < 2)
            {
            
                命中目标.生成纯特效(通用特效预制体[1], new Vector2(命中目标.角色位置.position.x
                    , 命中目标.角色位置.position.y)
                    , new Vector2(1, 1), 攻击方向,  "一技能命中", "跟随角色", 命中目标);
                命中目标.卡肉(1.6f);
            }
            else if (命中目标.霸体等级 == 2)
            {
            
                命中目标.生成纯特效(通用特效预制体[1], new Vector2(命中目标.角色位置.position.x
                    , 命中目标.角色位置.position.y)
                    , new Vector2(1, 1), 攻击方向,  "一技能命中2", "跟随角色", 命中目标);
                命中目标.卡肉(1.2f);
            }
        }
    }

    /// <summary>
    /// Unity calls this on 2D trigger contact. It acts only inside the 一技能 window, and only on a
    /// collider whose object or children hold an Attack from the other side whose 绑定特效 is non-null
    /// and has 是否飞行物 set.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (是否可以反弹 && other.GetComponentInChildren<Attack>() != null)
        {
            // Comparing 归属 strings prevents reflecting effects of the same side, including this
            // effect's own attack boxes.
            if (归属 != other.GetComponentInChildren<Attack>().归属)
            {
                if (other.GetComponentInChildren<Attack>().绑定特效 != null)
                {
                    if (other.GetComponentInChildren<Attack>().绑定特效.是否飞行物)
                    {
                        Attack att = other.GetComponentInChildren<Attack>();
                        // Any 归属 other than "敌方" becomes "敌方", so the swap only round-trips
                        // between "敌方" and "己方".
                        if (att.归属 == "敌方")
                        {
                            att.归属 = "己方";
                        }
                        else
                        {
                            att.归属 = "敌方";
                        }

                        // A knockback direction of 1 becomes −1; any other value, including 0,
                        // becomes 1.
                        if (att.击退方向 == 1)
                        {
                            att.击退方向 = -1;
                        }
                        else
                        {
                            att.击退方向 = 1;
                        }
                        攻击特效脚本 tex =
                            other.GetComponentInChildren<Attack>().绑定特效;
                        // The rotation is chosen from the direction before it is negated below.
                        // Old 1 gets the (0, 180, 0, 0) quaternion and any other value gets
                        // identity.
                        if (tex.攻击方向 == 1)
                        {
                            tex.特效底座.transform.rotation = new Quaternion(0, 180, 0, 0);
                        }
                        else
                        {
                            tex.特效底座.transform.rotation = Quaternion.identity;
                        }
                        if (tex.归属 == "敌方")
                        {
                            tex.归属 = "己方";
                        }
                        else
                        {
                            tex.归属 = "敌方";
                        }
                        // Negating the direction and then moving with (18, 50) sends the effect
                        // back the other way with the same values 一技能1段特效2 uses for its own
                        // launch.
                        tex.攻击方向 *= -1;
                        tex.水平移动(18,50);
                    }
                }
            }
        }
    }
}
