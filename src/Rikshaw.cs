using UnityEngine;

/// <summary>
/// This behaviour has empty Start and Update methods, so attaching it adds no runtime logic.
/// </summary>
public class Rikshaw : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
