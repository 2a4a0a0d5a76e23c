/*
 * Handles gold purchases and the waiting state around them. purchaseGold keeps a per-day purchase
 * counter. In game it hands the amount to the coin effect; otherwise it adds the amount to the
 * saved gold and saves. startConnect and finishConnect are a pair. The first spawns a tip and an
 * optional backdrop, sets the global purchasing flag, disables every listed button and pauses the
 * gold sprite. The second undoes all of these.
 */
using UnityEngine;

public class InappPurchase : MonoBehaviour {
	
	public Object connectTip;

	public GameObject[] allButton;
	
	public tk2dAnimatedSprite goldSprite;
	
	public bool isInGame_q;
	public Object BalckBack;

	// Use this for initialization
	void Start () {
		// Starts hidden until other code activates it.
		gameObject.SetActive(false);
	}
	
	public void purchaseGold (string gold_num) {


		// Only DayOfYear is compared, so day 45 of one year matches day 45 of the next, and the
		// counter keeps climbing.
		int day_now = System.DateTime.Now.DayOfYear;
		if(day_now == PrisalorSaveFile.Instance().lastPurchaseDay)
		{
			PrisalorSaveFile.Instance().purchaseTimes++;
		}
		else
		{
			// On a new day the counter resets to 0, not 1. The first purchase of a day leaves it
			// at 0 and the second at 1.
			PrisalorSaveFile.Instance().purchaseTimes = 0;
			PrisalorSaveFile.Instance().lastPurchaseDay = day_now;
		}


		if(isInGame_q)
		{
			GameObject WinGoldEffect = GameObject.Find("WinGoldEffect");
			CoinsAnim coinsAnim = WinGoldEffect.GetComponent<CoinsAnim>();
			// int.Parse throws on a non-numeric gold_num. In game the amount goes to the coin
			// effect instead of being added and saved here.
			coinsAnim.coinsCount = int.Parse(gold_num);
			WinGoldEffect.SendMessage("startState");
		}
		else
		{
			PrisalorSaveFile.Instance().player_gold_now += int.Parse(gold_num);
			PrisalorSaveFile.Instance().saveFile();
		}


	}

	void tryToGetGold()
	{

	}

	void startConnect()
	{
		GameObject newObject = Instantiate(connectTip) as GameObject;
		newObject.name = "connectTip";

		// The backdrop is optional. finishConnect tests the same field, so it only looks for a
		// backdrop this method could have made.
		if(BalckBack)
		{
			GameObject blackBack = Instantiate(BalckBack) as GameObject;
			blackBack.name =  "BlackBack";
		}	

		VARIABLE_DEFINER.isInGamePurchasing = true;

		if(isInGame_q)
		{
			GameObject TipNotEnoughGold = GameObject.Find("TipNotEnoughGold");
			TipNotEnoughGold.transform.position = new Vector3(100,100,TipNotEnoughGold.transform.position.z);
			
		}




		// Buttons stay disabled until finishConnect runs, so every startConnect needs a matching
		// finishConnect.
		for(int i = 0;i<allButton.Length;i++)
		{
			allButton[i].GetComponent<tk2dButton>().enabled = false;
		}
		if(goldSprite != null)
		{
			goldSprite.Pause();
		}
		

	}
	
	void destoryConnectTip()
	{
		// Finds the tip by the name startConnect gave it.
		Destroy(GameObject.Find("connectTip"));
	}

	void finishConnect()
	{

		if(BalckBack)
		{
			Destroy(GameObject.Find("BlackBack"));
		}

		VARIABLE_DEFINER.isInGamePurchasing = false;
		for(int i = 0;i<allButton.Length;i++)
		{
			allButton[i].GetComponent<tk2dButton>().enabled = true;
		}
		if(goldSprite != null)
		{
			goldSprite.Resume();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
