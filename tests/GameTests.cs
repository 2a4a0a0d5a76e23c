/*
 * Drives the gameplay scene through clicks, waits and messages, then checks the board, labels,
 * saved prefs and console output. Each test starts a fresh run through Play, usually entering from
 * the menu, so the balance starts at 1000 coins and each stake click costs 10. Land skips the
 * random spin by sending the table its stop message directly, so payouts can be tested for a
 * chosen vegetable; one test instead spins for real and reads the landed tile from the cursor
 * position.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	static GameObject[] Tiles()
	{
		return Enumerable.Range(0, 32).Select(i => GameObject.Find("table_object" + i)).ToArray();
	}

	static Box BoardOf(GameObject tile)
	{
		// Single throws unless exactly one Box draws onto the given tile, so this also checks that
		// tiles and boxes pair one to one.
		return Object.FindObjectsOfType(typeof(Box)).Cast<Box>().Single(b => b.boardSprite.gameObject == tile);
	}

	// What the table sends when the cursor stops.
	static void Land(MONSTER_TYPE landed)
	{
		// The running flag is set back to true first, the value a finished spin leaves (the
		// real-spin test waits for exactly this flag), so the landing is handled as the end of a
		// spin.
		VARIABLE_DEFINER.isSlotMachineNotRuning_q = true;
		GameObject.Find("TouchTable").SendMessage("resumeTouch", landed);
	}

	[Fact]
	public void TableBuildsARingOfTilesWithTheCursorOnALitTileEight()
	{
		Play.Enter("playButton");
		GameObject[] tiles = Tiles();
		GameObject bg = GameObject.Find("bgSprite");
		Assert.All(tiles, t => Assert.Same(bg.transform, t.transform.parent));
		Assert.Equal(tiles[0].transform.position.x, tiles[31].transform.position.x, 3);
		// Tile 31 shares tile 0's x and sits 0.192 above it, so the ring closes with the last tile
		// one step from the first.
		Assert.Equal(tiles[0].transform.position.y + 0.192f, tiles[31].transform.position.y, 3);
		Assert.Equal("board_red(Clone)", BoardOf(tiles[0]).name);
		Assert.Equal("board_yellow(Clone)", BoardOf(tiles[31]).name);
		Vector3 cursor = GameObject.Find("cursor").transform.localPosition;
		Assert.Equal(tiles[8].transform.localPosition.x, cursor.x, 4);
		Assert.Equal(tiles[8].transform.localPosition.y, cursor.y, 4);
		Assert.Equal(1f, BoardOf(tiles[8]).boardSprite.color.r);
		Assert.Equal(0.32f, BoardOf(tiles[9]).boardSprite.color.r, 3);
		Box left = BoardOf(tiles[8]);
		left.SendMessage("startFlash");
		Host.Wait(0.5f);
		Assert.InRange(left.brightness, 0.1f, 0.9f);
		// Flashing blends from the resting 0.32 toward 1 by brightness: at brightness 0.5, red is
		// 0.32 + 0.5 × 0.68 = 0.66. After 1.1 s in total the flash is over and the tile is back at
		// rest.
		Assert.Equal(0.32f + left.brightness * 0.68f, left.boardSprite.color.r, 3);
		Host.Wait(0.6f);
		Assert.Equal(0.32f, left.boardSprite.color.r, 3);
	}

	[Fact]
	public void TallScreenStretchesBoardAndBackgroundButNotTheTiles()
	{
		Play.Enter("playButton", 640, 1136);
		// A 640×1136 screen is 1136/960 ≈ 1.183 times the 960-pixel reference height; both
		// backgrounds stretch by that factor while the tiles' world scale stays 1.
		Assert.Equal(1136f / 960f, GameObject.Find("bgSprite").transform.localScale.y, 3);
		Assert.Equal(1136f / 960f, GameObject.Find("bottomBoard").transform.localScale.y, 3);
		Assert.All(Tiles(), t => Assert.Equal(1f, t.transform.lossyScale.y, 3));
	}

	[Fact]
	public void StakeTakesTenCoinsAndTheVegetableCheersThreeTimes()
	{
		Play.Start();
		Player.LoadLevel("menuScene");
		Host.Wait(0.1f);
		Host.Click("playButton");
		Host.Click("btnLaJiao");
		Assert.Equal("990", Play.Label("LabelCoinNowHomeLabel"));
		// Setting "1 0" gives three batched sprites, so the space gets one as well as each digit.
		Play.Get<HOMELabel>("LabelLastGameWinHomeLabel").setString("1 0");
		Assert.Equal(3, Play.Get<tk2dStaticSpriteBatcher>("LabelLastGameWinHomeLabel").batchedSprites.Length);
		GameObject minus = GameObject.Find("minusLabel(Clone)");
		float y = minus.transform.position.y;
		Assert.Equal("-10", minus.GetComponent<HOMELabel>().string_now);
		Assert.True(Play.Get<BoxCollider>("btnGo").enabled);
		tk2dAnimatedSprite sprite = Play.Get<tk2dAnimatedSprite>("btnLaJiao");
		Renderer frame = Play.Get<MonsterAnimManager>("btnLaJiao").whiteFrame.renderer;
		Assert.True(frame.enabled);
		int cheers = 0;
		bool cheering = false;
		// Counts rising edges into the cheer frame over 120 frames, so three separate cheers count
		// as 3 however many frames each lasts.
		for (int i = 0; i < 120; i++)
		{
			bool now = Play.SpriteName(sprite) == "cheer";
			if (now && !cheering) cheers++;
			cheering = now;
			Host.Wait(Host.FrameTime);
		}
		Assert.Equal(3, cheers);
		Assert.False(frame.enabled);
		Assert.True(minus.transform.position.y > y + 0.4f);
		Assert.Equal(0.5f, minus.GetComponent<HOMELabel>().color.a, 3);
		Assert.Equal("LaJiao_YuBei.01", Play.SpriteName(sprite));
		Host.Wait(1f);
		Assert.Equal("1", Play.Label("LabelStakeNumLaJiaoHomeLabel"));
		Assert.Null(GameObject.Find("minusLabel(Clone)"));
	}

	[Fact]
	public void StakesStopAtNinetyNineAndAShortBalanceShowsTheTip()
	{
		Play.Enter("playButton");
		for (int i = 0; i < 100; i++) Host.Click("btnTuDou");
		Assert.Equal("99", Play.Label("LabelStakeNumTuDouHomeLabel"));
		Assert.Equal("10", Play.Label("LabelCoinNowHomeLabel"));
		Host.Click("btnQieZi");
		Assert.Equal("0", Play.Label("LabelCoinNowHomeLabel"));
		Host.Click("btnQieZi");
		Assert.Equal("1", Play.Label("LabelStakeNumQieZiHomeLabel"));
		Assert.Equal(0.3f, GameObject.Find("TipNotEnoughGold").transform.position.y, 3);
		Host.Wait(3.2f);
		Assert.Equal(100f, GameObject.Find("TipNotEnoughGold").transform.position.y);
	}

	[Fact]
	public void SpinStopsOnATileAndPaysTheStakesOnIt()
	{
		Play.Enter("playButton");
		// Stakes once on each of vegetables 1 to 8, costing 8 × 10 = 80 and leaving 920 saved as
		// soon as Go is pressed.
		for (int i = 1; i <= 8; i++) Host.Click("btn" + Scenes.vegetables[i]);
		Host.Click("btnGo");
		Assert.Equal(920, PlayerPrefs.GetInt("player_gold_now", 0));
		Assert.False(VARIABLE_DEFINER.isSlotMachineNotRuning_q);
		Assert.False(Play.Get<BoxCollider>("btnGo").enabled);
		float seconds = 0;
		while (!VARIABLE_DEFINER.isSlotMachineNotRuning_q && seconds < 60) { Host.Wait(0.1f); seconds += 0.1f; }
		Assert.InRange(seconds, 3f, 40f);
		Vector3 cursor = GameObject.Find("cursor").transform.localPosition;
		// The landed tile is the one whose local position matches the cursor's within 0.001 on
		// both axes; its sprite name's index in Scenes.frames gives the vegetable type.
		GameObject tile = Tiles().Single(t => Mathf.Max(System.Math.Abs(t.transform.localPosition.x - cursor.x), System.Math.Abs(t.transform.localPosition.y - cursor.y)) < 0.001f);
		int type = System.Array.IndexOf(Scenes.frames, Play.SpriteName(tile.GetComponent<tk2dSprite>()));
		// Each stake is 10 coins, so the win is that type's rate times 10; a rate of 5 would give
		// 50.
		int win = CONSTANT_DEFINER.stateRate[type] * 10;
		Assert.Equal(win.ToString(), Play.Label("LabelLastGameWinHomeLabel"));
		Assert.Equal(win.ToString(), Play.Label("LabelHighestGameWinHomeLabel"));
		Host.Wait(4f);
		Assert.Equal((920 + win).ToString(), Play.Label("LabelCoinNowHomeLabel"));
		Assert.Equal(920 + win, PlayerPrefs.GetInt("player_gold_now", 0));
		Assert.Equal(win, PlayerPrefs.GetInt("highWinGold", 0));
		Assert.True(Play.Get<BoxCollider>("btnGo").enabled);
	}

	[Fact]
	public void AfterASpinGoStakesTheSameAgainAndANewStakeClearsTheOld()
	{
		Play.Enter("playButton");
		Host.Click("btnLaJiao");
		Host.Click("btnLaJiao");
		Land(MONSTER_TYPE.MONSTER_TYPE_QIEZI);
		Assert.Equal("0", Play.Label("LabelLastGameWinHomeLabel"));
		// Go alone repeats the last stakes: 2 × 10 taken from 980 leaves 960, saved at once.
		Host.Click("btnGo");
		Assert.Equal("960", Play.Label("LabelCoinNowHomeLabel"));
		Assert.Equal(960, PlayerPrefs.GetInt("player_gold_now", 0));
		Land(MONSTER_TYPE.MONSTER_TYPE_LAJIAO);
		Assert.Equal("800", Play.Label("LabelLastGameWinHomeLabel"));
		// The first stake after a spin drops the repeated stakes, so only the new single stake of
		// 10 remains.
		Host.Click("btnNanGua");
		Assert.Equal("0", Play.Label("LabelStakeNumLaJiaoHomeLabel"));
		Assert.Equal("1", Play.Label("LabelStakeNumNanGuaHomeLabel"));
		Assert.Equal("10", Play.Label("LabelStakeGoldTickerHomeLabel"));

		string log = Play.Output(() => { for (int i = 0; i < 18; i++) Land(MONSTER_TYPE.MONSTER_TYPE_QIEZI); });
		Assert.Equal(2, Play.Count(log, "showAd_called"));
	}

	[Fact]
	public void StakeDuringTheCountUpLeavesTheSavedBalanceShown()
	{
		Play.Enter("playButton");
		Host.Click("btnLaJiao");
		Land(MONSTER_TYPE.MONSTER_TYPE_LAJIAO);
		// Waits up to 600 frames for the count-up of the win to move off 990, then stakes 0.3 s
		// into it. Once things settle, the label must match the saved balance.
		for (int i = 0; i < 600 && Play.Label("LabelCoinNowHomeLabel") == "990"; i++) Host.Wait(Host.FrameTime);
		Host.Wait(0.3f);
		Host.Click("btnLaJiao");
		Host.Wait(2f);
		Assert.Equal(PrisalorSaveFile.Instance().player_gold_now.ToString(), Play.Label("LabelCoinNowHomeLabel"));
	}

	[Fact]
	public void GoAloneAfterASpinShowsTheTipWhenShort()
	{
		Play.Enter("playButton");
		// 60 stakes cost 600 and leave 400; Go cannot repeat a 600 stake, so no spin starts and
		// the tip slides into view.
		for (int i = 0; i < 60; i++) Host.Click("btnXingXing");
		Land(MONSTER_TYPE.MONSTER_TYPE_QIEZI);
		Host.Click("btnGo");
		Assert.Equal("400", Play.Label("LabelCoinNowHomeLabel"));
		Assert.True(VARIABLE_DEFINER.isSlotMachineNotRuning_q);
		Assert.Equal(0.3f, GameObject.Find("TipNotEnoughGold").transform.position.y, 3);
	}

	[Theory]
	[InlineData(1000, 1010)]
	[InlineData(400, 420)]
	public void RewardTimerAddsGoldWhenItRunsOut(int coins, int after)
	{
		Play.Start();
		PlayerPrefs.SetInt("player_gold_now", coins);
		Player.LoadLevel("gameScene");
		// After 5 s the ticker reads 25; 29.5 s later the reward has landed. The data add 10 coins
		// at 1000 and 20 at 400, and above 1000 the ticker then reads 30.
		Host.Wait(5f);
		Assert.Equal("25", Play.Label("LabelAddGoldTickerHomeLabel"));
		Host.Wait(29.5f);
		Assert.Equal(after, PlayerPrefs.GetInt("player_gold_now", 0));
		Assert.Equal(after.ToString(), Play.Label("LabelCoinNowHomeLabel"));
		Assert.Equal(10f, GameObject.Find("goldCollectAnim").transform.position.x);
		if (after > 1000)
		{
			Host.Wait(2f);
			Assert.Equal("30", Play.Label("LabelAddGoldTickerHomeLabel"));
		}
	}

	[Fact]
	public void AdRewardAddsAHundredWhenTheAdServicePlaysIt()
	{
		Play.Enter("playButton");
		GameObject.Find("adGoldCollectAnim").SendMessage("Play");
		Host.Wait(4f);
		Assert.Equal(1100, PlayerPrefs.GetInt("player_gold_now", 0));
	}

	[Fact]
	public void BigWinOpensTheShareWindowWhichSharesOrCloses()
	{
		Play.Enter("playButton");
		Host.Click("btnXingXing");
		// A XingXing landing on a XingXing stake opens the share window and disables the back
		// button until it is shared or closed.
		Land(MONSTER_TYPE.MONSTER_TYPE_XINGXING);
		Host.Wait(0.1f);
		Assert.False(Play.Get<tk2dButton>("backButton").enabled);
		string log = Play.Output(() => Host.Click("shareButton"));
		Assert.Contains("shareGame(1000)", log);
		Host.Wait(0.1f);
		Assert.Null(GameObject.Find("shareWindow(Clone)"));
		Assert.True(Play.Get<tk2dButton>("backButton").enabled);

		Host.Click("btnXingXing");
		Land(MONSTER_TYPE.MONSTER_TYPE_XINGXING);
		Host.Wait(0.1f);
		Host.Click("closeButton");
		Host.Wait(0.1f);
		Assert.Null(GameObject.Find("shareWindow(Clone)"));
		Assert.True(Play.Get<tk2dButton>("backButton").enabled);

		Host.Click("btnLaJiao");
		Host.Click("btnXingXing");
		Land(MONSTER_TYPE.MONSTER_TYPE_LAJIAO);
		Host.Wait(0.1f);
		Assert.Null(GameObject.Find("shareWindow(Clone)"));
	}

	[Fact]
	public void InGamePurchaseHandsTheGoldToTheCoinAnimation()
	{
		Play.Start();
		Player.LoadLevel("gameScene");
		// The panel is fetched before the first wait because GameObject.Find cannot see it once it
		// is deactivated, as the later SetActive(true) shows.
		GameObject panel = GameObject.Find("inGamePurchase");
		Host.Wait(0.2f);
		panel.SetActive(true);
		panel.SendMessage("startConnect");
		Assert.NotNull(GameObject.Find("connectTip"));
		Assert.False(Play.Get<tk2dButton>("backButton").enabled);
		Host.Click("btnLaJiao");
		Host.Click("backButton");
		Host.Wait(0.1f);
		Assert.Equal("gameScene", Application.loadedLevelName);
		Assert.Equal("0", Play.Label("LabelStakeNumLaJiaoHomeLabel"));
		// A 500 purchase is not shown at once. Two seconds in, the coin effect is mid-flight,
		// partly scaled and faded; 4.5 s in, the balance reads 1500 and stakes work again.
		panel.SendMessage("purchaseGold", "500");
		panel.SendMessage("finishConnect");
		panel.SendMessage("destoryConnectTip");
		Host.Wait(2f);
		GameObject coin = GameObject.Find("WinGoldEffect");
		Assert.InRange(coin.transform.position.y, 0.2f, 2f);
		Assert.InRange(coin.transform.localScale.x, 0.3f, 0.9f);
		Assert.InRange(coin.renderer.material.color.a, 0.05f, 0.95f);
		Host.Wait(2.5f);
		Assert.Null(GameObject.Find("connectTip"));
		Assert.True(Play.Get<tk2dButton>("backButton").enabled);
		Assert.Equal(1500, PlayerPrefs.GetInt("player_gold_now", 0));
		Assert.Equal("1500", Play.Label("LabelCoinNowHomeLabel"));
		Host.Click("btnLaJiao");
		Assert.Equal("1", Play.Label("LabelStakeNumLaJiaoHomeLabel"));
	}

	[Fact]
	public void BackButtonSitsBottomLeftAndReturnsToTheMenu()
	{
		Play.Enter("playButton");
		Vector3 back = GameObject.Find("backButton").transform.position;
		Assert.Equal(-1f + 0.15f, back.x, 3);
		Assert.Equal(-1.5f + 0.1f, back.y, 3);
		Host.Click("backButton");
		Host.Wait(0.1f);
		Assert.Equal("menuScene", Application.loadedLevelName);
	}
}
