using UnityEngine;
using System.Runtime.InteropServices;
 
public class AdPlugin {
	
	#if UNITY_IPHONE  
	[DllImport("__Internal")]
	private static extern void _showAdLong();
	
	[DllImport("__Internal")]
	private static extern void _hideAdLong();

	[DllImport("__Internal")]
	private static extern void _purchaseGold();
	
	[DllImport("__Internal")]
	private static extern bool _isTitleAdHasCachedXcode();
	
	[DllImport("__Internal")]
	private static extern bool _startCacheTitleAdXcode();
	
	[DllImport("__Internal")]
	private static extern void _removeTitleAdXcode();
	
	[DllImport("__Internal")]
	private static extern void _showTitleAdXcode();
	
	[DllImport("__Internal")]
	private static extern void _startCacheInGameAd();
	
	#endif
	
	public static void showAd (){
		Debug.Log("showAd_called");
		
		#if UNITY_ANDROID
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("showAdview", "");
		#endif
		
		#if UNITY_IPHONE
		_showAdLong();
		#endif	
	}
	
	
	public static void hideAd ()
	{
		Debug.Log("hideAd_called");
	}
	
	public static void purchaseGold()
	{
	}
	
	public static bool isTitleAdHasCached()
	{
		return false;
	}
	
	public static bool startTitleCache()
	{
		return false;
	}
	
	public static void removeTitleAd()
	{
	}
	
	public static void showTitleAd()
	{
	}
	
	public static void startCacheInGameAd()
	{
	}
} 
