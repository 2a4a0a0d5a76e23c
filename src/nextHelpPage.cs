/*
 * Drives a two-page help screen. The shared VARIABLE_DEFINER.helpFrameIndex picks the sprite, and
 * increaseHelpFrame and decreaseHelpFrame step it within 1 to 2 before redrawing. refreshHelpFrame
 * also swaps button sprites so the button that cannot move further shows its pressed look in every
 * state. The first redraw runs 0.1 seconds after Start.
 */
using UnityEngine;
using Holoville.HOTween;

public class nextHelpPage : MonoBehaviour {

	private tk2dButton preButton,nextButton;
	private int frameMax=2;
	private int frameMin=1;
	// Use this for initialization
	void Start () {
		VARIABLE_DEFINER.helpFrameIndex = frameMin;
		nextButton = GameObject.Find ("nextHelp").GetComponent<tk2dButton>();
		preButton = GameObject.Find ("preHelp").GetComponent<tk2dButton>();
		// An empty 0.1-second sequence serves as a timer for the first refresh.
		Sequence seq = new Sequence(new SequenceParms().AutoKill(true).OnComplete(refreshHelpFrame));
		seq.AppendInterval(0.1f);
		seq.Play();
	}
	void refreshHelpFrame(){
		GameObject sprite = GameObject.Find ("helpSprite");
		tk2dSprite this_sprite = sprite.GetComponent<tk2dSprite>();
		// Index 1 gives "Help01". A two-digit index would give "Help010", since only "0" is
		// prefixed.
		string name = string.Format("Help0{0:d}",VARIABLE_DEFINER.helpFrameIndex);
		int id = this_sprite.GetSpriteIdByName(name);
		this_sprite.spriteId = id;
		// On the last page, next shows push_next in every state, and previous returns to "next" as
		// its up sprite.
		if(VARIABLE_DEFINER.helpFrameIndex>=frameMax){
			nextButton.buttonDownSprite = "push_next";
			nextButton.buttonUpSprite = "push_next";
			nextButton.buttonPressedSprite = "push_next";
			nextButton.UpdateSpriteIds();
			// UpdateSpriteIds turns the names into ids, and setting the sprite to the up id makes
			// the change visible at once.
			nextButton.sprite.spriteId = nextButton.buttonUpSpriteId;
			
			preButton.buttonDownSprite = "push_next";
			preButton.buttonUpSprite = "next";
			preButton.buttonPressedSprite = "push_next";
			preButton.UpdateSpriteIds();
			preButton.sprite.spriteId = preButton.buttonUpSpriteId;
		}else if(VARIABLE_DEFINER.helpFrameIndex<=frameMin){
			nextButton.buttonDownSprite = "push_next";
			nextButton.buttonUpSprite = "next";
			nextButton.buttonPressedSprite = "push_next";
			nextButton.UpdateSpriteIds();
			nextButton.sprite.spriteId = nextButton.buttonUpSpriteId;
			
			preButton.buttonDownSprite = "push_next";
			preButton.buttonUpSprite = "push_next";
			preButton.buttonPressedSprite = "push_next";
			preButton.UpdateSpriteIds();
			preButton.sprite.spriteId = preButton.buttonUpSpriteId;
		}
	}
	void increaseHelpFrame(){
		if(VARIABLE_DEFINER.helpFrameIndex>=frameMax){
			return;
		}
		VARIABLE_DEFINER.helpFrameIndex++;
		VARIABLE_DEFINER.helpFrameIndex = Mathf.Min(VARIABLE_DEFINER.helpFrameIndex,frameMax);
		refreshHelpFrame();
	}
	void decreaseHelpFrame(){
		if(VARIABLE_DEFINER.helpFrameIndex<=frameMin){
			return;
		}
		VARIABLE_DEFINER.helpFrameIndex--;
		VARIABLE_DEFINER.helpFrameIndex = Mathf.Max(VARIABLE_DEFINER.helpFrameIndex,frameMin);
		refreshHelpFrame();
	}
	// Update is called once per frame
	void Update () {
	}
}
