/*
 * Drives this character's skill effects from animation events: each event passes a frame number,
 * the method reads the name of the clip playing on animator layer 0, and that clip name with the
 * frame number picks which hit boxes, grab boxes, sounds, screen shakes, blur pulses or camera
 * moves to start. Boxes are placed at the effect base, shifted along 攻击方向, and take this script as
 * an argument. The 1a, 1a2 and 二技能 boxes pass the strings that 命中回调 and 抓取回调 test for, and the
 * grab callback sets a flag on the bound character, which must be a 杉斯.
 */
using UnityEngine;

public class 杉斯技能特效脚本 : 攻击特效脚本
{
	/// <summary>
	/// Every branch reads the clip name again. Layer 0 must have a clip playing, because indexing
	/// an empty clip-info array throws. A clip name not listed here returns with nothing done, and
	/// a frame number with no branch in its clip does nothing.
	/// </summary>
	protected override void B动画事件(int 触发帧)
	{
		if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "1a")
		{
			if (触发帧 == 1)
			{
				播放音效(0);
				是否飞行物 = true;
				// The last argument, "1a命中", is the string 命中回调 checks for, so this box's hits are
				// passed on to the bound character's own hit callback.
				生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(3.5f, 1.5f), "二技能", 绑定角色, this, new float[2] { 0f, 4f }, 0.4f, 60, 0, "普攻", "击飞", 3f, "空中受击1", "僵直", 0.5f, "地面受击1", "暂无", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 12f, 7f, "暂无", 2f * 攻击方向, 0.1f, 20f, 0f, 0f, "单次", 1, 1, "打击", 7, "暂无", "1a命中");
				水平移动(12f, 45f);
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "1a2")
		{
			if (触发帧 == 1)
			{
				播放音效(0);
				是否飞行物 = true;
				// This has the same shape as 1a with different numbers in several places, and it
				// reuses "1a命中", so its hits take the same callback path.
				生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(3.5f, 1.5f), "二技能", 绑定角色, this, new float[2] { 0f, 5f }, 0.4f, 80, 0, "普攻", "击飞", 4f, "空中受击1", "僵直", 0.5f, "地面受击2", "暂无", 5f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 8f, 8f, "暂无", 2f * 攻击方向, 0.1f, 20f, 0.1f, 0f, "单次", 1, 1, "打击", 7, "暂无", "1a命中");
				水平移动(12f, 45f);
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "2a")
		{
			if (触发帧 == 1)
			{
				播放音效(0);
				战斗通用事件.Instance.屏幕抖动("", 1);
				生成攻击框(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y), "跟随底座", new Vector2(7f, 1.5f), "二技能", 绑定角色, this, new float[2] { 0f, 4f }, 0.2f, 170, 0, "普攻", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 1f, 10f, "暂无", 2f * 攻击方向, 0.1f, 20f, 0.1f, 0f, "单次", 2, 2, "打击", 7, "暂无", "暂无");
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "3a")
		{
			if (触发帧 == 0)
			{
				是否飞行物 = true;
			}
			else if (触发帧 == 1)
			{
				// The three 3a boxes step forward along the facing, with offsets of -0.5, 4 and 8
				// and widths of 10, 11 and 12. For example, with the base at x = 10 and 攻击方向 = -1,
				// frame 2 centres its box at 10 + 4 × -1 = 6.
				生成攻击框(new Vector2(特效底座.transform.position.x - 0.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(10f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 8f }, 0.2f, 60, 0, "普攻", "浮空", 2.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 9f, "水平吸附", 4f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 1, 1, "打击", 7, "暂无", "暂无");
			}
			else if (触发帧 == 2)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 4f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(11f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 8f }, 0.2f, 60, 0, "普攻", "浮空", 2.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 9f, "水平吸附", 3f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 1, 1, "打击", 7, "暂无", "暂无");
			}
			else if (触发帧 == 3)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 8f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 8f }, 0.2f, 60, 0, "普攻", "击飞", 7f, "空中受击1", "击飞", 9f, "空中受击1", "击飞", 9f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 9f, "暂无", 2f * 攻击方向, 0.1f, 30f, 0.1f, 0f, "单次", 2, 1, "打击", 7, "暂无", "暂无");
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "4a")
		{
			if (触发帧 == 0)
			{
				是否飞行物 = true;
				特效单次限位(0f);
			}
			else if (触发帧 == 1)
			{
				// A term of 0f * 攻击方向 is always zero, so these 4a boxes sit on the base whichever
				// way the character faces.
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 6.5f }, 0.2f, 80, 0, "普攻", "击飞", 3f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 9f, "暂无", 0f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 2, 2, "打击", 7, "暂无", "暂无");
			}
			else if (触发帧 == 2)
			{
				播放音效(0);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 6.5f }, 0.2f, 50, 0, "普攻", "浮空", 2.5f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 9f, "中心吸附", 0f * 攻击方向, 0.1f, 30f, 0f, 0f, "单次", 1, 1, "打击", 7, "暂无", "暂无");
			}
			else if (触发帧 == 3)
			{
				播放音效(0);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(8f, 1.5f), "普攻", 绑定角色, this, new float[2] { 0f, 6.5f }, 0.2f, 80, 0, "普攻", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 8f, "暂无", 2f * 攻击方向, 0.1f, 30f, 0.15f, 0f, "单次", 2, 1, "打击", 7, "暂无", "暂无");
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能小炮")
		{
			if (触发帧 == 1)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 8.5f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(19f, 2f), "一技能", 绑定角色, this, new float[2] { 0f, 5f }, 0.25f, 450, 1, "一技能", "击飞", 13.5f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 8f, "暂无", 1f * 攻击方向, 0.1f, 15f, 0.2f, 0f, "单次", 2, 3, "打击", 7, "闪蓝", "暂无");
				战斗通用事件.Instance.屏幕抖动("", 2);
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "一技能大炮")
		{
			if (触发帧 == 1)
			{
				// 大炮 spawns boxes of the same size and position on frames 1 and 2, and the two
				// boxes differ only in their other values.
				生成攻击框(new Vector2(特效底座.transform.position.x + 9.1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 2f), "一技能", 绑定角色, this, new float[2] { 0f, 5.5f }, 0.2f, 130, 1, "一技能", "浮空", 2.5f, "空中受击2", "击飞", 10f, "空中受击2", "击飞", 10f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2f, 10f, "暂无", 1f * 攻击方向, 0.1f, 15f, 0f, 0f, "单次", 1, 3, "打击", 7, "闪蓝", "暂无");
			}
			else if (触发帧 == 2)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 9.1f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 2f), "一技能", 绑定角色, this, new float[2] { 0f, 5.5f }, 0.2f, 200, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 15f, "空中受击1", "击飞", 15f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 8f, "暂无", 1f * 攻击方向, 0.1f, 15f, 0.25f, 0f, "单次", 2, 3, "打击", 7, "闪蓝", "暂无");
				战斗通用事件.Instance.屏幕抖动("", 2);
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技一")
		{
			if (触发帧 == 0)
			{
				特效单次限位(0f);
			}
			else if (触发帧 == 1)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.2f, 120, 1, "一技能", "浮空", 2.5f, "空中受击2", "浮空", 2.5f, "空中受击2", "浮空", 2.5f, "空中受击2", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 5f, 5f, "中心吸附", 0f * 攻击方向, 0.1f, 15f, 0f, 0f, "单次", 1, 3, "打击", 7, "闪蓝", "暂无");
			}
			else if (触发帧 == 2)
			{
				播放音效(1);
				// Camera.main must exist and carry a RadialBlur component. Otherwise this line
				// throws a NullReferenceException and the box below is never spawned.
				Camera.main.GetComponent<RadialBlur>().波动(0.3f, 50f);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15f, 2.5f), "一技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.2f, 150, 1, "一技能", "击飞", 13f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 15f, "空中受击1", "Sans组合技一抓取", "水平击退", 1, 1, 12f, 8f, "暂无", 1f * 攻击方向, 0.1f, 15f, 0.2f, 0f, "定格", 1, 3, "打击", 7, "闪蓝", "暂无");
				战斗通用事件.Instance.屏幕抖动("", 2);
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "组合技小炮")
		{
			if (触发帧 == 1)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 7.7f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(18f, 2f), "一技能", 绑定角色, this, new float[2] { 0f, 5f }, 0.25f, 450, 1, "一技能", "击飞", 12f, "空中受击1", "击飞", 14f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 10f, 8f, "暂无", 1f * 攻击方向, 0.1f, 15f, 0.2f, 0f, "单次", 2, 3, "打击", 7, "闪蓝", "暂无");
				战斗通用事件.Instance.屏幕抖动("", 2);
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能")
		{
			if (触发帧 == 0)
			{
				特效单次限位(5f);
			}
			else if (触发帧 == 1)
			{
				// The final "二技能命中" is the string 抓取回调 checks for, and that callback sets the
				// bound 杉斯's 二技能抓取命中 flag.
				生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(12f, 2f), "二技能", 绑定角色, this, new float[2] { 0f, 8f }, 0.2f, 500, 2, "二技能", true, "Sans二技能抓取", "固定抓取", 4f, "空中受击1", 1.2f, "暂无", 0f, "急停", 2, 1, 15f, 5f, 0f, 0f, "两次", 2, 4, "打击", 4, "闪蓝", "暂无", "二技能命中");
			}
		}
		else
		{
			// In this last branch, any clip other than 奥义特效 ends the method here.
			if (!(特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义特效"))
			{
				return;
			}
			if (触发帧 == 1)
			{
				播放音效(0);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(22f, 5f), "奥义", 绑定角色, this, new float[2] { 0f, 5.5f }, 0.2f, 150, 2, "奥义", "浮空", 3f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 2f, 10f, "水平吸附", 0f * 攻击方向, 0.1f, 25f, 0.2f, 0f, "单次", 2, 0, "打击", 4, "暂无", "暂无");
			}
			else if (触发帧 == 11)
			{
				// Event values 11 and 21 are their own frame numbers, not 1 and 2. Each else-if
				// tests one exact number, so their place in the chain changes nothing.
				特效单次限位(0f);
			}
			else if (触发帧 == 2)
			{
				播放音效(1);
				Camera.main.GetComponent<RadialBlur>().波动(0.3f, 50f);
				// This is the same blur pulse as in 组合技一, followed by a grab box whose grab string
				// "Sans奥义抓取" is reused by the frame 4 attack box.
				生成抓取框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(20f, 5f), "奥义", 绑定角色, this, new float[2] { 0f, 12f }, 0.2f, 200, 2, "奥义", true, "Sans奥义抓取", "固定抓取", 3f, "抓取受击1", 6f, "暂无", 0f, "急停", 2, 1, 15f, 5f, 0f, 0f, "定格", 1, 1, "暂无", 4, "闪白", "暂无", "暂无");
			}
			else if (触发帧 == 21)
			{
				// The close-up is aimed 7 units above the effect base and ignores the facing.
				战斗通用事件.Instance.镜头特写不限位(new Vector2(特效底座.transform.position.x, 特效底座.transform.position.y + 7f), 65f, 7f, 1.3f, 60f);
			}
			else if (触发帧 == 3)
			{
				播放音效(2);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24f, 4f), "奥义", 绑定角色, this, new float[2] { 0f, 15f }, 0.2f, 150, 1, "奥义", "浮空", 5f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 2f, 10f, "水平吸附", 0f * 攻击方向, 0.1f, 15f, 0f, 0f, "单次", 1, 2, "打击", 7, "闪蓝", "暂无");
			}
			else if (触发帧 == 4)
			{
				播放音效(2);
				// The frame 4 box passes "Sans奥义抓取" in the same slot where 组合技一's frame 2 box
				// passes "Sans组合技一抓取".
				生成攻击框(new Vector2(特效底座.transform.position.x + 0f * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(24f, 4f), "奥义", 绑定角色, this, new float[2] { 0f, 6f }, 0.2f, 300, 1, "奥义", "击飞", 10f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "Sans奥义抓取", "水平击退", 1, 1, 2f, 10f, "水平吸附", 0f * 攻击方向, 0.1f, 15f, 0.3f, 0f, "定格", 1, 2, "打击", 4, "闪蓝", "暂无");
			}
		}
	}

	/// <summary>
	/// This uses the 绑定角色 field rather than the 特效绑定角色 argument and passes an empty effect string
	/// on. Any other 回调效果 is ignored.
	/// </summary>
	public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
	{
		if (回调效果 == "1a命中")
		{
			绑定角色.命中回调("", 绑定角色, 命中目标);
		}
	}

	public override void 抓取回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
	{
		// The cast throws InvalidCastException if 绑定角色 is not a 杉斯. Any 回调效果 other than "二技能命中" is
		// ignored.
		if (回调效果 == "二技能命中")
		{
			((杉斯)绑定角色).二技能抓取命中 = true;
		}
	}
}
