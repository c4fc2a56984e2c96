/*
 * Drives one character's skill effects from animation events. Each event reports a trigger frame,
 * and the code picks a branch from the name of the clip playing on animator layer 0. That branch
 * then spawns attack or grab boxes, shakes the screen, plays sounds, moves the effect or switches
 * it to another stage. Two fields carry state between events: a loop counter for the combo clip
 * and a flag that opens a trap window. The base class calls 命中回调 and 抓取回调 when boxes tagged with a
 * callback name hit or grab, so a hit can end the trap early and a grab can show a subtitle.
 */
using UnityEngine;

public class 创立柱间特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Counts how many times the 组合技特效 clip has been sent back to stage 2. It is reset on that
    /// clip's frame 1 and again when the loop exits at frame 3.
    /// </summary>
    public int 循环计数;
    /// <summary>
    /// Is true only from frame 31 of 二技能木人陷阱 until frame 32 or the first 木人陷阱 hit callback,
    /// whichever comes first.
    /// </summary>
    private bool 是否可以陷阱;
    
    /// <summary>
    /// Runs once per animation event, reading the clip name again in each branch and then comparing
    /// trigger frames. A clip or frame with no matching branch does nothing. Clip names must match
    /// the animator exactly, and layer 0 must be playing at least one clip, because indexing [0]
    /// into an empty clip-info array throws.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    { 
    	if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "木龙之术")
    	{
    		if(触发帧==1)
    		{
  				是否飞行物 = true;
  				战斗通用事件.Instance.屏幕抖动("",1);
  				播放音效(3);
            	// The x offset is multiplied by 攻击方向 so the box mirrors with facing: for 攻击方向 1
            	// the center is at base x − 11, and for −1 at base x + 11. Across this clip's
            	// first three frames the center moves from −11 to −5.5 to 0 while the box widens
            	// from 15 to 20 to 26.
            	生成攻击框(new Vector2(特效底座.transform.position.x-11*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(15f,2),"一技能",绑定角色,this,new float[2]{0f,6f},0.2f,100,1,"一技能","浮空",2.5f,"空中受击1","击飞",8f,"空中受击1","击飞",8f,"空中受击1",
            	"暂无",0f,"受击动作","","水平击退",1,1,25f,5f,"暂无",0f*攻击方向,0.1f,20f,0f,0f,"单次",1,3,"打击",7,"暂无","暂无");  			
    		}
    		else if(触发帧==2)
    		{
            	生成攻击框(new Vector2(特效底座.transform.position.x-5.5f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(20f,2),"一技能",绑定角色,this,new float[2]{0f,8f},0.2f,120,1,"一技能","浮空",3.5f,"空中受击1","击飞",8f,"空中受击1","击飞",8f,"空中受击1",
            	"暂无",0f,"受击动作","","水平击退",1,1,5f,10f,"中心吸附",8f*攻击方向,0.1f,15f,0f,0f,"单次",1,3,"打击",7,"暂无","暂无");
    		}
    		else if(触发帧==3)
    		{
            	生成攻击框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(26f,2),"一技能",绑定角色,this,new float[2]{0f,10f},0.2f,130,1,"一技能","浮空",4f,"空中受击1","击飞",10f,"空中受击1","击飞",10f,"空中受击1",
            	"暂无",0f,"受击动作","","水平击退",1,1,5f,10f,"中心吸附",5f*攻击方向,0.1f,15f,0f,0f,"单次",1,3,"打击",7,"暂无","暂无");
    		}
    		else if(触发帧==4)
    		{
            	// Only this box clamps its x, keeping the point 5 units ahead within the map edges
            	// widened by 8 on each side. With edges −30 and 30 the range is −38 to 38: base x
            	// 28 facing 1 gives 33, which is kept, while base x 36 gives 41, which is cut to
            	// 38.
            	生成攻击框(new Vector2(Mathf.Clamp(特效底座.transform.position.x+5*攻击方向,战斗通用事件.Instance.地图x轴边缘[0]-8,战斗通用事件.Instance.地图x轴边缘[1]+8),特效底座.transform.position.y),
            	"跟随底座",new Vector2(18,2),"一技能",绑定角色,this,new float[2]{0f,10f},0.2f,160,1,"一技能","击飞",13f,"空中受击1","击飞",14f,"空中受击1","击飞",14f,"空中受击1",
            	"暂无",0f,"受击动作","","水平击退",1,1,15f,10f,"暂无",4f*攻击方向,0.1f,20f,0.2f,0f,"单次",2,3,"打击",4,"暂无","暂无");    
            	战斗通用事件.Instance.屏幕抖动("",2);
    		}  		
    	}
    	else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能木人")
    	{
    		if(触发帧==1)
    		{
            	// Frame 1 of this puppet skill grabs. Frame 2 then hits with a box of the same
            	// size and offset, passing the same 创立柱间二技能抓取 name that this grab uses.
            	生成抓取框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(8f,2),"二技能",绑定角色,this,new float[2]{0f,7f},0.2f,400,2,"二技能",true,"创立柱间二技能抓取","固定抓取",1.5f,"抓取受击1",2.5f,"创立柱间二技能抓取",攻击方向*0f,"停止",2,1,15f,5f,0f,0f,"单次",2,1,"暂无",1,"暂无","暂无","暂无");    		
    		}
    		else if(触发帧==2)
    		{ 
            	生成攻击框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(8f,2),"二技能",绑定角色,this,new float[2]{0f,7f},0.2f,200,1,"二技能","暂无",13f,"空中受击1","暂无",15f,"空中受击1","暂无",15f,"空中受击1","击飞",14f,"空中受击1","创立柱间二技能抓取","水平击退",1,1,15f,10f,"暂无",0f,0.1f,50f,0.2f,0f,"两次",2,3,"打击",3,"暂无","暂无");    		
	            战斗通用事件.Instance.屏幕抖动("",2);
            	播放音效(1);
    		}
    	}
    	else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能木人陷阱")
    	{
    		if(触发帧==1)
    		{
            	// Matches the grab in 二技能木人 except for one trailing integer; the frame-2 hit below
            	// differs from its counterpart in the same way.
            	生成抓取框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(8f,2),"二技能",绑定角色,this,new float[2]{0f,7f},0.2f,400,2,"二技能",true,"创立柱间二技能抓取","固定抓取",1.5f,"抓取受击1",2.5f,"创立柱间二技能抓取",攻击方向*0f,"停止",2,1,15f,5f,0f,0f,"单次",2,2,"暂无",1,"暂无","暂无","暂无");    		
    		}
    		else if(触发帧==2)
    		{ 
            	生成攻击框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(8f,2),"二技能",绑定角色,this,new float[2]{0f,7f},0.2f,200,1,"二技能","暂无",13f,"空中受击1","暂无",15f,"空中受击1","暂无",15f,"空中受击1","击飞",14f,"空中受击1","创立柱间二技能抓取","水平击退",1,1,15f,10f,"暂无",0f,0.1f,50f,0.2f,0f,"两次",2,1,"打击",3,"暂无","暂无");   
	            战斗通用事件.Instance.屏幕抖动("",2);
            	播放音效(1); 		
    		}
    		else if(触发帧==31)
    		{
    			// Opens the trap window before spawning the detection box, so a 木人陷阱 callback from
    			// that box is already accepted by 命中回调.
    			是否可以陷阱 = true;
            	生成攻击框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(6.5f,2),"一技能",绑定角色,this,new float[2]{0f,7f},1.6f,0,0,"二技能","检测",3.5f,"空中受击1","检测",0.5f,"空中受击1","检测",5f,"空中受击1",
            	"暂无",0f,"受击动作","","暂无",0,1,10f,10f,"暂无",2f*攻击方向,0.1f,20f,0f,0f,"暂无",1,0,"暂无",1,"暂无","木人陷阱");     		
    		}
    		else if(触发帧==32)
    		{
    			// Acts only if no 木人陷阱 hit arrived first. It closes the window so a late callback
    			// is ignored, then moves to stage 131. A hit inside the window instead moves to
    			// stage 52 with the same sound.
    			是否可以陷阱 = false;
    			特效转阶段("",131);
    			播放音效(2);
    		}
    	}
    	else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "木龙之术强化")
    	{
    		if(触发帧==1)
    		{
  				是否飞行物 = true;
  				战斗通用事件.Instance.屏幕抖动("",2);
  				水平移动(30,35);
  				播放音效(3);
            	// Follows the same three-frame pattern as 木龙之术, but the effect also moves
            	// horizontally at frame 1 and the boxes are much wider: 45 to 50 instead of 15 to
            	// 26.
            	生成攻击框(new Vector2(特效底座.transform.position.x-8*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(45f,3.5f),"一技能",绑定角色,this,new float[2]{0f,15f},0.2f,100,1,"一技能","浮空",7f,"空中受击1","击飞",10f,"空中受击1","击飞",10f,"空中受击1",
            	"暂无",0f,"受击动作","","水平击退",1,1,18f,8f,"暂无吸附",5f*攻击方向,0.1f,15f,0f,0f,"单次",1,1,"打击",2,"暂无","暂无");  			
    		}
    		else if(触发帧==2)
    		{
            	生成攻击框(new Vector2(特效底座.transform.position.x-8*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(45f,3.5f),"一技能",绑定角色,this,new float[2]{0f,15f},0.2f,130,1,"一技能","浮空",7f,"空中受击1","击飞",10f,"空中受击1","击飞",10f,"空中受击1",
            	"暂无",0f,"受击动作","","水平击退",1,1,15f,10f,"暂无吸附",4f*攻击方向,0.1f,15f,0f,0f,"单次",1,1,"打击",2,"暂无","暂无");
    		}
    		else if(触发帧==3)
    		{
            	生成攻击框(new Vector2(特效底座.transform.position.x-10*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(50f,3.5f),"一技能",绑定角色,this,new float[2]{0f,14f},0.2f,150,1,"一技能","击飞",14f,"空中受击1","击飞",17f,"空中受击1","击飞",17f,"空中受击1",
            	"暂无",0f,"受击动作","","水平击退",1,1,15f,10f,"暂无",4f*攻击方向,0.1f,20f,0.25f,0f,"单次",2,1,"打击",2,"暂无","暂无");     
            	战斗通用事件.Instance.屏幕抖动("",3); 		
    		}  		
    	}
    	else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能刺")
    	{
    		if(触发帧==1)
    		{
  				是否飞行物 = true;
  				// Sets 特效限位 together with the horizontal move, as both normal-attack puppets and
  				// the combo clip also do.
  				特效限位 = true;
				水平移动(20,50);
            	生成攻击框(new Vector2(特效底座.transform.position.x-5*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(30f,3.5f),"二技能",绑定角色,this,new float[2]{0f,14f},0.2f,100,1,"二技能","浮空",5f,"空中受击1","暂无",10f,"空中受击1","暂无",5f,"空中受击1",
            	"暂无",0f,"受击动作","","水平击退",1,1,18f,10f,"中心吸附",12f*攻击方向,0.15f,65f,0.5f,0f,"单次",1,2,"打击",7,"暂无","暂无");
    		}
    		else if(触发帧==2)
    		{
            	生成攻击框(new Vector2(特效底座.transform.position.x-5*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(30f,3.5f),"二技能",绑定角色,this,new float[2]{0f,10f},0.2f,100,1,"二技能","浮空",4f,"空中受击1","浮空",3f,"空中受击1","暂无",10f,"空中受击1",
            	"暂无",0f,"受击动作","","水平击退",1,1,18f,10f,"中心吸附",12f*攻击方向,0.15f,65f,0.5f,0f,"单次",1,2,"打击",7,"暂无","暂无");
    		}
    		else if(触发帧==3)
    		{
	            // Requests two shakes of different strength back to back before the clip's last
	            // hit.
	            战斗通用事件.Instance.屏幕抖动("",2);
	            战斗通用事件.Instance.屏幕抖动("",1);
            	生成攻击框(new Vector2(特效底座.transform.position.x-5*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(30f,4f),"二技能",绑定角色,this,new float[2]{0f,10f},0.2f,200,1,"二技能","浮空",3f,"空中受击1","击飞",6f,"空中受击1","击飞",6f,"空中受击1",
            	"暂无",0f,"受击动作","","水平击退",1,1,18f,10f,"中心吸附",12f*攻击方向,0.15f,65f,0.5f,0f,"暂无",1,2,"打击",7,"暂无","暂无");     
            	// Switches the effect to stage 0 right after the third hit.
            	特效转阶段("",0);		
    		}  		
    	}  
    	else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能木人强化")
    	{
    		if(触发帧==1)
    		{
	            战斗通用事件.Instance.屏幕抖动("",2);
	            战斗通用事件.Instance.屏幕抖动("",2);
            	生成抓取框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(25f,4f),"二技能",绑定角色,this,new float[2]{0f,12f},0.2f,400,2,"二技能",true,"创立柱间二技能抓取","固定抓取",3f,"抓取受击1",2.5f,"创立柱间二技能抓取",攻击方向*0f,"停止",2,1,15f,5f,0f,0f,"暂无",2,2,"暂无",1,"暂无","暂无","暂无");    		
    		}
    		else if(触发帧==2)
    		{ 
            	生成攻击框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(20f,4f),"二技能",绑定角色,this,new float[2]{0f,8f},0.2f,300,1,"二技能","击飞",15f,"空中受击1","击飞",17f,"空中受击1","击飞",17f,"空中受击1",
            	"击飞",16f,"空中受击1","创立柱间二技能抓取","水平击退",1,1,15f,10f,"暂无",0f,0.1f,50f,0.25f,0f,"两次",2,3,"打击",3,"暂无","暂无");    		
	            战斗通用事件.Instance.屏幕抖动("",2);
            	播放音效(1);
    		}
    	}
    	else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻木遁")
    	{
    		// Frame 2 carries the hit and frame 31 only the sound; every other frame is ignored
    		// for this clip.
    		if(触发帧==2)
    		{
            	生成攻击框(new Vector2(特效底座.transform.position.x+2.3f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(8.6f,1.5f),"普攻",绑定角色,this,
            	new float[2]{0f,5f},0.2f,60,0,"普攻","击飞",10f,"空中受击1","击飞",12f,"空中受击1","击飞",12f,"空中受击1","暂无",0f,"受击动作","","水平击退",0,0,10f,10f,"水平吸附",
            	5*攻击方向,0.12f,30f,0.1f,0f,"单次",1,1,"打击",7,"暂无","暂无");
    		}
    		else if(触发帧==31)
    		{
    			播放音效(0);
    		}
    	}
    	else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻木人1")
    	{
    		if(触发帧==1)
    		{
				是否飞行物 = true;
				特效限位 = true;
				水平移动(13.5f,35);
    		}
    		else if(触发帧==2)
    		{ 
	            战斗通用事件.Instance.屏幕抖动("",1);
            	生成攻击框(new Vector2(特效底座.transform.position.x-3f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(10f,1.5f),"普攻",绑定角色,this,new float[2]{0f,7f},0.2f,60,0,"普攻","浮空",2f,"空中受击1","击飞",8f,"空中受击1","击飞",8f,"空中受击1","暂无",0f,"受击动作","","水平击退",0,1,5f,10f,
            	"水平吸附",6*攻击方向,0.1f,45f,0.05f,0f,"单次",1,1,"打击",6,"暂无","暂无");   			
    		}
    		else if(触发帧==3)
    		{
    			播放音效(0);
    		} 		
    	}	
    	else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻木人2")
    	{
    		if(触发帧==1)
    		{
				是否飞行物 = true;
				特效限位 = true;
				水平移动(15.5f,45);
    		}
    		else if(触发帧==2)
    		{ 
	            战斗通用事件.Instance.屏幕抖动("",1);
            	生成攻击框(new Vector2(特效底座.transform.position.x-3f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(10f,1.5f),"普攻",绑定角色,this,new float[2]{0f,9f},0.2f,80,0,"普攻","击飞",10f,"空中受击1","击飞",13f,"空中受击1","击飞",13f,"空中受击1","暂无",0f,"受击动作","","水平击退",0,1,5f,10f,
            	"水平吸附",5*攻击方向,0.1f,35f,0.15f,0f,"单次",2,1,"打击",6,"暂无","暂无");   			
    		}
    		else if(触发帧==3)
    		{
    			播放音效(0);
    		} 		
    	}	
    	else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技特效")
    	{
    		if(触发帧==1)
    		{
	            特效限位 = true;
	            水平移动(25,25);
	            // Resets the loop counter whenever the combo clip reaches frame 1, so a count left
	            // from an earlier run cannot shorten this one.
	            循环计数 = 0;
    		}
    		else if(触发帧==21)
    		{
            	// Spawns a wide box whose three reactions are all 纯吸附, and leaves the 坑 pure
            	// effect at the base's current position.
            	生成攻击框(new Vector2(特效底座.transform.position.x-2f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(16f,5f),"组合技",绑定角色,this,new float[2]{0f,8f},0.15f,0,2,"组合技","纯吸附",4f,"空中受击1","纯吸附",5f,"空中受击1","纯吸附",5f,"空中受击1",
            	"暂无",0f,"受击动作","","水平击退",2,1,10f,10f,"中心吸附",3f*攻击方向,0.1f,12f,0f,0f,"暂无",1,0,"暂无",1,"暂无","暂无");
	            生成纯特效(通用特效预制体[0],new Vector2(特效底座.transform.position.x,特效底座.transform.position.y),new Vector2(1,1),攻击方向,"坑","不跟随",this);      		
    		}
    		else if(触发帧==2)
    		{
            	生成抓取框(new Vector2(特效底座.transform.position.x-2f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(10f,2),"组合技",绑定角色,this,new float[2]{0f,8f},0.2f,150,2,"组合技",true,"五条组合技抓取","固定抓取",2f,"抓取受击2",2f,"五条组合技抓取",攻击方向*2f,"水平击退",2,1,15f,5f,0f,0f,"单次",2,1,"斩击",1,"暂无","暂无","暂无");    		
    		}
    		else if(触发帧==3)
    		{
    			// Controls the loop. Starting at 0, the clip goes back to stage 2 while the
    			// counter rises to 1, 2 and 3. On the fourth arrival, 3 > 2 holds, so it jumps to
    			// stage 14 and clears the counter; stage 2 is re-entered three times.
    			if(循环计数 > 2)
    			{
    				特效转阶段("",14);
    				循环计数 = 0;
    			}
    			else
    			{
		            特效转阶段("",2);
		            循环计数 += 1;
    			}    			
    		}
    		else if(触发帧==4)
    		{
	            // Places the filter effect at the main camera's position rather than the base, and
	            // spawns it in the same frame as the finishing box.
	            生成纯特效(通用特效预制体[0],new Vector2(Camera.main.transform.position.x,Camera.main.transform.position.y),new Vector2(1,1),攻击方向,"组合技滤镜","跟随镜头",this);       		
            	生成攻击框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y),"跟随底座",new Vector2(12f,3f),"组合技",绑定角色,this,new float[2]{0f,12f},0.2f,300,1,"组合技","击飞",13f,"空中受击1","击飞",15f,"空中受击1","击飞",15f,"空中受击1","击飞",16f,"空中受击1",
            	"五条组合技抓取","水平击退",1,1,10f,10f,"中心吸附",0f*攻击方向,0.1f,40f,0.3f,0f,"单次",2,2,"斩击",1,"暂无","暂无");     
        
    		}  			
    	}
    	else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
    	{
    		if(触发帧==1)
    		{
            	// Every ultimate box passes 不跟随 instead of 跟随底座. The radial blur needs a
            	// RadialBlur component on the main camera; without one, GetComponent gives nothing
            	// usable and the call fails.
            	生成抓取框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y+0f),"不跟随",new Vector2(28f,5f),"奥义",绑定角色,this,new float[2]{0f,16f},0.15f,300,2,"奥义",true,"创立柱间奥义抓取","固定抓取",5f,"空中受击1",3f,"创立柱间奥义抓取",攻击方向*5f,"停止",2,1,5f,5f,0f,0f,"定格",2,1,"打击",4,"暂无","暂无","暂无");    		
	            战斗通用事件.Instance.屏幕抖动("",2);
	            Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f,0.5f);
    		}
    		else if(触发帧==2)
    		{
    			特效单次限位(0);
            	// Tags this second grab with 彩蛋检测, which 抓取回调 checks. The close-up started here is
            	// ended by 镜头恢复 at frame 5.
            	生成抓取框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y),"不跟随",new Vector2(28f,5f),"奥义",绑定角色,this,new float[2]{0f,10f},0.15f,100,2,"奥义",true,"创立柱间奥义抓取","固定抓取",0.2f,"抓取受击1",4f,"创立柱间奥义抓取",攻击方向*0f,"停止",2,1,5f,5f,0f,0f,"两次",2,0,"打击",3,"暂无","暂无","彩蛋检测");    		
	            战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y+10f),65,7,1.35f,60f);
    		}
    		else if(触发帧==3)
    		{ 
            	生成攻击框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y),"不跟随",new Vector2(25f,5f),"奥义",绑定角色,this,new float[2]{0f,14f},0.15f,300,1,"奥义","击飞",13f,"空中受击1","击飞",15f,"空中受击1","击飞",15f,"空中受击1","击飞",15f,"空中受击1","创立柱间奥义抓取","水平击退",1,1,5f,25f,"暂无",0f,0.1f,15f,0.5f,0f,"定格",2,2,"暂无",4,"暂无","暂无");
	            战斗通用事件.Instance.屏幕抖动("",2);
    		}
    		else if(触发帧==4)
    		{
	            战斗通用事件.Instance.屏幕抖动("",1);
            	// The integer after 0.15f grows by 15 per step of 特殊序号: 0 gives 70, and 2 gives
            	// 100.
            	生成攻击框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y),"不跟随",new Vector2(25f,5f),"奥义",绑定角色,this,new float[2]{0f,14f},0.15f,70+特殊序号*15,1,"奥义","浮空",2.5f,"空中受击1","击飞",10f,"空中受击1","击飞",10f,"空中受击1","暂无",0f,"受击动作","","水平击退",1,1,1f,25f,"暂无",0f,0.1f,15f,0,0f,"单次",1,3,"暂无",4,"暂无","暂无");
    		}    
    		else if(触发帧==5)
    		{
            	生成攻击框(new Vector2(特效底座.transform.position.x+0f*攻击方向,特效底座.transform.position.y),"不跟随",new Vector2(25f,5f),"奥义",绑定角色,this,new float[2]{0f,10f},0.15f,150,1,"奥义","击飞",10f,"空中受击1","击飞",12f,"空中受击1","击飞",12f,"空中受击1","暂无",8f,"空中受击1","","水平击退",0,1,5f,15f,"暂无",0f,0.1f,15f,0.12f,0f,"定格",1,1,"暂无",4,"暂无","暂无");
	            战斗通用事件.Instance.屏幕抖动("",2);
	            // Ends the ultimate after its last hit by releasing the bound character's
	            // animation stop and hidden state, then restoring the camera after the frame-2
	            // close-up.
	            绑定角色.动画停止解除();
	            绑定角色.消失解除();
	            战斗通用事件.Instance.镜头恢复();
    		}   		   		
    	}
    }
    
    /// <summary>
    /// Handles hits from boxes spawned here, acting only on the 木人陷阱 tag while the window is open.
    /// Clearing the flag first makes a second hit in the same window do nothing.
    /// </summary>
    public override void 命中回调(string 回调效果,Character 特效绑定角色,Character 命中目标)
    {
    	if(回调效果 == "木人陷阱" && 是否可以陷阱)
    	{
    		是否可以陷阱 = false;
    		特效转阶段("",52);
    		播放音效(2);
    	}
    }  
    
    /// <summary>
    /// Handles only 彩蛋检测, which comes from the ultimate's frame-2 grab. It compares the name of the
    /// target's parent object; Unity adds a (Clone) suffix to instantiated copies. The target must
    /// have a parent, because reading the name of a null parent throws.
    /// </summary>
    public override void 抓取回调(string 回调效果,Character 特效绑定角色,Character 命中目标)
    {
    	if(回调效果 == "彩蛋检测")
    	{
    		if(命中目标.transform.parent.name == "创立斑(Clone)")
    		{
    			播放音效(0);
    			显示UI脚本.Instance.字幕显示("斑！！",2);
    		}
    	}   		
    }  
}
