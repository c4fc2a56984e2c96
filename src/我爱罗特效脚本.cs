/*
 * Drives an attack effect derived from 攻击特效脚本. Each frame it can move one chosen child object
 * along y at a set speed, and it can keep the effect pinned in front of the bound character's
 * base. Animation events arrive in B动画事件 with a frame code. The handler reads the name of the clip
 * playing on layer 0 of 特效动画, then, per clip and code, plays sounds, shakes the screen and spawns
 * attack or grab boxes placed relative to 特效底座 and mirrored by 攻击方向. Two reserved codes instead
 * clear pit references on the bound character's 我爱罗 component. 子物体竖直位移 arms the vertical motion
 * that Update then performs, and frame 1 of the 强化1a and 强化2a clips switches following off.
 */
using UnityEngine;

/// <summary>
/// Members such as 绑定角色, 特效底座, 攻击方向 and 特效动画 are read throughout but are not declared here; they
/// come from the base class.
/// </summary>
public class 我爱罗特效脚本:攻击特效脚本
{
    /// <summary>
    /// Only element 0 is read, by the frame-0 event of 我爱罗强化3a, so the array needs at least one
    /// entry whenever that event can fire, or the index throws.
    /// </summary>
    public GameObject [] 子物体;
    /// <summary>
    /// When true, Update snaps the effect each frame to 3 units along 攻击方向 from the bound
    /// character's 底座位置; frame 1 of 强化1a and 强化2a clears it.
    /// </summary>
    public bool 是否跟随角色;
    /// <summary>
    /// Gate for the vertical motion in Update; in this file it is only ever set true, by 子物体竖直位移.
    /// </summary>
    public bool 是否上升;
    public GameObject 上升子物体;
    /// <summary>
    /// Units per second added to the child's y; negative values move it down, e.g. the -24 from
    /// 强化3a lowers it by 0.48 in a 0.02 s frame.
    /// </summary>
    public float 上升速度;
    public bool 是否设置界限;
    /// <summary>
    /// Offset above this effect's y, used only when 是否设置界限 is true; 子物体竖直位移 resets it to 0 when no
    /// limit is requested.
    /// </summary>
    public float 界限;

    /// <summary>
    /// Runs the base Update first, then moves the child, then repositions the effect, so the
    /// child's x snaps to the effect's x from before this frame's follow step.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        // Nothing moves until 子物体竖直位移 has assigned a child.
        if (上升子物体 != null)
        {
            // Motion runs only while the child is strictly above this effect's own y and 是否上升 is
            // set; once the child is at or below it, the whole block is skipped.
            if (上升子物体.transform.position.y > transform.position.y && 是否上升)
            {
                if (是否设置界限)
                {
                    // With a limit, the child moves only while it is above the effect's y plus 界限;
                    // e.g. effect y 0 and 界限 2: a child at 3 keeps moving, a child at 1.5 is left
                    // in place.
                    if (上升子物体.transform.position.y > transform.position.y + 界限)
                    {
                        // Assigning a Vector2 to position sets z to 0 and pins x to the effect's
                        // x, so only y carries the motion.
                        上升子物体.transform.position = new Vector2(transform.position.x, 上升子物体.transform.position.y + Time.deltaTime * 上升速度);
                    }
                }
                else
                {
                    上升子物体.transform.position = new Vector2(transform.position.x, 上升子物体.transform.position.y + Time.deltaTime * 上升速度);
                }
                // Checked after the move, so a step that carries the child below the effect's y
                // calls the inherited 停止移动 in that same frame.
                if (上升子物体.transform.position.y < transform.position.y)
                {
                    停止移动();
                }
            }

        }

