/*
 * Animates the material's _Progress from 1 to 0 twice per sweep; LoopSweep repeats a sweep every
 * 2.5 s after 0.5 s.
 */
using UnityEngine;

public class SweepLight : MonoBehaviour {
	public float sweepTime = 0.6f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void LoopSweep()
	{
		InvokeRepeating("Sweep", 0.5f, 2.5f);
	}
	
	void Sweep()
	{
		iTween.ValueTo(this.gameObject,iTween.Hash("easetype","linear","from",1,"to",0,"time",sweepTime,"onUpdate","SetProgress"));
		// Delayed by sweepTime, so the second pass starts as the first ends.
		iTween.ValueTo(this.gameObject,iTween.Hash("easetype","linear","from",1,"to",0,"delay",sweepTime,"time",sweepTime,"onUpdate","SetProgress"));
	}
	
	void SetProgress( float progress)
	{
		this.renderer.material.SetFloat("_Progress",progress);
	}
}
