/*
 * Drives one effect object's skill behaviour from animation events: each call to B动画事件 checks the
 * current clip's name and the trigger frame, then spawns hit or grab boxes, moves the effect,
 * plays sounds or shakes the screen. The 二技能风 effect can end its flight in two ways: 命中回调 reacts
 * when its own hit box reports "风命中", and OnTriggerEnter2D reacts when it touches a box from a
 * same-owner effect whose 特殊功能 is "角都火". Both paths read 风是否爆炸 and 特殊功能, which the 二技能风 frames set
 * and clear.
 */
using UnityEngine;

public class 角都晓技能特效脚本 : 攻击特效脚本
{

    /// <summary>
    /// Counts how many times the 二技能火坑 clip has jumped back through 特效转阶段; it is reset at frame 0
    /// of that clip.
    /// </summary>
    private int 火坑循环计数 ;

    /// <summary>
    /// Set to false when the 二技能风 clip starts; once true, further "风命中" callbacks are ignored.
    /// </summary>
    private bool 风是否爆炸 ;
    protected override void B动画事件(int 触发帧)
    {
        if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能风" )
        {
            if( 触发帧 == 1)
            {
                播放音效( 0 );
                是否飞行物 = true ;
                特效限位 = true;
                风是否爆炸 = false ;
                // While 特殊功能 is "角都风", OnTriggerEnter2D listens for overlaps with a same-owner
                // "角都火" effect.
                特殊功能 = "角都风";
            }
            if( 触发帧 == 11)
            {
                // The final argument "风命中" is the string that 命中回调 matches.
                生成攻击框(new Vector2( 特效底座.transform.position.x , 特效底座.transform.position.y ), "跟随底座", new Vector2(4f,2.5f), "二技能", 绑定角色 , this, new float[2] { 0f, 7f }, 0.5f, 0, 1, "二技能", "检测", 3.5f, "空中受击1","检测",5f,"空中受击1","检测",5f,"空中受击1","暂无",0,"受击动作","","暂无",1,1,10f,10f,"暂无",2 * 攻击方向,0.1f,20f,0,0,"暂无",1,0,"暂无",1,"暂无","风命中");
                水平移动(19,30);
            }
            // Frame 2 clears the flags without a hit, so neither 命中回调 nor OnTriggerEnter2D will
            // act on this effect afterwards.
            if( 触发帧 == 2)
            {
                特殊功能 = "暂无";
                水平移动(0.1f,20f);
                风是否爆炸 = true ;
            }
            if( 触发帧 == 3)
            {
                播放音效( 1 );
                战斗通用事件.Instance.屏幕抖动("",2);
                生成攻击框(new Vector2( 特效底座.transform.position.x + 0f * 攻击方向 , 特效底座.transform.position.y ), "跟随底座", new Vector2(10f,3f), "二技能", 绑定角色 , this, new float[2] { 0f, 9f }, 0.2f, 700, 1, "二技能", "击飞", 12f, "空中受击1","击飞",14f,"空中受击1","击飞",14f,"空中受击1","暂无",0,"受击动作","","水平击退",1,1,5f,10f,"暂无",1.5f * 攻击方向,0.1f,15f,0.2f,0f,"暂无",2,2,"打击",4,"暂无","暂无");
                战斗通用事件.Instance.屏幕抖动("",2);
            }
        }
        if( 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能火风" )
        {

            if( 触发帧 == 1)
            {
                播放音效( 2 );
                播放音效( 0 );
                水平移动(5.5f,10f);
                // All three boxes of this clip share the same centre, 0.75 behind the base along
                // 攻击方向, and the same 12 by 3 size; only the frame 3 box uses "击飞" 13f and "定格".
                生成攻击框(new Vector2( 特效底座.transform.position.x - 0.75f * 攻击方向 , 特效底座.transform.position.y ), "跟随底座", new Vector2(12f,3f), "二技能", 绑定角色 , this, new float[2] { 0f, 8f }, 0.2f, 120, 1, "二技能", "浮空", 3f, "空中受击1","击飞",10f,"空中受击1","击飞",10f,"空中受击1","暂无",0,"受击动作","","水平击退",1,1,2f,10f,"中心吸附",1f * 攻击方向,0.1f,15f,0,0,"单次",1,1,"属性",1,"闪红","暂无");
            }
            if( 触发帧 == 2)
            {
                生成攻击框(new Vector2( 特效底座.transform.position.x - 0.75f * 攻击方向 , 特效底座.transform.position.y ), "跟随底座", new Vector2(12f,3f), "二技能", 绑定角色 , this, new float[2] { 0f, 8f }, 0.2f, 130, 1, "二技能", "浮空", 3f, "空中受击1","击飞",10f,"空中受击1","击飞",10f,"空中受击1","暂无",0,"受击动作","","水平击退",1,1,2f,10f,"中心吸附",1f * 攻击方向,0.1f,15f,0,0,"单次",1,1,"属性",1,"闪红","暂无");
            }
            if( 触发帧 == 3)
            {
                生成攻击框(new Vector2( 特效底座.transform.position.x - 0.75f * 攻击方向 , 特效底座.transform.position.y ), "跟随底座", new Vector2(12f,3f), "二技能", 绑定角色 , this, new float[2] { 0f, 8f }, 0.2f, 150, 1, "二技能", "击飞", 13f, "空中受击1","击飞",15f,"空中受击1","击飞",15f,"空中受击1","暂无",0,"受击动作","","水平击退",1,1,3f,10f,"暂无",1f * 攻击方向,0.1f,15f,0.25f,0,"定格",1,2,"属性",1,"闪红","暂无");
                战斗通用事件.Instance.屏幕抖动("",2);
            }
        }
        if( 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能火坑" )
        {
            if( 触发帧 == 0)
            {
                // Resetting the counter here makes each new pass through this clip allow its full
                // set of repeats.
                火坑循环计数 = 0  ; 
                特效单次限位(0f);
                生成攻击框(new Vector2( 特效底座.transform.position.x + 0f * 攻击方向 , 特效底座.transform.position.y ), "跟随底座", new Vector2(12f,2f), "二技能2段", 绑定角色 , this, new float[2] { 0f, 2f }, 0.15f, 30, 0, "二技能", "击飞", 3f, "空中受击1","击飞",4f,"空中受击1","击飞",4f,"空中受击1","暂无",18f,"空中受击1","","水平击退",0,1,1f,15f,"暂无",0,0,0,0,0,"单次",1,1,"属性",1,"闪红","暂无");
                // Other effects read this value in their OnTriggerEnter2D; it stays set until
                // frame 3 clears it.
                特殊功能 = "角都火";
            }
            if( 触发帧 == 1)
            {
                生成攻击框(new Vector2( 特效底座.transform.position.x + 0f * 攻击方向 , 特效底座.transform.position.y ), "跟随底座", new Vector2(12f,2f), "二技能2段", 绑定角色 , this, new float[2] { 0f, 2f }, 0.15f, 30, 0, "二技能", "击飞", 3f, "空中受击1","击飞",4f,"空中受击1","击飞",4f,"空中受击1","暂无",18f,"空中受击1","","水平击退",0,1,1f,15f,"暂无",0,0,0,0,0,"单次",1,1,"属性",1,"闪红","暂无");
            }
            if( 触发帧 == 2)
            {
                // The counter runs 0→1, 1→2, …, 4→5, so 特效转阶段 with 6 is called five times. On the
                // sixth arrival the counter is 5, the check fails, and the clip continues on to
                // frame 3.
                if( 火坑循环计数 <= 4 )
                {
                    火坑循环计数 += 1 ;
                    特效转阶段( "",6);
                }
            }
            if( 触发帧 == 3)
            {
                特殊功能 = "暂无"; 
            }
        }
        if( 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能火" )
        {
            if( 触发帧 == 1)
            {
                // The box centre moves with the flame: with 攻击方向 = -1 it sits 7.7 units on the
                // negative side at width 16.5. Frame 2 moves it to 9.6 at width 18.5.
                生成攻击框(new Vector2( 特效底座.transform.position.x + 7.7f * 攻击方向 , 特效底座.transform.position.y ), "跟随底座", new Vector2(16.5f,2f), "二技能", 绑定角色 , this, new float[2] { 0f, 6f }, 0.2f, 90, 1, "二技能", "浮空", 2.5f, "空中受击1","击飞",10f,"空中受击1","击飞",10f,"空中受击1","暂无",0,"受击动作","","水平击退",1,1,2f,10f,"水平吸附",3f * 攻击方向,0.1f,25f,0.05f,0,"单次",1,1,"属性",1,"闪红","暂无");
            }
            if( 触发帧 == 2)
            {
                生成攻击框(new Vector2( 特效底座.transform.position.x + 9.6f * 攻击方向 , 特效底座.transform.position.y ), "跟随底座", new Vector2(18.5f,2f), "二技能", 绑定角色 , this, new float[2] { 0f, 6f }, 0.2f, 110, 1, "二技能", "浮空", 2.5f, "空中受击1","击飞",10f,"空中受击1","击飞",10f,"空中受击1","暂无",0,"受击动作","","水平击退",1,1,2f,10f,"水平吸附",2f * 攻击方向,0.1f,15f,0,0,"单次",1,1,"属性",1,"闪红","暂无");
            }
            if( 触发帧 == 3)
            {
                // Spawns a new effect from 技能预制体[1] with the clip name "二技能火坑", 11.5 units ahead.
                // That new effect is the one that sets 特殊功能 to "角都火".
                绑定角色.生成攻击特效( 绑定角色.技能预制体[1] , new Vector2( 特效底座.transform.position.x + 11.5f * 攻击方向 , 特效底座.transform.position.y ),new Vector2(1,1), 攻击方向 ,"二技能火坑",绑定角色,归属,"暂无",0);
            }
        }
        if( 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能手" )
        {
            if( 触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("",2);
                生成抓取框(new Vector2( 特效底座.transform.position.x + 0f * 攻击方向 , 特效底座.transform.position.y ), "跟随底座", new Vector2(6f,2f), "一技能", 绑定角色 , this, new float[2] { 0f, 10f }, 0.2f, 600, 2, "一技能", true , "角度晓一技能2段抓取" , "固定抓取", 5f, "空中受击1", 2f,"暂无",0,"急停" , 2 , 1 , 15f, 5f , 0f , 0f , "两次" , 2 , 3 , "打击" ,4 , "暂无" , "暂无" , "暂无") ;
            } 
            if( 触发帧 == 2)
            {
                // The string "角度晓一技能2段抓取" is the same one passed to the frame 1 grab box.
                生成攻击框(new Vector2( 特效底座.transform.position.x + 0f * 攻击方向 , 特效底座.transform.position.y ), "跟随底座", new Vector2(6f,2f), "一技能", 绑定角色 , this, new float[2] { 0f, 6f }, 0.2f, 200, 1, "一技能", "暂无", 8f, "空中受击1","暂无",12f,"空中受击1","暂无",12f,"空中受击1","击飞",10f,"空中受击1","角度晓一技能2段抓取","水平击退",1,1,5f,10f,"暂无",0 * 攻击方向,0.1f,15f,0.2f,0,"单次",1,0,"打击",4,"暂无","暂无");
            }
        }
        if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能炸气" )
        {
            if( 触发帧 == 1 )
            {
                战斗通用事件.Instance.屏幕抖动("",2);
                Camera.main.GetComponent<RadialBlur>().波动(0.4f, 30);
                战斗通用事件.Instance.屏幕抖动("",2);
                // Unlike the other boxes, which use "跟随底座", this one is created with "不跟随".
                生成攻击框(new Vector2( 特效底座.transform.position.x  , 特效底座.transform.position.y ), "不跟随", new Vector2(14f,2f), "二技能", 绑定角色 , this, new float[2] { 0f, 7.5f }, 0.15f, 200, 1, "二技能", "击飞", 8f, "空中受击1","击飞",13f,"空中受击1","击飞",13f,"空中受击1","暂无",0,"受击动作","","水平击退",1,1,15f,10f,"暂无",2 * 攻击方向,0.1f,30f,0.25f,0,"两次",2,1,"打击",5,"暂无","暂无");
            }
        }
    }

    public override void 命中回调( string 回调效果 ,Character 特效绑定角色, Character 命中目标)
    {
        // Only the first matching hit while 风是否爆炸 is false takes effect. Setting the flag at once
        // prevents a second hit in the same volley from calling 特效转阶段 again.
        if(回调效果 == "风命中" && 风是否爆炸 == false )
        {
            特殊功能 = "暂无";
            风是否爆炸 = true ;
            水平移动(0.1f,20f);
            特效转阶段("",18);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only acts while the wind is in flight, between frame 1 setting "角都风" and either frame 2
        // or an explosion clearing it.
        if( 特殊功能 == "角都风" )
        {
            if( other.GetComponentInChildren<攻击框>() != null )
            {
                if(other.GetComponentInChildren<攻击框>().绑定特效 != null )
                {
                    // Requires the other box to belong to the same 绑定角色, so effects owned by
                    // another character cannot trigger this.
                    if( 绑定角色 == other.GetComponentInChildren<攻击框>().绑定角色)
                    {
                        if( other.GetComponentInChildren<攻击框>().绑定特效.特殊功能 == "角都火" )
                        {
                        风是否爆炸 = true;
                        特殊功能 = "暂无";
                        // Unlike 命中回调, which passes 18, this path calls 特效转阶段 with 0.
                        特效转阶段("",0);
                        }
                    }
                }
            }
        }
    }
}
