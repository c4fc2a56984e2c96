/*
 * When its clip has stopped and no global pause is flagged, resets the volume to 1, returns the
 * object to the pool and disables itself.
 */
using UnityEngine;

public class 音频销毁脚本 : MonoBehaviour
{
    public AudioSource 音频源;
    public bool 是否全局暂停;
    private void Start()
    {
        音频源 = GetComponent<AudioSource>();
    }

    void FixedUpdate()
    {
        if (!音频源.isPlaying && !是否全局暂停)
        {
            音频源.volume = 1;
            是否全局暂停 = false;
            ObjectPool.Instance.PushObject(gameObject);
            enabled = false;
        }
    }
}
