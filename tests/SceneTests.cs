/*
 * Walks the help, info, shop and ad test scenes, checking page limits, layout on a 768×1024
 * screen, purchases saved in prefs and the sample animations. Purchases are driven by sending the
 * panel the same messages in order: startConnect, purchaseGold, finishConnect, destoryConnectTip.
 */
using System;
using UnityEngine;
using Xunit;

public class SceneTests
{
	[Fact]
	public void HelpPagesTurnWithinTheirRangeAndMarkTheEnds()
	{
		Play.Enter("helpButton");
		tk2dSprite page = Play.Get<tk2dSprite>("helpSprite");
		tk2dButton next = Play.Get<tk2dButton>("nextHelp"), previous = Play.Get<tk2dButton>("preHelp");
		Assert.Equal("Help01", Play.SpriteName(page));
		// On the first page the previous button shows push_next as its end mark. The second page
		// is the last, so a further next click stays on Help02.
		Assert.Equal("push_next", Play.SpriteName(previous.sprite));
		Assert.Equal("next", Play.SpriteName(next.sprite));
		Host.Click("nextHelp");
		Assert.Equal("Help02", Play.SpriteName(page));
		Assert.Equal("push_next", Play.SpriteName(next.sprite));
		Assert.Equal("next", Play.SpriteName(previous.sprite));
		Host.Click("nextHelp");
		Assert.Equal("Help02", Play.SpriteName(page));
		Host.Click("preHelp");
		Host.Click("preHelp");
		Assert.Equal("Help01", Play.SpriteName(page));
		Assert.Equal(-1f + 0.15f, GameObject.Find("backButton").transform.position.x, 3);
	}

	[Fact]
	public void InfoBackgroundsFitTheScreenAndTheLabelSitsAtItsAnchor()
	{
		Play.Enter("infoButton", 768, 1024);
		Vector3 bg = GameObject.Find("infoBg").transform.position;
		// The 768/1024 aspect is 1.125 times the 640/960 reference aspect, which sets the
		// background scale; the background is offset 0.1875 to the right.
		Assert.Equal(0.1875f, bg.x, 4);
		Assert.Equal(0, bg.y, 4);
		Assert.Equal(3, bg.z);
		Assert.Equal(new Vector3(1.125f, 1, 1), Play.Get<tk2dSprite>("infoBgAll").scale);
		Assert.Equal("1.0", Play.Get<HOMELabel_Add>("versionLabel").string_now);
		tk2dBatchedSprite[] glyphs = Play.Get<tk2dStaticSpriteBatcher>("versionLabel").batchedSprites;
		// The glyphs of "1.0" start at -0.2 and step 0.06, so the third lands at -0.08; "v1.0"
		// gives one glyph per character.
		Assert.Equal(-0.2f, glyphs[0].position.x, 4);
		Assert.Equal(-0.08f, glyphs[2].position.x, 4);
		Play.Get<HOMELabel_Add>("versionLabel").setString("v1.0");
		Assert.Equal(4, Play.Get<tk2dStaticSpriteBatcher>("versionLabel").batchedSprites.Length);
	}

	[Fact]
	public void ShopPurchaseAddsSavedCoinsAndCountsPurchasesPerDay()
	{
		Play.Start(768, 1024);
		Player.LoadLevel("shopScene");
		// The panel is taken before waiting because GameObject.Find returns null once it is
		// hidden.
		GameObject panel = GameObject.Find("shop");
		Host.Wait(0.1f);
		Assert.Null(GameObject.Find("shop"));
		Assert.Equal(1.125f, Play.Get<tk2dSprite>("shopBg").scale.x, 4);
		tk2dAnimatedSprite gold = Play.Get<tk2dAnimatedSprite>("goldSprite");
		Host.Wait(0.3f);
		Assert.Equal("gold2", Play.SpriteName(gold));
		panel.SetActive(true);
		panel.SendMessage("startConnect");
		Host.Wait(0.3f);
		Assert.Equal("gold2", Play.SpriteName(gold));
		Assert.NotNull(GameObject.Find("connectTip"));
		Assert.NotNull(GameObject.Find("BlackBack"));
		Assert.True(VARIABLE_DEFINER.isInGamePurchasing);
		Assert.False(Play.Get<tk2dButton>("backButton").enabled);
		panel.SendMessage("purchaseGold", "100");
		Assert.Equal(1100, PrisalorSaveFile.Instance().player_gold_now);
		// The first 100 purchase leaves purchaseTimes at 0 and stamps today as lastPurchaseDay; a
		// second purchase the same day counts 1.
		Assert.Equal(0, PrisalorSaveFile.Instance().purchaseTimes);
		Assert.Equal(DateTime.Now.DayOfYear, PrisalorSaveFile.Instance().lastPurchaseDay);
		panel.SendMessage("purchaseGold", "100");
		Assert.Equal(1, PrisalorSaveFile.Instance().purchaseTimes);
		panel.SendMessage("finishConnect");
		panel.SendMessage("destoryConnectTip");
		Host.Wait(0.2f);
		Assert.Equal("gold1", Play.SpriteName(gold));
		Assert.Null(GameObject.Find("connectTip"));
		Assert.Null(GameObject.Find("BlackBack"));
		Assert.False(VARIABLE_DEFINER.isInGamePurchasing);
		Assert.True(Play.Get<tk2dButton>("backButton").enabled);

		// A restart that reads the same prefs must find both purchases saved: 1000 + 2 × 100 =
		// 1200.
		Play.Start(keepPrefs: true);
		Assert.Equal(1200, PrisalorSaveFile.Instance().player_gold_now);
	}

	[Fact]
	public void AdTestSceneReachesTheAdPluginAndSwingsItsSamples()
	{
		Play.Start();
		string log = Play.Output(() => Player.LoadLevel("AdmobTestscene"));
		log += Play.Output(() => Host.Wait(0.1f));
		Assert.Equal(1, Play.Count(log, "showAd_called"));
		Transform move = GameObject.Find("moveSample").transform, turn = GameObject.Find("rotateSample").transform;
		// The start values lie outside the expected range, so the first frame replaces them. Euler
		// x above 180 is read as negative, and the return swing is measured only from frame 91.
		float right = -9, turned = 0, back = 9;
		for (int i = 0; i < 150; i++)
		{
			Host.Wait(Host.FrameTime);
			right = Math.Max(right, move.position.x);
			float x = turn.rotation.eulerAngles.x;
			turned = Math.Max(turned, x > 180 ? x - 360 : x);
			if (i > 90) back = Math.Min(back, move.position.x);
		}
		Assert.Equal(1.5f, right, 2);
		Assert.InRange(turned, 85f, 90.01f);
		Assert.Equal(-0.5f, back, 2);
		log = Play.Output(() => Host.Click("http://itween.pixelplacement.com"));
		Assert.Contains("Application.OpenURL http://itween.pixelplacement.com", log);
	}
}
