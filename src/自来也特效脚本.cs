/*
 * Drives a bound character's toad effect, with the animation clip and event frame deciding each
 * action. Each animation event is routed by the current clip's name and frame number to spawn
 * attack boxes, grab boxes and pure effects, play sounds, move the effect base and request stage
 * changes. 移动次数计数 is raised once per "蛤蟆移动" hop and checked against a cap of 3. 蛤蟆y方向指令 is read
 * and cleared by that same hop. Update can keep the effect base pinned to the bound character with
 * 跟随偏移. Hit callbacks write marking data back onto the character's 自来也 component.
 */
using System.Collections;
using UnityEngine;

public class 自来也特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Added to the bound character's 底座位置 x and y in Update while 是否跟随角色 is set; its z is ignored
    /// because z is forced to 0.
    /// </summary>
    [HideInInspector] public Vector3 跟随偏移 = Vector3.zero;
    public bool 是否命中;
    public int 循环次数 = 0;
    public int 移动次数计数 = 0;
    /// <summary>
    /// Once 移动次数计数 reaches this value, 是否达到最大移动次数 and both frame-4 cap checks report true.
    /// </summary>
    private const int 最大移动次数 = 3;
    /// <summary>
    /// The enemy search uses an axis-aligned box around the effect base: |dx| &lt;= 14 and |dy|
    /// &lt;= 4. For example, an enemy at dx = 10, dy = 3 counts, while one at dx = 15, dy = 0 does
    /// not.
    /// </summary>
    private const float 蛤蟆索敌水平范围 = 14f;
    private const float 蛤蟆索敌竖直范围 = 4f;
    /// <summary>
    /// The only values read are 1 (vertical 2.2) and -1 (vertical -1.5); any other value gives no
    /// vertical offset. It is cleared after the next "蛤蟆移动" frame 1, so one command applies to one
    /// hop.
    /// </summary>
    [HideInInspector] public int 蛤蟆y方向指令 = 0;
    [HideInInspector] public bool 是否骑乘状态 = false;
    [HideInInspector] public bool 是否跟随角色 = false;

    public bool 是否达到最大移动次数 => 移动次数计数 >= 最大移动次数;

    /// <summary>
    /// Awake and OnEnable both try to cache the Animator. Because the cache only fills a null
    /// field, a found Animator is kept across re-enables.
    /// </summary>
    private void Awake()
    {
        缓存特效动画();
    }

    private void OnEnable()
    {
        缓存特效动画();
    }

    /// <summary>
    /// Looks on this object first and then in its children. If neither has an Animator the field
    /// stays null and Update retries every frame.
    /// </summary>
    private void 缓存特效动画()
    {
        if (特效动画 == null)
        {
            特效动画 = GetComponent<Animator>();
            if (特效动画 == null)
            {
                特效动画 = GetComponentInChildren<Animator>();
            }
        }
    }

    /// <summary>
    /// Clears the hop count and the riding and following flags, and marks the effect as stopped and
    /// landed with no limit margin. 蛤蟆y方向指令 and 跟随偏移 are left as they are.
    /// </summary>
    public void 重置蛤蟆状态()
    {
        移动次数计数 = 0;
        是否骑乘状态 = false;
        是否跟随角色 = false;
        是否停止移动 = true;
        是否落地 = true;
        特效限位 = false;
        特效限位裕度 = 0f;
    }

    #region 蛤蟆1技能帧实现
    /// <summary>
    /// Searches every Character in the scene on each call and returns true at the first match.
    /// Candidates are skipped if null, on the same 角色归属 as the bound character, invulnerable, or
    /// with 受击状态 "死亡". With no bound character it returns false without searching.
    /// </summary>
    private bool 是否存在可追击敌人()
    {
        if (绑定角色 == null)
        {
            return false;
        }

        Character[] 角色列表 = FindObjectsOfType<Character>();
        for (int 角色序号 = 0; 角色序号 < 角色列表.Length; 角色序号++)
        {
            Character 候选角色 = 角色列表[角色序号];
            if (候选角色 == null || 候选角色.角色归属 == 绑定角色.角色归属 || 候选角色.是否无敌 || 候选角色.受击状态 == "死亡")
            {
                continue;
            }

            // Distances are measured from the candidate's 底座位置 to the effect base, not to the
            // bound character.
            if (Mathf.Abs(候选角色.底座位置.position.x - 特效底座.transform.position.x) <= 蛤蟆索敌水平范围 &&
                Mathf.Abs(候选角色.底座位置.position.y - 特效底座.transform.position.y) <= 蛤蟆索敌竖直范围)
            {
                return true;
            }
        }

        return false;
    }

    protected override void Update()
    {
        // Returns before base.Update, so the base logic never runs until an Animator has been
        // found.
        if (特效动画 == null)
        {
            缓存特效动画();
            if (特效动画 == null)
            {
                return;
            }
        }

        base.Update();

        // This runs after base.Update, so the pinned position replaces any base movement made in
        // Update this frame. Coroutines started here resume after Update in Unity's frame order,
        // so a running 斜向移动Coroutine writes position later in the same frame.
        if (是否跟随角色 && 绑定角色 != null)
        {
            特效底座.transform.position = new Vector3(
                绑定角色.底座位置.position.x + 跟随偏移.x,
                绑定角色.底座位置.position.y + 跟随偏移.y,
                0f);
        }
    }
    /// <summary>
    /// Dispatches on the clip playing on layer 0, then on the event frame, and every handled frame
    /// returns at once. It requires clip info on layer 0, because indexing [0] on an empty array
    /// would throw.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        string 动画名 = 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        if (动画名 == "蛤蟆移动")
        {
            if (触发帧 == 1)
            {
                播放音效(0);
                // Frames 1 to 3 of a hop each set 特效限位 with a margin of 2 before spawning their
                // box.
                特效限位 = true;
                特效限位裕度 = 2f;
                // This is the only place in the file that raises the hop count; riding hops in
                // "骑蛤蟆移动" do not count.
                移动次数计数++;

                float vertical = 0f;
                if (蛤蟆y方向指令 == 1)
                {
                    vertical = 2.2f;
                }
                else if (蛤蟆y方向指令 == -1)
                {
                    vertical = -1.5f;
                }

                水平移动(8f, 30f);
                // A short 0.5-unit glide at speed 10 lasts 0.05 s and carries the whole vertical
                // offset. With a command of 1, a second glide of 3 units at speed 30 starts as
                // well, lasting 0.1 s with the same 2.2 rise. The 0.01 threshold skips that second
                // glide when there is no vertical command.
                StartCoroutine(斜向移动Coroutine(0.5f, 10f, vertical));
                if (Mathf.Abs(vertical) > 0.01f)
                {
                    StartCoroutine(斜向移动Coroutine(3f, 30f, vertical));
                }
                蛤蟆y方向指令 = 0;

                // Each hop box is centred 2 units behind the base along 攻击方向, follows the base and
                // is 14 by 2.5. Frames 1 to 3 differ only in some numeric arguments. Each passes
                // "自来也普攻标记", which 命中回调 turns into a mark on the target.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(14, 2.5f), "二技能蛙跳", 绑定角色, this,
                    new float[] { 0, 8f }, 0.1f, 100, 1,
                    "二技能", "击飞", 6f , "空中受击1",
                    "击飞", 8f, "空中受击1",
                    "击飞", 8f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",
                    1, 1, 15f, 8f,
                    "中心吸附", 1.0f * 攻击方向, 0.1f, 60f, 0.1f,
                    0f, "单次", 1, 1, "打击", 1, "暂无", "自来也普攻标记");
                return;
            }

            if (触发帧 == 2)
            {
                特效限位 = true;
                特效限位裕度 = 2f;
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(14, 2.5f), "二技能蛙跳", 绑定角色, this,
                    new float[] { 0, 10f }, 0.1f, 120, 1,
                    "二技能", "浮空", 3f, "空中受击1",
                    "击飞", 8f, "空中受击1",
                    "击飞", 8f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",
                    1, 1, 15f, 8f,
                    "中心吸附", 1.0f * 攻击方向, 0.1f, 45f, 0f,
                    0f, "单次", 1, 1, "打击", 1, "暂无", "自来也普攻标记");
                return;
            }

            if (触发帧 == 3)
            {
                特效限位 = true;
                特效限位裕度 = 2f;
                // The slam effect uses the same x offset as the box but does not follow the base,
                // so it stays where it spawned.
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x - 攻击方向 * 2, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "蛤蟆下砸特效", "不跟随", this);
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(14, 2.5f), "二技能蛙跳", 绑定角色, this,
                    new float[] { 0, 8f }, 0.1f, 180, 1,
                    "二技能", "击飞", 12f, "空中受击1",
                    "击飞", 12f, "空中受击1",
                    "击飞", 12f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",
                    1, 1, 15f, 8f,
                    "中心吸附", 1.0f * 攻击方向, 0.1f, 45f, 0.1f,
                    0f, "单次", 1, 1, "打击", 1, "暂无", "自来也普攻标记");
                播放音效(4);
                return;
            }

            if (触发帧 == 4)
            {
                // The enemy search runs before the cap check, so every frame-4 event costs a full
                // scene scan. Whichever branch runs, the call made is 特效转阶段("", 0).
                bool 已达移动上限 = 移动次数计数 >= 最大移动次数;
                bool 存在可追击敌人 = 是否存在可追击敌人();

                if (已达移动上限)
                {
                    特效转阶段("", 0);
                    return;
                }

                if (存在可追击敌人)
                {
                    特效转阶段("", 0);
                    return;
                }
                else if (!存在可追击敌人)
                {
                    特效转阶段("", 0);
                    return;
                }
            }
        }
        else if (动画名 == "骑蛤蟆移动")
        {
            // The riding frames reuse the hop boxes with smaller numbers. They do not move the
            // base, count hops or play the frame-1 sound.
            if (触发帧 == 1)
            {
                特效限位 = true;
                特效限位裕度 = 2f;
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(14, 2.5f), "二技能蛙跳", 绑定角色, this,
                    new float[] { 0, 8f }, 0.1f, 80, 1,
                    "二技能", "击飞", 6f, "空中受击1",
                    "击飞", 8f, "空中受击1",
                    "击飞", 8f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",
                    1, 1, 15f, 8f,
                    "中心吸附", 1.0f * 攻击方向, 0.1f, 30f, 0f,
                    0f, "单次", 1, 1, "打击", 1, "暂无", "自来也普攻标记");
                return;
            }

            if (触发帧 == 2)
            {
                // Unlike the other box frames of both hop clips, this one leaves 特效限位 untouched.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(14, 2.5f), "二技能蛙跳", 绑定角色, this,
                    new float[] { 0, 10f }, 0.1f, 100, 1,
                    "二技能", "浮空", 3f , "空中受击1",
                    "击飞", 8f , "空中受击1",
                    "击飞", 8f , "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",
                    1, 1, 15f, 8f,
                    "中心吸附", 1.0f * 攻击方向, 0.1f, 30f, 0f,
                    0f, "单次", 1, 1, "打击", 1, "暂无", "自来也普攻标记");
                return;
            }

            if (触发帧 == 3)
            {
                生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x - 攻击方向 * 2, 特效底座.transform.position.y), new Vector2(1, 1), 攻击方向, "蛤蟆下砸特效", "不跟随", this);
                生成攻击框(
                    new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(14, 2.5f), "二技能蛙跳", 绑定角色, this,
                    new float[] { 0, 8f }, 0.1f, 120, 1,
                    "二技能", "击飞", 10f , "空中受击1",
                    "击飞", 12f , "空中受击1",
                    "击飞", 12f , "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",
                    1, 1, 15f, 8f,
                    "中心吸附", 1.0f * 攻击方向, 0.1f, 30f, 0.15f,
                    0f, "单次", 1, 1, "打击", 1, "暂无", "自来也普攻标记");
                播放音效(4);
                return;
            }

            if (触发帧 == 4)
            {
                if (是否骑乘状态)
                {
                    特效转阶段("", 0);
                }
                else
                {
                    特效转阶段("", 0);
                }
                return;
            }
        }
        else if (动画名 == "蛤蟆待机")
        {
            if (触发帧 == 1)
            {
                特效转阶段("", 0);
                return;
            }
        }
        else if (动画名 == "蛤蟆喷火")
        {
            // Both paths end in the same 特效转阶段("", 0) call and return.
            if (触发帧 == 1)
            {
                if (移动次数计数 >= 最大移动次数)
                {
                    特效转阶段("", 0);
                    return;
                }
                特效转阶段("", 0);
                return;
            }
        }
        else if (动画名 == "蛤蟆吐舌")
        {
            if (触发帧 == 1)
            {

                // The tongue grows across frames. Frame 1 spans 8 by 2 centred 4 units ahead, and
                // frame 2 spans 18 by 2 centred 8 units ahead, so the reach is aimed forward,
                // unlike the hop boxes placed behind.
                生成抓取框(
                    new Vector2(特效底座.transform.position.x + 4 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(8, 2f), "蛤蟆吐舌抓取", 绑定角色, this,
                    new float[] { 0, 8 }, 0.12f, 80, 1,
                    "二技能", true, "蛤蟆吐舌抓取", "固定抓取", 2,
                    "抓取受击1", 1,
                    "蛤蟆吐舌抓取", 4 * 攻击方向, "暂无", 1, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 1, "暂无", "暂无", "暂无");
                return;
            }

            if (触发帧 == 2)
            {
                    生成抓取框(
                    new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(18, 2f), "蛤蟆吐舌抓取", 绑定角色, this,
                    new float[] { 0, 8 }, 0.12f, 80, 1,
                    "二技能", true, "蛤蟆吐舌抓取", "固定抓取", 2,
                    "抓取受击1", 1,
                    "蛤蟆吐舌抓取", 6 * 攻击方向, "暂无", 1, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 1, "暂无", "暂无", "暂无");
                return;
            }

            if (触发帧 == 3)
            {
                // Frame 3 replaces the grab with an attack box over the same 18-by-2 area. It
                // names "蛤蟆吐舌抓取" in its argument list and carries the "自来也普攻标记" callback.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(18, 2f), "蛤蟆吐舌破抓", 绑定角色, this,
                    new float[] { 0, 8 }, 0.08f, 120, 1,
                    "二技能", "击飞", 8f , "空中受击1",
                    "击飞", 10f , "空中受击1",
                    "击飞", 10f , "空中受击1",
                    "击飞", 8f , "空中受击1",
                    "蛤蟆吐舌抓取",
                    "水平击退", 1, 1, 18f, 10f,
                    "水平吸附", -4f * 攻击方向, 0.1f, 90f, 0.1f,
                    0f, "单次", 3, 1, "打击", 1, "暂无", "自来也普攻标记");
                return;
            }

            if (触发帧 == 4)
            {
                bool 已达移动上限 = 移动次数计数 >= 最大移动次数;
                bool 存在可追击敌人 = 是否存在可追击敌人();

                if (已达移动上限)
                {
                    特效转阶段("", 0);
                    return;
                }

                if (存在可追击敌人)
                {
                    特效转阶段("", 0);
                    return;
                }
                else if (!存在可追击敌人)
                {
                    特效转阶段("", 0);
                    return;
                }
            }
        }
        else if (动画名 == "骑蛤蟆吐舌")
        {
            // These frames match the unridden "蛤蟆吐舌" frames 1 to 3 argument for argument. No frame
            // 4 is handled for this clip, so no stage change or enemy search happens here.
            if (触发帧 == 1)
            {
                生成抓取框(
                    new Vector2(特效底座.transform.position.x + 4 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(8, 2f), "蛤蟆吐舌抓取", 绑定角色, this,
                    new float[] { 0, 8 }, 0.12f, 80, 1,
                    "二技能", true, "蛤蟆吐舌抓取", "固定抓取", 2,
                    "抓取受击1", 1,
                    "蛤蟆吐舌抓取", 4 * 攻击方向, "暂无", 1, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 1, "暂无", "暂无", "暂无");
                return;
            }

            if (触发帧 == 2)
            {
                    生成抓取框(
                    new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(18, 2f), "蛤蟆吐舌抓取", 绑定角色, this,
                    new float[] { 0, 8 }, 0.12f, 80, 1,
                    "二技能", true, "蛤蟆吐舌抓取", "固定抓取", 2,
                    "抓取受击1", 1,
                    "蛤蟆吐舌抓取", 6 * 攻击方向, "暂无", 1, 1, 10f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 1, "暂无", "暂无", "暂无");
                return;
            }

            if (触发帧 == 3)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(18, 2f), "蛤蟆吐舌破抓", 绑定角色, this,
                    new float[] { 0, 8 }, 0.08f, 120, 1,
                    "二技能", "击飞", 8f , "空中受击1",
                    "击飞", 10f , "空中受击1",
                    "击飞", 10f , "空中受击1",
                    "击飞", 8f , "空中受击1",
                    "蛤蟆吐舌抓取",
                    "水平击退", 1, 1, 18f, 10f,
                    "水平吸附", -4f * 攻击方向, 0.1f, 90f, 0.1f,
                    0f, "单次", 3, 1, "打击", 1, "暂无", "自来也普攻标记");
                return;
            }
        }
        else if (动画名 == "黄泉火山")
        {
            // Only frames 1 and 3 are handled, and both boxes are centred on the base (0 * 攻击方向).
            // Other frame numbers fall through with no action.
            if (触发帧 == 1)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(20, 3f), "普攻火2", 绑定角色, this,
                    new float[] { 0, 7f }, 0.08f, 100, 1,
                    "一技能", "击飞", 3f, "空中受击1",
                    "僵直", 0.8f, "地面受击1",
                    "击飞", 10f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",
                    1, 1, 1f, 8f,
                    "暂无", 0f * 攻击方向, 0.1f, 10f, 0f,
                    0f, "单次", 2, 1, "打击", 1, "暂无", "自来也普攻标记");
                return;
            }

            if (触发帧 == 3)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(20, 3f), "普攻火2", 绑定角色, this,
                    new float[] { 0, 8f }, 0.08f, 200, 1,
                    "一技能", "击飞", 14f, "空中受击1",
                    "击飞", 16f, "空中受击1",
                    "击飞", 16f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",
                    1, 1, 4f, 8f,
                    "暂无", 0f * 攻击方向, 0.1f, 10f, 0.2f,
                    0f, "单次", 2, 1, "打击", 1, "暂无", "自来也普攻标记");
                return;
            }
        }
        else if (动画名 == "奥义螺旋丸")
        {
            if (触发帧 == 1)
            {
                // The last argument is an empty string, so these hits match nothing in 命中回调 and
                // leave no mark.
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(20, 5f), "螺旋丸", 绑定角色, this,
                    new float[] { 0, 12f }, 0.08f, 120, 1,
                    "奥义", "浮空", 3f, "空中受击1",
                    "击飞", 6f, "空中受击1",
                    "击飞", 6f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",
                    1, 1, 6f, 8f,
                    "水平吸附", 0f * 攻击方向, 0.1f, 10f, 0f,
                    0f, "单次", 1, 0, "打击", 1, "暂无", "");
                return;
            }

            if (触发帧 == 2)
            {
                生成攻击框(
                    new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
                    "跟随底座", new Vector2(22, 5f), "普攻火2", 绑定角色, this,
                    new float[] { 0, 12f }, 0.08f, 300, 1,
                    "奥义", "击飞", 10f, "空中受击1",
                    "击飞", 10f, "空中受击1",
                    "击飞", 10f, "空中受击1",
                    "暂无", 0f, "受击动作", "", "水平击退",
                    1, 1, 6f, 8f,
                    "水平吸附", -6f * 攻击方向, 0.1f, 20f, 0.2f,
                    0f, "单次", 2, 1, "打击", 1, "暂无", "");
                return;
            }
        }
    }
    #endregion

    /// <summary>
    /// The 绑定角色 parameter hides the inherited field here, so the mark goes to the character passed
    /// in. Each marked hit overwrites the target and restarts the timer at 1.5, which requires a
    /// 自来也 component on that character.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
    {
        if (回调效果 == "自来也普攻标记")
        {
            绑定角色.GetComponent<自来也>().仙自普攻标记目标计时 = 1.5f;
            绑定角色.GetComponent<自来也>().仙自普攻标记目标 = 命中目标;
        }
    }

    /// <summary>
    /// This reads the inherited 绑定角色 field rather than the 特效绑定角色 parameter. The as-cast yields
    /// null for any other character type, in which case nothing is recorded.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "奥义声波抓取命中")
        {
            自来也 当前自来也 = 绑定角色 as 自来也;
            if (当前自来也 != null)
            {
                当前自来也.奥义抓取命中敌人 = 命中目标;
                当前自来也.仙自奥义抓取命中 = true;
            }
        }
    }

    /// <summary>
    /// Moves the base in a straight line from where it stands when started. The horizontal distance
    /// follows 攻击方向 and the vertical offset is added as given.
    /// </summary>
    private IEnumerator 斜向移动Coroutine(float horizontalDistance, float horizontalSpeed, float verticalOffset)
    {
        // Speeds below 1 are treated as 1 and the duration never drops below 0.01 s. For example,
        // 3 units at speed 30 gives 0.1 s, and 0.5 units at speed 0.5 gives 0.5 s.
        float duration = Mathf.Max(0.01f, horizontalDistance / Mathf.Max(1f, horizontalSpeed));
        float elapsed = 0f;
        Vector3 start = 特效底座.transform.position;
        Vector3 target = start + new Vector3(horizontalDistance * 攻击方向, verticalOffset, 0f);

        while (elapsed < duration)
        {
            elapsed += Time.deltaTime;
            // Clamp01 keeps the final frame from overshooting target when elapsed passes duration.
            float progress = Mathf.Clamp01(elapsed / duration);
            特效底座.transform.position = Vector3.Lerp(start, target, progress);
            yield return null;
        }

        // This assignment leaves the base exactly on target once the loop ends, even though the
        // last step already clamps progress to 1.
        特效底座.transform.position = target;
    }
}
