/*
 * Bridges the Java splash listener interface named in the base constructor to an ISplashListener;
 * each Java callback passes its arguments unchanged to the matching C# method.
 */
using UnityEngine;

public class SplashCallBack : AndroidJavaProxy
{
    private ISplashListener listener;

	//初始化，用于回传结果
    public SplashCallBack(ISplashListener callback) : base("com.kc.openset.ad.listener.OSETSplashListener")
    {
        listener = callback;
    }

	//回调：开屏显示
	public void onShow()
    {
        listener.OnShow();
    }

	//回调：开屏显示失败
	public void onError(string s, string s1)
    {        
        listener.OnError(s, s1);
    }

	//回调：开屏被点击
	public void onClick()
    {
        listener.OnClick();
    }

	//回调：开屏被关闭
	public void onClose()
    {
        listener.OnClose();
    }
}
