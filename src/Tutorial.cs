/*
 * Shows a one-pass sequence of on-screen tutorial hints, starting with the throttle hint. Once the
 * throttle slider passes 0.5, the throttle hint gives way 0.2 s later to a tilt or joystick hint,
 * and after 4 s more the race button hint appears. Other code advances the remaining steps by
 * calling the public methods through the static instance, and a flag for each step stops it from
 * repeating.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour {

	public GameObject TiltDevice, JoySticHand, ThrottleHand, RaceButtonTutorial, CameraButtonTutorial, LandingTutorial;

	public static int count;

	public static Tutorial instance = null;
	/// <summary>
	/// Each flag makes its step run once, cleared on first call; startbool is cleared once its step
	/// is queued.
	/// </summary>
	public bool startbool = true,
		speedbool = true,
		landingGearBool = true,
		tiltandjoysticbool = true;

    // Use this for initialization
    void Start () 
	{
		count = 0;
		instance = this;

		speedbool = true;
		startbool = true;
		tiltandjoysticbool = true;
		landingGearBool = true;
		ThrottleHand.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// This is checked every frame, so clearing startbool here is needed to queue the Invoke
		// only once.
		if (startbool && Game_Manager.instance.throtle_Slider.GetComponent<Slider> ().value > 0.5f) 
		{
			Invoke ("Tilt_OR_JoyStick", 0.2f);
			startbool = false;
		}
	}
	public void Tilt_OR_JoyStick()
	{
		ThrottleHand.SetActive (false);
		// A value of 1 selects the tilt hint, and any other value selects the joystick hint.
		if (Menu_Manager.AeroControll == 1)
		{
			TiltDevice.SetActive (true);

			Invoke ("TiltUpwardToFlyImg", 4);
		}
		else 
		{
			JoySticHand.SetActive (true);
			Invoke ("JoyStickMove", 4);
		}
		startbool = false;
	}
	public void RaceIncrease()
	{
		RaceButtonTutorial.SetActive (true);
	}
	public void CameraChange()
	{
		if (landingGearBool) {
			LandingTutorial.SetActive (false);
			CameraButtonTutorial.SetActive (true);

			landingGearBool = false;
		}
	}
	public void CameraChangeFalse()
	{
		CameraButtonTutorial.SetActive (false);
	}
	public void TiltUpwardToFlyImg()
	{
		// Both branches share this flag, so RaceIncrease is queued once whichever branch ran.
		if (tiltandjoysticbool) {
			TiltDevice.SetActive (false);
			Invoke ("RaceIncrease", 1);
			tiltandjoysticbool = false;
		}
	}
	public void JoyStickMove()
	{
		if (tiltandjoysticbool) {
			JoySticHand.SetActive (false);
			Invoke ("RaceIncrease", 1);
			tiltandjoysticbool = false;
		}
	}
	public void LandingGearTutorial()
	{
		if (speedbool) {
			RaceButtonTutorial.SetActive (false);
			LandingTutorial.SetActive (true);

			speedbool = false;
		}
	}
}
