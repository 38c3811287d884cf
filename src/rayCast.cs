using UnityEngine;

public class rayCast : MonoBehaviour {

	/// <summary>
	/// True while the aircraft is over water.
	/// </summary>
	public static bool isWater;

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "water") {
			isWater = true;
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.gameObject.tag == "water") {
			isWater = false;
		}
	}
}
