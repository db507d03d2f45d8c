/*
 * Runs the showroom: browsing five vehicles, buying them with the shared score and choosing one to
 * drive. rikshawaNo is the browsing index, and each frame Update shows the matching model and
 * panel, mirrors ScoreManager.score into the label and switches each vehicle's lock text, Buy and
 * Equip buttons from PlayerPrefs. Purchases form a chain: each Buy requires the previous vehicle's
 * key to be "True", spends through ScoreManager.MinusScore and sets its own key to "True". Equip
 * handlers store the choice in the static Rikshaw, which MenuRikshawSpawner and VehicleSpawn read,
 * then return to "MainMenu".
 */
using UnityEngine;
using UnityEngine.UI;

public class RikshawManager : MonoBehaviour {

	//Score
	private ScoreManager scoreManager;
	public int TotalScore;
	public Text scoreText;

	//Rikshaw
	public int rikshawaNo;
	/// <summary>
	/// Both arrays need five entries; slot i belongs to browsing index i+1.
	/// </summary>
	public GameObject[] RikshawObject;
	public GameObject[] panels;

	/// <summary>
	/// The widgets without a suffix belong to the second vehicle. The G3 to G5 groups repeat the
	/// same set for vehicles three to five, plus a prompt shown when the previous vehicle is not
	/// yet bought.
	/// </summary>
	public GameObject Rikshawpic1;
	public GameObject LockText;
	public GameObject BuyButton;
	public GameObject EquipButton;
	public GameObject Rikshawpic2;
	public GameObject NotEnough;
	public GameObject Successfull;
	public GameObject LockTextG3;
	public GameObject BuyButtonG3;
	public GameObject EquipButtonG3;
	public GameObject Rikshawpic3;
	public GameObject NotEnoughG3;
	public GameObject SuccessfullG3;
	public GameObject BuyR2Before;

	public GameObject LockTextG4;
	public GameObject BuyButtonG4;
	public GameObject EquipButtonG4;
	public GameObject Rikshawpic4;
	public GameObject NotEnoughG4;
	public GameObject SuccessfullG4;
	public GameObject BuyR3Before;
	
	public GameObject LockTextG5;
	public GameObject BuyButtonG5;
	public GameObject EquipButtonG5;
	public GameObject Rikshawpic5;
	public GameObject NotEnoughG5;
	public GameObject SuccessfullG5;
	public GameObject BuyR4Before;


