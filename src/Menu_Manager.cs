using UnityEngine;

public class Menu_Manager : MonoBehaviour {

	public static Menu_Manager instance;
	/// <summary>
	/// 1 means tilt control and 0 means joystick.
	/// </summary>
	public static int AeroControll;
	public int level_number = 1;
	public bool levelBool;

	void Awake () {
		instance = this;
		// Kept across scene loads, so the level scene can read the level picked in the menu.
		DontDestroyOnLoad (gameObject);
	}
}
