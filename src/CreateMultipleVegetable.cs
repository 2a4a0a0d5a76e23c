/*
 * Builds a ring of 32 vegetable tiles on the background in Start and runs a slot-machine cursor
 * around it in Update. Each tile is a tk2dSprite with a coloured board prefab behind it, and
 * tableSpritePosition keeps their local positions so the cursor sprite can jump between them.
 * While VARIABLE_DEFINER.isSlotMachineNotRuning_q is false, Update speeds the cursor up, lets it
 * roll a random number of steps, slows it down, and LotteryEnd then sets the flag back and reports
 * the vegetable under the cursor to TouchTable. LotteryBegan only resets counters and direction,
 * so the flag has to be cleared along with it.
 */
using UnityEngine;
using System;
using Holoville.HOTween;

public class CreateMultipleVegetable : MonoBehaviour {
	const int MONSTER_IN_TABLE_COUNT = 32;
	private MONSTER_TYPE[] monsterArray;
	private MONSTER_BOARD_TYPE[] monsterBoardArray;
	/// <summary>
	/// Starts on tile 8, the corner where the bottom row turns upward; after each move it is kept
	/// in 0..31.
	/// </summary>
	private int cursorIndex = 8;//index of monsterArray array and allTableObject array
	/// <summary>
	/// Overwritten in Start with the corner positions of tiles 8, 16 and 24 as the ring is laid
	/// out.
	/// </summary>
	public Vector3 startPoint = new Vector3(-0.95f,-1,0);
	public tk2dSprite externSprite;
	string[] MONSTER_FRAME_NAME;
	public UnityEngine.Object[] MONSTER_BOARD_NAME;
	public float[] tableMonsterScale;
	[HideInInspector]
	public GameObject[] allTableObject;
	GameObject[] allTableObjectBoard;
	Vector3[] tableSpritePosition;
	public tk2dSprite curcorSprite;
	
