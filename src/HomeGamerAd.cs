using UnityEngine;

public class HomeGamerAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Only iOS builds call into native code; on other platforms this call does nothing.
		HomeGamerAdPlugin.showHomeGamerAd();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
