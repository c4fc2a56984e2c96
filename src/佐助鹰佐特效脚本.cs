/*
 * Drives a character's attack effects. Animation frame events on each named clip open attack
 * boxes, shake the screen, play sounds or move the effect. Update and 命中回调 run a lightning ball
 * that homes on 鹰佐.雷球追踪位置. For the ball, frame 1 caches the owner, frame 2 opens the hit box and
 * starts the timers, and frame 3 either re-arms tracking in stage 5 or explodes into stage 9. A
 * hit tagged "雷球检测" explodes the ball early into stage 8, and the private fields carry this state
 * between events, Update and the callback.
 */
using UnityEngine;

public class 佐助鹰佐特效脚本 : 攻击特效脚本
{
    public int 循环次数;
    /// <summary>
    /// Set once the ball explodes, either by arriving on frame 3 or by the first detection hit. It
    /// stops repeat hits from restarting stage 8, and only frame 1 clears it.
    /// </summary>
    private bool 雷球爆炸;
    /// <summary>
    /// While above zero, Update moves the ball toward the tracking point. Frames 2 and 3 set it to
    /// 2, explosion sets it to 0, and Update itself does not count it down.
    /// </summary>
    private float 雷球追踪计时;
    /// <summary>
    /// Set to 4 on frame 2, counted down in Update, and cleared to 0 on explosion.
    /// </summary>
    private float 雷球销毁计时;
    /// <summary>
    /// The owner cast to 鹰佐 on frame 1. Update and frame 3 read its 雷球追踪位置, so frame 1 must fire
    /// before tracking starts on frame 2.
    /// </summary>
    private 鹰佐 临时绑定角色;
    protected override void Update()
    {
        base.Update();
        if (雷球追踪计时>0)
        {
            // MoveTowards caps each step at 40 units per second and never overshoots. At 60 fps
            // that is about 0.67 per frame, and the ball stops exactly on the point, which lets
            // frame 3's 0.1 distance test pass.
            特效底座.transform.position = Vector3.MoveTowards(特效底座.transform.position, 临时绑定角色.雷球追踪位置, 40 * Time.deltaTime);
        }
        if (雷球销毁计时>0)
        {
            雷球销毁计时-= Time.deltaTime;
            return;
        }
        // Clamps the overshoot from the last subtraction back to 0. For example, 4 minus 241
        // frames of 1/60 leaves about -0.017.
        雷球销毁计时 = 0;
       
    }

