/*
 * Pooled effect object: Awake caches the child SpriteRenderer, the spawner calls 初始化 to record the
 * prefab's scale and owner, and the effect later goes back to ObjectPool either at once or after a
 * delay, with that scale restored first. It can also play clips from its own audio list and jump
 * its Animator to a given frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class 纯特效脚本 : MonoBehaviour
{

    //以下换角时要修改
    //==================
    public string 特殊功能;
    public int 特殊序号;
    //==================

    public float 持续时间;
    public float 消失时间;
    public float 飞行时间;
    public bool 是否触发;

    private Color 颜色;
    public bool 是否定时销毁;
    private SpriteRenderer 贴图;
    public Character 绑定角色;

    //特效大小基本上都需要调整，调节玩再存这里
    public Vector2 原始大小;

    [Header("特殊赋值部分")]
    //换角时要修改
    //=============
    public List<AudioClip> 特效音频 = new List<AudioClip>();
    //=============


    private void Awake()
    {
        贴图 = this.GetComponentInChildren<SpriteRenderer>();
    }

    void Start()
    {
        颜色 = 贴图.color;
    }

    protected virtual void Update()
    {
    }

    //初始化放在生成器里
    public void 初始化(Character 绑定角色,GameObject 特效实体)
    {
        是否定时销毁 = false;
        // This writes into the component on 特效实体 rather than this one. The scale saved here is
        // what both return paths restore.
        特效实体.GetComponent<纯特效脚本>().原始大小 = 特效实体.transform.localScale;
        特效实体.GetComponent<纯特效脚本>().绑定角色 = 绑定角色;
    }

    public void 对象池销毁()
    {
        transform.localScale = new Vector3(原始大小.x, 原始大小.y, 1);

        // The pool parent is found by name: an instance named X(Clone) goes under the scene object
        // named XPool, so that object must exist.
        this.gameObject.transform.parent = GameObject.Find(this.gameObject.name.Replace("(Clone)", string.Empty) + "Pool").transform;
        
        ObjectPool.Instance.PushObject(this.gameObject);
    }


    public void 定时销毁(float time)
    {
        // A delay coroutine is started only while 是否定时销毁 is false, and 初始化 resets it to false.
        if (是否定时销毁 == false)
        {
            StartCoroutine(定时销毁协程(time));
        }
    }

    private IEnumerator 定时销毁协程(float time)
    {
        yield return new WaitForSeconds(time);
        transform.localScale = new Vector3(原始大小.x, 原始大小.y, 1);

        this.gameObject.transform.parent = GameObject.Find(this.gameObject.name.Replace("(Clone)", string.Empty) + "Pool").transform;

        ObjectPool.Instance.PushObject(this.gameObject);
    }


    public void 播放音效(int 音频索引)
    {
        // Indices at or past the list's count are ignored.
        if (特效音频.Count > 音频索引)
        {
            音频管理脚本.Instance.播放音频(特效音频[音频索引], 1f);
        }
    }

    public void 特效转阶段(string 动画, int 动画帧)
    {
        //注意：切换动画的时候，动画控制器自动加载当前动画第一帧，导致判定异常
        //需要在切换动画时，将战斗状态直接转对应动画的起始帧状态
        Animator 当前动作 = this.GetComponent<Animator>();
        foreach (AnimationClip 动画片段 in 当前动作.runtimeAnimatorController.animationClips)
        {
            if (动画片段.name == 动画)
            {
                // This turns a frame number into normalized time. A 12 fps clip 1 second long has
                // 12 frames, so frame 6 gives 6 / 12 = 0.5, played on layer 0.
                float 设定动画帧 = 动画帧 / (动画片段.frameRate * 动画片段.length);
                当前动作.Play(动画, 0, 设定动画帧);
                break;
            }
        }
    }
}
