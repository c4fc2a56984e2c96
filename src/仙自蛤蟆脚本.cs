/*
 * Animation-event logic for the toad effect object. B动画事件 branches on the name of the clip playing
 * on layer 0 and the 触发帧 number. Besides creating attack and grab boxes, it toggles 特效限位, moves
 * the effect with 水平移动, and calls 特效转阶段 at the ends of attack clips. After the entrance, tongue
 * and exit clips it jumps to the end of 蛤蟆待机. The exit clip snaps the base back to the character
 * and calls 对象池销毁 unless 特殊形态 is "普自".
 */
using UnityEngine;

public class 仙自蛤蟆脚本: 攻击特效脚本
{
    public bool 是否命中;
    /// <summary>
    /// This is set to 0 by frame 1 of 蛤蟆吐舌.
    /// </summary>
    public int 循环次数; 
    /// <summary>
    /// 动画事件自定义
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蛤蟆出场")
        {
            if (触发帧 == 1)
            {
                // The entrance turns 特效限位 on before creating its box, a 12 by 2.5 area centred on
                // the base.
                特效限位 = true;
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", 
                    new Vector2(12, 2.5f),
                    "蛤蟆唱歌",
                    绑定角色,
                    this,
                    new float[] { 0, 10 }, 
                    0.1f,50,  0,
                    "普攻", "击飞",7,
                    "空中受击1","击飞",8,
                    "空中受击1", "击飞",8,
                    "空中受击1", "暂无",0,
                    "受击动作", "", "水平击退",
                    0, 
                    1, 
                    15, 10, 
                    "暂无", 0, 
                    0.1f, 20, 0.1f, 
                    0, 
                    "单次",
                    1, 0, 
                    "打击",
                    1,
                    "暂无",
                    "仙自普攻标记"
                    );
            }
            else if (触发帧 == 2)
            {
                特效限位 = true;
                // Animator.Play with normalizedTime 1 starts 蛤蟆待机 at the end of its clip on layer
                // 0 rather than at its beginning.
                特效动画.Play("蛤蟆待机", 0, 1);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蛤蟆喷水")
        {
            if (触发帧 == 1)
            {
                // The spray box sits 5 ahead and is 12 by 2.5. In the slot where most boxes pass
                // an empty string, it passes "蛤蟆吐舌抓取", the same text the tongue grab uses as its
                // label.
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 5 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(12, 2.5f),
                    "蛤蟆喷水",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f, 100,  1,
                    "一技能", "击飞", 6,
                    "空中受击1", "击飞", 8,
                    "空中受击1", "击飞", 8,
                    "空中受击1", "击飞", 8,
                    "空中受击1", "蛤蟆吐舌抓取",
                    "水平击退",
                    1,
                    1,
                    20, 10,
                    "暂无", 0,
                    0.1f, 20, 0.1f,
                    0,
                    "单次",
                    1, 2,
                    "斩击",
                    1,
                    "暂无",
                    "仙自普攻标记"
                    );
            }
            else if (触发帧 == 2)
            {
                // The 1a, 2a and 4a clips end with this same 特效转阶段("", 0) call. Only the idle clip
                // passes 1.
                特效转阶段("",0);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蛤蟆1a")
        {
            if (触发帧 == 1)
            {
                // 1a turns the limit off while the toad moves with 水平移动(2, 30) and swings. Frames
                // 11 and 2 turn it back on.
                特效限位 = false;
                水平移动(2, 30);
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(8, 1.8f),
                    "蛤蟆1a",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f, 50,  0,
                    "普攻", "击飞", 4,
                    "空中受击1", "僵直", 0.8f,
                    "地面受击1", "暂无", 5,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    25, 20,
                    "暂无", 0,
                    0.1f, 20, 0.1f,
                    0,
                    "单次",
                    1, 0,
                    "打击",
                    1,
                    "暂无",
                    "暂无"
                    );
            }
            else if (触发帧 == 11)
            {
                // Frame 11 restores the limit without ending the stage. It is matched by equality,
                // so its place before frame 2 does not matter.
                特效限位 = true;
            }
            else if (触发帧 == 2)
            {
                特效限位 = true;
                特效转阶段("", 0);
            } 
        }
        else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蛤蟆2a")
        {
            if(触发帧 == 1)
            {
                // 2a has two hits. Frame 1 passes "中心吸附" with 6 * 攻击方向, and frame 3 passes 3 *
                // 攻击方向, half the first value in the same direction.
                特效限位 = false;
                水平移动(2, 35);
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(8, 1.8f),
                    "蛤蟆2a1",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f, 60, 0,
                    "普攻", "击飞", 6,
                    "空中受击1", "击飞", 8,
                    "空中受击1", "击飞", 8,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    0, 0,
                    "中心吸附",
                    6 * 攻击方向,0.1f, 30, 0.1f,
                    0,
                    "单次",
                    1, 1,
                    "打击",
                    1,
                    "暂无",
                    "暂无"
                    );
            }
            else if(触发帧 == 2)
            {
                // Between the two hits the toad moves with 水平移动(3, 15) and the limit goes back on.
                水平移动(3, 15);
                特效限位 = true;
            }
            else if (触发帧 == 3)
            {
                水平移动(2, 35);
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(8, 1.8f),
                    "蛤蟆2a2",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f, 80, 0,
                    "普攻", "浮空", 5,
                    "空中受击1", "击飞", 8,
                    "空中受击1", "击飞", 8,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    0, 0,
                    "中心吸附",
                    3* 攻击方向,0.1f, 30, 0.1f,
                    0,
                    "单次",
                    1, 1,
                    "打击",
                    1,
                    "暂无",
                    "暂无"
                    );
                // The limit is switched off right after the second box is created, and frame 4
                // leaves it off after ending the stage.
                特效限位 = false;
            }
            else if (触发帧 == 4)
            {
                特效转阶段("",0);
                特效限位 = false;
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蛤蟆4a")
        {
            if (触发帧 == 1)
            {
                // Unlike 1a and 2a, 4a keeps 特效限位 on for both hits, and each hit frame calls
                // 水平移动(6, 60).
                特效限位 = true;
                水平移动(6,60);
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(8, 1.8f),
                    "蛤蟆4a1",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f, 50, 0,
                    "普攻", "击飞", 6,
                    "空中受击1", "击飞", 8,
                    "空中受击1", "击飞", 8,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    72, 60,
                    "暂无",
                    0, 
                    0.1f, 20, 0.1f,
                    0,
                    "单次",
                    1, 1,
                    "打击",
                    1,
                    "暂无",
                    "暂无"
                    );
            }
            else if (触发帧 == 2)
            {
                特效限位 = true;
                水平移动(6, 60);
                // The second 4a hit uses 80 instead of 50, 击飞 values of 10 and 12, 54 in place of
                // 60, and a count pair of 1, 4. This clip has no frame-3 branch, so a frame-3
                // event does nothing.
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(8, 1.8f),
                    "蛤蟆4a2",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f, 80, 0,
                    "普攻", "击飞", 10,
                    "空中受击1", "击飞", 12,
                    "空中受击1", "击飞", 12,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    72, 54,
                    "暂无",
                    0,
                    0.1f, 20, 0.1f,
                    0,
                    "单次",
                    1, 4,
                    "打击",
                    1,
                    "暂无",
                    "暂无"
                    );
            }
            else if (触发帧 == 4)
            {
                特效转阶段("",0);
                特效限位 = false;
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蛤蟆待机")
        {
            if (触发帧 == 2)
            {
                // This is the only place in this class that passes 1 to 特效转阶段.
                特效转阶段("",1);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蛤蟆吐舌")
        {
            if (触发帧 == 1)
            {
                循环次数 = 0;
            }
            else if (触发帧 == 2)
            {
                // The tongue grab is a 12 by 2.3 box 5 ahead, of the "固定抓取" kind, with 6 * 攻击方向
                // where the ultimate's grabs pass 0. It ends with "蛤蟆吐舌抓取命中", but this class does
                // not override 抓取回调.
                生成抓取框
                    (
                    new Vector2(特效底座.transform.position.x + 5 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(12, 2.3f),
                    "蛤蟆吐舌抓取",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.2f,150,  1,
                    "二技能", true,
                    "蛤蟆吐舌抓取", "固定抓取", 1,
                    "抓取受击1", 2.5f,
                    "蛤蟆吐舌抓取",
                    6 * 攻击方向,
                    "暂无",
                    2, 1,
                    10, 20, 0,
                    0,
                    "单次",
                    3, 1,
                    "斩击",
                    1,
                    "暂无",
                    "暂无",
                    "蛤蟆吐舌抓取命中"
                    );
            }
            else if (触发帧 == 4)
            {
                // Frame 4 squeezes with a 14 by 2.5 box 6 ahead, using 200 and a 击飞 value of 16 in
                // the last slot. Its hits are tagged "仙自普攻标记".
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(14, 2.5f),
                    "蛤蟆榨汁",
                    绑定角色,
                    this,
                    new float[] { 0, 9 },
                    0.1f,  200,  1,
                    "二技能", "击飞", 8,
                    "空中受击1", "击飞", 10,
                    "空中受击1", "击飞", 10,
                    "空中受击1", "击飞", 16,
                    "空中受击1", "蛤蟆吐舌抓取",
                    "水平击退",
                    0,
                    1,
                    0, 0,
                    "暂无",
                    0,
                    0.1f, 20, 0.2f,
                    0,
                    "单次",
                    3, 2, 
                    "斩击", 
                    1,
                    "暂无",
                    "仙自普攻标记"
                    );
            }
            else if (触发帧 == 5)
            {
                // The tongue clip ends by jumping to the end of the idle clip, as the entrance
                // does.
                特效动画.Play("蛤蟆待机", 0, 1);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "蛤蟆退场")
        {
            if (触发帧 == 1)
            {
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(10, 2.5f),
                    "蛤蟆唱歌",
                    绑定角色,
                    this,
                    new float[] { 0, 8 },
                    0.1f,100,  0,
                    "普攻", "击飞", 4,
                    "空中受击1", "击飞", 5,
                    "空中受击1", "击飞", 5,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    15, 10,
                    "暂无",
                    0,
                    0.1f, 20, 0.1f,
                    0,
                    "单次",
                    1, 0,
                    "打击",
                    1,
                    "暂无",
                    "仙自普攻标记"
                    );
            }
            else if (触发帧 == 3)
            {
                // Frame 3 moves the base to the x and y of 绑定角色.底座位置 and sets z to 0.
                特效底座.transform.position = new Vector3(绑定角色.底座位置.transform.position.x, 绑定角色.底座位置.transform.position.y, 0);
            }
            else if (触发帧 == 4)
            {
                // Frame 4 calls 对象池销毁 only when 特殊形态 is not "普自". In the "普自" form the effect
                // stays, and frame 5 returns it to the end of the idle clip.
                if(绑定角色.GetComponent<仙自>().特殊形态 != "普自")
                {
                    对象池销毁();
                }
            }
            else if(触发帧 == 5)
            {
                特效动画.Play("蛤蟆待机", 0, 1);
            }
        }
    }
    /// <summary>
    /// A hit tagged "仙自普攻标记" resets the 仙自 timer to 1.5 and stores the target, as in the other
    /// effect script. Any other text is ignored.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 绑定角色,Character 命中目标)
    {
        if (回调效果 == "仙自普攻标记")
        {
            绑定角色.GetComponent<仙自>().仙自普攻标记目标计时 = 1.5f;
            绑定角色.GetComponent<仙自>().仙自普攻标记目标 = 命中目标;
        }
    }
}
