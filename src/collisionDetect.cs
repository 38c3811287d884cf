/*
 * Records in static flags, which every collisionDetect clears in Start, whether an aircraft struck
 * something tagged water or environment, and sets Game_Manager.isFailed for either.
 */
using UnityEngine;

public class collisionDetect : MonoBehaviour {

	public static bool isWaterDetected;
	public static bool environment_collision;

	void Start () {
		isWaterDetected = false;
		environment_collision = false;
	}

	// A crash into water or the environment fails the mission.
	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag == "water") {
			isWaterDetected = true;
			Game_Manager.isFailed = true;
		}
		if (collision.gameObject.tag == "environment") {
			environment_collision = true;
			Game_Manager.isFailed = true;
		}
	}
}
