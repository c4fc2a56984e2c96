using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 摇杆控制类,方向，力度
/// </summary>
public class 摇杆脚本 : ScrollRect
{
    /// <summary>
    /// 摇杆半径
    /// </summary>
    public float 摇杆半径;
    /// <summary>
    /// Unit vector of the drag, or zero when released.
    /// </summary>
    public Vector2 摇杆方向;
    /// <summary>
    /// How far the stick is pushed, as a fraction of the radius from 0 to 1.
    /// </summary>
    public float 摇杆距离;

    protected override void Start()
    {
        base.Start();
        //根据自身的尺寸计算摇杆半径
        摇杆半径 = (transform as RectTransform).sizeDelta.x * 0.45f;
    }

    //拖拽摇杆的时候触发
    public override void OnDrag(PointerEventData eventData)
    {
        // While dragging, the radius is 0.45 of the width, as set in Start. For example, a width of
        // 200 gives a radius of 90.
        摇杆半径 = (transform as RectTransform).sizeDelta.x * 0.45f;
        //让子物体Content跟随父物体Viewport中心点方向并限制范围
        base.OnDrag(eventData);
        //因为子物体Content是Viewport的中心点进行移动，所以得到子物体坐标后再进行限制范围是正确的
        Vector2 pos = base.content.anchoredPosition;
        //确定只能在半径范围内进行移动，超出半径则设置为半径的边缘
        if (pos.magnitude > 摇杆半径)
        {
            //设置的方向为pos的单位向量乘以半径
            pos = pos.normalized * 摇杆半径;
            //设置子物体Content摇杆位置，因为摇杆的拖拽时可能会在半径外进行拖拽所以需要进行限制
            SetContentAnchoredPosition(pos);
        }

        // Distance stays at most 1 because the position is clamped to the radius just above.
        摇杆方向 = new Vector2(pos.normalized.x, pos.normalized.y);

        //除以半径,作为力度比例
        摇杆距离 = pos.magnitude / 摇杆半径;
    }
    //结束拖拽摇杆时触发
    public override void OnEndDrag(PointerEventData eventData)
    {

        //设置到摇杆父物体Viewport的中心点
        //回到中心点
        base.content.anchoredPosition = Vector2.zero;
        摇杆方向 = Vector2.zero;
        摇杆距离 = 0;
    }
}
