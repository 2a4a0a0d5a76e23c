/*
 * Sends a score to the current Android activity's shareGame method as a decimal string through
 * Unity's Java bridge.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class shareGameInterface {
	[DllImport ("__Internal")]
	private static extern void _shareGame(int shareScore);
	
	public static void shareGameUnity(int shareScore){
		Debug.Log ("share game is called");
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
		jo.Call("shareGame", string.Format("{0:d}",shareScore)); 
	}
}
