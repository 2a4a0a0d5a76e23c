/*
 * Switches scenes for UI buttons. Each handler kills all HOTween tweens first, then loads a scene
 * by name, so no tween outlives the objects the load destroys. exitGame only quits the
 * application.
 */
using UnityEngine;

public class ChangLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void goMenu () {

		Holoville.HOTween.HOTween.Kill();
		Application.LoadLevel("menuScene");
	}

	public void playGame () {
		Holoville.HOTween.HOTween.Kill();
		Application.LoadLevel("gameScene");
	}


	public void goInfoScene () {
		Holoville.HOTween.HOTween.Kill();
		Application.LoadLevel("infoScene");
	}

	public void goHelpScene () {
		Holoville.HOTween.HOTween.Kill();
		Application.LoadLevel("helpScene");
	}

	public void goShopScene () {
		Holoville.HOTween.HOTween.Kill();
		Application.LoadLevel("shopScene");
	}
	
	public void goAdTestScene () {
		Holoville.HOTween.HOTween.Kill();
		// Each name must match a scene in the build settings, or LoadLevel fails.
		Application.LoadLevel("AdmobTestscene");
	}

	public void exitGame () {
		Application.Quit();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
