/*
 * Activates the aircraft chosen by Store_Manager.plane_number, runs an optional mission timer, and
 * relays UI button events to the active aircraft. buttonHold is state that HeliController reads
 * each frame to cut speed. When isTime_Based, Update counts missionTime down; once it drops below
 * zero the mission fails unless it has already ended or is paused. landing_DownGear and
 * switch_camera broadcast to the aircraft's hierarchy and, in level 1, schedule a Tutorial camera
 * step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using UnityEngine.Advertisements;

public class plane_activator : MonoBehaviour {

	public static plane_activator instance = null;
	public bool  isTime_Based;
	public GameObject[] players;
	public GameObject conves;
    public GameObject Score;
	int index;
    public float missionTime = 60f;
    public static bool is_missionTimeOver;
    int score_Index;
    Text score_Text;

    public GameObject environment_Enable;

    public bool buttonHold;
    public GameObject time_end_text;

	/// <summary>
	/// Sets instance in Awake so HeliController can read buttonHold from its first Update; null
	/// slots in players are skipped.
	/// </summary>
	void Awake () {
        instance = this;
        environment_Enable.SetActive(true);
      
		buttonHold=false;
		is_missionTimeOver = false;

		foreach (GameObject player in players) 
		{
			if (player == players [Store_Manager.plane_number])
            {
				player.SetActive (true);
				conves.SetActive (true);
                if (isTime_Based)
                {
                    Score.SetActive(true);
                    score_Index = Store_Manager.plane_number;
                }
			}

            
            else if (player) {
				player.SetActive (false);
            }

		}

        if (isTime_Based)
        {
            score_Text = Score.GetComponent<Text>();
            Score.GetComponent<Text>().fontSize = 30;
            score_Text.text = "Time Left : ";
        }
        else
        {
            Score.SetActive(false);
        }
	}

	/// <summary>
	/// Bound to pointer events on the hold button; true while it is held.
	/// </summary>
	public void pressed(BaseEventData eventData) {
		buttonHold = true;

	} 

	public void notpressed(BaseEventData eventData) {
			buttonHold = false;
	}

	void Start(){

	}

	void Update(){

        // The timer stops once the fuel has run out.
        if (isTime_Based && Game_Manager.end_fuel_once == false)
        {
            time_Calculation();
        }
	}

    void time_Calculation()
    {

        if (missionTime >= 0)
        {
            missionTime -= Time.deltaTime;
            // Shows the rounded seconds, e.g. 12.6 left shows "Time : 13 Sec".
            score_Text.text = "Time : " + Mathf.Round(missionTime)+" Sec";
        }
        else
        {
            if (!Game_Manager.isComplete && !Game_Manager.isFailed && !Game_Manager.isPause)
            {
                is_missionTimeOver = true;
                time_end_text.SetActive(true);
                Game_Manager.isFailed = true;
            }
        }

    }

    public void landing_DownGear()
    {
        // DontRequireReceiver lets the broadcast pass without an error when no script has the
        // method.
        players[Store_Manager.plane_number].transform.BroadcastMessage("landingDownGear", SendMessageOptions.DontRequireReceiver);
						if (Menu_Manager.instance.level_number == 1) {
							Tutorial.instance.Invoke ("CameraChange", 1f);
						}
    }

    public void switch_camera()
    {
        players[Store_Manager.plane_number].transform.BroadcastMessage("switchCamera", SendMessageOptions.DontRequireReceiver);
						if (Menu_Manager.instance.level_number == 1) {
							Tutorial.instance.Invoke ("CameraChangeFalse", 1f);
						}
    }
    

}
