/*
 * Handles taps on the betting table. A ray from a single touch or a mouse click picks either a
 * monster button or the go button. A monster tap deducts one stake from the saved gold and adds a
 * bet on that monster. A go tap starts the slot machine and blocks input until
 * isSlotMachineNotRuning_q is true again. resumeTouch takes the winning monster type, computes the
 * payout, updates the labels and marks the bets to be cleared on the next monster tap, or to be
 * charged again if go is pressed first. Reward gold is saved at once, while the shown amount
 * counts up to it through a HOTween tween in stepGoldNow.
 */
using UnityEngine;
using Holoville.HOTween;

public class TouchControllerAndLabelManager : MonoBehaviour {
	/// <summary>
	/// Duration in seconds of the gold count-up tween started by stepGoldNow.
	/// </summary>
	const float HotweenTime = 1.0f;
	/// <summary>
	/// Countdown between score ticks during the gold tween. It resets to 0.02 seconds each time it
	/// drops below zero, so a tick happens at most once per frame and roughly every 0.02 seconds.
	/// </summary>
	float HotweenTicker = 0.02f;
	int gameCount;
	public GameObject[] btns;
	public GameObject btnGo;
	/// <summary>
	/// Bet count per monster type, indexed by the integer value of MONSTER_TYPE. Index 0 is unused,
	/// and dealWithTouch stops adding bets to a type once it reaches 99.
	/// </summary>
	int [] wagerdMonsterNow;
	/// <summary>
	/// Total gold staked in the current round. If go is pressed again without new bets, this amount
	/// is charged again.
	/// </summary>
	int wager=0;
	int winGold=0;
	/// <summary>
	/// Public so HOTween can tween it by name in stepGoldNow. It lags behind the saved gold while a
	/// count-up runs.
	/// </summary>
	public int player_show_gold_now=0;
	HOMELabel[]wagerdMonsterLabels;
	HOMELabel stakeGoldTickerLabel;
	HOMELabel coinNowLabel;
	HOMELabel highGoldLabel;
	HOMELabel lastWinLabel;
	/// <summary>
	/// Set once a round result arrives. The next monster tap then wipes the old bets, while a go
	/// press replays them for the same wager.
	/// </summary>
	bool clearWagerWhenTouch=false;
	/// <summary>
	/// Seconds left before the reward collect animation plays.
	/// </summary>
	float rewardTime;
	
	HOMELabel rewardGoldTimerLabel;
		
	public Vector3 rewardGoldPosition;
	
	public Object DecreaseScoreEffect;
	public Object addScoreEffect;
	public Object AdShowObject;
	public Object tipGoldLessObject;
	public Object shareWindow;
	
	public AudioClip scoreSoundEffect;
	public AudioClip scoreEndEffect;
	public AudioClip pourSoundEffect;
	public AudioClip goClickEffect;
	
	public AudioClip winEffect;
	public AudioClip lostEffect;
	
