/*
 * Uses a static flag so its ad logic runs once per application run. If a title ad is cached, it
 * shows it for 3 seconds and removes it. showAd is then called either way.
 */
using UnityEngine;
using System.Collections;

public class showTitleAd : MonoBehaviour {

	private static bool hasShowedAdInGame = false;

	IEnumerator Start() {
		if (hasShowedAdInGame == false)
		{
			hasShowedAdInGame = true;
			if(AdPlugin.isTitleAdHasCached())
			{
				AdPlugin.showTitleAd();

				yield return new WaitForSeconds(3.0f);

				AdPlugin.removeTitleAd();
			}
			AdPlugin.showAd();
		}


		
	}

	// Update is called once per frame
	void Update () {
	
	}

}