	// Use this for initialization
	void Start () {
		// Browsing always starts at the first vehicle, not at the one currently equipped.
		rikshawaNo = 1;
		// MinusScore is called on this instance, so the scene must contain a ScoreManager before
		// any Buy runs.
		scoreManager = FindObjectOfType<ScoreManager>();
		// Written on every Start. It marks the first vehicle as owned, so BuyG2's check passes and
		// the purchase chain has a starting point.
		PlayerPrefs.SetString("Rikshaw1Locked",  "True");

		// Showroom audio plays only when both switches are "True"; either one off stops it.
		if (PlayerPrefs.GetString("SoundOn")=="True" && PlayerPrefs.GetString("MusicOn")=="True") {
			GetComponent<AudioSource> ().Play ();
		} else {
			GetComponent<AudioSource> ().Stop ();
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Holding Escape returns to the "MainMenu" scene.
		if (Input.GetKey(KeyCode.Escape)) {
			Application.LoadLevel ("MainMenu");
		}

		// Each branch enables one model and its matching panel and hides the other four. Next and
		// Previous keep the index within 1 to 5.
		if (rikshawaNo == 1) {
			
			RikshawObject [0].gameObject.SetActive(true);
			RikshawObject [1].gameObject.SetActive(false);
			RikshawObject [2].gameObject.SetActive(false);
			RikshawObject [3].gameObject.SetActive(false);
			RikshawObject [4].gameObject.SetActive(false);

			panels [0].gameObject.SetActive (true);
			panels [1].gameObject.SetActive (false);
			panels [2].gameObject.SetActive (false);
			panels [3].gameObject.SetActive (false);
			panels [4].gameObject.SetActive (false);


		} else if (rikshawaNo == 2) {
			
			RikshawObject [0].gameObject.SetActive(false);
			RikshawObject [1].gameObject.SetActive(true);
			RikshawObject [2].gameObject.SetActive(false);
			RikshawObject [3].gameObject.SetActive(false);
			RikshawObject [4].gameObject.SetActive(false);


			panels [0].gameObject.SetActive (false);
			panels [1].gameObject.SetActive (true);
			panels [2].gameObject.SetActive (false);
			panels [3].gameObject.SetActive (false);
			panels [4].gameObject.SetActive (false);
	
		}
		else if(rikshawaNo==3){

			RikshawObject[0].gameObject.SetActive(false);
			RikshawObject [1].gameObject.SetActive(false);
			RikshawObject [2].gameObject.SetActive(true);
			RikshawObject [4].gameObject.SetActive(false);
			RikshawObject [3].gameObject.SetActive(false);

			panels [0].gameObject.SetActive (false);
			panels [1].gameObject.SetActive (false);
			panels [2].gameObject.SetActive (true);
			panels [3].gameObject.SetActive (false);
			panels [4].gameObject.SetActive (false);
		}
		else if(rikshawaNo==4){
			
			RikshawObject[0].gameObject.SetActive(false);
			RikshawObject [1].gameObject.SetActive(false);
			RikshawObject [2].gameObject.SetActive(false);
			RikshawObject [3].gameObject.SetActive(true);
			RikshawObject [4].gameObject.SetActive(false);

			panels [0].gameObject.SetActive (false);
			panels [1].gameObject.SetActive (false);
			panels [2].gameObject.SetActive (false);
			panels [3].gameObject.SetActive (true);
			panels [4].gameObject.SetActive (false);
		}
		else if(rikshawaNo==5){
			
			RikshawObject[0].gameObject.SetActive(false);
			RikshawObject [1].gameObject.SetActive(false);
			RikshawObject [2].gameObject.SetActive(false);
			RikshawObject [3].gameObject.SetActive(false);
			RikshawObject [4].gameObject.SetActive(true);

			panels [0].gameObject.SetActive (false);
			panels [1].gameObject.SetActive (false);
			panels [2].gameObject.SetActive (false);
			panels [3].gameObject.SetActive (false);
			panels [4].gameObject.SetActive (true);
		}

		//Getting Score
		TotalScore =  ScoreManager.score;
		// Concatenating with an empty string turns the int into its decimal text; for example,
		// 1500 becomes "1500".
		scoreText.text = string.Empty + TotalScore;

		//Switching Buttons
		if (PlayerPrefs.GetString ("Rikshaw2Locked") == "True") {

			// Reached when the key is "True", which this screen treats as bought, so Equip
			// replaces the lock text and Buy. A missing key reads as an empty string and takes the
			// else branch.
			LockText.gameObject.SetActive(false);
			BuyButton.gameObject.SetActive(false);
			EquipButton.gameObject.SetActive(true);
		}
		else{
			LockText.gameObject.SetActive(true);
			BuyButton.gameObject.SetActive(true);
			EquipButton.gameObject.SetActive(false);
		}

		//G3
		if (PlayerPrefs.GetString ("Rikshaw3Locked") == "True") {
			
			LockTextG3.gameObject.SetActive(false);
			BuyButtonG3.gameObject.SetActive(false);
			EquipButtonG3.gameObject.SetActive(true);
		}
		else{
			LockTextG3.gameObject.SetActive(true);
			BuyButtonG3.gameObject.SetActive(true);
			EquipButtonG3.gameObject.SetActive(false);
		}

		//G4
		if (PlayerPrefs.GetString ("Rikshaw4Locked") == "True") {
			
			LockTextG4.gameObject.SetActive(false);
			BuyButtonG4.gameObject.SetActive(false);
			EquipButtonG4.gameObject.SetActive(true);
		}
		else{
			LockTextG4.gameObject.SetActive(true);
			BuyButtonG4.gameObject.SetActive(true);
			EquipButtonG4.gameObject.SetActive(false);
		}
		//G5
		if (PlayerPrefs.GetString ("Rikshaw5Locked") == "True") {
			
			LockTextG5.gameObject.SetActive(false);
			BuyButtonG5.gameObject.SetActive(false);
			EquipButtonG5.gameObject.SetActive(true);
		}
		else{
			LockTextG5.gameObject.SetActive(true);
			BuyButtonG5.gameObject.SetActive(true);
			EquipButtonG5.gameObject.SetActive(false);
		}


	}
	
	/// <summary>
	/// The selected vehicle, 1 to 5, shared across scenes through the static. It starts at 1 on
	/// each launch because it is held in memory, not in PlayerPrefs.
	/// </summary>
	public static int Rikshaw =1;
	
	/// <summary>
	/// Steps forward with wrap-around: 4 becomes 5, and 5 fails the first test and resets to 1.
	/// </summary>
	public void Next()
	{
		if (rikshawaNo <= 4)
		{
			rikshawaNo ++;				
		}
		else if (rikshawaNo >= 4)
		{
			rikshawaNo = 1;
		}
	}
	/// <summary>
	/// Steps back with wrap-around: 2 becomes 1, and 1 wraps to 5.
	/// </summary>
	public void Previous()
	{
		if (rikshawaNo > 1)
		{
			rikshawaNo --;				
		}
		else if (rikshawaNo <= 1)
		{
			rikshawaNo = 5;
		}
	}
	/// <summary>
	/// Costs 500 and needs "Rikshaw1Locked", which Start sets, so only the score check decides.
	/// Unlike BuyG3 to BuyG5, it shows no prompt when the prerequisite is missing.
	/// </summary>
	public void BuyG2()
	{
		if (PlayerPrefs.GetString ("Rikshaw1Locked") == "True") {

			// An exact balance is enough: with exactly 500 the purchase succeeds and leaves 0.
			if (ScoreManager.score >= 500) 
			{
				Successfull.gameObject.SetActive(true);
				scoreManager.MinusScore (500);
				PlayerPrefs.SetString("Rikshaw2Locked", "True");
			}
			else if (ScoreManager.score < 500) {
				NotEnough.gameObject.SetActive(true);
			}		
		}

	}
	/// <summary>
	/// Same pattern as BuyG2, costing 1000 and gated on vehicle two being bought. BuyG4 costs 1500
	/// and BuyG5 costs 2500, each gated on the previous key.
	/// </summary>
	public void BuyG3()
	{
		if (PlayerPrefs.GetString ("Rikshaw2Locked") == "True") {

			if (ScoreManager.score >= 1000) 
			{
				SuccessfullG3.gameObject.SetActive(true);
				scoreManager.MinusScore (1000);
				PlayerPrefs.SetString("Rikshaw3Locked", "True");
			}
			else if (ScoreManager.score < 1000) {
				NotEnoughG3.gameObject.SetActive(true);
			}		
		}
		else{
			BuyR2Before.gameObject.SetActive(true);
		}

	}
	public void BuyG4()
	{
		if (PlayerPrefs.GetString ("Rikshaw3Locked") == "True") {
			
			if (ScoreManager.score >= 1500) 
			{
				SuccessfullG4.gameObject.SetActive(true);
				scoreManager.MinusScore (1500);
				PlayerPrefs.SetString("Rikshaw4Locked", "True");
			}
			else if (ScoreManager.score < 1500) {
				NotEnoughG4.gameObject.SetActive(true);
			}		
		}
		else{
			BuyR3Before.gameObject.SetActive(true);
		}
		
	}
	public void BuyG5()
	{
		if (PlayerPrefs.GetString ("Rikshaw4Locked") == "True") {
			
			if (ScoreManager.score >= 2500) 
			{
				SuccessfullG5.gameObject.SetActive(true);
				scoreManager.MinusScore (2500);
				PlayerPrefs.SetString("Rikshaw5Locked", "True");
			}
			else if (ScoreManager.score < 2500) {
				NotEnoughG5.gameObject.SetActive(true);
			}		
		}
		else{
			BuyR4Before.gameObject.SetActive(true);
		}
		
	}

	public void Back () {
		Application.LoadLevel ("MainMenu");
	}


	//Actual Changes

	public void RikshawOne () {
		// Sets the selection that MenuRikshawSpawner and VehicleSpawn read, then leaves for the
		// menu. The five handlers differ only in the value stored.
		Rikshaw = 1;
		Application.LoadLevel ("MainMenu");
	}
	public void RikshawTwo () {
		Rikshaw = 2;
		Application.LoadLevel ("MainMenu");
	}
	public void RikshawThree () {
		Rikshaw = 3;
		Application.LoadLevel ("MainMenu");
	}
	public void RikshawFour () {
		Rikshaw = 4;
		Application.LoadLevel ("MainMenu");
	}
	public void RikshawFive () {
		Rikshaw = 5;
		Application.LoadLevel ("MainMenu");
	}

	public void MoreGames () {
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void Rateus () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplestudio.auto.riksha.tuk.tuk");
	}


}