	// Use this for initialization
	void Start () {
		VARIABLE_DEFINER.isSlotMachineNotRuning_q = true;
		gameCount=0;
		clearWagerWhenTouch=false;
		// Sized MAX_MONSTER_TYPE + 1 so monster type values starting at 1 can index the array
		// directly.
		wagerdMonsterNow = new int[CONSTANT_DEFINER.MAX_MONSTER_TYPE + 1];
		wagerdMonsterLabels = new HOMELabel[CONSTANT_DEFINER.MAX_MONSTER_TYPE + 1];
		// Scene object names of each monster's bet label. Entry 0 is empty to keep the 1-based
		// indexing.
		string [] labelName = new string[CONSTANT_DEFINER.MAX_MONSTER_TYPE + 1]{"","LabelStakeNumLaJiaoHomeLabel",
										"LabelStakeNumNanGuaHomeLabel",
										"LabelStakeNumQieZiHomeLabel",
										"LabelStakeNumBaiCaiHomeLabel",
										"LabelStakeNumTuDouHomeLabel",
										"LabelStakeNumXiHongShiHomeLabel",
										"LabelStakeNumQianDaiHomeLabel",
										"LabelStakeNumXingXingHomeLabel" };
		PrisalorSaveFile.Instance().reLoadAllData();
		winGold=0;
		wager=0;
		player_show_gold_now=PrisalorSaveFile.Instance().player_gold_now;
		for(int i=1;i<=CONSTANT_DEFINER.MAX_MONSTER_TYPE;i++){
			wagerdMonsterLabels[i] = GameObject.Find(labelName[i]).GetComponent<HOMELabel>();
		}
		
		stakeGoldTickerLabel = GameObject.Find ("LabelStakeGoldTickerHomeLabel").GetComponent<HOMELabel>();
		coinNowLabel = GameObject.Find ("LabelCoinNowHomeLabel").GetComponent<HOMELabel>();
		highGoldLabel = GameObject.Find ("LabelHighestGameWinHomeLabel").GetComponent<HOMELabel>();
		lastWinLabel = GameObject.Find ("LabelLastGameWinHomeLabel").GetComponent<HOMELabel>();
		
		rewardTime = CONSTANT_DEFINER.REWARD_TIME;
		rewardGoldTimerLabel = GameObject.Find ("LabelAddGoldTickerHomeLabel").GetComponent<HOMELabel>();
		refreshAllLabel();
		// Go stays unclickable until the first bet enables it.
		btnGo.GetComponent<BoxCollider>().enabled = false;
		
		// soundOn defaults to 1, meaning on, when no preference is stored.
		PrisalorSaveFile.Instance().soundOn = PlayerPrefs.GetInt("soundOn",1);
	}
	void dealWithTouch(Ray ray){
		if (VARIABLE_DEFINER.isInGamePurchasing)
		{
			return;
		}
		RaycastHit hit;
		if(Physics.Raycast(ray,out hit ))
		{
			for(int i=0;i<btns.Length;i++){
				if(hit.collider.gameObject == btns[i]){
					// Each tap costs STAKE_GOLD_PER_TIME. With less saved gold, the not-enough tip
					// appears instead and nothing changes.
					if(PrisalorSaveFile.Instance().player_gold_now>=CONSTANT_DEFINER.STAKE_GOLD_PER_TIME){
					// On the first tap after a round, the previous bets and wager are zeroed
					// before the new bet is counted.
					if(clearWagerWhenTouch==true){
						clearWagerWhenTouch =false;
						wager=0;
						for(int i1=1;i1<=CONSTANT_DEFINER.MAX_MONSTER_TYPE;i1++){
							wagerdMonsterNow[i1]=0;
						}
					}
					MonsterAnimManager manTemp = hit.collider.gameObject.GetComponent<MonsterAnimManager>();
					// Once a monster has 99 bets, further taps on it are ignored and cost nothing.
					if(wagerdMonsterNow[(int)manTemp.monster_type]<99 ){
						for(int i1=0;i1<btns.Length;i1++){
							btns[i1].GetComponent<MonsterAnimManager>().whiteFrame.renderer.enabled=false;
						}
					
					PrisalorSaveFile.Instance().player_gold_now-=CONSTANT_DEFINER.STAKE_GOLD_PER_TIME;
					
					wager+=CONSTANT_DEFINER.STAKE_GOLD_PER_TIME;
					hit.collider.gameObject.SendMessage("startAnimForTimes",3);
					
					wagerdMonsterNow[(int)manTemp.monster_type]++;
					// Stops any running count-up on this object so it cannot overwrite
					// player_show_gold_now after it is set below.
					HOTween.Kill (this);
					player_show_gold_now = PrisalorSaveFile.Instance().player_gold_now;
					Debug.Log(player_show_gold_now);
					refreshAllLabel();
					
					tk2dAnimatedSprite animSprite = btnGo.GetComponent<tk2dAnimatedSprite>();
					btnGo.GetComponent<BoxCollider>().enabled = true;
					
					animSprite.Play("GoAnim");
					{
					
					// A floating "-stake" label starts at the tapped button, rises 0.5 units and
					// fades to half alpha over 0.9 seconds, and is destroyed after 1 second.
					GameObject Obj = Instantiate(DecreaseScoreEffect)as GameObject;
					
					Obj.transform.position = new Vector3(hit.collider.gameObject.transform.position.x,hit.collider.gameObject.transform.position.y,Obj.transform.position.z);
					HOMELabel MoveLabel = Obj.GetComponent<HOMELabel>();
					MoveLabel.setString(string.Format("-{0:d}",CONSTANT_DEFINER.STAKE_GOLD_PER_TIME));
					Destroy(Obj,1.0f);
					Obj.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
					Sequence ssq = new Sequence(new SequenceParms().AutoKill(true));
					ssq.Append(HOTween.To(Obj.transform,0.9f,new TweenParms().Prop("position",new Vector3(0.0f,0.5f,0.0f)+MoveLabel.transform.position).Ease(EaseType.EaseOutCirc)));
					
					HOTween.To(MoveLabel,0.9f,new TweenParms().Prop("color",new Color(1.0f,1.0f,1.0f,0.5f)));
					ssq.Play();
					}
					
					if(PrisalorSaveFile.Instance().soundOn==1){
					GameObject.Find (GlobalGameObjectName.simpleAudioManagerObject).audio.PlayOneShot(pourSoundEffect);
					}
					}
					}else{
						tipGoldisNotEnough();
					}
				}
			}
			// If clearWagerWhenTouch is still set, no bet was placed since the last round, so the
			// old bets replay and the wager is charged again. For example, 3 bets at a stake of 10
			// charge 30.
			if(hit.collider.gameObject == btnGo){
				bool toStart = true;
				if(clearWagerWhenTouch==true){
					// Without enough gold for the replay, the tip shows and the round does not
					// start; the old bets stay.
					if(PrisalorSaveFile.Instance().player_gold_now<wager){
						tipGoldisNotEnough();
						toStart = false;
					}else{
						PrisalorSaveFile.Instance().player_gold_now-=wager;
						HOTween.Kill (this);
						player_show_gold_now = PrisalorSaveFile.Instance().player_gold_now;
						PrisalorSaveFile.Instance().saveFile();
						refreshAllLabel();
						GameObject SpendObj = Instantiate(DecreaseScoreEffect)as GameObject;
					
						// This spend label appears at a fixed central point rather than at a
						// button.
						SpendObj.transform.position = new Vector3(0.0f,0.0f,-8.0f);
						HOMELabel MoveLabel = SpendObj.GetComponent<HOMELabel>();
						MoveLabel.setString(string.Format("-{0:d}",wager));
						Destroy(SpendObj,1.0f);
						SpendObj.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
						Sequence ssq = new Sequence(new SequenceParms().AutoKill(true));
						ssq.Append(HOTween.To(SpendObj.transform,0.9f,new TweenParms().Prop("position",new Vector3(0.0f,0.5f,0.0f)+MoveLabel.transform.position).Ease(EaseType.EaseOutCirc)));
					
						HOTween.To(MoveLabel,0.9f,new TweenParms().Prop("color",new Color(1.0f,1.0f,1.0f,0.5f)));
						ssq.Play();
					}
				}
				if(toStart == true){
				// Saved before the spin so gold deducted by bets persists.
				PrisalorSaveFile.Instance().saveFile();
				// While false, Update skips all tap handling.
				VARIABLE_DEFINER.isSlotMachineNotRuning_q = false;
				GameObject.Find ("tableSprite").SendMessage("LotteryBegan");
				
				tk2dAnimatedSprite animSprite = btnGo.GetComponent<tk2dAnimatedSprite>();
				btnGo.GetComponent<BoxCollider>().enabled = false;
				
				animSprite.Stop();
				// Go shows its off frame while disabled.
				animSprite.spriteId = animSprite.GetSpriteIdByName("go_off4");
				
				if(PrisalorSaveFile.Instance().soundOn==1){
					GameObject.Find (GlobalGameObjectName.simpleAudioManagerObject).audio.PlayOneShot(goClickEffect);
				}
				}
			}
		}
	}
	void hideGoldisNotEnough(){
		GameObject enoughTips = GameObject.Find ("TipNotEnoughGold");
		// Moved away rather than deactivated, because GameObject.Find only locates active objects
		// and tipGoldisNotEnough needs to find it again.
		enoughTips.transform.position = new Vector3(100.0f,100.0f,enoughTips.transform.position.z);
	}
	void tipGoldisNotEnough(){
		GameObject enoughTips = GameObject.Find ("TipNotEnoughGold");
		enoughTips.transform.position = new Vector3(0.0f,0.3f,enoughTips.transform.position.z);
		// An empty 3-second sequence acts as a timer whose completion hides the tip.
		Sequence sq = new Sequence(new SequenceParms().AutoKill(true).OnComplete(hideGoldisNotEnough));
		sq.AppendInterval(3.0f);
		sq.Play();
	}
	void refreshAllLabel(){
		for(int i=1;i<=CONSTANT_DEFINER.MAX_MONSTER_TYPE;i++){
			wagerdMonsterLabels[i].setString(string.Format("{0:d}",wagerdMonsterNow[i]));
		}
		stakeGoldTickerLabel.setString(string.Format("{0:d}",wager));
		coinNowLabel.setString(string.Format("{0:d}",player_show_gold_now));
		lastWinLabel.setString(string.Format("{0:d}",winGold));
		highGoldLabel.setString(string.Format("{0:d}",PrisalorSaveFile.Instance().highWinGold));
	}
	/// <summary>
	/// OnUpdate callback of the gold tween. It limits the tick sound and label refresh to the
	/// ticker interval instead of every tween update.
	/// </summary>
	void updateHotweenValueOfGold(){
		HotweenTicker-=Time.deltaTime;
		if(HotweenTicker<0){
			HotweenTicker = 0.02f;
			//play score sound effect
			if(PrisalorSaveFile.Instance().soundOn==1){
			GameObject.Find (GlobalGameObjectName.simpleAudioManagerObject).audio.PlayOneShot(scoreSoundEffect);
			}
			refreshAllLabel();
			
		}
	}
	void playScoreEndEffect(){
		if(PrisalorSaveFile.Instance().soundOn==1){
		GameObject.Find (GlobalGameObjectName.simpleAudioManagerObject).audio.PlayOneShot(scoreEndEffect);
		}
	}
	/// <summary>
	/// Saves endValue immediately, then tweens the shown value from its current amount to endValue
	/// over HotweenTime seconds. Killing this object's tweens first keeps two count-ups from
	/// competing for player_show_gold_now.
	/// </summary>
	void stepGoldNow(int endValue){
		HOTween.Kill(this);
		PrisalorSaveFile.Instance().player_gold_now = endValue;
		PrisalorSaveFile.Instance().saveFile();
		HOTween.To(this,HotweenTime,new TweenParms().Prop("player_show_gold_now",endValue).OnUpdate(updateHotweenValueOfGold).AutoKill(true).OnComplete(playScoreEndEffect));
	}
	// Update is called once per frame
	void Update () {
		
		
		// Taps are read only while the slot machine is idle. The reward countdown below runs
		// regardless.
		if(VARIABLE_DEFINER.isSlotMachineNotRuning_q == true){
			
		bool touched = false;
		if(Input.touchCount == 1){
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
			    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				
				dealWithTouch(ray);
				// Keeps the same tap from also being handled as a mouse click in that frame, since
				// Unity can simulate mouse input from touches.
				touched = true;
			}      
		}
		if(!touched && Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			dealWithTouch(ray);
		}
		}
		// The countdown only runs while saved gold is 1000 or less; above that it stays full.
		if(PrisalorSaveFile.Instance().player_gold_now>1000){
				rewardTime = CONSTANT_DEFINER.REWARD_TIME;
			}else{
				rewardTime-=Time.deltaTime;
			}
			// Shown as whole seconds, truncated by the int cast.
			rewardGoldTimerLabel.setString(string.Format("{0:d}",(int)rewardTime));
			if(rewardTime<0){
				rewardTime = CONSTANT_DEFINER.REWARD_TIME;
				GameObject.Find ("goldCollectAnim").transform.position = rewardGoldPosition;
				GameObject.Find ("goldCollectAnim").SendMessage("Play");
			}
		
		
	}
	/// <summary>
	/// Receives the winning monster type. It re-enables go, marks the bets for clearing, then pays
	/// out if any bet was placed on the winner.
	/// </summary>
	void resumeTouch(MONSTER_TYPE monster_get){
		
				tk2dAnimatedSprite animSprite = btnGo.GetComponent<tk2dAnimatedSprite>();
				btnGo.GetComponent<BoxCollider>().enabled = true;
				
				animSprite.Play("GoAnim");
				
		clearWagerWhenTouch=true;
		if(wagerdMonsterNow[(int)monster_get]>0){
		GameObject rootObj = GameObject.Find ("WinGoldEffect");
		CoinsAnim rootAnim = rootObj.GetComponent<CoinsAnim>();
		// Payout is bets on the winner times that type's stateRate times the stake. For example, 2
		// bets, rate 5 and stake 10 give 100. This method does not add it to the saved gold.
		rootAnim.coinsCount = wagerdMonsterNow[(int)monster_get] * CONSTANT_DEFINER.stateRate[(int)monster_get]*CONSTANT_DEFINER.STAKE_GOLD_PER_TIME;
		rootObj.SendMessage("startState");
		winGold = rootAnim.coinsCount;
		if(winGold > PrisalorSaveFile.Instance().highWinGold){
			PrisalorSaveFile.Instance().highWinGold = winGold;
			PrisalorSaveFile.Instance().saveFile();
		}
		refreshAllLabel();
		
		GameObject Obj = Instantiate(addScoreEffect) as GameObject;
		// Larger wins start further left to fit more digits. Wins of 1000 or more that are at
		// least twice the wager by integer division open the share window; for example, 1200 / 500
		// = 2 opens it.
		if(winGold>=10000){
			if(winGold/wager>=2){
			Instantiate(shareWindow);
			}
			Obj.transform.position = new Vector3(-0.85f,-1.0f,-8);
		}else if(winGold>=1000){
			if(winGold/wager>=2){
			Instantiate(shareWindow);
			}
			Obj.transform.position = new Vector3(-0.7f,-1.0f,-8);
		}else{
			Obj.transform.position = new Vector3(-0.5f,-1.0f,-8);
		}
			HOMELabel MoveLabel = Obj.GetComponent<HOMELabel>();
			MoveLabel.setString(string.Format("+{0:d}",winGold));
		Destroy(Obj,1.0f);
		// The win label floats up 1.5 units over 1 second, then is destroyed.
		iTween.MoveBy(Obj,iTween.Hash("y",1.5f,"time",1.0f,"easetype","easeInOutSine"));
		if(PrisalorSaveFile.Instance().soundOn==1){
			GameObject.Find (GlobalGameObjectName.simpleAudioManagerObject).audio.PlayOneShot(winEffect);
		}
		}else{
			// A lost round shows 0 as the last win.
			winGold = 0;
			refreshAllLabel();
			if(PrisalorSaveFile.Instance().soundOn==1){
				GameObject.Find (GlobalGameObjectName.simpleAudioManagerObject).audio.PlayOneShot(lostEffect);
			}
		}
		gameCount++;
		// An ad is requested after every tenth round.
		if(gameCount%10==0){
			AdPlugin.showAd();
		}
		
	}
	/// <summary>
	/// Adds the ad reward to the saved gold, then stepGoldNow counts the shown value up to it.
	/// </summary>
	void addAdClickedGold(){
		PrisalorSaveFile.Instance().player_gold_now += CONSTANT_DEFINER.REWARD_GOLD_AD_CLICKED;
					stepGoldNow(PrisalorSaveFile.Instance().player_gold_now);
		PrisalorSaveFile.Instance().saveFile();
	}
	void addTimeRewardGold(){
		// Below 500 saved gold, REWARD_GOLD_BELOW_500 is added; otherwise REWARD_GOLD_BELOW_1000
		// is added.
		if(PrisalorSaveFile.Instance().player_gold_now < 500){
		PrisalorSaveFile.Instance().player_gold_now += CONSTANT_DEFINER.REWARD_GOLD_BELOW_500;
		}else{
			PrisalorSaveFile.Instance().player_gold_now += CONSTANT_DEFINER.REWARD_GOLD_BELOW_1000;
		}
					stepGoldNow(PrisalorSaveFile.Instance().player_gold_now);
		PrisalorSaveFile.Instance().saveFile();
	}
	void OnDestroy(){
		
		
	}
}
