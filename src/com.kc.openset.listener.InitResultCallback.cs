/*
 * Bridges the Java init listener to an IInitResultListener; construction logs a message, and both
 * callbacks forward straight to the listener.
 */
using UnityEngine;

public class InitResultCallback : AndroidJavaProxy
{
    private IInitResultListener listener;
	
	//实例化，用于回传结果
    public InitResultCallback(IInitResultListener callback) : base("com.kc.openset.listener.OSETInitListener")
    {
        listener = callback;
        UnityEngine.Debug.Log("晚风 InitResultCallback init");
    }

	//回调：初始化错误
    public void onError(string message)
    {
        listener.OnError(message);
    }
	
	//回调：初始化成功
    public void onSuccess()
    {
        listener.OnSuccess();
    }
}
