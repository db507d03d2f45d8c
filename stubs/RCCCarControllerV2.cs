using UnityEngine;

// Stand-in of the car-controller asset's controller, which Right looks up: the scripts call none of its members.
public class RCCCarControllerV2 : MonoBehaviour {
}
