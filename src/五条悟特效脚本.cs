/*
 * Runs the timed hits of four skill effects from animation events. It overrides B动画事件, which gets
 * a trigger number. For each trigger, it reads the name of the clip playing on animator layer 0.
 * Per clip, it spawns attack boxes, grab boxes and plain effects placed relative to 特效底座 and
 * mirrored by 攻击方向. Two of the clips repeat a hit segment by calling 特效转阶段, counting the repeats
 * in 循环计数. Boxes that carry a callback string report hits through 命中回调, which passes them on to
 * the bound character.
 */
using UnityEngine;
using UnityEngine.UI;

public class 五条悟特效脚本 : 攻击特效脚本
{
    
    /// <summary>
    /// The one-skill and combo clips share this counter. Trigger 1 of either clip sets it to 0, and
    /// each loop exit sets it back to 0, so each cast starts counting fresh.
    /// </summary>
    public int 循环计数;
    /// <summary>
    /// Started on trigger 1 of the one-skill and combo clips. Stopped on their trigger 4 and on
    /// trigger 0 of the two-skill clip.
    /// </summary>
    public ParticleSystem 粒子特效;
  
    /// <summary>
    /// The clip name is read again for each branch test, so layer 0 must have a clip playing or the
    /// [0] index throws. A trigger number that the current clip does not list does nothing.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能特效")
        {
            
            if(触发帧==1) //特效启动第1帧
            {
                特效限位 = true;
                是否飞行物 = true;

                水平移动(16f, 15f);
               
                // Resets the loop counter for this cast before trigger 3 starts testing it.
                循环计数 = 0;
                粒子特效.Play();

            }
            else if (触发帧 == 21)
            {
               
                // Both boxes spawn on the same trigger. The first has no callback string and uses
                // "纯吸附" to pull targets in. The second carries "二技能命中检测", so its hits reach 命中回调.
                // With 攻击方向 = 1 the centre sits at base x − 1; with −1 it sits at base x + 1.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1.0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 4), "一技能", 绑定角色, this,
                      new float[] { 0f, 8f }, 0.15f, 0, 2, "一技能", "纯吸附", 4, "空中受击1", "纯吸附", 5, "空中受击1", "纯吸附", 5, "空中受击1", "暂无",
                      0, "受击动作", "", "水平击退", 2, 1, 10, 10f, "中心吸附", 2f * 攻击方向, 0.1f, 12f, 0.0f, 0.00f, "暂无", 0, 0, "暂无", 0);

                生成攻击框(new Vector2(特效底座.transform.position.x - 1.0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6, 2), "一技能", 绑定角色, this,
                       new float[] { 0f, 8f }, 0.2f, 100, 1,"一技能" ,"浮空", 3, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "暂无",0, "受击动作", 
                       "", "水平击退", 1, 1, 10, 10f, "中心吸附", 2f * 攻击方向, 0.1f, 50f, 0.0f, 0.00f, "单次", 1, 1, "斩击", 1,"暂无","二技能命中检测");
                
            }

