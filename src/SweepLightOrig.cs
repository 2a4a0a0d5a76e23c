using UnityEngine;

public class SweepLightOrig : MonoBehaviour {
	public float sweepTime = 0.6f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Sweep()
	{
		// Runs _Progress from 0 up to 1, the reverse of the other sweeps, once per call.
		iTween.ValueTo(this.gameObject,iTween.Hash("easetype","linear","from",0,"to",1,"time",sweepTime,"onUpdate","SetProgress"));
	}
	
	void SetProgress( float progress)
	{
		this.renderer.material.SetFloat("_Progress",progress);
	}
}
