/*
 * Tests the MainMenu scene: each test loads it, calls the scripts' button methods directly or
 * holds Escape for a frame, and then checks which objects are shown, how the audio is set, what
 * PlayerPrefs holds and which level is loaded. FreshStart empties PlayerPrefs first, so every test
 * begins from the scripts' defaults.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : FreshStart {

	[Fact]
	public void EscapeOpensTheQuitPromptAndMutesOnlyWhenSoundAndMusicAreOn () {
		Host.Load ("MainMenu");
		MenuManager menu = GameObject.FindObjectOfType<MenuManager> ();
		// Host.Frame clears the held keys after Update, so Escape must be added again before each
		// frame that needs it.
		Input.heldKeys.Add (KeyCode.Escape);
		Host.Frame ();
		Assert.True (menu.escape.activeSelf);
		Assert.False (menu.setting.activeSelf);
		Assert.All (GameObject.FindObjectsOfType<AudioSource> (), a => Assert.True (a.mute));

		menu.No ();
		Assert.All (GameObject.FindObjectsOfType<AudioSource> (), a => Assert.False (a.mute));

		// With sound saved as off, the quit prompt must leave the audio unmuted.
		PlayerPrefs.SetString ("SoundOn", "False");
		Input.heldKeys.Add (KeyCode.Escape);
		Host.Frame ();
		Assert.All (GameObject.FindObjectsOfType<AudioSource> (), a => Assert.False (a.mute));

		menu.yes ();
		// Quit sets quitRequested, which also stops Host.Main's input loop.
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void MenuLinksOpenThePanelThePageAndTheShowroom () {
		Host.Load ("MainMenu");
		MenuManager menu = GameObject.FindObjectOfType<MenuManager> ();
		menu.MoreGames ();
		// Host hides objects whose names begin with "panel" when it builds the scene, so only
		// MoreGames shows this one.
		Assert.True (menu.panel.activeSelf);
		menu.panelno ();
		Assert.False (menu.panel.activeSelf);
		// panelno closes the panel and opens no page; FreshStart set openedURL to null.
		Assert.Null (Application.openedURL);
		menu.MoreGames ();
		menu.panelyes ();
		Assert.False (menu.panel.activeSelf);
		Assert.Contains ("developer", Application.openedURL);

		menu.Showroom ();
		Host.Frame ();
		Assert.Equal ("Showroom", Application.loadedLevelName);
	}

	[Fact]
	public void SoundAndMusicToggleAndSurviveTheNextStart () {
		Host.Load ("MainMenu");
		MusicManager music = GameObject.FindObjectOfType<MusicManager> ();
		AudioSource source = music.GetComponent<AudioSource> ();
		// With empty PlayerPrefs, loading the scene writes "True" for both keys and starts the
		// music.
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.True (source.isPlaying);

		music.SoundOnOff ();
		Host.Frame ();
		// This also covers the listener that Host.Load adds to every scene.
		Assert.All (GameObject.FindObjectsOfType<AudioListener> (), l => Assert.False (l.enabled));
		Assert.True (music.SoundOff.activeSelf);
		Assert.False (music.SoundOn.activeSelf);
		music.SoundOnOff ();
		Host.Frame ();
		Assert.All (GameObject.FindObjectsOfType<AudioListener> (), l => Assert.True (l.enabled));

		music.MusicOnOff ();
		Host.Frame ();
		Assert.False (source.isPlaying);
		music.MusicOnOff ();
		Host.Frame ();
		Assert.True (source.isPlaying);

		music.MusicOnOff ();
		// Host.Load does not clear PlayerPrefs, so the new MusicManager reads the saved "False"
		// and keeps the music stopped.
		Host.Load ("MainMenu");
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Assert.False (GameObject.FindObjectOfType<MusicManager> ().GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void LevelSelectShowsSavedUnlocksAndLoadsTheChosenLevel () {
		// Worked case: "L2" shows LevelsNo[1] and hides LevelLocked[0]; "L5" shows LevelsNo[4] and
		// hides LevelLocked[3]. A key's number is one above the LevelsNo index.
		PlayerPrefs.SetInt ("L2", 1);
		PlayerPrefs.SetInt ("L5", 1);
		Host.Load ("MainMenu");
		LockingManagement levels = GameObject.FindObjectOfType<LockingManagement> ();
		for (int i = 1; i <= 12; i++) {
			Assert.Equal (i == 1 || i == 4, levels.LevelsNo[i].activeSelf);
			Assert.Equal (i != 1 && i != 4, levels.LevelLocked[i - 1].activeSelf);
		}

		levels.LoadLevelThree ();
		Assert.Equal (3, LockingManagement.LevelNumber);
		// LoadingSplash starts hidden; the level call shows it and only asks for GamePlay, which
		// the next frame loads.
		Assert.True (levels.LoadingSplash.activeSelf);
		Host.Frame ();
		Assert.Equal ("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void MenuShowsOnlyTheEquippedVehicle () {
		// Vehicle 2 maps to Rikshwas[1]: the number is one above the index.
		RikshawManager.Rikshaw = 2;
		Host.Load ("MainMenu");
		GameObject[] shown = GameObject.FindObjectOfType<MenuRikshawSpawner> ().Rikshwas;
		Assert.Equal (new [] { false, true, false, false, false }, shown.Select (r => r.activeSelf));
	}
}
