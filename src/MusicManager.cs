/*
 * Keeps two persisted switches, "SoundOn" and "MusicOn", as the PlayerPrefs strings "True" or
 * "False" and applies them every frame. Start normalizes both keys, and the toggle buttons flip a
 * key and its icons. Update re-reads the keys, enabling or disabling all AudioListeners for sound
 * and playing or pausing this object's AudioSource for music. Other scripts compare these same
 * strings, so the spelling must stay exact.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {

	public GameObject SoundOn;
	public GameObject SoundOff;
	public GameObject MusicOn;
	public GameObject MusicOff;

	// Use this for initialization
	void Start () {
		// Starts playback unconditionally; if music is off, the first Update pauses it again.
		GetComponent<AudioSource>().Play ();

		// A missing key reads as an empty string, which is not "False", so the first launch stores
		// "True" for both keys. Only exactly "False" is kept as off.
		if (PlayerPrefs.GetString("MusicOn") == "False") {
		
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();
		} else {
		
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();
		}
		if (PlayerPrefs.GetString("SoundOn") == "False") {
		
			PlayerPrefs.SetString ("SoundOn", "False");
			PlayerPrefs.Save ();
		} else {
		
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
		}
	
	}

	// Update is called once per frame
	void Update () {
	
		if (PlayerPrefs.GetString ("SoundOn") == "True") {
			SoundOn.gameObject.SetActive(true);
			SoundOff.gameObject.SetActive(false);		
			// Sound off disables the listeners, while music off pauses playback, so the two
			// switches act on different components.
			AudioListener[] listeners = GameObject.FindObjectsOfType<AudioListener>();
			foreach (AudioListener listener in listeners)
			{
				listener.enabled = true;
			}
		} else if (PlayerPrefs.GetString ("SoundOn") == "False") {
			SoundOn.gameObject.SetActive(false);
			SoundOff.gameObject.SetActive(true);		
			AudioListener[] listeners = GameObject.FindObjectsOfType<AudioListener>();
			foreach (AudioListener listener in listeners)
			{
				listener.enabled = false;
			}
		}

		if (PlayerPrefs.GetString ("MusicOn") == "True") {
			MusicOn.gameObject.SetActive(true);
			MusicOff.gameObject.SetActive(false);		
			if(!GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().Play ();
			}

		} else if (PlayerPrefs.GetString ("MusicOn") == "False") {
			MusicOn.gameObject.SetActive(false);
			MusicOff.gameObject.SetActive(true);		
			if(GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().Pause();
			}

		}
	}
	/// <summary>
	/// Changes only the stored string and the icons; Update applies the audio effect on the next
	/// frame. A value other than "True" or "False" is left unchanged.
	/// </summary>
	public void SoundOnOff () {
		if (PlayerPrefs.GetString("SoundOn")=="True") {
			SoundOn.gameObject.SetActive (false);
			SoundOff.gameObject.SetActive (true);
			PlayerPrefs.SetString ("SoundOn", "False");
			PlayerPrefs.Save();
		} else if (PlayerPrefs.GetString("SoundOn")=="False") {
			SoundOn.gameObject.SetActive (true);
			SoundOff.gameObject.SetActive (false);
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save();
		}
	}

	public void MusicOnOff () {
		if (PlayerPrefs.GetString("MusicOn")=="True") {
			MusicOn.gameObject.SetActive (false);
			MusicOff.gameObject.SetActive (true);
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save();
		} else if (PlayerPrefs.GetString("MusicOn")=="False") {
			MusicOn.gameObject.SetActive (true);
			MusicOff.gameObject.SetActive (false);
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save();
		}
	}
}
