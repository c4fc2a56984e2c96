/*
 * Drives the hit logic of one 仙自 effect object from animation events. B动画事件 reads the name of the
 * clip playing on Animator layer 0 and, together with the event's 触发帧 number, picks which attack
 * box, grab box or camera close-up to create. Each box is placed relative to 特效底座 and mirrored by
 * 攻击方向. Boxes that end with "仙自普攻标记" or "仙自奥义彩蛋检测" carry the same text that 命中回调 compares. On a
 * hit, 命中回调 either stores a marked target on the character's 仙自 component or shows a colour flash
 * and a subtitle chosen by the target. 抓取回调 records a grabbed enemy on that same component.
 */
using UnityEngine;

/// <summary>
/// Overrides only the animation-event hook and the two callbacks. The animator, base, direction,
/// bound character and box builders are used here but not declared in this class.
/// </summary>
public class 仙自特效脚本 : 攻击特效脚本
{
    public bool 是否命中;
    public int 循环次数;
    /// <summary>
    /// 动画事件自定义
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        // The clip name is compared as exact text on every event, so renaming a clip in the
        // animator makes its branch do nothing.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "五右卫门改")
        {
            if (触发帧 == 1)
            {
                // This is the first hit of 五右卫门改. The box centre is 10 units ahead of the base
                // along 攻击方向, so a base at x 2 with 攻击方向 -1 gives x -8. The box is 21 by 2.3 and
                // labelled 一技能火.
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", 
                    new Vector2(21, 2.3f),
                    "一技能火",
                    绑定角色,
                    this,
                    new float[] { 0, 4.5f }, 
                    0.1f,100,  1,
                    "一技能", "浮空",3,
                    "空中受击1","击飞",6,
                    "空中受击1", "击飞",6,
                    "空中受击1", "暂无",0,
                    "受击动作", "", "水平击退",
                    1, 
                    1, 
                    7, 5, 
                    "暂无", 0, 
                    0.1f, 20, 0, 
                    0, 
                    "单次",
                    1, 1, 
                    "属性",
                    1,
                    "暂无",
                    "仙自普攻标记"
                    );
            }
            else if (触发帧 == 2)
            {
                // The second hit keeps the first box's position and size but raises several
                // numbers: 150 instead of 100, 击飞 values of 10 and 12, 15 and 8 instead of 7 and
                // 5, 0.15 instead of 0, and a count pair of 2, 1. It also passes "闪红" instead of
                // "暂无".
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(21, 2.3f),
                    "一技能火2",
                    绑定角色,
                    this,
                    new float[] { 0, 4.8f },
                    0.1f, 150, 1,
                    "一技能", "击飞", 10,
                    "空中受击1", "击飞", 12,
                    "空中受击1", "击飞", 12,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    1,
                    1,
                    15, 8,
                    "暂无", 0,
                    0.1f, 20, 0.15f,
                    0,
                    "单次",
                    2, 1,
                    "属性",
                    1,
                    "闪红",
                    "仙自普攻标记"
                    );
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻6a火")
        {
            // Both 普攻6a火 boxes sit 7 units ahead and are 15 by 1.5.
            if (触发帧 == 1)
            {
                // "水平吸附" is paired with 0 * 攻击方向, which is 0 in either direction.
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 7 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(15, 1.5f),
                    "普攻火",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f, 40, 0,
                    "普攻", "浮空", 3,
                    "空中受击1", "击飞", 6,
                    "空中受击1", "击飞", 6,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    0, 
                    0,
                    "水平吸附", 
                    0 * 攻击方向,
                    0.1f, 10, 0, 
                    0, 
                    "单次", 
                    1, 0,
                    "属性",
                    1,
                    "暂无",
                    "仙自普攻标记"
                    );
            }
            else if (触发帧 == 2)
            {
                // The follow-up hit uses the same placement, with 120 instead of 40, 击飞 values of
                // 10, 0.2 instead of 0 at the end of the timing triple, a count pair of 2, 0, and
                // "闪红".
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 7 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(15, 1.5f),
                    "普攻火2",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f, 120,  0,
                    "普攻", "击飞", 10,
                    "空中受击1", "击飞", 10,
                    "空中受击1", "击飞", 10,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    0, 0,
                    "水平吸附",
                    0 * 攻击方向,
                    0.1f, 10, 0.2f,
                    0,
                    "单次",
                    2, 0,
                    "属性",
                    1,
                    "闪红",
                    "仙自普攻标记"
                    );
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "毛针千本改")
        {
            if (触发帧 == 1)
            {
                // 毛针千本改 hits sit 8 units ahead in 18 by 1.8 boxes and pass "斩击" where the fire
                // hits pass "属性".
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(18, 1.8f),
                    "普攻毛针1",
                    绑定角色,
                    this,
                    new float[] { 0, 6.5f },
                    0.1f, 40, 0,
                    "普攻", "浮空", 4,
                    "空中受击1", "击飞", 6,
                    "空中受击1", "击飞", 6,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    15, 10,
                    "水平吸附",
                    0 * 攻击方向,
                    0.1f, 10, 0,
                    0,
                    "单次",
                    1, 1,
                    "斩击",
                    1,
                    "暂无",
                    "仙自普攻标记"
                    );
            }
            else if (触发帧 == 2)
            {
                // The second needle hit replaces "水平吸附" with "暂无" but keeps 0 * 攻击方向. It uses 15,
                // 15, 0.15 and the second of the {0, 7} pairs.
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(18, 1.8f),
                    "普攻毛针2",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f, 120, 0,
                    "普攻", "击飞", 10,
                    "空中受击1", "击飞", 12,
                    "空中受击1", "击飞", 12,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    15, 15,
                    "暂无",
                    0 * 攻击方向,
                    0.1f, 10, 0.15f,
                    0,
                    "单次",
                    1, 1,
                    "斩击",
                    1,
                    "暂无",
                    "仙自普攻标记"
                    );
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "荡秋千后续水坑")
        {
            // 荡秋千后续水坑 spreads five hits across frames 1 to 5, moving the box 2 units further
            // forward each time. With 攻击方向 1 and the base at x 0, the centres are 2, 4, 6, 8 and
            // 10. All five boxes are 6 by 2 and share the label 荡秋千水坑.
            if (触发帧 == 1)
            {
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(6, 2),
                    "荡秋千水坑",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f, 60,  1,
                    "二技能", "击飞", 3,
                    "空中受击1", "击飞", 3,
                    "空中受击1", "击飞", 3,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    30, 10,
                    "暂无",
                    0,
                    0.1f, 20, 0,
                    0,
                    "单次",
                    1, 0,
                    "斩击",
                    1,
                    "暂无",
                    "仙自普攻标记"
                    );
            }
            else if (触发帧 == 2)
            {
                // This box matches frame 1 apart from the offset of 4 and a count pair of 1, 1 in
                // place of 1, 0.
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 4 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(6, 2),
                    "荡秋千水坑",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f,60,1,
                    "二技能", "击飞", 3,
                    "空中受击1", "击飞", 3,
                    "空中受击1", "击飞", 3,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    30, 10,
                    "暂无",
                    0,
                    0.1f, 20, 0,
                    0,
                    "单次",
                    1, 1,
                    "斩击",
                    1,
                    "暂无",
                    "仙自普攻标记"
                    );
            }
            else if (触发帧 == 3)
            {
                // Frames 3 and 4 differ from frame 2 only in their offsets of 6 and 8.
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(6, 2),
                    "荡秋千水坑",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f, 60,1,
                    "二技能", "击飞", 3,
                    "空中受击1", "击飞", 3,
                    "空中受击1", "击飞", 3,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    30, 10,
                    "暂无",
                    0,
                    0.1f, 20, 0,
                    0,
                    "单次",
                    1, 1,
                    "斩击",
                    1,
                    "暂无",
                    "仙自普攻标记"
                    );
            }
            else if (触发帧 == 4)
            {
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(6, 2),
                    "荡秋千水坑",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f, 60,1,
                    "二技能", "击飞", 3,
                    "空中受击1", "击飞", 3,
                    "空中受击1", "击飞", 3,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    30, 10,
                    "暂无",
                    0,
                    0.1f, 20, 0,
                    0,
                    "单次",
                    1, 1,
                    "斩击",
                    1,
                    "暂无",
                    "仙自普攻标记"
                    );
            }
            else if (触发帧 == 5)
            {
                // The last puddle hit, at offset 10, is the heaviest. It uses 0.15 in place of
                // 0.1, 100 in place of 60, 击飞 values of 10, 15 instead of 30, and 0.2 at the end
                // of the timing triple.
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(6, 2),
                    "荡秋千水坑",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.15f, 100, 1,
                    "二技能", "击飞", 10,
                    "空中受击1", "击飞", 10,
                    "空中受击1", "击飞", 10,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    15, 10,
                    "暂无",
                    0,
                    0.1f, 20, 0.2f,
                    0,
                    "单次",
                    1, 1,
                    "斩击",
                    1,
                    "暂无",
                    "仙自普攻标记"
                    );
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "仙自奥义蛤蟆背景")
        {
            if (触发帧 == 1)
            {
                // Frame 1 of the ultimate opens with a 20 by 4 grab box centred on the base, since
                // 0 * 攻击方向 is always 0, followed by a camera close-up.
                生成抓取框
                    (
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(20, 4),
                    "奥义声波抓取后续",
                    绑定角色,
                    this,
                    new float[] { 0, 8 },
                    0.4f,200,2,
                    "奥义", true, 
                    "奥义声波抓取后续","原地抓取", 3,
                    "抓取受击1", 2.5f,
                    "奥义声波抓取",
                    - 攻击方向 * 0,
                    "暂无",
                    2, 1,
                    10, 20, 0,
                    0,
                    "单次",
                    3, 0,
                    "暂无",
                    1,
                    "闪蓝",
                    "暂无",
                    "暂无"
                    );

                // The close-up point is 5 above the base (y + -1 + 6). The later close-ups keep
                // the same -1 and change only the added height, to 21, 16 or 6.
                战斗通用事件.Instance.镜头特写不限位
                    (
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + -1 + 6),
                    20 ,2 ,1.3f 
                    );
            }
            else if (触发帧==2)
            {
                // Frame 2 adds a light 8 by 4 box, 奥义浮空, with 击飞 values of 1. Its final "暂无"
                // matches no branch of 命中回调.
                生成攻击框
                    (
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(8, 4),
                    "奥义浮空",
                    绑定角色,
                    this,
                    new float[] { 0, 7 },
                    0.1f, 30, 1,
                    "奥义", "击飞", 1,
                    "空中受击1", "击飞", 1,
                    "空中受击1", "击飞", 1,
                    "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退",
                    0,
                    1,
                    0, 0,
                    "暂无",
                    0,
                    0.1f, 20, 0,
                    0,
                    "单次",
                    1, 0,
                    "斩击",
                    1,
                    "暂无",
                    "暂无"
                    );
            }
            else if (触发帧 == 33)
            {
                // Frame 33 raises the camera to base y + 20. Because each branch is a plain
                // equality test, placing it before frame 3 changes nothing.
                战斗通用事件.Instance.镜头特写不限位
                   (
                   new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + -1 + 21),
                   60, 1, 1.2f
                   );
            }
            else if (触发帧 == 3)
            {
                // Frame 3 sets the close-up 15 above the base, between the frame-33 height of 20
                // and the frame-4 height of 5.
                战斗通用事件.Instance.镜头特写不限位
                   (
                   new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + -1 + 16),
                   60, 1, 1.2f
                   );

            }
            else if (触发帧 == 4)
            {
                // This close-up passes a fifth argument, 20, which the other close-up calls here
                // leave out.
                战斗通用事件.Instance.镜头特写不限位
                   (
                   new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + -1 + 6),
                   60, 2, 1.1f, 20
                   );
                // The second grab, 奥义扎地, is 12 by 4. It uses 600 where the opening grab uses 200,
                // sets the target action to "躺地", and passes "闪白".
                生成抓取框
                    (
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座",
                    new Vector2(12, 4),
                    "奥义扎地",
                    绑定角色,
                    this,
                    new float[] { 0, 8 },
                    0.4f, 600, 2,
                    "奥义", true,
                    "奥义扎地", "原地抓取", 0,
                    "躺地", 2.3f,
                    "奥义声波抓取后续",
                    攻击方向 * 0,
                    "暂无",
                    2, 1,
                    10,20, 0,
                    0,
                    "单次",
                    3, 0,
                    "暂无",
                    1,
                    "闪白",
                    "暂无",
                    "暂无"
                    );

               
            }
            else if(触发帧 == 5)
            {
                // Frame 5 is a small 8 by 4 damage box with a count pair of 1, 2.
                生成攻击框
                   (
                   new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                   "跟随底座",
                   new Vector2(8, 4),
                   "奥义扎地伤害",
                   绑定角色,
                   this,
                   new float[] { 0, 8 },
                   0.1f, 60, 1,
                   "奥义", "击飞", 1,
                   "空中受击1", "击飞", 1,
                   "空中受击1", "击飞", 1,
                   "空中受击1", "暂无", 0,
                   "受击动作", "", "水平击退",
                   0,
                   1,
                   0, 0,
                   "暂无",
                   0,
                   0.1f, 20, 0,
                   0,
                   "单次",
                   1, 2,
                   "斩击",
                   1,
                   "暂无",
                   "暂无"
                   );
            }
            else if (触发帧 == 6)
            {
                // Frame 6 is the ultimate's finisher: 12 by 4, 360, and every 击飞 slot at 8. It is
                // the only box in this class ending with "仙自奥义彩蛋检测", so only its hits reach the
                // subtitle branch of 命中回调.
                生成攻击框
                   (
                   new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                   "跟随底座",
                   new Vector2(12, 4),
                   "奥义扎地击飞",
                   绑定角色,
                   this,
                   new float[] { 0, 8 },
                   0.1f, 360, 1,
                   "奥义", "击飞", 8,
                   "空中受击1", "击飞", 8,
                   "空中受击1", "击飞", 8,
                   "空中受击1", "击飞", 8,
                   "空中受击1",
                   "",
                   "水平击退",
                   0,
                   1,
                   0, 0,
                   "暂无",
                   0,
                   0.1f, 20, 0.2f,
                   0,
                   "单次",
                   1, 1,
                   "斩击",
                   1,
                   "暂无",
                   "仙自奥义彩蛋检测"
                   );

                // The camera returns to 5 above the base, passing 10 where frames 3 and 4 pass 60.
                战斗通用事件.Instance.镜头特写不限位
                    (
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + -1 + 6),
                    10, 2, 1.1f
                    );
            }
            else if (触发帧 == 7)
            {
                // Frame 7 keeps the same point but passes 1 and 1 instead of 2 and 1.1.
                战斗通用事件.Instance.镜头特写不限位
                   (
                   new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y + -1 + 6),
                   10, 1, 1
                   );
            }
            else if(触发帧 == 8)
            {
                // This is the only 镜头恢复 call in this class. If the clip is cut off before frame 8,
                // nothing here restores the camera.
                战斗通用事件.Instance.镜头恢复();
            }
        }
    }
    /// <summary>
    /// Only two callback texts are handled, and any other text, including "暂无", does nothing. The
    /// parameter 绑定角色 hides the member of the same name, so both branches act on the character
    /// passed in.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "仙自普攻标记")
        {
            // Each new hit resets the timer to 1.5 and overwrites the stored target, so only the
            // latest target is kept. The character must carry a 仙自 component.
            绑定角色.GetComponent<仙自>().仙自普攻标记目标计时 = 1.5f;
            绑定角色.GetComponent<仙自>().仙自普攻标记目标 = 命中目标;
        }
        else if(回调效果 == "仙自奥义彩蛋检测")
        {
            // Every hit of the finisher calls 反色(0.2f) on the main camera's RadialBlur, before and
            // regardless of the name checks below.
            Camera.main.GetComponent<RadialBlur>().反色(0.2f);
            // The subtitle is picked from the name of the target's parent object. Unity appends
            // "(Clone)" to instantiated objects, so each name is a prefab name plus that suffix. A
            // parent matching none of the eight names gets only the colour effect.
            if(命中目标.transform.parent.name == "六道集结(Clone)")
            {
                // Each subtitle is shown with 2 as the second argument of 字幕显示.
                显示UI脚本.Instance.字幕显示("游龙当归海，海不迎我自来也！",2);
            }
            else
            if (命中目标.transform.parent.name == "六道天道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("我永远不会放弃", 2);
            }
            else
            if (命中目标.transform.parent.name == "六道修罗道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("我应该教过你不管面对任何对手都不能掉以轻心", 2);
            }
            else
            if (命中目标.transform.parent.name == "六道地狱道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("能把完全死掉的三个人复活的忍术怎么可能会有", 2);
            }
            else
            if (命中目标.transform.parent.name == "六道畜生道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("别想使用通灵之术！", 2);
            }
            else
            if (命中目标.transform.parent.name == "六道人间道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("抓住你身后的破绽了!", 2);
            }
            else
            if (命中目标.transform.parent.name == "六道饿鬼道(Clone)")
            {
                显示UI脚本.Instance.字幕显示("用近身战确认一下吧", 2);
            }
            else
            if (命中目标.transform.parent.name == "疾风鸣人(Clone)")
            {
                显示UI脚本.Instance.字幕显示("之后就全部托付给你了，鸣人...", 2);
            }
        }
    }
    /// <summary>
    /// On "奥义声波抓取命中" this stores the grabbed target and sets 仙自奥义抓取命中. Unlike 命中回调, it writes
    /// through the member 绑定角色 rather than the 特效绑定角色 parameter.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "奥义声波抓取命中")
        {
            绑定角色.GetComponent<仙自>().奥义抓取命中敌人 = 命中目标;
            绑定角色.GetComponent<仙自>().仙自奥义抓取命中 = true;
        }
    }

}
