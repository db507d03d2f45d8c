/*
 * Handles the main menu's quit dialog, a confirm panel before opening a store page, and the jump
 * to the showroom scene. Holding Escape opens the quit dialog and, when both sound prefs are
 * "True", mutes every AudioSource. No undoes that mute under the same test, and yes quits.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {

	public GameObject escape;
	public GameObject setting;
	public GameObject panel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

		// GetKey is true on every frame the key is held, so this block and the mute loop repeat
		// each frame rather than once per press.
		if (Input.GetKey(KeyCode.Escape)) {
			escape.gameObject.SetActive(true);
			setting.gameObject.SetActive(false);

			// If either switch is off, nothing is muted, and No then unmutes nothing either.
			if (PlayerPrefs.GetString("SoundOn")=="True" && PlayerPrefs.GetString("MusicOn")=="True") {
				AudioSource[] audios = GameObject.FindObjectsOfType<AudioSource>();
				
				foreach (AudioSource audio in audios)
				{
					audio.mute = true;
				}
			}
		}

	}

	public void Showroom () {
		Application.LoadLevel("Showroom");
	}

	public void yes () {
		Application.Quit();
	}

	public void MoreGames () {
		panel.SetActive (true);
	}

	public void panelyes () {
		panel.SetActive(false);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void panelno () {
		panel.SetActive(false);
	}

	public void No () {
		if (PlayerPrefs.GetString("SoundOn")=="True" && PlayerPrefs.GetString("MusicOn")=="True") {
			AudioSource[] audios = GameObject.FindObjectsOfType<AudioSource>();
			
			foreach (AudioSource audio in audios)
			{
				audio.mute = false;
			}
		}		
	}

}
