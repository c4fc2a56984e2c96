/*
 * Drives an attack effect object derived from 攻击特效脚本. Each frame it moves the effect and caches
 * the current animator clip name. It can also pin the effect base to a chosen character and ramp
 * up a radial blur. Animation events reach B动画事件 with a frame index, and the method picks a branch
 * from the current clip name and that index. A branch then spawns attack or grab boxes around
 * 特效底座, plays sounds, shakes the screen, moves the camera or grays the image. The flags 跟随 and
 * 加强模糊 are switched by those events and read by Update, so the order of events inside a clip
 * decides when following and blurring run.
 */
using System;
using System.Net.Mime;
using UnityEngine;


/// <summary>
/// Overrides Update, B动画事件 and both callbacks. Every box it spawns is given 绑定角色 and this, and most
/// box positions are offsets from 特效底座 scaled by 攻击方向.
/// </summary>
public class 三代风影特效脚本 : 攻击特效脚本
{
    public GameObject 小方块1;
    public GameObject 小方块2;
    [NonSerialized]public bool 分身是否触发;
    /// <summary>
    /// True only between event frames 2 and 3 of the 三代风影子技能方块 clip. While it is true, Update snaps
    /// the base to 跟随对方角色 on every frame.
    /// </summary>
    bool 跟随;
    /// <summary>
    /// Set by frame 1 of 三代风影大招砂铁钻 and cleared by frame 2 of the same clip. While it is set, Update
    /// grows 模糊强度 and reapplies the radial blur each frame.
    /// </summary>
    bool 加强模糊;
    /// <summary>
    /// Reset to 0 at both of those frames, so each ramp starts from nothing. It then rises by 15
    /// per second: at 60 frames per second that is about 0.25 per frame, or 7.5 after half a
    /// second.
    /// </summary>
    float 模糊强度;
    /// <summary>
    /// Must be assigned before the follow window opens, because Update reads its 底座位置 on every
    /// frame while 跟随 is true. This class never assigns it.
    /// </summary>
    public Character  跟随对方角色;
    /// <summary>
    /// Does not call base.Update. Move runs first, then the clip name is cached, then the follow
    /// and blur steps run. Reading clip info index 0 requires layer 0 of the animator to be playing
    /// a clip.
    /// </summary>
    protected override void Update()
    {
               Move();
        当前动画名 = 特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
        if (跟随 == true)
        {
            // Copies only x and y and forces z to 0, so the effect stays on the z = 0 plane
            // whatever depth the target's base has.
            特效底座.transform.position = new Vector3(跟随对方角色.底座位置.transform.position.x, 跟随对方角色.底座位置.transform.position.y, 0);
        }
        if (加强模糊)
        {
            模糊强度 += Time.deltaTime * 15f;
            // Camera.main is looked up every frame and must carry a RadialBlur component. Only the
            // strength ramps; the second argument stays fixed at 0.01.
            Camera.main.GetComponent<RadialBlur>().径向模糊(模糊强度, 0.01f);
        }
    }
    /// <summary>
    /// Re-reads the clip name from the animator in every branch instead of using 当前动画名. Renaming a
    /// clip in the animator makes its events fall through every branch and do nothing, and frame
    /// indices with no matching branch are also ignored.
    /// </summary>
    protected override void B动画事件(int 触发帧)
    {
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影刺出现")
        {
            if (触发帧 == 0)
            {
                // 特效限位 is set at the start of this clip, and this class never sets it back to
                // false.
                特效限位 = true;
                // The final string argument is the first value tested in 抓取回调. That branch also
                // grays the screen by 0.3.
                生成抓取框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "风影2技能刺抓取", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 300, 2, "二技能", true, "风影2技能刺抓取", "固定抓取", 3.5f, "抓取受击2", 1.3f, "风影2技能刺抓取",
               0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 1, "自定义", 0, "暂无", "暂无", "三代风影刺抓取命中1");
            }
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 200, 1, "二技能", "暂无", 9f, "空中受击2", "暂无", 10f, "空中受击2", "暂无", 10f, "空中受击2",
                    "击飞", 10f, "空中受击2", "风影2技能刺抓取", "水平击退", 1, 1, 10, 10, "暂无", 0, 0, 0, 0.1f, 0, "单次", 2, 2, "暂无", 1, "暂无", "暂无");
                播放音效(0);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影刺多加2个")
        {
            // Follows the same grab-then-attack pattern as 风影刺出现 with some values changed, for
            // example 2.5 instead of 1.3, and with no sound. Its trailing string reaches the 抓取回调
            // branch that only sets the flag.
            if (触发帧 == 0)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "风影2技能刺抓取", 绑定角色, this, new float[]{ 0, 9 }, 0.2f, 300, 1, "二技能", true, "风影2技能刺抓取", "固定抓取", 3.5f, "抓取受击2", 2.5f, "风影2技能刺抓取",
                    0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 0, "自定义", 0, "暂无", "暂无", "三代风影刺抓取命中");
            }
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "二技能", 绑定角色, this, new float[] { 0, 9 }, 0.2f, 200, 1, "二技能", "击飞", 9f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击2"
                    , "风影2技能刺抓取", "水平击退", 1, 1, 10, 10, "暂无", 0, 0, 0, 0.1f, 0, "单次", 2, 0, "暂无", 1, "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影方块")
        {
            // Frames 0 and 1 each spawn two 12-wide boxes, 6 units either side of the base and
            // mirrored by 攻击方向. Frame 2 spawns one centred box and adds a shake and a sound.
            if (触发帧 == 0)
            {
                // With 攻击方向 = 1, the box at x - 6 gets -5 and the box at x + 6 gets +5. With 攻击方向
                // = -1, both positions and both values flip sign, so the pairing follows the
                // facing.
                生成攻击框(new Vector2(特效底座.transform.position.x - 6 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 7 }, 0.1f, 100, 1, "一技能", "浮空", 3f, "空中受击2", "浮空", 3f, "空中受击2", "浮空", 3f, "空中受击2", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "水平吸附", -5 * 攻击方向, 0.1f, 50, 0, 0, "单次", 1, 1, "自定义", 0, "暂无", "暂无");
                生成攻击框(new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 7 }, 0.1f, 100, 1, "一技能", "浮空", 3f, "空中受击2", "浮空", 3f, "空中受击2", "浮空", 3f, "空中受击2", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "水平吸附", 5 * 攻击方向, 0.1f, 50, 0, 0, "单次", 1, 1, "自定义", 0, "暂无", "暂无");
            }
            else if (触发帧 == 1)
            {
                // The pairing is reversed compared with frame 0: for 攻击方向 = 1, the box at x + 6
                // gets -4 and the box at x - 6 gets +4. The values 100 and 50 used at frame 0
                // become 10 and 30 here.
                生成攻击框(new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 7 }, 0.1f, 10, 1, "一技能", "浮空", 3f, "空中受击2", "浮空", 3f, "空中受击2", "浮空", 3f, "空中受击2", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "水平吸附", -4 * 攻击方向, 0.1f, 30, 0, 0, "单次", 1, 1, "自定义", 0, "暂无", "暂无");
                生成攻击框(new Vector2(特效底座.transform.position.x - 6 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2.5f), "一技能", 绑定角色, this, new float[] { 0, 7 }, 0.1f, 10, 1, "一技能", "浮空", 3f, "空中受击2", "浮空", 3f, "空中受击2", "浮空", 3f, "空中受击2", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 10f, 10f, "水平吸附", 4 * 攻击方向, 0.1f, 30, 0, 0, "单次", 1, 1, "自定义", 0, "暂无", "暂无");
            }
            else if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2.7f), "一技能", 绑定角色, this, new float[] { 0, 7 }, 0.1f, 300, 1, "一技能", "击飞", 15f, "空中受击2", "浮空", 17f, "空中受击2", "击飞", 17f, "空中受击2", "暂无", 0f, "受击动作", "", "暂无", 1, 2, -20, 20, "暂无", 0, 0, 0, 0.3f, 0, "暂无", 3, 1, "自定义", 0, "闪黑", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
                播放音效(2);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影方块砂铁时雨")
        {
            // The boxes in this clip use 不跟随 and sit on the base, since the 0 * 攻击方向 offset adds
            // nothing. Frame 1 also grays the screen by 0.4, and frame 2 sets 特效限位.
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(14f, 3f), "一技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 90, 1, "一技能", "击飞", 3f, "空中受击1", "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 0, 1, 10f, 10f, "中心吸附", 0, 0.1f, 15, 0, 0, "暂无", 1, 0, "自定义", 0, "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                播放音效(0);
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15f, 3f), "一技能", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 150, 1, "一技能", "击飞", 11f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 2, -20, 20, "暂无", 0, 0, 0, 0.3f, 0, "暂无", 1, 0, "自定义", 0, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
                播放音效(1);
                Camera.main.GetComponent<RadialBlur>().黑白化(0.4f);
            }
            else if (触发帧 == 2)
            {
                特效限位 = true;
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影强普1a")
        {
            if (触发帧 == 0)
            {
                // 是否飞行物 is set before the box is spawned, and this class never clears it. The same
                // holds for each of the other 强普 clips.
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x - 2f * 攻击方向, 特效底座.transform.position.y), "不底座", new Vector2(20f, 2f), "普攻", 绑定角色, this, new float[] { 0, 7.2f }, 0.2f, 100, 1, "普攻", "击飞", 9f, "空中受击2", "僵直", 0.5f, "地面受击2", "暂无", 8f, "空中受击1", "暂无", 22f, "暂无", "暂无", "水平击退", 1, 1, 30, 12, "暂无", 0f, 0, 0, 0, 0, "单次", 1, 0, "自定义", 0, "闪黑", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影强普2a")
        {
            if (触发帧 == 0)
            {
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x - 0f * 攻击方向, 特效底座.transform.position.y), "不底座", new Vector2(20f, 2f), "普攻", 绑定角色, this, new float[] { 0, 11 }, 0.2f, 50, 1, "普攻", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 22f, "暂无", "暂无", "水平击退", 1, -1, 25, 30, "水平吸附", 0, 0.1f, 5, 0, 0, "单次", 1, 0, "自定义", 0, "闪黑", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影强普3a")
        {
            if (触发帧 == 0)
            {
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y), "不底座", new Vector2(18f, 2f), "普攻", 绑定角色, this, new float[] { 0, 11 }, 0.2f, 100, 1, "普攻", "击飞", 6f, "空中受击2", "击飞", 7f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 22f, "暂无", "暂无", "水平击退", 1, -1, 40, 30, "水平吸附", 0, 0.1f, 10, 0, 0, "单次", 2, 0, "自定义", 0, "闪黑", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影强普4a")
        {
            // The only 强普 clip with two event frames. Frame 0 spawns a 13×2 box, and frame 1
            // spawns a box of the same size with larger values plus a shake.
            if (触发帧 == 0)
            {
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x - 0f * 攻击方向, 特效底座.transform.position.y), "不底座", new Vector2(13f, 2f), "普攻", 绑定角色, this, new float[] { 0, 11 }, 0.2f, 30, 1, "普攻", "击飞", 4f, "空中受击2", "击飞", 5f, "空中受击2", "暂无", 3f, "空中受击1", "暂无", 22f, "暂无", "暂无", "暂无", 1, -1, 30, 30, "水平吸附", 0, 0.1f, 10, 0, 0, "暂无", 1, 0, "暂无", 6, "暂无", "暂无");
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 0f * 攻击方向, 特效底座.transform.position.y), "不底座", new Vector2(13f, 2f), "普攻", 绑定角色, this, new float[] { 0, 11 }, 0.2f, 100, 1, "普攻", "击飞", 11f, "空中受击1", "击飞", 11f, "空中受击1", "击飞", 11f, "空中受击1", "暂无", 22f, "暂无", "暂无", "水平击退", 1, 1, 20, 20, "水平吸附", 0, 0.1f, 10, 0.15f, 0, "暂无", 3, 1, "自定义", 0, "闪黑", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "风影强普5a")
        {
            if (触发帧 == 0)
            {
                是否飞行物 = true;
                生成攻击框(new Vector2(特效底座.transform.position.x - 0f * 攻击方向, 特效底座.transform.position.y), "不底座", new Vector2(20f, 2.5f), "普攻", 绑定角色, this, new float[] { 0, 7.2f }, 0.2f, 30, 1, "普攻", "击飞", 3f, "空中受击2", "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "暂无", 22f, "暂无", "暂无", "暂无", 1, 1, 20, 30, "水平吸附", 0, 0.1f, 50, 0, 0, "单次", 1, 0, "自定义", 0, "闪黑", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "三代风影子技能方块")
        {
            // Frames 0 and 1 hit in place, while frames 2 and 3 open and close the follow window
            // that Update reads. Each frame index matches at most one of these checks.
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8, 2.3f), "普攻", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 200, 1, "普攻", "击飞", 13f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 0, 1, 10f, 10f, "暂无", 0, 0.1f, 15, 0.2f, 0, "单次", 2, 0, "自定义", 0, "暂无", "暂无");
            }
            else if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(13, 2.7f), "普攻", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 300, 1, "普攻", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 20f, "暂无", 0, 0, 0, 0.2f, 0, "暂无", 1, 0, "自定义", 0, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
            if (触发帧 == 2)
            {
                跟随 = true;
            }
            if (触发帧 == 3)
            {
                跟随 = false;
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "三代风影大招砂铁钻")
        {
            // Event order in this clip: 0 close-up; 1 blur ramp starts with a second close-up; 2
            // blur stops; 3 full grayscale with close-up and shake; 4 shake; 5 to 7 three attack
            // boxes; 8 a wide grab box.
            if (触发帧 == 0)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x - 7.3f * 攻击方向, 特效底座.transform.position.y + 7.8f), 100f, 20, 1.3f, 10);
            }
            else if (触发帧 == 1)
            {
                // Strength is reset before the flag turns on, so the ramp starts at 0 rather than
                // at whatever value an earlier cast left behind.
                模糊强度 = 0;
                加强模糊 = true;
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x - 3f, 特效底座.transform.position.y + 6f), 3f, 20, 1.2f, 1f);
            }
            if (触发帧 == 2)
            {
                模糊强度 = 0;
                加强模糊 = false;
            }
            if (触发帧 == 3)
            {
                // Uses the same camera target as frame 0, which is -7.3 * 攻击方向 and +7.8 from the
                // base, but passes 2 instead of 20 as the third argument.
                Camera.main.GetComponent<RadialBlur>().黑白化(1.17f);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x - 7.3f * 攻击方向, 特效底座.transform.position.y + 7.8f), 100f, 2, 1.3f, 10);
                战斗通用事件.Instance.屏幕抖动("", 3);
            }

            if (触发帧 == 4)
            {
                战斗通用事件.Instance.屏幕抖动("", 3);
            }
            if (触发帧 == 5)
            {
                // Frames 5 and 6 spawn the same 20×4 box, differing only in 100 versus 180 and 3
                // versus 1 later in the call. Frame 7 narrows the box to 15×3, uses larger values
                // and passes the string 风影奥义刺抓取2.
                生成攻击框(new Vector2(特效底座.transform.position.x , 特效底座.transform.position.y), "不底座", new Vector2(20, 4), "奥义", 绑定角色, this, new float[] { 0, 11 }, 0.2f, 100, 1, "奥义", "击飞", 3f, "空中受击2",
                    "击飞", 3f, "空中受击2", "击飞", 3f, "空中受击2", "击飞", 3f, "空中受击2", "风影奥义刺抓取", "暂无", 1, 1, 10f, 10, "暂无", 0f, 0, 0, 0.1f, 0, "单次", 3, 0, "自定义", 0, "闪黑", "暂无");
            }
            if (触发帧 == 6)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "不底座", new Vector2(20, 4), "奥义", 绑定角色, this, new float[] { 0, 11 }, 0.2f, 180, 1, "奥义", "击飞", 3f, "空中受击2",
                    "击飞", 3f, "空中受击2", "击飞", 3f, "空中受击2", "击飞", 3f, "空中受击2", "风影奥义刺抓取", "暂无", 1, 1, 10f, 10, "暂无", 0f, 0, 0, 0.1f, 0, "单次", 1, 0, "自定义", 0, "闪黑", "暂无");
            }
            if (触发帧 == 7)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x , 特效底座.transform.position.y), "不底座", new Vector2(15, 3), "奥义", 绑定角色, this, new float[] { 0, 11 }, 0.2f, 300, 1, "奥义", "击飞", 13f, "空中受击2",
                    "击飞", 13f, "空中受击2", "击飞", 13f, "空中受击2", "击飞", 13f, "空中受击2", "风影奥义刺抓取2", "暂无", 1, 1, 10f, 10, "暂无", 0f, 0, 0, 0.1f, 0, "单次", 3, 0, "自定义", 0, "闪黑", "暂无");
            }
            if (触发帧 == 8)
            {
                // The 25×4 grab box passes 3 * 攻击方向, so that value flips sign with facing. Its
                // trailing string 暂无 matches neither branch of 抓取回调.
                生成抓取框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "不底座", new Vector2(25, 4), "风影奥义刺抓取2", 绑定角色, this, new float[] { 0, 15 }, 0.2f, 150, 1, "奥义",
               true, "风影奥义刺抓取2", "固定抓取", 1f, "抓取受击2", 7f, "风影奥义刺抓取", 3 * 攻击方向, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 3, 1, "自定义", 0, "暂无", "暂无", "暂无");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "三代风影大招刺")
        {
            // Frames 0 to 2 spawn three 23×4 boxes, each with a sound, and frame 3 ends the clip
            // with a 25×4 grab box. The shake strengths are 3, 2, 1 and then 1.
            if (触发帧 == 0)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y), "不底座", new Vector2(23, 4), "奥义", 绑定角色, this, new float[] { 0, 11 }, 0.2f, 50, 1, "奥义", "击飞", 8f, "空中受击2",
                   "击飞", 8f, "空中受击2", "击飞", 8f, "空中受击1", "暂无", 22f, "暂无", "暂无", "暂无", 1, 0, 40, 30, "水平吸附", 0, 0.1f, 5, 0, 0, "暂无", 1, 1, "自定义", 0, "闪黑", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 3);
                播放音效(2);
            }
            if (触发帧 == 1)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y), "不底座", new Vector2(23, 4), "奥义", 绑定角色, this, new float[] { 0, 11 }, 0.2f, 80, 1, "奥义", "击飞", 8f, "空中受击1",
              "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 22f, "暂无", "暂无", "暂无", 1, 0, 40, 30, "水平吸附", 0, 0.1f, 5, 0, 0, "暂无", 1, 1, "自定义", 0, "闪黑", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 2);
                播放音效(2);
            }
            if (触发帧 == 2)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x - 0 * 攻击方向, 特效底座.transform.position.y), "不底座", new Vector2(23, 4), "奥义", 绑定角色, this, new float[] { 0, 11 }, 0.2f, 80, 1, "奥义", "击飞", 8f, "空中受击2",
                  "击飞", 8f, "空中受击2", "击飞", 8f, "空中受击1", "暂无", 22f, "暂无", "暂无", "暂无", 1, 0, 40, 30, "水平吸附", 0, 0.1f, 5, 0, 0, "暂无", 1, 1, "自定义", 0, "闪黑", "暂无");
                播放音效(2);
                战斗通用事件.Instance.屏幕抖动("", 1);
            }
            if (触发帧 == 3)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "不底座", new Vector2(25, 4), "风影奥义刺抓取", 绑定角色, this, new float[] { 0, 15 }, 0.2f, 100, 1, "奥义",
                true, "风影奥义刺抓取", "固定抓取", 1f, "抓取受击2", 3f, "风影奥义刺抓取", 3 * 攻击方向, "暂无", 2, 1, 10f, 20f, 0f, 0f, "暂无", 3, 0, "自定义", 0, "暂无", "暂无", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                播放音效(2);
            }
        }
    }
    /// <summary>
    /// Switches the animator straight to 风影刺长按. B动画事件 has no branch for that clip name, so its
    /// events do nothing in this class.
    /// </summary>
    public void 爆炸()
    {
        特效动画.Play("风影刺长按");
    }



    /// <summary>
    /// Empty override, so a hit callback on this effect does nothing whatever its arguments.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {

    }
    /// <summary>
    /// Both strings tested here are the trailing arguments of the grab boxes in the two 风影刺 clips.
    /// Any other 回调效果, including 暂无, is ignored.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "三代风影刺抓取命中1")
        {
            Camera.main.GetComponent<RadialBlur>().黑白化(0.3f);
            // 绑定角色 must carry a 三代风影 component. This flag is only ever set to true here, never
            // back to false.
            绑定角色.GetComponent<三代风影>().三代风影刺是否抓取命中 = true;
        }
        if (回调效果 == "三代风影刺抓取命中")
        {
            绑定角色.GetComponent<三代风影>().三代风影刺是否抓取命中 = true;
        }
    }
}
