/*
 * Runs the per-frame logic of one attack effect. The animator calls B动画事件 with a frame number, and
 * the method branches on the current clip name ("普攻雷球1/2", "二技能刺1/2/3", "奥义1段") to play sounds,
 * shake or zoom the camera, spawn attack or grab boxes, move the effect, or spawn the next effect.
 * 雷球是否命中 is cleared when a thunder-ball clip reaches frame 1, and 命中回调 or 特效事件 later sets it. The
 * 二技能刺 clips chain 1→2→3 through 生成攻击特效, and 刺3 first snaps onto a nearby opposing character
 * through 刺追踪.
 */
using UnityEngine;
using System.Linq;

public class 刃下心特效脚本 : 攻击特效脚本
{
	/// <summary>
	/// Reset on frame 1 of either thunder-ball clip. 命中回调 only reacts to "雷球爆炸"/"雷球爆炸2" while this
	/// is false, so several hits from one box cause only one jump to stage 13.
	/// </summary>
	public bool 雷球是否命中;

	/// <summary>
	/// The clip name comes from the first clip on animator layer 0. Frame numbers must match
	/// exactly, and a frame not listed for the current clip does nothing.
	/// </summary>
	protected override void B动画事件(int 触发帧)
	{
		if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻雷球1")
		{
			if (触发帧 == 1)
			{
				//下面生成攻击框
				播放音效(0);
				雷球是否命中 = false;
				// The last argument "雷球爆炸" is the same string that 命中回调 tests for. The box is
				// spawned before 水平移动 starts the ball moving.
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5, 1.5f), "普攻", 绑定角色, this, new float[] {0f, 5}, 0.5f, 0, 0, "普攻", "检测", 3.5f, "空中受击1", "检测", 5, "空中受击1", "检测", 5, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10f, 10f, "暂无", 0f, 0.1f, 20, 0, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "雷球爆炸");
				水平移动(15f, 35f);
				return;
			}
			if (触发帧 == 3)
			{
				// Ends with "雷球标记". When 命中回调 receives that string, it stores the hit target on
				// the bound 刃下心.
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6, 2), "普攻", 绑定角色, this, new float[] {0f, 6.5f}, 0.2f, 80, 0, "普攻", "击飞", 4, "空中受击1", "僵直", 0.7f, "地面受击1", "击飞", 5, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 2, 10f, "暂无", (1.5f) * 攻击方向, 0.1f, 15, 0.2f, 0f, "两次", 1, 2, "属性", 2, "闪白", "雷球标记");
				return;
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "普攻雷球2")
		{
			if (触发帧 == 1)
			{
				播放音效(0);//播放音效0
				雷球是否命中 = false;
				// Same as 普攻雷球1 frame 1 except for 0.55f, a move of 16 and the callback "雷球爆炸2".
				// 命中回调 handles that callback the same way.
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(5, 1.5f), "普攻", 绑定角色, this, new float[] {0f, 5}, 0.55f, 0, 0, "普攻", "检测", 3.5f, "空中受击1", "检测", 5, "空中受击1", "检测", 5, "空中受击1", "暂无", 0, "受击动作", "", "暂无", 1, 1, 10f, 10f, "暂无", 0f, 0.1f, 20, 0, 0f, "暂无", 1, 0, "暂无", 1, "暂无", "雷球爆炸2");
				水平移动(16f, 35f);
				return;
			}
			if (触发帧 == 3)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 2), "普攻", 绑定角色, this, new float[] {0f, 6.5f}, 0.2f, 140, 0, "普攻", "击飞", 8, "空中受击1", "僵直", 1, "地面受击2", "击飞", 8, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 2, 10f, "暂无", (1.5f) * 攻击方向, 0.1f, 15, 0.2f, 0f, "两次", 1, 2, "属性", 2, "闪白", "雷球标记");
				return;
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能刺1")
		{
			if (触发帧 == 0)
			{
				// 刺1 and 刺2 call this with -2 on frame 0, while 刺3 calls it with 0.
				特效单次限位(-2);
				return;
			}
			if (触发帧 == 1)
			{
				播放音效(2);//播放音效2
				战斗通用事件.Instance.屏幕抖动("", 1);
				// Frame 1 box of the stab. Frame 2 adds a second box with a larger size value (9f)
				// and higher numbers.
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 3), "二技能", 绑定角色, this, new float[] {0f, 4}, 0.2f, 50, 2, "二技能", "浮空", 2.5f, "空中受击1", "击飞", 4, "空中受击1", "击飞", 4, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 5f, 10f, "中心吸附", (0.5f) * 攻击方向, 0.05f, 25, 0, 0f, "暂无", 2, 3, "打击", 1, "暂无", "暂无");
				return;
			}
			if (触发帧 == 2)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6, 2.5f), "二技能", 绑定角色, this, new float[] {0f, 9f}, 0.2f, 150, 2, "二技能", "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 35f, 5f, "暂无", (1.5f) * 攻击方向, 0.04f, 25, 0, 0f, "暂无", 2, 4, "打击", 4, "暂无", "暂无");
				return;
			}
			if (触发帧 == 3)
			{
				// Spawns the next stab 6 units ahead along 攻击方向, raised by 特殊序号 * 1.5 from this
				// effect's base, and passes 特殊序号 on. For example, with 特殊序号 = 2 and 攻击方向 = 1, a
				// base at (0, 0) gives (6, 3). Each link in the chain therefore adds the same
				// offset again.
				绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y + 特殊序号 * 1.5f), new Vector2(1, 1), 攻击方向, "二技能刺2", 绑定角色, 归属, "暂无", 特殊序号);
				return;
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能刺2")
		{
			if (触发帧 == 0)
			{
				特效单次限位(-2);
				return;
			}
			if (触发帧 == 1)
			{
				播放音效(2);//播放音效2
				战斗通用事件.Instance.屏幕抖动("", 1);
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 3), "二技能", 绑定角色, this, new float[] {0f, 4}, 0.2f, 50, 2, "二技能", "浮空", 2.5f, "空中受击1", "击飞", 4, "空中受击1", "击飞", 4, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 5f, 10f, "中心吸附", (0.5f) * 攻击方向, 0.05f, 25, 0, 0f, "暂无", 2, 3, "打击", 1, "暂无", "暂无");
				return;
			}
			if (触发帧 == 2)
			{
				// Identical to 刺1 frame 2 except the 200 in place of 150.
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6, 2.5f), "二技能", 绑定角色, this, new float[] {0f, 9f}, 0.2f, 200, 2, "二技能", "击飞", 10, "空中受击1", "击飞", 12, "空中受击1", "击飞", 12, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 2, 1, 35f, 5f, "暂无", (1.5f) * 攻击方向, 0.04f, 25, 0, 0f, "暂无", 2, 4, "打击", 4, "暂无", "暂无");
				return;
			}
			if (触发帧 == 3)
			{
				// Spawns 刺3 with the same 6-unit and 特殊序号 * 1.5 offset.
				绑定角色.生成攻击特效(绑定角色.技能预制体[0], new Vector2(特效底座.transform.position.x + 6 * 攻击方向, 特效底座.transform.position.y + 特殊序号 * 1.5f), new Vector2(1, 1), 攻击方向, "二技能刺3", 绑定角色, 归属, "暂无", 特殊序号);
				return;
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "二技能刺3")
		{
			if (触发帧 == 0)
			{
				特效单次限位(0);
				// Runs on frame 0, before any box exists. The "跟随底座" grab boxes on frames 1 and 2
				// are then created at the position chosen here.
				刺追踪();
				return;
			}
			if (触发帧 == 1)
			{
				播放音效(2);//播放音效2
				战斗通用事件.Instance.屏幕抖动("", 1);
				// Frames 1 and 2 spawn identical grab boxes apart from 50 versus 300. Frame 3 then
				// spawns an attack box that names "有马二技能抓取".
				生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 3), "二技能", 绑定角色, this, new float[] {0f, 9f}, 0.2f, 50, 2, "二技能", true, "有马二技能抓取", "固定抓取", 2.5f, "空中受击1", 2, "有马二技能抓取", 攻击方向 * 0, "暂无", 2, -1, 2, 10f, 0, 0, "单次", 2, 0, "打击", 4, "闪白", "暂无", "暂无");
				return;
			}
			if (触发帧 == 2)
			{
				生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(7, 3), "二技能", 绑定角色, this, new float[] {0f, 9f}, 0.2f, 300, 2, "二技能", true, "有马二技能抓取", "固定抓取", 2.5f, "空中受击1", 2, "有马二技能抓取", 攻击方向 * 0, "暂无", 2, -1, 2, 10f, 0, 0, "单次", 2, 0, "打击", 4, "闪白", "暂无", "暂无");
				return;
			}
			if (触发帧 == 3)
			{
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(6, 2.5f), "二技能", 绑定角色, this, new float[] {0f, 6f}, 0.2f, 200, 2, "二技能", "暂无", 13, "空中受击1", "暂无", 14, "空中受击1", "暂无", 14, "空中受击1", "击飞", 14, "空中受击1", "有马二技能抓取", "水平击退", 2, 1, 2f, 5f, "暂无", (1.5f) * 攻击方向, 0.04f, 25, 0.25f, 0f, "暂无", 2, 4, "打击", 4, "暂无", "暂无");
				return;
			}
		}
		else if (特效动画.GetCurrentAnimatorClipInfo(0)[0].clip.name == "奥义1段")
		{

			if (触发帧 == 0)
			{
				特效单次限位(-2);
				return;
			}
			if (触发帧 == 1)//生成抓取
			{
				// Close-up centred 2 units above the base while the first grab box spans 15 wide,
				// 2 units ahead.
				战斗通用事件.Instance.镜头特写不限位(新矢量3: new Vector2(特效底座.transform.position.x + 0 * 攻击方向,特效底座.transform.position.y + 2), 放大倍数: 30, 特写距离: 4, 持续时间: 0.9f, 缩放速度: 30);
				生成抓取框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "跟随底座", new Vector2(15, 3), "奥义", 绑定角色, this, new float[] {0f, 6f}, 0.2f, 50, 2, "奥义", true, "有马奥义抓取", "固定抓取", 0.1f, "地面受击2", 4, "有马奥义抓取", 攻击方向 * 0, "暂无", 2, 1, 2, 10f, 0, 0, "暂无", 1, 0, "暂无", 4, "暂无", "暂无", "暂无");
				return;
			}
			// Frames 21 and 22 are separate event numbers, not part of 2 or 3. Both spawn boxes
			// with a non-following mode.
			if (触发帧 == 21)//无绑定无追踪奥义二段变化
			{

				生成攻击框(new Vector2(特效底座.transform.position.x + 5 * 攻击方向, 特效底座.transform.position.y), "不跟随", new Vector2(15, 4), "奥义", 绑定角色, this, new float[] {0f, 10}, 0.2f, 250, 1, "奥义", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "击飞", 6, "空中受击1", "暂无", 0, "受击动作", "", "水平击退", 1, 1, 10f, 10f, "暂无", 0f, 0.1f, 15, 0, 0f, "单次", 1, 1, "打击", 1, "暂无", "暂无");
				return;
			}
			if (触发帧 == 22)//无绑定无追踪奥义二段变化
			{

				生成抓取框(new Vector2(特效底座.transform.position.x + 2 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(10, 3), "奥义", 绑定角色, this, new float[] {0f, 9f}, 0.2f, 300, 2, "奥义", true, "有马奥义抓取", "固定抓取", 4, "空中受击1", 3, "有马奥义抓取",攻击方向*0, "暂无", 2, 1, 2, 10f, 0, 0, "单次", 2,1, "打击", 4, "闪白", "暂无", "暂无");
				return;
			}
			if (触发帧 == 3)//无绑定溶解
			{

				// Grab box and a second, smaller close-up (8/2/0.8f/8).
				生成抓取框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(10, 3), "奥义", 绑定角色, this, new float[] {0f, 7f}, 0.2f, 50, 2, "奥义", true, "有马奥义抓取", "固定抓取", 0, "躺地", 2, "有马奥义抓取", 攻击方向 * 0, "暂无", 2, 1, 2, 10f, 0, 0, "暂无", 1, 0, "暂无", 4, "暂无", "暂无", "暂无");
				战斗通用事件.Instance.镜头特写不限位(新矢量3:new Vector2(特效底座.transform.position.x + 0 * 攻击方向,特效底座.transform.position.y+2),放大倍数: 8,特写距离: 2,持续时间: 0.8f,缩放速度: 8);
				return;
			}
			if (触发帧 == 4)//无绑定
			{
				战斗通用事件.Instance.屏幕抖动("", 2);
				// Largest hit of the sequence (800), with a stronger screen shake (2) on the same
				// frame.
				生成攻击框(new Vector2(特效底座.transform.position.x + 0 * 攻击方向, 特效底座.transform.position.y), "不跟随底座", new Vector2(6, 2.5f), "奥义", 绑定角色, this, new float[] {0f, 6f}, 0.2f, 800, 2, "奥义", "击飞", 13, "空中受击1", "击飞", 14, "空中受击1", "击飞", 14, "空中受击1", "击飞", 15, "空中受击1", "有马奥义抓取", "水平击退", 2, 1, 10f, 5f, "暂无", 0f, 0f, 0, 0.3f, 0f, "定格", 1, 4, "打击", 4, "闪红", "暂无");
				return;
			}
			if (触发帧 == 5)//解除动画
			{
				// Releases the bound character's stopped animation at the end of the sequence.
				绑定角色.动画停止解除();
				return;
			}
		}
	}

	public override void 命中回调(string 回调效果, Character 特效绑定角色, Character 命中目标)
	{
		// The first explosion after a reset slows the ball with 水平移动(0.2f, 20f), stops further
		// effect events and jumps to stage 13. Later hits skip this branch because the flag is
		// already true.
		if (回调效果 == "雷球爆炸" && 雷球是否命中 == false)
		{
			雷球是否命中 = true;
			水平移动(0.2f, 20f);
			是否开始特效事件 = false;
			特效转阶段("", 13);
			return;
		}
		if (回调效果 == "雷球爆炸2" && 雷球是否命中 == false)
		{
			雷球是否命中 = true;
			水平移动(0.2f, 20f);
			是否开始特效事件 = false;
			特效转阶段("", 13);
			return;
		}
		// Casts 绑定角色 to 刃下心, so this callback needs the effect to be bound to that type. Otherwise
		// the cast throws InvalidCastException.
		if (回调效果 == "雷球标记")
		{
			((刃下心)绑定角色).雷球标记目标 = 命中目标;
		}
	}

	/// <summary>
	/// Performs the same explosion steps as 命中回调 but does not check 雷球是否命中 first, so it runs every
	/// time it receives "雷球爆炸".
	/// </summary>
	public override void 特效事件(string 效果)
	{
		if (效果 == "雷球爆炸")
		{
			雷球是否命中 = true;
			是否开始特效事件 = false;
			水平移动(0.2f, 20f);
			特效转阶段("", 13);
		}
	}

	/// <summary>
	/// Finds the closest character on the opposing side (敌方 for 己方, and the reverse) within 100
	/// units of the base. Because the comparison is &lt;=, a tie goes to the later character in the
	/// array. If 归属 is neither side, nothing happens. If no opponent is found, 追踪 stays (0, 0) and
	/// the range check is made against the origin.
	/// </summary>
	public void 刺追踪()
	{
		float 距离 = 100;
		Vector2 追踪 = new Vector2(0, 0);
		Character[] 查找所有角色 = null;
		if (归属 == "己方")
		{
			查找所有角色 = FindObjectsOfType<Character>();
			//筛选角色
			if (查找所有角色 != null)
			{


				//如果角色存在时
				for (int i = 0; i < 查找所有角色.Count(); i++)
				{
					if (查找所有角色[i].角色归属 == "敌方")//如果敌人存在并且角色存在
					{
						if (Vector2.Distance(查找所有角色[i].底座位置.position, 特效底座.transform.position) <= 距离)
						{
							距离 = Vector2.Distance(查找所有角色[i].底座位置.position, 特效底座.transform.position);
							追踪 = 查找所有角色[i].底座位置.position;
						}
					}
				}
				// Logs the horizontal and vertical distances only in the 己方 branch.
				print("追踪距离x：" + Mathf.Abs(追踪.x - 特效底座.transform.position.x) + ";追踪距离y: " + Mathf.Abs(追踪.y - 特效底座.transform.position.y));

				// Snaps only inside a 4.5 by 2 box around the base. For example, with the base at
				// (0, 0), a target at (3, 1.5) passes and the base moves onto it, while a target
				// at (5, 0) fails and the base stays put.
				if (Mathf.Abs(追踪.x - 特效底座.transform.position.x) <= 4.5f && Mathf.Abs(追踪.y - 特效底座.transform.position.y) <= 2)
				{
					特效底座.transform.position = 追踪;
				}
			}
		}
		else if (归属 == "敌方")
		{
			// Mirror of the 己方 branch, searching for 己方 characters instead.
			查找所有角色 = FindObjectsOfType<Character>();
			//筛选角色
			if (查找所有角色 != null)
			{
				

				//如果角色存在时
				for (int i = 0; i < 查找所有角色.Count(); i++)
				{
					if (查找所有角色[i].角色归属 == "己方")//如果敌人存在并且角色存在
					{
						if (Vector2.Distance(查找所有角色[i].底座位置.position, 特效底座.transform.position) <= 距离)
						{
							距离 = Vector2.Distance(查找所有角色[i].底座位置.position, 特效底座.transform.position);
							追踪 = 查找所有角色[i].底座位置.position;
						}
					}
				}

				if (Mathf.Abs(追踪.x - 特效底座.transform.position.x) <= 4.5f && Mathf.Abs(追踪.y - 特效底座.transform.position.y) <= 2)
				{
					特效底座.transform.position = 追踪;
				}
			}
		}
	}
}
