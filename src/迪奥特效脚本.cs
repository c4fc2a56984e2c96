/*
 * Drives one pooled visual effect for the 迪奥 character: each frame it moves the effect, keeps its
 * masks and follow object in place, and reacts to the 迪奥 component's state, such as 当前动画名 and
 * 是否启动时停. Animation events arrive through B动画事件, which checks the current clip name and then the
 * 触发帧 number to decide when to spawn attack, grab or wall boxes, play sounds, shake or blur the
 * camera, and set 世界 to null on the 迪奥 component. Update depends on flags that these events set,
 * such as 是否自由移动, 是否跟随dio and 是否跟随dio角色, so a clip's event frames turn per-frame behaviour on and
 * off. Hit callbacks send back the string given as the last argument of an attack box, and 命中回调
 * uses it to pick follow-up effects.
 */
using UnityEngine;

/// <summary>
/// A single script covers every 迪奥 effect clip, because the behaviour is chosen at run time from
/// the clip name. Adding a clip to the controller does nothing here until its name gets its own
/// branch.
/// </summary>
public class 迪奥特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Optional. When set, Update reshapes and places this mask over the bound character every
    /// frame.
    /// </summary>
    public GameObject 黑白遮挡层;

    /// <summary>
    /// Optional. When set, Update copies TheWorld's current sprite into its mask and moves it onto
    /// TheWorld.
    /// </summary>
    public GameObject 世界遮挡层;

    /// <summary>
    /// Many event frames snap this object onto the effect's position with z forced to 0, so it
    /// appears where the clip starts.
    /// </summary>
    public GameObject TheWorld;

    /// <summary>
    /// Repositioned every frame while either follow flag is on. Frame 2 of 压路机 also reads its x to
    /// place the attack box.
    /// </summary>
    public GameObject 跟随物体;

    /// <summary>
    /// Set at frame 1 of 世界搬运 and cleared at frame 2. While it is true and 迪奥 plays 时停普攻, Update
    /// steers the effect from input.
    /// </summary>
    public bool 是否自由移动;

    /// <summary>
    /// Set and cleared by the 世界木大 events so the follow object tracks the character's base (底座位置).
    /// </summary>
    public bool 是否跟随dio;

    /// <summary>
    /// Set at frame 0 of 压路机 and cleared at frame 1. It tracks 角色位置 instead of 底座位置.
    /// </summary>
    public bool 是否跟随dio角色;
    /// <summary>
    /// The x part is multiplied by 攻击方向.x, so the offset mirrors with facing. With 偏移 (2, 1) and
    /// facing -1, the object sits 2 units left of and 1 unit above the anchor.
    /// </summary>
    public Vector2 偏移;
    /// <summary>
    /// Cached in Awake only if 黑白遮挡层 exists. Update touches it only under the same null check, so
    /// it is never read while unset.
    /// </summary>
    SpriteMask mask; //获取遮罩组件
    SpriteMask TheWorldMask;

    /// <summary>
    /// Awake runs before the first Update, so both masks are cached before they are used.
    /// </summary>
    public void Awake()
    {
        // Starts the effect with its position limit on. Several event frames set it to true again
        // when a new clip starts.
        特效限位 = true;
        if (黑白遮挡层 != null)
        {
            mask = 黑白遮挡层.GetComponent<SpriteMask>(); //获取遮罩组件
        }
        if (世界遮挡层 != null)
        {
            TheWorldMask = 世界遮挡层.GetComponent<SpriteMask>(); //获取遮罩组件
        }

    }

    /// <summary>
    /// Per-frame steps, in order: move, read the clip name, update the follow positions, handle
    /// free movement, sync the masks, then advance clips that have to leave their first stage.
    /// </summary>
    protected override void Update()
    {
        // Move runs first, so the follow and mask placement below sees this frame's position.
        Move();
        // Reads the first clip playing on layer 0. The clip checks at the end of this method use
        // this value.
        当前动画名 = 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        if (是否跟随dio)
        {
            // The position is built from the base plus 偏移. z defaults to 0 because the Vector3
            // gets only x and y.
            跟随物体.transform.position = new Vector3(绑定角色.底座位置.position.x + 偏移.x * 绑定角色.攻击方向.x, 绑定角色.底座位置.position.y + 偏移.y);
        }
        // Both conditions are needed. The flag alone does nothing unless the character's own
        // animation is 时停普攻, and it stays active for as long as both hold.
        if (是否自由移动 && 绑定角色.GetComponentInChildren<迪奥>().当前动画名 == "时停普攻")
        {
            // Searches the controller's clips by name to learn 世界搬运's frame rate and length, which
            // the start time below needs.
            foreach (AnimationClip clip in 特效动画.runtimeAnimatorController.animationClips)
            {
                if (clip.name == "世界搬运")
                {
                    // Turns frame 11 into a normalized time. Frame 11 is at 11/frameRate seconds,
                    // and dividing by the length gives a value from 0 to 1. At 12 fps and a length
                    // of 2 s this is 11/12/2 ≈ 0.458.
                    float idleStartTime = 11f / clip.frameRate / clip.length;
                    // Restarts 世界搬运 at that frame every Update while the condition holds. This
                    // keeps the clip on its movement pose instead of letting it reach its later
                    // event frames.
                    特效动画.Play("世界搬运", 0, idleStartTime); // 从指定时间开始播放
                    break;
                }
            }
            // Spawns a hit box every frame of free movement, centred on the base. The last number
            // before "打击" differs from the 世界搬运 frame-1 box, which lets the two be told apart.
            生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2.5f), "普攻", 绑定角色, this, new float[] { 0, 15f }, 0.2f, 1, 2, "普攻", "纯吸附", 4.2f, "空中受击1", "纯吸附", 4.2f, "空中受击1", "纯吸附", 4.2f, "空中受击1", "击飞", 8, "空中受击1", "暂无", "水平击退", 2, 1, 50, 10f, "中心吸附", 0 * 攻击方向, 0.1f, 50f, 0.2f, 0.1f, "单次", 2,0, "打击",1, "暂无", "暂无");

            // Facing follows the horizontal input only when it is exactly 1 or -1. An input of 0
            // keeps the last rotation.
            if (绑定角色.GetComponent<迪奥>().输入方向.x == 1)
            {
                transform.rotation = Quaternion.identity;
            }
            else if (绑定角色.GetComponent<迪奥>().输入方向.x == -1)
            {
                transform.rotation = new Quaternion(0, 180, 0, 0);
            }
            // x is recomputed from the base's current x plus 15 units per second of input, while y
            // builds up on the effect's own y at 8 units per second. With deltaTime 0.02 and input
            // (1, 1), x = base + 0.3 and y rises by 0.16.
            transform.position = new Vector2(特效底座.transform.position.x + 绑定角色.GetComponent<迪奥>().输入方向.x * 15 * Time.deltaTime, transform.position.y + 绑定角色.GetComponent<迪奥>().输入方向.y * 0.8f * 10 * Time.deltaTime);

        }
        if (是否跟随dio角色)
        {
            // Works like the 是否跟随dio step but anchors to 角色位置. If both flags are on, this later
            // assignment decides the final position.
            跟随物体.transform.position = new Vector3(绑定角色.角色位置.position.x + 偏移.x * 绑定角色.攻击方向.x, 绑定角色.角色位置.position.y + 偏移.y);
        }

        if (黑白遮挡层 != null)
        {
            // Copies the character's current sprite each frame, so the mask shape matches the
            // animation frame shown right now.
            mask.sprite = 绑定角色.角色贴图.sprite;
            黑白遮挡层.transform.position = 绑定角色.transform.position;
            // A scale x of ±1 mirrors the mask, so it lines up with a flipped character sprite.
            黑白遮挡层.transform.localScale = new Vector3(绑定角色.攻击方向.x, 1f, 1f);
        }
        if (世界遮挡层 != null)
        {
            // TheWorld must have a SpriteRenderer whenever 世界遮挡层 is set. Its sprite is read fresh
            // each frame for the same frame-matching reason.
            TheWorldMask.sprite = TheWorld.GetComponent<SpriteRenderer>().sprite;
            世界遮挡层.transform.position = TheWorld.transform.position;
        }
        // While time stop is active the thrown knife stays still. Once time stop ends, the stage
        // is switched and horizontal movement is applied on every frame the clip stays current.
        if (当前动画名 == "dio飞刀" && !绑定角色.GetComponentInChildren<迪奥>().是否启动时停)
        {
            特效转阶段("", 0);
            水平移动(45, 40);
        }
        // The blood effect spawned by 命中回调 uses this clip. It is held until time stop ends and
        // then moved to its next stage.
        if (当前动画名 == "dio飙血特效" && !绑定角色.GetComponentInChildren<迪奥>().是否启动时停)
        {
            特效转阶段("", 0);
        }
    }
    /// <summary>
    /// The animation event handler. 触发帧 is the event's integer argument, and it means something
    /// different in each clip, so the same number can do unrelated things in two branches.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        // Every branch reads the clip name again instead of using 当前动画名, so an event that fires
        // before the first Update still sees the right clip.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "世界2a")
        {
            if (触发帧 == 0)
            {
                特效限位 = true;
                // Frame 0 in most 世界 clips moves TheWorld onto the effect. The z of 0 keeps it on
                // the same plane whatever the effect's z is.
                TheWorld.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            }
            if (触发帧 == 1)
            {
                水平移动(2f, 50f);
            }
            if (触发帧 == 2)
            {
                播放音效(0);
                // The first hit of 世界2a. The next frame uses the same box with more damage and a
                // larger launch value.
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2f), "普攻", 绑定角色, this, new float[] { 0, 9f }, 0.2f, 50, 0, "普攻", "浮空", 2.5f, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "暂无", 10, "暂无", "暂无", "水平击退", 0, 1, 10f, 8, "暂无", 0.0f, 0, 0, 0.05f, 0.0f, "单次", 3, 2,"打击",1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                播放音效(1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2f), "普攻", 绑定角色, this, new float[] { 0, 9f }, 0.2f, 80, 0, "普攻", "击飞", 9, "空中受击1", "击飞", 9, "空中受击1", "击飞", 9, "空中受击1", "暂无", 10, "暂无", "暂无", "水平击退", 0, 1, 10f, 5, "暂无", 0.0f, 0, 0, 0.2f, 0.1f, "单次", 3, 3,"打击",2, "暂无", "暂无");
            }
            if (触发帧 == 4)
            {
                // Clearing 世界 on the 迪奥 component ends this summon's link to the character. The
                // later frames that set it to null do the same for their clips.
                绑定角色.GetComponentInChildren<迪奥>().世界 = null;
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "世界压路机")
        {
            if (触发帧 == 0)
            {
                特效限位 = true;
                // Unlike the other clips, TheWorld is placed 6.2 units above the effect here.
                TheWorld.transform.position = new Vector3(transform.position.x, transform.position.y + 6.2f, 0);
            }
            if (触发帧 == 1)
            {
                // The vertical and horizontal moves are started together with the hit box in the
                // same event, so the body moves while the box follows the base.
                竖直移动(2, -40);
                水平移动(1.5f, 30f);
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 5f), "奥义", 绑定角色, this, new float[] { 0, 7.5f }, 0.3f, 200, 2, "奥义", "击飞", 10, "空中受击2", "击飞", 14, "空中受击2", "击飞", 14, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 150f, 3f, "暂无", 0f, 0, 0, 0.1f, 0.2f, "定格", 3,10,"打击", 4, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "世界时停")
        {
            if (触发帧 == 0)
            {
                特效限位 = true;
                TheWorld.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "世界搬运")
        {
            if (触发帧 == 0)
            {
                特效限位 = true;
                TheWorld.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            }
            if (触发帧 == 1)
            {
                // Turns on the free movement that Update handles. Update then keeps replaying this
                // clip from frame 11 for as long as 迪奥 stays in 时停普攻.
                是否自由移动 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2.5f), "普攻", 绑定角色, this, new float[] { 0, 5f }, 0.2f, 50, 2, "普攻", "浮空", 4.2f, "空中受击1", "浮空", 4.2f, "空中受击1", "浮空", 4.2f, "空中受击1", "击飞", 8, "空中受击1", "暂无", "水平击退", 2, 1, 50, 10f, "中心吸附", 0 * 攻击方向, 0.1f, 50f, 0.2f, 0.1f, "单次", 2, 2, "打击", 1, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                // Reads the y component of the base's rotation quaternion. 0 means unrotated and 1
                // means turned 180° about y. These two cases pick opposite knockback signs and
                // pull values (5 or -5). Any other value spawns no box.
                if (特效底座.transform.rotation.y == 0)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2.5f), "普攻", 绑定角色, this, new float[] { 0, 5f }, 0.2f, 150, 2, "普攻", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", "水平击退", 2, 攻击方向, 30f, 10f, "中心吸附", 5, 0.1f, 80f, 0.2f, 0.1f, "单次", 2, 3, "打击", 1, "暂无", "暂无");

                }
                if (特效底座.transform.rotation.y == 1)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2.5f), "普攻", 绑定角色, this, new float[] { 0, 5f }, 0.2f, 150, 2, "普攻", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", "水平击退", 2, -1 * 攻击方向, 30f, 10f, "中心吸附", -5, 0.1f, 80f, 0.2f, 0.1f, "单次", 2, 3, "打击", 1, "暂无", "暂无");


                }
                // Ends free movement so Update stops replaying the clip, then snaps TheWorld to
                // where the effect stopped.
                特效限位 = true;
                是否自由移动 = false;
                TheWorld.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            }
            if (触发帧 == 3)
            {
                绑定角色.GetComponentInChildren<迪奥>().世界 = null;
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "世界5a")
        {
            if (触发帧 == 0)
            {
                特效限位 = true;
                TheWorld.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            }
            if (触发帧 == 1)
            {
                播放音效(0);
                // The first hit of 世界5a. The else-if makes frames 1 and 2 exclusive within a
                // single event call.
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2f), "普攻", 绑定角色, this, new float[] { 0, 6f }, 0.2f, 60, 0, "普攻", "浮空", 1.7f, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "暂无", 10, "暂无", "暂无", "水平击退", 0, 1, 3f, 10, "暂无", 0.0f, 0, 0, 0.05f, 0.0f, "单次", 3, 4,"打击",1, "暂无", "暂无");
            }
            else if(触发帧 == 2)
            {
                播放音效(1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2f), "普攻", 绑定角色, this, new float[] { 0, 6f }, 0.2f, 100, 0, "普攻", "击飞", 10, "空中受击2", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2","暂无", 0f, "受击动作", "", "水平击退", 0, 1, 150f, 3, "暂无", 0, 0, 0, 0.1f, 0f, "单次", 1, 5,"打击",4, "暂无", "暂无");
                // Facing 1 measures to 地图x轴边缘[1] and facing -1 measures to 地图x轴边缘[0], so the wall
                // always goes on the side being hit towards.
                if (攻击方向 == 1)
                {
                    // The gap between the character and the map edge in that direction picks the
                    // strength of the rebound.
                    float distance = Mathf.Abs(战斗通用事件.Instance.地图x轴边缘[1] - 绑定角色.transform.position.x);

                    float 击退力, 击飞力;
                    // The tiers are under 9, under 18, under 27, and the rest. The further away
                    // the wall, the stronger the knockback and the smaller the launch. For
                    // example, a distance of 20 falls in the third tier and gives 30 and 8.
                    if (distance < 9)
                    {
                        // 近距离
                        击退力 = 20;
                        击飞力 = 10;
                    }
                    else if (distance < 18)
                    {
                        // 中等距离
                        击退力 = 25;
                        击飞力 = 9;
                    }
                    else if (distance < 27)
                    {
                        // 较远距离
                        击退力 = 30;
                        击飞力 = 8;
                    }
                    else
                    {
                        // 极远距离
                        击退力 = 35;
                        击飞力 = 7;
                    }

                    // The wall box is placed 0.7 units past the edge and does not follow anything.
                    // Its knockback sign is the opposite of 攻击方向, so a target that reaches it is
                    // sent back towards 迪奥.
                    战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[1] + 0.7f, 特效底座.transform.position.y), "不跟随", new Vector2(3f, 3f), "弹墙", 绑定角色, "反弹", new float[] { 0, 20f }, 0.5f, 100, 0, 8f, "水平击退", 0, -1 * 攻击方向, 击退力, 击飞力, 0.1f, "单次", 2);
                }
                else
                {
                    // The mirror case for facing -1. The tiers are the same and only the edge
                    // index and the sign of the 0.7 offset change.
                    float distance = Mathf.Abs(战斗通用事件.Instance.地图x轴边缘[0] - 绑定角色.transform.position.x);

                    float 击退力, 击飞力;
                    if (distance < 9)
                    {
                        // 近距离
                        击退力 = 20;
                        击飞力 = 10;
                    }
                    else if (distance < 18)
                    {
                        // 中等距离
                        击退力 = 25;
                        击飞力 = 9;
                    }
                    else if (distance < 27)
                    {
                        // 较远距离
                        击退力 = 30;
                        击飞力 = 8;
                    }
                    else
                    {
                        // 极远距离
                        击退力 = 35;
                        击飞力 = 7;
                    }

                    // Subtracting 0.7 puts the wall just outside the lower x edge.
                    战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[0] - 0.7f, 特效底座.transform.position.y), "不跟随", new Vector2(3f, 3f), "弹墙", 绑定角色, "反弹", new float[] { 0, 20f }, 0.5f, 100, 0, 8f, "水平击退", 0, -1 * 攻击方向, 击退力, 击飞力, 0.1f, "单次", 2);

                }
            }
            if (触发帧 == 3)
            {
                绑定角色.GetComponentInChildren<迪奥>().世界 = null;
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "世界木大")
        {
            if (触发帧 == 0)
            {
                特效限位 = true;
                TheWorld.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            }
            if (触发帧 == 1)
            {
                // From here on, Update pins the follow object to the character's base every frame.
                是否跟随dio = true;
            }
            if (触发帧 == 2)
            {
                // If the character is hit at the moment of the flurry, following stops.
                if (绑定角色.受击状态 != "无")
                {
                    是否跟随dio = false;
                }
                // Random.Range is given (-1, -3), a negative multiplier. Multiplied by 攻击方向, it
                // puts this spark on the side opposite the facing, while the next spark goes in
                // front.
                绑定角色.生成纯特效(通用特效预制体[2], new Vector2(绑定角色.底座位置.transform.position.x + Random.Range(-1f,-3f)* 攻击方向, 特效底座.transform.position.y + Random.Range(3f,4f)), new Vector2(1, 1), 攻击方向, "dio打击特效6", "不", 绑定角色);
                绑定角色.生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x + Random.Range(1f, 3f) * 攻击方向, 特效底座.transform.position.y + Random.Range(2f, 4f)), new Vector2(1, 1), 攻击方向, "dio打击特效5", "不", 绑定角色);

                绑定角色.GetComponentInChildren<迪奥>().木大生成字幕();
                播放音效(0);
                播放音效(2);
                // This hit's callback string is "暂无", so 命中回调 does nothing for it. The two before
                // "暂无" start with "闪白".
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2f), "二技能", 绑定角色, this, new float[] { 0, 5.5f }, 0.1f, 100, 1, "二技能", "浮空", 3f, "空中受击2", "浮空", 3f, "空中受击2", "浮空", 4f, "空中受击2", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "中心吸附", 3f * 攻击方向, 0.1f, 50f, 0.0f, 0.0f, "暂无", 1, 10, "自定义", 3,"闪白","暂无");
                战斗通用事件.Instance.屏幕抖动("",1);


            }
            // Following stops here whether or not the character was hit.
            if (触发帧 == 3)
            {
                是否跟随dio = false;


                // When the character is in a hit state, the summon is cut off: 世界 is cleared and
                // the effect goes back to the pool, so frames 4 and 5 never run.
                if (绑定角色.受击状态 != "无")
                {
                    绑定角色.GetComponentInChildren<迪奥>().世界 = null;
                    对象池销毁();
                }
            }
            if (触发帧 == 4)
            {
                // A radial blur on the main camera, which must have a RadialBlur component.
                Camera.main.GetComponent<RadialBlur>().径向模糊(1.5f,0.7f);
                播放音效(2);
                播放音效(1);

                水平移动(4f, 40f);
                // The finisher passes "dio木大生成打击特效", so every target hit gets an extra spark from
                // 命中回调.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2f), "二技能", 绑定角色, this, new float[] { 0, 5.8f }, 0.3f, 200, 1, "二技能", "击飞", 10, "空中受击2", "击飞", 14, "空中受击2", "击飞", 14, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 150, 3f, "暂无", 0, 0f, 0, 0.3f, 0f, "定格", 3, 9, "打击", 2, "暂无", "dio木大生成打击特效");
                绑定角色.生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y + 0), new Vector2(1, 1), 攻击方向, "dio打击特效2", "不", 绑定角色);
                绑定角色.生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y + 0), new Vector2(1, 1), 攻击方向, "dio打击特效4", "不", 绑定角色);
            }
            if (触发帧 == 5)
            {
                // 世界 is cleared before the wall box is made, so the summon link ends even if the
                // calculation below runs into problems.
                绑定角色.GetComponentInChildren<迪奥>().世界 = null;
                float 击退力, 击飞力;
                if (攻击方向 == 1)
                {
                    float distance = Mathf.Abs(战斗通用事件.Instance.地图x轴边缘[1] - 绑定角色.transform.position.x);

                    // These tiers are stronger than in 世界5a and 世界穿胸: 25/9, 35/7, 40/6 and 50/5.
                    // So a distance of 20 gives 40 and 6.
                    if (distance < 9)
                    {
                        // 近距离
                        击退力 = 25;
                        击飞力 = 9;
                    }
                    else if (distance < 18)
                    {
                        // 中等距离
                        击退力 = 35;
                        击飞力 = 7;
                    }
                    else if (distance < 27)
                    {
                        // 较远距离
                        击退力 = 40;
                        击飞力 = 6;
                    }
                    else
                    {
                        // 极远距离
                        击退力 = 50;
                        击飞力 = 5;
                    }

                    // The wall box lasts 0.8 instead of 0.5, and it uses 1 and 10f where 世界5a uses
                    // 0 and 8f.
                    战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[1] + 0.7f, 特效底座.transform.position.y), "不跟随", new Vector2(3f, 3f), "弹墙", 绑定角色, "反弹", new float[] { 0, 20f }, 0.8f, 100, 1, 10f, "水平击退", 0, -1 * 攻击方向, 击退力, 击飞力, 0.1f, "单次", 2);
                }
                else
                {
                    float distance = Mathf.Abs(战斗通用事件.Instance.地图x轴边缘[0] - 绑定角色.transform.position.x);

                    if (distance < 9)
                    {
                        // 近距离
                        击退力 = 25;
                        击飞力 = 9;
                    }
                    else if (distance < 18)
                    {
                        // 中等距离
                        击退力 = 35;
                        击飞力 = 7;
                    }
                    else if (distance < 27)
                    {
                        // 较远距离
                        击退力 = 40;
                        击飞力 = 6;
                    }
                    else
                    {
                        // 极远距离
                        击退力 = 50;
                        击飞力 = 5;
                    }

                    战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[0] - 0.7f, 特效底座.transform.position.y),"不跟随", new Vector2(3f, 3f),"弹墙",绑定角色,  "反弹", new float[] { 0, 20f }, 0.8f, 100, 1, 10f, "水平击退", 0,-1 * 攻击方向, 击退力, 击飞力, 0.1f,"单次",2);
                }

            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "世界时停木大")
        {
            if (触发帧 == 0)
            {
                特效限位 = true;
                TheWorld.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
            }
            if (触发帧 == 1)
            {
                // Random.Range with ints excludes the maximum, so (0, 2) == 1 is a 50% chance of
                // the extra sparks.
                if (Random.Range(0, 2) == 1)
                {
                    绑定角色.生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x + Random.Range(1f, 3f) * 攻击方向, 特效底座.transform.position.y + Random.Range(2f, 5f)), new Vector2(1, 1), 攻击方向, "dio打击特效5", "不", 绑定角色);
                    绑定角色.生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x + Random.Range(1f, 3f) * 攻击方向, 特效底座.transform.position.y + Random.Range(1f, 4f)), new Vector2(1, 1), 攻击方向, "dio打击特效5", "不", 绑定角色);
                }

                // The caption and sound repeat on every frame-1 event, which is how the clip shows
                // repeated hits.
                绑定角色.GetComponentInChildren<迪奥>().木大生成字幕();
                播放音效(2);
                播放音效(0);
                // "水平吸附" here stands in place of the "中心吸附" used in the 世界木大 flurry.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2.2f), "二技能", 绑定角色, this, new float[] { 0, 5.8f }, 0.1f, 100, 1, "二技能", "浮空", 2f, "空中受击2", "浮空", 2f, "空中受击2", "浮空", 2f, "空中受击2", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "水平吸附", 3f * 攻击方向, 0.1f, 50f, 0.0f, 0.0f, "暂无", 1, 6, "自定义", 3,"闪白","暂无");
                战斗通用事件.Instance.屏幕抖动("",2);


            }

            if (触发帧 == 2)
            {
                // (0, 3) == 1 is a one-in-three chance of a spark on lighter hits.
                if(Random.Range(0, 3) == 1)
                {
                    绑定角色.生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x + Random.Range(1f, 3f) * 攻击方向, 特效底座.transform.position.y + Random.Range(1f, 4f)), new Vector2(1, 1), 攻击方向, "dio打击特效5", "不", 绑定角色);
                }
                播放音效(0);
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2.2f), "二技能", 绑定角色, this, new float[] { 0, 6f }, 0.1f, 50, 1, "二技能", "浮空", 2f, "空中受击2", "浮空", 2f, "空中受击2", "浮空", 2f, "空中受击2", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "水平吸附", 3f * 攻击方向, 0.1f, 50f, 0.0f, 0.0f, "暂无", 1, 10, "自定义", 3,"闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("",1);


            }


            if (触发帧 == 3)
            {
                // The 世界 link is cleared at the start of the finishing frame. Frames 4 and 5 are
                // only camera effects.
                绑定角色.GetComponentInChildren<迪奥>().世界 = null;           
                绑定角色.生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y + 0), new Vector2(1, 1), 攻击方向, "dio打击特效2", "不", 绑定角色);
                绑定角色.生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y + 0), new Vector2(1, 1), 攻击方向, "dio打击特效4", "不", 绑定角色);
                播放音效(2);
                播放音效(1);
                水平移动(4f, 40f);
                // This finisher also sends hits back through 命中回调 for extra sparks.
                生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2.2f), "二技能", 绑定角色, this, new float[] { 0, 6f }, 0.1f, 30, 1, "二技能",  "击飞", 17 , "空中受击2", "击飞", 17, "空中受击2", "击飞", 17, "空中受击2","暂无", 0, "受击动作", "", "水平击退", 1,1 , 30f, 10f, "水平吸附", 3f * 攻击方向, 0.1f, 50f, 0.6f, 0.4f,"暂无", 1, 9,"打击",2,"闪白","dio木大生成打击特效");
                战斗通用事件.Instance.屏幕抖动("",1);


            }

            if (触发帧 == 4)
            {
                // Camera close-up on a point ahead of and above the base. Frame 5 repeats it lower
                // and with shorter values.
                战斗通用事件.Instance.镜头特写限位(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y + 3), 15f, 1f, 0.8f, 30f, 2f,2f);
                Camera.main.GetComponent<RadialBlur>().径向模糊(1, 1);
            }
            if (触发帧 == 5)
            {
                战斗通用事件.Instance.镜头特写限位(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y + 2), 15f, 0.6f, 0.6f, 30f, 2f,2f);
                Camera.main.GetComponent<RadialBlur>().径向模糊(3, 0.5f);
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "dio冰块特效")
        {
            if (触发帧 == 0)
            {
                // A grab box whose grab and animation name is "dio一技能抓取". Frame 1's box passes the
                // same name, which links the follow-up to this grab.
                生成抓取框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f),"一技能", 绑定角色, this, new float[] { 0, 8f }, 0.2f, 300, 1, "一技能", true, "dio一技能抓取", "固定抓取", 0f, "抓取受击2",3.5f * 攻击方向, "dio一技能抓取", 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 1, 0,"打击",6, "暂无", "暂无", "暂无");


            }
            if (触发帧 == 1)
            {
                播放音效(0);
                生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "一技能", 绑定角色, this, new float[] { 0, 8f }, 0.2f, 200, 1, "一技能", "击飞", 10, "空中受击2", "击飞", 12, "空中受击2", "击飞", 12, "空中受击2", "击飞", 15, "空中受击2", "dio一技能抓取", "水平击退", 1, 1, 10f, 10f, "暂无", 0, 0, 0, 0.15f, 0f, "单次", 1, 1, "暂无", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                // A colour-invert flash on the camera together with the shake.
                Camera.main.GetComponent<RadialBlur>().反色(0.3f);


            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "dio激光眼短按")
        {
            if (触发帧 == 0)
            {
                // The short beam box is centred 10 units ahead, so it stretches forward from the
                // base. The long version moves the centre to 13 and 14 units as the box widens to
                // 33 and 34.
                生成攻击框(new Vector2(特效底座.transform.position.x + 10 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(25f, 2f), "一技能", 绑定角色, this, new float[] { 0, 5f }, 0.15f, 600, 1, "一技能", "击飞", 12, "空中受击2", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "水平吸附", 6 * 攻击方向, 0.1f, 50f, 0.0f, 0.0f, "暂无", 1, 0,"斩击",2, "闪红", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "dio激光眼长按")
        {
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 13 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(33f, 2f), "一技能", 绑定角色, this, new float[] { 0, 6.5f }, 0.15f, 150, 1, "一技能", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "浮空", 4, "空中受击2", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "水平吸附", 1 * 攻击方向, 0.1f, 50f, 0.0f, 0.0f, "暂无", 1, 0,"斩击",2, "闪红", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);

            }
            if (触发帧 == 1)
            {
                // The second beam hit gives a real launch value, while the first hit of the long
                // beam only lifts the target.
                生成攻击框(new Vector2(特效底座.transform.position.x + 14 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(34f, 2f), "一技能", 绑定角色, this, new float[] { 0, 6.5f }, 0.15f, 200, 1, "一技能", "击飞", 12, "空中受击2", "击飞", 13, "空中受击2", "击飞", 13, "空中受击2", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "水平吸附", 1 * 攻击方向, 0.1f, 50f, 0.3f, 0.2f, "暂无", 1, 1,"斩击",1, "闪红", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "时停" || 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "时停强化")
        {
            if (触发帧 == 0)
            {
                播放音效(0);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "dio飞刀")
        {
            // Aims the thrown knife by picking a target on the opposing side.
            if (触发帧 == 0)
            {
                Character 对象 = null;
                if (绑定角色.角色归属 == "己方")
                {
                    // Scans every Character in the scene. Only targets whose base is within 2.4
                    // units vertically of the effect's base count.
                    Character[] characters = GameObject.FindObjectsOfType<Character>(); 
                    for (int i = 0; i < characters.Length; i++)
                    {
                        if (characters[i].角色归属 == "敌方" && Mathf.Abs(characters[i].底座位置.position.y - 特效底座.transform.position.y) <= 2.4f)
                        {
                            // The loop does not stop at a match, so the last qualifying Character
                            // in the array wins, not the nearest one.
                            对象 = characters[i];
                        }
                    }
                }
                else if (绑定角色.角色归属 == "敌方")
                {
                    Character[] characters = GameObject.FindObjectsOfType<Character>();
                    for (int i = 0; i < characters.Length; i++)
                    {
                        if (characters[i].角色归属 == "己方" && Mathf.Abs(characters[i].底座位置.position.y - 特效底座.transform.position.y) <= 2.4f)
                        {
                            对象 = characters[i];
                        }
                    }
                }
                
                if (对象 == null)
                {
                    // With no target the knife moves a random 4 to 6 units.
                    水平移动(Random.Range(4f, 6f), 70f);
                }
                else
                {
                    // With a target, the knife stops a random 4 to 6 units short of it. For
                    // example, 12 units away with a roll of 5 gives 7. If the target is closer
                    // than the roll, the value is zero or negative.
                    水平移动(Mathf.Abs(对象.底座位置.position.x - 特效底座.transform.position.x) - Random.Range(4f, 6f), 70f);
                }
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "dio飞刀飞行")
        {
            if (触发帧 == 0)
            {

                // Two boxes are spawned at the same spot with different damage and launch values.
                // They are told apart by the numbers 2 and 3 before "斩击".
                生成攻击框(new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11f, 2f), "一技能", 绑定角色, this, new float[] { 0, 6.3f }, 0.5f, 300, 1, "一技能", "浮空", 2.5f, "空中受击2", "浮空", 2.5f, "空中受击1", "浮空", 2.5f, "空中受击1", "暂无", 22, "暂无", "暂无", "水平击退", 1, 1, 0f, 30f, "暂无", 0f, 0.1f, 5f, 0.5f, 0.0f,  "单次", 3, 2,"斩击",2, "闪白","暂无");
                生成攻击框(new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11f, 2f), "一技能", 绑定角色, this, new float[] { 0, 6.3f }, 0.5f, 150, 1, "一技能", "击飞", 15f, "空中受击2", "击飞", 15, "空中受击1", "击飞", 16, "空中受击1", "暂无", 22, "暂无", "暂无", "水平击退", 1, 1, 30f, 30f, "暂无", 0f, 0.1f, 5f, 0.5f, 0.0f, "单次", 3, 3,"斩击",2, "闪白","暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "dio防反飞刀")
        {
            if (触发帧 == 0)
            {

                // The counter knife lifts with 0 force in its first box, and the second box does
                // 900 damage with a freeze (定格).
                生成攻击框(new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11f, 2f), "一技能", 绑定角色, this, new float[] { 0, 7f }, 0.3f, 200, 1, "一技能", "浮空", 0f, "空中受击2", "浮空", 0f, "空中受击1", "浮空", 0f, "空中受击1", "暂无", 22, "暂无", "暂无", "水平击退", 1, 1, 0f, 30f, "暂无", 0f, 0.1f, 5f, 1.5f, 0.0f, "单次", 3, 0,"斩击",2, "暂无", "暂无");
                生成攻击框(new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11f, 2f), "一技能", 绑定角色, this, new float[] { 0, 7f }, 0.3f, 900, 1, "一技能", "击飞", 20f, "空中受击2", "击飞", 20, "空中受击1", "击飞", 20, "空中受击1", "暂无", 22, "暂无", "暂无", "水平击退", 1, 1, 10f, 10f, "暂无", 0f, 0.1f, 5f, 1.5f, 0.0f, "定格", 3, 1,"斩击",2, "闪白", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "世界穿胸")
        {
            if (触发帧 == 0)
            {
                // The grab passes "dio世界命中生成特效", so a hit runs the blood and invert-flash branch
                // in 命中回调.
                生成抓取框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2f), "二技能", 绑定角色, this, new float[] { 0, 6f }, 0.2f, 1000, 1, "二技能", true, "dio穿胸抓取", "固定抓取",  0f, "抓取受击2", 1.2f, "dio穿胸抓取", 2.5f * 攻击方向, "暂无", 2, 1, 10f, 20f, 0f, 0f, "定格", 3, 10,"打击",6, "闪红", "dio世界命中生成特效", "暂无");
                播放音效(1);
            }
            if (触发帧 == 1)
            {
                绑定角色.GetComponentInChildren<迪奥>().世界 = null;
                // Without time stop, the follow-up is a hit plus a rebound wall. During time stop,
                // only a single box is spawned.
                if (!绑定角色.GetComponentInChildren<迪奥>().是否启动时停)
                {
                    生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2.7f), "二技能", 绑定角色, this, new float[] { 0, 6f }, 0.3f, 300, 1, "二技能", "击飞", 10, "空中受击2", "击飞", 14, "空中受击2", "击飞", 14, "空中受击2", "击飞", 14, "空中受击2", "dio穿胸抓取", "水平击退", 1, 1, 150f, 3, "暂无", 0, 0f, 0, 0.1f, 0.2f, "定格", 3, 2,"打击",4, "暂无", "暂无");
                   
                    float 击退力, 击飞力;
                    if (攻击方向 == 1)
                    {
                        // Same distance tiers as 世界5a. The wall uses 1 and 14f.
                        float distance = Mathf.Abs(战斗通用事件.Instance.地图x轴边缘[1] - 绑定角色.transform.position.x);

                        if (distance < 9)
                        {
                            // 近距离
                            击退力 = 20;
                            击飞力 = 10;
                        }
                        else if (distance < 18)
                        {
                            // 中等距离
                            击退力 = 25;
                            击飞力 = 9;
                        }
                        else if (distance < 27)
                        {
                            // 较远距离
                            击退力 = 30;
                            击飞力 = 8;
                        }
                        else
                        {
                            // 极远距离
                            击退力 = 35;
                            击飞力 = 7;
                        }

                        战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[1] + 0.7f, 特效底座.transform.position.y), "不跟随", new Vector2(3f, 3f), "弹墙", 绑定角色, "反弹", new float[] { 0, 20f }, 0.5f, 100, 1, 14f, "水平击退", 0, -1 * 攻击方向, 击退力, 击飞力, 0.1f, "单次", 2);
                    }
                    else
                    {
                        float distance = Mathf.Abs(战斗通用事件.Instance.地图x轴边缘[0] - 绑定角色.transform.position.x);
                        if (distance < 9)
                        {
                            // 近距离
                            击退力 = 20;
                            击飞力 = 10;
                        }
                        else if (distance < 18)
                        {
                            // 中等距离
                            击退力 = 25;
                            击飞力 = 9;
                        }
                        else if (distance < 27)
                        {
                            // 较远距离
                            击退力 = 30;
                            击飞力 = 8;
                        }
                        else
                        {
                            // 极远距离
                            击退力 = 35;
                            击飞力 = 7;
                        }

                        战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[0] - 0.7f, 特效底座.transform.position.y), "不跟随", new Vector2(3f, 3f), "弹墙", 绑定角色, "反弹", new float[] { 0, 20f }, 0.5f, 100, 1, 14f, "水平击退", 0, -1 * 攻击方向, 击退力, 击飞力, 0.1f, "单次", 2);
                    }
                }
                else
                {
                    // The box used during time stop. Its callback string is "暂无", so no 命中回调
                    // follow-up happens.
                    生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "一技能", 绑定角色, this, new float[] { 0, 6f }, 0.2f, 600, 1, "一技能", "击飞", 9, "空中受击2", "击飞", 9, "空中受击2", "击飞", 9, "空中受击2", "击飞", 9, "空中受击2", "dio穿胸抓取", "水平击退", 1, 1, 30f, 10f, "暂无", 0, 0f, 0, 0.1f, 0.0f, "单次", 3, 0,"暂无",1, "暂无", "暂无");
                }
            }
        }
        else if(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "压路机")
        {
            if (触发帧 == 0)
            {
                // Frames 0 and 1 mark the window in which the follow object tracks 角色位置, which
                // places it for frame 2.
                是否跟随dio角色 = true;
            }
            if (触发帧 == 1)
            {
                是否跟随dio角色 = false;
            }
            if (触发帧 == 2)
            {
                播放音效(0);
                播放音效(1);
                播放音效(2);
                // The box takes its x from the follow object and its y from the character's
                // transform, not from the base.
                生成攻击框(new Vector2(跟随物体.transform.position.x, 绑定角色.transform.position.y), "跟随底座", new Vector2(25f, 5f), "奥义", 绑定角色, this, new float[] { 0, 9f }, 0.2f, 600, 1, "奥义", "击飞", 18, "空中受击2", "击飞", 18, "空中受击2", "击飞", 18, "空中受击2", "击飞", 18, "空中受击2", "dio压路机抓取", "水平击退", 1, 1, 30f, 10f, "暂无", 0, 0f, 0, 0.2f, 0.0f, "定格", 3, 0,"暂无", 1, "暂无", "暂无");

            }
        }
       
    }
    /// <summary>
    /// Plays the dio吸血 clip on the effect from its start.
    /// </summary>
    public void 迪奥复活()
    {
        特效动画.Play("dio吸血");
    }
    /// <summary>
    /// Returns the effect to the pool straight away.
    /// </summary>
    public void 迪奥强化普攻()
    {
        对象池销毁();
    }

    /// <summary>
    /// Chooses follow-up visuals from the string an attack or grab box carried. Strings that are
    /// not listed, such as "暂无", do nothing.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "dio木大生成打击特效")
        {
            // The spark goes at the effect's x (offset by facing) but at the hit target's base y,
            // so it lines up with whoever was hit.
            绑定角色.生成纯特效(通用特效预制体[1], new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 命中目标.底座位置.position.y + 0), new Vector2(1, 1), 攻击方向, "dio打击特效3", "不", 绑定角色);
        }
        else if (回调效果 == "dio世界命中生成特效")
        {
            Camera.main.GetComponent<RadialBlur>().反色(0.4f);
            // Spawns the blood effect in front of 迪奥 at the target's height. Update holds that
            // clip until time stop ends.
            绑定角色.生成攻击特效(通用特效预制体[0], new Vector2(绑定角色.底座位置.position.x + 4.5f * 攻击方向, 命中目标.底座位置.position.y + 2f), new Vector2(1f, 1f), 攻击方向, "dio飙血特效", 绑定角色, 绑定角色.角色归属, "暂无", 0);
        }
    }
    /// <summary>
    /// Grab callbacks are accepted and ignored here, so grab strings do nothing unless they also
    /// reach 命中回调.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
    }

}
