/*
 * Update first fades every live copy and drops entries whose objects Destroy has already removed;
 * then, while openGhoseEffect is on, it counts 生成计时 down to leave a copy every 0.05 s. Turning the
 * effect off zeroes the timer, so the first frame it is back on spawns a copy at once.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 残影：挂在角色身上，openGhoseEffect 打开时每隔一小段时间留下一张角色贴图的拷贝，拷贝逐渐变淡后销毁
/// </summary>
public class 残影 : MonoBehaviour
{
    public bool openGhoseEffect; //是否开启残影

    private const float 生成间隔 = 0.05f;
    private const float 残影时长 = 0.3f;
    private const float 初始透明度 = 0.5f;
    private float 生成计时;
    private SpriteRenderer 角色贴图;
    private readonly List<SpriteRenderer> 残影列表 = new List<SpriteRenderer>();

    private void Update()
    {
        //已留下的残影逐渐变淡，到时由 Destroy 销毁
        for (int i = 残影列表.Count - 1; i >= 0; i--)
        {
            if (残影列表[i] == null)
            {
                残影列表.RemoveAt(i);
                continue;
            }
            Color 颜色 = 残影列表[i].color;
            // Alpha drops by 0.5 every 0.3 s, so a copy reaches 0 just as Destroy removes it after
            // 0.3 s.
            颜色.a = Mathf.Max(0f, 颜色.a - 初始透明度 * Time.deltaTime / 残影时长);
            残影列表[i].color = 颜色;
        }

        if (!openGhoseEffect)
        {
            生成计时 = 0;
            return;
        }
        生成计时 -= Time.deltaTime;
        if (生成计时 <= 0)
        {
            生成计时 = 生成间隔;
            生成残影();
        }
    }

    private void 生成残影()
    {
        if (角色贴图 == null)
        {
            Character 角色 = GetComponent<Character>();
            // Found once and cached: the Character's own 角色贴图 if it is set, otherwise the first
            // SpriteRenderer among the children.
            角色贴图 = 角色 != null && 角色.角色贴图 != null ? 角色.角色贴图 : GetComponentInChildren<SpriteRenderer>();
        }
        if (角色贴图 == null || 角色贴图.sprite == null)
        {
            return;
        }

        GameObject 残影物体 = new GameObject("残影");
        残影物体.transform.position = 角色贴图.transform.position;
        残影物体.transform.rotation = 角色贴图.transform.rotation;
        // The copy has no parent, so the world scale is copied into localScale.
        残影物体.transform.localScale = 角色贴图.transform.lossyScale;
        SpriteRenderer 残影贴图 = 残影物体.AddComponent<SpriteRenderer>();
        残影贴图.sprite = 角色贴图.sprite;
        残影贴图.flipX = 角色贴图.flipX;
        残影贴图.flipY = 角色贴图.flipY;
        残影贴图.sortingLayerName = 角色贴图.sortingLayerName;
        残影贴图.sortingOrder = 角色贴图.sortingOrder - 1;
        残影贴图.color = new Color(角色贴图.color.r, 角色贴图.color.g, 角色贴图.color.b, 初始透明度);
        残影列表.Add(残影贴图);
        Destroy(残影物体, 残影时长);
    }
}