	float LotteryEachMeterTime;
	float LotteryMeterTimeTicker;
	LOTTERY_GAME_STATE lottery_game_state;
	float startLotteryTimeChangeSpeed = 0.01f;
	bool isLotteryDirectionIncrease = false;
	int random_step;
	public AudioClip cursorMoveEffect;
	// Use this for initialization
	void Start () {
		LotteryMeterTimeTicker = CONSTANT_DEFINER.LOTTERY_CHANGE_TILE_SPEED_INIT;
		// These lookup tables are indexed by (int)MONSTER_TYPE and sized MAX_MONSTER_TYPE + 1, so
		// the enum values must lie in 0..8.
		MONSTER_FRAME_NAME = new string[CONSTANT_DEFINER.MAX_MONSTER_TYPE + 1];
		MONSTER_FRAME_NAME[(int)MONSTER_TYPE.MONSTER_TYPE_NULL] = string.Empty;
		MONSTER_FRAME_NAME[(int)MONSTER_TYPE.MONSTER_TYPE_LAJIAO] = "LaJiao_YuBei.01";
		MONSTER_FRAME_NAME[(int)MONSTER_TYPE.MONSTER_TYPE_NANGUA] = "NanGua_YuBei.01";
		MONSTER_FRAME_NAME[(int)MONSTER_TYPE.MONSTER_TYPE_QIEZI] = "QieZi_YuBei.01";
		MONSTER_FRAME_NAME[(int)MONSTER_TYPE.MONSTER_TYPE_QINGCAI] = "QingCai_YuBei.01";
		MONSTER_FRAME_NAME[(int)MONSTER_TYPE.MONSTER_TYPE_TUDOU] = "TuDou_YuBei.01";
		MONSTER_FRAME_NAME[(int)MONSTER_TYPE.MONSTER_TYPE_XIHONGSHI] = "XiHongShi_YuBei.01";
		MONSTER_FRAME_NAME[(int)MONSTER_TYPE.MONSTER_TYPE_QIANDAI] = "a1";
		MONSTER_FRAME_NAME[(int)MONSTER_TYPE.MONSTER_TYPE_XINGXING] = "XingXing_YuBei.01";

		// Assigned here, so any values set in the Inspector are replaced.
		tableMonsterScale = new float[CONSTANT_DEFINER.MAX_MONSTER_TYPE + 1];
		tableMonsterScale[(int)MONSTER_TYPE.MONSTER_TYPE_NULL] = 0;
		tableMonsterScale[(int)MONSTER_TYPE.MONSTER_TYPE_LAJIAO] = 0.55f;
		tableMonsterScale[(int)MONSTER_TYPE.MONSTER_TYPE_NANGUA] = 0.55f;
		tableMonsterScale[(int)MONSTER_TYPE.MONSTER_TYPE_QIEZI] = 0.5f;
		tableMonsterScale[(int)MONSTER_TYPE.MONSTER_TYPE_QINGCAI] = 0.55f;
		tableMonsterScale[(int)MONSTER_TYPE.MONSTER_TYPE_TUDOU] = 0.55f;
		tableMonsterScale[(int)MONSTER_TYPE.MONSTER_TYPE_XIHONGSHI] = 0.55f;
		tableMonsterScale[(int)MONSTER_TYPE.MONSTER_TYPE_QIANDAI] = 0.6f;
		tableMonsterScale[(int)MONSTER_TYPE.MONSTER_TYPE_XINGXING] = 0.55f;

		// Tile order around the ring, 32 entries matching MONSTER_IN_TABLE_COUNT in four runs of
		// 8; LotteryEnd reports the entry at the cursor's index.
		monsterArray = new MONSTER_TYPE[]
		{MONSTER_TYPE.MONSTER_TYPE_QINGCAI,
			MONSTER_TYPE.MONSTER_TYPE_XIHONGSHI,
			MONSTER_TYPE.MONSTER_TYPE_NANGUA,
			MONSTER_TYPE.MONSTER_TYPE_QIEZI,
			MONSTER_TYPE.MONSTER_TYPE_QIANDAI,
			MONSTER_TYPE.MONSTER_TYPE_TUDOU,
			MONSTER_TYPE.MONSTER_TYPE_NANGUA,
			MONSTER_TYPE.MONSTER_TYPE_QIEZI,
			
			MONSTER_TYPE.MONSTER_TYPE_QINGCAI,
			MONSTER_TYPE.MONSTER_TYPE_XIHONGSHI,
			MONSTER_TYPE.MONSTER_TYPE_NANGUA,
			MONSTER_TYPE.MONSTER_TYPE_QIEZI,
			MONSTER_TYPE.MONSTER_TYPE_LAJIAO,
			MONSTER_TYPE.MONSTER_TYPE_TUDOU,
			MONSTER_TYPE.MONSTER_TYPE_QINGCAI,
			MONSTER_TYPE.MONSTER_TYPE_QIEZI,
			
			MONSTER_TYPE.MONSTER_TYPE_QIANDAI,
			MONSTER_TYPE.MONSTER_TYPE_TUDOU,	
			MONSTER_TYPE.MONSTER_TYPE_XIHONGSHI,
			MONSTER_TYPE.MONSTER_TYPE_QIEZI,
			MONSTER_TYPE.MONSTER_TYPE_XINGXING,
			MONSTER_TYPE.MONSTER_TYPE_TUDOU,	
			MONSTER_TYPE.MONSTER_TYPE_XIHONGSHI,
			MONSTER_TYPE.MONSTER_TYPE_QIEZI,
			
			MONSTER_TYPE.MONSTER_TYPE_QIANDAI,
			MONSTER_TYPE.MONSTER_TYPE_TUDOU,	
			MONSTER_TYPE.MONSTER_TYPE_QINGCAI,
			MONSTER_TYPE.MONSTER_TYPE_QIEZI,
			MONSTER_TYPE.MONSTER_TYPE_LAJIAO,
			MONSTER_TYPE.MONSTER_TYPE_TUDOU,	
			MONSTER_TYPE.MONSTER_TYPE_NANGUA,
			MONSTER_TYPE.MONSTER_TYPE_QIEZI
		};	
		// Board colour for each tile in the same 32-entry order; each value indexes
		// MONSTER_BOARD_NAME.
		monsterBoardArray = new MONSTER_BOARD_TYPE[]
		{MONSTER_BOARD_TYPE.RED,	
			MONSTER_BOARD_TYPE.BLUE_DEEP,	
			MONSTER_BOARD_TYPE.RED,	
			MONSTER_BOARD_TYPE.BLUE_MIDDLE,	
			MONSTER_BOARD_TYPE.BLUE_LIGHT,	
			MONSTER_BOARD_TYPE.GREEN,	
			MONSTER_BOARD_TYPE.BLUE_LIGHT,	
			MONSTER_BOARD_TYPE.YELLOW,	
			
			MONSTER_BOARD_TYPE.RED,	
			MONSTER_BOARD_TYPE.BLUE_DEEP,	
			MONSTER_BOARD_TYPE.RED,	
			MONSTER_BOARD_TYPE.BLUE_DEEP,	
			MONSTER_BOARD_TYPE.BLUE_MIDDLE,	
			MONSTER_BOARD_TYPE.GREEN,	
			MONSTER_BOARD_TYPE.BLUE_LIGHT,	
			MONSTER_BOARD_TYPE.YELLOW,	
			
			MONSTER_BOARD_TYPE.RED,	
			MONSTER_BOARD_TYPE.BLUE_MIDDLE,	
			MONSTER_BOARD_TYPE.RED,	
			MONSTER_BOARD_TYPE.BLUE_MIDDLE,	
			MONSTER_BOARD_TYPE.BLUE_LIGHT,	
			MONSTER_BOARD_TYPE.GREEN,	
			MONSTER_BOARD_TYPE.BLUE_LIGHT,	
			MONSTER_BOARD_TYPE.YELLOW,	
			
			MONSTER_BOARD_TYPE.RED,	
			MONSTER_BOARD_TYPE.BLUE_MIDDLE,	
			MONSTER_BOARD_TYPE.RED,	
			MONSTER_BOARD_TYPE.BLUE_LIGHT,	
			MONSTER_BOARD_TYPE.BLUE_DEEP,	
			MONSTER_BOARD_TYPE.GREEN,	
			MONSTER_BOARD_TYPE.BLUE_LIGHT,	
			MONSTER_BOARD_TYPE.YELLOW	
		};	
		
		tableSpritePosition = new Vector3[MONSTER_IN_TABLE_COUNT];
		allTableObject = new GameObject[MONSTER_IN_TABLE_COUNT];
		allTableObjectBoard = new GameObject[MONSTER_IN_TABLE_COUNT];
		GameObject bgSprite = GameObject.Find("bgSprite");
		for(int idx = 0; idx < MONSTER_IN_TABLE_COUNT; idx ++)
		{
			GameObject go = new GameObject();
			go.name = string.Format("table_object{0:d}",idx);

			string monsterFrameName = MONSTER_FRAME_NAME[(int)monsterArray[idx]];
			
			tk2dSprite spriteAdd = tk2dSprite.AddComponent(go,externSprite.collection,externSprite.GetSpriteIdByName(monsterFrameName));
			spriteAdd.scale = new Vector3(tableMonsterScale[(int)monsterArray[idx]],tableMonsterScale[(int)monsterArray[idx]],1.0f);
			allTableObject[idx] = go;
			// Tiles 0-8 step right by 0.216, 9-16 up by 0.192, 17-24 left, 25-31 down, each run
			// starting from the previous corner. From (-0.95,-1) tile 8 lands at x 0.778, tile 24
			// back at x -0.95, and tile 31 at y -0.808, one step above tile 0, closing the loop.
			if(idx < 9){
				go.transform.position = startPoint + new Vector3(0.216f*idx,0,0);
				if(idx == 8){
					startPoint = go.transform.position;
				}
			}
			else if(idx < 17){
				go.transform.position = startPoint + new Vector3(0,0.192f*(idx - 8),0);
				if(idx == 16){
					startPoint = go.transform.position;
				}
			}
			else if(idx < 25){
				go.transform.position = startPoint - new Vector3(0.216f*(idx - 16),0,0);		
				if(idx == 24){
					startPoint = go.transform.position;
				}
			}
			else{
				go.transform.position = startPoint - new Vector3(0,0.192f*(idx - 24),0);	
			}
			// Position is set in world space before parenting, so the recorded localPosition is
			// relative to bgSprite.
			go.transform.parent = bgSprite.transform;
			tableSpritePosition[idx] = go.transform.localPosition;
		}
		
		Vector3 deltaPosition = new Vector3(0,0,0.5f);
		for(int idx2 = 0; idx2 < MONSTER_IN_TABLE_COUNT; idx2 ++){
			// Each board sits 0.5 further along z than its vegetable and gets that vegetable's
			// sprite through Box.boardSprite.
			GameObject go = Instantiate(MONSTER_BOARD_NAME[(int)monsterBoardArray[idx2]]) as GameObject;
			Box boxGo = go.GetComponent<Box>();
			boxGo.boardSprite = allTableObject[idx2].GetComponent<tk2dSprite>();
			allTableObjectBoard[idx2] = go;
			go.transform.parent = bgSprite.transform;
			go.transform.localPosition = tableSpritePosition[idx2] + deltaPosition;
		}
		// Lighting the board under the cursor is put off by 0.1 s through a HOTween sequence that
		// kills itself when done.
		curcorSprite.transform.localPosition = tableSpritePosition[cursorIndex%MONSTER_IN_TABLE_COUNT];
		Sequence seq = new Sequence(new SequenceParms().AutoKill(true).OnComplete(lightTheFirstTile));
		seq.AppendInterval(0.1f);
		seq.Play();
	}
	