            else if (触发帧 == 2)
            {
                // The looped hit of the one-skill clip, matching the second box on trigger 21. It
                // fires again each time the clip returns to this stage.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1.0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6, 2), "一技能", 绑定角色, this,
                        new float[] { 0f, 8f }, 0.2f, 100, 1,"一技能", "浮空", 3, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "暂无",0, "受击动作",
                        "", "水平击退", 1, 1, 10, 10f, "中心吸附", 2f * 攻击方向, 0.1f, 50f, 0.0f, 0.00f, "单次", 1,1, "斩击", 1, "暂无","二技能命中检测");

            }
            else if (触发帧 == 3)
            {
                // Worked trace: after trigger 1 sets the count to 0, counts 0 through 4 pass 2 and
                // add one, which happens five times. At count 5 the call passes 10 and the count
                // resets to 0.
                if (循环计数 > 4)
                {
                    特效转阶段("", 10);
                    循环计数 = 0;
                }
                else
                {
                    特效转阶段("", 2);
                    循环计数 = 循环计数 + 1;
                }
            }
            else if (触发帧 == 4)
            {

                // Final one-skill hit, centred on the base since the offset is 0 × 攻击方向. It
                // carries larger knock-up values (13, 15) than the looped hits.
                粒子特效.Stop();
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 3), "一技能", 绑定角色, this,
                       new float[] { 0f, 9f }, 0.2f, 200, 1, "一技能", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无",
                       0, "受击动作", "", "水平击退", 1, 1, 10, 10f, "中心吸附", 0f * 攻击方向, 0.1f, 40f, 0.1f, 0.00f, "单次", 2, 2, "斩击", 1, "暂无","二技能命中检测");
            }

        }
        else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能特效")
        {
            
            if (触发帧 == 0) //特效启动第1帧
            {
                粒子特效.Stop();
            }

            else if (触发帧 == 1)
            {
                    // The centre is 4.8 units along 攻击方向, so with 攻击方向 = −1 it lands at base x −
                    // 4.8.
                    生成攻击框(new Vector2(特效底座.transform.position.x + 4.8f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2), "二技能", 绑定角色, this,
                      new float[] { 0f, 7f }, 0.2f, 200, 1, "二技能", "浮空", 3.5f, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "暂无",
                      0, "受击动作", "", "水平击退", 1, 1, 18, 5f, "暂无", 2f * 攻击方向, 0.1f, 50f, 0.0f, 0.00f, "单次", 1, 1, "打击", 3, "暂无","二技能命中检测");
            }
            else if (触发帧 == 2)
            {

                战斗通用事件.Instance.屏幕抖动("", 2);
                // The second two-skill hit reaches further, with its centre 8.5 units out. It is
                // also larger (18 × 2.3) and uses "两次" where the first uses "单次".
                生成攻击框(new Vector2(特效底座.transform.position.x + 8.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 2.3f), "二技能", 绑定角色, this,
                  new float[] { 0f, 8f }, 0.2f, 500, 1, "二技能", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无",
                  0, "受击动作", "", "水平击退", 1, 1, 5, 10f, "暂无", 0f * 攻击方向, 0.1f, 40f, 0.3f, 0.00f, "两次", 2, 2, "打击", 3, "暂无","二技能命中检测");
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技特效")
        {

            if (触发帧 == 1) //特效启动第1帧
            {
                特效限位 = true;
                是否飞行物 = true;

                水平移动(25f, 35f);
                
                循环计数 = 0;
                粒子特效.Play();

            }
            else if (触发帧 == 21)
            {

                // This works like the one-skill pull box but is wider (15 × 4) and offset by 2
                // units. It also leaves a "坑" effect at the base that is set not to follow.
                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 4), "组合技", 绑定角色, this,
                      new float[] { 0f, 8f }, 0.15f, 0, 2, "组合技", "纯吸附", 4, "空中受击1", "纯吸附", 5, "空中受击1", "纯吸附", 5, "空中受击1", "暂无",
                      0, "受击动作", "", "水平击退", 2, 1, 10, 10f, "中心吸附", 3f * 攻击方向, 0.1f, 11f, 0.0f, 0.00f, "暂无", 0, 0, "暂无", 0);
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), new Vector2(1,1), 攻击方向, "坑", "不跟随", this);
            }

            else if (触发帧 == 2)
            {
                // In the combo, this grab box takes the place of the one-skill's looped hit. Its
                // "五条组合技抓取" tag is passed again by the final hit on trigger 4.
                生成抓取框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向,特效底座.transform.position.y), "跟随底座", new Vector2(10,2), "组合技", 绑定角色, this,
                        new float[] { 0f,8f }, 0.2f, 140, 2, "组合技", true, "五条组合技抓取", "固定抓取",2f, "抓取受击2",2f, "五条组合技抓取", 攻击方向*2f,
                        "水平击退", 2, 1, 15f, 5f, 0f, 0f, "单次", 2, 1, "斩击", 1, "暂无","暂无");
            }
            else if (触发帧 == 3)
            {
                // Worked trace: counts 0 and 1 pass 2 and add one. Count 2 passes 14 and resets,
                // so the combo repeats its stage twice against five times for the one-skill clip.
                if (循环计数 >1)
                {
                    特效转阶段("", 14);
                    循环计数 = 0;
                }
                else
                {
                    特效转阶段("", 2);
                    循环计数 = 循环计数 + 1;
                }
            }
            else if (触发帧 == 4)
            {
                粒子特效.Stop();
                // The filter effect is placed at the main camera's position and set to "跟随相机". It
                // spawns together with the final combo hit.
                生成纯特效(通用特效预制体[0], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), 
                    new Vector2(1, 1), 攻击方向, "组合技滤镜", "跟随相机",this);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 3), "组合技", 绑定角色, this,
                       new float[] { 0f, 12f }, 0.2f, 150, 1, "组合技", "击飞", 15, "空中受击1", "击飞", 17, "空中受击1", "击飞", 17, "空中受击1", "击飞", 18, "空中受击1",
                       "五条组合技抓取","水平击退", 1, 1, 10, 10f, "中心吸附", 0f*攻击方向, 0.1f, 30f, 0.35f, 0.00f, "两次", 2, 2, 
                       "斩击", 1, "闪白", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            if (触发帧 == 1)
            {
                // Every 奥义 box uses "不跟随", unlike the other clips' boxes.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20, 5), "奥义", 绑定角色, this,
                       new float[] { 0f, 10f }, 0.15f, 200, 2, "奥义", true, "五条奥义抓取", "固定抓取",0.10f, "地面受击2", 4, "五条奥义抓取", 攻击方向*(-5f), 
                       "停止", 2, 1, 5, 5f, 0f, 0f, "两次", 2, 1, "暂无", 3,"暂无","暂无");
            }
            else if (触发帧 == 2)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 4.3f),
                    15, 4f, 1.3f, 10);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20, 5), "奥义", 绑定角色, this,
                   new float[] { 0f, 10f }, 0.15f, 500, 2, "奥义", true, "五条奥义抓取", "固定抓取", 4.5f, "下落", 4, "五条奥义抓取", 攻击方向 * 0,
                   "停止", 2, 1, 5, 5f, 0f, 0f, "两次", 2, 1, "打击", 3, "暂无", "暂无","暂无");
               
                // Needs Camera.main to exist and carry a RadialBlur component. Otherwise this line
                // throws.
                Camera.main.GetComponent<RadialBlur>().径向模糊(3.5f, 0.5f);
            }
            else if (触发帧 == 3)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20, 5), "奥义", 绑定角色, this,
                       new float[] { 0f, 10f }, 0.15f, 150, 1, "奥义", "浮空", 3, "空中受击1", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "暂无",
                       0, "受击动作", "", "水平击退", 0, 1, 2f, 15f, "暂无", 0f, 0.1f, 15f, 0.00f, 0.00f, "单次", 1, 2,"暂无",4,"暂无", "暂无");
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(20, 5), "奥义", 绑定角色, this,
                       new float[] { 0f, 10f }, 0.15f, 600, 1, "奥义", "击飞", 14, "空中受击1", "击飞", 16, "空中受击1", "击飞", 16, "空中受击1", "击飞", 16, "空中受击1",
                       "五条奥义抓取", "水平击退", 0, 1, 25f, 5f, "暂无", 0f, 0.1f, 15f, 0.3f, 0.00f, "定格", 1, 2,"暂无",4,"暂无","暂无");
                // The shake comes right after the heaviest 奥义 hit, with damage value 600.
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 5)
            {
                // Trigger 5 is the highest one handled for 奥义. None of the other clips call
                // 动画停止解除.
                绑定角色.动画停止解除();

            }

        }


        }
    /// <summary>
    /// Compares the box's callback string. Both checked tags pass the hit to 绑定角色 with an empty
    /// effect string, using the field 绑定角色 rather than the 特效绑定角色 argument. Any other string does
    /// nothing.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "二技能命中检测")
        {            
            绑定角色.命中回调("", 绑定角色, 命中目标);
        }
        if (回调效果 == "一技能命中检测")
        {              
            绑定角色.命中回调("", 绑定角色, 命中目标);
        }

    }
    
}
