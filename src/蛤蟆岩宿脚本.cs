/*
 * Summoned attack effect. On frame 1, animation events spawn a hitbox that follows the base, with
 * parameters chosen by the clip that is playing. Each hitbox carries a tag that 命中回调 later matches
 * to apply a slow, damage, sound and a red flash to the target.
 */
using UnityEngine;

public class 蛤蟆岩宿脚本 : 攻击特效脚本
{
    protected override void B动画事件(int 触发帧)
    {
        // Only the first current clip on layer 0 decides which hitbox is spawned, and any other
        // clip name spawns nothing.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蛤蟆岩宿攻击")
        {
            if (触发帧 == 1)
            {
                播放音效(0);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向,
                    特效底座.transform.position.y), "跟随底座", new Vector2(20, 6), 
                    "通灵", 绑定角色, this, new float[]{ 0, 7 }, 0.2f, 300,
                    1, "通灵", "击飞", 11f, "空中受击1", "僵直", 2f,
                    "地面受击1", "击飞", 13f, "空中受击1", "暂无", 0f,
                    "受击动作", "", "水平击退",1,1,10f,15f, "暂无",2*攻击方向,0.1f,
                    20f,0.3f,0f,"单次",1,1,"打击",7,"闪白","蛤蟆命中");
                // After the 20x6 strike, the bound character is set to vanish 0.5 seconds later.
                绑定角色.定时消失(0.5f);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蛤蟆岩宿")
        {
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向,
                    特效底座.transform.position.y), "跟随底座", new Vector2(45, 10),
                    "通灵", 绑定角色, this,new float[] { 0, 12 }, 0.1f, 100,1,
                    "通灵","击飞",3f, "空中受击1","检测",1.5f, "地面受击1", "击飞",5f,
                    "空中受击1","暂无",0f,"受击动作","","水平击退",
                    1,1, 5f,15f, "暂无", 2 * 攻击方向, 0.1f, 
                    20f, 0f, 0f, "单次", 1, 1,"打击",7,"闪白", "蛤蟆减速");
            }
        }
    }

    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "蛤蟆减速")
        {
            命中目标.移速减少(0.6f, 0.9f);
            // Damage is 1% of total HP, cut down to an int. For example, 5000 gives 50, and any
            // total under 100 gives 0.
            命中目标.直接伤害结算((int)(命中目标.总血量 * 0.01f));
            // Hitstop applies only below 霸体等级 3.
            if (命中目标.霸体等级<3)
            {
                命中目标.卡肉(0.2f);
            }
            播放音效(1);
            命中目标.角色贴图.material.SetFloat("_FlashAmount", 0.5f);
            命中目标.角色贴图.material.SetColor("_FlashColor", Color.red);
            命中目标.命中滤镜(0.2f);
        }

        else if (回调效果 == "蛤蟆命中")
        {
            命中目标.移速减少(0.6f, 1.7f);
           
            播放音效(1);
        }

        
    }
}
