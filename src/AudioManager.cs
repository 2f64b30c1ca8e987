/*
 * Loads the music and sound-effect switches from PlayerPrefs in Awake, with on as the default, and
 * lets static calls play or stop the sources of the last awakened instance, so Awake must run
 * before any of them. Save stores the switches back as 1 or 0.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	public AudioSource backgroundMusic,buttonClick;
	public static bool isMusicOn,isSFXOn;
	static AudioManager instance;

	void Awake () {
		instance = this;
		isMusicOn = PlayerPrefs.GetInt ("Music", 1) == 1;
		isSFXOn = PlayerPrefs.GetInt ("SFX", 1) == 1;
	}

	public static void PlayBackgroundMusic () {
		if (isMusicOn && !instance.backgroundMusic.isPlaying)
			instance.backgroundMusic.Play ();
	}

	public static void StopBackgroundMusic () {
		instance.backgroundMusic.Stop ();
	}

	public static void PlayButtonClickSound () {
		if (isSFXOn)
			instance.buttonClick.Play ();
	}

	public static void Save () {
		PlayerPrefs.SetInt ("Music", isMusicOn ? 1 : 0);
		PlayerPrefs.SetInt ("SFX", isSFXOn ? 1 : 0);
		PlayerPrefs.Save ();
	}
}
