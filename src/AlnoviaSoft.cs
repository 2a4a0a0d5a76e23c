using UnityEngine;

public class AlnoviaSoft : MonoBehaviour {
	public float sweepTime = 1.2f;
	// Use this for initialization
	void Start () {
		Invoke("Sweep",5);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void LoopSweep()
	{
		// The first sweep comes 0.5 s after the call, then one every 2.5 s. This runs on top of
		// the single sweep Start schedules at 5 s.
		InvokeRepeating("Sweep", 0.5f, 2.5f);
	}
	
	void Sweep()
	{
		iTween.ValueTo(this.gameObject,iTween.Hash("easetype","linear","from",1,"to",0,"time",sweepTime,"onUpdate","SetProgress"));
	}
	
	void SetProgress( float progress)
	{
		this.renderer.material.SetFloat("_Progress",progress);
	}
}
