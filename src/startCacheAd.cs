using UnityEngine;

public class startCacheAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AdPlugin.startTitleCache();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
