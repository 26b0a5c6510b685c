using UnityEngine;

/// <summary>
/// Spins its object about z, one turn a second, as the fan runs once it is back in place.
/// </summary>
public class RotationAnim : MonoBehaviour {

	void Update () {
		transform.localRotation = Quaternion.Euler(0,0,transform.localRotation.eulerAngles.z - 360f * Time.deltaTime);
	}
}
