using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the points total as a static, saved under the key "HightScore"; the showroom spends from
/// this same total.
/// </summary>
public class ScoreManager : MonoBehaviour {
	public static int score;
	public Text scoreText;
	
	// Use this for initialization
	void Start () {
		// A missing key gives 0 points.
		score = PlayerPrefs.GetInt("HightScore");
	}
	
	// Update is called once per frame
	void Update () {
		// Rewrites and saves the value every frame, so scoreText must always be assigned.
		UpdateScore();
	}

	// Adding Score
	public void AddScore(int newScoreValue){
		score += newScoreValue;
		UpdateScore ();
	}

	public void MinusScore(int newvalue){
		score -= newvalue;
		UpdateScore ();
	}
	
	// Update Score In Text or Updating Text
	void UpdateScore(){
		scoreText.text = string.Empty + score;
		PlayerPrefs.SetInt("HightScore",score);
		PlayerPrefs.Save ();
	}
}
