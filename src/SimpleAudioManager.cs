/*
 * Plays looping background music on its AudioSource and keeps music and sound on/off flags. The
 * flags are stored in PlayerPrefs as musicOn and soundOn and default to 1. On start the object
 * survives scene loads, reads the flags, then plays the current clip or pauses. Switching clips or
 * toggling music repeats that same check. Within this class soundOn is only flipped and saved,
 * never read for playback.
 */
using UnityEngine;

public class SimpleAudioManager : MonoBehaviour {

	private int musicOn;
	private int soundOn;

	public AudioClip playingBackGroundMusic;
	
	void PauseAudio () {
		audio.Pause();
	}
	
	void RecoverAudio () {
		audio.Play();
	}
	
	
	void Start() {

		DontDestroyOnLoad(this);
		loadSound();
		playCurrentBackGroundMusic();
	}
	
	void playCurrentBackGroundMusic()
	{
		if(playingBackGroundMusic != null&& musicOn == 1)
		{
			audio.clip = playingBackGroundMusic;
			audio.Play();
			audio.loop = true;
		}
		else
		{
			audio.Pause();
		}
	}

	public void playBackGroundMusic(AudioClip newBackGroundMusic) {

		// Stop the last background music;
		if(playingBackGroundMusic != null)
		{
			// Stopping the old clip and clearing it means that a new null clip, or music being
			// off, leaves nothing playing.
			audio.Stop();
			audio.clip = null;
		}


		playingBackGroundMusic = newBackGroundMusic;
		playCurrentBackGroundMusic();
	}
	
	void loadSound () {
		
		musicOn = PlayerPrefs.GetInt("musicOn",1);
		soundOn = PlayerPrefs.GetInt("soundOn",1);
	}
	
	public void toggleSound () {
		
		soundOn = (soundOn == 0 ? 1 : 0);
		PlayerPrefs.SetInt("soundOn",soundOn);
		PlayerPrefs.Save();
	}

	public void toggleMusic() {
		
		musicOn = (musicOn == 0 ? 1 : 0);
		PlayerPrefs.SetInt("musicOn",musicOn);
	
		playCurrentBackGroundMusic();

		PlayerPrefs.Save();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
