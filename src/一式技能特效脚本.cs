/*
 * Runs the 一式 skill effects. B动画事件 receives a frame number, reads the name of the clip now playing
 * on layer 0 of 特效动画, and for that clip and frame spawns grab or attack boxes, plays sounds,
 * shakes the screen, moves the effect or drives the camera. 命中回调 and 抓取回调 react to the strings
 * that some of those box calls pass as their last argument. 子技能是否命中 is shared between the two
 * sides: the 子技能黑棒 clips reset it on frame 1 and set it on frame 2, and 抓取回调 reads it and sets it
 * on the first 子技能命中检测 callback.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class 一式技能特效脚本 : 攻击特效脚本
{

    public bool 一技能是否命中;
    /// <summary>
    /// False from frame 1 of either 子技能黑棒 clip until frame 2 or the first 子技能命中检测 callback. 抓取回调
    /// checks this flag so that its reaction runs at most once in that window.
    /// </summary>
    public bool 子技能是否命中;
    /// <summary>
    /// Set together with 文字贴图2 on frame 1 of 斩杀技. Both must be assigned in the inspector, or
    /// setting flipX on that frame throws.
    /// </summary>
    public SpriteRenderer 文字贴图;
    public SpriteRenderer 文字贴图2;
    //动画回调
    protected override void B动画事件(int 触发帧)
    {

        // GetCurrentAnimatorClipInfo(0) returns an empty array when layer 0 has no current clip,
        // so the [0] index needs a clip to be playing. The name is compared against each clip in
        // turn, so at most one branch runs per call. Clip names or frame numbers that no branch
        // lists do nothing.
        if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能黑棒")
        {
            if (触发帧 == 1)
            {
                
                // The x offset 0 * 攻击方向 is zero for either direction, so this box is centred on
                // 特效底座. The same holds for every other call in this method that uses a 0
                // multiplier.
                特效单次限位(0);
                播放音效(0);
                战斗通用事件.Instance.屏幕抖动("",2);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8, 2),
  "一技能抓取", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 300, 2, "一技能", true, "一式一技能黑棒抓取",
 "固定抓取", 0.1f, "地面受击2", 2f, "一式一技能抓取", 攻击方向 * 0, "暂无", 2,
  1, 10f, 20f, 0f, 0f, "单次", 2, 2, "暂无", 1, "闪黑", "暂无", "暂无");
             
            }
            // Frame 2 spawns an attack box with "跟随底座", where frame 1 used "不跟随" for its grab box.
            if (触发帧 == 2)
            {
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                    new Vector2(8, 2f), "一技能抓取", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 100, 1, "一技能", "暂无",

                    10, "空中受击1", "暂无", 13f, "空中受击1", "暂无", 13f, "空中受击1", "击飞", 15f, "空中受击1", "一式一技能黑棒抓取", "水平击退"
                    , 1, 1, 10, 10, "暂无", 0 * 攻击方向, 0.2f, 20, 0.15f, 0, "两次", 1, 0, "打击", 4, "闪黑", "暂无");

            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能火球")
        {
            // The fireball frames only move the effect and spawn boxes. Frame 3 is the one that
            // carries a hit callback.
            if (触发帧 == 1)
            {
                // The flag is set before any box exists. 一式防反脚本 reads 是否飞行物 on an attack's 绑定特效 to
                // pick its 飞行物 branch.
                是否飞行物 = true;
                水平移动(9, 40);
                // The centre is shifted by -1 * 攻击方向, one unit against the facing. For example,
                // with base x = 5 the centre is 4 when 攻击方向 is 1 and 6 when it is -1.
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
  new Vector2(9, 2f), "普攻", 绑定角色, this, new float[] { 3, 13 }, 0.15f, 100, 1, "一技能", "浮空", 4, "空中受击1",
   "暂无", 6f, "空中受击1", "暂无", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10, 15, "中心吸附", 3.5f * 攻击方向, 0.15f, 40, 0.1f, 0, "打击", 1,
  0, "暂无", 1, "暂无", "暂无");
            }
            if (触发帧 == 2)
            {
                特效单次限位(0);
                生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
  new Vector2(9, 2f), "普攻", 绑定角色, this, new float[] { 0,10 }, 0.15f, 100, 1, "一技能", "浮空", 1.5f, "空中受击1",
   "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10, 15, "中心吸附", 3.5f * 攻击方向, 0.15f, 40, 0.1f, 0, "打击", 1,
  0, "暂无", 1, "暂无","暂无");


            }
            // The last argument, "火球命中", is the string that 命中回调 handles by forwarding the hit to
            // the bound character.
            if (触发帧 == 3)
            {
                特效单次限位(0);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
  new Vector2(11.5f, 2.5f), "普攻", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 500, 1, "普攻", "击飞", 14f, "空中受击1",
   "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "一式一技能抓取", "水平击退", 1, 1, 10, 10, "暂无", 0 * 攻击方向, 0.15f, 25, 0.2f, 0, "暂无", 2,
  1, "属性", 1, "暂无", "火球命中");

                // Two shakes with different second arguments are fired back to back on the same
                // frame.
                战斗通用事件.Instance.屏幕抖动("",1);
                战斗通用事件.Instance.屏幕抖动("",2);
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义大黑天")
        {
            if (触发帧 == 1)
            {
                // Frame 1 only sets up the effect. The grab comes on frame 2 and the follow-up
                // attack box on frame 3.
                特效单次限位(0);
                是否飞行物 = true;
                
            }
            if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("",1);
                战斗通用事件.Instance.屏幕抖动("",2);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
               new Vector2(12, 2), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 600, 2, "奥义", true, "一式奥义1段抓取",
              "固定抓取", 0.1f, "空中受击1", 2.5f, "一式奥义1段抓取", 攻击方向 * 0, "暂无", 2,
               1, 10f, 20f, 0f, 0f, "暂无", 1, 1, "暂无", 1, "闪黑", "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                // "大黑天命中" as the last argument makes 命中回调 call 移速减少 on each target this box hits.
                // The 强化 and 三大黑天 clips reuse the same string.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
  new Vector2(10, 2f), "二技能", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 200, 1, "奥义", "暂无",
   13, "空中受击1", "暂无", 15f, "空中受击1", "暂无", 15, "空中受击1", "击飞", 13f, "空中受击1", "一式奥义1段抓取", "水平击退"
   , 1, 1, 15, 15, "暂无", 0, 0.2f, 20, 0.2f, 0, "两次", 3, 1, "暂无", 1, "闪黑",  "大黑天命中");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义大黑天强化")
        {
            // Same frame layout as 奥义大黑天, with 是否飞行物 set before 特效单次限位 and different Vector2 and
            // numeric arguments on frames 2 and 3.
            if (触发帧 == 1)
            {
                是否飞行物 = true;
                特效单次限位(0);
            }
            if (触发帧 == 2)
            {                
                // 屏幕抖动 is called twice here with the same arguments.
                战斗通用事件.Instance.屏幕抖动("",2);
                战斗通用事件.Instance.屏幕抖动("",2);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                               new Vector2(14,3), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 800, 2, "奥义", true, "一式奥义1段抓取",
                              "固定抓取", 0.1f, "空中受击1", 2.5f, "一式5a抓取", 攻击方向 * 0, "暂无", 2,
                               1, 10f, 20f, 0f, 0f, "暂无", 1, 1, "暂无", 1, "闪黑", "暂无", "暂无");

               

            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
  new Vector2(12, 2.5f), "二技能", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 200, 1, "奥义", "暂无",
   13, "空中受击1", "暂无", 15f, "空中受击1", "暂无", 15, "空中受击1", "击飞", 13f, "空中受击1", "一式奥义1段抓取", "水平击退"
   , 1, 1, 15, 15, "暂无", 0, 0.2f, 20, 0.2f, 0, "两次", 3, 1, "暂无", 1, "闪黑", "大黑天命中");
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义三大黑天")
        {
            // Unlike the other two 大黑天 clips, frame 1 here leaves 是否飞行物 untouched, so it keeps
            // whatever value it already had.
            if (触发帧 == 1)
            {
                特效单次限位(0);
            }
            if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("",2);
                战斗通用事件.Instance.屏幕抖动("",3);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
               new Vector2(18f, 4), "奥义", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 1200, 2, "奥义", true, "一式奥义1段抓取",
              "固定抓取", 0.1f, "空中受击1", 2.5f, "一式一技能黑棒抓取", 攻击方向 * 0, "暂无", 2,
               1, 10f, 20f, 0f, 0f, "暂无", 1, 1, "暂无", 1, "闪黑", "暂无", "暂无");
            }
            if (触发帧 == 3)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
  new Vector2(15, 4), "奥义", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 200, 1, "奥义", "暂无",
   13, "空中受击1", "暂无", 15f, "空中受击1", "暂无", 15, "空中受击1", "击飞", 15f, "空中受击1", "一式奥义1段抓取", "水平击退"
   , 1, 1, 15, 15, "暂无", 0, 0.2f, 20, 0.2f, 0, "两次", 3, 1, "暂无", 1, "闪黑",  "大黑天命中");
            }
        }


        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "秘卷黑棒")
        {
            if (触发帧 == 1)
            {
                
                特效单次限位(0);
                播放音效(0);
                战斗通用事件.Instance.屏幕抖动("",2);
                // "黑棒命中检测" is passed here as the last argument. 抓取回调 handles that string by
                // reading 子技能是否命中 without changing it.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(8, 2),
  "一技能抓取", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 300, 2, "秘卷", true, "一式子技能黑棒抓取",
 "固定抓取", 0.1f, "地面受击2", 2.5f, "一式子技能黑棒抓取", 攻击方向 * 0, "暂无", 2,
  1, 10f, 20f, 0f, 0f, "单次", 2, 2, "暂无", 1, "闪黑", "暂无", "黑棒命中检测");
               
             
            }
            if (触发帧 == 2)
            {
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                    new Vector2(8, 2f), "一技能抓取", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 100, 1, "秘卷", "暂无",

                    10, "空中受击1", "暂无", 13f, "空中受击1", "暂无", 13f, "空中受击1", "击飞", 15f, "空中受击1", "一式子技能黑棒抓取", "水平击退"
                    , 1, 1, 10, 10, "暂无", 0 * 攻击方向, 0.2f, 20, 0.15f, 0, "两次", 1, 0, "打击", 4, "闪黑", "暂无");

            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "子技能黑棒地面")
        {
            if (触发帧 == 1)
            {
                // The reset has to come before the grab box is spawned. Otherwise a hit from this
                // cast could find the flag still true from an earlier cast and skip the 抓取回调
                // reaction.
                子技能是否命中 = false;
                是否飞行物 = true;
                水平移动(18, 70);
                // "子技能命中检测" routes a grab by this box to 抓取回调. The first one that arrives while
                // the flag is false calls 特效转阶段.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2),
  "二技能抓取", 绑定角色, this, new float[] { 0, 6 }, 0.3f, 300, 2, "二技能", true, "一式子技能黑棒抓取",
 "固定抓取", 0.5f, "抓取受击2", 2f, "一式子技能黑棒抓取", 攻击方向 * 0, "暂无", 2,
  1, 10f, 20f, 0f, 0f, "单次", 2, 0, "暂无", 1, "闪黑", "暂无", "子技能命中检测");
               
                
            }
            if (触发帧 == 2)
            {
                // From this frame on, 子技能命中检测 callbacks are ignored, so a hit only counts if it
                // lands between frames 1 and 2.
                子技能是否命中 = true;
            }
            if (触发帧 == 3)
            {
                
                播放音效(0);
                战斗通用事件.Instance.屏幕抖动("",2);
                战斗通用事件.Instance.屏幕抖动("",1);

                // The second grab on frame 3 carries no callback string, so it never touches
                // 子技能是否命中.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2),
  "二技能抓取", 绑定角色, this, new float[] { 0, 6 }, 0.2f, 300, 2, "二技能", true, "一式子技能黑棒抓取",
 "固定抓取", 0.6f, "抓取受击2", 2f, "一式子技能黑棒抓取", 攻击方向 * 0, "暂无", 2,
  1, 10f, 20f, 0f, 0f, "暂无", 1, 2, "暂无", 1, "闪黑", "暂无", "暂无");
               
            }
            if (触发帧 == 4)
            {
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                    new Vector2(8, 2f), "一技能抓取", 绑定角色, this, new float[] { 0, 7 }, 0.2f, 100, 1, "二技能", "暂无",

                    10, "空中受击1", "暂无", 13f, "空中受击1", "暂无", 13f, "空中受击1", "击飞", 15f, "空中受击1", "一式子技能黑棒抓取", "水平击退"
                    , 1, 1, 10, 10, "暂无", 0 * 攻击方向, 0.2f, 20, 0.15f, 0, "两次", 1, 0, "打击", 4, "闪黑", "暂无");

            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "子技能黑棒空中")
        {
            // Only frames 1 and 2 are handled, matching the ground version's flag window but with
            // different 水平移动 and box arguments.
            if (触发帧 == 1)
            {
                子技能是否命中 = false;
                是否飞行物 = true;
                水平移动(15,60);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8, 2),
               "二技能抓取", 绑定角色, this, new float[] { 0, 12 }, 0.3f, 300, 2, "二技能", true, "一式子技能黑棒抓取",
              "固定抓取", 0.5f, "抓取受击2", 2f, "一式子技能黑棒抓取", 攻击方向 * 0, "暂无", 2,
               1, 10f, 20f, 0f, 0f, "单次", 2, 0, "暂无", 1, "闪黑", "暂无", "子技能命中检测");
            }
            if (触发帧 == 2)
            {
                子技能是否命中 = true;
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "子技能石柱")
        {
            if (触发帧 == 1)
            {
                特效单次限位(0);
                播放音效(1);
               
            }
           if (触发帧 == 2)
            {
                // The box is spawned before the two shakes. This is the only work the clip does
                // after frame 1's sound.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                new Vector2(21, 5.5f), "二技能", 绑定角色, this, new float[] { 0, 15 }, 0.2f, 800, 1, "二技能", "击飞",

                15, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 17f, "空中受击1", "暂无", 13f, "空中受击1", "暂无", "水平击退"
                , 1, 1, 15, 15, "暂无", 0, 0.2f, 20, 0.45f, 0, "暂无", 2, 3, "暂无", 1, "闪黑",  "暂无");
                战斗通用事件.Instance.屏幕抖动("",2);
                战斗通用事件.Instance.屏幕抖动("",3);

            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "斩杀技")
        {
            if (触发帧 == 1)
            {
                // Only exactly -1 flips the sprites. Any other value, 0 included, clears flipX, so
                // both sprites are set afresh each time frame 1 fires instead of keeping an
                // earlier cast's flip.
                if (攻击方向 == -1)
                {
                    文字贴图.flipX = true;
                    文字贴图2.flipX = true;
                    print("文字翻转");
                }
                else
                {
                    文字贴图.flipX = false;
                    文字贴图2.flipX = false;
                }
            }
            if (触发帧 == 2)
            {   
                // Camera.main must exist and carry a RadialBlur component, or this frame throws.
                // 抓取回调 relies on the same condition.
                Camera.main.GetComponent<RadialBlur>().径向模糊(4,0.5f);
                战斗通用事件.Instance.屏幕抖动("",2);
                战斗通用事件.Instance.屏幕抖动("",1);
                
            }
        }
        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义地面")
        {
            // This clip's frames are checked as independent ifs, so their order in the code does
            // not matter. Frames 1 to 6 run the attack, and frames 11 to 13 run the camera and 时停
            // sequence.
            if (触发帧 == 1)
            {
                播放音效(0);
                
                // The close-up target is 2 units above 特效底座. Frames 11 and 12 raise it to 6 and
                // 10.
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y+2),10,6,1.3f,10);
                
            }
            if (触发帧 == 11)
            {
                // The close-up below reads 特效底座's position after 水平瞬移 returns, so whatever move
                // that call makes is reflected in the target.
                水平瞬移(10f);
                特效单次限位(0);
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y+6),100,6,1.5f,100);
            }
            if (触发帧 == 12)
            {
                战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y+10),15,6,2,30);
                
                // 时停 is called on 绑定角色 with 1.2f in the same frame as the last close-up.
                绑定角色.时停(1.2f);
           }
              if (触发帧 == 13)
            {
              
              // Frame 13 calls 镜头恢复 after the close-ups set on frames 1, 11 and 12.
              战斗通用事件.Instance.镜头恢复();
            }
            if (触发帧 == 2)
            {
                播放音效(0);
                战斗通用事件.Instance.屏幕抖动("",2);
               
                战斗通用事件.Instance.屏幕抖动("",2);
                // Unlike the other grab calls in this clip, this one passes 攻击方向 * 8, which
                // changes sign with direction: 8 when 攻击方向 is 1 and -8 when it is -1.
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(28, 6),
  "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 150, 2, "奥义", true, "一式奥义地面抓取",
 "固定抓取", 0.1f, "空中受击1", 2f, "一式奥义地面抓取", 攻击方向 * 8, "暂无", 2,
  1, 10f, 20f, 0f, 0f, "暂无", 1, 1, "暂无", 1, "闪黑", "暂无", "暂无");

            }
            if (触发帧 == 3)
            {
                                
                战斗通用事件.Instance.屏幕抖动("",2);
                战斗通用事件.Instance.屏幕抖动("",1);
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(32, 7),
  "奥义", 绑定角色, this, new float[] { 0, 12 }, 0.2f, 200, 2, "奥义", true, "一式奥义地面抓取",
 "固定抓取", 0.1f, "空中受击1", 6f, "一式奥义地面抓取", 攻击方向 * 0, "暂无", 2,
  1, 10f, 20f, 0f, 0f, "暂无", 1, 0, "暂无", 1, "闪黑", "暂无", "暂无");
                // Sound 2 plays for 0 and sound 3 for 1. The else branch plays sound 4 for any
                // other value, so whether it is reachable depends on the range 生成随机数 returns for
                // (0, 2).
                int 随机数字 = MyTools.生成随机数(0, 2);
                if (随机数字 == 0)
                {
                    播放音效(2);
                }
                else if (随机数字 == 1)
                {
                    播放音效(3);
                }
                else
                {
                    播放音效(4);
                }

            }
            if (触发帧 == 4)
            {
                播放音效(1);
                
                战斗通用事件.Instance.屏幕抖动("",2);
                 战斗通用事件.Instance.屏幕抖动("",1);
                // Frames 4 to 6 each spawn an attack box that follows the base. Only frame 4 adds
                // a sound and shakes.
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                new Vector2(50, 8), "奥义", 绑定角色, this, new float[] { 0, 13 }, 0.2f, 500, 1, "奥义", "击飞",

                13, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "一式奥义地面抓取", "水平击退"
                , 1, 1, 15, 15, "暂无", 0, 0.2f, 20, 0.2f, 0, "定格", 1, 3, "暂无", 1, "暂无",  "暂无");

                
            }
            if (触发帧 == 5)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
  new Vector2(55, 8), "奥义", 绑定角色, this, new float[] { 0, 13 }, 0.2f, 150, 1, "奥义", "浮空",
   4, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 13, "空中受击1", "暂无", "水平击退"
   , 1, 1, 6, 10, "暂无", 0, 0.2f, 20, 0, 0,  "单次", 2, 2, "暂无", 1, "暂无",  "暂无");
            }
            if (触发帧 == 6)
            {
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
  new Vector2(55, 8), "奥义", 绑定角色, this, new float[] { 0, 13 }, 0.2f, 200, 1, "奥义", "击飞",
   12, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 13, "空中受击1", "暂无", "水平击退"
   , 1, 1, 25, 5, "暂无", 0, 0.2f, 20, 0.15f, 0, "两次", 2, 3, "暂无", 1, "暂无", "暂无");
            }
        }

        else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "秘卷时雨")
        {
            // This clip handles frame 0, while the other clips start at frame 1.
            if (触发帧 == 0)
            {
                特效单次限位(0);
                播放音效(0);
            }
            if (触发帧 == 1)
            {
                战斗通用事件.Instance.屏幕抖动("",2);
                // The centre moves half a unit against 攻击方向, and the same direction times 0.5f is
                // passed further on. For example, with base x = 3 and 攻击方向 = -1, x is 3.5 and that
                // argument is -0.5.
                生成抓取框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(12, 2.8f),
  "一技能抓取", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 200, 2, "秘卷", true, "一式子技能黑棒抓取",
 "固定抓取", 0.1f, "地面受击2", 3f, "一式子技能黑棒抓取", 攻击方向 * 0.5f, "暂无", 2,
  1, 10f, 20f, 0f, 0f, "单次", 2, 2, "暂无", 1, "闪黑", "暂无", "黑棒命中检测");

            }
            if (触发帧 == 2)
            {
                战斗通用事件.Instance.屏幕抖动("",1);
                生成抓取框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(12, 2.8f),
  "一技能抓取", 绑定角色, this, new float[] { 0, 10 }, 0.2f, 150, 2, "秘卷", true, "一式子技能黑棒抓取",
 "固定抓取", 0.1f, "地面受击1", 3f, "一式子技能黑棒抓取", 攻击方向 * 0.5f, "暂无", 2,
  1, 10f, 20f, 0f, 0f, "单次", 2, 2, "暂无", 1, "闪黑", "暂无", "暂无");

            }
            if (触发帧 == 3)
            {
                生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(10, 2.8f),
  "一技能抓取", 绑定角色, this, new float[] { 0, 7 }, 0.15f, 150, 2, "秘卷", true, "一式子技能黑棒抓取",
 "固定抓取", 0.1f, "地面受击2", 3f, "一式子技能黑棒抓取", 攻击方向 * 0, "暂无", 2,
  1, 10f, 20f, 0f, 0f, "单次", 2, 2, "暂无", 1, "闪黑", "暂无", "暂无");

            }
            if (触发帧 == 4)
            {
                播放音效(2);
                生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
                    new Vector2(10, 2f), "一技能抓取", 绑定角色, this, new float[] { 0, 8 }, 0.2f, 100, 1, "秘卷", "暂无",

                    10, "空中受击1", "暂无", 13f, "空中受击1", "暂无", 13f, "空中受击1", "击飞", 15f, "空中受击1", "一式子技能黑棒抓取", "水平击退"
                    , 1, 1, 10, 10, "暂无", 0 * 攻击方向, 0.2f, 20, 0.15f, 0, "两次", 1, 0, "打击", 4, "闪黑", "暂无");

            }
        }
            
    }

    /// <summary>
    /// Handles the callback strings that the attack boxes above pass as their last argument. Any
    /// other string does nothing.
    /// </summary>
    public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "大黑天命中")
        {
            // The target's 移速减少 is called with the fixed values 0.2f and 3.5f on every 大黑天命中 hit.
            命中目标.移速减少(0.2f, 3.5f);
        }
        else if (回调效果 == "火球命中")
        {
            // The hit is forwarded to the bound character's own 命中回调 with an empty effect string,
            // passing the same target.
            特效绑定角色.命中回调("",特效绑定角色, 命中目标);
        }
    }

    /// <summary>
    /// Handles the strings that the grab boxes pass: 子技能命中检测 from the 子技能黑棒 clips, and 黑棒命中检测 from
    /// 秘卷黑棒 and 秘卷时雨.
    /// </summary>
    public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
    {
        if (回调效果 == "子技能命中检测")
        {
            
            // Setting the flag inside the guard makes the reaction run once. Later grabs in the
            // same window fall through.
            if (!子技能是否命中)
            {
                子技能是否命中 = true;
                水平移动(0.1f,20);
                // 水平移动 is called before the effect is switched to stage 24, and the camera 反色 runs
                // last.
                特效转阶段("",24);
                Camera.main.GetComponent<RadialBlur>().反色(0.1f);
                
            }
            
            
        }
       else if (回调效果 == "黑棒命中检测")
        {
            
            // This branch only reads the flag. Only the 子技能 clips and the branch above change it,
            // so the outcome depends on the last 子技能 cast.
            if (!子技能是否命中)
            {

                Camera.main.GetComponent<RadialBlur>().反色(0.1f);
            }
        }
    }
}
