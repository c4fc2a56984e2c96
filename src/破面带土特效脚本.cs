/*
 * Drives one character's attack effects from animation events. B动画事件 reads the clip playing on
 * layer 0 of 特效动画 and, for each event frame number, spawns hit or grab boxes, moves the effect,
 * shakes the screen, plays sounds or moves the camera. Boxes made with a callback string report
 * back through 命中回调 or 抓取回调, which set the flags below and write targets onto the bound character
 * cast to 破面带土. 木遁是否可点燃 is opened and closed by frames of "一技能命中"; while it is open,
 * OnTriggerEnter2D switches stage when a "带土火" box of the same character touches, and 木遁销毁 picks
 * its ending stage from the same flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class 破面带土特效脚本 : 攻击特效脚本
{
    /// <summary>
    /// Reset to false on frame 0 of "普攻手里剑" and "一技能木遁空中"; 命中回调 sets it on the first "一技能命中"
    /// callback, so the extra 水平移动 runs at most once per reset.
    /// </summary>
    public bool 一技能是否命中;
    /// <summary>
    /// Cleared on frame 0 of "一技能地面木遁"; the first "木遁命中追踪" callback after that sets it, so only the
    /// first target hit is stored on the character.
    /// </summary>
    public bool 木遁是否追踪;
    /// <summary>
    /// Window flag: set on frame 1 of "一技能命中" and cleared on frame 11, after an ignition in
    /// OnTriggerEnter2D, or in 木遁销毁. It decides whether fire can ignite this effect and which end
    /// stage 木遁销毁 uses.
    /// </summary>
    public bool 木遁是否可点燃;
    /// <summary>
    /// Receives the sprite and a scaled copy of the hit target's scale on frame 1 of "组合技火遁特效" and
    /// "奥义小手特效", and is emptied when there is no target.
    /// </summary>
    public SpriteRenderer 绑定贴图;
    /// <summary>
    /// Runs once per animation event with the event's frame number. Each branch reads the current
    /// clip name again and then tests the number. Frame numbers are labels, not a sequence (11, 12,
    /// 31 and 40 sit beside 1 to 6), and a number with no branch does nothing. It needs a clip
    /// playing on layer 0, because indexing [0] on an empty clip-info array throws.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        // Box x positions are the base x plus an offset times 攻击方向. With offset 3.2 and 攻击方向 -1
        // the box sits at base x minus 3.2, so the layout mirrors with facing.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻手里剑")
        {
            if (触发帧 == 0)
            {
                // Movement, the flight flags and the hit flag reset come before the box, so a hit
                // from this box can already see 一技能是否命中 as false.
                水平移动(9, 55);
                特效限位 = true;
                是否飞行物 = true;
                一技能是否命中 = false;
                // "跟随底座" keeps this box on the moving base, while the frame 1 box uses "不跟随" and
                // stays where it spawned.
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(6, 1.5f),
                   "一技能", this.绑定角色, this, new float[2] { 0, 7.5f },
                    0.15f, 120, 0, "普攻", "击飞", 7,
                    "空中受击1", "击飞", 12, "空中受击1", "暂无", 12, "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退", 0, 1, 16, 6, "暂无", 2f * 攻击方向, 0.1f, 20, 0.12f, 0, "单次", 2, 0, "打击", 2, "暂无", "暂无");
            }
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 0.5f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(7, 1.5f),
                   "一技能", this.绑定角色, this, new float[2] { 0, 3 },
                    0.15f, 120, 0, "普攻", "击飞", 9, 
                    "空中受击1", "击飞", 13, "空中受击1", "击飞", 13, "空中受击1", "暂无", 0,
                    "受击动作", "", "水平击退", 0, -1, 8, 10, "暂无", 2f * 攻击方向, 0.1f, 20, 0.15f, 0, "单次", 2, 0, "打击", 2, "暂无", "暂无");
                // Shake comes after the second box, which is the heavier of the two.
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能木遁空中")
        {
            if (触发帧 == 0)
            {
                // Same setup as the thrown weapon but with a grab box. The frame 0 grab passes
                // "暂无" as its last string, so it never triggers 抓取回调.
                水平移动(10, 50);
                特效限位 = true;
                是否飞行物 = true;
                一技能是否命中 = false;
                生成抓取框(new Vector2(this.特效底座.transform.position.x + 0 * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(10, 2.5f),
                  "一技能", this.绑定角色, this, new float[2] { 0, 9 },
                    0.15f, 80, 2, "一技能", true, "破面带土一技能抓取",
                    "固定抓取", 1.5f, "空中受击1", 2, "破面带土一技能抓取", 3 * 攻击方向, "水平击退", 
                    2, 1, 15, 5, 0, 0, "暂无", 2, 1, "斩击", 1, "暂无", "暂无", "暂无");
            }
            if (触发帧 == 1)
            {
                // This grab carries "一技能木遁空中命中", which 抓取回调 matches to spawn the follow-up effect
                // and jump to stage 15. Its move value is 0 with "停止", while frame 0 used 3 with
                // "水平击退".
                生成抓取框(new Vector2(this.特效底座.transform.position.x + 0 * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(10, 2.5f),
                  "一技能", this.绑定角色, this, new float[2] { 0, 9 },
                    0.15f, 80, 2, "一技能", true, "破面带土一技能抓取",
                  "固定抓取", 0.1f, "空中受击1", 2, "破面带土一技能抓取", 0 * 攻击方向, "停止",
                  2, 1, 15, 5, 0, 0, "暂无", 2, 1, "斩击", 1, "暂无", "暂无", "一技能木遁空中命中");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能地面火")
        {
            // Frame 0 of both fire clips has no action.
            if (触发帧 == 0)
            {

            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 3.2f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(9, 2),
                   "一技能", this.绑定角色, this, new float[2] { 0, 7 }, 0.15f, 50, 1,
                    "一技能", "浮空", 2.5f, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "暂无", 0, 
                    "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无", 2f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "属性", 1, "暂无", "暂无");
                // 特殊功能 is read from another effect through its box's 绑定特效 in OnTriggerEnter2D, so
                // marking this effect "带土火" is what lets it ignite a wood effect. Later frames of
                // this clip keep the mark.
                特殊功能 = "带土火";
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if (触发帧 == 2)
            {
                // Offset and width grow together over frames 1 to 6: 3.2/9, 3.8/11, 5/14, 6/16,
                // 7.5/19 and 8.1/20, so each new box reaches farther ahead of the base.
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 3.8f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(11, 2), 
                  "一技能", this.绑定角色, this, new float[2] { 0, 7 }, 0.15f, 50, 1, 
                  "一技能", "浮空", 2.5f, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "暂无", 0, 
                  "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无", 2f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "属性", 1, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 5 * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(14, 2),
                 "一技能", this.绑定角色, this, new float[2] { 0, 7 }, 0.15f, 50, 1, 
                 "一技能", "浮空", 3, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "暂无", 0, 
                 "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无", 2f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "属性", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if (触发帧 == 4)
            {
                // Frames 4 and 5 pass "水平吸附" with 6 and 4.5 times 攻击方向, where the earlier frames
                // pass "暂无" with 2 times 攻击方向.
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 6 * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(16, 2),
                "一技能", this.绑定角色, this, new float[2] { 0, 8 }, 0.15f, 150, 1, 
                "一技能", "浮空", 3, "空中受击2", "击飞", 8, "空中受击2", "击飞", 8, "空中受击2", "暂无", 0, 
                "受击动作", "", "水平击退", 1, 1, 20, 10, "水平吸附", 6f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "属性", 1, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 7.5f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(19, 2), 
                  "一技能", this.绑定角色, this, new float[2] { 0, 8 }, 0.15f, 150, 1, 
                  "一技能", "浮空", 3, "空中受击2", "击飞", 8, "空中受击2", "击飞", 8, "空中受击2", "暂无", 0,
                    "受击动作", "", "水平击退", 1, 1, 20, 10, "水平吸附", 4.5f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "属性", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 6)
            {
                // The last box switches from "浮空" to "击飞" values, so the final frame launches
                // differently from the ones before it.
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 8.1f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(20, 2), 
                  "一技能", this.绑定角色, this, new float[2] { 0, 8.5f }, 0.2f, 180, 1, 
                  "一技能", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0, 
                   "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.15f, 0, "单次", 2, 0, "属性", 1, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能空中火")
        {
            // Same pattern as the ground fire with one fewer frame, starting at offset 3.8. Frame
            // 1 also sets the "带土火" mark.
            if (触发帧 == 0)
            {

            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 3.8f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(10, 2), 
                  "一技能", this.绑定角色, this, new float[2] { 0, 7 }, 0.15f, 50, 1, 
                  "一技能", "浮空", 2.5f, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "暂无", 0, 
                  "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无", 2f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "属性", 1, "暂无", "暂无");
                特殊功能 = "带土火";
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 5 * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(13, 2),
                  "一技能", this.绑定角色, this, new float[2] { 0, 7 }, 0.15f, 50, 1, "一技能", 
                  "浮空", 3, "空中受击2", "击飞", 5, "空中受击2", "击飞", 5, "空中受击2", "暂无", 0,
                  "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无", 2f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "属性", 1, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 6 * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(15, 2),
                  "一技能", this.绑定角色, this, new float[2] { 0, 8 },  0.15f, 180, 1,
                  "一技能", "浮空", 3, "空中受击2", "击飞", 8, "空中受击2", "击飞", 8, "空中受击2", "暂无", 0,
                  "受击动作", "", "水平击退", 1, 1, 20, 10, "水平吸附", 6f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "属性", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if (触发帧 == 4)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 7.5f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(18, 2), 
                  "一技能", this.绑定角色, this, new float[2] { 0, 8 }, 0.15f, 180, 1, 
                  "一技能", "浮空", 3, "空中受击2", "击飞", 8, "空中受击2", "击飞", 8, "空中受击2", "暂无", 0, 
                  "受击动作", "", "水平击退", 1, 1, 20, 10, "水平吸附", 4.5f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "属性", 1, "暂无", "暂无");
            }
            else if (触发帧 == 5)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 8.1f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(19, 2), 
                   "一技能", this.绑定角色, this, new float[2] { 0, 8.5f }, 0.2f, 200, 1,
                   "一技能", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0,
                   "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 1.5f * 攻击方向, 0.1f, 15, 0.15f, 0, "单次", 2, 0, "属性", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能地面木遁")
        {
            // Clearing the flag lets this cast store a new target from its "木遁命中追踪" box.
            if (触发帧 == 0)
            {
                木遁是否追踪 = false;
            }
            // Frames 11 and 12 are tested among 1 and 2, but every test is an exact match, so the
            // order of the branches does not matter.
            if (触发帧 == 11)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 5 * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(15, 2),
                 "一技能", this.绑定角色, this, new float[2] { 0, 8 }, 0.15f, 40, 1, 
                 "一技能", "击飞", 2, "空中受击2", "僵直", 1.3f, "地面受击1", "击飞", 5, "空中受击2", "暂无", 0, 
                 "受击动作", "", "水平击退", 1, 1, 10, 10, "水平吸附", 6.5f * 攻击方向, 0.1f, 10, 0, 0, "暂无",
                 1, 0, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 7.5f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(20, 2),
                 "一技能", this.绑定角色, this, new float[2] { 0, 8 }, 0.15f, 40, 1, 
                 "一技能", "击飞", 2, "空中受击2", "僵直", 1.3f, "地面受击1", "击飞", 5, "空中受击2", "暂无", 0, 
                 "受击动作", "", "水平击退", 1, 1, 10, 10, "水平吸附", 5f * 攻击方向, 0.1f, 10, 0, 0, "单次",
                 1, 0, "打击", 7, "暂无", "暂无");
            }
            else if (触发帧 == 12)
            {
                // This box is only spawned while the character is still in "一技能1段" and not being
                // hit. Otherwise the effect jumps to stage 55.
                if (this.绑定角色.攻击状态 == "一技能1段" && this.绑定角色.受击状态 == "无")
                {
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 7.5f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(20, 2),
                      "一技能", this.绑定角色, this, new float[2] { 0, 8 }, 0.15f, 50, 1,
                      "一技能", "击飞", 2, "空中受击2", "僵直", 1.3f, "地面受击1", "击飞", 5, "空中受击2", "暂无", 0,
                      "受击动作", "", "水平击退", 1, 1, 10, 10, "水平吸附", 5f * 攻击方向, 0.1f, 10, 0, 0, "暂无",
                      1, 0, "打击", 7, "暂无", "暂无");
                }
                else
                {
                    this.特效转阶段("", 55);
                }
            }
            else if (触发帧 == 2)
            {
                // Only this box carries the "木遁命中追踪" callback, which hands the first target hit to
                // 命中回调.
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 7.5f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(20, 2.5f), 
                  "一技能", this.绑定角色, this, new float[2] { 0, 9.5f }, 0.1f, 50, 1,
                  "一技能", "击飞", 2, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 6, "空中受击1", "暂无", 0,
                   "受击动作", "", "水平击退", 1, 1, 15, 10, "暂无", 2f * 攻击方向, 0.1f, 15, 0.05f, 0, "单次",
                   1, 0, "打击", 7, "暂无", "木遁命中追踪");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能命中")
        {
            if (触发帧 == 0)
            {
                特效限位 = true;
                播放音效(0);
            }
            else if (触发帧 == 1)
            {
                // The grab at frame 1 opens the ignition window. It stays open until frame 11, so
                // fire has to reach the effect in between.
                生成抓取框(new Vector2(this.特效底座.transform.position.x + 0 * this.攻击方向, this.特效底座.transform.position.y), "跟随底座",
                    new Vector2(10, 2.5f), "一技能", this.绑定角色, this, new float[2] { 0, 9 },
                 0.2f, 100, 2, "一技能", true, "破面带土一技能抓取", "固定抓取", 0.5f,
                        "抓取受击1", 6, "破面带土一技能抓取", 0 * 攻击方向, "停止", 2, 1, 15, 5, 0, 0, "暂无", 2, 1, "斩击", 1, "闪白", "暂无", "暂无");
                // Two shakes with different second arguments run back to back on the same frame.
                // The same pairing appears on frames 2 and 32 and on ignition.
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
                木遁是否可点燃 = true;
            }
            else if (触发帧 == 11)
            {
                // After this, a fire box no longer ignites the effect, and 木遁销毁 takes the stage
                // 127 branch.
                木遁是否可点燃 = false;
            }
            else if (触发帧 == 2)
            {
                播放音效(1);
                // Frame 2 passes "破面带土一技能抓取" where most boxes pass "受击动作".
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(10, 2), 
                  "一技能", this.绑定角色, this, new float[2] { 0, 8 }, 0.1f, 50, 1,
                 "一技能", "击飞", 13, "空中受击1", "击飞", 15, "地面受击1", "击飞", 15, "空中受击1", "击飞", 16, 
                  "空中受击1", "破面带土一技能抓取", 
                  "水平击退", 1, 1, 5, 10, "暂无", 
                  2f * 攻击方向, 0.1f, 15, 0.1f, 0, "暂无", 2, 0, "打击", 7, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if (触发帧 == 31)
            {
                // Frame 31 uses smaller numbers than frames 2 and 32 and passes "暂无" with 15 in
                // the fourth hit group.
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(10, 2),
                    "一技能", this.绑定角色, this, new float[2] { 0, 7 }, 0.1f, 30, 1,
                 "一技能", "击飞", 3, "空中受击1", "击飞", 5, "地面受击1", "击飞", 5, "空中受击1",
                    "暂无", 15, "空中受击1", "", "水平击退", 1, 1,
                    5, 10, "暂无", 2f * 攻击方向, 0.1f, 15, 0, 0, "暂无", 2, 0, "暂无", 1, "暂无", "暂无");

            }
            else if (触发帧 == 32)
            {
                // Frame 32 repeats frame 2's layout but with 150 instead of 50, "属性" and "闪红",
                // followed by sound 3.
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * this.攻击方向, this.特效底座.transform.position.y), "不跟随", new Vector2(10, 2), 
                  "一技能", this.绑定角色, this, new float[2] { 0, 8 }, 0.15f, 150, 1,
                 "一技能", "击飞", 13, "空中受击1", "击飞", 15, "地面受击1", "击飞", 15, "空中受击1", "击飞", 16,
                  "空中受击1",  "破面带土一技能抓取", 
                  "水平击退", 1, 1,  5, 10, "暂无",
                   2f * 攻击方向, 0.1f, 15, 0.1f, 0,"暂无", 2, 0, "属性", 1, "闪红", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 1);
                播放音效(3);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技火遁特效")
        {
            if (触发帧 == 1)
            {
                // A direct cast throws InvalidCastException if the bound character is not a 破面带土.
                var 带土脚本 = (破面带土)this.绑定角色;
                // Unity's object bool check is false for null and for destroyed objects, so a lost
                // target clears the sprite instead of copying it.
                if (带土脚本.组合技命中目标)
                {
                    绑定贴图.sprite = 带土脚本.组合技命中目标.角色贴图.sprite;
                    // Scale is 0.6 of the target's. A target scaled (2, 2) gives (1.2, 1.2, 1),
                    // and a target facing left through a negative x keeps that sign.
                    绑定贴图.transform.localScale = new Vector3(带土脚本.组合技命中目标.transform.localScale.x *0.6f,
                       带土脚本.组合技命中目标.transform.localScale.y *0.6f, 1);
                }
                else
                {
                    绑定贴图.sprite = null;
                }
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 3.8f * this.攻击方向, this.特效底座.transform.position.y), "不跟随", 
                    new Vector2(20, 4), 
                  "组合技", this.绑定角色, this, 
                  new float[2] { 15, 25 }, 
                  0.25f, 200, 1, "组合技", "浮空", 20, "空中受击2", "浮空", 20, "空中受击2", 
                  "浮空", 20, "空中受击2", "暂无", 0,
                 "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无", 
                  2f * 攻击方向, 0.1f, 20, 0, 0, "暂无", 1, 0, "暂无", 1, "暂无", "暂无");
            }
            else if (触发帧 == 3)
            {
                // Filter effect from prefab slot 4, placed at the main camera and set to follow
                // it.
                生成纯特效(绑定角色.技能预制体[4],
                            new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1),
                            攻击方向, "小奥义滤镜", "跟随相机", this);
            }
            else if (触发帧 == 4)
            {
                // Frame 4 releases the character's animation stop and restores the camera, ending
                // the move's cinematic part.
                this.绑定角色.动画停止解除();
                战斗通用事件.Instance.镜头恢复();
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义小手特效")
        {
            if (触发帧 == 1)
            {
                var 带土脚本 = (破面带土)this.绑定角色;
                if (带土脚本.组合技命中目标)
                {
                    绑定贴图.sprite = 带土脚本.组合技命中目标.角色贴图.sprite;
                    // Same as the combo clip but at 0.1 of the target's scale.
                    绑定贴图.transform.localScale = new Vector3(带土脚本.组合技命中目标.transform.localScale.x * 0.1f,
                       带土脚本.组合技命中目标.transform.localScale.y * 0.1f, 1);
                }
                else
                {
                    绑定贴图.sprite = null;
                }
            }
            else if (触发帧 == 2)
            {
                // The two branches differ only in one value, 2500 when 强化形态 is "强者" and 1500
                // otherwise.
                if (this.绑定角色.强化形态 =="强者")
                {
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 3.8f * this.攻击方向, this.特效底座.transform.position.y), "不跟随",
                   new Vector2(20, 4), "奥义", this.绑定角色, this, new float[2] { 15, 25 }, 0.3f, 2500, 1,
                   "奥义", "浮空", 20, "空中受击2", "浮空", 20, "空中受击2",
                   "浮空", 20, "空中受击2", "暂无", 0,
                  "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无",
                   2f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
                }
                else
                {
                    生成攻击框(new Vector2(this.特效底座.transform.position.x + 3.8f * this.攻击方向, this.特效底座.transform.position.y), "不跟随",
                   new Vector2(20, 4), "奥义", this.绑定角色, this, new float[2] { 15, 25 }, 0.3f, 1500, 1,
                   "奥义", "浮空", 20, "空中受击2", "浮空", 20, "空中受击2",
                   "浮空", 20, "空中受击2", "暂无", 0,
                  "受击动作", "", "水平击退", 1, 1, 20, 10, "暂无",
                   2f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
                }
            }
            else if (触发帧 == 3)
            {
                生成纯特效(绑定角色.技能预制体[4],
                            new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1),
                            攻击方向, "小奥义滤镜", "跟随相机", this);
            }
            else if (触发帧 == 4)
            {
                this.绑定角色.动画停止解除();
                战斗通用事件.Instance.镜头恢复();
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效")
        {
            if (触发帧 == 1)
            {
                // Close-up aimed 4 units ahead and 15 units above the base, without the camera's
                // usual limits.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.特效底座.transform.position.x + 4 * this.攻击方向, this.特效底座.transform.position.y + 15), 30, 4, 0.8f, 20);
            }
            else if (触发帧 == 2)
            {
                // Needs a RadialBlur component on the main camera. GetComponent returns null
                // without one, and the call then throws.
                Camera.main.GetComponent<RadialBlur>().径向模糊(3, 1.5f);
            }
            else if (触发帧 == 21)
            {
                战斗通用事件.Instance.屏幕抖动("", 2);
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 3)
            {
                // Second close-up is centred on the base and 10 units up.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(this.特效底座.transform.position.x + 0 * this.攻击方向, this.特效底座.transform.position.y + 10), 20, 6, 1.5f, 20);
            }
            else if (触发帧 == 40)
            {
                // Frame 40 gives a stronger and longer blur than frame 2.
                Camera.main.GetComponent<RadialBlur>().径向模糊(4.2f, 2.4f);
            }
            else if (触发帧 == 31)
            {
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if (触发帧 == 41)
            {
                // The two final boxes are centred on the base: 33 by 5.5 here and 36 by 6 on frame
                // 42. Frame 42 is the only box in this class passing "两次".
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * this.攻击方向, this.特效底座.transform.position.y), 
                    "不跟随", new Vector2(33, 5.5f), 
                    "奥义", this.绑定角色, this, new float[2] { 0, 15 }, 0.2f, 210, 1,
                   "奥义", "击飞", 3, "空中受击1", "击飞", 5, "空中受击1", "击飞", 5, "空中受击1", "暂无", 0,
                  "受击动作", "", "水平击退", 1, 1, 3, 15, "暂无",
                   2f * 攻击方向, 0.1f, 20, 0, 0, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            else if (触发帧 == 42)
            {
                生成攻击框(new Vector2(this.特效底座.transform.position.x + 0 * this.攻击方向, this.特效底座.transform.position.y),
                    "不跟随", new Vector2(36, 6),
                    "奥义", this.绑定角色, this, new float[2] { 0, 18 }, 0.2f, 350, 1,
                    "奥义", "击飞", 13, "空中受击1", "击飞", 15, "空中受击1", "击飞", 15, "空中受击1", "暂无", 0,
                  "受击动作", "", "水平击退", 1, 1, 10, 15, "暂无",
                   2f * 攻击方向, 0.1f, 20, 0.2f, 0, "两次", 2, 0, "暂无", 1, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
            }
            else if (触发帧 == 43)
            {
                // Frame 43 restores the camera after the final hits.
                战斗通用事件.Instance.镜头恢复();
            }
        }
    }
    /// <summary>
    /// Hit callbacks arrive with the string that was given to the box. Strings this class does not
    /// match are ignored.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "一技能命中")
        {
            if (!一技能是否命中)
            {
                一技能是否命中 = true;
                // Extra move only on the first hit after the reset, so boxes that hit several
                // times do not keep pushing the effect.
                水平移动(1.6f, 20);
            }
        }
        else if (回调效果 == "木遁命中追踪")
        {
            if (!木遁是否追踪)
            {
                // The first target is written onto the character as 木遁追踪目标, and later hits leave
                // it unchanged until frame 0 clears the flag.
                木遁是否追踪 = true;
                ((破面带土)this.绑定角色).木遁追踪目标 = 命中目标;
            }
        }
    }

    /// <summary>
    /// Only "一技能木遁空中命中" is handled. It spawns prefab slot 2 at the base position, with state
    /// "一技能命中" and the same facing and owner, and stores it on the character as 绑定木遁.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "一技能木遁空中命中")
        {
            ((破面带土)this.绑定角色).绑定木遁 = this.绑定角色.生成攻击特效(this.绑定角色.技能预制体[2], 
                new Vector2(this.特效底座.transform.position.x, this.特效底座.transform.position.y),
                new Vector2(1, 1), this.攻击方向, "一技能命中", this.绑定角色, this.归属, "暂无", 0);
            // The stage jump comes after the new effect is spawned and stored.
            this.特效转阶段("", 15);
        }
    }
    /// <summary>
    /// Ignition is checked only while the window flag is open. Any other touch is ignored.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (木遁是否可点燃)
        {
            // The touching collider needs an 攻击框 with an effect, and that 攻击框's 绑定角色 must be this
            // effect's 绑定角色. Fire from another character never ignites.
            if (other.GetComponentInChildren<攻击框>() != null && other.GetComponentInChildren<攻击框>().绑定特效 != null
           && this.绑定角色 == other.GetComponentInChildren<攻击框>().绑定角色)
            {
                if (other.GetComponentInChildren<攻击框>().绑定特效.特殊功能 == "带土火")
                {
                    // Clearing the flag first makes later touches in the same window do nothing,
                    // so the effect jumps to stage 100 only once.
                    木遁是否可点燃 = false;
                    print("点燃木遁强化");
                    this.特效转阶段("", 100);
                    播放音效(2);
                    战斗通用事件.Instance.屏幕抖动("", 2);
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    生成纯特效(绑定角色.技能预制体[4],
                              new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1, 1),
                              攻击方向, "火遁滤镜", "跟随相机", this);
                    // Ignition adds a "火遁滤镜" filter following the camera, a short radial blur and
                    // two shakes.
                    Camera.main.GetComponent<RadialBlur>().径向模糊(3, 0.5f);
                }
            }
        }
    }
    /// <summary>
    /// Picks how the effect ends. Inside the ignition window it closes the window and goes to stage
    /// 34 with sound 4. Otherwise it goes to stage 127 with sound 3.
    /// </summary>
    public void 木遁销毁()
    {
        if (木遁是否可点燃)
        {
            木遁是否可点燃 = false;
            this.特效转阶段("", 34);
            战斗通用事件.Instance.屏幕抖动("", 1);
            播放音效(4);
        }
        else
        {
            this.特效转阶段("", 127);
            战斗通用事件.Instance.屏幕抖动("", 1);
            播放音效(3);
        }
    }
}
