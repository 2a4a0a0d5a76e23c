/*
 * Plays the cheer clip a requested number of times with the white frame shown, then falls back to
 * the wait clip and hides the frame.
 */
using UnityEngine;

public class MonsterAnimManager : MonoBehaviour {
	public string waitAnimName;
	public string cheerAnimName;
	public MONSTER_TYPE monster_type;
	tk2dAnimatedSprite animSprite;
	int repeatTimes;
	public GameObject whiteFrame;
	// Use this for initialization
	void Start () {
		animSprite = this.GetComponent<tk2dAnimatedSprite>();
		animSprite.animationCompleteDelegate = AnimationCompleteDelegate;
		whiteFrame.renderer.enabled = false;
	}

	/// <summary>
	/// Each finished clip counts repeatTimes down: startAnimForTimes(3) plays cheer three times,
	/// while 0 or 1 play it once.
	/// </summary>
	void AnimationCompleteDelegate(tk2dAnimatedSprite sprite,int clipId)
	{
		repeatTimes --;
		if(repeatTimes <= 0)
		{
			animSprite.Play(waitAnimName);
			whiteFrame.renderer.enabled = false;
		}
		else
		{
			animSprite.Play(cheerAnimName);
		}
	}
	
	void startAnimForTimes(int times)
	{
		repeatTimes = times;
		animSprite.Play(cheerAnimName);
		whiteFrame.renderer.enabled = true;
	}
	
	void changSpriteAnimation(string animName)
	{
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
