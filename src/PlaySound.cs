/*
 * Plays the game's sounds from one shared instance that Awake publishes. Each effect method plays
 * its own clip once through effectSource, while flySource and planeSource keep their clips as
 * their own, started by flySoundCheck and PlaneSoundCheck.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour {

	/// <summary>
	/// Set by each Awake, so the last PlaySound to wake is the one callers reach; null before any
	/// has woken.
	/// </summary>
	public static PlaySound instance;
	public AudioSource effectSource, flySource, planeSource;
	public AudioClip followRoute, increaseSpeed, failed, complete, welldone, star, passThrough, button,
		outOfRoute, brake, landedSuccessfully, gearOut, gearIn;

	void Awake () {
		instance = this;
	}

	public void PlayFollowRouteSound () { effectSource.PlayOneShot (followRoute); }
	public void PlayIncreaseSpeedSound () { effectSource.PlayOneShot (increaseSpeed); }
	public void PlayFailedSound () { effectSource.PlayOneShot (failed); }
	public void PlayCompleteSound () { effectSource.PlayOneShot (complete); }
	public void PlayWelldoneSound () { effectSource.PlayOneShot (welldone); }
	public void PlayStarSound () { effectSource.PlayOneShot (star); }
	public void PlayPassThroughSound () { effectSource.PlayOneShot (passThrough); }
	public void PlayButtonSound () { effectSource.PlayOneShot (button); }
	public void PlayOutOfRouteSound () { effectSource.PlayOneShot (outOfRoute); }
	public void PlayBrakeSound () { effectSource.PlayOneShot (brake); }
	public void PlayLandedSuccessfullySound () { effectSource.PlayOneShot (landedSuccessfully); }
	public void PlayGearOutSound () { effectSource.PlayOneShot (gearOut); }
	public void PlayGearInSound () { effectSource.PlayOneShot (gearIn); }

	/// <summary>
	/// Pauses the flying and engine loops; flySoundCheck and PlaneSoundCheck play them again.
	/// </summary>
	public void flySound_Pause () {
		flySource.Pause ();
		planeSource.Pause ();
	}

	public void flySoundCheck () { flySource.Play (); }
	public void PlaneSoundCheck () { planeSource.Play (); }
}
