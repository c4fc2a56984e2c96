/*
 * Drives 绯流琥's skill effects from animation events. B动画事件 reads the clip playing on layer 0 and,
 * for each trigger frame, spawns hit or grab boxes placed from the effect base, plays sounds, and
 * shakes or restores the camera. Boxes whose last argument is "一技能地面命中" or "中毒效果" come back
 * through 命中回调, which either forces an early first-skill burst or poisons the target. The flag
 * 一技能是否爆炸 is shared between the first-skill frames and that callback.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class 绯流琥技能特效脚本 : 攻击特效脚本
{
	/// <summary>
	/// Set false at frame 1 of the first-skill ground and air clips, and set true by the burst
	/// frame or by a forced burst. While it is true, "一技能地面命中" callbacks do nothing.
	/// </summary>
	public bool 一技能是否爆炸;
	protected override void B动画事件(int 触发帧)
	{

		// Each branch indexes [0] of the layer-0 clip info, so an event needs a clip playing on
		// that layer. Trigger values are event ids rather than an order, e.g. 11 and 12 sit beside
		// 1 to 4.
		if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻毒坑")
		{
			if (触发帧 == 1)
			{
				// Frame 1 of each pit clip only calls 特效单次限位 with 0; the damaging box comes on
				// frame 2.
				特效单次限位(0.0f);
			}
			else if (触发帧 == 2)
			{
				战斗通用事件.Instance.屏幕抖动("", 2);
				// An offset of 0 * 攻击方向 centres the box on the base whichever way it faces. The
				// final "中毒效果" is the string 命中回调 turns into poison.
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
					new Vector2(10f, 2f), "普攻5段", 绑定角色, this, new float[2] { 0f, 9f }, 0.15f, 150, 0, "普攻",
					"击飞", 14f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 16f, "空中受击1", "击飞", 17f, "空中受击1",
					"绯流琥5a抓取", "水平击退", 0, 1, 5f, 15, "暂无", 0f, 0f, 0f, 0.25f, 0f, "定格", 1, 1, "暂无",
					4, "闪紫", "中毒效果");
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻千本")
		{
			if (触发帧 == 1)
			{
				// The box is centred 8.5 units ahead in the facing direction. For example, a base
				// at x = 10 with 攻击方向 = -1 gives a centre at x = 1.5.
				生成攻击框(new Vector2(特效底座.transform.position.x + 8.5f * 攻击方向, 特效底座.transform.position.y),
					"跟随底座",
					new Vector2(19.5f, 1.5f), "普攻4段", 绑定角色, this, new float[2] { 0f, 7f }, 0.15f, 50, 0, "普攻",
					"浮空", 2.2f, "空中受击2",
					"僵直", 1.3f, "地面受击2", "击飞", 6f, "空中受击2", "暂无", 17f, "空中受击1", "",
					"水平击退", 0, 1, 5f, 7f, "水平吸附", 2.7f * 攻击方向, 0.12f, 20f, 0.05f, 0f, "单次", 1, 2, "斩击", 1,
					"暂无", "中毒效果");

			}

			else if (触发帧 == 2)
			{
				// The second hit reuses the same box but swaps "水平吸附" for "暂无" and uses heavier
				// "击飞" values.
				生成攻击框(new Vector2(特效底座.transform.position.x + 8.5f * 攻击方向, 特效底座.transform.position.y),
					"跟随底座",
					new Vector2(19.5f, 1.5f), "普攻4段", 绑定角色, this, new float[2] { 0f, 7f }, 0.15f, 80, 0, "普攻",
					"击飞", 9f, "空中受击1", "击飞",
					12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 17f, "空中受击1", "", "水平击退", 0, 1, 5f, 10f,
					"暂无", 0f, 0f, 0f, 0.15f, 0f, "单次", 2, 2, "斩击", 1, "暂无", "中毒效果");
			}
		}
		// This starts a separate if chain rather than continuing the else-if. Because the compared
		// clip names all differ, at most one branch acts per event.
		if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能毒坑")
		{
			if (触发帧 == 1)
			{
				特效单次限位(0.0f);
			}
			else if (触发帧 == 2)
			{
				播放音效(3);
				战斗通用事件.Instance.屏幕抖动("", 2);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
					new Vector2(13f, 2.5f), "二技能2段", 绑定角色, this, new float[2] { 0f, 9f }, 0.15f, 200, 1, "二技能",
					"击飞", 15f, "空中受击1", "击飞",
					17f, "空中受击1", "击飞", 17f, "空中受击1", "击飞", 18f, "空中受击1", "绯流琥二技能抓取", "水平击退", 1,
					1, 5f, 15, "暂无", 0f, 0f, 0f, 0.25f, 0f, "定格", 2, 1, "暂无", 4, "闪紫", "中毒效果");
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能地面")
		{
			if (触发帧 == 1)
			{
				// Marks the effect as a projectile, so the reflect script's 是否飞行物 check accepts
				// it. It then clears the burst flag and opens a "检测" box one unit behind the base
				// whose callback string is "一技能地面命中".
				是否飞行物 = true;
				特效限位 = true;
				一技能是否爆炸 = false;
				生成攻击框(new Vector2(特效底座.transform.position.x - 1 * 攻击方向, 特效底座.transform.position.y),
					"跟随底座",
					new Vector2(5f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0.0f, 6.5f }, 0.9f, 0, 1, "一技能",
					"检测", 3.5f, "空中受击1", "检测", 5f, "空中受击1", "检测", 5f, "空中受击1", "暂无", 0f,
					"受击动作", "", "暂无", 1, 1, 10, 10, "暂无", 2f * 攻击方向, 0.1f, 20f, 0f, 0f, "暂无", 1, 0, "暂无", 1,
					"暂无", "一技能地面命中");

				// 命中回调 replaces this movement with 水平移动(0.1f, 20f) when the detection box reports
				// a hit first.
				水平移动(18f, 60.0f);
			}
			else if (触发帧 == 2)
			{
				播放音效(0);
				播放音效(2);
				// Reaching the burst frame through the animation also sets the flag, so a later
				// detection hit no longer forces a stage change.
				一技能是否爆炸 = true;
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y),
					"跟随底座",
					new Vector2(8f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0f, 5.5f }, 0.2f, 400, 1, "一技能",
					"击飞", 8f, "空中受击1", "击飞",
					12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2, 10f, "水平吸附",
					0f * 攻击方向,
					0.1f, 15f, 0.2f, 0f, "暂无", 2, 1, "属性", 1, "闪红", "中毒效果");
				战斗通用事件.Instance.屏幕抖动("", 2);
			}

			else if (触发帧 == 3)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
					new Vector2(12f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0f, 7f }, 0.2f, 60, 1, "一技能",
					"浮空", 3f, "空中受击1", "击飞", 5f,
					"空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 3f, 10f, "暂无",
					0f * 攻击方向,
					0.1f, 15f, 0f, 0f, "单次", 1, 2, "斩击", 1, "暂无", "暂无");
			}

			else if (触发帧 == 4)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
					new Vector2(12f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0f, 7f }, 0.2f, 100, 1, "一技能",
					"击飞", 10f, "空中受击1", "击飞", 12f,
					"空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2f, 10f, "暂无",
					1.5f * 攻击方向,
					0.1f, 15f, 0.15f, 0f, "单次", 2, 2, "斩击", 1, "暂无", "中毒效果");
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能空中")
		{
			if (触发帧 == 1)
			{
				是否飞行物 = true;
				一技能是否爆炸 = false;
			}
			else if (触发帧 == 11)
			{
				播放音效(1);
				// Snaps the effect base onto the nearest opponent's base position with z flattened
				// to 0. The burst boxes of frames 2 to 4 are placed from the base, so they land
				// there.
				Vector2 敌人位置 = (Vector3)绑定角色.追踪最近敌方().底座位置.position;
				特效底座.transform.position = new Vector3(敌人位置.x, 敌人位置.y, 0);
			}
			else if (触发帧 == 2)
			{
				播放音效(2);
				一技能是否爆炸 = true;
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
					new Vector2(7f, 2f), "一技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.2f, 400, 1, "一技能",
					"浮空", 2.5f, "空中受击1", "击飞", 10f, "空中受击1", "击飞",
					10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2, 10f, "水平吸附", 0f * 攻击方向, 0.1f,
					15f, 0.2f, 0f, "暂无", 2, 1, "属性", 1, "闪红", "中毒效果");
				战斗通用事件.Instance.屏幕抖动("", 2);
			}
			else if (触发帧 == 3)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
					new Vector2(12f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0f, 6.5f }, 0.2f, 60, 1, "一技能",
					"浮空", 3f, "空中受击1", "击飞", 5f,
					"空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 3f, 10f, "暂无",
					0f * 攻击方向,
					0.1f, 15f, 0f, 0f, "单次", 1, 2, "斩击", 1, "暂无", "暂无");
			}
			else if (触发帧 == 4)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
					new Vector2(12f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0f, 65f }, 0.2f, 100, 1, "一技能",
					"击飞", 10f, "空中受击1", "击飞", 12f,
					"空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2f, 10f, "暂无",
					1.5f * 攻击方向,
					0.1f, 15f, 0.15f, 0f, "单次", 2, 2, "斩击", 1, "暂无", "中毒效果");
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能组合技")
		{
			if (触发帧 == 1)
			{
				是否飞行物 = true;
				特效限位 = true;
				// The combo clip opens with grab boxes placed behind in facing terms: 2.5 units on
				// frame 1, and a narrower box 2 units behind on frame 12.
				生成抓取框(new Vector2(特效底座.transform.position.x - 2.5f * 攻击方向, 特效底座.transform.position.y),
					"跟随底座",
					new Vector2(10f, 2f), "一技能组合技", 绑定角色, this, new float[2] { 0.0f, 6.5f }, 0.2f, 30, 2,
					"一技能", true, "绯流琥组合技抓取", "固定抓取", 0.2f, "抓取受击2", 2f,
					"绯流琥组合技抓取", 攻击方向 * 2.5f, "水平击退", 2, 1, 15, 5, 0f, 0f, "单次", 2, 1,
					"打击", 5, "暂无", "暂无", "暂无");
				水平移动(15f, 50.0f);

			}
			else if (触发帧 == 12)
			{
				生成抓取框(new Vector2(特效底座.transform.position.x - 2 * 攻击方向, 特效底座.transform.position.y),
					"跟随底座",
					new Vector2(8f, 2f), "一技能组合技", 绑定角色, this, new float[2] { 0.0f, 6f }, 0.2f, 30, 2,
					"一技能", true, "绯流琥组合技抓取", "固定抓取", 0.2f, "抓取受击2", 2f,
					"绯流琥组合技抓取", 攻击方向 * 2f, "水平击退", 2, 1, 15, 5, 0f, 0f, "单次", 2, 0,
					"打击", 5, "暂无", "暂无", "暂无");
			}
			else if (触发帧 == 2)
			{
				播放音效(0);
				播放音效(2);
				// Unlike the ground burst, this box passes "绯流琥组合技抓取", the same string the grab
				// boxes of frames 1 and 12 use.
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
					new Vector2(8f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0f, 5.5f }, 0.2f, 400, 1, "一技能",
					"击飞", 8f, "空中受击1", "击飞", 12f, "空中受击1",
					"击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "绯流琥组合技抓取", "水平击退", 1, 1, 2, 10f, "水平吸附",
					0f *
					攻击方向, 0.1f, 15f, 0.2f, 0f, "暂无", 2, 1, "属性", 1, "闪红", "中毒效果");
				战斗通用事件.Instance.屏幕抖动("", 2);
			}

			else if (触发帧 == 3)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
					new Vector2(12f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0f, 7f }, 0.2f, 60, 1, "一技能",
					"浮空", 3f, "空中受击1", "击飞", 5f,
					"空中受击1", "击飞", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 3f, 10f, "暂无",
					0f * 攻击方向,
					0.1f, 15f, 0f, 0f, "单次", 1, 2, "斩击", 1, "暂无", "暂无");
			}

			else if (触发帧 == 4)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
					new Vector2(12f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0f, 7f }, 0.2f, 100, 1, "一技能",
					"击飞", 14f, "空中受击1", "击飞", 15f,
					"空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2f, 10f, "暂无",
					1.5f * 攻击方向,
					0.1f, 15f, 0.2f, 0f, "单次", 2, 2, "斩击", 1, "暂无", "中毒效果");
			}
		}

		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义百机")
		{
			if (触发帧 == 2)
			{
				战斗通用事件.Instance.屏幕抖动("", 1);
				// Frames 2 to 4 place three 30 by 5 boxes on the base. The integer after 0.2f
				// rises 150, 150, 200, and the shake goes from 1 to 2.
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
					new Vector2(30f, 5f), "奥义", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 150, 1, "奥义",
					"浮空", 3f, "空中受击1", "击飞",
					8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 10f, "中心吸附",
					0f *
					攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "打击", 4, "暂无", "暂无");
			}
			else if (触发帧 == 3)
			{
				战斗通用事件.Instance.屏幕抖动("", 2);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
					new Vector2(30f, 5f), "奥义", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 150, 1, "奥义",
					"击飞", 6f, "空中受击1", "击飞", 10f,
					"空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 10f, "暂无",
					0f *
					攻击方向, 0.1f, 20f, 0.4f, 0f, "单次", 2, 1, "打击", 4, "暂无", "暂无");
			}
			else if (触发帧 == 4)
			{
				战斗通用事件.Instance.屏幕抖动("", 2);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座",
					new Vector2(30f, 5f), "奥义", 绑定角色, this, new float[2] { 0f, 10f }, 0.2f, 200, 1, "奥义",
					"击飞", 12f, "空中受击1", "击飞", 14f,
					"空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5, 10f, "暂无",
					0f * 攻击方向, 0.1f, 20f, 0.55f, 0f, "定格", 2, 2, "暂无", 0, "闪紫", "中毒效果");
			}
			else if (触发帧 == 5)
			{
				// Frame 5 closes the ultimate by restoring the camera.
				战斗通用事件.Instance.镜头恢复();
			}
		}
	}

	private void 绯流琥中毒(Character 命中目标)
	{
		// Re-runs 初始化 on an existing 负面效果脚本 and adds a component only when none is found, so
		// repeated poison hits do not add further components.
		if (命中目标.GetComponent<负面效果脚本>())
		{
			命中目标.GetComponent<负面效果脚本>().初始化(命中目标, "中毒", 6f, 0.002f);
		}
		else
		{
			命中目标.gameObject.AddComponent<负面效果脚本>().初始化(命中目标, "中毒", 6f, 0.002f);
		}
	}

	public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
	{
		if (回调效果 == "一技能地面命中")
		{
			// Only the first detection hit of a launch acts: it sets the flag, slows the travel to
			// 水平移动(0.1f, 20f), and passes 8 to 特效转阶段. Any later hit, or any hit after frame 2 has
			// set the flag, is ignored.
			if (一技能是否爆炸 == false)
			{
				一技能是否爆炸 = true;
				水平移动(0.1f, 20f);
				特效转阶段("", 8);
			}
		}
		else if (回调效果 == "中毒效果")
		{
			// Every box whose callback string is "中毒效果" reaches this branch and poisons the struck
			// character.
			绯流琥中毒(命中目标);
		}

	}
}
