/*
 * Checks the intro and menu as a user meets them: the logo timing and scene hand-off, each menu
 * button's scene round trip, the sound and music switches kept in prefs across a restart, and the
 * title ad.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void IntroOpensTheMenuWithOneAudioManagerPlayingMusic()
	{
		Play.Start();
		Host.Wait(0.05f);
		// The logo grows from 0.2 at 0.05 s to full scale by 2.75 s; the whole intro reaches the
		// menu about 10.5 s in.
		Assert.Equal(0.2f, GameObject.Find("logoStart").transform.localScale.x, 3);
		Host.Wait(2.7f);
		Assert.Equal(1f, GameObject.Find("logoStart").transform.localScale.x, 3);
		Assert.InRange(GameObject.Find("logoBack").renderer.material.GetFloat("_Progress"), 0.3f, 0.7f);
		Host.Wait(2.8f);
		Assert.Equal(1f, GameObject.Find("alnoviaSoft").renderer.material.color.a);
		Assert.InRange(GameObject.Find("alnoviaSoft").renderer.material.GetFloat("_Progress"), 0.3f, 0.7f);
		Host.Wait(3.5f);
		Assert.Equal("start", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("logoRoot"));
		Host.Wait(1.5f);
		Assert.Equal("menuScene", Application.loadedLevelName);
		Assert.Null(GameObject.Find("logoRoot"));
		Assert.Equal(Color.blue, Play.Get<MeshFilter>("gradientBackground").mesh.colors[0]);
		Host.Wait(10.5f);
		Assert.InRange(GameObject.Find("sun").transform.rotation.eulerAngles.z, 30f, 60f);
		Host.Click("playButton");
		Host.Wait(0.2f);
		Host.Click("backButton");
		Host.Wait(0.2f);
		// Leaving and re-entering the menu must not add a second audio manager, and the music
		// keeps playing.
		Assert.Single(Object.FindObjectsOfType(typeof(SimpleAudioManager)));
		Assert.True(GameObject.Find("simpleAudioManagerObject").audio.isPlaying);
	}

	[Fact]
	public void EachMenuButtonOpensItsSceneAndBackReturns()
	{
		string[] buttons = { "playButton", "gameScene", "helpButton", "helpScene", "infoButton", "infoScene", "shopButton", "shopScene", "adTestButton", "AdmobTestscene" };
		// Entering through the exit button sets Player.quit; the array pairs each button with the
		// scene it should load.
		Play.Enter("exitButton");
		Assert.True(Player.quit);
		for (int i = 0; i < buttons.Length; i += 2)
		{
			Play.Enter(buttons[i]);
			Assert.Equal(buttons[i + 1], Application.loadedLevelName);
			Host.Click("backButton");
			Host.Wait(0.2f);
			Assert.Equal("menuScene", Application.loadedLevelName);
		}
	}

	[Fact]
	public void SoundAndMusicButtonsFlipTheSavedSettings()
	{
		Play.Enter("soundButton");
		Host.Click("musicButton");
		Assert.Equal(0, PlayerPrefs.GetInt("soundOn", 1));
		Assert.Equal("soundOff", Play.SpriteName(Play.Get<tk2dSprite>("soundButton")));
		Assert.False(GameObject.Find("simpleAudioManagerObject").audio.isPlaying);

		// Restarting with the same prefs file keeps the switches: music starts off and one click
		// turns it back on.
		Play.Start(keepPrefs: true);
		Player.LoadLevel("menuScene");
		Host.Wait(0.1f);
		Assert.Equal("musicOff", Play.SpriteName(Play.Get<tk2dSprite>("musicButton")));
		AudioSource music = GameObject.Find("simpleAudioManagerObject").audio;
		Assert.False(music.isPlaying);
		Host.Click("musicButton");
		Assert.True(music.isPlaying);
		Assert.Equal("musicOn", Play.SpriteName(Play.Get<tk2dSprite>("musicButton")));

		AudioClip track = new AudioClip();
		music.GetComponent<SimpleAudioManager>().playBackGroundMusic(track);
		Assert.Same(track, music.clip);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void TitleAdShowsOnceARun()
	{
		string log = Play.Output(() =>
		{
			Play.Enter("playButton");
			Host.Click("backButton");
			Host.Wait(0.2f);
		});
		// A menu → game → menu round trip prints one ad call in total.
		Assert.Equal(1, Play.Count(log, "showAd_called"));
	}
}
