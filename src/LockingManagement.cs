/*
 * Drives a level-select screen and the jump into gameplay. While the LevelSelection object is
 * active, Update polls the PlayerPrefs integer keys "L2" through "L13" every frame and shows
 * either each level's number object or its lock overlay. Button handlers store the chosen level in
 * the static LevelNumber, show a loading splash and load the "GamePlay" scene. The level-eleven
 * handler also shows an ad first. This class only reads the unlock flags and never writes them.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class LockingManagement : MonoBehaviour {

	public GameObject LevelSelection;
	/// <summary>
	/// Indexed by level minus one. Update never toggles index 0 (level one), so it keeps its scene
	/// state, and the array needs at least 13 entries.
	/// </summary>
	public GameObject[] LevelsNo;
	/// <summary>
	/// Indexed by level minus two: the lock for level n is LevelLocked[n-2], so 12 entries cover
	/// levels 2 to 13.
	/// </summary>
	public GameObject[] LevelLocked;
	/// <summary>
	/// Static, so the value survives the scene load in the load handlers. It is 0 until a handler
	/// runs, then holds 1 to 14 depending on which handler ran last.
	/// </summary>
	public static int LevelNumber;
	public GameObject LoadingSplash;

	// Use this for initialization
	void Start () {

		// The supported branch is empty; only the unsupported case logs.
		if (Advertisement.isSupported) {

		}
		else
		{
		  Debug.Log("not suported");
		}
		// Unity's object-to-bool test skips the hide when no splash is assigned or it was
		// destroyed. The load handlers do not make this check.
		if (LoadingSplash) {
			LoadingSplash.gameObject.SetActive(false);
		}

	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame only while the selection panel is active, so a flag written while the
		// panel is open shows on the next frame.
		if (LevelSelection.gameObject.activeSelf) {
			// GetInt returns 0 for a missing key, so a level with no stored flag stays locked, and
			// only exactly 1 unlocks. For example, "L2" = 1 shows LevelsNo[1] and hides
			// LevelLocked[0].
			if (PlayerPrefs.GetInt("L2") == 1) {
				LevelsNo[1].gameObject.SetActive(true);
				LevelLocked[0].gameObject.SetActive(false);		
			} else {
				LevelsNo[1].gameObject.SetActive(false);
				LevelLocked[0].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt("L3") == 1) {
				LevelsNo[2].gameObject.SetActive(true);
				LevelLocked[1].gameObject.SetActive(false);		
			} else {
				LevelsNo[2].gameObject.SetActive(false);
				LevelLocked[1].gameObject.SetActive(true);
			}

			if (PlayerPrefs.GetInt("L4") == 1) {
				LevelsNo[3].gameObject.SetActive(true);
				LevelLocked[2].gameObject.SetActive(false);		
			} else {
				LevelsNo[3].gameObject.SetActive(false);
				LevelLocked[2].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt("L5") == 1) {
				LevelsNo[4].gameObject.SetActive(true);
				LevelLocked[3].gameObject.SetActive(false);		
			} else {
				LevelsNo[4].gameObject.SetActive(false);
				LevelLocked[3].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt("L6") == 1) {
				LevelsNo[5].gameObject.SetActive(true);
				LevelLocked[4].gameObject.SetActive(false);		
			} else {
				LevelsNo[5].gameObject.SetActive(false);
				LevelLocked[4].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt("L7") == 1) {
				LevelsNo[6].gameObject.SetActive(true);
				LevelLocked[5].gameObject.SetActive(false);		
			} else {
				LevelsNo[6].gameObject.SetActive(false);
				LevelLocked[5].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt("L8") == 1) {
				LevelsNo[7].gameObject.SetActive(true);
				LevelLocked[6].gameObject.SetActive(false);		
			} else {
				LevelsNo[7].gameObject.SetActive(false);
				LevelLocked[6].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt("L9") == 1) {
				LevelsNo[8].gameObject.SetActive(true);
				LevelLocked[7].gameObject.SetActive(false);		
			} else {
				LevelsNo[8].gameObject.SetActive(false);
				LevelLocked[7].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt("L10") == 1) {
				LevelsNo[9].gameObject.SetActive(true);
				LevelLocked[8].gameObject.SetActive(false);		
			} else {
				LevelsNo[9].gameObject.SetActive(false);
				LevelLocked[8].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt("L11") == 1) {
				LevelsNo[10].gameObject.SetActive(true);
				LevelLocked[9].gameObject.SetActive(false);		
			} else {
				LevelsNo[10].gameObject.SetActive(false);
				LevelLocked[9].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt("L12") == 1) {
				LevelsNo[11].gameObject.SetActive(true);
				LevelLocked[10].gameObject.SetActive(false);		
			} else {
				LevelsNo[11].gameObject.SetActive(false);
				LevelLocked[10].gameObject.SetActive(true);
			}
			if (PlayerPrefs.GetInt("L13") == 1) {
				LevelsNo[12].gameObject.SetActive(true);
				LevelLocked[11].gameObject.SetActive(false);		
			} else {
				LevelsNo[12].gameObject.SetActive(false);
				LevelLocked[11].gameObject.SetActive(true);
			}
			}
		
	}



	/// <summary>
	/// Every load handler follows the same order. It sets LevelNumber first so the value is in
	/// place before the new scene loads, then shows the splash, then loads "GamePlay".
	/// </summary>
	public void LoadLevelOne(){
		LevelNumber = 1;
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}
	public void LoadLevelTwo(){
		LevelNumber = 2;
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}
	public void LoadLevelThree(){
		LevelNumber = 3;
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}

	public void LoadLevelFour(){
		LevelNumber = 4;
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}
	public void LoadLevelFive(){
		LevelNumber = 5;
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}

	public void LoadLevelSix(){
		LevelNumber = 6;
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}
	public void LoadLevelSeven(){
		LevelNumber = 7;
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}
	public void LoadLevelEight(){
		LevelNumber = 8;
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}
	public void LoadLevelNine(){
		LevelNumber = 9;
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}
	public void LoadLevelTen(){
		LevelNumber = 10;
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}
	public void LoadLevelEleven(){
		LevelNumber = 11;
		// StartCoroutine runs ShowAds up to its first yield at once, so Advertisement.Show is
		// called before the scene load below begins.
		StartCoroutine ("ShowAds");
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}

	IEnumerator ShowAds () {
		Advertisement.Show ();
		yield return null;
	}

	public void LoadLevelTwelve(){
		LevelNumber = 12;
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}
	public void LoadLevelThirteen(){
		LevelNumber = 13;
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}

	/// <summary>
	/// Stores 14, although Update only manages lock states for levels 2 to 13.
	/// </summary>
	public void LoadLevelForteen(){
		LevelNumber = 14;
		LoadingSplash.gameObject.SetActive(true);
		Application.LoadLevel("GamePlay");
	}


}
