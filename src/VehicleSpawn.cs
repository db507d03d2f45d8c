/*
 * Places the player's vehicle at scene start. Awake loads five prefabs named "Rikshaw1" to
 * "Rikshaw5" from Resources and instantiates the one chosen by RikshawManager.Rikshaw at the Spawn
 * transform.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class VehicleSpawn : MonoBehaviour {

	public GameObject[] Vehicle;
	public GameObject Spawn;

	void Awake() {
		// Replaces whatever the Inspector assigned. Index i holds prefab "Rikshaw" + (i+1); for
		// example, i = 0 loads "Rikshaw1".
		Vehicle = new GameObject[5];


		for (int i = 0; i < Vehicle.Length; i++) {
			Vehicle[i] = (GameObject)Resources.Load("Rikshaw" +(i+1), typeof(GameObject));
		}

		// A selection of 1 to 5 spawns exactly one vehicle; any other value spawns none.
		if (RikshawManager.Rikshaw == 1) {

			Instantiate (Vehicle [0], Spawn.transform.position, Spawn.transform.rotation);
			
		} 
		else if (RikshawManager.Rikshaw == 2) {

			Instantiate (Vehicle [1], Spawn.transform.position, Spawn.transform.rotation);
			
		}
		else if (RikshawManager.Rikshaw == 3) {

			Instantiate (Vehicle [2], Spawn.transform.position, Spawn.transform.rotation);
		}
		else if (RikshawManager.Rikshaw == 4) {

			Instantiate (Vehicle [3], Spawn.transform.position, Spawn.transform.rotation);
		
		}
		else if (RikshawManager.Rikshaw == 5) {

			Instantiate (Vehicle [4], Spawn.transform.position, Spawn.transform.rotation);
		
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