    protected override void B动画事件(int 触发帧)
    {
        // Chooses the branch by the name of the clip playing on layer 0 and by the frame number
        // the event passes. Indexing [0] throws if no clip info is returned.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能三段雷球")
        {
            if (触发帧==1)
            {
                // The cast throws if the bound character is not a 鹰佐.
                临时绑定角色 = (鹰佐)绑定角色;
                雷球爆炸 = false;
            }
            else if (触发帧 == 2)
            {
                // Ball hit box centred on the base. Its last argument tags hits with "雷球检测", which
                // 命中回调 checks to detonate the ball early.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),"跟随底座", new Vector2(5.5f, 2f), "普攻", 绑定角色, this, new float[] { 0, 9.5f }, 0.7f, 20, 0, "普攻", "击飞", 1f, "空中受击1", "僵直", 0.5f, "地面受击1", "触地", 0.5f, "地面受击2", "暂无", 0f, "受击动作", "", "急停", 0, 1, 10f, 10f, "暂无", 0 * 攻击方向, 0.1f, 20f, 0.15f, 0f, "暂无", 1, 0,"暂无",1,"暂无","雷球检测");
                雷球追踪计时 = 2; 雷球销毁计时 = 4;
            }
            else if (触发帧 == 3)
            {
                // If the ball is still more than 0.1 from the point, it switches to stage 5 and
                // tracks for another 2. Otherwise it is marked exploded, switches to stage 9, and
                // both timers are cleared.
                if (Vector3.Distance(特效底座.transform.position, 临时绑定角色.雷球追踪位置) > 0.1f )
                {
                    特效转阶段("",5);
                    雷球追踪计时 = 2;
                }
                else
                {
                    雷球爆炸 = true;
                    特效底座.transform.position = Vector3.MoveTowards(特效底座.transform.position, 特效底座.transform.position, 10 * Time.deltaTime) ;
                    特效转阶段("",9);
                    雷球追踪计时 = 0; 雷球销毁计时 = 0;
                }

            }
            else if (触发帧 == 4)
            {

                // Explosion box, slightly wider than the ball box (6 against 5.5), with two sounds
                // and a screen shake.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",new Vector2(6f,2),"二技能",绑定角色,this,new float[] { 0,14.5f},0.2f,400,1,"二技能", "击飞",17,"空中受击1", "击飞", 17, "空中受击1", "击飞", 17, "空中受击1", "暂无", 0, "受击动作", "", "水平击退",1,1,5,10,"暂无",1.5f * 攻击方向,0.1f,15,0.2f,0,"暂无",2,0,"属性",2,"闪蓝","暂无");
                绑定角色.播放音效(26,27);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "第5A火球特效")
        {
            if (触发帧==1)
            {
                // X offsets are multiplied by 攻击方向 so boxes mirror with facing. A base at x=3 with
                // 攻击方向 = -1 puts this centre at 3 + 4·(-1) = -1.
                生成攻击框(new Vector2(特效底座.transform.position.x + 4 * 攻击方向, 特效底座.transform.position.y),"跟随底座", new Vector2(12f, 2f), "普攻", 绑定角色, this, new float[] { 0,15}, 0.2f, 200, 0, "普攻", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 1, 5, "暂无", 0 * 攻击方向, 0f, 0f, 0.15f, 0f, "单次", 3, 3,"属性",1,"闪红","暂无");
            }
         }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能滑普攻吐火")
        {
            if (触发帧 == 1)
            {
                // Frame 1 moves and opens a 10×2.6 box, frame 2 sets 特效限位, and frame 3 opens a
                // 16×3 box with two shakes.
                水平移动(10, 30);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2.6f), "一技能", 绑定角色, this, new float[] { 0, 11 }, 0.3f, 150, 1, "一技能", "浮空", 4.5f, "空中受击1", "僵直", 0.9f, "地面受击1", "暂无", 0, "受击动作", "暂无", 0f, "受击动作","", "水平击退", 1, 1, 15, 5, "水平吸附", 3f * 攻击方向, 0.2f, 30, 0.1f, 0f, "单次", 1, 4,"属性",1,"暂无","暂无");
            }
            else if (触发帧 == 2)
            {
                特效限位 = true;
            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座",new Vector2(16, 3f), "一技能", 绑定角色, this, new float[] { 0,11}, 0.2f, 250, 1, "一技能", "击飞", 16,"空中受击1", "击飞",17, "空中受击1", "击飞", 17, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 15, "水平吸附", 3f * 攻击方向, 0.15f, 20, 0.15f, 0f, "暂无", 2, 4, "属性", 1, "闪红", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能滑普攻吐火")
        {
            // Same frame sequence and values as 一技能滑普攻吐火, with 二技能 tags in place of 一技能.
            if (触发帧 == 1)
            {
                水平移动(10, 30);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2.6f), "二技能", 绑定角色, this, new float[] { 0, 11 }, 0.3f, 150, 1, "二技能", "浮空", 4.5f, "空中受击1", "僵直", 0.9f, "地面受击1", "暂无", 0, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15, 5, "水平吸附", 3f * 攻击方向, 0.2f, 30, 0.1f, 0, "单次", 1, 4, "属性", 1, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                特效限位 = true;
            }
            else if (触发帧 == 3)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16, 3f), "二技能", 绑定角色, this, new float[] { 0, 11 }, 0.2f, 250, 1, "二技能", "击飞", 16, "空中受击1", "击飞", 17, "空中受击1", "击飞", 17, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 15, "水平吸附", 3f * 攻击方向, 0.15f, 20, 0.15f, 0f, "暂无", 2, 4, "属性", 1, "闪红", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "鹰佐奥义脱手特效")
        {
            if (触发帧 == 0)
            {
                // All four frames use one 24×4.5 box centred 12 ahead. Only frame 0 passes
                // "鹰佐奥义抓取". The later frames change numbers such as the third value after the
                // array (150, 90, 130, 150) and the knock-up strengths.
                生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24,4.5f), "奥义", 绑定角色, this, new float[] { 0,18 }, 0.2f, 150, 1, "奥义","击飞",6,"空中受击2", "击飞", 8,"空中受击1", "击飞", 8,"空中受击2","击飞", 10, "空中受击1", "鹰佐奥义抓取", "水平击退",1,1,0,5,"暂无",0 * 攻击方向,0,0,0.15f,0f,"单次",1,0,"属性",4,"暂无","暂无");
            }
            else if (触发帧==1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24, 4.5f), "奥义", 绑定角色, this, new float[] { 0,18 }, 0.2f, 90, 1, "奥义", "击飞", 2, "空中受击2", "击飞", 2, "空中受击1", "击飞", 2, "空中受击2", "暂无", 10, "空中受击1", "", "水平击退", 1, 1, 0, 5, "暂无", 0 * 攻击方向, 0, 0, 0f, 0f, "单次", 1, 0, "属性", 4, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24, 4.5f), "奥义", 绑定角色, this, new float[] { 0, 18 }, 0.2f, 130, 1, "奥义", "击飞", 6, "空中受击2", "击飞", 6, "空中受击1", "击飞", 6, "空中受击2", "暂无", 10, "空中受击1", "", "水平击退", 1, 1, 0, 5, "暂无", 0 * 攻击方向, 0, 0, 0f, 0f, "单次", 1, 0, "属性", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24, 4.5f), "奥义", 绑定角色, this, new float[] { 0, 18 }, 0.2f, 150, 1, "奥义", "击飞", 12, "空中受击2", "击飞", 14, "空中受击1", "击飞", 14, "空中受击2", "暂无", 10, "空中受击1", "", "水平击退", 1, 1, 0, 5, "暂无", 0 * 攻击方向, 0, 0, 0.18f, 0f, "单次", 1, 0, "属性", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能脱手特效")
        {
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16, 2.2f), "一技能", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 400, 1, "一技能", "击飞", 6, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15, 5, "水平吸附", 2f * 攻击方向, 0.1f, 40, 0f, 0f, "两次", 3, 0, "属性", 2, "闪蓝", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if (触发帧 == 2)
            {
                // The second hit is wider (26 against 16) and passes -2·攻击方向 where frame 1 passes
                // +2·攻击方向.
                生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座",new Vector2(26, 2.2f), "一技能", 绑定角色, this, new float[] { 0,12}, 0.2f, 500, 1, "一技能", "击飞", 17, "空中受击1", "击飞", 19, "空中受击1", "击飞", 19, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5, 15, "暂无", -2f * 攻击方向, 0.1f, 15, 0.15f, 0, "单次", 1, 0, "属性", 2, "闪蓝", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
       
        
    }
    /// <summary>
    /// Receives the tag of the box that hit. Only the first "雷球检测" hit per ball counts: it stops
    /// both timers and switches to stage 8, and the 雷球爆炸 flag ignores later hits until frame 1 runs
    /// again.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色,Character 命中目标)
    {
        if (回调效果=="雷球检测"&&雷球爆炸==false)
        {
            雷球爆炸 = true;
            雷球追踪计时 = 0;
            雷球销毁计时 = 0; 
            特效转阶段("", 8);
        }
    }
}
