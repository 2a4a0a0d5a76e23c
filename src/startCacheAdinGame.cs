using UnityEngine;

public class startCacheAdinGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AdPlugin.startCacheInGameAd();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
