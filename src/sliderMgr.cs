using UnityEngine;

public class sliderMgr : MonoBehaviour {

	public GameObject loadingSlider;

	/// <summary>
	/// Shows the loading slider and loads the scene with this index.
	/// </summary>
	public void enableSlider (int level) {
		loadingSlider.SetActive (true);
		Application.LoadLevel (level);
	}
}
