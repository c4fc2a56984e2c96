/*
 * Plays the assigned clip once on the canvas's VideoPlayer, tracks progress each frame and
 * destroys this GameObject at 98 percent of the clip.
 */
using UnityEngine;
using UnityEngine.Video;

public class 百战水出场 : MonoBehaviour
{

    //变量声明
    public double t = 0;                   //视频播放到了第几秒
    public GameObject vedio;          //视频画布
    public VideoClip vc;          //播放的视频
    VideoPlayer vp;        //视频播放器的组件

    
    //初始化函数
    void Start()
    {
        vp = vedio.GetComponent<VideoPlayer>();


        vp.targetTexture.Release();//解决播放视频是有黑边的问题
        vp.clip = vc; //把视频上传到播放器里
        vp.Play(); //视频播放

    }
    //每帧执行一次
    void Update()
    {
        t = vp.time / vp.clip.length; //当前视频的播放时长/视频的总长度

        // At 4.9 s of a 5 s clip the ratio reaches 0.98 and the object is destroyed.
        if (vp.time / vp.clip.length >= 0.98f)
        {

            Destroy(this.gameObject); //销毁预制体
        }

    }
}
