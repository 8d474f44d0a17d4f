// Stand-in for the third-party camera script: only the distance the scripts set.
using UnityEngine;

public class vThirdPersonCamera : MonoBehaviour {
	public float distance;
}
