using UnityEngine;

/// <summary>
/// Keeps the shadow flat (90° on X) and turned only with the root's yaw, ignoring its pitch and
/// roll.
/// </summary>
public class RCCShadowRotConst : MonoBehaviour {

	private Transform root;

	// Use this for initialization
	void Start () {
		root = transform.root;
	}
	
	// Update is called once per frame
	void Update () {
		transform.rotation = Quaternion.Euler(90f, root.eulerAngles.y, 0f);
	}
}
