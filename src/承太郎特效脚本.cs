/*
 * Drives a companion effect object attached to a bound character, with a second object held in 白金
 * that it moves, masks and repositions. Awake sets the starting flags and caches two SpriteMask
 * components. Update then lowers 白金 while 白金浮空 is set, pulls this object beside the character
 * while 白金跟随 is set in the "强化普攻" form, and copies the current sprites into both masks. B动画事件
 * receives frame indices from animation events and branches on the playing clip's name to reset
 * state, move, spawn effects, hit and grab boxes, play sounds and drive the camera. The tags
 * attached to those boxes come back through 命中回调 and 抓取回调, and 替身后摇回收 ends most clips by turning
 * following back on.
 */
using UnityEngine;
using UnityEngine.UI;
using Unity.VisualScripting;


/// <summary>
/// Shares 白金浮空 and 白金跟随 between the animation-event handler, which sets them per clip frame, and
/// Update, which acts on them every frame.
/// </summary>
public class 承太郎特效脚本 : 攻击特效脚本
{


    /// <summary>
    /// Optional; when assigned, Update copies the bound character's current sprite, position and
    /// facing into this object's SpriteMask every frame.
    /// </summary>
    public GameObject 黑白遮挡层; // 拖入要遮挡的对象，例如一个全屏的Sprite
    /// <summary>
    /// Optional; when assigned, Update copies 白金's current sprite and position into this object's
    /// SpriteMask every frame.
    /// </summary>
    public GameObject 白金遮挡层; // 拖入要遮挡的对象，例如一个全屏的Sprite
    /// <summary>
    /// Must be assigned before any clip whose frame 0 places it, because those branches write its
    /// transform with no null check.
    /// </summary>
    public GameObject 白金;
    /// <summary>
    /// Recomputed on each following frame as a point 3 units ahead of the character in its facing.
    /// For example, a character at (10, 0) facing -1 gives (7, 0).
    /// </summary>
    public Vector3 承太郎底座;


    /// <summary>
    /// Cached from 黑白遮挡层 in Awake, so Update does not query for the component every frame.
    /// </summary>
    SpriteMask mask;
    /// <summary>
    /// Cached from 白金遮挡层 in Awake, in the same way as mask.
    /// </summary>
    SpriteMask 白金Mask;

    /// <summary>
    /// Written only by 抓取回调 on the "z" tag. It holds the horizontal distance between the grabbed
    /// target and the bound character.
    /// </summary>
    float d;

    /// <summary>
    /// While true, Update lowers 白金 toward this object's height. Clip frames set it to true only
    /// after placing 白金 3 units above.
    /// </summary>
    public bool 白金浮空;
    /// <summary>
    /// While true, Update pulls this object toward 承太郎底座, but only when the character is in the
    /// "强化普攻" form and its 攻击状态 is "无".
    /// </summary>
    public bool 白金跟随;

    /// <summary>
    /// Runs before any Update. Its defaults are overwritten by later clip frames.
    /// </summary>
    public void Awake()
    {
        //初始化开关
        特效限位 = true;
        // Both motion flags start off, so Update neither drops nor drags anything until an
        // animation event or 替身后摇回收 turns them on.
        白金浮空 = false;
        白金跟随 = false;

        // Starting margin of 2. Clip frames later switch it between 1 and 4.
        特效限位裕度 = 2;

        // When the layer is absent, the mask field stays null. Update skips that block on the same
        // null check, so the two stay consistent.
        if (黑白遮挡层 != null)
        { mask = 黑白遮挡层.GetComponent<SpriteMask>(); }

        if (白金遮挡层 != null)
        { 白金Mask = 白金遮挡层.GetComponent<SpriteMask>(); }
    }
    /// <summary>
    /// The base update runs first, and then the local motion and mask syncing follow in the same
    /// frame.
    /// </summary>
    protected override void Update()
    {
        base.Update();



        // x snaps to this object's x every frame while y falls at 20 units per second. At 60 fps
        // that is about 0.33 units per frame, so a 3-unit lift takes about 0.15 s. Nothing clamps
        // the last step, so 白金 can end slightly below this object's height.
        if (白金浮空 && 白金.transform.position.y > this.transform.position.y)
        {
            白金.transform.position = new Vector2(this.transform.position.x, 白金.transform.position.y - Time.deltaTime * 20);
        }


        //吸附
        if (白金跟随 && 绑定角色.攻击状态 == "无")
        {
            // The form is read from a 承太郎 component found among the character's children, not from
            // the character itself.
            if (绑定角色 != null && 绑定角色.GetComponentInChildren<承太郎>().特殊形态 == "强化普攻")
            {
                // A wider margin is applied while trailing the character.
                特效限位裕度 = 4;
                // The cast keeps only the integer part of the direction. A unit vector gives 1 or
                // -1, and a 0 would put the target at the character's own x.
                int 方向 = (int)绑定角色.攻击方向.x;
                承太郎底座 = new Vector2(绑定角色.transform.position.x + 3 * 方向, 绑定角色.transform.position.y);

                // Distance from this object to the follow target. It picks the branch below.
                float d = Vector3.Distance(this.transform.position, 承太郎底座);



                // A 180° turn about y mirrors the object when the character faces left.
                if (方向 == 1)//右边
                { this.transform.rotation = Quaternion.identity; }
                else//左边
                { this.transform.rotation = Quaternion.Euler(0, 180, 0); }

                // Within 0.15 units, with the character idle, the object settles into the idle
                // clip. Farther away, while the character moves or idles, the object steps toward
                // the target at 90 units/s (1.5 units per frame at 60 fps). If it was idling, it
                // switches to the return clip. A distance of exactly 0.15 matches neither branch.
                if (d < 0.15f && 绑定角色.当前动画名 == "待机")
                {
                    特效动画.Play("承太郎待机");
                }
                else if (d > 0.15f && 绑定角色.当前动画名 == "移动" || d > 0.15f && 绑定角色.当前动画名 == "待机")
                {
                    this.transform.position = Vector3.MoveTowards(this.transform.position, 承太郎底座, 90 * Time.deltaTime);
                    if (特效动画.GetCurrentAnimatorStateInfo(0).IsName("承太郎待机"))
                    {
                        特效动画.Play("承太郎待机回归");
                    }
                }

            }
        }







        // Reads the first clip on layer 0. Indexing [0] needs at least one clip active there, or
        // it throws.
        当前动画名 = 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;

        if (黑白遮挡层 != null)
        {
            // Copying the sprite every frame keeps the mask shape in step with the character's
            // animation frame.
            mask.sprite = 绑定角色.角色贴图.sprite; // 将当前动画的贴图设置为遮挡层的贴图
            黑白遮挡层.transform.position = 绑定角色.transform.position;
            // The x scale is the product of the two directions. It is 1 when the character and
            // this effect face the same way and -1 when they differ, which mirrors the mask.
            黑白遮挡层.transform.localScale = new Vector3(绑定角色.攻击方向.x * 攻击方向, 1, 1);

        }
        if (白金遮挡层 != null)
        {
            // Fetches 白金's SpriteRenderer every frame, so 白金 must carry one whenever this layer is
            // assigned.
            白金Mask.sprite = 白金.GetComponent<SpriteRenderer>().sprite; // 将当前动画的贴图设置为遮挡层的贴图
            白金遮挡层.transform.position = 白金.transform.position;


        }




    }







