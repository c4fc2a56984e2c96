using UnityEngine;

public class 呆毛王特效脚本 : 攻击特效脚本
{
    public bool 是否命中;
    public int 循环次数;
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻剑气")
        {
            if (触发帧 == 1)
            {
                水平移动(18, 40, false);
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5, 2), "普攻", 绑定角色, this,
               new float[2] { 0.0f, 6.5f }, 0.5f, 160, 0, "普攻", "击飞", 10f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 0, 0.1f, 20f, 0.15f, 0f, "单次", 2, 1, "斩击", 3, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                循环次数 += 1;
                if (循环次数 < 1)
                {
                    特效转阶段("", 2);
                }
                else
                {
                    循环次数 = 0;
                }
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "强化剑气")
        {
            if (触发帧 == 1)
            {
                水平移动(23, 45, false);
                是否命中 = false;
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 2.5f), "普攻", 绑定角色, this,
                   new float[2] { 0.0f, 8.5f }, 0.4f, 100, 1, "普攻", "击飞", 5f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "水平吸附", 1.5f * 攻击方向, 0.1f, 20f, 0.05f, 0f, "单次", 1, 1, "斩击", 3, "暂无", "命中检测");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2.5f), "普攻", 绑定角色, this,
                        new float[2] { 0.0f, 8.0f }, 0.2f, 60, 1, "普攻", "浮空", 4f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "水平吸附", 1.5f * 攻击方向, 0.1f, 20f, 0.05f, 0f, "单次", 1, 1, "斩击", 3, "暂无", "命中检测");
            }
            if (触发帧 == 3)
            {
                循环次数 += 1;
                if (循环次数 < 2)
                {
                    特效转阶段("", 2);
                }
                else
                {
                    循环次数 = 0;
                }
            }
            if (触发帧 == 4)
            {
                if (是否命中)
                {
                    水平移动(10, 30, false);
                }
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9, 2.5f), "普攻", 绑定角色, this,
                       new float[2] { 0.0f, 9.0f }, 0.2f, 200, 1, "普攻", "击飞", 11f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 1.5f * 攻击方向, 0.1f, 20f, 0.15f, 0f, "单次", 2, 1, "斩击", 3, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能风")
        {
            if (触发帧 == 1)
            {
                水平移动(2, 10, false);

                特效限位 = true;
                是否飞行物 = true;
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13, 4f), "一技能", 绑定角色, this,
                   new float[2] { 0.0f, 7f }, 0.1f, 0, 2, "一技能", "纯吸附", 4f, "空中受击1", "纯吸附", 5f, "空中受击1", "纯吸附", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 10f, 10f, "中心吸附", 1.5f * 攻击方向, 0.1f, 12f, 0f, 0f, "单次", 1, 0, "打击", 1, "暂无", "暂无");

                生成攻击框(new Vector2(特效底座.transform.position.x + 2.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 3f), "一技能", 绑定角色, this,
                 new float[2] { 0.0f, 7.5f }, 0.1f, 180, 2, "一技能", "浮空", 3.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 15f, 10f, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.05f, 0f, "单次", 1, 0, "打击", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 2.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 3f), "一技能", 绑定角色, this,
                 new float[2] { 0.0f, 8f }, 0.2f, 280, 2, "一技能", "击飞", 12f, "空中受击1", "击飞", 13f, "空中受击1", "击飞", 13f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.2f, 0f, "单次", 2, 0, "打击", 4, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能双风")
        {
            if (触发帧 == 1)
            {
                水平移动(15, 40, false);

                特效限位 = true;
                是否飞行物 = true;
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9, 3f), "一技能", 绑定角色, this,
                   new float[2] { 0.0f, 7f }, 0.1f, 100, 1, "一技能", "浮空", 2f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "中心吸附", 1.5f * 攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 0, "打击", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 3f), "一技能", 绑定角色, this,
                 new float[2] { 0.0f, 7f }, 0.2f, 200, 1, "一技能", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 10f, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.15f, 0f, "单次", 2, 0, "打击", 4, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能剑气")
        {
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2.5f), "二技能", 绑定角色, this,
                  new float[2] { 0.0f, 5.5f }, 0.1f, 150, 1, "二技能", "浮空", 2.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 15f, 10f, "中心吸附", 0 * 攻击方向, 0.1f, 20f, 0.05f, 0f, "单次", 1, 0, "打击", 1, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2.5f), "二技能", 绑定角色, this,
                 new float[2] { 0.0f, 5.5f }, 0.2f, 200, 1, "二技能", "击飞", 11f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 10f, 10f, "暂无", 1.5f * 攻击方向, 0.1f, 15f, 0.15f, 0f, "单次", 2, 0, "打击", 4, "暂无", "暂无");
            }
        }
    }


    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "命中检测")
        {
            if (!是否命中)
            {
                是否命中 = true;
                水平移动(3, 15, false);
                循环次数 = 0;
            }
        }
    }

}
