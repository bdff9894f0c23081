/*
 * Bridges game code to the Android activity reached through UnityPlayer.currentActivity for
 * purchases, coin reset, feedback, the exit dialog and a package-name check. openPay records which
 * object and method should hear the result, and payRet later delivers that message once and clears
 * it. In the Windows editor, purchases go to a Purchase component on an object tagged
 * "AndroidToU3d", and the other activity calls return without doing anything.
 */
using System;
using UnityEngine;

public class U3dCallAndroid
{
	/// <summary>
	/// Pending purchase callback target, set by openPay and consumed by payRet. A second openPay
	/// before payRet replaces the first target.
	/// </summary>
	public static GameObject payObj;
	public static string payRetMethod;
	
	public static bool bHideAdmob = false;
	//防邮件包，验证包名是否是正确的包名
	public static bool bOK = true;
	public static string verifyInfo = string.Empty;
	
	public static bool CheckPackageName()
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		
		string packName = androidJavaObject.Call<string>("getPackageName");
		// This is an exact, case-sensitive comparison against the fixed package name.
		return "com.zh.fs".Equals(packName);
	}
	
	public static void openPay(string itemname, GameObject obj, string method)
	{
		payObj = obj;
		payRetMethod = method;


        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
       
            // The editor path needs an object with this tag and a Purchase component in the scene,
            // or this line throws.
            Purchase purch = GameObject.FindGameObjectWithTag("AndroidToU3d").GetComponent<Purchase>();
            purch.PayItem(itemname);
        }

        else
        {
            AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("currentActivity");
            activity.Call("openPay", new object[] { itemname });
        }
	}
	
	public static void payRet()
	{
		// Clearing both fields makes repeated payRet calls do nothing until the next openPay.
		if(null != payRetMethod && null != payObj)
		{
			payObj.SendMessage(payRetMethod);
			payRetMethod = null;
			payObj = null;
		}
	}
	
	public static void resetCoinsTmp()
	{
		if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			return;
			
		}

        AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("resetCoinsTmp");
	}
	
	public static void FeedBack()
	{
		if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			return;
		}
		AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("currentActivity");
		activity.Call("FeedBack");
	}
	
	public static void Exit()
	{
		if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			return;
		}
		AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("currentActivity");
		activity.Call("OpenExitDialog");
	}
}
