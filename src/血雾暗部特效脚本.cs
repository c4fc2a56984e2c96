/*
 * Runs the spawned effects of 血雾暗部. B动画事件 receives a 触发帧 number and branches on the name of the
 * clip playing on animator layer 0. It then calls 生成攻击框 with 绑定角色 and this, calls 水平移动, and sets
 * 特效限位. The clip names are the strings 血雾暗部 passes to 生成攻击特效 with 技能预制体[1] and [0].
 */
using UnityEngine;

public class 血雾暗部特效脚本 : 攻击特效脚本
{
    public bool 分身是否触发;

    protected override void B动画事件(int 触发帧)
    {
        // GetCurrentAnimatorClipInfo(0) returns an empty array when no clip plays on layer 0, and
        // the [0] index then throws. The else-if repeats the same lookup.
        if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义剑气斩击特效")
        {
            if(触发帧 == 1)
            {
                // +7 * 攻击方向 centres the box seven units ahead, so effect base x 2 with 攻击方向 −1
                // gives −5.
                this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 7 * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(18, 3.5f), "奥义剑气斩击", this.绑定角色,this, new float[] { 0, 9 }, 0.15f, 180, 1, "奥义", "浮空", 3, "空中受击1",
                    "击飞", 6, "空中受击2", "击飞", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 0, 0, 0, "水平吸附", 2*this.攻击方向, 0.3f, 20, 0, 0, "单次", 2, 0, "斩击",4);
                this.播放音效(0);
            }

            if (触发帧 == 2)
            {
                this.特效限位 = true;
            }
        }

        else if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能分身攻击")
        {
            if (触发帧 == 5)
            {
                this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(5.5f, 2f), "一技能分身攻击", this.绑定角色, this, new float[] { 0, 6 }, 0.1f, 200, 1, "一技能", "浮空", 4, 
                    "空中受击1", "僵直", 1, "地面受击1", "击飞", 4, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 24, 5, "暂无", 0, 0, 0, 0.1f, 0, "单次", 1, 0, "打击", 4);
                this.播放音效(0);
            }

            if (触发帧 == 3)
            {
                // Frames 3, 4 and 7 move the effect by 4.5, 4 and 6, each with 42. 特效限位 is set
                // only at frames 3 and 4.
                this.水平移动(4.5f, 42);
                this.特效限位 = true;
            }

            if (触发帧 == 4)
            {
                this.水平移动(4, 42);            
                this.特效限位 = true;
            }

            if(触发帧 == 7)
            {
                this.水平移动(6, 42);
            }

            if (触发帧 == 6)
            {
                this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 1 * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(5.5f, 2f), "一技能分身攻击", this.绑定角色, this, new float[] { 0, 5}, 0.15f, 200, 1, "一技能", "浮空", 2, 
                    "空中受击1", "击飞", 6, "空中受击2", "击飞", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 20, 5, "暂无", 0, 0, 0, 0.1f, 0, "单次", 1, 1, "打击",4);
                this.播放音效(0);
            }
            if (触发帧 == 9)
            {
                // The box offset grows across the three hits: 0, 1 and 2 times 攻击方向 at frames 5, 6
                // and 9.
                this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 2 * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(5, 2), "一技能分身攻击", this.绑定角色, this, new float[] { 0, 5 }, 0.2f, 300, 1, "一技能", "击飞", 6, "空中受击1",
                "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 0, 0, 10, 15, "暂无", 2 * this.攻击方向, 0.1f, 20, 0.15f, 0, "单次", 2, 2, "打击",4);
                this.播放音效(1);
            }
        }
    }
        
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标) 
    {

    }
}
