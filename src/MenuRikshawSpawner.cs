/*
 * Shows the vehicle chosen in the showroom on the menu. Each frame it reads the static
 * RikshawManager.Rikshaw and activates exactly one of five preview objects.
 */
using UnityEngine;

public class MenuRikshawSpawner : MonoBehaviour {

	/// <summary>
	/// Needs at least five entries; slot i is shown for selection value i+1.
	/// </summary>
	public GameObject[] Rikshwas;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Values 1 to 5 each enable one slot and hide the other four; for example, 3 enables only
		// Rikshwas[2]. Any other value matches no branch and leaves every object as it was.
		if (RikshawManager.Rikshaw == 1) {
			Rikshwas[0].gameObject.SetActive(true);
			Rikshwas[1].gameObject.SetActive(false);
			Rikshwas[2].gameObject.SetActive(false);
			Rikshwas[3].gameObject.SetActive(false);
			Rikshwas[4].gameObject.SetActive(false);
		}
		else if (RikshawManager.Rikshaw == 2) {
			Rikshwas[0].gameObject.SetActive(false);
			Rikshwas[1].gameObject.SetActive(true);
			Rikshwas[2].gameObject.SetActive(false);
			Rikshwas[3].gameObject.SetActive(false);
			Rikshwas[4].gameObject.SetActive(false);
		}else if (RikshawManager.Rikshaw == 3) {
			Rikshwas[0].gameObject.SetActive(false);
			Rikshwas[1].gameObject.SetActive(false);
			Rikshwas[2].gameObject.SetActive(true);
			Rikshwas[3].gameObject.SetActive(false);
			Rikshwas[4].gameObject.SetActive(false);
		}
		else if (RikshawManager.Rikshaw == 4) {
			Rikshwas[0].gameObject.SetActive(false);
			Rikshwas[1].gameObject.SetActive(false);
			Rikshwas[2].gameObject.SetActive(false);
			Rikshwas[3].gameObject.SetActive(true);
			Rikshwas[4].gameObject.SetActive(false);
		}
		else if (RikshawManager.Rikshaw == 5) {
			Rikshwas[0].gameObject.SetActive(false);
			Rikshwas[1].gameObject.SetActive(false);
			Rikshwas[2].gameObject.SetActive(false);
			Rikshwas[3].gameObject.SetActive(false);
			Rikshwas[4].gameObject.SetActive(true);
		}
}
	}
