using UnityEngine;
using System.Runtime.InteropServices;

public class HomeGamerAdPlugin {
	
	#if UNITY_IPHONE 
	[DllImport("__Internal")]
	private static extern void _showHomeGamerAd();
	#endif
	
	public static void showHomeGamerAd(){
		#if UNITY_IPHONE
		_showHomeGamerAd();
		#endif	
	}
}
