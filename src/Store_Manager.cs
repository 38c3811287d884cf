using UnityEngine;

public class Store_Manager : MonoBehaviour {

	/// <summary>
	/// The aircraft picked in the store, an index into Game_Manager.Player_Collection and
	/// plane_activator.players.
	/// </summary>
	public static int plane_number;
	/// <summary>
	/// The cash balances that the two cash bundles set.
	/// </summary>
	public static int healthBundle1_amount = 50000;
	public static int healthBundle2_amount = 150000;
}
