/*
 * Bridges the Java interstitial listener interface named in the base constructor to an
 * IInsertListener; each Java callback forwards its arguments unchanged to the matching C# method.
 */
using UnityEngine;

public class InsertCallBack : AndroidJavaProxy
{
    private IInsertListener listener;

	//初始化，用于回传结果
    public InsertCallBack(IInsertListener callback) : base("com.kc.openset.ad.listener.OSETInterstitialListener")
    {
        listener = callback;
    }

	//回调：插屏显示
	public void onShow()
    {
        listener.OnShow();
    }

	//回调：插屏被点击
	public void onClick()
    {
        listener.OnClick();
    }

	//回调：插屏关闭
	public void onClose()
    {
        listener.OnClose();
    }

	//回调：拉取插屏广告错误
	public void onError(string code, string e)
    {        
        listener.OnError(code, e);
    }
}
