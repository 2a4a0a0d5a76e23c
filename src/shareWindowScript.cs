/*
 * While the share popup exists, backButton is disabled. Both exit and share re-enable it and
 * destroy the popup, and share first passes the WinGoldEffect coin count on.
 */
using UnityEngine;

public class shareWindowScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject.Find ("backButton").GetComponent<tk2dButton>().enabled = false;
	}
	
	public void exitShareWindow(){
		GameObject.Find ("backButton").GetComponent<tk2dButton>().enabled = true;
		DestroyObject(gameObject);
	}
	public void shareGame(){
		// coinsCount holds the payout last set by resumeTouch.
		shareGameInterface.shareGameUnity(GameObject.Find ("WinGoldEffect").GetComponent<CoinsAnim>().coinsCount);
		
		GameObject.Find ("backButton").GetComponent<tk2dButton>().enabled = true;
		DestroyObject (gameObject);
		
	}
}
