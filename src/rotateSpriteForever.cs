/*
 * Spins the object about z in an endless HOTween sequence. First a 10-second linear relative turn
 * of 350 degrees, then a short tween back to a rotation of 0, so each loop covers one full turn.
 */
using UnityEngine;


public class rotateSpriteForever : MonoBehaviour {

	public float degree_pre_second;

	// Use this for initialization
	void Start () {

		Holoville.HOTween.Sequence mSequence = new Holoville.HOTween.Sequence(new Holoville.HOTween.SequenceParms()
		                                                                      .AutoKill(true)
		                                                                      .Loops(-1)
		                                                                      );
		mSequence.Append(Holoville.HOTween.HOTween.To (
			gameObject.transform, 
			10, 
			new Holoville.HOTween.TweenParms().
			Prop("rotation", new Vector3(0, 0, 350),true).Ease(Holoville.HOTween.EaseType.Linear)
			)
		                 );
		
		// 350 degrees over 10 seconds is 35 degrees per second. The last 10 degrees at that rate
		// take 10/35 s, or about 0.29 s.
		mSequence.Append(Holoville.HOTween.HOTween.To (
			gameObject.transform, 
			10.0f/35.0f, 
			new Holoville.HOTween.TweenParms().
			Prop("rotation", new Vector3(0, 0, 0)).Ease(Holoville.HOTween.EaseType.Linear)
			)
		                 );
		mSequence.Play();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
