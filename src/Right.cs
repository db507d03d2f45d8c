/*
 * Turns a held UI press into an animator flag: pointer down sets the Animator bool "right" to
 * true, and pointer up sets it to false.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Right : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	private bool pressing;
	public Animator anim;

	// Use this for initialization
	void Start () {
		// Replaces any Inspector value with the child Animator of the first RCCCarControllerV2
		// found at Start.
		anim = FindObjectOfType<RCCCarControllerV2>().GetComponentInChildren<Animator>();
	}

	public void OnPointerDown (PointerEventData eventData) {
		anim.SetBool("right", true);
		pressing = true;
	}

	public void OnPointerUp (PointerEventData eventData) {
		anim.SetBool("right", false);
		pressing = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
