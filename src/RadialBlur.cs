/*
 * Full-screen post effect with one material slot. Each effect method sets the material and
 * duration only when no effect is running. Update counts the duration down and animates the wave
 * or hue parameters. OnRenderImage blits through the material while an effect is enabled. A
 * request made while an effect is active is ignored.
 */
using UnityEngine;

[ExecuteInEditMode]

public class RadialBlur : MonoBehaviour
{
    public Material _material;
    public float 持续时间;
    [Range(0, 20)] public float 模糊强度;
    [Range(0, 20)] public float 波动等级;
    [Range(0, 20)] public float 波动总时间;
    public bool 是否启用;
    public Material 径向模糊材质, 反色材质,黑白化材质,波动材质,色相分离材质,黑白闪材质;
    /// <summary>
    /// With no enabled effect or no material, the frame is copied unchanged, so the camera image is
    /// never lost.
    /// </summary>
    void OnRenderImage(RenderTexture src, RenderTexture dest)
    {
        if (是否启用)
        {
            if (_material != null)
            {
                _material.SetFloat("_BlurAmount", 模糊强度);
                Graphics.Blit(src, dest, _material);
            }
            else
            {
                Graphics.Blit(src, dest);
            }
        }
        else Graphics.Blit(src, dest);
    }

    public void Update()
    {
        if (持续时间 > 0 && 是否启用)
        {
            持续时间 -= Time.deltaTime;
            if (_material == 波动材质)
            {
                // Strength fades linearly to zero: level 5 and a 2 s total with 1 s left gives
                // 2.5.
                _material.SetFloat("_WaveStrength",波动等级*(持续时间/波动总时间));
            }
            else if (_material == 色相分离材质)
            {
                // Intensity rises from 0 toward 1 over the effect: 1 s left of 2 s gives 0.5.
                _material.SetFloat("_TotalIntensity", 1-(持续时间 / 波动总时间));
            }
            if (持续时间 <= 0)
            {
                是否启用 = false;
            }
        }
    }
    public void 径向模糊(float 强度, float 时间)
    {
        // Radial blur, wave and hue split also require the global motion-blur setting to be on.
        if (!是否启用&& 全局管理脚本.Instance.是否动态模糊)
        {
            _material = 径向模糊材质;
            模糊强度 = 强度;
            _material.SetFloat("_BlurAmount", 模糊强度);
            持续时间 = 时间;
            是否启用 = true;
        }
    }

    public void 反色(float 时间)
    {
        if (!是否启用)
        {
            _material = 反色材质;
            持续时间 = 时间;
            是否启用 = true;
        }
    }
    public void 黑白化(float 时间)
    {
        if (!是否启用)
        {
            _material = 黑白化材质;
            持续时间 = 时间;
            是否启用 = true;
        }
    }
    public void 黑白闪(float 时间)
    {
        if (!是否启用)
        {
            _material = 黑白闪材质;
            持续时间 = 时间;
            是否启用 = true;
        }
    }
    public void 波动(float 时间, float 波动等级)
    {
        if (!是否启用 && 全局管理脚本.Instance.是否动态模糊)
        {
            this.波动等级 = 波动等级;
            波动总时间 = 时间;
            _material = 波动材质;
            持续时间 = 时间;
            是否启用 = true;
        }
    }
    public void 色相分离(float 时间)
    {
        if (!是否启用 && 全局管理脚本.Instance.是否动态模糊)
        {
            波动总时间 = 时间;
            _material = 色相分离材质;
            持续时间 = 时间;
            是否启用 = true;
        }
    }
}
