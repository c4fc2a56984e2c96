/*
 * Drives the attack effects of one character's skills from animation events. B动画事件 reads the clip
 * playing on layer 0 of 特效动画 and the frame number each event passes. For that clip and frame it
 * spawns hit boxes, a grab box, plain effects, camera moves or fire pits. Fire clips set 特殊功能 to
 * "创立斑火" from frame 1 to frame 3, and during that window OnTriggerEnter2D on an effect flagged
 * "创立斑大风检测" can switch the owner's attack phase. The hit and grab callbacks report back from
 * spawned boxes: a first hit nudges the effect, and a grab hands the target to the owning 创立斑
 * component and restarts its timer.
 */
using UnityEngine;

public class 创立斑特效脚本 : 攻击特效脚本
{
	private int 子一技能循环计数;

	private int 子二技能循环计数;

	/// <summary>
	/// Set to true on the first 命中检测 callback, so the nudge in 命中回调 runs once; it is public, so
	/// other code can read or reset it.
	/// </summary>
	public bool 是否命中;

	/// <summary>
	/// Seconds left, counted down each frame in Update while positive.
	/// </summary>
	private float 大火遁可强化计时;

	private float 火遁可强化计时;

	protected override void Update()
	{
		base.Update();
		// Counting stops once the value is zero or below, and the last step can overshoot: 0.01
		// left with a 0.016 s frame ends at -0.006, which still reads as expired.
		if (大火遁可强化计时 > 0f)
		{
			大火遁可强化计时 -= Time.deltaTime;
		}
	}

