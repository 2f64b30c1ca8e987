/*
 * Runs Program.Main on scripted console input and compares the printed lines. PlayerPrefs lives in
 * static memory, so the constructor turns both switches back on before each test, while a second
 * Run inside one test sees what the first one saved. With both switches on, startup prints three
 * lines, so most checks slice from index 3.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ProgramTests {

	const string Menu = "quit False sound True True music True True volume 1";

	public ProgramTests () {
		PlayerPrefs.SetInt ("Music", 1);
		PlayerPrefs.SetInt ("SFX", 1);
	}

	static string[] Run (string input) {
		StringWriter output = new StringWriter ();
		Console.SetIn (new StringReader (input));
		Console.SetOut (output);
		Program.Main ();
		return output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void OpeningTheMenuPlaysMusicLoadsBannerAndHidesQuit () {
		Assert.Equal (new[] { "show banner banner-id", "play music", Menu }, Run (""));
	}

	[Fact]
	public void BackKeyAsksToQuit () {
		// Escape shows quit; NoQuit and YesQuit each click first, and the menu line after YesQuit
		// falls past the slice.
		Assert.Equal (new[] { "quit True sound True True music True True volume 1", "play click", Menu, "play click", "quit" }, Run ("Escape\nNoQuit\nYesQuit")[3..8]);
	}

	[Fact]
	public void PlayLoadsGameSelectionAndShowsAFreshInterstitialEachTime () {
		string[] play = { "play click", "load GameSelectionScene", "show interstitial interstitial-id", "destroy interstitial interstitial-id", Menu };
		// Chunk(5) cuts the output into one five-line group per Play.
		Assert.Equal (new[] { play, play }, Run ("Play\nPlay")[3..].Chunk (5));
	}

	[Fact]
	public void MoreAndRateOpenTheStorePages () {
		string[] lines = Run ("More\nRate");
		Assert.StartsWith ("open https://play.google.com/store/apps/developer?", lines[4]);
		Assert.StartsWith ("open https://play.google.com/store/apps/details?", lines[7]);
	}

	[Fact]
	public void SoundSilencesClicksAndHoldsAtNextStart () {
		Assert.Equal (new[] { "quit False sound False False music True True volume 1", "load GameSelectionScene" }, Run ("Sound\nPlay")[3..5]);
		// Sound stayed off in PlayerPrefs, so this run's Sound turns clicks back on.
		Assert.Equal ("play click", Run ("Sound\nPlay")[4]);
	}

	[Fact]
	public void MusicStopsAndPlaysAgainAndHoldsAtNextStart () {
		string off = "quit False sound True True music False False volume 1";
		Assert.Equal (new[] { "stop music", off, "play music", Menu }, Run ("Music\nMusic\nMusic")[3..7]);
		// Music off carries over, so startup skips play music.
		Assert.Equal (new[] { "show banner banner-id", off }, Run (""));
	}

	[Fact]
	public void DestroyBannerAdmobDestroysTheBanner () {
		Assert.Equal ("destroy banner banner-id", Run ("DestroyBannerAdmob")[3]);
	}

	[Fact]
	public void BallInFrontBendsTheNetWithinThreeUnits () {
		string[][] lines = Array.ConvertAll (Run ("Cube 0 0 0\nBall 1 1 1\nCube 0 0 1\nBall 1 1 -1")[3..], l => l.Split (" drag "));
		Vector3 direction = new Vector3 (-1, -1, 1);
		// From the corner (2,2,0) to the ball is (-1,-1,1), length 1.73; divided by 1.83, that
		// moves the corner about 0.55 per axis, to (1.45, 1.45, 0.55).
		Assert.EndsWith (" " + (new Vector3 (2, 2, 0) + direction / (direction.magnitude + 0.1f)), lines[1][0]);
		Assert.StartsWith ("(-2, -2, 0) ", lines[1][0]);
		Assert.Equal (new[] { "0", "3" }, new[] { lines[0][1], lines[1][1] });
		Assert.Equal (lines[1][0], lines[2][0]);
		Assert.Equal (lines[0][0], lines[3][0]);
	}
}
