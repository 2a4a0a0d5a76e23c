/*
 * Logo intro: after 0.1 s the logo fades in and grows elastically from a fifth of its size, the
 * back layer sweeps once at 2 s, and the mask starts repeating sweeps at 4 s.
 */
using UnityEngine;

public class LoadingLogo : MonoBehaviour {
	public GameObject logoStart;
	public SweepLightOrig logoBack;
	public SweepLight logoMask;
	// Use this for initialization
	void Start () {
		iTween.FadeFrom(logoStart,iTween.Hash("delay",0.1f,"time",1.9f,"alpha",0));
		iTween.ScaleFrom(logoStart, iTween.Hash("delay",0.1f,"time",1.4f,"scale",logoStart.transform.localScale/5,"easetype",iTween.EaseType.easeOutElastic));
		
		Invoke("LogoStartSweep",2);
		Invoke("LogoMaskSweep",4);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void LogoStartSweep()
	{
		logoBack.sweepTime = 1.5f;
		logoBack.Sweep();
	}
	
	void LogoMaskSweep()
	{
		logoMask.LoopSweep();
	}
}
