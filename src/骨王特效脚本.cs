/*
 * Drives one boss's attack effects from animation events: each event hands a frame index to B动画事件,
 * which reads the name of the clip now playing on animator layer 0 and, for the matching clip and
 * frame, spawns hit boxes through the inherited 生成攻击框, or moves the effect, shakes the screen,
 * builds a wall or ends the ultimate. The hit boxes are centred on 特效底座 and pushed along x by
 * 攻击方向. 命中回调 is a separate entry point that reacts once to a first-skill hit by nudging the effect
 * forward.
 */
using UnityEngine;

public class 骨王特效脚本 :攻击特效脚本
{
    //一技能命中判定
    public bool 一技能是否命中;
    
    /// <summary>
    /// Only the clip name and 触发帧 choose the action; a clip not named below, or a frame number with
    /// no branch, does nothing. Each branch reads the clip name again, so the animator state at the
    /// moment of the event decides the branch.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
       
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻1段特效")
        {
            if (触发帧 == 1)
            {
                // The box centre sits 6.5 units ahead of the base along 攻击方向; with 攻击方向 = -1 and
                // the base at x = 10, the centre lands at x = 3.5, so the box flips with the
                // facing.
                生成攻击框(new Vector2(特效底座.transform.position.x + 6.5f * 攻击方向, 特效底座.transform.position.y), "不跟随",
                    new Vector2(17f, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 5.5f }, 0.2f, 120, 0, "普攻", "击飞", 6.5f, "空中受击1",
                    "击飞", 8f, "空中受击1", "暂无", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5f, 10f, "暂无",
                    3.5f * 攻击方向, 0.1f, 20f,0.05f,0,"暂无",1,4,"属性",2);
               
            }
            
            
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻3段特效")
        {
            if (触发帧 == 1)
            {
             
                // The four frames of this clip step the centre outward (2, 5, 7.8, 7.8 times 攻击方向)
                // while the width grows (9, 14, 19, 19). The strike reaches farther with each
                // frame of the combo.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "不跟随",
                    new Vector2(9f, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 40, 0, "普攻", "击飞", 2f, "空中受击1",
                    "击飞", 5f,"空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "暂无",
                    3.5f * 攻击方向, 0.1f, 20f,0f,0,"单次",1,0,"属性",2);
                
            }
            else if (触发帧 == 2)
            {
               
                生成攻击框(new Vector2(特效底座.transform.position.x + 5 * 攻击方向, 特效底座.transform.position.y), "不跟随",
                    new Vector2(14f, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 40, 0, "普攻", "浮空", 2f, "空中受击1",
                    "击飞", 5f,"空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 15f, 10f, "暂无",
                    3.5f * 攻击方向, 0.1f, 20f,0f,0,"单次",1,0,"属性",2);
                
            }
            else if (触发帧 == 3)
            {
              
                生成攻击框(new Vector2(特效底座.transform.position.x + 7.8F * 攻击方向, 特效底座.transform.position.y), "不跟随",
                    new Vector2(19f, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 40, 0, "普攻", "浮空", 3f, "空中受击1",
                    "击飞", 5f,"空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5f, 10f, "暂无",
                    3.5f * 攻击方向, 0.1f, 20f,0f,0,"单次",1,0,"属性",2);
                
            }
            else if (触发帧 == 4)
            {
               
                // The last frame reuses frame 3's position and size but passes larger numbers (11
                // instead of 10, 100 instead of 40, 10f/12f instead of 3f/5f) and "暂无" in place of
                // "单次". That makes it the heavier finishing hit of the sequence.
                生成攻击框(new Vector2(特效底座.transform.position.x + 7.8F * 攻击方向, 特效底座.transform.position.y), "不跟随",
                    new Vector2(19f, 1.5f), "普攻", 绑定角色, this, new float[] { 0, 11 }, 0.2f, 100, 0, "普攻", "击飞", 10f, "空中受击1",
                    "击飞", 12f,"空中受击1", "击飞", 12f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 1, 5f, 10f, "暂无",
                    3.5f * 攻击方向, 0.1f, 20f,0.1f,0,"暂无",1,4,"属性",2);
                
            }
        }
        
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能风暴特效")
        {
            if (触发帧 == 0)
            {
                
                // Frame 0 only sets up the effect and deals no damage. It moves the effect
                // horizontally and sets the inherited 特效限位 and 是否飞行物 flags, so the later frames of
                // this clip spawn their boxes on an effect that is already moving.
                水平移动(12f, 8f);
                特效限位 = true;
                是否飞行物 = true;
            }
            else if (触发帧 == 1)
            {
          
                // Two boxes are spawned on the same frame, both using "跟随底座" so they travel with
                // the moving base. The first is the wider one, using "纯吸附" with "中心吸附" and zero
                // horizontal offset. The second is smaller and uses "浮空".
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                    new Vector2(20f, 3.6f), "二技能", 绑定角色, this, new float[] { 0, 12}, 0.1f,0, 2, "二技能", "纯吸附", 4f, "空中受击1",
                    "纯吸附", 5f,"空中受击1", "纯吸附", 5f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 10f, 10f, "中心吸附",
                    0 * 攻击方向, 0.1f, 14f,0,0,"单次",1,0,"暂无",1);
               
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                    new Vector2(15f, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 8 }, 0.15f, 100, 1, "二技能", "浮空", 4f, "空中受击1",
                    "击飞", 5f,"空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 15f, 10f, "暂无",
                    1.5f * 攻击方向, 0.1f, 15f,0,0,"单次",1,2,"打击",7);
                
            }
            else if (触发帧 == 2)
            {
                
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                    new Vector2(15f, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 200, 1, "二技能", "击飞", 13f, "空中受击1",
                    "击飞", 14f,"空中受击1", "击飞", 14f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无",
                    1.5f * 攻击方向, 0.1f, 15f,0.15f,0,"单次",2,2,"打击",7);
               
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能骨墙特效")
        { 
            if (触发帧 == 1)
            {
                // The screen shakes on the same frame as the first wall hit box, before the box is
                // created.
                战斗通用事件.Instance.屏幕抖动("",2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                    new Vector2(6f, 3f), "一技能", 绑定角色, this, new float[] { 0, 8 }, 0.1f, 250, 1, "一技能", "浮空", 4f, "空中受击1",
                    "击飞", 5f,"空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 5f, 10f, "暂无",
                    1.5f * 攻击方向, 0.1f, 15f,0,0,"暂无",1,0,"打击",1);
                
            }
            else if (触发帧 == 2)
            {
                
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                    new Vector2(8f, 3f), "一技能", 绑定角色, this, new float[] { 0, 10 }, 0.15f, 400, 1, "一技能", "击飞", 12f, "空中受击1",
                    "击飞", 13f,"空中受击1", "击飞", 13f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 20f, 5f, "暂无",
                    1.5f * 攻击方向, 0.1f, 15f,0.1f,0,"单次",2,1,"打击",4);
               
            }
            else if (触发帧 == 3)
            {
              
                // Frame 3 creates no hit box. It asks the bound character to build a 3×3 "骨墙"
                // block one unit ahead, tagged with this effect's 归属 and given a 2.8f value, after
                // the two damage frames before it.
                绑定角色.生成墙体框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "不跟随",
                    new Vector2(3f, 3f), "骨墙", 绑定角色, "阻挡", 归属, new float[] { 0, 9 }, 2.8f);
                
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            if (触发帧 == 1)
            {
                // Frames 1–3 keep the same centre but widen the box (18×3.5, then 25×4, then
                // 30×5). Each frame of the ultimate covers a larger area around the effect's base.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随",
                    new Vector2(18f, 3.5f), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.1f, 140, 1, "奥义", "浮空", 5f, "空中受击1",
                    "击飞", 5f,"空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10f, 10f, "中心吸附",
                    0 * 攻击方向, 0.1f, 15f,0,0,"单次",2,3,"斩击",3);
               
            }
            else if (触发帧 == 2)
            {
               
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随",
                    new Vector2(25f, 4), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.1f, 140, 1, "奥义", "浮空", 5f, "空中受击1",
                    "击飞", 5f,"空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10f, 10f, "中心吸附",
                    0 * 攻击方向, 0.1f, 15f,0,0,"单次",2,3,"斩击",3);
                
            }
            else if (触发帧 == 3)
            {
               
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随",
                    new Vector2(30f, 5f), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.1f, 130, 1, "奥义", "浮空", 5f, "空中受击1",
                    "击飞", 5f,"空中受击1", "击飞", 5f, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10f, 10f, "中心吸附",
                    0 * 攻击方向, 0.1f, 15f,0,0,"单次",2,3,"斩击",3);
                
            }
            else if (触发帧 == 4)
            { 
                // The fourth frame uses the largest box (35×6) and larger numbers in place of
                // "中心吸附". Right after it spawns, the frame triggers a screen shake and a radial
                // blur on the main camera's RadialBlur component.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随",
                    new Vector2(35f, 6f), "一技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 200, 1, "一技能", "击飞", 15f, "空中受击1",
                    "击飞", 16f,"空中受击1", "击飞", 16f, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无",
                    0 * 攻击方向, 0.1f, 15f,0.1f,0,"暂无",2,3,"斩击",3);
                战斗通用事件.Instance.屏幕抖动("",1);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f,0.5f);
                
            }
            else if (触发帧 == 5)
            { 
                // Frame 5 closes the ultimate. It moves the character to the next attack stage,
                // releases the animation stop and restores the camera, so this frame must come
                // after frame 4's camera effects.
                绑定角色.攻击转阶段( "奥义", "奥义", 130,false);
                绑定角色.动画停止解除();
                战斗通用事件.Instance.镜头恢复();
            }          
        }
    }
    

    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "一技能命中")
        {
            // The flag lets only the first "一技能命中" callback trigger the 1.6f/20f horizontal move.
            // Further hits are ignored while the flag stays true, and since it is public, whoever
            // resets it decides when the move can happen again.
            if (一技能是否命中 == false)
            {
                一技能是否命中 = true;
                水平移动(1.6f,20f);
            }       
        }
    }
}
