/*
 * Once its sprite animation finishes, the object moves to (0, 1.4, -6.2) while shrinking to half
 * scale over 1 second, then fades out over another second. Afterwards it resets its position,
 * scale and colour, then sends TouchTable either addAdClickedGold or addTimeRewardGold depending
 * on isAddAdGold.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class rewardGoldAnimManager : MonoBehaviour {
	private tk2dAnimatedSprite animSprite;
	public bool isAddAdGold;
	public Hashtable dic;
	Sequence seq;
	// Use this for initialization
	void Start () {
		animSprite = GetComponent<tk2dAnimatedSprite>();
		animSprite.animationCompleteDelegate = this.AnimationCompleteDelegate;
	}
	void AnimationCompleteDelegate(tk2dAnimatedSprite sprite, int clipId)
    {		
		seq = new Sequence(new SequenceParms().OnComplete(moveThisAwayAndAddGold).AutoKill(true));
		seq.Append(HOTween.To(gameObject.transform,1.0f,new TweenParms().Prop("position",new Vector3(0,1.4f,-6.2f)).Prop("localScale",new Vector3(0.5f,0.5f,0.5f))));
		seq.Append(HOTween.To(animSprite,1.0f,new TweenParms().Prop("color",new Color(1.0f,1.0f,1.0f,0.0f))));
		seq.Play();
	}
	void moveThisAwayAndAddGold(){
		// Parked at (10, 10, 10) with full scale and opaque colour so the next play starts from a
		// clean state.
		transform.position = new Vector3(10,10,10);
		gameObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		animSprite.color = new Color(1.0f,1.0f,1.0f,1.0f);
		if(isAddAdGold){
		GameObject.Find ("TouchTable").SendMessage("addAdClickedGold");
		}else{
		GameObject.Find ("TouchTable").SendMessage("addTimeRewardGold");
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