	protected override void B动画事件(int 触发帧)
	{
		// Each check reads the clip name again and needs a clip playing on layer 0, since indexing
		// an empty clip info array with [0] throws. 火球地面 and 大火球地面 are separate if blocks outside
		// the else-if chain below, so their names also reach that chain's final else, where no
		// branch matches them.
		if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "火球地面")
		{
			if (触发帧 == 1)
			{
				特效单次限位(0f);
				// Marks this effect as live fire until frame 3; OnTriggerEnter2D on a
				// wind-detection effect of the same owner looks for exactly this value on the hit
				// box's bound effect.
				特殊功能 = "创立斑火";
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5f, 2f), "二技能", 绑定角色, this, new float[2] { 0f, 2f }, 0.3f, 20, 1, "二技能", "纯伤害", 9f, "空中受击1", "纯伤害", 10f, "空中受击1", "纯伤害", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 1, 1, "属性", 1, "闪红", "暂无");
			}
			else if (触发帧 == 2)
			{
				// Frame 2 spawns the same box again without calling 特效单次限位 or changing 特殊功能.
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5f, 2f), "二技能", 绑定角色, this, new float[2] { 0f, 2f }, 0.3f, 20, 1, "二技能", "纯伤害", 9f, "空中受击1", "纯伤害", 10f, "空中受击1", "纯伤害", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 1, 1, "属性", 1, "闪红", "暂无");
			}
			else if (触发帧 == 3)
			{
				// Closes the fire window, so a wind detector that overlaps after frame 3 no longer
				// triggers the phase switch.
				特殊功能 = "暂无";
			}
		}
		if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "大火球地面")
		{
			if (触发帧 == 1)
			{
				特效单次限位(0f);
				特殊功能 = "创立斑火";
				// The position is shifted 8 units along 攻击方向: with base x 2, the box goes to x 10
				// when 攻击方向 is 1 and to x -6 when it is -1.
				生成攻击框(new Vector2(特效底座.transform.position.x + 8f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 2f), "二技能", 绑定角色, this, new float[2] { 0f, 3f }, 0.2f, 30, 1, "二技能", "纯伤害", 9f, "空中受击1", "纯伤害", 10f, "空中受击1", "纯伤害", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 1, 1, "属性", 1, "闪红", "暂无");
			}
			else if (触发帧 == 2)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 8f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 2f), "二技能", 绑定角色, this, new float[2] { 0f, 3f }, 0.2f, 30, 1, "二技能", "纯伤害", 9f, "空中受击1", "纯伤害", 10f, "空中受击1", "纯伤害", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "暂无", 1, 1, 15f, 10f, "暂无", 0f, 0f, 0f, 0f, 0f, "暂无", 1, 1, "属性", 1, "闪红", "暂无");
			}
			else if (触发帧 == 3)
			{
				特殊功能 = "暂无";
			}
		}
		if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技火焰")
		{
			// The stage that runs depends on 特殊功能 already holding 一段 or 二段 when the event fires;
			// with any other value this clip spawns nothing.
			if (特殊功能 == "一段")
			{
				if (触发帧 == 2)
				{
					生成攻击框(new Vector2(特效底座.transform.position.x + 13f * 攻击方向, 特效底座.transform.position.y + 0.6f), "跟随底座", new Vector2(26f, 2f), "须佐喷火", 绑定角色, this, new float[2] { 0f, 12f }, 0.2f, 120, 1, "一技能", "浮空", 4f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", -2f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 0, 5, "属性", 1, "暂无", "暂无");
				}
				else if (触发帧 == 3)
				{
					生成攻击框(new Vector2(特效底座.transform.position.x + 13f * 攻击方向, 特效底座.transform.position.y + 0.6f), "跟随底座", new Vector2(26f, 2f), "须佐喷火", 绑定角色, this, new float[2] { 0f, 12f }, 0.2f, 250, 1, "一技能", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", -2f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 0, 5, "属性", 1, "暂无", "暂无");
				}
			}
			else if (特殊功能 == "二段")
			{
				if (触发帧 == 2)
				{
					生成攻击框(new Vector2(特效底座.transform.position.x + 13f * 攻击方向, 特效底座.transform.position.y + 0.6f), "跟随底座", new Vector2(26f, 2f), "须佐喷火", 绑定角色, this, new float[2] { 0f, 12f }, 0.15f, 30, 1, "一技能", "浮空", 4f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", -2f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 0, 5, "属性", 1, "暂无", "暂无");
				}
				else if (触发帧 == 3)
				{
					// This box is shifted 7 units along 攻击方向, while the other three boxes in this
					// clip are shifted 13.
					生成攻击框(new Vector2(特效底座.transform.position.x + 7f * 攻击方向, 特效底座.transform.position.y + 0.6f), "跟随底座", new Vector2(26f, 2f), "须佐喷火", 绑定角色, this, new float[2] { 0f, 12f }, 0.15f, 120, 1, "一技能", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", -2f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 0, 5, "属性", 1, "暂无", "暂无");
				}
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "火球1")
		{
			if (触发帧 == 1)
			{
				// Frame 1 flags the effect as a projectile, starts its horizontal movement and
				// spawns the first box; frame 11 spawns a second, taller box.
				是否飞行物 = true;
				特效单次限位(0f);
				水平移动(10f, 40f);
				生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y + 0.6f), "跟随底座", new Vector2(4f, 1.8f), "二技能火球1", 绑定角色, this, new float[2] { 0f, 6.5f }, 0.1f, 40, 1, "二技能", "浮空", 4f, "空中受击1", "僵直", 1f, "地面受击1", "暂无", 9f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 10f, "水平吸附", 3f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 2, 1, "打击", 5, "暂无", "暂无");
			}
			else if (触发帧 == 11)
			{
				特效单次限位(0f);
				生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y + 1.2f), "跟随底座", new Vector2(5f, 1.8f), "二技能火球2", 绑定角色, this, new float[2] { 0f, 5f }, 0.1f, 60, 1, "二技能", "浮空", 4f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 10f, "水平吸附", 3f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 2, 1, "打击", 5, "暂无", "暂无");
			}
			else if (触发帧 == 2 && 绑定角色.GetComponent<创立斑>() != null)
			{
				// Frame 2 asks the owner's 创立斑 component for a fire pit 1 unit ahead of this
				// effect's own transform and 2 units above it, not of 特效底座. The GetComponent test
				// above skips this step when the owner has no 创立斑 component.
				绑定角色.GetComponent<创立斑>().生成火坑(new Vector3(base.transform.position.x + 攻击方向 * 1f, base.transform.position.y + 2f, 0f));
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "火球2")
		{
			if (触发帧 == 1)
			{
				是否飞行物 = true;
				特效单次限位(0f);
				水平移动(12f, 45f);
				生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y + 0f), "跟随底座", new Vector2(4f, 1.8f), "二技能火球1", 绑定角色, this, new float[2] { 0f, 6.5f }, 0.1f, 40, 1, "二技能", "浮空", 4f, "空中受击1", "僵直", 1f, "地面受击1", "暂无", 9f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 10f, "水平吸附", 3f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 2, 1, "打击", 5, "暂无", "暂无");
			}
			else if (触发帧 == 11)
			{
				特效单次限位(0f);
				生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y + 0f), "跟随底座", new Vector2(6f, 1.8f), "二技能火球2", 绑定角色, this, new float[2] { 0f, 5f }, 0.1f, 60, 1, "二技能", "浮空", 4f, "空中受击1", "僵直", 1f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 10f, "水平吸附", 3f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 2, 1, "打击", 5, "暂无", "暂无");
			}
			else if (触发帧 == 2 && 绑定角色.GetComponent<创立斑>() != null)
			{
				// 火球2 keeps its boxes and its pit at the base height, with no vertical offset.
				绑定角色.GetComponent<创立斑>().生成火坑(new Vector3(base.transform.position.x + 攻击方向 * 1f, base.transform.position.y + 0f, 0f));
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "火球3")
		{
			// 火球3 mirrors 火球1 downward: its boxes sit at -0.6 and -1.2 and its pit at -2, where
			// 火球1 uses +0.6, +1.2 and +2.
			if (触发帧 == 1)
			{
				是否飞行物 = true;
				特效单次限位(0f);
				水平移动(10f, 40f);
				生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y - 0.6f), "跟随底座", new Vector2(4f, 1.8f), "二技能火球1", 绑定角色, this, new float[2] { 0f, 6.5f }, 0.1f, 40, 1, "二技能", "浮空", 4f, "空中受击1", "僵直", 1f, "地面受击1", "暂无", 9f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 10f, "水平吸附", 3f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 2, 1, "打击", 5, "暂无", "暂无");
			}
			else if (触发帧 == 11)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 1f * 攻击方向, 特效底座.transform.position.y - 1.2f), "跟随底座", new Vector2(5f, 1.8f), "二技能火球2", 绑定角色, this, new float[2] { 0f, 5f }, 0.1f, 60, 1, "二技能", "浮空", 4f, "空中受击1", "僵直", 1f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 25f, 10f, "水平吸附", 3f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 2, 1, "打击", 5, "暂无", "暂无");
			}
			else if (触发帧 == 2 && 绑定角色.GetComponent<创立斑>() != null)
			{
				绑定角色.GetComponent<创立斑>().生成火坑(new Vector3(base.transform.position.x + 攻击方向 * 1f, base.transform.position.y - 2f, 0f));
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "须佐勾玉")
		{
			if (触发帧 == 1)
			{
				// Frames 1 and 2 spawn the moving spin boxes. Frames 4 and 5 spawn the explosion
				// boxes, whose horizontal pull is 0 because 攻击方向 is multiplied by 0; frame 3 does
				// nothing.
				是否飞行物 = true;
				水平移动(18f, 75f);
				特效单次限位(0f);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2f), "一技能旋转1", 绑定角色, this, new float[2] { 0f, 6.5f }, 0.1f, 30, 1, "一技能", "浮空", 4f, "空中受击1", "僵直", 1f, "地面受击1", "击飞", 9f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 40f, 10f, "水平吸附", 2.5f * 攻击方向, 0.15f, 60f, 0f, 0f, "单次", 2, 0, "斩击", 3, "暂无", "暂无");
			}
			else if (触发帧 == 2)
			{
				特效单次限位(0f);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 2f), "一技能旋转2", 绑定角色, this, new float[2] { 0f, 5.5f }, 0.15f, 30, 1, "一技能", "浮空", 4f, "空中受击1", "僵直", 1f, "地面受击1", "击飞", 9f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 30f, 10f, "水平吸附", 2.5f * 攻击方向, 0.15f, 60f, 0f, 0f, "单次", 2, 0, "斩击", 3, "暂无", "暂无");
			}
			else if (触发帧 == 4)
			{
				特效单次限位(0f);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "勾玉爆炸1", 绑定角色, this, new float[2] { 0f, 6.5f }, 0.15f, 100, 1, "一技能", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "水平吸附", 0f * 攻击方向, 0.1f, 60f, 0f, 0f, "单次", 1, 1, "斩击", 3, "暂无", "暂无");
			}
			else if (触发帧 == 5)
			{
				特效单次限位(0f);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 2f), "勾玉爆炸2", 绑定角色, this, new float[2] { 0f, 7.5f }, 0.15f, 120, 1, "一技能", "击飞", 11f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "水平吸附", 0f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 1, 1, "斩击", 3, "暂无", "暂无");
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能滑普攻吐火")
		{
			if (触发帧 == 1)
			{
				水平移动(10f, 30f);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 2f), "一技能滑普攻吐火", 绑定角色, this, new float[2] { 0f, 12f }, 0.3f, 40, 1, "二技能", "浮空", 4f, "空中受击1", "僵直", 0.7f, "地面受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 5f, "水平吸附", 6f * 攻击方向, 0.3f, 30f, 0.1f, 0f, "单次", 1, 1, "打击", 5, "暂无", "暂无");
			}
			else if (触发帧 == 2)
			{
				// Frame 2 only sets 特效限位 and spawns no box; frames 3 to 5 then widen the reach to
				// 16, 20 and 18 units, against 10 on frame 1.
				特效限位 = true;
			}
			else if (触发帧 == 3)
			{
				// The screen shakes together with the first wide burst.
				战斗通用事件.Instance.屏幕抖动("", 2);
				生成攻击框(new Vector2(特效底座.transform.position.x + 2f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(16f, 2f), "一技能滑普攻吐火", 绑定角色, this, new float[2] { 0f, 12f }, 0.2f, 100, 1, "二技能", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 0f, 0f, "水平吸附", 8f * 攻击方向, 0.1f, 20f, 0.1f, 0f, "单次", 2, 1, "打击", 5, "暂无", "暂无");
			}
			else if (触发帧 == 4)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 2f), "一技能滑普攻吐火", 绑定角色, this, new float[2] { 0f, 12f }, 0.2f, 60, 1, "二技能", "浮空", 3f, "空中受击2", "击飞", 5f, "空中受击2", "击飞", 5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 8f, 15f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "单次", 2, 1, "打击", 5, "暂无", "暂无");
			}
			else if (触发帧 == 5)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 10f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 2f), "一技能滑普攻吐火", 绑定角色, this, new float[2] { 0f, 12f }, 0.2f, 120, 1, "二技能", "击飞", 12f, "空中受击2", "击飞", 15f, "空中受击2", "击飞", 15f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", -1, 1, 25f, 5f, "暂无", 0f, 0f, 0f, 0.1f, 0f, "单次", 2, 1, "打击", 5, "暂无", "暂无");
			}
		}
		else
		{
			// Events on this clip return here, before any later check, so they spawn nothing.
			if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "大火检测")
			{
				return;
			}
			if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "子技能大火风")
			{
				if (触发帧 == 11)
				{
					// Frame 11 only applies movement and the limits. This clip's boxes come from
					// frames 2, 3 and 4, and all of them are 不跟随, so they stay where they were
					// spawned.
					水平移动(0.1f, 20f);
					特效限位 = true;
					特效单次限位(0f);
				}
				else if (触发帧 == 2)
				{
					生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(13f, 3f), "二技能", 绑定角色, this, new float[2] { 0f, 12f }, 0.1f, 60, 1, "二技能", "浮空", 3f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 10f, 10f, "中心吸附", 2.5f * 攻击方向, 0.1f, 40f, 0f, 0f, "单次", 1, 1, "打击", 3, "暂无", "暂无");
				}
				else if (触发帧 == 3)
				{
					生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(13f, 3f), "二技能", 绑定角色, this, new float[2] { 0f, 12f }, 0.1f, 60, 1, "二技能", "浮空", 4f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "中心吸附", 0f * 攻击方向, 0.1f, 35f, 0f, 0f, "单次", 1, 1, "打击", 3, "暂无", "暂无");
				}
				else if (触发帧 == 4)
				{
					// Frame 4 adds a plain effect from 通用特效预制体[0], named 创立斑白色滤镜, at the base
					// position, alongside the clip's last box.
					生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向 * 0f, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "创立斑白色滤镜", "不跟随", this);
					生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(13f, 3f), "二技能", 绑定角色, this, new float[2] { 0f, 12f }, 0.2f, 80, 1, "二技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 0f, 0.1f, 15f, 0.1f, 0f, "单次", 2, 2, "打击", 3, "暂无", "暂无");
				}
			}
			else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "子技能大火龙卷风")
			{
				// Frame 333 both applies the limits and spawns the first box. The frame 33 test
				// below is a separate if rather than an else-if, which makes no difference,
				// because 333 and 33 can't both match.
				if (触发帧 == 333)
				{
					水平移动(0.1f, 20f);
					特效限位 = true;
					特效单次限位(0f);
					生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15.5f, 3.4f), "二技能", 绑定角色, this, new float[2] { 0f, 13f }, 0.1f, 100, 1, "二技能", "浮空", 4f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "中心吸附", 1f * 攻击方向, 0.1f, 35f, 0f, 0f, "单次", 1, 1, "属性", 1, "闪红", "暂无");
				}
				if (触发帧 == 33)
				{
					生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15.5f, 3.4f), "二技能", 绑定角色, this, new float[2] { 0f, 13f }, 0.1f, 80, 1, "二技能", "浮空", 4f, "空中受击1", "击飞", 5f, "空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "中心吸附", 1f * 攻击方向, 0.1f, 35f, 0f, 0f, "单次", 1, 1, "属性", 1, "闪红", "暂无");
				}
				else if (触发帧 == 44)
				{
					// Same pattern as frame 4 of 子技能大火风, but the plain effect is 创立斑金色滤镜 and the
					// box is wider.
					生成纯特效(通用特效预制体[0], new Vector2(特效底座.transform.position.x + 攻击方向 * 0f, 特效底座.transform.position.y), new Vector2(1f, 1f), 攻击方向, "创立斑金色滤镜", "不跟随", this);
					生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15.5f, 3.4f), "二技能", 绑定角色, this, new float[2] { 0f, 13f }, 0.2f, 160, 1, "二技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 10f, "暂无", 0f, 0.1f, 15f, 0.1f, 0f, "单次", 2, 1, "属性", 1, "闪红", "暂无");
				}
			}
			else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "须佐剑气模型")
			{
				if (触发帧 == 2)
				{
					生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(28f, 5f), "奥义浮空", 绑定角色, this, new float[2] { 0f, 16f }, 0.4f, 100, 1, "奥义", "击飞", 3f, "空中受击1", "击飞", 3f, "空中受击1", "击飞", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0f, 0f, "暂无", 0f, 0.1f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
				}
				else if (触发帧 == 3)
				{
					// Frames 3 and 4 close the camera in on a point 6 units above the base; frame
					// 4 uses different zoom and timing values.
					战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 6f), 60f, 1f, 1.8f, 10f);
					生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(28f, 5f), "奥义浮空", 绑定角色, this, new float[2] { 0f, 16f }, 0.4f, 100, 1, "奥义", "击飞", 3f, "空中受击1", "击飞", 3f, "空中受击1", "击飞", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0f, 0f, "暂无", 0f, 0.1f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
				}
				else if (触发帧 == 4)
				{
					战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y + 6f), 60f, 2f, 2f, 20f);
					// The last string passed to this grab box matches the string that 抓取回调 checks,
					// so a grab from this box is what adds a target to the owner's list.
					生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(28f, 5f), "创立斑二技能抓取", 绑定角色, this, new float[2] { 0f, 16f }, 0.4f, 100, 2, "奥义", true, "创立斑二技能抓取", "固定抓取", 20f, "抓取受击1", 6f, "创立斑二技能抓取", 攻击方向 * 0f, "暂无", 2, 1, 10f, 20f, 0f, 0f, "单次", 3, 0, "暂无", 1, "闪蓝", "暂无", "特效奥义须佐剑气抓取命中");
				}
			}
			else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义收尾")
			{
				if (触发帧 == 1)
				{
					// The two closing boxes are the same except for the integer after 0.2f: 120 on
					// frame 1 and 240 on frame 2.
					生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(28f, 5f), "奥义浮空", 绑定角色, this, new float[2] { 0f, 20f }, 0.2f, 120, 1, "奥义", "击飞", 3f, "空中受击1", "击飞", 3f, "空中受击1", "击飞", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0f, 0f, "暂无", 0f, 0.1f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
				}
				else if (触发帧 == 2)
				{
					生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(28f, 5f), "奥义浮空", 绑定角色, this, new float[2] { 0f, 20f }, 0.2f, 240, 1, "奥义", "击飞", 3f, "空中受击1", "击飞", 3f, "空中受击1", "击飞", 3f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0f, 0f, "暂无", 0f, 0.1f, 20f, 0f, 0f, "单次", 1, 0, "暂无", 1, "暂无", "暂无");
				}
			}
		}
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		// Goes on only when every test holds. This effect must be a wind detector, and the other
		// collider must carry a 攻击框 bound to an effect, with a 创立斑特效脚本 found under it as well.
		// That box must belong to the same owner, and its effect must be in the 创立斑火 window. The
		// owner's 受击状态 must be 无, so a character that is being hit never switches phase.
		if (!(特殊功能 == "创立斑大风检测") || !(other.GetComponentInChildren<攻击框>() != null) || !(other.GetComponentInChildren<攻击框>().绑定特效 != null) || !(other.GetComponentInChildren<创立斑特效脚本>() != null) || !(绑定角色 == other.GetComponentInChildren<攻击框>().绑定角色) || !(other.GetComponentInChildren<攻击框>().绑定特效.特殊功能 == "创立斑火") || !(绑定角色.受击状态 == "无"))
		{
			return;
		}
		绑定角色.GetComponent<创立斑>().攻击转阶段("子技能2段大风", "子技能2段大风", 31, false);
		// Clearing 特殊功能 stops this detector from matching again, so it switches the phase at most
		// once.
		特殊功能 = "暂无";
		print("火遁强化");
	}

	public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
	{
		// Only the first 命中检测 callback acts; later hits are ignored while 是否命中 stays true.
		if (回调效果 == "命中检测" && !是否命中)
		{
			是否命中 = true;
			水平移动(3f, 15f);
		}
	}

	public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
	{
		// This string matches the one given to the grab box on frame 4 of 须佐剑气模型.
		if (回调效果 == "特效奥义须佐剑气抓取命中")
		{
			绑定角色.GetComponent<创立斑>().奥义须佐剑气抓取目标.Add(命中目标);
			// An alpha of 0 hides the grabbed target's base sprite while its RGB stays white.
			命中目标.底座贴图.color = new Color(1f, 1f, 1f, 0f);
			if (绑定角色.GetComponent<创立斑>().奥义须佐剑气抓取目标 != null)
			{
				// Each grab sets the owner's timer back to 6 rather than adding to it, so a later
				// grab restarts the countdown.
				绑定角色.GetComponent<创立斑>().奥义须佐剑气抓取计时 = 6f;
			}
		}
	}
}