	private void lightTheFirstTile(){
		allTableObjectBoard[cursorIndex].SendMessage("setNormalBrightness");
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing moves while the flag is true; LotteryEnd sets it back to true.
		if(!VARIABLE_DEFINER.isSlotMachineNotRuning_q)
		{
			switch (lottery_game_state)
			{
			case (LOTTERY_GAME_STATE.STARTING):
				// STARTING shortens the step interval by 0.01 per frame, not per second, so going
				// from 1.2 down to 0.03 takes about 117 frames before ROLLING.
				if(LotteryEachMeterTime > CONSTANT_DEFINER.LOTTERY_CHANGE_TILE_SPEED)
				{
					LotteryEachMeterTime -= startLotteryTimeChangeSpeed;
				}
				else
				{
					LotteryEachMeterTime = CONSTANT_DEFINER.LOTTERY_CHANGE_TILE_SPEED;
					lottery_game_state = LOTTERY_GAME_STATE.ROLLING;
				}
				break;

			case (LOTTERY_GAME_STATE.ROLLING):
				// Steps taken during STARTING already count down random_step; once it passes below
				// zero, a fresh 5 to 9 steps are drawn for the slowdown.
				if(random_step < 0)
				{
					lottery_game_state = LOTTERY_GAME_STATE.ENDING;
					random_step = UnityEngine.Random.Range(5,10);
				}
				break;

			case (LOTTERY_GAME_STATE.ENDING):
				// ENDING lengthens the interval by 0.01 per frame back up to 1.2. With 5 steps
				// drawn the cursor moves 6 more times before random_step reaches -1, and the end
				// is caught on the next frame, before any further move.
				if(LotteryEachMeterTime < CONSTANT_DEFINER.LOTTERY_CHANGE_TILE_SPEED_INIT)
				{
					LotteryEachMeterTime += startLotteryTimeChangeSpeed;
				}
				else
				{
					LotteryEachMeterTime = CONSTANT_DEFINER.LOTTERY_CHANGE_TILE_SPEED_INIT;
				}
				
				if(random_step < 0)
				{
					LotteryEnd();
					return;
				}
				break;
			}
			
			// Real-time ticker: each time it drops below zero the cursor advances one tile and the
			// ticker is reloaded with the current interval.
			LotteryMeterTimeTicker -= Time.deltaTime;
			if(LotteryMeterTimeTicker < 0)
			{
				LotteryMeterTimeTicker = LotteryEachMeterTime;
				random_step --;
				
				// The board being left starts flashing and the board arrived at is lit.
				allTableObjectBoard[cursorIndex].SendMessage("startFlash");
				if(isLotteryDirectionIncrease)
				{
					cursorIndex ++;
				}
				else
				{
					cursorIndex --;
					// Stepping back from 0 gives -1, which becomes 31; stepping forward from 31
					// gives 32, which the modulo turns into 0.
					if(cursorIndex <= -1)
					{
						cursorIndex = MONSTER_IN_TABLE_COUNT + cursorIndex;
					}
				}
				cursorIndex = cursorIndex%MONSTER_IN_TABLE_COUNT;
				curcorSprite.transform.localPosition = tableSpritePosition[cursorIndex];
				allTableObjectBoard[cursorIndex].SendMessage("setNormalBrightness");

				switch (lottery_game_state)
				{
				case (LOTTERY_GAME_STATE.ROLLING):
					// While rolling at full speed the click plays only on even tiles; in the other
					// states it plays on every step, if sound is on.
					if((cursorIndex)%2 == 0 && PrisalorSaveFile.Instance().soundOn == 1)
					{
						GameObject.Find(GlobalGameObjectName.simpleAudioManagerObject).audio.PlayOneShot(cursorMoveEffect);
					}
					break;
					
				default:
					if(PrisalorSaveFile.Instance().soundOn == 1)
					{
						GameObject.Find(GlobalGameObjectName.simpleAudioManagerObject).audio.PlayOneShot(cursorMoveEffect);
					}
					break;
				}
			}
		}
	}
	
	void LotteryEnd()
	{
		VARIABLE_DEFINER.isSlotMachineNotRuning_q = true;
		// monsterArray[cursorIndex] is the vegetable the cursor stopped on.
		GameObject.Find("TouchTable").SendMessage("resumeTouch",monsterArray[cursorIndex]);
		
	}
	
	void LotteryBegan()
	{
		// Integer Range(48,96) gives 48 to 95 steps; the direction is a coin flip on Random.value.
		random_step = UnityEngine.Random.Range(48,96);
		LotteryEachMeterTime = CONSTANT_DEFINER.LOTTERY_CHANGE_TILE_SPEED_INIT;
		LotteryMeterTimeTicker = CONSTANT_DEFINER.LOTTERY_CHANGE_TILE_SPEED_INIT;
		lottery_game_state = LOTTERY_GAME_STATE.STARTING;
		if(UnityEngine.Random.value > 0.5)
		{
			isLotteryDirectionIncrease = true;
		}
		else
		{
			isLotteryDirectionIncrease = false;
		}
	}
}
