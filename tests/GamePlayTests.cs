/*
 * Tests the GamePlay scene that Host builds in code: each test loads it, drives it with Host.Act
 * or Host.Frame, and reads the results from the scene's objects and from static fields.
 * RikshawManager.Rikshaw, LockingManagement.LevelNumber and Advertisement.shown are static, so
 * they are set or read around each load.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GamePlayTests : FreshStart {

	[Fact]
	public void TheEquippedVehicleIsSpawnedAtTheSpawnPoint () {
		// Rikshaw is static and survives Host.Load, so setting it first picks the vehicle; with 4
		// the clone is named "Rikshaw4(Clone)", as Object.Instantiate names copies.
		RikshawManager.Rikshaw = 4;
		Host.Load ("GamePlay");
		Transform spawn = GameObject.FindObjectOfType<VehicleSpawn> ().Spawn.transform;
		// Assert.Single fails on zero or two matches, so the spawned vehicle must be the scene's
		// only object whose name begins with "Rikshaw".
		GameObject vehicle = Assert.Single (SceneManager.objects, o => o.name.StartsWith ("Rikshaw"));
		Assert.Equal ("Rikshaw4(Clone)", vehicle.name);
		Assert.Equal (spawn.position, vehicle.transform.position);
		Assert.Equal (spawn.rotation, vehicle.transform.rotation);
	}

	[Fact]
	public void TheSteeringButtonSetsTheCarsAnimatorWhileHeld () {
		Host.Load ("GamePlay");
		// Host.Load parents the Animator's object to the car, which is how GetComponentInChildren
		// finds it.
		Animator anim = GameObject.FindObjectOfType<RCCCarControllerV2> ().GetComponentInChildren<Animator> ();
		// Act runs a frame after the pointer call, so the bool is read after Update has run.
		Host.Act ("down Right");
		Assert.True (anim.GetBool ("right"));
		Host.Act ("up Right");
		Assert.False (anim.GetBool ("right"));
	}

	[Fact]
	public void TheShadowLiesFlatAndTurnsOnlyWithTheCarsYaw () {
		Host.Load ("GamePlay");
		GameObject.FindObjectOfType<RCCCarControllerV2> ().transform.rotation = Quaternion.Euler (10f, 40f, 20f);
		Host.Frame ();
		Vector3 shadow = GameObject.FindObjectOfType<RCCShadowRotConst> ().transform.eulerAngles;
		// At an x turn of 90, eulerAngles gives Y the whole turn and Z 0, so 40 lands in y.
		Assert.Equal (new [] { 90f, 40f, 0f }, new [] { shadow.x, shadow.y, shadow.z }.Select (a => (float) System.Math.Round (a, 3)));
	}

	[Fact]
	public void LevelElevenShowsAnAdBeforeLoading () {
		Host.Load ("MainMenu");
		LockingManagement levels = GameObject.FindObjectOfType<LockingManagement> ();
		// FreshStart never resets this count, so the test measures from its current value.
		int shown = UnityEngine.Advertisements.Advertisement.shown;
		levels.LoadLevelEleven ();
		Assert.Equal (shown + 1, UnityEngine.Advertisements.Advertisement.shown);
		Assert.Equal (11, LockingManagement.LevelNumber);
		Host.Frame ();
		Assert.Equal ("GamePlay", Application.loadedLevelName);

		Host.Load ("MainMenu");
		// Level ten shows no ad, so the count stays one above the start.
		GameObject.FindObjectOfType<LockingManagement> ().LoadLevelTen ();
		Assert.Equal (shown + 1, UnityEngine.Advertisements.Advertisement.shown);
	}
}
