/*
 * A virtual joystick built on ScrollRect. A press snaps the content knob to the touch point, and
 * each drag moves it with the pointer. Both paths clamp the knob to radius m and run the same
 * steps to set a unit vector 操作结果, an angle 摇杆角度 in degrees, an eight-way 摇杆方向 and a horizontal
 * sign 摇杆水平方向. Pointer up and end of drag recenter the knob and zero 摇杆方向 only, so the other
 * outputs keep their last values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using TMPro;

public class Stick : ScrollRect, IPointerUpHandler
{
	public Vector3 操作结果;
	
	protected float m;

	public Vector2 摇杆方向;

	public int 摇杆水平方向;

	public float 摇杆角度;
	
	public float 连按倒计时;

	public bool 是否双击摇杆;
	
	protected override void Start()
	{
		base.Start();

		// m is the clamp radius for the knob and stays 0 until Start runs.
		this.m = 55f;
	}

	public override void OnInitializePotentialDrag(PointerEventData e)
	{
		base.OnInitializePotentialDrag(e);

		Canvas canvas = base.GetComponentInParent<Canvas>();
		Vector2 anchoredPosition;
		// Converts the screen touch into a local point of this rect through the canvas camera, so
		// the knob jumps to where the finger landed relative to the pivot.
		RectTransformUtility.ScreenPointToLocalPointInRectangle(GetComponent<RectTransform>(), e.position, canvas.worldCamera, out anchoredPosition);
		base.content.anchoredPosition = anchoredPosition;

		Vector2 vector = base.content.anchoredPosition;

		// Clamps to the circle of radius m; a touch at (66,88) has length 110 and becomes (33,44).
		if (vector.magnitude > m)
		{
			vector = vector.normalized * m;

			this.SetContentAnchoredPosition(vector);
		}

		base.content.anchoredPosition = vector;

		this.操作结果 = vector.normalized;

		if (this.操作结果.x != 0f)
		{
			// Atan of y/x times 57.29578 gives degrees only within -90..90, so the sign of x picks
			// the half-plane; (0.6,0.8) gives 53.13 degrees and the diagonal (1,1).
			this.摇杆角度 = (Mathf.Atan(this.操作结果.y / this.操作结果.x) * 57.29578f);

			if (this.操作结果.x > 0f)
			{
				if (this.摇杆角度 >= -22.5f && this.摇杆角度 < 22.5f)
				{
					this.摇杆方向.x = 1f;
					this.摇杆方向.y = 0f;
				}
				else if (this.摇杆角度 >= 22.5f && this.摇杆角度 < 67.5f)
				{
					this.摇杆方向.x = 1f;
					this.摇杆方向.y = 1f;
				}
				else if (this.摇杆角度 >= 67.5f)
				{
					this.摇杆方向.x = 0f;
					this.摇杆方向.y = 1f;
				}
				else if (this.摇杆角度 >= -67.5f && this.摇杆角度 < -22.5f)
				{
					this.摇杆方向.x = 1f;
					this.摇杆方向.y = -1f;
				}
				else if (this.摇杆角度 < -66.5f)
				{
					this.摇杆方向.x = 0f;
					this.摇杆方向.y = -1f;
				}

				this.摇杆水平方向 = 1;
			}
			else
			{
				// With x below zero the ratio flips sign, so a negative angle means the knob
				// points up; (-0.6,0.8) gives -53.13 degrees and becomes (-1,1).
				if (this.摇杆角度 < -67.5f)
				{
					this.摇杆方向.x = 0f;
					this.摇杆方向.y = 1f;
				}
				else if (this.摇杆角度 >= -67.5f && this.摇杆角度 < -22.5f)
				{
					this.摇杆方向.x = -1f;
					this.摇杆方向.y = 1f;
				}
				else if (this.摇杆角度 >= -22.5f && this.摇杆角度 < 22.5f)
				{
					this.摇杆方向.x = -1f;
					this.摇杆方向.y = 0f;
				}
				else if (this.摇杆角度 >= 22.5f && this.摇杆角度 < 67.5f)
				{
					this.摇杆方向.x = -1f;
					this.摇杆方向.y = -1f;
				}
				else if (this.摇杆角度 >= 67.5f)
				{
					this.摇杆方向.x = 0f;
					this.摇杆方向.y = -1f;
				}
				
				this.摇杆水平方向 = -1;		
			}
		}
		else
		{
			// With x exactly zero the angle is skipped and the sign of y alone decides; a touch at
			// the centre gives (0,0).
			if (this.操作结果.y < 0f)
			{
				this.摇杆方向.x = 0f;
				this.摇杆方向.y = -1f;
				
				this.摇杆水平方向 = 0;
			}
			else if (this.操作结果.y == 0f)
			{
				this.摇杆方向.x = 0f;
				this.摇杆方向.y = 0f;
						
				this.摇杆水平方向 = 0;
			}
			else if (this.操作结果.y > 0f)
			{
				this.摇杆方向.x = 0f;
				this.摇杆方向.y = 1f;

				this.摇杆水平方向 = 0;
			}
		}
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
		// Release returns the knob to the centre and clears the eight-way direction.
		base.content.anchoredPosition = Vector2.zero;
		this.摇杆方向 = Vector2.zero;
	}

	public override void OnDrag(PointerEventData e)
	{
		// The base drag moves the content after the pointer first, and the clamp below then pulls
		// it back inside radius m.
		base.OnDrag(e);

		Vector2 anchoredPosition = base.content.anchoredPosition;

		if (anchoredPosition.magnitude > m)
		{
			anchoredPosition = anchoredPosition.normalized * m;

			this.SetContentAnchoredPosition(anchoredPosition);
		}

		// Same classification as the press path, run on every drag event.
		this.操作结果 = anchoredPosition.normalized;

		base.content.anchoredPosition = anchoredPosition;
		
		if (this.操作结果.x != 0f)
		{
			this.摇杆角度 = (Mathf.Atan(this.操作结果.y / this.操作结果.x) * 57.29578f);

			if (this.操作结果.x > 0f)
			{
				if (this.摇杆角度 >= -22.5f && this.摇杆角度 < 22.5f)
				{
					this.摇杆方向.x = 1f;
					this.摇杆方向.y = 0f;
				}
				else if (this.摇杆角度 >= 22.5f && this.摇杆角度 < 67.5f)
				{
					this.摇杆方向.x = 1f;
					this.摇杆方向.y = 1f;
				}
				else if (this.摇杆角度 >= 67.5f)
				{
					this.摇杆方向.x = 0f;
					this.摇杆方向.y = 1f;
				}
				else if (this.摇杆角度 >= -67.5f && this.摇杆角度 < -22.5f)
				{
					this.摇杆方向.x = 1f;
					this.摇杆方向.y = -1f;
				}
				else if (this.摇杆角度 < -66.5f)
				{
					this.摇杆方向.x = 0f;
					this.摇杆方向.y = -1f;
				}

				this.摇杆水平方向 = 1;
			}
			else
			{
				if (this.摇杆角度 < -67.5f)
				{
					this.摇杆方向.x = 0f;
					this.摇杆方向.y = 1f;
				}
				else if (this.摇杆角度 >= -67.5f && this.摇杆角度 < -22.5f)
				{
					this.摇杆方向.x = -1f;
					this.摇杆方向.y = 1f;
				}
				else if (this.摇杆角度 >= -22.5f && this.摇杆角度 < 22.5f)
				{
					this.摇杆方向.x = -1f;
					this.摇杆方向.y = 0f;
				}
				else if (this.摇杆角度 >= 22.5f && this.摇杆角度 < 67.5f)
				{
					this.摇杆方向.x = -1f;
					this.摇杆方向.y = -1f;
				}
				else if (this.摇杆角度 >= 67.5f)
				{
					this.摇杆方向.x = 0f;
					this.摇杆方向.y = -1f;
				}

				this.摇杆水平方向 = -1;		
			}
		}
		else
		{
			if (this.操作结果.y < 0f)
			{
				this.摇杆方向.x = 0f;
				this.摇杆方向.y = -1f;

				this.摇杆水平方向 = 0;
			}
			else if (this.操作结果.y == 0f)
			{ 
				this.摇杆方向.x = 0f;
				this.摇杆方向.y = 0f;
						
				this.摇杆水平方向 = 0;
			}
			else if (this.操作结果.y > 0f)
			{ 
				this.摇杆方向.x = 0f;
				this.摇杆方向.y = 1f;
						
				this.摇杆水平方向 = 0;
			}
		}
	}
	
	public override void OnEndDrag(PointerEventData eventData)
	{
		// Does not call base.OnEndDrag; it only recenters the knob and clears 摇杆方向.
		base.content.anchoredPosition = Vector2.zero;
		this.摇杆方向 = Vector2.zero;
	}
}