        if (是否跟随角色)
        {
            // As with the child, z becomes 0 here; e.g. with 攻击方向 1 and 底座位置 at x 10 the effect
            // sits at x 13, and with -1 at x 7.
            transform.position = new Vector3(绑定角色.底座位置.transform.position.x +3*攻击方向, 绑定角色.底座位置.transform.position.y);
        }

    }
    /// <summary>
    /// Arms the vertical motion that Update performs; the parameters shadow the fields of the same
    /// names, hence the this. qualifiers.
    /// </summary>
    void 子物体竖直位移(GameObject 子物体,float 速度,bool 是否设置界限,float 界限)
    {
        是否上升 = true;
        上升子物体 = 子物体;
        上升速度 = 速度;
        this.是否设置界限 = 是否设置界限;
        // Clearing 界限 when no limit is asked stops a value from an earlier call from staying in
        // the field.
        if (是否设置界限)this.界限 = 界限;
        else this.界限 = 0;
    }
    /// <summary>
    /// Public entry that forwards a clip name and an optional int, default 0, to the inherited
    /// 特效转阶段.
    /// </summary>
    public void 我爱罗动画转(string 动画, int a = 0) {
        特效转阶段(动画, a);
    }
    /// <summary>
    /// Codes are compared per clip, so the same code does different work depending on which clip is
    /// playing; within a clip each if is independent, and a code that no branch lists does nothing.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        // These two codes are handled before any clip lookup and return early, so they act
        // whatever clip is playing, nulling the 一技能沙坑 or 二技能沙坑 field of the bound character's 我爱罗
        // component.
        if (触发帧 == 114514)
        {
            绑定角色.GetComponentInChildren<我爱罗>().一技能沙坑 = null;
            return;
        }
        if (触发帧 == 114515)
        {
            绑定角色.GetComponentInChildren<我爱罗>().二技能沙坑 = null;
            return;
        }
        // The clip name comes from the first clip info on layer 0; if no clip is playing there,
        // the returned array is empty and indexing it throws. Each else-if branch repeats this
        // lookup.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "我爱罗1a")
        {//普攻1
            // Box positions are 特效底座's position plus an x offset times 攻击方向, so they mirror with
            // it: here, with 攻击方向 1 the box centre is at x + 3, with -1 at x − 3.
            if (触发帧 == 0)
            {
                播放音效(1);
                特效限位 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 3 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "普攻", 绑定角色, this, new float[] { 0, 5 }, 0.2f, 150, 0,
                                  "普攻", "击飞", 6, "空中受击2", "僵直", 0.6f, "地面受击2", "暂无", 7, "空中受击2", "暂无", 10f, "空中受击2", "风影2技能刺抓取", "水平击退", 0, 1, 10, 7, "暂无", 0, 0, 0, 0, 0,
                                    "单次", 1, 1, "自定义", 3, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "我爱罗2a")
        {//普攻2
            if (触发帧 == 0)
            {
                播放音效(2);
                特效限位 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 5 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16, 2), "普攻", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 50, 0,
                                  "普攻", "浮空", 2, "空中受击2", "浮空", 2, "空中受击2", "浮空", 1, "空中受击2", "暂无", 10f, "空中受击2", "风影2技能刺抓取", "水平击退", 0, 1, 16, 10, "中心吸附", 6 * 攻击方向, 0.1f, 40, 0, 0,
                                    "单次", 1, 1, "自定义", 3, "暂无", "暂无");
            }
            // The second event keeps the 5-unit offset but spawns a box sized 17 by 2 instead of
            // 16 by 2, and adds a screen shake.
            if (触发帧 == 1)
            {
                播放音效(2);
                播放音效(3);
                战斗通用事件.Instance.屏幕抖动("", 1);
                特效限位 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 5 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(17, 2), "普攻", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 60, 0,
                                  "普攻", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "暂无", 10f, "空中受击2", "风影2技能刺抓取", "水平击退", 0, 1, 10, 10, "暂无", 0, 0, 0, 0.1f, 0,
                                     "暂无", 1, 2, "自定义", 3, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "我爱罗3a")
        {//普攻3
            if (触发帧 == 0)
            {
                播放音效(2);
                特效限位 = true;
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 4 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2), "普攻", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 160, 0,
                                  "普攻", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "暂无", 10f, "空中受击2", "风影2技能刺抓取", "水平击退", 0, 1, 10, 10, "暂无", 0, 0, 0, 0.35f, 0,
                                     "暂无", 3, 3, "自定义", 3, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "我爱罗4a")
        {//普攻4
            if (触发帧 == 0)
            {
                播放音效(1);
                播放音效(2);
                特效限位 = true;
                战斗通用事件.Instance.屏幕抖动("", 2);
                // Frame 0 spawns a grab box at 特效底座's own position with no offset; the frame-1 hit
                // uses 0 times 攻击方向, which also lands on the base.
                生成抓取框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "我爱罗普攻抓取", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 100, 1,
                  "普攻", true, "我爱罗普攻抓取", "固定抓取", 3.5f, "抓取受击2", 2.5f, "我爱罗普攻抓取", 0, "暂无", 2, 1, 10, 20, 0, 0, "自定义", 3, 1, "暂无", 0, "暂无", "暂无", "暂无");
            }
            if (触发帧 == 1)
            {
                播放音效(0);
                特效限位 = true;
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x +0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 2), "普攻", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 150, 0,
                 "普攻", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击2", "我爱罗普攻抓取", "水平击退", 0, 1, 10, 10, "暂无", 0, 0, 0, 0.2f, 0,
                  "暂无", 3, 0, "自定义", 2, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "我爱罗强化1a")
        {//强化1
            if (触发帧 == 0)
            {
                播放音效(2);
                播放音效(3);
                特效限位 = true;
                战斗通用事件.Instance.屏幕抖动("", 1);
                // 强化1a and 强化2a pass identical arguments here and at frame 1, so editing one
                // clip's branch without the other makes the two diverge.
                生成攻击框(new Vector2(特效底座.transform.position.x + 4.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 2), "普攻", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 180,
                    0, "普攻", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "暂无", 10, "空中受击2", "风影2技能刺抓取",
                    "水平击退", 1, 1, 10, 10, "暂无", 0, 0, 0, 0.1f, 0, "单次", 2, 1, "自定义", 3, "暂无", "暂无");
            }
            if (触发帧 == 1)
            {
                // Stops the follow step in Update, leaving the effect at its last snapped
                // position.
                是否跟随角色 = false;
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "我爱罗强化2a")
        {//强化2
            if (触发帧 == 0)
            {
                播放音效(2);
                播放音效(3);
                特效限位 = true;
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 4.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 2), "普攻", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 180,
                    0, "普攻", "击飞", 10, "空中受击1", "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "暂无", 10, "空中受击2", "风影2技能刺抓取",
                    "水平击退", 1, 1, 10, 10, "暂无", 0, 0, 0, 0.1f, 0, "单次", 2, 1, "自定义", 3, "暂无", "暂无");
            }
            if (触发帧 == 1)
            {
                是否跟随角色 = false;
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "我爱罗强化3a")
        {//强化3
            if (触发帧 == 0)
            {
                播放音效(1);
                // This box is 1 unit behind the base, and its position is computed before the 水平移动
                // call below runs.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1*攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2), "普攻", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 50,
                    0, "普攻", "浮空", 2, "空中受击1", "浮空", 2, "空中受击1", "浮空", 2, "空中受击1", "暂无", 10, "空中受击2", "风影2技能刺抓取",
                    "水平击退", 1, 1, 25, 7, "水平吸附", 6 * 攻击方向, 0.1f, 50, 0.1f, 0, "单次", 2, 2, "自定义", 3, "暂无", "暂无");
                水平移动(8, 45);
                // Starts moving child 0 downward at 24 units per second with no limit; Update
                // moves it only while it is above this effect's y.
                子物体竖直位移( 子物体[0],-24,false,0);
                特效限位 = true;
            }
            if (触发帧 == 1)
            {
                播放音效(2);
                播放音效(0);
                战斗通用事件.Instance.屏幕抖动("", 1);
                // The second event puts the box 1 unit ahead instead of behind, sized 14 by 2.2.
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 2.2f), "普攻", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 150,
                    0, "普攻", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 10, "空中受击2", "风影2技能刺抓取",
                    "水平击退", 1, 1, 10, 10, "暂无", 0, 0, 0, 0.2f, 0, "单次", 2, 0, "自定义", 4, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "我爱罗2技能")
        {//技能1
            if (触发帧 == 0)
            {
                播放音效(7);
                // Frames 0 and 1 repeat a 20 by 2.5 box 6 units ahead; frame 2 follows with a 22
                // by 2.7 box and the largest shake argument used in this file, 3.
                生成攻击框(new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20,2.5f), "二技能", 绑定角色, this, new float[] { 0, 7 }, 0.1f, 100, 1,
                    "二技能", "浮空", 2, "空中受击2", "浮空", 2, "空中受击2", "浮空", 2, "空中受击2", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10, 10, "水平吸附",
                    6 * 攻击方向, 0.1f, 50, 0, 0, "单次", 1, 4, "自定义", 3, "暂无", "暂无");
            }
            if (触发帧 == 1)
            {
                播放音效(7);
                生成攻击框(new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 7 }, 0.1f, 100, 1,
                   "二技能", "浮空", 2, "空中受击2", "浮空", 2, "空中受击2", "浮空", 2, "空中受击2", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10, 10, "水平吸附",
                   6 * 攻击方向, 0.1f, 30, 0, 0, "单次", 1, 4, "自定义", 3, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                播放音效(11);
                生成攻击框(new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 2.7f), "二技能", 绑定角色, this, new float[] { 0, 7 }, 0.1f, 300, 1,
                  "二技能", "击飞", 15, "空中受击2", "击飞", 17, "空中受击2", "击飞", 17, "空中受击2", "暂无", 0, "受击动作", "", "暂无", 1, 1, 100, 20, "暂无", 0, 0, 0, 0.3f, 0, "暂无", 3, 5, "自定义", 2, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
                播放音效(2);
            }
            if (触发帧 == 3)
            {
                // Frame 3 asks the bound character's 我爱罗 component to create the pit at the base
                // position with the current 攻击方向.
                绑定角色.GetComponentInChildren<我爱罗>().生成二技能沙坑( 特效底座.transform.position, 攻击方向);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "我爱罗2技能2段")
        {//技能2段
            if (触发帧 == 0)
            {
                播放音效(1);
                播放音效(4);
                // The offset grows from 7 at frame 0 to 8 at frames 1 and 2.
                生成攻击框(new Vector2(特效底座.transform.position.x + 7 * 攻击方向 , 特效底座.transform.position.y), "跟随底座", new Vector2(18, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 7 }, 0.15f, 80, 1,
                    "二技能", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10, 10, "水平吸附",
                  4 * 攻击方向, 0.1f, 30, 0, 0, "单次", 1, 1, "自定义", 3, "暂无", "暂无");
            }
            if (触发帧 == 1)
            {
                播放音效(0);
                生成攻击框(new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 8.5f }, 0.15f, 80, 1,
                    "二技能", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10, 10, "暂无",
                   5 * 攻击方向, 0.1f, 50, 0, 0, "单次", 1, 2, "自定义", 3, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                播放音效(11);
                生成攻击框(new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20, 2.7f), "二技能", 绑定角色, this, new float[] { 0, 14 }, 0.15f, 200, 1,
                  "二技能", "击飞", 15, "空中受击1", "击飞", 17, "空中受击1", "击飞", 17, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 2, -20, 20, "暂无", 0, 0, 0, 0.3f, 0,
                  "暂无", 3, 0, "自定义", 2, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
                播放音效(2);
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "我爱罗1技能")
        {
            if (触发帧 == 0)
            {
                播放音效(7);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 9 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 7 }, 0.15f, 100, 1,
                    "一技能", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 10, 10, "水平吸附",
                   3 * 攻击方向, 0.1f, 50, 0, 0, "暂无", 1, 2, "自定义", 3, "暂无", "暂无");
            }
            if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
                // Unlike the other boxes, this grab box passes "不底座" instead of "跟随底座".
                生成抓取框(new Vector2(特效底座.transform.position.x + 9 * 攻击方向, 特效底座.transform.position.y), "不底座", new Vector2(18, 2.2f), "我爱罗1技能抓取", 绑定角色, this, new float[] { 0, 15 }, 0.2f, 250, 1,
                    "一技能", true, "我爱罗1技能抓取", "固定抓取", 1f, "抓取受击2", 7f, "我爱罗1技能抓取", 7*攻击方向, "暂无", 2, 1, 10, 20, 0, 0, "暂无", 3, 1, "自定义", 3, "暂无", "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                播放音效(9);
                战斗通用事件.Instance.屏幕抖动("", 3);
                生成攻击框(new Vector2(特效底座.transform.position.x + 9 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20, 2.7f), "一技能", 绑定角色, this, new float[] { 0, 7 }, 0.1f, 300, 1,
                    "一技能", "击飞", 15, "空中受击2", "击飞", 17, "空中受击2", "击飞", 17, "空中受击2", "击飞", 17, "空中受击2", "我爱罗1技能抓取", "暂无", 1, 2, -20, 20, "暂无",
                    0, 0, 0, 0.3f, 0, "暂无", 3, 3, "自定义", 2, "闪白", "暂无");
                // The pit goes 4 units ahead, nearer than the 9-unit offset of the hit box spawned
                // in the same event.
                绑定角色.GetComponentInChildren<我爱罗>().生成一技能沙坑(new Vector2(特效底座.transform.position.x + 4 * 攻击方向, 特效底座.transform.position.y), 攻击方向);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "我爱罗1技能2段")
        {
            if (触发帧 == 0)
            {
                播放音效(0);
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 9 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 9 }, 0.15f, 200, 1,
                    "一技能", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "浮空", 3, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10, 10, "水平吸附",
                    1 * 攻击方向, 0.1f, 50, 0.6f, 0.1f, "暂无", 1, 4, "打击", 2, "暂无", "暂无");
            }
            if (触发帧 == 1)
            {
                播放音效(1);
                战斗通用事件.Instance.屏幕抖动("", 1);
                生成抓取框(new Vector2(特效底座.transform.position.x + 9 * 攻击方向, 特效底座.transform.position.y), "不底座", new Vector2(18, 2.2f), "我爱罗1技能抓取", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 250, 1,
                    "一技能", true, "我爱罗1技能抓取", "固定抓取", 1f, "抓取受击2", 7f, "我爱罗1技能抓取", 1 * 攻击方向, "暂无", 2, 1, 10, 20, 0, 0, "暂无", 3, 5, "自定义", 3, "暂无", "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                播放音效(11);
                战斗通用事件.Instance.屏幕抖动("", 3);
                生成攻击框(new Vector2(特效底座.transform.position.x + 9 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20, 2.7f), "一技能", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 300, 1,
                   "一技能", "击飞", 15, "空中受击2", "击飞", 17, "空中受击2", "击飞", 17, "空中受击2", "击飞", 17, "空中受击2", "我爱罗1技能抓取", "暂无", 1, 2, -20, 20, "暂无",
                   0, 0, 0, 0.3f, 0, "暂无", 3, 2, "自定义", 2, "闪白", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "我爱罗子技能收沙")
        {
            if (触发帧 == 0)
            {
                // Neither event of this clip plays a sound; both boxes sit 9 units ahead.
                生成攻击框(new Vector2(特效底座.transform.position.x + 9 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 3.4f), "普攻", 绑定角色, this, new float[] { 0, 23 }, 0.15f, 50, 1,
                    "普攻", "击飞", 2, "空中受击2", "击飞", 2, "空中受击2", "击飞", 2, "空中受击2", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10, 10, "中心吸附", 1 * 攻击方向,
                   0.1f, 10, 0, 0, "单次", 1, 11, "斩击", 4, "暂无", "暂无");
            }
            if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 9 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18, 2.5f), "普攻", 绑定角色, this, new float[] { 0, 23 }, 0.15f, 100, 1,
                  "普攻", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10, 10, "水平吸附", 1 * 攻击方向,
                 0.1f, 50, 0, 0, "暂无", 1, 12, "斩击", 1, "暂无", "暂无");
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "我爱罗奥义")
        {
            // In this clip, codes 20, 21, 22 and 24 only play sounds, apart from the box codes 0
            // to 6, so sound events and box events sit independently on the clip.
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(27, 3.5f), "奥义", 绑定角色, this, new float[] { 0, 15 }, 0.15f, 100, 1,
                    "奥义", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10, 10, "水平吸附",
                    7 * 攻击方向, 0.1f, 50, 0, 0, "暂无", 1, 1, "自定义", 3, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            if (触发帧 == 20)
            {
                播放音效(10);
            }
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(27, 3.5f), "奥义", 绑定角色, this, new float[] { 0, 17 }, 0.1f, 100, 1,
               "奥义", "击飞", 15, "空中受击2", "击飞", 17, "空中受击2", "击飞", 17, "空中受击2", "暂无", 0, "受击动作", "", "暂无", 1, 1, -20, 20, "暂无", 0, 0, 0, 0.3f, 0,
               "暂无", 3, 2, "自定义", 3, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
            if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                // Frames 2 and 3 spawn grab boxes 13 units ahead, one unit past the hit boxes at
                // 12.
                生成抓取框(new Vector2(特效底座.transform.position.x + 13 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 3.5f), "我爱罗奥义抓取", 绑定角色, this, new float[] { 0, 15 }, 0.2f, 100, 1,
              "奥义", true, "我爱罗奥义抓取", "固定抓取", 2f, "抓取受击1", 2.5f, "我爱罗奥义抓取", -2 * 攻击方向, "暂无", 2, 1, 10, 20, 0, 0, "单次", 3, 0, "打击", 1, "暂无", "暂无", "暂无");
            }
            if (触发帧 == 21)
            {
                播放音效(11);
            }
            if (触发帧 == 22)
            {
                播放音效(4);
            }
            if (触发帧 == 3)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                生成抓取框(new Vector2(特效底座.transform.position.x + 13 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 3.5f), "我爱罗奥义抓取", 绑定角色, this, new float[] { 0, 15 }, 0.2f, 150, 1,
              "奥义", true, "我爱罗奥义抓取", "固定抓取", 0f, "躺地", 3f, "我爱罗奥义抓取", -2 * 攻击方向, "暂无", 2, 1, 10, 20, 0, 0, "单次", 3, 6, "自定义", 4, "暂无", "暂无", "暂无");
            }
            if (触发帧 == 4)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 3.5f), "奥义", 绑定角色, this, new float[] { 0, 15 }, 0.15f, 100, 1,
                    "奥义", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10, 10, "水平吸附",
                    6 * 攻击方向, 0.1f, 50, 0, 0, "单次", 1, 1, "自定义", 4, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            if (触发帧 == 24)
            {
                播放音效(10);
            }
            if (触发帧 == 5)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22, 3.5f), "奥义", 绑定角色, this, new float[] { 0, 15 }, 0.15f, 100, 1,
               "奥义", "击飞", 15, "空中受击2", "击飞", 17, "空中受击2", "击飞", 17, "空中受击2", "暂无", 0, "受击动作", "", "暂无", 1, 2, -20, 20, "暂无", 0, 0, 0, 0.3f, 0,
               "暂无", 3, 2, "自定义", 3, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
            if (触发帧 == 6)
            {
                播放音效(11);
                // The final box, at frame 6, is sized 24 by 3.5, larger than the 22 by 3.5 boxes
                // of frames 4 and 5.
                生成攻击框(new Vector2(特效底座.transform.position.x + 12 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24, 3.5f), "奥义", 绑定角色, this, new float[] { 0, 15 }, 0.15f, 300, 1,
                 "奥义", "击飞", 15, "空中受击1", "击飞", 17, "空中受击1", "击飞", 17, "空中受击1", "击飞", 17, "空中受击1", "我爱罗奥义抓取", "暂无", 1, 2, -20, 20, "暂无",
                 0, 0, 0, 0.3f, 0, "暂无", 3, 0, "自定义", 2, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
        }

    }
    /// <summary>
    /// Overrides the base hit callback without calling base; its single case only breaks, so every
    /// 回调效果 ends with no action here.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        switch (回调效果)
        {
            case "我爱罗奥义抓取":
                break;
        }
    }
    /// <summary>
    /// Same shape for grab callbacks: base is not called and no case acts.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
       switch (回调效果)
        {
            case "我爱罗奥义抓取":
                break;
        }
    }
}
