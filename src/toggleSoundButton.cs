/*
 * Swaps a tk2dButton's up, down and pressed sprite names between an on set and an off set, where 1
 * means on. At start the flag is read from PlayerPrefs under voiceParameterName. Each toggle
 * handler flips the audio manager's sound or music flag, then rereads the matching key to redraw.
 */
using UnityEngine;

public class toggleSoundButton : MonoBehaviour {

	public string buttonDownSpriteSoundOn;
	public string buttonUpSpriteSoundOn;
	public string buttonPressedSpriteSoundOn;
	public string buttonDownSpriteSoundOff;
	public string buttonUpSpriteSoundOff;
	public string buttonPressedSpriteSoundOff;
	public string voiceParameterName;
	
	// Use this for initialization
	void Start () {

		// The default of 1 matches the audio manager's default, so an unset key shows the on
		// sprites.
		int isVoiceOn = PlayerPrefs.GetInt(voiceParameterName, 1);
		refreshButtonImage(isVoiceOn);
	}
	
	void refreshButtonImage (int isVoiceOn) {
		tk2dButton m_button = GetComponent<tk2dButton>();

		if(isVoiceOn == 1)
		{
			m_button.buttonDownSprite = buttonDownSpriteSoundOn;
			m_button.buttonUpSprite = buttonUpSpriteSoundOn;
			m_button.buttonPressedSprite = buttonPressedSpriteSoundOn;
		}
		else
		{
			m_button.buttonDownSprite = buttonDownSpriteSoundOff;
			m_button.buttonUpSprite = buttonUpSpriteSoundOff;
			m_button.buttonPressedSprite = buttonPressedSpriteSoundOff;
		}
		// UpdateSpriteIds must run first so buttonUpSpriteId reflects the names just set. The
		// button then shows its new up sprite at once.
		m_button.UpdateSpriteIds();
		m_button.sprite.spriteId = m_button.buttonUpSpriteId;
	}

	public void toggleSoundEffect () {

		GameObject simpleAudioManagerObject = GameObject.Find(GlobalGameObjectName.simpleAudioManagerObject);
		SimpleAudioManager simpleAudioManager = simpleAudioManagerObject.GetComponent<SimpleAudioManager>();
		simpleAudioManager.toggleSound();
		// The saved key is reread after the toggle, so the image follows the value the manager
		// stored. For example, 1 flips to 0 and shows the off set.
		int isVoiceOn = PlayerPrefs.GetInt("soundOn", 1);
		refreshButtonImage(isVoiceOn);
	}


	public void toggleMusicEffect () {
		
		GameObject simpleAudioManagerObject = GameObject.Find(GlobalGameObjectName.simpleAudioManagerObject);
		SimpleAudioManager simpleAudioManager = simpleAudioManagerObject.GetComponent<SimpleAudioManager>();
		simpleAudioManager.toggleMusic();
		// Reads musicOn rather than voiceParameterName, so this handler suits only a music button.
		int isVoiceOn = PlayerPrefs.GetInt("musicOn", 1);
		refreshButtonImage(isVoiceOn);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
