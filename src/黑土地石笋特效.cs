/*
 * Moves a stone-spike effect tied to a character each frame and feeds it attack boxes from
 * animation events. Update and B动画事件 both branch on the name of the clip on layer 0 of 特效动画.
 * During 出场 and 飞天 the base is pinned to the character's 底座位置, and once 是否开始移动到人物 is set the spike
 * 石笋 glides toward a point beside the character. During 攻击 the spike drops until it is below the
 * base. It then creates a final box, a 土坑 effect and a shake, and returns to the pool.
 */
using UnityEngine;

public class 黑土地石笋特效 : 攻击特效脚本
{
    public GameObject 土坑;

    public GameObject 石笋;

    /// <summary>
    /// Set by event frame 1 of 出场; Update reads it in both 飞天 and 出场 to start moving 石笋.
    /// </summary>
    public bool 是否开始移动到人物;

    public float 石笋垂直偏移;

    public float 石笋水平偏移;

    /// <summary>
    /// Distance per second. At 20 with a 0.02 second frame, the spike moves at most 0.4 units per
    /// frame, and MoveTowards stops exactly on the target without overshooting.
    /// </summary>
    public float 石笋移动速度;

    protected override void Update()
    {
        if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "飞天")
        {
            if (this.是否开始移动到人物)
            {
                // The target is the character's position plus 石笋水平偏移 mirrored by 攻击方向, plus 石笋垂直偏移
                // upward. The two-argument Vector3 gives it a z of 0.
                this.石笋.transform.position = Vector3.MoveTowards(this.石笋.transform.position, new Vector3(this.绑定角色.transform.position.x + this.石笋水平偏移 * this.攻击方向, this.绑定角色.transform.position.y + this.石笋垂直偏移), this.石笋移动速度 * Time.deltaTime);
            }
            this.特效底座.transform.position = this.绑定角色.底座位置.position;
        }
        if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "出场")
        {
            if (this.是否开始移动到人物)
            {
                this.石笋.transform.position = Vector3.MoveTowards(this.石笋.transform.position, new Vector3(this.绑定角色.transform.position.x + this.石笋水平偏移 * this.攻击方向, this.绑定角色.transform.position.y + this.石笋垂直偏移), this.石笋移动速度 * Time.deltaTime);
            }
            this.特效底座.transform.position = this.绑定角色.底座位置.position;
        }
        if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "攻击")
        {
            // The base keeps its own x but takes the y of the character's base each frame, so the
            // landing height follows the character's ground.
            this.特效底座.transform.position = new Vector3(this.特效底座.transform.position.x, this.绑定角色.底座位置.position.y);
            // Example: the spike starts 2 above the base with 40 units per second and 0.02 second
            // frames. It passes through 1.2, 0.4 and -0.4, and the impact branch runs on the
            // fourth frame, once it is strictly below.
            if (this.石笋.transform.position.y >= this.特效底座.transform.position.y)
            {
                this.石笋.transform.position = new Vector3(this.石笋.transform.position.x, this.石笋.transform.position.y - 40f * Time.deltaTime);
            }
            else
            {
                this.生成攻击框(new Vector2(this.特效底座.transform.position.x, this.特效底座.transform.position.y), "no跟随底座", new Vector2(7f, 2.3f), "地面二技能", this.绑定角色, this, new float[] { 0f, 7.2f }, 0.2f, 100, 1, "二技能", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "击飞", 7f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, -7f, 3f, "暂无", 0f, 0f, 0f, 0.1f, 0.1f, "暂无", 1, 0, "暂无", 0, "闪白", "暂无");
                战斗通用事件.Instance.屏幕抖动("", 1);
                this.生成纯特效(this.土坑, this.transform.position, new Vector2(1f, 1f), 1, "落地", "不跟随", this);
                // The impact box, shake and 土坑 effect are created before 对象池销毁, and base.Update
                // still runs later in this same call.
                base.对象池销毁();
            }
        }
        // base.Update runs after the clip branches on every frame, whichever clip is playing.
        base.Update();
    }

    protected override void B动画事件(int 触发帧)
    {
        if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "地石笋")
        {
            switch (触发帧)
            {
                case 0:
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    // Frame 0's box is not clamped, and its centre sits 6 units behind the base.
                    this.生成攻击框(new Vector2(this.特效底座.transform.position.x - 6f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2.3f), "地面二技能", this.绑定角色, this, new float[] { 0f, 4f }, 0.4f, 150, 1, "二技能", "击飞", 6f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "水平吸附", 1f * this.攻击方向, 0.1f, 20f, 0f, 0f, "暂无", 3, 0, "打击", 7, "暂无", "暂无");
                    break;
                case 1:
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    // Frames 1 and 2 clamp the box centre's x between the two 地图x轴边缘 values, so a
                    // base near a map edge keeps the box inside.
                    this.生成攻击框(new Vector2(Mathf.Clamp(this.特效底座.transform.position.x - 2f * this.攻击方向, 战斗通用事件.Instance.地图x轴边缘[0], 战斗通用事件.Instance.地图x轴边缘[1]), this.特效底座.transform.position.y), "跟随底座", new Vector2(15f, 2.3f), "地面二技能", this.绑定角色, this, new float[] { 0f, 5.5f }, 0.4f, 180, 1, "二技能", "浮空", 2.5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "水平吸附", 3f * this.攻击方向, 0.1f, 30f, 0f, 0f, "暂无", 2, 0, "打击", 7, "暂无", "暂无");
                    break;
                case 2:
                    战斗通用事件.Instance.屏幕抖动("", 1);
                    this.生成攻击框(new Vector2(Mathf.Clamp(this.特效底座.transform.position.x + 0f * this.攻击方向, 战斗通用事件.Instance.地图x轴边缘[0], 战斗通用事件.Instance.地图x轴边缘[1]), this.特效底座.transform.position.y), "跟随底座", new Vector2(17f, 2.3f), "地面二技能", this.绑定角色, this, new float[] { 0f, 6f }, 0.4f, 200, 1, "二技能", "浮空", 2.5f, "空中受击1", "击飞", 1.5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 10f, "水平吸附", 4f * this.攻击方向, 0.1f, 30f, 0f, 0f, "暂无", 2, 0, "打击", 7, "暂无", "暂无");
                    break;
                case 3:
                    战斗通用事件.Instance.屏幕抖动("", 3);
                    // Frame 3 widens the clamp by 2.5 on each side. With edges -30 and 30, a base
                    // at x 29 and 攻击方向 1, the raw 33 becomes 32.5.
                    this.生成攻击框(new Vector2(Mathf.Clamp(this.特效底座.transform.position.x + 4f * this.攻击方向, 战斗通用事件.Instance.地图x轴边缘[0] - 2.5f, 战斗通用事件.Instance.地图x轴边缘[1] + 2.5f), this.特效底座.transform.position.y), "跟随底座", new Vector2(13f, 2.3f), "地面二技能", this.绑定角色, this, new float[] { 0f, 6f }, 0.4f, 230, 1, "二技能", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, -1, 15f, 10f, "暂无", 2f * this.攻击方向, 0.1f, 20f, 0.15f, 0f, "暂无", 2, 0, "打击", 7, "暂无", "暂无");
                    break;
            }
        }
        if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "出场")
        {
            if (触发帧 == 0)
            {
                // 特效限位 is switched on at the start of 出场, before the first box is made.
                this.特效限位 = true;
                战斗通用事件.Instance.屏幕抖动("", 1);
                // The box's height range ends at the bound character's current 浮空高度 and not at a
                // fixed number.
                this.生成攻击框(new Vector2(this.特效底座.transform.position.x + 3f * this.攻击方向, this.特效底座.transform.position.y), "跟随底座", new Vector2(11f, 2.3f), "飞天二技能", this.绑定角色, this, new float[] { 0f, this.绑定角色.浮空高度 }, 0.4f, 150, 1, "二技能", "击飞", 4f, "空中受击1", "僵直", 1.5f, "地面受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 5f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 2, 0, "暂无", 0, "暂无", "暂无");
            }
            if (触发帧 == 1)
            {
                // From this frame on, Update moves 石笋 toward the character in 出场 and 飞天.
                this.是否开始移动到人物 = true;
            }
        }
        if (this.特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "攻击")
        {
            if (触发帧 == 0)
            {
                // 水平移动 runs before the box is created on frame 0 of 攻击, and the box again reaches
                // up to the character's 浮空高度.
                this.水平移动(100f, 50f);
                this.生成攻击框(new Vector2(this.特效底座.transform.position.x, this.特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2.3f), "地面二技能", this.绑定角色, this, new float[] { 0f, this.绑定角色.浮空高度 }, 0.4f, 180, 1, "二技能", "击飞", 4f, "空中受击1", "僵直", 1f, "地面受击1", "暂无", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 3f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 2, 0, "暂无", 0, "暂无", "暂无");
            }
        }
    }
}