    /// <summary>
    /// Each branch checks the live clip name and then the frame index set on that clip's animation
    /// events. Frame 0 usually resets ownership, margins, flags and 白金's position. The highest
    /// frame usually calls 替身后摇回收. A frame index with no matching check does nothing.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {





        // The clip name is re-read for every comparison in this else-if chain, so only the
        // currently playing clip's branch runs.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎普攻5a")
        {
            // Resets both motion flags and puts 白金 on this object with z forced to 0. Stale
            // floating or following from the previous clip cannot carry over.
            if (触发帧 == 0)
            {
                特效限位裕度 = 1;
                特效限位 = true;
                白金浮空 = false;
                白金跟随 = false;
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置
            }
            if (触发帧 == 1)
            {
                特效限位裕度 = 1;
                // The horizontal move comes before the strike on frame 2.
                水平移动(10, 10);

            }
            if (触发帧 == 2)
            {
                // Scatter offsets: x is 1–3 units ahead in the facing direction, and y is 2–5
                // units above. Each call draws fresh random values.
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + Random.Range(1f, 3f) * 攻击方向, transform.position.y + Random.Range(2f, 5f)), new Vector2(1, 1), 攻击方向, "承太郎打击特效2", "不跟随", this);

                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + Random.Range(1f, 3f) * 攻击方向, transform.position.y + Random.Range(2f, 5f)), new Vector2(1, 1), 攻击方向, "承太郎攻击特效3", "不跟随", this);
                欧拉生成字幕();
                播放音效(0);
                播放音效(2);
                // The final tag "白金普攻增加能量条" is what 命中回调 matches to add energy on a hit.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "普攻", 绑定角色, this, new float[] { 0, 7.5f }, 0.2f, 50, 0, "普攻", "浮空", 2.5f, "空中受击2", "浮空", 2.5f, "空中受击2", "浮空", 2.5f, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 0, 1, 15, 10, "水平吸附", 1.7f * 攻击方向, 0.1f, 20, 0.2f, 0.1f, "单次", 2, 12, "自定义", 2, "暂无", "白金普攻增加能量条");
            }
            if (触发帧 == 3)
            {
                播放音效(1);
                // A second, narrower box centered on the base, with no pull on targets.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "普攻", 绑定角色, this, new float[] { 0, 7.5f }, 0.2f, 80, 0, "普攻", "击飞", 11, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 10f, "暂无", "暂无", "水平击退", 0, 1, 10, 10, "暂无", 0, 0, 0, 0.25f, 0, "单次", 3, 12, "自定义", 2, "暂无", "白金普攻增加能量条");
            }
            if (触发帧 == 4)
            {
                // Ends this clip's action and hands control back to following.
                替身后摇回收();
            }


        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "白金时停")
        {
            if (触发帧 == 1)
            {
                替身后摇回收();
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎待机回归")
        {
            if (触发帧 == 1)
            {
                // Keeps Update's follow logic active while the return animation plays.
                白金跟随 = true;
            }
            else if (触发帧 == 2)
            {
                特效转阶段("", 5);
                白金跟随 = true;
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎待机")
        {
            if (触发帧 == 1)
            {
                白金跟随 = true;
            }
            else if (触发帧 == 2)
            {
                特效转阶段("", 5);
                白金跟随 = true;

            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎强化普攻1a")
        {
            if (触发帧 == 0)
            {
                特效限位裕度 = 1;
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }
                特效限位 = true;
                白金浮空 = false;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置
            }
            if (触发帧 == 1)
            {
                // Widens the margin to 3 for the lunge frame.
                特效限位裕度 = 3;
                水平移动(9, 70);
                播放音效(1);
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 0f, transform.position.y), new Vector2(1, 1), 攻击方向, "承太郎攻击特效1", "不跟随", this);

                // A single hit with pull toward 2 units ahead. No recovery happens until frame 3.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "普攻", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 150, 0, "普攻", "击飞", 5, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 10f, "暂无", "暂无", "水平击退", 0, 1, 30, 10, "水平吸附", 2 * 攻击方向, 0.1f, 40, 0.15f, 0, "单次", 2, 3, "打击", 2, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                替身后摇回收();
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎强化普攻2a")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }
                特效限位裕度 = 1;
                特效限位 = true;
                白金浮空 = false;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置
            }
            if (触发帧 == 1)
            {
                特效限位裕度 = 3;
                播放音效(1);
                水平移动(2, 15);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "普攻", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 140, 0, "普攻", "击飞", 5, "空中受击1", "击飞", 7, "空中受击1", "击飞", 7, "空中受击1", "暂无", 10f, "暂无", "暂无", "水平击退", 0, 1, 20, 10, "暂无", 0, 0, 0, 0.2f, 0.1f, "单次", 2, 3, "打击", 2, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                替身后摇回收();
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎强化普攻3a")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }
                特效限位裕度 = 1;
                特效限位 = true;
                白金浮空 = false;
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置

            }
            if (触发帧 == 2)
            {
                特效限位裕度 = 1;
                水平移动(2, 20);
                播放音效(0);
                播放音效(2);

                // A box pushed 0.5 units ahead, with pull toward 3 units ahead in the facing.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "普攻", 绑定角色, this, new float[] { 0, 8f }, 0.2f, 180, 0, "普攻", "击飞", 9, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 10f, "暂无", "暂无", "水平击退", 0, 1, 20, 10, "水平吸附", 3 * 攻击方向, 0.1f, 20, 0.2f, 0, "单次", 2, 2, "打击", 1, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                替身后摇回收();
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎强化普攻4a")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }
                特效限位裕度 = 1;
                特效限位 = true;
                白金浮空 = false;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置

            }
            if (触发帧 == 2)
            {
                播放音效(0);
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "普攻", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 120, 0, "普攻", "浮空", 2, "空中受击2", "击飞", 8, "空中受击1", "击飞", 8, "空中受击1", "暂无", 10f, "暂无", "暂无", "水平击退", 0, 1, 15, 10, "水平吸附", 1.7f * 攻击方向, 0.1f, 20, 0.2f, 0.1f, "单次", 2, 12, "自定义", 2, "暂无", "暂无");

            }
            if (触发帧 == 3)
            {
                播放音效(1);
                // The second hit has no pull and a higher value (160) than the first.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "普攻", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 160, 0, "普攻", "击飞", 10, "空中受击1", "击飞", 11, "空中受击1", "击飞", 11, "空中受击1", "暂无", 10f, "暂无", "暂无", "水平击退", 0, 1, 10, 10, "暂无", 0, 0, 0, 0.2f, 0, "单次", 3, 12, "自定义", 2, "暂无", "暂无");
            }
            if (触发帧 == 4)
            {
                替身后摇回收();
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎强化普攻5a")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }
                特效限位裕度 = 1;
                特效限位 = true;
                白金浮空 = false;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y + 3, 0); //白金初始位置
            }
            if (触发帧 == 1)
            {
                特效限位裕度 = 1;
                // From here on, Update lowers 白金 at 20 units/s until it is level with this object.
                白金浮空 = true;
                水平移动(2, 40);

            }
            if (触发帧 == 2)
            {
                播放音效(0);
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "普攻", 绑定角色, this, new float[] { 0, 11 }, 0.2f, 50, 0, "普攻", "浮空", 2, "空中受击2", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "暂无", 10f, "暂无", "暂无", "水平击退", 0, 1, 15, 10, "水平吸附", 2 * 攻击方向, 0.1f, 40, 0f, 0, "暂无", 3, 13, "自定义", 2, "暂无", "暂无");

            }
            if (触发帧 == 3)
            {
                // Frame 3 pairs a screen shake with the final "击落" hit and the "定格" option.
                战斗通用事件.Instance.屏幕抖动("", 1);


                播放音效(1);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "普攻", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 200, 0, "普攻", "击落", 15, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 10f, "暂无", "暂无", "水平击退", 0, 1, 10, 8, "暂无", 0, 0, 0, 0.12f, 0, "定格", 1, 3, "自定义", 2, "暂无", "暂无");


            }
            if (触发帧 == 4)
            {
                替身后摇回收();
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎一技能接普攻")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }
                特效限位裕度 = 2;
                特效限位 = true;
                白金浮空 = false;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y + 3, 0); //白金初始位置
            }
            if (触发帧 == 1)
            {
                特效限位裕度 = 3;
                白金浮空 = true;

                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 0f, transform.position.y), new Vector2(1, 1), 攻击方向, "承太郎攻击特效1", "不跟随", this);
                水平移动(5.3f, 48);

                播放音效(0);
                播放音效(2);

            }
            if (触发帧 == 3)
            {
                战斗通用事件.Instance.屏幕抖动("", 3);

                播放音效(1);
                // Spawns the "承太郎地面" clip through the character. The "承太郎地面" branch below handles
                // that clip name wherever this method runs for it.
                绑定角色.生成攻击特效(绑定角色.通用特效预制体[5], new Vector2(特效底座.transform.position.x + 1.5f * 攻击方向, 特效底座.transform.position.y + 0), new Vector2(1, 1), 攻击方向, "承太郎地面", 绑定角色, 归属, "暂无", 0);

                // A grab box 1.5 units ahead that follows the base. Its grab state is named
                // "承太郎一技能抓取地面".
                生成抓取框(new Vector2(特效底座.transform.position.x + 1.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 2), "一技能", 绑定角色, this, new float[] { 0f, 7f }, 0.2f, 300, 1, "一技能", true, "承太郎一技能抓取地面", "固定抓取", 0.1f, "空中受击1", 2f, "承太郎一技能抓取", -0.5f * 攻击方向, "暂无", 2, 1, 10, 20, 0f, 0f, "单次", 3, 13, "自定义", 3, "暂无", "暂无", "暂无");

            }

            if (触发帧 == 4)
            {
                替身后摇回收();
            }

        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎地面")
        {
            if (触发帧 == 1)
            {
                特效单次限位(0);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2), "一技能", 绑定角色, this, new float[] { 0, 3 }, 0.2f, 150, 1, "一技能", "暂无", 15f, "空中受击2", "暂无", 15f, "空中受击2", "暂无", 15f, "空中受击2", "击飞", 13f, "空中受击2", "承太郎一技能抓取地面", "水平击退", 1, 1, 5, 15, "暂无", 5 * 攻击方向, 0.1f, 30, 0.15f, 0, "单次", 1, 2, "暂无", 3, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎一技能一段")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }
                特效限位裕度 = 2;
                特效限位 = true;
                白金浮空 = false;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置

            }
            if (触发帧 == 1)
            {
                特效限位裕度 = 2;
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 2 * 攻击方向, transform.position.y), new Vector2(1, 1), 攻击方向, "承太郎攻击特效1", "不跟随", this);
                播放音效(0);
                播放音效(2);
                水平移动(2, 40);


                生成攻击框(new Vector2(特效底座.transform.position.x + 0f, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "一技能", 绑定角色, this, new float[] { 0, 8f }, 0.2f, 100, 1, "一技能", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 1, 1, 15f, 10, "水平吸附", 5 * 攻击方向, 0.1f, 40, 0.2f, 0.1f, "单次", 3, 2, "自定义", 2, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(9, 2), "一技能", 绑定角色, this, new float[] { 0, 8f }, 0.2f, 250, 1, "一技能", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 1, 1, 15f, 10, "水平吸附", 5 * 攻击方向, 0.1f, 40, 0.2f, 0.1f, "单次", 3, 2, "自定义", 2, "暂无", "暂无");


            }
            if (触发帧 == 3)
            {
                播放音效(1);

                // The last argument "z" is the tag that 抓取回调 uses to record the target's distance
                // in d.
                生成抓取框(new Vector2(特效底座.transform.position.x + 4f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16, 2), "一技能", 绑定角色, this, new float[] { 0, 8f }, 0.2f, 400, 1, "一技能", true, "承太郎一技能抓取", "固定抓取", 1.2f, "抓取受击2", 1f, "承太郎一技能抓取", 6f * 攻击方向, "暂无", 2, 1, 10, 20, 0f, 0f, "单次", 3, 0, "自定义", 2, "闪白", "暂无", "z");

            }
            if (触发帧 == 4)
            {
                播放音效(1);

                // The negative knockback (-10) and a pull target 6 units behind work against the
                // earlier forward pulls.
                生成攻击框(new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2), "一技能", 绑定角色, this, new float[] { 0, 8f }, 0.2f, 200, 1, "一技能", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "承太郎一技能抓取", "水平击退", 1, 1, -10, 10, "水平吸附", -6f * 攻击方向, 0.1f, 40, 0.5f, 0, "单次", 3, 3, "自定义", 2, "暂无", "暂无");
            }
            if (触发帧 == 5)
            {
                替身后摇回收();
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎一技能一段长按")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }

                特效限位 = true;
                白金浮空 = false;
                特效限位裕度 = 3;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置

            }
            if (触发帧 == 1)
            {
                特效限位裕度 = 2;
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 0, transform.position.y), new Vector2(1, 1), 攻击方向, "承太郎攻击特效1", "不跟随", this);
                播放音效(0);
                播放音效(2);
                水平移动(2, 40);

                生成攻击框(new Vector2(特效底座.transform.position.x + 0f, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "一技能", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 200, 1, "一技能", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 1, 1, 15f, 10, "水平吸附", 6 * 攻击方向, 0.1f, 40, 0.2f, 0.1f, "单次", 3, 2, "自定义", 2, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0f, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2), "一技能", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 300, 1, "一技能", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 1, 1, 15f, 10, "水平吸附", 7 * 攻击方向, 0.1f, 40, 0.2f, 0.1f, "单次", 3, 2, "自定义", 2, "暂无", "暂无");


            }
            if (触发帧 == 3)
            {
                播放音效(1);

                生成抓取框(new Vector2(特效底座.transform.position.x + 4f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(26, 2), "一技能", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 500, 1, "一技能", true, "承太郎一技能抓取", "固定抓取", 1.2f, "抓取受击2", 1f, "承太郎一技能抓取", 6f * 攻击方向, "暂无", 2, 1, 10, 20, 0f, 0f, "单次", 3, 0, "自定义", 2, "闪白", "暂无", "z");

            }
            if (触发帧 == 4)
            {
                播放音效(1);

                生成攻击框(new Vector2(特效底座.transform.position.x + 8 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 2), "一技能", 绑定角色, this, new float[] { 0, 8f }, 0.2f, 300, 1, "一技能", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "承太郎一技能抓取", "水平击退", 1, 1, -10, 10, "水平吸附", -6f * 攻击方向, 0.1f, 40, 0.5f, 0, "单次", 3, 3, "自定义", 2, "暂无", "暂无");
            }
            if (触发帧 == 5)
            {
                替身后摇回收();
            }
        }


        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎二技能一段")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }

                特效限位 = true;
                白金浮空 = false;
                特效限位裕度 = 2;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置


            }
            if (触发帧 == 1)
            {
                特效限位裕度 = 2;
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 0, transform.position.y), new Vector2(1, 1), 攻击方向, "承太郎攻击特效1", "不跟随", this);

                播放音效(0);
                播放音效(2);
                水平移动(13f, 75f);


                生成攻击框(new Vector2(特效底座.transform.position.x - 3f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11, 2), "二技能", 绑定角色, this, new float[] { 0, 6 }, 0.05f, 100, 1, "二技能", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "击飞", 14f, "空中受击1", "承太郎一技能抓取", "水平击退", 1, 1, 30f, 10, "水平吸附", 10 * 攻击方向, 0.15f, 60, 0, 0, "暂无", 1, 2, "自定义", 2, "暂无", "白金普攻增加能量条");

            }
            if (触发帧 == 2)
            {

                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(13, 2), "二技能", 绑定角色, this, new float[] { 0, 6f }, 0.2f, 300, 1, "二技能", "击飞", 10f, "空中受击2", "击飞", 12f, "空中受击2", "击飞", 12f, "空中受击2", "击飞", 14f, "空中受击1", "承太郎一技能抓取", "水平击退", 1, 1, 20, 10, "水平吸附", 3f * 攻击方向, 0.1f, 80, 0.23f, 0, "定格", 3, 15, "自定义", 2, "暂无", "白金普攻增加能量条");

            }
            if (触发帧 == 3)
            {
                替身后摇回收();
            }
        }


        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎二技能一段长按")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }


                特效限位 = true;
                白金浮空 = false;
                特效限位裕度 = 2;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置


            }
            if (触发帧 == 1)
            {
                特效限位裕度 = 2;
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 0, transform.position.y), new Vector2(1, 1), 攻击方向, "承太郎打击特效1", "跟随底座", this);
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 0, transform.position.y), new Vector2(1, 1), 攻击方向, "承太郎攻击特效1", "不跟随", this);

                播放音效(0);
                播放音效(2);
                水平移动(14, 85);

                // The value 450 and the knockback 150 are the largest in this file. There is no
                // pull.
                生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10, 2.3f), "二技能", 绑定角色, this, new float[] { 0, 6.5f }, 0.3f, 450, 1, "二技能", "击飞", 10f, "空中受击2", "击飞", 14f, "空中受击2", "击飞", 14f, "空中受击2", "击飞", 14f, "空中受击1", "承太郎一技能抓取", "水平击退", 1, 1, 150, 2, "暂无", 0, 0, 0, 0, 0, "定格", 3, 15, "自定义", 2, "暂无", "承太郎二技能一段长按命中");


            }
            if (触发帧 == 3)
            {
                替身后摇回收();
            }

        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎二技能2段")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }

                特效限位 = true;
                白金浮空 = false;
                特效限位裕度 = 2;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置


            }
            if (触发帧 == 1)
            {
                特效限位裕度 = 2;
                播放音效(0);
                播放音效(2);
                水平移动(12, 18);
                生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2.3f), "二技能", 绑定角色, this, new float[] { 0, 7.5f }, 0.1f, 100, 1, "二技能", "浮空", 1.5f, "空中受击2", "浮空", 1.5f, "空中受击2", "浮空", 1.5f, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 1, 1, 35, 10, "水平吸附", 3 * 攻击方向, 0.1f, 50, 0.2f, 0, "单次", 1, 12, "自定义", 2, "暂无", "白金普攻增加能量条");


            }
            if (触发帧 == 2)
            {
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + Random.Range(1f, 3f) * 攻击方向, transform.position.y + Random.Range(2f, 5f)), new Vector2(1, 1), 攻击方向, "承太郎打击特效2", "不跟随", this);

                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + Random.Range(1f, 3f) * 攻击方向, transform.position.y + Random.Range(2f, 5f)), new Vector2(1, 1), 攻击方向, "承太郎攻击特效3", "不跟随", this);
                欧拉生成字幕();
                播放音效(0);
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2.3f), "二技能", 绑定角色, this, new float[] { 0, 8f }, 0.1f, 120, 1, "二技能", "浮空", 2.5f, "空中受击2", "浮空", 2.5f, "空中受击2", "浮空", 2.5f, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 1, 1, 35, 10, "水平吸附", 3 * 攻击方向, 0.1f, 50, 0.2f, 0, "定格", 1, 12, "自定义", 2, "暂无", "白金普攻增加能量条");
            }
            if (触发帧 == 3)
            {
                播放音效(0);
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2.3f), "二技能", 绑定角色, this, new float[] { 0, 8f }, 0.2f, 200, 1, "二技能", "击飞", 14f, "空中受击2", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 1, 1, 15, 10, "水平吸附", 3 * 攻击方向, 0.1f, 30, 0.25f, 0, "定格", 2, 15, "自定义", 2, "暂无", "暂无");
            }
            if (触发帧 == 4)
            {
                替身后摇回收();
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎时停2技能")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }

                特效限位 = true;
                白金浮空 = false;
                特效限位裕度 = 2;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置


            }
            if (触发帧 == 1)
            {
                特效限位裕度 = 2;
                播放音效(0);
                播放音效(2);
                水平移动(10, 10);

                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2.3f), "奥义", 绑定角色, this, new float[] { 0, 8f }, 0.15f, 130, 1, "奥义", "浮空", 2, "空中受击2", "浮空", 2, "空中受击2", "浮空", 2, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 1, 1, 35, 10, "水平吸附", 5 * 攻击方向, 0.1f, 50, 0.2f, 0, "单次", 2, 2, "打击", 1, "暂无", "暂无");


            }
            if (触发帧 == 2)
            {
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + Random.Range(1f, 3f) * 攻击方向, transform.position.y + Random.Range(2f, 5f)), new Vector2(1, 1), 攻击方向, "承太郎打击特效2", "不跟随", this);

                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + Random.Range(1f, 3f) * 攻击方向, transform.position.y + Random.Range(2f, 5f)), new Vector2(1, 1), 攻击方向, "承太郎攻击特效3", "不跟随", this);
                欧拉生成字幕();
                播放音效(0);
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2.3f), "奥义", 绑定角色, this, new float[] { 0, 8f }, 0.15f, 130, 1, "奥义", "浮空", 2, "空中受击2", "浮空", 2, "空中受击2", "浮空", 2, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 1, 1, 35, 10, "水平吸附", 5 * 攻击方向, 0.1f, 50, 0.2f, 0, "定格", 1, 3, "自定义", 2, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                播放音效(0);
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 2.5f), "奥义", 绑定角色, this, new float[] { 0, 8f }, 0.2f, 200, 1, "奥义", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 1, 1, 15, 10, "水平吸附", 5 * 攻击方向, 0.1f, 30, 0.2f, 0, "定格", 2, 2, "自定义", 2, "暂无", "暂无");
            }
            if (触发帧 == 4)
            {
                替身后摇回收();
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎二技能二段长按")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }

                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置
                特效底座.transform.position = new Vector3(绑定角色.transform.position.x + 2f * 攻击方向, 绑定角色.transform.position.y, 0); //摆放特效

                生成抓取框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(10, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 8f }, 0.65f, 200, 1, "二技能", true, "承太郎二技能一段长按抓取", "固定抓取", 1.5f, "抓取受击2", 6f, "承太郎二技能一段长按抓取", 3f * 攻击方向, "暂无", 2, 1, 10, 20, 0f, 0f, "定格", 2, 0, "打击", 6, "暂无", "暂无", "暂无");


                特效限位 = true;
                白金浮空 = false;
                特效限位裕度 = 3;
                白金跟随 = false; //初始化将参数赋为false
            }
            if (触发帧 == 1)
            {
                // Camera close-ups on frames 1, 3 and 4 are aimed 2–4 units ahead of and 3 units
                // above the character's 角色位置.
                战斗通用事件.Instance.镜头特写限位(new Vector2(绑定角色.角色位置.position.x + 2f * 攻击方向, 绑定角色.角色位置.position.y + 3), 10f, 4f, 0.8f, 30, 2f, 2f);

                播放音效(0);
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2.3f), "二技能", 绑定角色, this, new float[] { 0, 8f }, 0.2f, 100, 1, "二技能", "浮空", 1.5f, "空中受击2", "浮空", 1.5f, "空中受击2", "浮空", 1.5f, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 1, 1, 35, 10, "水平吸附", 5 * 攻击方向, 0.1f, 30, 0.2f, 0, "单次", 1, 2, "自定义", 2, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + Random.Range(1f, 3f) * 攻击方向, transform.position.y + Random.Range(2f, 5f)), new Vector2(1, 1), 攻击方向, "承太郎打击特效2", "不跟随", this);

                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + Random.Range(1f, 3f) * 攻击方向, transform.position.y + Random.Range(2f, 5f)), new Vector2(1, 1), 攻击方向, "承太郎攻击特效3", "不跟随", this);
                欧拉生成字幕();
                播放音效(0);
                播放音效(2);
                // The tags "承太郎二技能命中1" and "承太郎二技能命中2" make 命中回调 spawn a pure effect at each hit
                // target.
                生成攻击框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12, 2.3f), "二技能", 绑定角色, this, new float[] { 0, 8f }, 0.2f, 70, 1, "二技能", "浮空", 1.5f, "空中受击2", "浮空", 1.5f, "空中受击2", "浮空", 1.5f, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 1, 1, 35, 10, "水平吸附", 5 * 攻击方向, 0.1f, 30, 0, 0, "单次", 2, 2, "自定义", 2, "暂无", "承太郎二技能命中1");
            }
            if (触发帧 == 3)
            {
                战斗通用事件.Instance.镜头特写限位(new Vector2(绑定角色.角色位置.position.x + 2f * 攻击方向, 绑定角色.角色位置.position.y + 3), 10f, 4f, 1.2f, 10, 2f, 2f);

                播放音效(0);
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 9f }, 0.2f, 100, 1, "二技能", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "暂无", 10f, "暂无", "暂无", "水平击退", 1, 1, 15, 10, "水平吸附", 1 * 攻击方向, 0.1f, 30, 0.2f, 0, "单次", 3, 2, "自定义", 2, "暂无", "承太郎二技能命中2");
            }
            if (触发帧 == 4)
            {
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 0, transform.position.y), new Vector2(1, 1), 攻击方向, "承太郎打击特效1", "不跟随", this);
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 0, transform.position.y), new Vector2(1, 1), 攻击方向, "承太郎攻击特效1", "不跟随", this);

                战斗通用事件.Instance.镜头特写限位(new Vector2(绑定角色.角色位置.position.x + 4f * 攻击方向, 绑定角色.角色位置.position.y + 3), 10f, 0.3f, 0.7f, 50, 2f, 2f);
                播放音效(0);
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x - 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(14, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 9f }, 0.2f, 200, 1, "二技能", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "承太郎二技能一段长按抓取", "水平击退", 1, 1, 15, 10, "水平吸附", 5 * 攻击方向, 0.1f, 30, 0.2f, 0, "定格", 3, 2, "自定义", 3, "暂无", "承太郎二技能命中2");
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
            if (触发帧 == 5)
            {
                替身后摇回收();
            }

        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎主动防反成功")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }

                特效限位 = true;
                白金浮空 = false;
                特效限位裕度 = 2;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置

            }
            if (触发帧 == 1)
            {
                战斗通用事件.Instance.镜头特写限位(new Vector2(白金.transform.position.x + 4 * 攻击方向, 白金.transform.position.y + 3), 50, 0.5f, 0.9f, 50, 2f, 2f);

                播放音效(0);
                播放音效(2);
                // The grab box does not follow the base and is named "承太郎防反成功抓取".
                生成抓取框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(8, 2.5f), "普攻", 绑定角色, this, new float[] { 0, 7.5f }, 0.2f, 200, 1, "普攻", true, "承太郎防反成功抓取", "固定抓取", 1.5f, "抓取受击2", 2f, "承太郎防反成功抓取", 1.5f * 攻击方向, "暂无", 2, 1, 10, 20, 0f, 0f, "单次", 2, 0, "打击", 6, "暂无", "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 3 * 攻击方向, transform.position.y + 4), new Vector2(1, 1), 攻击方向, "承太郎打击特效2", "不跟随", this);

                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 0 * 攻击方向, transform.position.y + 3), new Vector2(1, 1), 攻击方向, "承太郎攻击特效3", "不跟随", this);
                播放音效(0);
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2.3f), "普攻", 绑定角色, this, new float[] { 0, 8f }, 0.2f, 70, 1, "普攻", "浮空", 1.5f, "空中受击2", "浮空", 1.5f, "空中受击2", "浮空", 2f, "空中受击2", "暂无", 2.5f, "空中受击2", "承太郎防反成功抓取", "水平击退", 1, 1, 35, 10, "暂无", 1 * 攻击方向, 0.1f, 30, 0, 0, "单次", 2, 2, "自定义", 2, "暂无", "暂无");
            }
            if (触发帧 == 33)
            {
                战斗通用事件.Instance.镜头特写限位(new Vector2(白金.transform.position.x + 4 * 攻击方向, 白金.transform.position.y + 4), 50, 1, 0.8f, 60, 2f, 2f);

            }

            if (触发帧 == 34)
            {
                战斗通用事件.Instance.镜头特写限位(new Vector2(白金.transform.position.x + 3 * 攻击方向, 白金.transform.position.y + 4), 50, 1, 0.75f, 60, 2f, 2f);

            }
            if (触发帧 == 35)
            {
                战斗通用事件.Instance.镜头特写限位(new Vector2(白金.transform.position.x + 2 * 攻击方向, 白金.transform.position.y + 4), 50, 1, 0.7f, 60, 2f, 2f);

            }



            if (触发帧 == 3)
            {
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 0, transform.position.y), new Vector2(1, 1), 攻击方向, "承太郎打击特效1", "跟随底座", this);
                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 0, transform.position.y), new Vector2(1, 1), 攻击方向, "承太郎攻击特效1", "不跟随", this);



                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 3 * 攻击方向, transform.position.y + 4), new Vector2(1, 1), 攻击方向, "承太郎打击特效2", "不跟随", this);

                生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + 0 * 攻击方向, transform.position.y + 3), new Vector2(1, 1), 攻击方向, "承太郎攻击特效3", "不跟随", this);

                // Requires a RadialBlur component on the main camera.
                Camera.main.GetComponent<RadialBlur>().径向模糊(1f, 0.3f);
                战斗通用事件.Instance.屏幕抖动("", 3);
                战斗通用事件.Instance.镜头特写限位(new Vector2(白金.transform.position.x + 2 * 攻击方向, 白金.transform.position.y + 2), 50, 1, 0.6f, 60, 2f, 2f);
                播放音效(0);
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2.5f), "普攻", 绑定角色, this, new float[] { 0, 7.5f }, 0.2f, 150, 1, "普攻", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "承太郎防反成功抓取", "水平击退", 1, 1, 150, 10, "暂无", 1 * 攻击方向, 0.1f, 30, 0.5f, 0.1f, "定格", 3, 2, "自定义", 2, "暂无", "暂无");

            }

            if (触发帧 == 4)
            {
                // Measures the character's distance to the map edge it faces. The distance picks
                // the wall box's x and y values: under 9 gives (20, 10), under 18 gives (25, 9),
                // under 27 gives (30, 8), and anything farther gives (35, 7). For example, a
                // distance of 12 gives 25 and 9.
                if (攻击方向 == 1)
                {


                    float d = Mathf.Abs(战斗通用事件.Instance.地图x轴边缘[1] - 绑定角色.transform.position.x);
                    float x;
                    float y;
                    if (d < 9)
                    {
                        x = 20;
                        y = 10;

                    }
                    else if (d < 18)
                    {
                        x = 25;
                        y = 9;

                    }
                    else if (d < 27)
                    {
                        x = 30;
                        y = 8;

                    }
                    else
                    {
                        x = 35;
                        y = 7;

                    }
                    // The wall box sits 0.7 units past the right edge. Its direction argument is
                    // the opposite of the facing.
                    战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[1] + 0.7f, 特效底座.transform.position.y), "不跟随", new Vector2(3, 3), "弹墙", 绑定角色, "反弹", new float[] { 0, 20f }, 1, 100, 0, 12, "水平击退", 0, -1 * 攻击方向, x, y, 0.1f, "单次", 2);


                }
                else
                {
                    float d = Mathf.Abs(战斗通用事件.Instance.地图x轴边缘[0] - 绑定角色.transform.position.x);
                    float x;
                    float y;
                    if (d < 9)
                    {
                        x = 20;
                        y = 10;

                    }
                    else if (d < 18)
                    {
                        x = 25;
                        y = 9;

                    }
                    else if (d < 27)
                    {
                        x = 30;
                        y = 8;

                    }
                    else
                    {
                        x = 35;
                        y = 7;

                    }
                    // Mirror of the right-edge case: 0.7 units past the left edge, using
                    // 地图x轴边缘[0].
                    战斗通用事件.Instance.生成墙体框(new Vector2(战斗通用事件.Instance.地图x轴边缘[0] - 0.7f, 特效底座.transform.position.y), "不跟随", new Vector2(3, 3), "弹墙", 绑定角色, "反弹", new float[] { 0, 20f }, 1, 100, 0, 12, "水平击退", 0, -1 * 攻击方向, x, y, 0.1f, "单次", 2);


                }
                // Camera restore runs after either wall branch, closing the close-ups from frames
                // 1–3 and 33–35.
                战斗通用事件.Instance.镜头恢复();
            }
            if (触发帧 == 5)
            {
                替身后摇回收();
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎主动替身防反")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }
                特效限位 = true;
                白金浮空 = false;
                特效限位裕度 = 2;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置

            }
            if (触发帧 == 1)
            {
                替身后摇回收();
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "承太郎时停1技能")
        {
            if (触发帧 == 0)
            {
                if (归属 != 绑定角色.角色归属) //检查动画归属是否等于角色归属
                {
                    归属 = 绑定角色.角色归属;
                }

                特效限位 = true;
                白金浮空 = false;
                特效限位裕度 = 2;
                白金跟随 = false; //初始化将参数赋为false
                白金.transform.position = new Vector3(transform.position.x, transform.position.y, 0); //白金初始位置

            }

            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24, 4), "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 120, 1, "奥义", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "浮空", 3, "空中受击2", "暂无", 15f, "空中受击2", "承太郎二技能一段长按抓取", "水平击退", 1, 1, 15, 10, "中心吸附", 1 * 攻击方向, 0.1f, 30, 0.2f, 0, "单次", 1, 2, "打击", 2, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24, 4), "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 150, 1, "奥义", "击飞", 14, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 15f, "空中受击2", "承太郎二技能一段长按抓取", "水平击退", 1, 1, 15, 10, "中心吸附", 1 * 攻击方向, 0.1f, 30, 0.2f, 0, "单次", 3, 2, "打击", 2, "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                替身后摇回收();
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "时停")
        {
            if (触发帧 == 0)
            {
                播放音效(0);
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "小时停")
        {
            if (触发帧 == 0)
            {
                播放音效(1);
            }
        }
    }



    /// <summary>
    /// Public entry for switching clips. Following is turned off before 特效转阶段 so Update does not
    /// drag the object during the new clip. Facing is then re-read from the character, and a
    /// direction of 0 leaves the rotation unchanged.
    /// </summary>
    public void 承太郎动画转(string 动画, int a)
    {
        白金跟随 = false;
        特效转阶段(动画, a);
        攻击方向 = (int)绑定角色.攻击方向.x;
        if (攻击方向 == -1)
        {
            transform.rotation = new Quaternion(0, 180, 0, 0);


        }
        else if (攻击方向 == 1)
        {
            transform.rotation = Quaternion.identity;

        }
    }




    /// <summary>
    /// Handles hit tags carried by this script's boxes. The energy gain applies only at 96 or below
    /// and outside "强化普攻". For example, 96 becomes 98, while 97 stays 97, so this path never raises
    /// energy above 98.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "白金普攻增加能量条" && 特效绑定角色.GetComponent<承太郎>().当前能量 <= 96 && 特效绑定角色.GetComponent<承太郎>().特殊形态 != "强化普攻")
        {
            特效绑定角色.GetComponent<承太郎>().当前能量 += 2;
        }
        if (回调效果 == "承太郎二技能命中1")
        {
            // Spawns a pure effect at the target's position, passing a null name and the stage "bu
            // 1".
            生成纯特效(通用特效预制体[0], (Vector2)命中目标.transform.position, new Vector2(1, 1), 攻击方向, null, "bu 1", this);
        }
        if (回调效果 == "承太郎二技能命中2")
        {
            生成纯特效(通用特效预制体[0], (Vector2)命中目标.transform.position, new Vector2(1, 1), 攻击方向, null, "镜面消失", this);
        }
        // Places a second grab box on the map edge in the facing direction. A 攻击方向 other than 1 or
        // -1 spawns nothing. Its tag "承太郎二技能一段长按抓取命中" is handled in 抓取回调.
        if (回调效果 == "承太郎二技能一段长按命中")
        {
            if (攻击方向 == 1)
            {
                生成抓取框(new Vector2(战斗通用事件.Instance.地图x轴边缘[1], 特效底座.transform.position.y), "不跟随底座", new Vector2(5, 2.2f), "一技能", 绑定角色, this, new float[] { 0f, 9f }, 0.65f, 300, 1, "一技能", true, "承太郎二技能一段长按抓取", "固定抓取", 1.5f, "抓取受击2", 1.5f, "承太郎二技能一段长按抓取", 3f * 攻击方向, "暂无", 2, 1, 10, 20, 0f, 0f, "定格", 3, 0, "打击", 6, "暂无", "暂无", "承太郎二技能一段长按抓取命中");

            }
            else if (攻击方向 == -1)
            {
                生成抓取框(new Vector2(战斗通用事件.Instance.地图x轴边缘[0], 特效底座.transform.position.y), "不跟随底座", new Vector2(5, 2.2f), "一技能", 绑定角色, this, new float[] { 0f, 9f }, 0.65f, 300, 1, "一技能", true, "承太郎二技能一段长按抓取", "固定抓取", 1.5f, "抓取受击2", 1.5f, "承太郎二技能一段长按抓取", 3f * 攻击方向, "暂无", 2, 1, 10, 20, 0f, 0f, "定格", 3, 0, "打击", 6, "暂无", "暂无", "承太郎二技能一段长按抓取命中");

            }
        }




    }


    /// <summary>
    /// Handles grab tags. Only the two tags below have any effect.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "承太郎二技能一段长按抓取命中")
        {
            // Sets the flag on the character's child 承太郎 component and starts the camera's 黑白化 for
            // 0.3.
            绑定角色.GetComponentInChildren<承太郎>().承太郎二技能一段长按抓取是否命中 = true;
            Camera.main.GetComponent<RadialBlur>().黑白化(0.3f);

            // Spawns the "bu" effect at the map edge matching the facing, at the character's
            // height.
            if (攻击方向 == 1)
            {


                生成纯特效(通用特效预制体[0], new Vector2(战斗通用事件.Instance.地图x轴边缘[1], 绑定角色.transform.position.y), new Vector2(1, 1), 攻击方向, null, "bu", this);

            }
            if (攻击方向 == -1)
            {


                生成纯特效(通用特效预制体[0], new Vector2(战斗通用事件.Instance.地图x轴边缘[0], 绑定角色.transform.position.y), new Vector2(1, 1), 攻击方向, null, "bu", this);

            }
        }
        // The "z" tag comes from the 一技能一段 grab boxes. The result is stored in the field d.
        if (回调效果 == "z")
        {
            d = Mathf.Abs(命中目标.transform.position.x - 绑定角色.transform.position.x);

        }
    }






    /// <summary>
    /// Three caption effects with independent random offsets. The x ranges start negative (-3, -2,
    /// -1), so a caption can land behind this object.
    /// </summary>
    public void 欧拉生成字幕()
    {


        生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + Random.Range(-3f, 5f) * 攻击方向, transform.position.y + Random.Range(2f, 5f)), new Vector2(1, 1), 攻击方向, "承太郎字幕", "不跟随", this);
        生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + Random.Range(-2f, 3f) * 攻击方向, transform.position.y + Random.Range(1f, 3f)), new Vector2(1, 1), 攻击方向, "承太郎字幕", "不跟随", this);
        生成纯特效(通用特效预制体[1], new Vector2(transform.position.x + Random.Range(-1f, 4f) * 攻击方向, transform.position.y + Random.Range(3f, 4f)), new Vector2(1, 1), 攻击方向, "承太郎字幕", "不跟随", this);


    }

    /// <summary>
    /// Ends a clip by re-enabling following. Outside "强化普攻" it clears the character's 白金 reference.
    /// In that form it calls 特效转阶段("", 1) instead, and Update's follow logic takes over.
    /// </summary>
    public void 替身后摇回收()
    {
        白金跟随 = true;
        if (绑定角色.GetComponentInChildren<承太郎>().特殊形态 != "强化普攻")
        {
            绑定角色.GetComponentInChildren<承太郎>().白金 = null;
        }
        else
        {
            特效转阶段("", 1);
        }
    }





}
