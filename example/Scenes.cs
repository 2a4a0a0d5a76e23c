// The example host's scenes, built in code with the objects, components and inspector values the
// game's scripts look up. Art and sounds are blank placeholders: named sprite definitions with
// sizes, empty textures and clips.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Host.Start loads this scene first, and Register binds the same name to Logo.
	/// </summary>
	public const string First = "logo";
	/// <summary>
	/// Index i from 1 to 8 in vegetables, frames and stakeLabels describes the same board button,
	/// and Game casts i to MONSTER_TYPE. Index 0 is therefore left null, and the three arrays must
	/// keep the same order.
	/// </summary>
	public static readonly string[] vegetables = { null, "LaJiao", "NanGua", "QieZi", "QingCai", "TuDou", "XiHongShi", "QianDai", "XingXing" };
	/// <summary>
	/// These are the start sprites of the buttons, looked up by name in Art, so each entry needs a
	/// matching name in art. Index 7 uses a1.
	/// </summary>
	public static readonly string[] frames = { null, "LaJiao_YuBei.01", "NanGua_YuBei.01", "QieZi_YuBei.01", "QingCai_YuBei.01", "TuDou_YuBei.01", "XiHongShi_YuBei.01", "a1", "XingXing_YuBei.01" };
	/// <summary>
	/// Only the stake label names come from here. At index 4 this gives
	/// LabelStakeNumBaiCaiHomeLabel, while the button beside it is btnQingCai.
	/// </summary>
	static readonly string[] stakeLabels = { null, "LaJiao", "NanGua", "QieZi", "BaiCai", "TuDou", "XiHongShi", "QianDai", "XingXing" };
	/// <summary>
	/// Game builds one prefab per entry from index 1, so index 0 of its prefab array stays null as
	/// well.
	/// </summary>
	static readonly string[] boards = { null, "board_blue_deep", "board_blue_light", "board_blue_middle", "board_green", "board_red", "board_yellow" };
	/// <summary>
	/// Paired by position with glyphs: a label character keys[i] is drawn with the sprite
	/// glyphs[i], so "-" uses minus and "." uses dot. Both arrays go to every label that Label
	/// builds and to the version label in Info.
	/// </summary>
	static readonly string[] keys = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "-", "+", "." };
	static readonly string[] glyphs = { "num0", "num1", "num2", "num3", "num4", "num5", "num6", "num7", "num8", "num9", "minus", "plus", "dot" };

	// Sprite name, width and height in world units (320 pixels to a unit).
	static readonly object[] art = {
		"LaJiao_YuBei.01", 0.2f, 0.2f, "NanGua_YuBei.01", 0.2f, 0.2f, "QieZi_YuBei.01", 0.2f, 0.2f, "QingCai_YuBei.01", 0.2f, 0.2f,
		"TuDou_YuBei.01", 0.2f, 0.2f, "XiHongShi_YuBei.01", 0.2f, 0.2f, "a1", 0.2f, 0.2f, "XingXing_YuBei.01", 0.2f, 0.2f,
		"cheer", 0.25f, 0.25f, "frame", 0.3f, 0.3f, "board_blue_deep", 0.216f, 0.192f, "board_blue_light", 0.216f, 0.192f,
		"board_blue_middle", 0.216f, 0.192f, "board_green", 0.216f, 0.192f, "board_red", 0.216f, 0.192f, "board_yellow", 0.216f, 0.192f,
		"cursor", 0.216f, 0.192f, "bg", 2f, 3f, "bottomBoard", 2f, 0.5f, "tip", 1f, 0.3f, "panel", 1.6f, 0.8f,
		"button", 0.6f, 0.2f, "back", 0.3f, 0.2f, "go_on1", 0.3f, 0.2f, "go_on2", 0.3f, 0.2f, "go_off4", 0.3f, 0.2f,
		"next", 0.2f, 0.2f, "push_next", 0.2f, 0.2f, "Help01", 1.8f, 2.4f, "Help02", 1.8f, 2.4f,
		"soundOn", 0.2f, 0.2f, "soundOff", 0.2f, 0.2f, "musicOn", 0.2f, 0.2f, "musicOff", 0.2f, 0.2f,
		"gold1", 0.2f, 0.2f, "gold2", 0.2f, 0.2f, "logo", 1.2f, 0.6f, "sun", 0.5f, 0.5f,
		"num0", 0.08f, 0.1f, "num1", 0.08f, 0.1f, "num2", 0.08f, 0.1f, "num3", 0.08f, 0.1f, "num4", 0.08f, 0.1f,
		"num5", 0.08f, 0.1f, "num6", 0.08f, 0.1f, "num7", 0.08f, 0.1f, "num8", 0.08f, 0.1f, "num9", 0.08f, 0.1f,
		"minus", 0.08f, 0.1f, "plus", 0.08f, 0.1f, "dot", 0.04f, 0.1f,
	};

	/// <summary>
	/// Each triple in art becomes one sprite definition, in order. For example, i = 0 reads art[0],
	/// art[1] and art[2] and gives LaJiao_YuBei.01 at 0.2 by 0.2. The second boundsData vector
	/// carries that size. Because art.Length / 3 is integer division, a trailing incomplete triple
	/// would be dropped.
	/// </summary>
	public static readonly tk2dSpriteCollectionData Art = new tk2dSpriteCollectionData
	{
		spriteDefinitions = Enumerable.Range(0, art.Length / 3).Select(i => new tk2dSpriteDefinition
		{
			name = (string)art[3 * i],
			boundsData = new[] { Vector3.zero, new Vector3((float)art[3 * i + 1], (float)art[3 * i + 2], 0) },
		}).ToArray()
	};

	/// <summary>
	/// The Build callback makes the audio manager object, turns it into a prefab and stores it in
	/// Resources under GlobalGameObjectName.simpleAudioManagerObject, so it can be loaded by that
	/// name. Each AddScene then ties a scene name to the method that builds its objects.
	/// </summary>
	public static void Register()
	{
		Player.Build(() =>
		{
			GameObject audio = new GameObject(GlobalGameObjectName.simpleAudioManagerObject);
			audio.AddComponent<AudioSource>();
			audio.AddComponent<SimpleAudioManager>().playingBackGroundMusic = Clip("music");
			Resources.Add(GlobalGameObjectName.simpleAudioManagerObject, Player.Prefab(audio));
		});
		Player.AddScene(First, Logo);
		// The start scene has no builder method of its own: it holds only a camera,
		// InitGlobalGameObject and startCacheAd.
		Player.AddScene("start", () => { Camera(); Obj("init", 0, 0).AddComponent<InitGlobalGameObject>(); Obj("cacheAd", 0, 0).AddComponent<startCacheAd>(); });
		Player.AddScene("menuScene", Menu);
		Player.AddScene("gameScene", Game);
		Player.AddScene("helpScene", Help);
		Player.AddScene("infoScene", Info);
		Player.AddScene("shopScene", Shop);
		Player.AddScene("AdmobTestscene", AdTest);
	}

	/// <summary>
	/// The world position is set before the object is attached to a parent. z defaults to 0, which
	/// is in front of the camera that Camera places at z -10.
	/// </summary>
	static GameObject Obj(string name, float x, float y, float z = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// collection is set before spriteId because the ID is looked up by name in Art, the same
	/// collection the sprite then draws from.
	/// </summary>
	static T Sprite<T>(GameObject go, string sprite) where T : tk2dSprite
	{
		T s = go.AddComponent<T>();
		s.collection = Art;
		s.spriteId = Art.GetSpriteIdByName(sprite);
		return s;
	}

	/// <summary>
	/// Needs a sprite already on go, so call it after Sprite. The box takes the sprite's bounds
	/// size, so a click anywhere over the sprite hits it through Physics.Raycast.
	/// </summary>
	static GameObject Collide(GameObject go)
	{
		go.AddComponent<BoxCollider>().size = go.GetComponent<tk2dSprite>().GetBounds().size;
		return go;
	}

	/// <summary>
	/// An empty clip that carries only a name, for fields that need some clip.
	/// </summary>
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	/// <summary>
	/// Frame IDs come from the sprite names in order, so Anim("GoAnim", 4, true, "go_on1",
	/// "go_on2") alternates those two sprites at 4 frames per second.
	/// </summary>
	static tk2dSpriteAnimationClip Anim(string name, float fps, bool loop, params string[] sprites)
	{
		return new tk2dSpriteAnimationClip { name = name, fps = fps, loop = loop, frames = sprites.Select(Art.GetSpriteIdByName).ToArray() };
	}

	/// <summary>
	/// A top-level button sits at z -1. A child button sits 0.5 nearer the camera than its parent:
	/// inside the share window at z -9 it lands at -9.5, so the raycast reaches it before the
	/// window. A null target sends the message to the button object itself, and all three button
	/// states show the same sprite.
	/// </summary>
	static GameObject Button(string name, float x, float y, string sprite, GameObject target, string message, GameObject parent = null)
	{
		GameObject go = Obj(name, x, y, parent == null ? -1 : parent.transform.position.z - 0.5f, parent);
		Sprite<tk2dSprite>(go, sprite);
		Collide(go);
		tk2dButton button = go.AddComponent<tk2dButton>();
		button.targetObject = target ?? go;
		button.messageName = message;
		button.buttonUpSprite = button.buttonDownSprite = button.buttonPressedSprite = sprite;
		return go;
	}

	/// <summary>
	/// The camera is tagged MainCamera so Camera.main finds it. The 640 by 960 native size matches
	/// Host's default screen, and 320 pixels to a unit matches the scale used in art.
	/// </summary>
	static void Camera()
	{
		GameObject go = Obj("Main Camera", 0, 0, -10);
		go.tag = "MainCamera";
		go.AddComponent<Camera>();
		DealWithDifferentResolution fit = go.AddComponent<DealWithDifferentResolution>();
		fit.nativeResolutionWidth = 640;
		fit.nativeResolutionHeight = 960;
		fit.oneUnityUnitPixel = 320;
	}

	/// <summary>
	/// Each call makes a fresh level object with ChangLevel, plus a back button at (-0.8, -1.3)
	/// that sends it goMenu.
	/// </summary>
	static GameObject BackButton()
	{
		GameObject level = Obj("level", 0, 0);
		level.AddComponent<ChangLevel>();
		return Button("backButton", -0.8f, -1.3f, "back", level, "goMenu");
	}

	/// <summary>
	/// Labels sit at z -2, with the batcher added before the HOMELabel. string_now is the text
	/// Host.Show prints beside the object's name.
	/// </summary>
	static HOMELabel Label(string name, float x, float y, string text, GameObject parent = null)
	{
		GameObject go = Obj(name, x, y, -2, parent);
		go.AddComponent<tk2dStaticSpriteBatcher>();
		HOMELabel label = go.AddComponent<HOMELabel>();
		label.keys_array = keys;
		label.values_array = glyphs;
		label.string_now = text;
		label.anchor = AnchorPoint.MIDDLE;
		return label;
	}

	/// <summary>
	/// All five logo objects draw the logo sprite. Only the company object starts transparent, and
	/// only the root gets NoDestroy and the two controllers that hold references to the others.
	/// </summary>
	static void Logo()
	{
		Camera();
		GameObject root = Obj("logoRoot", 0, 0);
		GameObject logo = Obj("logo", 0, 0.3f, 0, root), back = Obj("logoBack", 0, 0.3f, 0.1f, root);
		GameObject mask = Obj("logoMask", 0, 0.3f, -0.1f, root), start = Obj("logoStart", 0, -0.5f, 0, root);
		GameObject company = Obj("alnoviaSoft", 0, -1.2f, 0, root);
		foreach (GameObject go in new[] { logo, back, mask, start, company }) Sprite<tk2dSprite>(go, "logo");
		// Alpha 0 is written to sharedMaterial, so the company object starts fully transparent.
		company.renderer.sharedMaterial.color = new Color(1, 1, 1, 0);
		company.AddComponent<AlnoviaSoft>();
		LogoController controller = root.AddComponent<LogoController>();
		controller.logo = logo;
		controller.logoBack = back;
		controller.alnoviaSoft = company;
		root.AddComponent<NoDestroy>();
		LoadingLogo loading = root.AddComponent<LoadingLogo>();
		loading.logoStart = start;
		loading.logoBack = back.AddComponent<SweepLightOrig>();
		loading.logoMask = mask.AddComponent<SweepLight>();
	}

	/// <summary>
	/// The menu builds its own InitGlobalGameObject, a gradient background at z 5 behind the other
	/// objects, and a sun that turns at 35 degrees per second.
	/// </summary>
	static void Menu()
	{
		Camera();
		Obj("init", 0, 0).AddComponent<InitGlobalGameObject>();
		Obj("gradientBackground", 0, 0, 5).AddComponent<GradientBackground>();
		Sprite<tk2dSprite>(Obj("sun", 0, 0.9f, 1), "sun").gameObject.AddComponent<rotateSpriteForever>().degree_pre_second = 35;
		GameObject level = Obj("level", 0, 0);
		level.AddComponent<ChangLevel>();
		string[] buttons = { "playButton", "playGame", "helpButton", "goHelpScene", "infoButton", "goInfoScene",
			"shopButton", "goShopScene", "adTestButton", "goAdTestScene", "exitButton", "exitGame" };
		// Each pair in buttons is an object name followed by the message sent to the ChangLevel
		// object. With i stepping by 2, y = 0.4 - 0.125 * i gives 0.4, 0.15, -0.1 and so on down
		// to -0.85, so the buttons are 0.25 apart.
		for (int i = 0; i < buttons.Length; i += 2) Button(buttons[i], 0, 0.4f - 0.125f * i, "button", level, buttons[i + 1]);
		foreach (string kind in new[] { "sound", "music" })
		{
			// A null target sends each toggle's message to the button itself, where
			// toggleSoundButton sits. voiceParameterName is soundOn or musicOn, and the On and Off
			// sprites follow the same names.
			GameObject go = Button(kind + "Button", kind == "sound" ? -0.6f : 0.6f, -1.3f, kind + "On", null, kind == "sound" ? "toggleSoundEffect" : "toggleMusicEffect");
			toggleSoundButton toggle = go.AddComponent<toggleSoundButton>();
			toggle.voiceParameterName = kind + "On";
			toggle.buttonDownSpriteSoundOn = toggle.buttonUpSpriteSoundOn = toggle.buttonPressedSpriteSoundOn = kind + "On";
			toggle.buttonDownSpriteSoundOff = toggle.buttonUpSpriteSoundOff = toggle.buttonPressedSpriteSoundOff = kind + "Off";
		}
		GameObject ads = Obj("titleAd", 0, 0);
		ads.AddComponent<showTitleAd>();
		ads.AddComponent<HomeGamerAd>();
	}

	/// <summary>
	/// Builds the game scene: board prefabs for the table, eight animated buttons with stake
	/// labels, the go button, score labels, a share window, coin effects, and the back and purchase
	/// objects. These are wired into CreateMultipleVegetable, AdaptFit and
	/// TouchControllerAndLabelManager.
	/// </summary>
	static void Game()
	{
		Camera();
		Obj("init", 0, 0).AddComponent<InitGlobalGameObject>();
		// Placed off screen at (10, 10) and handed to the table as externSprite.
		tk2dSprite holder = Sprite<tk2dSprite>(Obj("SpriteHolder", 10, 10), "num0");
		GameObject bg = Obj("bgSprite", 0, 0, 2);
		Sprite<tk2dSprite>(bg, "bg");
		tk2dSprite cursor = Sprite<tk2dSprite>(Obj("cursor", 0, 0, 1.9f, bg), "cursor");
		// boards[0] is null, so the loop starts at 1 and boardPrefabs[0] stays null. The board
		// objects are made without Obj and are used only as prefabs.
		Object[] boardPrefabs = new Object[boards.Length];
		for (int i = 1; i < boards.Length; i++)
		{
			GameObject board = new GameObject(boards[i]);
			Sprite<tk2dSprite>(board, boards[i]);
			board.AddComponent<Box>();
			boardPrefabs[i] = Player.Prefab(board);
		}
		CreateMultipleVegetable table = Obj("tableSprite", 0, 0).AddComponent<CreateMultipleVegetable>();
		table.externSprite = holder;
		table.MONSTER_BOARD_NAME = boardPrefabs;
		table.curcorSprite = cursor;
		table.cursorMoveEffect = Clip("cursorMove");
		GameObject tickBoard = Obj("tickBoard", 0.7f, -1.3f, 1);
		GameObject bottom = Obj("bottomBoard", 0, -1.25f, 1);
		Sprite<tk2dSprite>(bottom, "bottomBoard");
		AdaptFit fit = bottom.AddComponent<AdaptFit>();
		fit.bgSprite = bg;
		fit.tickBoard = tickBoard;
		fit.noScaleObject = new[] { cursor.gameObject };
		fit.createTabel = table;

		GameObject[] buttons = new GameObject[8];
		for (int i = 1; i <= 8; i++)
		{
			// The buttons form two rows of four. x = -0.55 + 0.3 * ((i - 1) % 4) gives -0.55,
			// -0.25, 0.05 and 0.35, and y is 0.05 for i up to 4, else -0.35. So i = 6 sits at
			// (-0.25, -0.35).
			float x = -0.55f + 0.3f * ((i - 1) % 4), y = i <= 4 ? 0.05f : -0.35f;
			GameObject go = Obj("btn" + vegetables[i], x, y);
			tk2dAnimatedSprite sprite = Sprite<tk2dAnimatedSprite>(go, frames[i]);
			Collide(go);
			// The clip names match waitAnimName and cheerAnimName below. wait loops the button's
			// single frame at 4 fps; cheer plays that frame, then the cheer sprite, once at 8 fps.
			sprite.clips = new[] { Anim("wait", 4, true, frames[i]), Anim("cheer", 8, false, frames[i], "cheer") };
			MonsterAnimManager anim = go.AddComponent<MonsterAnimManager>();
			anim.waitAnimName = "wait";
			anim.cheerAnimName = "cheer";
			// This cast works because vegetables and frames keep index i in step with the
			// MONSTER_TYPE value.
			anim.monster_type = (MONSTER_TYPE)i;
			// The white frame is a child of the button, placed 0.1 further from the camera.
			anim.whiteFrame = Obj("whiteFrame", x, y, 0.1f, go);
			Sprite<tk2dSprite>(anim.whiteFrame, "frame");
			// Each stake label sits 0.15 above its button but is not its child.
			Label("LabelStakeNum" + stakeLabels[i] + "HomeLabel", x, y + 0.15f, "0");
			buttons[i - 1] = go;
		}
		// The go button has a collider but no tk2dButton. It starts on go_off4, its clip
		// alternates go_on1 and go_on2, and it reaches TouchControllerAndLabelManager as btnGo.
		GameObject go4 = Obj("btnGo", 0, -0.7f);
		tk2dAnimatedSprite goSprite = Sprite<tk2dAnimatedSprite>(go4, "go_off4");
		goSprite.clips = new[] { Anim("GoAnim", 4, true, "go_on1", "go_on2") };
		Collide(go4);

		Label("LabelStakeGoldTickerHomeLabel", 0, 1.3f, "0");
		Label("LabelCoinNowHomeLabel", -0.6f, 1.3f, "0");
		Label("LabelHighestGameWinHomeLabel", 0.6f, 1.3f, "0");
		Label("LabelLastGameWinHomeLabel", 0.6f, 1.1f, "0");
		// This label is a child of tickBoard, which AdaptFit receives, while the other score
		// labels stay top-level.
		Label("LabelAddGoldTickerHomeLabel", 0.7f, -1.3f, "30", tickBoard);

		// The share window's buttons send shareGame and exitShareWindow to the window itself. The
		// window is then also passed to Player.Prefab as touch.shareWindow.
		GameObject window = Obj("shareWindow", 0, 0, -9);
		Sprite<tk2dSprite>(window, "panel");
		window.AddComponent<shareWindowScript>();
		Button("shareButton", -0.4f, 0, "button", window, "shareGame", window);
		Button("closeButton", 0.4f, 0, "button", window, "exitShareWindow", window);

		TouchControllerAndLabelManager touch = Obj("TouchTable", 0, 0).AddComponent<TouchControllerAndLabelManager>();
		touch.btns = buttons;
		touch.btnGo = go4;
		touch.rewardGoldPosition = new Vector3(0, -0.3f, -5);
		// Empty minus and plus labels serve as the score effect prefabs.
		touch.DecreaseScoreEffect = Player.Prefab(Label("minusLabel", 0, 0, "").gameObject);
		touch.addScoreEffect = Player.Prefab(Label("plusLabel", 0, 0, "").gameObject);
		touch.shareWindow = Player.Prefab(window);
		// One placeholder clip serves all six sound fields.
		touch.scoreSoundEffect = touch.scoreEndEffect = touch.pourSoundEffect = touch.goClickEffect = touch.winEffect = touch.lostEffect = Clip("effect");

		// The coin effect starts at its hidePosition, (10, 10, -7); normalPosition differs only in
		// x and y. The three frame sets share one array of three empty textures.
		GameObject coins = Obj("WinGoldEffect", 10, 10, -7);
		coins.AddComponent<MeshRenderer>();
		CoinsAnim coinsAnim = coins.AddComponent<CoinsAnim>();
		coinsAnim.littleCoinFrames = coinsAnim.middleCoinFrames = coinsAnim.bigCoinFrames = new[] { new Texture(), new Texture(), new Texture() };
		coinsAnim.framesPerSecond = 10;
		coinsAnim.normalPosition = new Vector3(0, 0, -7);
		coinsAnim.hidePosition = new Vector3(10, 10, -7);
		// Two identical collect animations; only adGoldCollectAnim has isAddAdGold set to true.
		foreach (string name in new[] { "goldCollectAnim", "adGoldCollectAnim" })
		{
			GameObject go = Obj(name, 10, 10, -6);
			Sprite<tk2dAnimatedSprite>(go, "gold1").clips = new[] { Anim("collect", 4, false, "gold1", "gold2") };
			go.AddComponent<rewardGoldAnimManager>().isAddAdGold = name == "adGoldCollectAnim";
		}
		// Placed far off screen at (100, 100).
		Sprite<tk2dSprite>(Obj("TipNotEnoughGold", 100, 100, -5), "tip");

		// The back button gets FitButtonBottomLeft and is the one button the in-game purchase
		// object holds.
		GameObject back = BackButton();
		back.AddComponent<FitButtonBottomLeft>();
		Purchase("inGamePurchase", true, back, null);
		Obj("cacheAd", 0, 0).AddComponent<startCacheAdinGame>();
	}

	/// <summary>
	/// In the game (inGame true) there is no black back and no gold sprite. The shop passes false,
	/// so it gets BalckBack along with its animated gold sprite.
	/// </summary>
	static InappPurchase Purchase(string name, bool inGame, GameObject back, tk2dAnimatedSprite gold)
	{
		InappPurchase purchase = Obj(name, 0, 0).AddComponent<InappPurchase>();
		purchase.isInGame_q = inGame;
		purchase.connectTip = Player.Prefab(Sprite<tk2dSprite>(Obj("connectTip", 0, 0, -9), "tip").gameObject);
		if (!inGame) purchase.BalckBack = Player.Prefab(Sprite<tk2dSprite>(Obj("BlackBack", 0, 0, -8), "panel").gameObject);
		purchase.allButton = new[] { back };
		purchase.goldSprite = gold;
		return purchase;
	}

	/// <summary>
	/// Both page buttons use the next sprite and send decreaseHelpFrame or increaseHelpFrame to
	/// nextHelpPage on the pager. The back button gets fitToPosition.
	/// </summary>
	static void Help()
	{
		Camera();
		Sprite<tk2dSprite>(Obj("helpSprite", 0, 0.2f, 1), "Help01");
		GameObject pager = Obj("helpPager", 0, 0);
		pager.AddComponent<nextHelpPage>();
		Button("preHelp", 0.3f, -1.2f, "next", pager, "decreaseHelpFrame");
		Button("nextHelp", 0.7f, -1.2f, "next", pager, "increaseHelpFrame");
		BackButton().AddComponent<fitToPosition>();
	}

	/// <summary>
	/// Two bg sprites sit at z 3 and z 4, each with a different fit script. The version label is a
	/// HOMELabel_Add anchored right, which Host.Show also prints, and a SpriteHolder sits off
	/// screen at (10, 10) as in Game.
	/// </summary>
	static void Info()
	{
		Camera();
		Sprite<tk2dSprite>(Obj("infoBg", 0, 0, 3), "bg").gameObject.AddComponent<FitBg>();
		Sprite<tk2dSprite>(Obj("infoBgAll", 0, 0, 4), "bg").gameObject.AddComponent<FitBgAllScreen>();
		GameObject version = Obj("versionLabel", 0, 0.5f, -2);
		version.AddComponent<tk2dStaticSpriteBatcher>();
		HOMELabel_Add label = version.AddComponent<HOMELabel_Add>();
		label.keys_array = keys;
		label.values_array = glyphs;
		label.string_now = "1.0";
		label.anchor = AnchorPoint_Add.RIGHT;
		Sprite<tk2dSprite>(Obj("SpriteHolder", 10, 10), "num0");
		BackButton();
	}

	/// <summary>
	/// The gold sprite loops its shine clip from the start and is handed to the shop purchase
	/// object together with the back button.
	/// </summary>
	static void Shop()
	{
		Camera();
		Sprite<tk2dSprite>(Obj("shopBg", 0, 0, 3), "bg").gameObject.AddComponent<FitSpriteBgWidth>();
		tk2dAnimatedSprite gold = Sprite<tk2dAnimatedSprite>(Obj("goldSprite", 0, 0.8f), "gold1");
		gold.clips = new[] { Anim("shine", 4, true, "gold1", "gold2") };
		gold.playAutomatically = true;
		Purchase("shop", false, BackButton(), gold);
	}

	/// <summary>
	/// Besides the ads object, which both caches and shows ads, two sun sprites carry MoveSample
	/// and RotateSample.
	/// </summary>
	static void AdTest()
	{
		Camera();
		GameObject ads = Obj("ads", 0, 0);
		ads.AddComponent<startCacheAd>();
		ads.AddComponent<showTitleAd>();
		Sprite<tk2dSprite>(Obj("moveSample", -0.5f, 0.5f), "sun").gameObject.AddComponent<MoveSample>();
		Sprite<tk2dSprite>(Obj("rotateSample", 0, -0.3f), "sun").gameObject.AddComponent<RotateSample>();
		Obj("sampleInfo", 0, 0).AddComponent<SampleInfo>();
		BackButton();
	}
}
