/*
 * Singleton sound player: it gets a player object from ObjectPool, scales the requested volume by
 * the global effect volume, starts the clip and enables the player's return-to-pool script.
 */
using UnityEngine;

public class 音频管理脚本 : MonoBehaviour
{
    public GameObject 音频播放器预制体;
    public static 音频管理脚本 Instance { get; private set; }
    private void Awake()
    {
        if (Instance != null)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
    }

    public GameObject 播放音频(AudioClip 音频, float 音量)
    {
        // When the global effect volume is zero, nothing plays and null is returned.
        if (全局管理脚本.Instance.音效音量 != 0)
        {
            GameObject 音频播放器;
            AudioSource 音频源;
            音频播放器 = ObjectPool.Instance.GetObject(音频播放器预制体);
            音频源 = 音频播放器.GetComponent<AudioSource>();
            音频源.volume = 音量 * 全局管理脚本.Instance.音效音量;
            音频源.clip = 音频;
            音频源.Play();
            音频播放器.GetComponent<音频销毁脚本>().enabled = true;
            return 音频播放器;
        }
        else return null;
    }
}
