/*
 * Runs the main menu: on start it begins the background music and hides the quit panel. Escape
 * shows that panel, and the Yes and No handlers either quit or hide it again. The sound and music
 * toggles flip AudioManager flags and persist them with Save.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public GameObject quit,sound,music;

	void Start () {
		AudioManager.PlayBackgroundMusic ();
		quit.SetActive (false);
	}
	
	void Update () {
	
		if (Input.GetKeyDown(KeyCode.Escape))
		{ 
			backPressed();
			
			// Listener volume is reset to 1 only while music is enabled; otherwise it is left
			// unchanged.
			if (AudioManager.isMusicOn)
			{
				AudioListener.volume = 1;
			}
		}
	}

	public void Play()
	{
		AudioManager.PlayButtonClickSound ();
		Application.LoadLevel ("GameSelectionScene");
		ManagerAds.Instance.ShowInterstitialAdmob();
	}
	
	public void More()
	{
		AudioManager.PlayButtonClickSound ();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=JALVOTEC+GAMES"); 
	}

	public void Rate()
	{
		AudioManager.PlayButtonClickSound ();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.jalvotec.fifafootball"); 
	}
	
	public void backPressed()
	{
		quit.SetActive (true);
	} 

	public void YesQuit()
	{
		AudioManager.PlayButtonClickSound ();
		Application.Quit();
	}

	public void NoQuit()
	{
		AudioManager.PlayButtonClickSound ();
		if (AudioManager.isMusicOn)
		{
			AudioListener.volume = 1;
		}
		quit.SetActive (false);
	}
	
	public void Sound()
	{
		// The panel flips from its own current state rather than from isSFXOn, so the two stay
		// matched only if they start matched.
		sound.SetActive (!sound.activeInHierarchy);
		AudioManager.isSFXOn = !AudioManager.isSFXOn;
		AudioManager.Save ();
	}
	
	public void Music()
	{
		music.SetActive (!music.activeInHierarchy);
		AudioManager.isMusicOn = !AudioManager.isMusicOn;
		AudioManager.Save ();

		// Turning music off stops the track but leaves the listener volume as it was.
		if (AudioManager.isMusicOn)
		{
			AudioManager.PlayBackgroundMusic();
			AudioListener.volume = 1;
		}
		else
		{
			AudioManager.StopBackgroundMusic();
		}
	}
}
