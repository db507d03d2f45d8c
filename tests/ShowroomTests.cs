/*
 * Tests the Showroom scene. Showroom(points) saves a point total under "HightScore" before
 * loading, so the scripts read it when they start. The tests then cover browsing, buying,
 * equipping, links and Escape.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShowroomTests : FreshStart {

	/// <summary>
	/// PlayerPrefs is static, so a second call reloads the scene with everything saved earlier in
	/// the test.
	/// </summary>
	static RikshawManager Showroom (int points) {
		PlayerPrefs.SetInt ("HightScore", points);
		Host.Load ("Showroom");
		return GameObject.FindObjectOfType<RikshawManager> ();
	}

	static void AssertOnlyShown (RikshawManager showroom, int index) {
		// Each of the five vehicles and panels must be shown only at the given index.
		Assert.Equal (Enumerable.Range (0, 5).Select (i => i == index), showroom.RikshawObject.Select (r => r.activeSelf));
		Assert.Equal (Enumerable.Range (0, 5).Select (i => i == index), showroom.panels.Select (p => p.activeSelf));
	}

	[Fact]
	public void BrowsingWrapsAroundAndShowsPointsAndMusic () {
		PlayerPrefs.SetString ("SoundOn", "True");
		PlayerPrefs.SetString ("MusicOn", "True");
		RikshawManager showroom = Showroom (700);
		Assert.Equal ("700", showroom.scoreText.text);
		Assert.True (showroom.GetComponent<AudioSource> ().isPlaying);

		// Index 5 is one past the last; Next wraps it to 0, and Previous from 0 wraps to 4.
		showroom.rikshawaNo = 5;
		showroom.Next ();
		Host.Frame ();
		AssertOnlyShown (showroom, 0);
		showroom.Previous ();
		Host.Frame ();
		AssertOnlyShown (showroom, 4);

		PlayerPrefs.SetString ("MusicOn", "False");
		Assert.False (Showroom (700).GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void BuyingSpendsSavedPointsInOrder () {
		// 600 points: BuyG2 leaves 100, so it costs 500. G3 then reports too few points, and G4
		// asks for the earlier vehicle to be bought first, spending nothing.
		RikshawManager showroom = Showroom (600);
		showroom.BuyG2 ();
		Assert.True (showroom.Successfull.activeSelf);
		Assert.Equal (100, PlayerPrefs.GetInt ("HightScore"));
		Host.Frame ();
		Assert.True (showroom.EquipButton.activeSelf);
		Assert.False (showroom.BuyButton.activeSelf);
		Assert.False (showroom.LockText.activeSelf);

		showroom.BuyG3 ();
		Assert.True (showroom.NotEnoughG3.activeSelf);

		showroom.BuyG4 ();
		Assert.True (showroom.BuyR3Before.activeSelf);
		Assert.Equal (100, PlayerPrefs.GetInt ("HightScore"));
	}

	[Fact]
	public void EquipBackAndLinks () {
		// Equipping sets the static Rikshaw to 3 and asks for MainMenu, which the next frame
		// loads.
		Showroom (0).RikshawThree ();
		Host.Frame ();
		Assert.Equal (3, RikshawManager.Rikshaw);
		Assert.Equal ("MainMenu", Application.loadedLevelName);

		RikshawManager showroom = Showroom (0);
		showroom.Rateus ();
		Assert.Contains ("details", Application.openedURL);
		showroom.MoreGames ();
		Assert.Contains ("developer", Application.openedURL);
		showroom.Back ();
		Host.Frame ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeReturnsToTheMainMenu () {
		Showroom (0);
		Input.heldKeys.Add (KeyCode.Escape);
		Host.Frame ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PointsStartFromTheSavedTotalAndAreSaved () {
		// The score starts at 250; adding 3000 gives 3250 in both the text and the saved key, and
		// taking away 50 gives 3200.
		Showroom (250);
		ScoreManager points = GameObject.FindObjectOfType<ScoreManager> ();
		points.AddScore (3000);
		Assert.Equal ("3250", points.scoreText.text);
		Assert.Equal (3250, PlayerPrefs.GetInt ("HightScore"));
		points.MinusScore (50);
		Assert.Equal ("3200", points.scoreText.text);
		Assert.Equal (3200, PlayerPrefs.GetInt ("HightScore"));
	}
}
