using UnityEngine;

public class checkPointCollectionScript : MonoBehaviour {

	/// <summary>
	/// The checkpoint picked in the menu, 1 for the first. Set before the level loads.
	/// </summary>
	public static int checkpointcount = 1;
	public GameObject[] checkpoints;

	void Awake () {
		for (int i = 0; i < checkpoints.Length; i++) {
			checkpoints [i].SetActive (i == checkpointcount - 1);
		}
	}
}
