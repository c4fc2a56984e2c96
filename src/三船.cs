/*
 * Runs one Character subclass: per-frame upkeep of 当前能量, scripting of attacks from animation
 * markers, the input handlers and a hard-AI policy. 使用普攻, 使用一技能 and 使用二技能 move the character
 * between 攻击状态 values through 攻击转阶段. Each of them also sets 三船一技能形态, which picks the variant the
 * next 使用一技能 call starts. A动画事件 then runs once per animation marker: it spawns attack and grab
 * boxes, effects and movement, and it opens or closes the 可接 windows the handlers check. 命中回调,
 * 抓取回调 and 受击事件 add to 当前能量 and store marked targets that later markers read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Awake and 使用奥义 only forward to base; every other override here replaces or extends a Character
/// member with this character's own rules.
/// </summary>
public class 三船 : Character
{
	protected override void Awake()
	{
		base.Awake();
	}

	/// <summary>
	/// Both icon slots are set before 当前能量 is filled. 技能图标[7] goes to the energy bar, and 技能图标[0],
	/// the form-0 icon, fills the first-skill slot next to [5] and [6]. 当前能量 starts at the full
	/// 100, so both skills pass their 25 gate at once.
	/// </summary>
	protected override void Start()
	{
		base.Start();
		显示UI脚本.Instance.能量条图标更新(this, this.角色控制方, this.技能图标[7]);
		this.总能量 = 100f;
		this.当前能量 = this.总能量;
		显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[0], this.技能图标[5], this.技能图标[6]);
	}

	/// <summary>
	/// Refreshes the same icons as Start when the character comes on. 当前能量 and 三船一技能形态 keep the
	/// values they had.
	/// </summary>
	public override void 切换上场()
	{
		显示UI脚本.Instance.能量条图标更新(this, this.角色控制方, this.技能图标[7]);
		显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[0], this.技能图标[5], this.技能图标[6]);
	}

	protected override void Update()
	{
		base.Update();
		// Calls the UI only when the form has changed since the last frame, with 当前一技能图标形态 as the
		// cache. Forms 0, 1, 2 and 4 each show the 技能图标 entry of the same index, and forms 3 and 5
		// share [3]. Any other value updates the cache but leaves the icon as it was.
		if (this.当前一技能图标形态 != this.三船一技能形态)
		{
			this.当前一技能图标形态 = this.三船一技能形态;
			if (this.三船一技能形态 == 0)
			{
				显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[0], this.技能图标[5], this.技能图标[6]);
			}
			else if (this.三船一技能形态 == 1)
			{
				显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[1], this.技能图标[5], this.技能图标[6]);
			}
			else if (this.三船一技能形态 == 2)
			{
				显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[2], this.技能图标[5], this.技能图标[6]);
			}
			else if (this.三船一技能形态 == 3 || this.三船一技能形态 == 5)
			{
				显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[3], this.技能图标[5], this.技能图标[6]);
			}
			else if (this.三船一技能形态 == 4)
			{
				显示UI脚本.Instance.技能图标更新(this, this.角色控制方, this.技能图标[4], this.技能图标[5], this.技能图标[6]);
			}
		}
		// Per-second regeneration is 3 for 强者 before 是否二阶段, 4 for 强者 after it, and 2.5 otherwise.
		// All of it pauses while 是否时停 is set. The 100 limit is checked before adding, so a frame
		// can end slightly above it: 99.98 + 4 × 0.02 = 100.06. The +50 grants elsewhere can lift
		// the value much higher.
		if (this.当前能量 < 100f && !this.是否时停)
		{
			if (this.强化形态 == "强者")
			{
				if (!this.是否二阶段)
				{
					this.当前能量 += 3f * Time.deltaTime;
				}
				else
				{
					this.当前能量 += 4f * Time.deltaTime;
				}
			}
			else
			{
				this.当前能量 += 2.5f * Time.deltaTime;
			}
		}
		// Both skills are locked below 25 because every first-skill variant costs 25. The second
		// skill's entry check also asks for 25, even when 强者 pays only 10.
		if (this.当前能量 < 25f)
		{
			this.一技能禁用 = true;
			this.二技能禁用 = true;
		}
		else
		{
			this.一技能禁用 = false;
			this.二技能禁用 = false;
		}
		// While the window opened by 普攻3段 runs, vertical input is read every frame: up sets form
		// 0, down sets 1 and neutral sets 2. The last frame inside the window decides. The window
		// is 0.15 s and each 普攻3段 hit restarts it. The clamp to 0 keeps this block idle until the
		// next hit.
		if (this.三船普攻切换一技能形态检测时间 > 0f)
		{
			if (this.输入方向.y > 0f)
			{
				this.三船一技能形态 = 0;
			}
			if (this.输入方向.y < 0f)
			{
				this.三船一技能形态 = 1;
			}
			if (this.输入方向.y == 0f)
			{
				this.三船一技能形态 = 2;
			}
			this.三船普攻切换一技能形态检测时间 -= Time.deltaTime;
			if (this.三船普攻切换一技能形态检测时间 <= 0f)
			{
				this.三船普攻切换一技能形态检测时间 = 0f;
			}
		}
		// Applies to 强者 only. The first frame with 当前血量 ≤ 5000 shows 字幕显示 text, plays sound 69,
		// adds 50 to 当前能量 and sets 是否二阶段. That flag also raises regeneration and changes the
		// break-out in 使用一技能 and the AI choices. The low-health text plays once per drop to 100 or
		// less and is re-armed when 当前血量 rises above 100.
		if (this.强化形态 == "强者")
		{
			if (this.当前血量 <= 5000 && !this.是否二阶段)
			{
				显示UI脚本.Instance.字幕显示("热血沸腾起来了！", 2f);
				this.播放音效(69);
				this.当前能量 += 50f;
				this.是否二阶段 = true;
			}
			if (this.当前血量 <= 100 && !this.已弹出低血量字幕)
			{
				this.已弹出低血量字幕 = true;
				显示UI脚本.Instance.字幕显示("做得。。。好", 2f);
				return;
			}
			if (this.当前血量 > 100 && this.已弹出低血量字幕)
			{
				this.已弹出低血量字幕 = false;
			}
		}
	}

	/// <summary>
	/// Adjusts 霸体等级 from the clip playing on layer 0, after the base update. The clip list must
	/// hold at least one entry, or the [0] index throws. 奥义 lifts the level to at least 3. The
	/// listed skill clips set it to 1 and the listed normal-attack clips drop it to 0, but these
	/// last two apply only while 是否霸体 is false. The three name lists share no entries, so at most
	/// one branch changes the level per call.
	/// </summary>
	protected override void 霸体更新()
	{
		base.霸体更新();
		string name = this.角色动画.GetCurrentAnimatorClipInfo(0)[0].clip.name;
		if (this.霸体等级 < 3 && name == "奥义")
		{
			this.霸体等级 = 3;
		}
		if (this.霸体等级 != 1 && !this.是否霸体 && (name == "一技能一字斩" || name == "一技能十字斩" || name == "一技能突刺斩" || name == "一技能空中斩" || name == "一技能一心斩" || name == "二技能2段" || name == "普通防反" || name == "普通防反受击" || name == "完美防反" || name == "一强化普攻2" || name == "二强化普攻"))
		{
			this.霸体等级 = 1;
		}
		if (this.霸体等级 >= 1 && !this.是否霸体 && (name == "普攻1段" || name == "普攻2段" || name == "普攻3段" || name == "普攻4段" || name == "普攻5段" || name == "一强化普攻" || name == "空中普攻"))
		{
			this.霸体等级 = 0;
		}
	}

	/// <summary>
	/// Called with a marker number from the animation; dispatch is on 当前动画名 first, then on 触发帧.
	/// Numbers such as 11, 22, 33, 55 and 222 are separate ids compared by equality, not frame
	/// positions. Each clip handles its markers in whatever order the animation sends them. A
	/// marker with no branch for the current clip does nothing.
	/// </summary>
	public override void A动画事件(int 触发帧)
	{
		if (this.当前动画名 == "出场")
		{
			if (触发帧 == 1)
			{
				this.播放音效(37, 38);
				return;
			}
			if (触发帧 == 2)
			{
				this.播放音效(39, 40);
				// The factor 0 on 攻击方向.x keeps this 技能预制体[1] effect centred on the base whichever
				// way the character faces. The same pattern recurs in most 生成纯特效 calls below.
				this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "二技能1段地面气浪", "不跟随", this);
				return;
			}
		}
		else
		{
			if (this.当前动画名 == "普攻1段")
			{
				if (触发帧 == 1)
				{
					// 格挡解除 at the start of the chain drops any 格挡 left over from the 二技能 states
					// before the first swing.
					this.格挡解除();
					this.播放音效(0, 1);
					return;
				}
				if (触发帧 == 2)
				{
					this.水平冲刺(0.5f, 15f, 15f);
					// The box centre sits 0.5 ahead of the base in the facing direction. A base at
					// x 4 facing -1 gives x 3.5, and facing 1 gives x 4.5.
					this.生成攻击框(new Vector2(this.底座位置.transform.position.x + 0.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(6.5f, 1.5f), "普攻1段", this, new float[]
					{
						0f,
						5f
					}, 0.15f, 100, 0, "普攻", "击飞", 5.5f, "空中受击1", "僵直", 0.5f, "地面受击1", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 7f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 0, "斩击", 3, "暂无", "暂无");
					return;
				}
			}
			else
			{
				if (this.当前动画名 == "普攻2段")
				{
					if (触发帧 == 1)
					{
						this.播放音效(2, 3);
						return;
					}
					if (触发帧 == 2)
					{
						this.水平冲刺(0.8f, 25f, 20f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 2.2f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8.6f, 1.5f), "普攻2段", this, new float[]
						{
							0f,
							5f
						}, 0.1f, 120, 0, "普攻", "击飞", 4.5f, "空中受击1", "僵直", 0.7f, "地面受击2", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 20f, 15f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 5, "斩击", 3, "暂无", "暂无");
						return;
					}
				}
				else if (this.当前动画名 == "普攻3段")
				{
					if (触发帧 == 1)
					{
						this.播放音效(6, 7);
						// Each 普攻3段 hit reopens the 0.15 s form-select window read in Update.
						// Holding up, down or neutral during the three hits therefore picks which
						// first skill can follow.
						this.三船普攻切换一技能形态检测时间 = 0.15f;
						this.水平冲刺(0.3f, 15f, 15f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.8f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(7f, 1.5f), "普攻3段1", this, new float[]
						{
							0f,
							5.5f
						}, 0.1f, 80, 0, "普攻", "浮空", 3f, "空中受击1", "僵直", 0.6f, "地面受击2", "暂无", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0f, 0f, "水平吸附", 1f * this.攻击方向.x, 0.1f, 10f, 0f, 0f, "单次", 0, 1, "斩击", 3, "暂无", "暂无");
						return;
					}
					if (触发帧 == 2)
					{
						this.水平冲刺(0.3f, 15f, 15f);
						this.三船普攻切换一技能形态检测时间 = 0.15f;
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.8f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(7f, 1.5f), "普攻3段2", this, new float[]
						{
							0f,
							5.5f
						}, 0.1f, 80, 0, "普攻", "浮空", 3f, "空中受击1", "僵直", 0.6f, "地面受击2", "暂无", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 7f, "水平吸附", 1f * this.攻击方向.x, 0.1f, 10f, 0f, 0f, "单次", 0, 3, "斩击", 3, "暂无", "暂无");
						return;
					}
					if (触发帧 == 3)
					{
						this.水平冲刺(0.5f, 15f, 15f);
						this.三船普攻切换一技能形态检测时间 = 0.15f;
						// Only this third hit passes 普攻回调, which 命中回调 turns into +2 当前能量 when it
						// connects.
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 1.5f), "普攻3段3", this, new float[]
						{
							0f,
							5.5f
						}, 0.1f, 80, 0, "普攻", "击飞", 8f, "空中受击1", "击飞", 9f, "空中受击1", "击飞", 14f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 15f, 7f, "水平吸附", 1.5f * this.攻击方向.x, 0.1f, 10f, 0f, 0f, "单次", 2, 6, "斩击", 3, "暂无", "普攻回调");
						return;
					}
				}
				else if (this.当前动画名 == "普攻4段")
				{
					if (触发帧 == 1)
					{
						this.播放音效(8, 9);
						return;
					}
					if (触发帧 == 2)
					{
						// Marker 2 calls 起跳 and sets form 3, the value the airborne branches of
						// 使用一技能 and 使用二技能 require. Marker 5 calls 落地 and puts form 2 back.
						this.起跳(5f, 45f, 10f);
						this.水平冲刺(1.5f, 15f, 15f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 1.5f), "普攻4段", this, new float[]
						{
							0f,
							10f
						}, 0.1f, 80, 0, "普攻", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 20f, 7f, "水平吸附", 1.5f * this.攻击方向.x, 0.1f, 10f, 0.15f, 0.1f, "单次", 1, 5, "斩击", 3, "暂无", "暂无");
						this.三船一技能形态 = 3;
						return;
					}
					if (触发帧 == 3)
					{
						this.滞空(5f);
						// 普攻可接 stays open from marker 3 until marker 5 clears it. That is the span
						// in which 使用普攻 can chain into 空中普攻.
						this.普攻可接 = true;
						return;
					}
					if (触发帧 == 4)
					{
						this.起跳(7f, -35f, 10f);
						return;
					}
					if (触发帧 == 5)
					{
						this.落地();
						this.普攻可接 = false;
						this.三船一技能形态 = 2;
						return;
					}
				}
				else if (this.当前动画名 == "空中普攻")
				{
					if (触发帧 == 1)
					{
						this.格挡解除();
						this.播放音效(36);
						// The mark is cleared before spawning the box whose 三船普攻标记 callback stores
						// whoever it hits. 普攻5段 marker 7 therefore only moves to a target of this
						// swing.
						this.三船普攻标记目标 = null;
						this.水平冲刺(4f, 60f, 45f);
						this.起跳(1f, -15f, 10f);
						this.生成攻击框(new Vector2(this.底座位置.transform.position.x + 1.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(10f, 1.5f), "普攻4段", this, new float[]
						{
							0f,
							10f
						}, 0.1f, 80, 0, "普攻", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 55f, 45f, "暂无", 1.5f * this.攻击方向.x, 0.1f, 10f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "三船普攻标记");
						this.三船一技能形态 = 3;
						return;
					}
					if (触发帧 == 2)
					{
						// Marker 2 opens all three chains at once: 普攻5段, 空中斩 (form 3 while 浮空高度 ≥
						// 0.5) and 二技能2段.
						this.普攻可接 = true;
						this.一技能可接 = true;
						this.二技能可接 = true;
						return;
					}
					if (触发帧 == 3)
					{
						this.起跳(7f, -25f, 10f);
						return;
					}
					if (触发帧 == 4)
					{
						this.落地();
						this.普攻可接 = false;
						this.三船一技能形态 = 2;
						return;
					}
				}
				else if (this.当前动画名 == "普攻5段")
				{
					if (触发帧 == 1)
					{
						this.播放音效(10, 11);
						this.水平冲刺(1f, 15f, 15f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 1.5f), "普攻5段1", this, new float[]
						{
							0f,
							14f
						}, 0.1f, 80, 0, "普攻", "击落", 30f, "空中受击1", "僵直", 1f, "地面受击1", "暂无", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0f, 0f, "水平吸附", 1.5f * this.攻击方向.x, 0.1f, 10f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "暂无");
						this.起跳(10f, -60f, 10f);
						return;
					}
					if (触发帧 == 5)
					{
						// Marker 5 calls 定时消失 and opens both skill chains with form 3. Markers 6
						// and 7 then reposition the character.
						this.定时消失(0.3f);
						this.一技能可接 = true;
						this.二技能可接 = true;
						this.三船一技能形态 = 3;
						return;
					}
					if (触发帧 == 6)
					{
						this.四面瞬移(4f, 3f);
						this.起跳(2f, 30f, 10f);
						return;
					}
					if (触发帧 == 7)
					{
						// When 三船普攻标记目标 is set, the base is placed exactly on that target's base,
						// with z 10. Otherwise the position from marker 6 stands and only 滞空 runs.
						if (this.三船普攻标记目标 != null)
						{
							this.底座位置.position = new Vector3(this.三船普攻标记目标.底座位置.position.x + 0f * this.攻击方向.x, this.三船普攻标记目标.底座位置.position.y, 10f);
						}
						this.滞空(10f);
						return;
					}
					if (触发帧 == 2)
					{
						// Marker 2 calls 落地, spawns the 普攻5段抓取 grab and sets form 0, so a first
						// skill from here is 十字斩. Marker 4's box carries 一技能十字斩命中, worth +2 当前能量.
						this.落地();
						this.生成抓取框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(7f, 1.8f), "普攻5段抓取", this, new float[]
						{
							0f,
							10f
						}, 0.2f, 100, 2, "普攻", true, "三船5a抓取", "跟随抓取", 0f, "躺地", 2f, "三船5a抓取", this.攻击方向.x * 0f, "停止", 2, 1, 10f, 20f, 0.3f, 0.2f, "单次", 2, 1, "斩击", 3, "闪蓝", "暂无", "暂无");
						this.三船一技能形态 = 0;
						return;
					}
					if (触发帧 == 3)
					{
						this.角色翻转();
						this.水平冲刺(0.5f, 15f, 15f);
						this.播放音效(8, 9);
						return;
					}
					if (触发帧 == 4)
					{
						this.生成攻击框(new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(10f, 2f), "普攻5段破抓", this, new float[]
						{
							0f,
							8f
						}, 0.2f, 240, 0, "普攻", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "三船5a抓取", "水平击退", 0, 1, 15f, 6f, "暂无", 0f, 0f, 0f, 0.3f, 0.15f, "两次", 3, 1, "斩击", 3, "闪黑", "一技能十字斩命中");
						return;
					}
				}
				else if (this.当前动画名 == "一强化普攻")
				{
					// Markers 1 and 2 do not return, but the later checks for 3 and 4 cannot match
					// them, so the fall-through changes nothing.
					if (触发帧 == 1)
					{
						this.格挡解除();
						this.播放音效(31, 32);
						this.定时消失(0.3f);
					}
					else if (触发帧 == 2)
					{
						this.水平瞬移(2f);
					}
					if (触发帧 == 3)
					{
						this.水平冲刺(2f, 40f, 30f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.3f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8.2f, 1.5f), "一强化普攻", this, new float[]
						{
							0f,
							6f
						}, 0.12f, 100, 0, "普攻", "击飞", 12f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 30f, 25f, "暂无", 0f, 0f, 0f, 0.1f, 0.1f, "单次", 2, 5, "斩击", 3, "暂无", "一技能十字斩命中");
					}
					if (触发帧 == 4)
					{
						// Marker 4 sets form 1, so the next first-skill variant is 一字斩.
						this.三船一技能形态 = 1;
						return;
					}
				}
				else if (this.当前动画名 == "一技能十字斩")
				{
					// 十字斩's first box passes 一技能十字斩命中 for +2 当前能量. Marker 3 spawns an attack
					// effect from 技能预制体[0] 2 units ahead with the character's 角色归属.
					if (触发帧 == 1)
					{
						this.格挡解除();
						this.播放音效(26, 27);
						this.四面瞬移(0f, 0.9f);
						this.水平冲刺(1.5f, 40f, 40f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.1f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12.5f, 1.8f), "一技能十字斩1段", this, new float[]
						{
							0f,
							5f
						}, 0.2f, 150, 1, "一技能", "击飞", 4.5f, "空中受击1", "僵直", 1f, "地面受击2", "暂无", 0f, "受击动作", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 6f, "暂无", 0f, 0f, 0f, 0.1f, 0.1f, "单次", 2, 5, "斩击", 3, "暂无", "一技能十字斩命中");
						return;
					}
					if (触发帧 == 2)
					{
						this.水平冲刺(0.8f, 20f, 20f);
						return;
					}
					if (触发帧 == 3)
					{
						this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "一技能剑气", this, this.角色归属, "暂无", 0);
						return;
					}
				}
				else if (this.当前动画名 == "一技能一字斩")
				{
					// Marker 1 is the long 水平冲刺 and marker 2 the box, whose 一字斩回调 adds 6 当前能量.
					// Marker 3 keeps form 1 and calls 后摇可接(1).
					if (触发帧 == 1)
					{
						this.格挡解除();
						this.播放音效(17, 18);
						this.四面瞬移(0f, 0.9f);
						this.水平冲刺(3f, 60f, 50f);
					}
					else if (触发帧 == 2)
					{
						this.水平冲刺(1f, 30f, 20f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(18.2f, 1.5f), "一技能一字斩1段", this, new float[]
						{
							0f,
							7f
						}, 0.12f, 600, 1, "一技能", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 30f, 15f, "暂无", 0f, 0f, 0f, 0.1f, 0.1f, "单次", 2, 5, "斩击", 3, "暂无", "一字斩回调");
					}
					if (触发帧 == 3)
					{
						this.三船一技能形态 = 1;
						this.后摇可接(1);
						return;
					}
				}
				else if (this.当前动画名 == "一技能一心斩")
				{
					if (触发帧 == 1)
					{
						// Marker 1 clears 三船剑气标记目标, so only this move's grab at marker 3 can set
						// it for the follow-up 一强化普攻2.
						this.三船剑气标记目标 = null;
						this.播放音效(23, 24);
						this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "一心斩残影", "不跟随", this);
						return;
					}
					// Marker 222 moves the character behind the nearest enemy. It copies the
					// target's facing and stands 3 units back along it: a target at x 10 facing -1
					// puts the character at x 13 facing -1. If 追踪最近敌方 finds no enemy, nothing
					// moves.
					if (触发帧 == 222)
					{
						this.三船防反标记目标 = this.追踪最近敌方();
						if (this.三船防反标记目标 != null)
						{
							if (this.三船防反标记目标.攻击方向.x == 1f)
							{
								this.攻击方向.x = 1f;
								this.角色位置.rotation = Quaternion.identity;
							}
							else if (this.三船防反标记目标.攻击方向.x == -1f)
							{
								this.攻击方向.x = -1f;
								this.角色位置.rotation = new Quaternion(0f, 180f, 0f, 0f);
							}
							this.底座位置.position = new Vector3(this.三船防反标记目标.底座位置.position.x - 3f * this.攻击方向.x, this.三船防反标记目标.底座位置.position.y, 0f);
							return;
						}
					}
					else
					{
						if (触发帧 == 2)
						{
							this.生成攻击框(new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(16f, 1.5f), "一技能一字斩1段", this, new float[]
							{
								0f,
								7f
							}, 0.2f, 100, 2, "一技能", "浮空", 5f, "空中受击1", "僵直", 1.5f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 2, 1, 0f, 0f, "中心吸附", 6f * this.攻击方向.x, 0.1f, 50f, 0.1f, 0.1f, "单次", 2, 5, "斩击", 3, "暂无", "暂无");
							this.水平冲刺(5f, 80f, 55f);
							return;
						}
						if (触发帧 == 22)
						{
							this.生成攻击框(new Vector2(this.底座位置.position.x + 2f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(16f, 1.5f), "一技能一字斩2段", this, new float[]
							{
								0f,
								7f
							}, 0.2f, 100, 1, "一技能", "浮空", 5f, "空中受击1", "僵直", 2f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 0f, 0f, "中心吸附", 2f * this.攻击方向.x, 0.1f, 50f, 0.1f, 0.1f, "单次", 2, 5, "斩击", 3, "暂无", "暂无");
							this.生成纯特效(this.技能预制体[2], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "一心斩主体剑气", "不跟随", this);
							return;
						}
						if (触发帧 == 3)
						{
							// Marker 3 needs a RadialBlur component on the main camera. Its grab
							// passes 三船一心斩抓取回调, which marks the target and adds 2 当前能量.
							Camera.main.GetComponent<RadialBlur>().径向模糊(3f, 0.5f);
							战斗通用事件.Instance.屏幕抖动("", 1);
							this.生成抓取框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 1.8f), "三船一心斩抓取", this, new float[]
							{
								0f,
								10f
							}, 0.2f, 300, 2, "一技能", true, "三船一心斩抓取", "固定抓取", 0f, "地面受击2", 2f, "三船一心斩抓取", this.攻击方向.x * -4f, "停止", 2, 1, 10f, 20f, 0.3f, 0.2f, "单次", 2, 1, "斩击", 3, "闪黑", "暂无", "三船一心斩抓取回调");
							return;
						}
						if (触发帧 == 4)
						{
							// Marker 4 ends the move without waiting for input. It sets form 0 and
							// 三船脱手剑气前置状态 1, calls 霸体(0.5555556f) only for the version started with
							// 是否完美一心斩, and switches straight to 一强化普攻2.
							this.三船一技能形态 = 0;
							this.三船脱手剑气前置状态 = 1;
							if (this.是否完美一心斩)
							{
								this.霸体(0.5555556f);
							}
							this.攻击转阶段("一强化普攻2", "一强化普攻2", 0);
							return;
						}
					}
				}
				else if (this.当前动画名 == "一强化普攻2")
				{
					// Fires only when a target was marked by 一心斩's grab, by 空中斩's last two boxes
					// or by 奥义. The effect appears 3 above that target, and the mark is cleared so
					// it is spent once.
					if (触发帧 == 1 && this.三船剑气标记目标 != null)
					{
						this.播放音效(28, 29);
						this.生成攻击特效(this.技能预制体[0], new Vector2(this.三船剑气标记目标.底座位置.position.x + 0f * this.攻击方向.x, this.三船剑气标记目标.底座位置.position.y + 3f), new Vector2(1f, 1f), (int)this.攻击方向.x, "组合技剑气", this, this.角色归属, "暂无", 0);
						this.三船剑气标记目标 = null;
						return;
					}
				}
				else if (this.当前动画名 == "一技能突刺斩")
				{
					// 突刺斩 has three boxes with growing 水平冲刺 values. Marker 2 calls 定时消失 and 水平瞬移
					// between the first two boxes. Marker 4 sets form 2, so a repeat first skill
					// is again 突刺斩.
					if (触发帧 == 1)
					{
						this.播放音效(64, 65);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(5.4f, 1.8f), "一技能突刺斩1段", this, new float[]
						{
							0f,
							6f
						}, 0.15f, 100, 1, "一技能", "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "三船5a抓取", "水平击退", 1, 1, 20f, 5f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 0, 5, "斩击", 3, "暂无", "暂无");
					}
					else if (触发帧 == 2)
					{
						this.定时消失(0.3f);
						this.水平瞬移(1f);
					}
					if (触发帧 == 3)
					{
						this.水平冲刺(6f, 70f, 60f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 3f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 1.8f), "一技能突刺斩2段", this, new float[]
						{
							0f,
							6f
						}, 0.15f, 300, 1, "一技能", "浮空", 2f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 80f, 40f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 2, 5, "斩击", 3, "暂无", "暂无");
					}
					if (触发帧 == 4)
					{
						this.水平冲刺(2f, 80f, 75f);
						this.三船一技能形态 = 2;
						this.生成攻击框(new Vector2(this.底座位置.position.x + 4f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(13.6f, 1.8f), "一技能突刺斩3段", this, new float[]
						{
							0f,
							6f
						}, 0.15f, 300, 1, "一技能", "击飞", 10f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 0f, 0f, "中心吸附", 6f * this.攻击方向.x, 0.1f, 60f, 0.2f, 0.2f, "单次", 3, 5, "斩击", 3, "暂无", "暂无");
						return;
					}
				}
				else if (this.当前动画名 == "一技能空中斩")
				{
					// Only the last two boxes, 下劈 and 劈地, pass 三船空中斩回调, so the mark read by 一强化普攻2
					// comes from those. Marker 22 is accepted and does nothing.
					if (触发帧 == 1)
					{
						this.格挡解除();
						this.播放音效(21, 22);
						this.水平冲刺(2f, 40f, 20f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 1.5f), "一技能空中斩横披", this, new float[]
						{
							0f,
							10f
						}, 0.12f, 60, 1, "一技能", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 45f, 35f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "暂无");
						return;
					}
					if (触发帧 == 2)
					{
						this.水平冲刺(1f, 30f, 20f);
						this.起跳(2f, 30f, 15f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(12f, 1.5f), "一技能空中斩上挑", this, new float[]
						{
							0f,
							12f
						}, 0.12f, 60, 1, "一技能", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "击飞", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 45f, 35f, "暂无", 0f, 0f, 0f, 0.1f, 0.1f, "单次", 2, 5, "斩击", 3, "暂无", "暂无");
						return;
					}
					if (触发帧 == 22)
					{
						return;
					}
					if (触发帧 == 3)
					{
						this.起跳(8f, -45f, 10f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(13f, 1.5f), "一技能空中斩下劈", this, new float[]
						{
							0f,
							16f
						}, 0.1f, 40, 1, "一技能", "浮空", 3f, "空中受击1", "僵直", 1f, "地面受击1", "暂无", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 0f, 0f, "水平吸附", 6f * this.攻击方向.x, 0.1f, 45f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "三船空中斩回调");
						return;
					}
					if (触发帧 == 4)
					{
						this.落地();
						this.生成纯特效(this.技能预制体[2], new Vector2(this.底座位置.position.x + this.攻击方向.x * 1f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "空中斩下劈剑气", "不跟随", this);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(13f, 1.5f), "一技能空中斩劈地", this, new float[]
						{
							0f,
							12f
						}, 0.12f, 100, 1, "一技能", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 0f, 0f, "水平吸附", 6f * this.攻击方向.x, 0.1f, 45f, 0.1f, 0.1f, "单次", 2, 5, "斩击", 3, "暂无", "三船空中斩回调");
						return;
					}
					if (触发帧 == 5)
					{
						// Like 一心斩's marker 4, this chains straight into 一强化普攻2, but it sets
						// 三船脱手剑气前置状态 to 2 and form to 2.
						this.三船脱手剑气前置状态 = 2;
						this.攻击转阶段("一强化普攻2", "一强化普攻2", 0);
						this.三船一技能形态 = 2;
						return;
					}
				}
				else if (this.当前动画名 == "二技能1段")
				{
					// Marker 1 sets 霸体等级 3 together with the two sounds. Marker 2 lowers it to 1
					// before 格挡.
					if (触发帧 == 1)
					{
						this.播放音效(84, 85);
						this.播放音效(16);
						this.霸体等级 = 3;
						return;
					}
					if (触发帧 == 2)
					{
						this.霸体等级 = 1;
						this.格挡(1f, 5, 2f);
						// 攻击状态 is written directly, not through 攻击转阶段. 受击事件 and 使用普攻 then see
						// 二技能持续防反. Until this marker the state is still 二技能1段, which 受击事件 sends
						// down its 完美防反 branch.
						this.攻击状态 = "二技能持续防反";
						this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "二技能1段地面气浪", "不跟随", this);
						return;
					}
					if (触发帧 == 3)
					{
						// Marker 3 replaces the form 4 that 使用二技能 set with 0. 一心斩 through form 4
						// is therefore reachable only before this marker.
						this.三船一技能形态 = 0;
						return;
					}
				}
				else if (this.当前动画名 == "二技能2段")
				{
					// Markers 0, 11 and 1 each spawn a box in the air. Marker 2 calls 落地, restores
					// form 2 and spawns the last box with a ground effect.
					if (触发帧 == 0)
					{
						this.播放音效(8, 9);
						this.水平冲刺(6f, 45f, 30f);
						this.起跳(1f, 25f, 10f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(10f, 1.8f), "二技能空中斩横披", this, new float[]
						{
							0f,
							15f
						}, 0.12f, 100, 1, "二技能", "击落", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 36f, 5f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "暂无");
						return;
					}
					if (触发帧 == 11)
					{
						this.起跳(7f, -25f, 10f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 1.5f), "二技能空中斩下劈", this, new float[]
						{
							0f,
							15f
						}, 0.1f, 80, 1, "二技能", "击落", 10f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 0f, 0f, "水平吸附", 3f * this.攻击方向.x, 0.1f, 30f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "暂无");
						return;
					}
					if (触发帧 == 1)
					{
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 1.5f), "二技能空中斩下劈", this, new float[]
						{
							0f,
							10f
						}, 0.1f, 80, 1, "二技能", "击落", 10f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 0f, 0f, "水平吸附", 3f * this.攻击方向.x, 0.1f, 30f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "暂无");
						return;
					}
					if (触发帧 == 2)
					{
						this.落地();
						this.三船一技能形态 = 2;
						this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y + 0f), new Vector2(1f, 1f), (int)this.攻击方向.x, "空中二技能剑气", "不跟随", this);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.5f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 1.5f), "二技能空中斩劈地", this, new float[]
						{
							0f,
							10f
						}, 0.1f, 80, 1, "二技能", "击飞", 12f, "空中受击1", "击飞", 8f, "空中受击1", "击飞", 8f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 15f, 15f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 3, 5, "斩击", 3, "暂无", "暂无");
						return;
					}
				}
				else if (this.当前动画名 == "二强化普攻")
				{
					// By the time this runs, 使用普攻 has already called 反向翻转. Marker 0 then calls
					// 自身翻转 before the 水平冲刺, whose second argument is negative. Marker 4 calls 落地
					// and restores form 2.
					if (触发帧 == 0)
					{
						this.格挡解除();
						this.播放音效(33, 34);
						this.自身翻转();
						this.水平冲刺(3f, -40f, 25f);
						this.起跳(6f, 25f, 10f);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 1.8f), "二强化普攻上批", this, new float[]
						{
							0f,
							8f
						}, 0.12f, 50, 0, "普攻", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "三船5a抓取", "水平击退", 0, -1, 30f, 20f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "暂无");
						return;
					}
					if (触发帧 == 1)
					{
						this.生成攻击框(new Vector2(this.底座位置.position.x + 1.6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 1.8f), "二强化普攻上批2", this, new float[]
						{
							0f,
							8f
						}, 0.12f, 50, 0, "普攻", "击飞", 3f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 0, 1, 0f, 0f, "水平吸附", 0f * this.攻击方向.x, 0.1f, 10f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "暂无");
						return;
					}
					if (触发帧 == 2)
					{
						this.滞空(6f);
						return;
					}
					if (触发帧 == 3)
					{
						this.起跳(6f, -25f, 10f);
						return;
					}
					if (触发帧 == 4)
					{
						this.落地();
						this.三船一技能形态 = 2;
						return;
					}
				}
				else if (this.当前动画名 == "普通防反")
				{
					// Marker 1 calls 后摇二技能可接(1). Markers 3 and 4 are the two 一字斩回调 boxes (+6 当前能量
					// each). Marker 5 opens the next normal and both skills, and marker 7 closes
					// the normal chain, sets form 2 and calls 落地.
					if (触发帧 == 1)
					{
						this.后摇二技能可接(1);
						return;
					}
					if (触发帧 == 2)
					{
						// Same move-behind logic as 一心斩's marker 222: the target's facing is
						// copied and the base is set 3 units back along it. With no enemy found,
						// nothing moves.
						this.三船防反标记目标 = this.追踪最近敌方();
						if (this.三船防反标记目标 != null)
						{
							if (this.三船防反标记目标.攻击方向.x == 1f)
							{
								this.攻击方向.x = 1f;
								this.角色位置.rotation = Quaternion.identity;
							}
							else if (this.三船防反标记目标.攻击方向.x == -1f)
							{
								this.攻击方向.x = -1f;
								this.角色位置.rotation = new Quaternion(0f, 180f, 0f, 0f);
							}
							this.底座位置.position = new Vector3(this.三船防反标记目标.底座位置.position.x - 3f * this.攻击方向.x, this.三船防反标记目标.底座位置.position.y, 0f);
							return;
						}
					}
					else
					{
						if (触发帧 == 3)
						{
							this.播放音效(35);
							this.水平冲刺(1.5f, 40f, 35f);
							this.生成攻击框(new Vector2(this.底座位置.position.x + 1.6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 1.8f), "普通防反1", this, new float[]
							{
								0f,
								8f
							}, 0.12f, 200, 1, "二技能", "击飞", 6f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 12f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 20f, 5f, "暂无", 0f, 0f, 0f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "一字斩回调");
							return;
						}
						if (触发帧 == 4)
						{
							this.水平冲刺(3f, 40f, 35f);
							this.起跳(6f, 25f, 10f);
							this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 1.3f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "防反大剑气", "不跟随", this);
							this.生成攻击框(new Vector2(this.底座位置.position.x + 1.6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(8f, 1.8f), "普通防反2", this, new float[]
							{
								0f,
								8f
							}, 0.12f, 800, 1, "二技能", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 0f, 0f, "水平吸附", 1.5f * this.攻击方向.x, 0.1f, 20f, 0f, 0f, "单次", 1, 5, "斩击", 3, "暂无", "一字斩回调");
							return;
						}
						if (触发帧 == 5)
						{
							this.滞空(6f);
							this.普攻下一段可接(1);
							this.后摇双技能可接(1);
							return;
						}
						if (触发帧 == 6)
						{
							this.起跳(6f, -25f, 10f);
							return;
						}
						if (触发帧 == 7)
						{
							this.普攻下一段可接(0);
							this.三船一技能形态 = 2;
							this.落地();
							return;
						}
					}
				}
				else if (this.当前动画名 == "普通防反受击")
				{
					// Marker 0 sets form 5 and clears 完美一心斩可接, so the next first skill is 普通防反
					// rather than 一心斩. 受击事件 sets the flag true for 强者 just before switching here,
					// and that value lasts only until this marker runs.
					if (触发帧 == 0)
					{
						this.时缓(0.5f, 0.4f);
						this.格挡(0.7f, 5, 2f);
						this.播放音效(55, 56);
						this.三船一技能形态 = 5;
						this.完美一心斩可接 = false;
						this.后摇可接(1);
						this.普攻下一段可接(1);
						return;
					}
					if (触发帧 == 2)
					{
						this.三船一技能形态 = 0;
						return;
					}
				}
				else if (this.当前动画名 == "完美防反")
				{
					// Marker 1 sets form 5 with 完美一心斩可接 true; that combination lets 使用一技能 start
					// the 是否完美一心斩 version. Marker 2 returns the form to 0, which closes that
					// choice.
					if (触发帧 == 1)
					{
						战斗通用事件.Instance.镜头特写(new Vector2(this.角色位置.position.x + 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 35f, 1f, 0.8f, 35f);
						this.生成纯特效(this.技能预制体[3], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "完美蓝滤镜", "跟随相机", this);
						this.时停(0.4f, 0.4f);
						this.定时无敌(0.4f);
						this.播放音效(69, 70, 76, 72);
						this.播放音效(49);
						this.三船一技能形态 = 5;
						this.完美一心斩可接 = true;
						this.后摇可接(1);
						this.普攻下一段可接(1);
						return;
					}
					if (触发帧 == 2)
					{
						this.三船一技能形态 = 0;
						return;
					}
				}
				else if (this.当前动画名 == "奥义")
				{
					// Marker 0 calls 时停(1.8f) and, for 强者, adds 50 当前能量 alongside the camera and
					// effect calls. Marker 1's two boxes pass 三船奥义标记, which stores the hit target
					// for marker 2.
					if (触发帧 == 0)
					{
						this.时停(1.8f);
						if (this.强化形态 == "强者")
						{
							this.当前能量 += 50f;
						}
						this.播放音效(43, 44);
						this.生成纯特效(this.技能预制体[3], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义黑滤镜", "跟随相机", this);
						this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "完美防反炸气", "不跟随", this);
						this.生成纯特效(this.技能预制体[3], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义背景一段", "跟随相机", this);
						this.生成攻击特效(this.技能预制体[0], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义草", this, this.角色归属, "暂无", 0);
						战斗通用事件.Instance.镜头特写不限位(new Vector2(this.角色位置.position.x + 8f * this.攻击方向.x, this.角色位置.position.y + 4f), 100f, 2f, 1.2f, 100f);
						return;
					}
					if (触发帧 == 1)
					{
						this.水平冲刺(12f, 80f, 60f);
						this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义起手斩击", "不跟随", this);
						this.生成攻击框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(10f, 4.5f), "奥义一段冲刺打断斩", this, new float[]
						{
							0f,
							10f
						}, 0.2f, 400, 1, "奥义", "击飞", 4f, "空中受击1", "僵直", 2f, "地面受击2", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 30f, 15f, "暂无", 0f, 0f, 0f, 0.1f, 0.1f, "单次", 1, 5, "斩击", 3, "闪黑", "三船奥义标记");
						this.生成攻击框(new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(10f, 4.5f), "奥义一段冲刺停帧斩", this, new float[]
						{
							0f,
							10f
						}, 0.2f, 400, 1, "奥义", "击飞", 10f, "空中受击1", "僵直", 2f, "地面受击2", "击飞", 10f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 30f, 15f, "暂无", 0f, 0f, 0f, 2f, 0.1f, "单次", 1, 5, "斩击", 3, "闪黑", "三船奥义标记");
						return;
					}
					if (触发帧 == 2)
					{
						战斗通用事件.Instance.镜头特写不限位(new Vector2(this.角色位置.position.x - 8f * this.攻击方向.x, this.角色位置.position.y + 4f), 60f, 1f, 0.8f, 60f);
						this.生成纯特效(this.技能预制体[3], new Vector2(this.角色位置.position.x - 8f * this.攻击方向.x, this.角色位置.position.y + 2f), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义后段剑气", "不跟随", this);
						this.生成攻击框(new Vector2(this.底座位置.position.x - 6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(20f, 4.5f), "奥义二段", this, new float[]
						{
							0f,
							10f
						}, 0.2f, 600, 1, "奥义", "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 1f, 0.1f, "单次", 1, 5, "斩击", 3, "闪黑", "暂无");
						// Marker 2 places the ink effect 3 above the marked target and clears the
						// mark. Without a mark, the effect goes 8 units behind the base, opposite
						// the facing.
						if (this.三船剑气标记目标 != null)
						{
							this.生成纯特效(this.技能预制体[3], new Vector2(this.三船剑气标记目标.底座位置.position.x + 0f * this.攻击方向.x, this.三船剑气标记目标.底座位置.position.y + 3f), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义末尾溅墨", "不跟随", this);
							this.三船剑气标记目标 = null;
							return;
						}
						this.生成纯特效(this.技能预制体[3], new Vector2(this.底座位置.position.x - 8f * this.攻击方向.x, this.底座位置.position.y + 3f), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义末尾溅墨", "不跟随", this);
						return;
					}
					else if (触发帧 == 22)
					{
						// Each marker 22 places one effect at a random offset in [-2, 2] on each
						// axis from 角色位置. The x offset is mirrored by facing.
						this.生成纯特效(this.技能预制体[3], new Vector2(this.角色位置.position.x + UnityEngine.Random.Range(-2f, 2f) * this.攻击方向.x, this.角色位置.position.y + UnityEngine.Random.Range(-2f, 2f)), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义黑羽", "不跟随", this);
						return;
					}
					else
					{
						if (触发帧 == 222)
						{
							this.播放音效(45, 46);
							return;
						}
						if (触发帧 == 33)
						{
							战斗通用事件.Instance.镜头特写不限位(new Vector2(this.角色位置.position.x - 0f * this.攻击方向.x, this.角色位置.position.y + 4f), 5f, 2.5f, 0.8f, 5f);
							this.时缓(0.4f, 0.4f);
							return;
						}
						if (触发帧 == 3)
						{
							this.生成纯特效(this.技能预制体[3], new Vector2(this.底座位置.position.x + 0f * this.攻击方向.x, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义二段背景", "不跟随", this);
							this.生成攻击框(new Vector2(this.底座位置.position.x - 6f * this.攻击方向.x, this.底座位置.position.y), "跟随底座", new Vector2(20f, 4.5f), "奥义三段", this, new float[]
							{
								0f,
								10f
							}, 0.2f, 200, 1, "奥义", "击飞", 4f, "空中受击1", "击飞", 4f, "空中受击1", "击飞", 6f, "空中受击1", "暂无", 0f, "受击动作", "", "水平击退", 1, 1, 0f, 0f, "暂无", 0f, 0f, 0f, 0.2f, 0.2f, "单次", 1, 5, "斩击", 3, "闪黑", "暂无");
							return;
						}
						if (触发帧 == 4)
						{
							this.生成纯特效(this.技能预制体[3], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义黑滤镜", "跟随相机", this);
							this.生成纯特效(this.技能预制体[3], new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义末段全黑", "跟随相机", this);
							return;
						}
						if (触发帧 == 5)
						{
							this.生成纯特效(this.技能预制体[3], new Vector2(Camera.main.transform.position.x - 7f, Camera.main.transform.position.y + 7f), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义单墨水爆开", "跟随相机", this);
							this.生成纯特效(this.技能预制体[3], new Vector2(Camera.main.transform.position.x + 7f, Camera.main.transform.position.y + 7f), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义单墨水爆开", "跟随相机", this);
							return;
						}
						if (触发帧 == 55)
						{
							this.生成纯特效(this.技能预制体[3], new Vector2(Camera.main.transform.position.x - 12f, Camera.main.transform.position.y + 4f), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义单墨水爆开", "跟随相机", this);
							this.生成纯特效(this.技能预制体[3], new Vector2(Camera.main.transform.position.x + 12f, Camera.main.transform.position.y + 4f), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义单墨水爆开", "跟随相机", this);
							this.生成纯特效(this.技能预制体[3], new Vector2(Camera.main.transform.position.x - 12f, Camera.main.transform.position.y + 7f), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义单墨水爆开", "跟随相机", this);
							this.生成纯特效(this.技能预制体[3], new Vector2(Camera.main.transform.position.x + 12f, Camera.main.transform.position.y + 7f), new Vector2(1f, 1f), (int)this.攻击方向.x, "奥义单墨水爆开", "跟随相机", this);
							return;
						}
						// Marker 6 makes the last camera call of the clip, 镜头恢复, after the
						// close-ups at markers 0, 2 and 33.
						if (触发帧 == 6)
						{
							战斗通用事件.Instance.镜头恢复();
							return;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Nothing starts while 受击状态 is anything but 无. From idle the chain runs 普攻1段 → 2段 → 3段 → 4段 →
	/// 空中普攻 → 5段, and each step needs 普攻可接. That flag is cleared on use and reopened by animation
	/// markers. Side entries: 突刺斩 leads to 3段; 一强化普攻 to 4段; 二强化普攻 or 普通防反 to 空中普攻; 十字斩, 一字斩 or
	/// 二技能2段 to 一强化普攻; 一心斩 or 空中斩 to 一强化普攻2; the three 二技能 states to 二强化普攻.
	/// </summary>
	public override void 使用普攻()
	{
		if (this.受击状态 != "无")
		{
			return;
		}
		if (this.攻击状态 == "无")
		{
			this.普攻可接 = false;
			this.攻击转阶段("普攻1段", "普攻1段", 0);
			// Each step also sets the form for the next first skill. After 1段 or 2段 that is 一字斩.
			// After 3段 it is 突刺斩, unless the Update input window changes it.
			this.三船一技能形态 = 1;
			return;
		}
		if (this.攻击状态 == "普攻1段" && this.普攻可接)
		{
			this.普攻可接 = false;
			this.攻击转阶段("普攻2段", "普攻2段", 0);
			this.三船一技能形态 = 1;
			return;
		}
		if ((this.攻击状态 == "普攻2段" || this.攻击状态 == "一技能突刺斩") && this.普攻可接)
		{
			this.普攻可接 = false;
			this.攻击转阶段("普攻3段", "普攻3段", 0);
			this.三船一技能形态 = 2;
			return;
		}
		if ((this.攻击状态 == "普攻3段" || this.攻击状态 == "一强化普攻") && this.普攻可接)
		{
			this.普攻可接 = false;
			this.攻击转阶段("普攻4段", "普攻4段", 0);
			return;
		}
		if ((this.攻击状态 == "普攻4段" || this.攻击状态 == "二强化普攻" || this.攻击状态 == "普通防反") && this.普攻可接)
		{
			this.普攻可接 = false;
			this.攻击转阶段("空中普攻", "空中普攻", 0);
			this.三船一技能形态 = 3;
			return;
		}
		if (this.攻击状态 == "空中普攻" && this.普攻可接)
		{
			this.普攻可接 = false;
			this.攻击转阶段("普攻5段", "普攻5段", 0);
			this.三船一技能形态 = 3;
			return;
		}
		if ((this.攻击状态 == "一技能十字斩" || this.攻击状态 == "一技能一字斩" || this.攻击状态 == "二技能2段") && this.普攻可接)
		{
			this.普攻可接 = false;
			this.攻击转阶段("一强化普攻", "一强化普攻", 0);
			this.三船一技能形态 = 0;
			return;
		}
		if ((this.攻击状态 == "一技能一心斩" || this.攻击状态 == "一技能空中斩") && this.普攻可接)
		{
			this.普攻可接 = false;
			this.攻击转阶段("一强化普攻2", "一强化普攻2", 0);
			this.三船一技能形态 = 0;
			return;
		}
		if ((this.攻击状态 == "二技能持续防反" || this.攻击状态 == "普通防反受击" || this.攻击状态 == "完美防反") && this.普攻可接)
		{
			// A human-controlled character takes 二强化普攻 from any of the three states. Under the AI
			// it is taken only from 二技能持续防反 and only before 是否二阶段. The lookup needs a 人机控制脚本 among
			// the children.
			if (!base.GetComponentInChildren<人机控制脚本>().是否启用人机)
			{
				this.反向翻转();
				this.普攻可接 = false;
				this.完美一心斩可接 = false;
				this.霸体等级 = 1;
				this.攻击转阶段("二强化普攻", "二强化普攻", 0);
				this.三船一技能形态 = 3;
				return;
			}
			if (!this.是否二阶段 && this.攻击状态 == "二技能持续防反" && this.普攻可接)
			{
				this.反向翻转();
				this.普攻可接 = false;
				this.完美一心斩可接 = false;
				this.霸体等级 = 1;
				this.攻击转阶段("二强化普攻", "二强化普攻", 0);
				this.三船一技能形态 = 3;
				return;
			}
		}
	}

	/// <summary>
	/// The form picks one variant. 0 is 十字斩 and 2 is 突刺斩, both on the ground (浮空高度 &lt; 0.5). 1 is
	/// 一字斩 at any height, 3 is 空中斩 in the air, 4 is 一心斩, and 5 is 普通防反 or the perfect 一心斩. Forms 0
	/// to 2 start from idle or a 一技能可接 window; 3 to 5 start only inside such a window. Each variant
	/// costs 25 and sets its own cooldown, from 0.5 to 1.5.
	/// </summary>
	public override void 使用一技能()
	{
		if (this.受击状态 == "无" && (this.攻击状态 == "无" || this.一技能可接) && this.一技能冷却计时 <= 0f && this.当前能量 >= 25f && this.三船一技能形态 == 0 && this.浮空高度 < 0.5f)
		{
			this.技能冷却("一技能", 1f);
			this.攻击转阶段("一技能十字斩", "一技能十字斩", 0);
			this.当前能量 -= 25f;
			this.三船一技能形态 = 0;
			return;
		}
		if (this.受击状态 == "无" && (this.攻击状态 == "无" || this.一技能可接) && this.一技能冷却计时 <= 0f && this.当前能量 >= 25f && this.三船一技能形态 == 1)
		{
			this.技能冷却("一技能", 0.5f);
			this.攻击转阶段("一技能一字斩", "一技能一字斩", 0);
			this.当前能量 -= 25f;
			this.三船一技能形态 = 1;
			return;
		}
		if (this.受击状态 == "无" && (this.攻击状态 == "无" || this.一技能可接) && this.一技能冷却计时 <= 0f && this.当前能量 >= 25f && this.三船一技能形态 == 2 && this.浮空高度 < 0.5f)
		{
			this.技能冷却("一技能", 0.8f);
			this.攻击转阶段("一技能突刺斩", "一技能突刺斩", 0);
			this.当前能量 -= 25f;
			return;
		}
		if (this.受击状态 == "无" && this.一技能可接 && this.一技能冷却计时 <= 0f && this.当前能量 >= 25f && this.三船一技能形态 == 3 && this.浮空高度 >= 0.5f)
		{
			this.技能冷却("一技能", 1.5f);
			this.攻击转阶段("一技能空中斩", "一技能空中斩", 0);
			this.当前能量 -= 25f;
			this.三船一技能形态 = 2;
			return;
		}
		if (this.受击状态 == "无" && this.一技能可接 && this.一技能冷却计时 <= 0f && this.当前能量 >= 25f && this.三船一技能形态 == 4)
		{
			// Form 4 is set only by 使用二技能, so this is the 一心斩 that follows 二技能1段. It clears
			// 是否完美一心斩, so marker 4 calls no 霸体.
			this.霸体等级 = 1;
			this.技能冷却("一技能", 1f);
			this.攻击转阶段("一技能一心斩", "一技能一心斩", 8);
			this.是否完美一心斩 = false;
			this.当前能量 -= 25f;
			this.三船一技能形态 = 1;
			return;
		}
		// With 完美一心斩可接 false, form 5 starts 普通防反 and sets form 3. With the flag true it starts 一心斩
		// with 是否完美一心斩 set. Either way the flag is cleared.
		if (this.受击状态 == "无" && this.一技能可接 && this.一技能冷却计时 <= 0f && this.当前能量 >= 25f && this.三船一技能形态 == 5)
		{
			if (!this.完美一心斩可接)
			{
				this.技能冷却("一技能", 0.5f);
				this.攻击转阶段("普通防反", "普通防反", 0);
				this.格挡(1.5f, 5, 2f);
				this.当前能量 -= 25f;
				this.三船一技能形态 = 3;
				this.完美一心斩可接 = false;
				return;
			}
			this.技能冷却("一技能", 1f);
			this.攻击转阶段("一技能一心斩", "一技能一心斩", 0);
			this.格挡(1.5f, 5, 2f);
			this.当前能量 -= 25f;
			this.是否完美一心斩 = true;
			this.完美一心斩可接 = false;
			this.三船一技能形态 = 1;
			return;
		}
		else
		{
			// When no branch matched, a 强者 being hit (受击状态 not 无, 抓取 or 死亡) with at least 100 当前能量
			// calls 替身 and pays 50. This enters 普通防反 before 是否二阶段 and 一字斩 after it. 是否二阶段 makes
			// the two checks exclusive, so at most one runs per call.
			if (this.强化形态 == "强者")
			{
				if (!this.是否二阶段 && this.受击状态 != "无" && this.一技能冷却计时 <= 0f && this.当前能量 >= 100f && this.受击状态 != "抓取" && this.受击状态 != "死亡" && !this.是否时停)
				{
					this.技能冷却("一技能", 0.5f);
					显示UI脚本.Instance.字幕显示("要上了！", 2f);
					this.播放音效(76);
					this.替身();
					this.攻击转阶段("普通防反", "普通防反", 0);
					this.自身卡肉(0.3f);
					this.当前能量 -= 50f;
					this.格挡(1.5f, 5, 2f);
					this.三船一技能形态 = 3;
				}
				if (this.是否二阶段 && this.受击状态 != "无" && this.一技能冷却计时 <= 0f && this.当前能量 >= 100f && this.受击状态 != "抓取" && this.受击状态 != "死亡" && !this.是否时停)
				{
					this.技能冷却("一技能", 0.5f);
					显示UI脚本.Instance.字幕显示("危！", 2f);
					this.播放音效(49);
					this.替身();
					this.攻击转阶段("一技能一字斩", "一技能一字斩", 0);
					this.自身卡肉(0.3f);
					this.当前能量 -= 50f;
					this.格挡(1.5f, 5, 2f);
					this.完美一心斩可接 = false;
					this.三船一技能形态 = 1;
				}
			}
			return;
		}
	}

	/// <summary>
	/// Two separate checks. The ground one starts 二技能1段; it costs 10 for 强者 and 25 otherwise but
	/// always needs 25, and sets form 4 so the next first skill in the window is 一心斩. The air one
	/// needs form 3 inside a 二技能可接 window. One requires 浮空高度 &lt; 0.5 and the other ≥ 0.5, so a
	/// call never starts both.
	/// </summary>
	public override void 使用二技能()
	{
		if (this.受击状态 == "无" && (this.攻击状态 == "无" || this.二技能可接) && this.二技能冷却计时 <= 0f && this.当前能量 >= 25f && this.浮空高度 < 0.5f && !this.是否时停)
		{
			this.霸体等级 = 3;
			this.技能冷却("二技能", 0.2f);
			this.攻击转阶段("二技能1段", "二技能1段", 0);
			if (this.强化形态 == "强者")
			{
				this.当前能量 -= 10f;
			}
			else
			{
				this.当前能量 -= 25f;
			}
			this.三船一技能形态 = 4;
		}
		if (this.受击状态 == "无" && this.二技能可接 && this.三船一技能形态 == 3 && this.二技能冷却计时 <= 0f && this.当前能量 >= 25f && this.浮空高度 >= 0.5f && !this.是否时停)
		{
			this.格挡(0.6f, 3, 2f);
			this.技能冷却("二技能", 1f);
			this.攻击转阶段("二技能2段", "二技能2段", 0);
			this.当前能量 -= 25f;
			this.三船一技能形态 = 0;
		}
	}

	public override void 使用秘卷()
	{
		// With 绑定秘卷 equal to 复, the effect stays in this class: +50 当前能量 and a fixed 30 written
		// straight to 秘卷冷却计时. Any other value goes to 秘卷通灵功能, which also has a separate entry for
		// use while being hit.
		if (this.绑定秘卷 == "复")
		{
			if (this.受击状态 == "无" && (this.攻击状态 == "无" || this.秘卷通灵可接) && this.秘卷冷却计时 <= 0f && !this.是否时停)
			{
				this.当前能量 += 50f;
				this.秘卷冷却计时 = 30f;
				this.三船一技能形态 = 0;
				this.攻击转阶段("秘卷", "秘卷通灵", 0);
				this.霸体等级 = 3;
				this.落地();
				this.急停();
				return;
			}
		}
		else
		{
			if (this.受击状态 == "无" && (this.攻击状态 == "无" || this.秘卷通灵可接) && this.秘卷冷却计时 <= 0f && !this.是否时停)
			{
				this.三船一技能形态 = 0;
				this.攻击转阶段("秘卷", "秘卷通灵", 0);
				this.霸体等级 = 3;
				this.落地();
				this.急停();
				秘卷通灵功能.Instance.秘卷(this.绑定秘卷, this, this.角色名称);
				return;
			}
			if (this.受击状态 != "无" && this.秘卷冷却计时 <= 0f && !this.是否时停)
			{
				秘卷通灵功能.Instance.受击秘卷(this.绑定秘卷, this, this.角色名称);
			}
		}
	}

	public override void 使用通灵()
	{
		// Uses the same entry conditions and setup as the non-复 秘卷 path, but checks 通灵冷却计时 and
		// passes 绑定通灵.
		if (this.受击状态 == "无" && (this.攻击状态 == "无" || this.秘卷通灵可接) && this.通灵冷却计时 <= 0f && !this.是否时停)
		{
			this.三船一技能形态 = 0;
			this.攻击转阶段("通灵", "秘卷通灵", 0);
			this.霸体等级 = 3;
			this.落地();
			this.急停();
			秘卷通灵功能.Instance.通灵(this.绑定通灵, this, this.角色名称);
		}
	}

	public override void 使用奥义()
	{
		base.使用奥义();
	}

	public override void 使用替身()
	{
		// Usable only while being hit but not grabbed or dead, with at least one 当前奥义点数 and 替身冷却计时
		// run down. The form resets to 0.
		if (this.受击状态 != "抓取" && this.受击状态 != "无" && this.受击状态 != "死亡" && !this.是否时停 && this.当前奥义点数 >= 1 && this.替身冷却计时 <= 0f)
		{
			this.三船一技能形态 = 0;
			this.替身();
		}
	}

	/// <summary>
	/// Handles the callback strings named by the boxes above. 一技能十字斩命中 and 普攻回调 add 2, 一字斩回调 adds 6
	/// and 一技能一心剑气命中 adds 0.5. The three mark strings store the hit target for later markers.
	/// </summary>
	public override void 命中回调(string 回调效果, Character 绑定角色, Character 命中目标)
	{
		if (回调效果 == "一技能十字斩命中")
		{
			this.当前能量 += 2f;
			return;
		}
		if (回调效果 == "普攻回调")
		{
			this.当前能量 += 2f;
			return;
		}
		if (回调效果 == "一字斩回调")
		{
			this.当前能量 += 6f;
			return;
		}
		if (回调效果 == "一技能一心剑气命中")
		{
			this.当前能量 += 0.5f;
			return;
		}
		if (回调效果 == "三船普攻标记")
		{
			this.三船普攻标记目标 = 命中目标;
			return;
		}
		if (回调效果 == "三船空中斩回调")
		{
			this.三船剑气标记目标 = 命中目标;
			return;
		}
		if (回调效果 == "三船奥义标记")
		{
			this.三船剑气标记目标 = 命中目标;
			// The 字幕显示 text appears only when the marked target's 当前血量 is at or below 5000 at the
			// moment of the hit.
			if (命中目标.当前血量 <= 5000)
			{
				显示UI脚本.Instance.字幕显示("犹豫就会败北！", 2f);
			}
		}
	}

	public override void 抓取回调(string 回调效果, Character 绑定角色, Character 命中目标)
	{
		// 一心斩's grab marks the target for 一强化普攻2 and adds 2 当前能量.
		if (回调效果 == "三船一心斩抓取回调")
		{
			this.三船剑气标记目标 = 命中目标;
			this.当前能量 += 2f;
		}
	}

	/// <summary>
	/// Every branch requires 受击状态 无 and is chosen by 攻击状态. During 二技能1段 the hit turns into 完美防反,
	/// with 定时无敌(0.5f) and +50 for 强者 or +25 otherwise. During 二技能持续防反 with 是否格挡, it turns into
	/// 普通防反受击 with +10 or +5 and a negative 水平冲刺. During 普通防反受击, 普通防反 or 完美防反, each further hit
	/// with 是否格挡 gives +2.
	/// </summary>
	public override void 受击事件()
	{
		if (this.攻击状态 == "二技能1段" && this.受击状态 == "无")
		{
			this.定时无敌(0.5f);
			this.攻击转阶段("完美防反", "完美防反", 0);
			this.格挡(2.1f, 10, 2f);
			if (this.强化形态 == "强者")
			{
				this.当前能量 += 50f;
				显示UI脚本.Instance.字幕显示("太慢了！", 2f);
			}
			else
			{
				this.当前能量 += 25f;
			}
			显示UI脚本.Instance.状态UI更新();
			this.播放音效(59, 60);
			this.完美一心斩可接 = true;
			this.三船一技能形态 = 5;
			this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "完美防反炸气", "不跟随", this);
			this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "格挡反馈", "不跟随", this);
			return;
		}
		if (this.受击状态 == "无" && this.攻击状态 == "二技能持续防反" && this.是否格挡)
		{
			this.格挡(1f, 10, 2f);
			this.播放音效(59, 60);
			if (this.强化形态 == "强者")
			{
				this.当前能量 += 10f;
			}
			else
			{
				this.当前能量 += 5f;
			}
			this.水平冲刺(0.5f, -8f, 5f);
			this.攻击转阶段("普通防反受击", "普通防反受击", 0);
			if (this.强化形态 == "强者")
			{
				this.完美一心斩可接 = true;
			}
			else
			{
				this.完美一心斩可接 = false;
			}
			this.三船一技能形态 = 5;
			this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "格挡反馈", "不跟随", this);
			this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "普通防反炸气", "不跟随", this);
			return;
		}
		if (this.受击状态 == "无" && this.攻击状态 == "普通防反受击" && this.是否格挡)
		{
			this.当前能量 += 2f;
			this.播放音效(59, 60);
			this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "格挡反馈", "不跟随", this);
			this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "普通防反炸气", "不跟随", this);
			return;
		}
		if (this.受击状态 == "无" && this.攻击状态 == "普通防反" && this.是否格挡)
		{
			this.当前能量 += 2f;
			this.播放音效(59, 60);
			this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "格挡反馈", "不跟随", this);
			return;
		}
		if (this.受击状态 == "无" && this.攻击状态 == "完美防反" && this.是否格挡)
		{
			this.当前能量 += 2f;
			this.播放音效(59, 60);
			this.生成纯特效(this.技能预制体[1], new Vector2(this.底座位置.position.x + this.攻击方向.x * 0f, this.底座位置.position.y), new Vector2(1f, 1f), (int)this.攻击方向.x, "格挡反馈", "不跟随", this);
		}
	}

	/// <summary>
	/// Hard-AI hook, run with the controller's state. Within a state the checks are independent
	/// ifs, so one call can try several actions; each 使用 method still applies its own gates. The 奥义
	/// checks compare the target's 当前血量 with a limit scaled by its 伤害加成: with 1200 and 伤害加成 0.5,
	/// the limit is 1800.
	/// </summary>
	public override void 困难人机自定义(人机控制脚本 人机)
	{
		if (人机.人机状态 == "攻击")
		{
			if (this.强化形态 != "强者")
			{
				if (this.当前奥义点数 >= 4 && 人机.锁定目标.替身冷却计时 >= 0.5f && !人机.锁定目标.是否无敌 && 人机.锁定目标.当前血量 <= (1f + 人机.锁定目标.伤害加成) * 1200f)
				{
					this.使用奥义();
					显示UI脚本.Instance.敌方表情();
				}
				if (this.二技能冷却计时 <= 0f && 人机.水平距离判断() <= 6f && 人机.竖直距离判断() <= 2.5f && this.当前能量 >= 50f && 人机.锁定目标.攻击状态 != "无")
				{
					this.使用二技能();
				}
				if (this.攻击状态 == "二技能持续防反" || this.攻击状态 == "完美防反" || this.攻击状态 == "普通防反受击")
				{
					if (人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 3f && this.一技能冷却计时 <= 0f && this.当前能量 >= 25f)
					{
						this.使用一技能();
					}
				}
				if (this.攻击状态 == "普攻3段" || this.攻击状态 == "空中普攻" || this.攻击状态 == "普攻4段")
				{
					if (this.一技能冷却计时 <= 0f && this.当前能量 >= 50f && 人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 2f)
					{
						this.使用一技能();
					}
				}
				if (this.攻击状态 == "二技能持续防反" || this.攻击状态 == "完美防反" || this.攻击状态 == "普通防反受击")
				{
					// When 当前能量 is under 25, no first skill can follow the three 二技能 states, so
					// the AI tries the 二强化普攻 chain through 使用普攻 instead.
					if (人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 3f && this.一技能冷却计时 <= 0f && this.当前能量 < 25f)
					{
						this.使用普攻();
					}
				}
				if ((this.攻击状态 == "一技能十字斩" || this.攻击状态 == "一技能一字斩" || this.攻击状态 == "一技能突刺斩") && 人机.水平距离判断() <= 20f && 人机.竖直距离判断() <= 3f)
				{
					this.使用普攻();
					return;
				}
			}
			else if (this.强化形态 == "强者")
			{
				// For 强者, the 奥义 limit is 4500 after 是否二阶段 and 2000 otherwise. Both checks can
				// pass in the same call.
				if (this.是否二阶段 && this.当前奥义点数 >= 4 && 人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 3f && !人机.锁定目标.是否无敌 && 人机.锁定目标.当前血量 <= (1f + 人机.锁定目标.伤害加成) * 4500f)
				{
					this.使用奥义();
					显示UI脚本.Instance.敌方表情();
				}
				if (this.当前奥义点数 >= 4 && 人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 3f && !人机.锁定目标.是否无敌 && 人机.锁定目标.当前血量 <= (1f + 人机.锁定目标.伤害加成) * 2000f)
				{
					this.使用奥义();
					显示UI脚本.Instance.敌方表情();
				}
				if (this.是否二阶段 && this.二技能冷却计时 <= 0f && 人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 2.5f && this.当前能量 >= 50f && this.浮空高度 <= 0.5f)
				{
					this.使用二技能();
				}
				if (this.攻击状态 == "二技能持续防反" || this.攻击状态 == "完美防反" || this.攻击状态 == "普通防反受击")
				{
					if (this.当前能量 >= 25f && 人机.水平距离判断() <= 15f && 人机.竖直距离判断() <= 3f && this.一技能冷却计时 <= 0f)
					{
						this.使用一技能();
					}
				}
				if (this.攻击状态 == "二技能持续防反" || this.攻击状态 == "完美防反" || this.攻击状态 == "普通防反受击")
				{
					if (人机.水平距离判断() <= 8f && 人机.竖直距离判断() <= 3f && this.一技能冷却计时 <= 0f && this.当前能量 < 25f)
					{
						this.使用普攻();
					}
				}
				if (this.二技能冷却计时 <= 0f && 人机.水平距离判断() <= 6f && 人机.竖直距离判断() <= 2.5f && this.当前能量 >= 50f && 人机.锁定目标.攻击状态 != "无")
				{
					this.使用二技能();
				}
				if (this.攻击状态 == "普攻3段" || this.攻击状态 == "空中普攻" || this.攻击状态 == "普攻4段")
				{
					if (this.一技能冷却计时 <= 0f && this.当前能量 >= 60f && 人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 2f)
					{
						this.使用一技能();
					}
				}
				if (this.攻击状态 == "一技能十字斩" || this.攻击状态 == "一技能一字斩" || this.攻击状态 == "一技能突刺斩")
				{
					if (人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 3f)
					{
						this.使用普攻();
					}
				}
				// 强者 falls back to 使用秘卷 when 当前能量 is under 50 and the target is within 10
				// horizontally and 3 vertically.
				if (this.当前能量 < 50f && 人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 3f && this.秘卷冷却计时 <= 0f)
				{
					this.使用秘卷();
					return;
				}
			}
		}
		else if (人机.人机状态 == "追击")
		{
			// In 追击, the 强者-only checks run first, then the checks shared by both forms.
			if (this.强化形态 == "强者")
			{
				if (this.是否二阶段 && this.当前奥义点数 >= 4 && 人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 3f && !人机.锁定目标.是否无敌 && 人机.锁定目标.当前血量 <= (1f + 人机.锁定目标.伤害加成) * 5000f)
				{
					this.使用奥义();
					显示UI脚本.Instance.敌方表情();
				}
				if (this.是否二阶段 && this.二技能冷却计时 <= 0f && 人机.水平距离判断() <= 15f && 人机.竖直距离判断() <= 2.5f && this.当前能量 >= 50f && this.浮空高度 <= 0.5f)
				{
					this.使用二技能();
				}
				if (this.当前能量 <= 50f && 人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 3f && this.秘卷冷却计时 <= 0f)
				{
					this.使用秘卷();
				}
			}
			if (this.二技能冷却计时 <= 0f && 人机.水平距离判断() <= 15f && 人机.竖直距离判断() <= 2.5f && 人机.锁定目标.攻击状态 != "无")
			{
				this.使用二技能();
			}
			if ((this.攻击状态 == "完美防反" || this.攻击状态 == "普通防反受击") && 人机.水平距离判断() <= 20f && 人机.竖直距离判断() <= 3f && this.一技能冷却计时 <= 0f && this.当前能量 >= 25f)
			{
				this.使用一技能();
			}
			if (this.攻击状态 == "二技能持续防反" && 人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 3f && this.一技能冷却计时 <= 0f && this.当前能量 >= 25f)
			{
				this.使用一技能();
			}
			if (this.攻击状态 == "二技能持续防反" || this.攻击状态 == "普通防反受击")
			{
				if (人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 3f && this.一技能冷却计时 <= 0f && this.当前能量 < 25f)
				{
					this.使用普攻();
				}
			}
			// Tries a first skill at range 13 only with at least 50 当前能量, so 25 remain after
			// paying.
			if (this.一技能冷却计时 <= 0f && 人机.水平距离判断() <= 13f && 人机.竖直距离判断() <= 3f && this.当前能量 >= 50f)
			{
				this.使用一技能();
			}
			if (this.攻击状态 == "一技能十字斩" && 人机.水平距离判断() <= 15f && 人机.竖直距离判断() <= 2f)
			{
				this.使用普攻();
			}
			if (this.攻击状态 == "一技能一字斩" && 人机.水平距离判断() <= 15f && 人机.竖直距离判断() <= 2f)
			{
				this.使用普攻();
				return;
			}
		}
		else if (人机.人机状态 == "走位")
		{
			if (this.强化形态 == "强者")
			{
				if (this.是否二阶段 && this.当前奥义点数 >= 4 && 人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 3f && !人机.锁定目标.是否无敌 && 人机.锁定目标.当前血量 <= (1f + 人机.锁定目标.伤害加成) * 3000f)
				{
					this.使用奥义();
					显示UI脚本.Instance.敌方表情();
				}
				if (this.当前能量 <= 50f && 人机.水平距离判断() <= 10f && 人机.竖直距离判断() <= 3f && this.秘卷冷却计时 <= 0f)
				{
					this.使用秘卷();
				}
			}
			if (this.二技能冷却计时 <= 0f && 人机.水平距离判断() <= 15f && 人机.竖直距离判断() <= 2.5f && 人机.锁定目标.攻击状态 != "无")
			{
				this.使用二技能();
			}
			if ((this.攻击状态 == "完美防反" || this.攻击状态 == "普通防反受击") && 人机.水平距离判断() <= 14f && 人机.竖直距离判断() <= 3f && this.当前能量 >= 25f)
			{
				this.使用一技能();
			}
			if (this.攻击状态 == "普通防反受击" && 人机.水平距离判断() <= 8f && 人机.竖直距离判断() <= 3f && this.当前能量 <= 25f)
			{
				this.使用普攻();
				return;
			}
		}
		else if (人机.人机状态 == "挨打" && this.强化形态 == "强者" && this.受击状态 != "无" && this.一技能冷却计时 <= 0f && this.当前能量 >= 100f)
		{
			this.使用一技能();
		}
	}

	/// <summary>
	/// After the base reset, puts 当前能量 one below 总能量 (99 with the 100 set in Start) and clears both
	/// hit flags.
	/// </summary>
	public override void 冷却重置()
	{
		base.冷却重置();
		this.当前能量 = this.总能量 - 1f;
		this.二技能命中 = false;
		this.一技能命中 = false;
	}

	/// <summary>
	/// Selects the next 使用一技能 variant: 0 十字斩, 1 一字斩, 2 突刺斩, 3 空中斩, 4 一心斩, 5 普通防反 or perfect 一心斩. It
	/// is written by the handlers, the markers, 受击事件 and the Update window.
	/// </summary>
	public int 三船一技能形态;

	/// <summary>
	/// The last form sent to the icon UI, so Update calls the UI only on a change.
	/// </summary>
	public int 当前一技能图标形态;

	/// <summary>
	/// Set to 1 by 一心斩 and to 2 by 空中斩 as each chains into 一强化普攻2.
	/// </summary>
	public int 三船脱手剑气前置状态;

	public float 一技能强化普攻计时;

	public float 二技能强化普攻计时;

	public float 一技能强化计时;

	public float 二技能强化计时;

	/// <summary>
	/// Seconds left in the form-select window. It is set to 0.15 by 普攻3段 and held at 0 by Update
	/// when it runs out.
	/// </summary>
	public float 三船普攻切换一技能形态检测时间;

	/// <summary>
	/// Chooses the perfect 一心斩 over 普通防反 for form 5. Set by 受击事件 and the 完美防反 marker; cleared by
	/// the 普通防反受击 marker, by form-5 and break-out skills, and by 二强化普攻.
	/// </summary>
	public bool 完美一心斩可接;

	/// <summary>
	/// Phase flag for 强者, set once in Update and never cleared in this class.
	/// </summary>
	public bool 是否二阶段;

	/// <summary>
	/// Set by the form-5 一心斩 and cleared by the form-4 one. 一心斩 marker 4 calls 霸体 only when it is
	/// set.
	/// </summary>
	public bool 是否完美一心斩;

	/// <summary>
	/// The nearest enemy found by 一心斩 marker 222 and 普通防反 marker 2, used at once to place the
	/// character behind it.
	/// </summary>
	public Character 三船防反标记目标;

	public Character 三船一技能标记目标;

	/// <summary>
	/// The target hit by 空中普攻; 普攻5段 marker 7 places the base on it.
	/// </summary>
	public Character 三船普攻标记目标;

	/// <summary>
	/// The target for 一强化普攻2's effect or 奥义's ink. It is set by 空中斩, 一心斩's grab and 奥义, and cleared
	/// when used.
	/// </summary>
	public Character 三船剑气标记目标;

	public List<Character> 三船标记人物;

	/// <summary>
	/// Keeps the low-health text from repeating every frame while 当前血量 stays at or below 100.
	/// </summary>
	private bool 已弹出低血量字幕;
}
