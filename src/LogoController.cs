using UnityEngine;
using System.Collections;

public class LogoController : MonoBehaviour {
	public GameObject logo;
	public GameObject logoBack;
	public GameObject alnoviaSoft;
	bool loadFinish;
	bool sweepTwice;
	bool noScale = true;
	// Use this for initialization
	IEnumerator Start () {
		Invoke("SweepTwice",9f);
		
		iTween.FadeTo(alnoviaSoft, iTween.Hash("delay",3.5f,"time",1f,"alpha",1));
		
		yield return new WaitForSeconds(0.2f);
		Application.backgroundLoadingPriority = ThreadPriority.High;
		//the first parameter of LoadLevel is the name which you must add build for
		AsyncOperation async = Application.LoadLevelAsync("start");
		yield return async;
		loadFinish = true;
	}

	// Update is called once per frame
	void Update () {
		if(loadFinish && sweepTwice && noScale)
		{
			noScale = false;
			iTween.ScaleTo(logo, iTween.Hash("time",0.5f,"scale",logo.transform.localScale/2,"easetype",iTween.EaseType.easeInBack));
			iTween.ScaleTo(logoBack, iTween.Hash("time",0.5f,"scale",logoBack.transform.localScale/2,"easetype",iTween.EaseType.easeInBack));
			// This MoveTo has no target and serves as a 0.5 s timer, so LoadGameMenu runs as the
			// shrink ends.
			iTween.MoveTo(this.gameObject,iTween.Hash("time",0.5f,"oncomplete","LoadGameMenu"));
		}
	}
	
	void SweepTwice(){
		sweepTwice = true;
	}
	
	void LoadGameMenu(){
		Application.LoadLevel("menuScene");
		Destroy(this.gameObject);
	}
}
