/*
 * Flies the player aircraft from a throttle slider and a two-axis steering value, and runs the
 * gear, brake, speedometer, boundary and landing logic around it. The movement part of Update runs
 * only while Game_Manager reports an active, unfailed mission with fuel and mov_status is false.
 * Each frame it eases speed toward Throttle.value times speedBoost, eases joyPos toward
 * Aircraft_Handle.position (or toward device tilt through AccelerometerCode), builds the rot Euler
 * angles from both and writes them to the transform. calculateHeight runs every 0.1 s from Start
 * and uses the height to show or hide the gear and brake buttons and particles, and to count time
 * outside the boundary. Trigger callbacks start the route alarm, arm tilt steering and complete
 * the landing; completion sets mov_status, which stops the movement.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeliController : MonoBehaviour {

	public GameObject aircraft_obj;						// Aircraft object 
	public GameObject twinModelFor_anim;
	/// <summary>
	/// Scales every forward translation; Start drops it to 1 unless isPlane_Max is set.
	/// </summary>
	private int speed_multiplier=5;					// The multiplier to shift the speeds
	public Animation gearAnim;							// The anim component of the landinggear

	public Animation gearAnim2;
	public Camera[] All_camera;
	int camera_Index;

    public Camera mCameraObj;
    public Camera missionCompleteCamera;
	bool isCamSwitch;
	public bool isPlane_Max;						// to set the speed of the aircraft
  /// <summary>
  /// Static flag that Update consumes once: it nudges joyPos.x to 0.1 and clears the flag.
  /// </summary>
  public static bool isPlane_hitted;
  /// <summary>
  /// Ceiling for the aircraft's world y; Update clamps the position just below it.
  /// </summary>
  public int transform_y_val=200;
	/// <summary>
	/// Below this height calculateHeight may show the landing gear button; at or above it an active
	/// button is hidden.
	/// </summary>
	public int gear_hide_height = 30;
	public int bend_yAxis = 10;
	public float speedBoost = 1.1f;
  // boundry variable //
  public int boundry_val;
  /// <summary>
  /// Time spent beyond boundry_val, added in 0.1 s steps; reset to 0 as soon as the aircraft is
  /// back inside.
  /// </summary>
  float boundry_alarming;
	float stayTime=13;
	bool currentTime = true;
	bool enableText = true;
	/// <summary>
	/// True while the gear is down; landingDownGear flips it, and Start clears it when the aircraft
	/// begins in the air.
	/// </summary>
	bool isLandingGear = true;
	/// <summary>
	/// Lock for gear toggles: false while a gear animation runs, set back to true by stopAnim.
	/// </summary>
	bool gear_anim = true;
	/// <summary>
	/// These one-shot flags make each button animation play once per change of state rather than on
	/// every 0.1 s height check.
	/// </summary>
	bool landing_Gear_btn_anim = true;
	bool brake_btn_down_check = true;
	bool brake_btn_up_check = true;
	float	clippingVal;
	/// <summary>
	/// Built up each frame and assigned to transform.localEulerAngles: x is pitch, y is heading, z
	/// is bank.
	/// </summary>
	Vector3 rot;
	Vector3 input;
	/// <summary>
	/// Forward speed factor; the thresholds 0.1, 0.3 and 0.6 in Update select the stall, pitch
	/// range and particle behaviour.
	/// </summary>
	float speed;
	public Slider Throttle;												// The UI throttle slider
	public AudioSource engineAudio;							// Audio source component for the Engine
	Rigidbody rig;
	public float heightVal;									// variable for the height check
	public GameObject x1Btn,xxBtn;							// Gameobject for the speed boost button ui
	public GameObject btnHold;
	public bool isBoost;										// when isBoost equal to true, boost is active
	public float displayV;
	public GameObject speedText;									// Speed text object for ui
	Text spText;												// text component of the speed ui
	public GameObject uiNeedle;								// the needle object of the speedometer
	RectTransform needleRt;									// rect transform of the needle 
	Aircraft_Handle aH;
	public GameObject brakeObj;								// when gameobject enabled, brakes are acive
	/// <summary>
	/// Seconds left on the out-of-route countdown; OnTriggerExit resets it to 10.
	/// </summary>
	private float count_down = 9f;
	float speedForSound;
  public int alitude_limit_val=50;
	// variable for new level scripting
	Vector2 joyPos=Vector2.zero;
	public static bool	isGravity;
	public static bool refill;
	float initialTime;
	private Text countDown;
	GameObject GamePlay;

  public GameObject Single_Joystick;

  public static HeliController instance;
	public float particles_activation_height = 10;
	public float air_activation = 15;
	Animator anim_on_Comp;

	Camera cam_on_Stay;
	GameObject uiCamera;

	public GameObject landingGear;
	bool mov_status;
	public GameObject alert_for_Altitude;

	public GameObject landingGearPressed;
	public GameObject landingGearUnpressed;
	public GameObject landingGearUnpressed_txt;
	public GameObject center_object;
	public GameObject player_center_object;

	public Text counter_val;
	public Transform angleMeter;
	RectTransform angleVal;
	public Animation anim_Gear_btn;
	public Animation anim_Brake_btn;
	public bool isFly;
	/// <summary>
	/// Copied from isFly in Start; while it is false, the first time the gear button appears the
	/// pressed gear UI is also shown.
	/// </summary>
	bool set_if_Fly;
	public AudioSource plane_fly;
	public AudioClip[] plane_audios;


  // alert of box_Trigger //
  public GameObject alert_for_route;
  public  Text counter_text;
  bool is_box_Trig;
	/// <summary>
	/// Static one-shot flag that stays true until the landing completion in OnTriggerStay has run.
	/// </summary>
	public static bool islanded_Success = true;

	int player_numb;
	public GameObject Speed_particles;
	public GameObject air_particles;

	/// <summary>
	/// Device tilt read in Start, used by AccelerometerCode as the neutral baseline.
	/// </summary>
	public float leftrightinput;
	public float updownInput;
	public bool FlyTrigger;
	public bool paneltrig;
	public GameObject Flame1, Flame2, Flame3;

	/// <summary>
	/// Reads the chosen plane index before Start, so play_Gear_anim and gearRise_Anim pick the
	/// matching animation. Only the first camera is enabled here; the others keep their scene
	/// state.
	/// </summary>
	void Awake(){
	player_numb = Store_Manager.plane_number;
	Speed_particles.SetActive (false);
    
    isGravity = false;
    camera_Index = 0;
    All_camera[camera_Index].GetComponent<Camera>().enabled = true;
  }

	/// <summary>
	/// Plays the gear clip at speed 50, so the gear reaches its end pose almost at once; Start uses
	/// it for an aircraft that begins in the air. Plane 1 uses gearAnim with GearRaise, planes 0
	/// and 2 to 5 use gearAnim2, and 6 or any other index plays nothing.
	/// </summary>
	void play_Gear_anim(){
		switch (player_numb) {

		case 0:
			gearAnim2 ["aircraft_landing_Gear"].speed = 50;
			gearAnim2.Play ("aircraft_landing_Gear");
			break;
		
		case 1:
			gearAnim ["GearRaise"].speed = 50;
			gearAnim.Play ("GearRaise");
			break;
		
		case 2:
			gearAnim2 ["aircraft_landing_Gear"].speed = 50;
			gearAnim2.Play ("aircraft_landing_Gear");
			break;
		
		case 3:
			gearAnim2 ["aircraft_landing_Gear"].speed = 50;
			gearAnim2.Play ("aircraft_landing_Gear");
			break;
		
		case 4:
			gearAnim2 ["aircraft_landing_Gear"].speed = 50;
			gearAnim2.Play ("aircraft_landing_Gear");
			break;
		
		case 5:
			gearAnim2 ["aircraft_landing_Gear"].speed = 50;
			gearAnim2.Play ("aircraft_landing_Gear");
			break;
		
		case 6:
			break;
		
		}
	}

	void Start()
	{
		// With tilt control chosen in either manager the joystick is hidden; otherwise it is shown
		// only if FlyTrigger is already set.
		if (Menu_Manager.AeroControll == 1 || Game_Manager.PlayAeroControll == 1) {
			GameObject.Find ("Single Joystick").SetActive (false);
			print ("Tilt controll is activated");
		} else if (FlyTrigger){
			GameObject.Find ("Single Joystick").SetActive (true);
			print ("Joystick contoll is activated");
		}
		FlyTrigger = false;
	// The tilt at start becomes the zero point that AccelerometerCode subtracts.
	leftrightinput = Input.acceleration.x;
	updownInput = Input.acceleration.y;
	print(leftrightinput);
	print(updownInput);
	instance = this;
	// An airborne start raises the gear instantly and unlocks gear toggles at once; a grounded
	// start resets the throttle to 0.
	if (isFly) {
			play_Gear_anim ();
			stopAnim ();
			isLandingGear = false;
		} else {
			Throttle.value = 0;
		}
	islanded_Success = true;
	set_if_Fly = isFly;
	Application.targetFrameRate = 60;
	
	
	if (!isPlane_Max) {
	  speed_multiplier = 1;
	}
	
	counter_val.enabled = false;
	  
	  isBoost = false;
	rot = transform.localEulerAngles;
	isPlane_hitted = false;
	// rig is fetched 0.1 s later, and the stall code in Update needs it; calculateHeight then
	// repeats every 0.1 s for the rest of the scene.
	Invoke ("getComponent", 0.1f);
	InvokeRepeating ("calculateHeight", 0.1f, 0.1f);
	spText = speedText.GetComponent<Text> ();
	Invoke ("startSound", 0.3f);
	PlayerPrefs.SetInt ("Failed", 0);
	angleVal = angleMeter.GetComponent<RectTransform> ();
	mov_status = false;

	// isFly holds speed at a fixed 0.4 only for the first second.
	Invoke ("fly_set_false", 1);

	alert_for_Altitude.SetActive (false);
}

  void fly_set_false(){
		isFly = false;
	}

	void startSound(){
		// PlayerPrefs returns 0 for a missing key, so the engine is unmuted unless a negative
		// health_Index is stored.
		if (PlayerPrefs.GetInt ("health_Index") >= 0) {
			engineAudio.clip = plane_audios [0];
			engineAudio.mute = false;
		}
	}
	void switch_start_sound(){
	        engineAudio.clip = plane_audios [0];
        }

	void getComponent()
	{
        rig = aircraft_obj.GetComponent<Rigidbody>();
    }
        
    
	void Update () {
        // Only the aircraft movement is gated; the tilt check at the end of Update always runs.
        if (Game_Manager.isFailed == false && mov_status == false && Game_Manager.instance.isPlaying == true && Game_Manager.end_fuel_once == false)
        {

            if (isFly == true) {
				speed = 0.4f;		
			} else {
				// Eases toward the throttle at 20% of deltaTime per frame; at 60 fps, starting
				// from 0 toward 1, the first frame gives about 0.0033.
				speed = Mathf.Lerp (speed, Throttle.value * speedBoost, Time.deltaTime * 0.2f);
			}

		
			// Engine pitch rises with speed: at speed 1 it targets 1 + 1/11.2 ≈ 1.089 with boost
			// and 0.95 + 1/7.9 ≈ 1.077 without.
			if (isBoost) 
				speedForSound = 1f + speed/ 11.2f;
			
			else 
				speedForSound = 0.95f + speed/ 7.9f;

			// Only plane 1 changes its engine pitch.
			if(player_numb ==1)
				engineAudio.pitch = Mathf.Lerp (engineAudio.pitch, speedForSound, Time.deltaTime);

			
			if (isPlane_hitted) {
				joyPos.x = 0.1f;
                isPlane_hitted = false;
			}


			// Fast and close to the ground, joyPos.y follows the handle twice this frame, so it
			// catches up faster.
			if (speed > 0.6f) {
						if(transform.position.y <= 3)
							joyPos.y = Mathf.Lerp (joyPos.y, Aircraft_Handle.position.y, Time.deltaTime);
			}

			// Above speed 0.1 the stick is followed; x is divided by 1.9, so a handle x of 1
			// targets about 0.53.
			if (speed > 0.1f) {
				joyPos.y = Mathf.Lerp (joyPos.y, Aircraft_Handle.position.y, Time.deltaTime);
				joyPos.x = Mathf.Lerp (joyPos.x, Aircraft_Handle.position.x / 1.9f, Time.deltaTime);
			}
			
			// At or below speed 0.1 and above 2.3 the aircraft stalls: gravity is on, it drifts
			// forward, the nose eases toward 1.2*(bend_yAxis+5) degrees (18 with the default 10),
			// and the view switches to camera 4.
			if (speed <= 0.1f) {
				

				if (transform.position.y > 2.3f) {
		
					rig.GetComponent<Rigidbody> ().useGravity = true;
				
					isGravity = true;
					transform.Translate (Vector3.forward * 1.5f * speed_multiplier * Time.deltaTime * 2.0f);
					rot.x = Mathf.LerpAngle(rot.x, 1.2f*(bend_yAxis+5),Time.deltaTime * 2);
					switch_cam ();
				}
			}

			// Over water at low speed the same stall applies at any height, with a larger forward
			// push.
			if (speed <= 0.1 && rayCast.isWater) {
				
					rig.GetComponent<Rigidbody> ().useGravity = true;
					isGravity = true;
					transform.Translate (Vector3.forward * 2f * speed_multiplier * Time.deltaTime * 10.0f);
					rot.x = Mathf.LerpAngle (rot.x, 1.2f * (bend_yAxis + 5), Time.deltaTime * 2);
			
		}




		// y value when the plane got speed which need to act as bending upwards or downwards //
		if (speed < 0.3f) {
				// Below speed 0.3 pitch follows joyPos.y times bend_yAxis; faster, the range grows
				// to bend_yAxis+5 and air particles switch with height.
				rot.x = Mathf.LerpAngle(rot.x, joyPos.y *bend_yAxis, Time.deltaTime * 1);
				transform.Translate(Vector3.forward *speed* speed_multiplier * Time.deltaTime*10);

			if (air_particles.activeInHierarchy) {
				air_particles.SetActive (false);
			}
		} else {
				rot.x = Mathf.LerpAngle(rot.x, joyPos.y *(bend_yAxis+5), Time.deltaTime * 1);
				transform.Translate(Vector3.forward *speed * speed_multiplier * Time.deltaTime*10);
			// The threshold is particles_activation_height minus air_activation, which is -5 with
			// the defaults 10 and 15.
			if (heightVal > particles_activation_height-air_activation && !air_particles.activeInHierarchy) {
				air_particles.SetActive (true);
			} else if (heightVal < particles_activation_height-air_activation && air_particles.activeInHierarchy) {
				air_particles.SetActive (false);
			}

		}




		// Banking applies only above 2.2, so the aircraft stays level on the runway; joyPos.x of 1
		// leans it toward -25 degrees.
		if (heightVal > 2.2f) {
			rot.z = Mathf.LerpAngle(rot.z, joyPos.x * 1 * -25, Time.deltaTime * 2);
		}
					

		/// the plane got speed and newly set the joypos y value to zero then the plane should still towards upward //
		
		
		if (joyPos.x != 0) {
				// The target is the current rot.y plus an offset, so a held turn keeps turning,
				// faster at higher speed; the else branch runs only when joyPos.x is 0, so its
				// offset is also 0.
				rot.y = Mathf.LerpAngle(rot.y,(joyPos.x *speed * 8) + rot.y, Time.deltaTime * 2);
			} else {
				rot.y = Mathf.LerpAngle(rot.y,(joyPos.x *0.5f * 25) + rot.y, Time.deltaTime * 2);
			}

		/// end both of the process //
		

		angleVal.localPosition = new Vector3 (angleVal.localPosition.x, aircraft_obj.transform.localRotation.x *250, angleVal.localPosition.z);
		// The attitude indicator moves up and down with the quaternion x component of the
		// aircraft's rotation times 250, and rolls with the bank angle.
		angleVal.localEulerAngles = new Vector3(0,0,rot.z);

					
		transform.localEulerAngles = rot;
			// Without gravity the aircraft is held at y 2 on land while the gear is down, and is
			// kept just below transform_y_val at the top.
			if (transform.position.y <= 2f && isGravity == false) {
				if (isLandingGear && !rayCast.isWater) {
					transform.position = new Vector3 (transform.position.x, 2.0f, transform.position.z);
				}

			} else if (transform.position.y >= transform_y_val) {
				transform.position = new Vector3 (transform.position.x, transform_y_val-0.001f, transform.position.z);
			}

		speedo ();
		if (is_box_Trig) {
			boundry_timer ();
		}

		// Holding the button cuts speedBoost to 0 and eases speed toward it; after release
		// speedBoost eases back to 1.0 while x1Btn is shown, otherwise to 1.35.
		if (plane_activator.instance.buttonHold) {
						speedBoost = 0.0f;
						speed = Mathf.Lerp (speed, speedBoost, Time.deltaTime);
						btnHold.SetActive (true);
				} else {
					if (x1Btn.activeInHierarchy) {
							speedBoost = Mathf.Lerp (speedBoost, 1.0f, Time.deltaTime * 0.8f);
					} else {
							speedBoost = Mathf.Lerp (speedBoost, 1.35f, Time.deltaTime * 0.8f);
					}
					btnHold.SetActive (false);
				}
		}


		// While FlyTrigger is set, each frame schedules one AccelerometerCode call 3 s later.
		if (Menu_Manager.AeroControll == 1 || Game_Manager.PlayAeroControll == 1) {
			if(FlyTrigger)
			{
				paneltrig = false;
				Invoke ("AccelerometerCode", 3f);
			}
		}
	}


	/// <summary>
	/// Steers from tilt relative to the Start baseline, with a 0.1 dead zone; x eases toward ±1 and
	/// y toward ±1.8, so pitch gets more range than turning. Each call moves joyPos only one step,
	/// so it has to be called repeatedly.
	/// </summary>
	public void AccelerometerCode()
	{
		print ("Accelerometer is activated");
		float AccelX = Input.acceleration.x - leftrightinput;
		float AccelY = Input.acceleration.y - updownInput;

		if (AccelX > 0.1f) {
			joyPos.x = Mathf.Lerp(joyPos.x, 1, Time.deltaTime/1.2f);
		}
		if (AccelX < -0.1f) {
			joyPos.x = Mathf.Lerp(joyPos.x, -1, Time.deltaTime/1.2f);
		}

		if (AccelY >= 0.1f) {
			joyPos.y = Mathf.Lerp(joyPos.y, 1.8f, Time.deltaTime);
		}
		if (AccelY < -0.1f) {
			joyPos.y = Mathf.Lerp(joyPos.y, -1.8f, Time.deltaTime);
		}
	}
        /// <summary>
        /// Flags the mission complete and sets mov_status, which stops all movement in Update.
        /// </summary>
        void comp()
        {
			Game_Manager.isComplete = true;
			mov_status = true;
        }
        

    /// <summary>
    /// box_Trig starts the route countdown, landstay plays the brake sound only with the gear down,
    /// and FlyTrigger arms tilt steering.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "box_Trig") {
			// turn the alert object active // 
			alert_for_route.SetActive(true) ;  
			is_box_Trig = true;
			PlaySound.instance.PlayOutOfRouteSound();
        }

		if (other.gameObject.tag == "landstay") {
			if (isLandingGear) {
				PlaySound.instance.PlayBrakeSound ();
			}
		}

		if (other.gameObject.tag == "FlyTrigger") {
			print ("Fly trigger");
			FlyTrigger = true;
			paneltrig = true;
		}
}

    void OnTriggerStay(Collider oth)
        {
			if (oth.gameObject.tag == "landstay") {
				print ("land");
				// change of speed check here with plane downgear variables here for landing the speeds should be lesser than normal // 
					if (speed <= 0.1f) {
					if (islanded_Success) {
							islanded_Success = false;
							PlaySound.instance.PlayLandedSuccessfullySound ();
							foreach (Camera camObj in All_camera) {	
								camObj.GetComponent<Camera> ().enabled = false;
							}
							missionCompleteCamera.GetComponent<Camera> ().enabled = true;
							missionCompleteCamera.transform.parent = null;

							Invoke ("comp", 1.4f);

						}
				}
		    }

      if (oth.gameObject.tag == "box_Trig")
      {
        // The countdown text is cleared on each physics step while inside box_Trig.
        counter_text.text=string.Empty ;
      }
    }

    void OnTriggerExit(Collider othe)
        {
        if (othe.gameObject.tag == "box_Trig") {
			// Resets the countdown for the next time the aircraft enters a box_Trig.
			count_down = 10;
            alert_for_route.SetActive(false); 
			is_box_Trig = false;
			}
	    }
        
    /// <summary>
    /// Runs every 0.1 s; the height is the world y of this transform.
    /// </summary>
    void calculateHeight()
    {
            heightVal = transform.position.y;
		
			// Under 4 the gear button is hidden. Between 4 and gear_hide_height it appears and
			// blinks after 1 s, unless a gear animation is running or gravity is on.
			if (heightVal < gear_hide_height) {
					// landing down while touch the ground if the gear height is low towards land //
					if (heightVal < 4) {
							if (landingGear.activeInHierarchy) {
								landing_Gear_btn_down ();
							}
					} else {
							if (!landingGear.activeInHierarchy && gear_anim && !isGravity) {
								anim_Gear_btn ["landing_gear_btn"].speed = 1;
								anim_Gear_btn.Play ("landing_gear_btn");

								landingGear.SetActive (true);
								landing_Gear_btn_anim = true;
							Invoke ("play_blink", 1f);
								if (!set_if_Fly) {

									set_if_Fly = true;

									landingGearPressed.SetActive (true);
									landingGearUnpressed.SetActive (false);
									landingGearUnpressed_txt.SetActive (false);
								}
							}

					}
				// With the gear down, the brake control shows below 2.1 off water and hides above
				// it; the check flags make each change play once.
				if (isLandingGear) {
									if (heightVal < 2.1f && !rayCast.isWater) {
											//open brake here // 
											brake_btn_up ();
									} else if (heightVal > 2.1) {
											brake_btn_down ();
								}
						}
					alert_for_Altitude.SetActive (false);
			} else {
				if (landingGear.activeInHierarchy) {
					landing_Gear_btn_down ();
				}
			}


       // Speed particles show only when high, fast, and with no pause, fuel alert or other alert
       // on screen.
       if (heightVal > particles_activation_height  && speed > 0.6f && !Game_Manager.isPause && !Game_Manager.instance.alert_fuel.activeInHierarchy && !Game_Manager.instance.Alert.activeInHierarchy) {
					Speed_particles.SetActive (true);
									} 
       else if (heightVal <= particles_activation_height || speed <= 0.6f || Game_Manager.isPause || Game_Manager.instance.alert_fuel.activeInHierarchy || Game_Manager.instance.Alert.activeInHierarchy) {
					Speed_particles.SetActive (false);
									}

		// contoller left right boundry code handling // 
		float dist =  Vector3.Distance (player_center_object.transform.position, center_object.transform.position);
		if (dist > boundry_val) {
			exceedLimit ();
		} else {
			if (boundry_val != 0) {
				counter_val.enabled = false;
			}
			boundry_alarming = 0;

		}



    }
		/// <summary>
		/// Plays the brake button clip forward, enables brakeObj and re-arms brake_btn_down.
		/// </summary>
		void brake_btn_up(){
			if (brake_btn_up_check) {
				brake_btn_up_check = false;
				anim_Brake_btn ["brake_anim"].speed = 1;
				anim_Brake_btn.Play ("brake_anim");
				brakeObj.SetActive (true);
				brake_btn_down_check = true;
			}
		}

		/// <summary>
		/// Plays the same clip backward from its end, then hides brakeObj 0.67 s later.
		/// </summary>
		void brake_btn_down(){
			if (brake_btn_down_check) {
				brake_btn_down_check = false;
				brake_btn_up_check = true;

				anim_Brake_btn ["brake_anim"].speed = -1;
				anim_Brake_btn ["brake_anim"].time = anim_Brake_btn ["brake_anim"].length;
				anim_Brake_btn.Play ("brake_anim");
				Invoke ("brakeObj_false", 0.67f);
			}
		}

		void brakeObj_false(){
			brakeObj.SetActive (false);
		}

		void play_blink(){
			anim_Gear_btn.Play ("landing_gear_btn_blink");
		}

		/// <summary>
		/// Reverses the gear button clip from its end and hides the button after 1 s;
		/// calculateHeight re-arms the flag when it shows the button again.
		/// </summary>
		void landing_Gear_btn_down(){
			if (landing_Gear_btn_anim) {
				landing_Gear_btn_anim = false;
				anim_Gear_btn ["landing_gear_btn"].speed = -1;
				anim_Gear_btn ["landing_gear_btn"].time = anim_Gear_btn ["landing_gear_btn"].length;
				anim_Gear_btn.Play ("landing_gear_btn");
				Invoke ("landingGear_false", 1f);

			}
		}

		void landingGear_false(){
			landingGear.SetActive (false);
		}
		/// <summary>
		/// Picks the warning by whole seconds outside: 0 shows the counter, 1 and 2 set messages, 3
		/// to 5 keep the last one, and more than 5 fails the mission.
		/// </summary>
		void exceedLimit(){
		  // Called every 0.1 s by calculateHeight, so each call adds that much time.
		  boundry_alarming += 0.1f;
		  if (boundry_alarming > 5)
			{
			    counter_val.text = "Mission Failed ";
			    Game_Manager.isFailed = true;
	        }

		  else {
				switch ((int)boundry_alarming)
				{
				    case 0:
						counter_val.enabled = true;
						break;
   
				    case 1:
						counter_val.text = "Move Back To Mission";
						break;
				    case 2:
						counter_val.text = "Mission Will Be Failed In Few Seconds ";
						break;

				}
		   }
        }

        /// <summary>
        /// Called each frame while inside box_Trig; it shows the remaining time as two digits (9
        /// shows "09"), and at 0 it hides the alert and fails the mission.
        /// </summary>
        void boundry_timer()
                {
            count_down -= Time.deltaTime;
                counter_text.text = count_down.ToString("00");
                if (count_down <= 0)
                {   // boundry time over 
                    alert_for_route.SetActive(false) ;
                    count_down = 0 ;
                    Game_Manager.isFailed = true;
                }
            }
        
        /// <summary>
        /// At speed 1 the display reads 290/1.5 ≈ 193 and the needle turns to 108 - 145 = -37
        /// degrees; at speed 0 it rests at 108.
        /// </summary>
        void speedo(){
		displayV = speed * 290 ;
		spText.text = (displayV/1.5f).ToString("000");	
		uiNeedle.transform.eulerAngles = new Vector3(uiNeedle.transform.rotation.x,uiNeedle.transform.rotation.y,-displayV/2 + 108f);
        }
        


    /// <summary>
    /// Cycles through All_camera, wrapping to 0 after the last, and enables only the chosen one.
    /// The camera tagged MainCamera hears the engine source; any other hears plane_fly instead.
    /// </summary>
    public void switchCamera(){
		if (camera_Index >= All_camera.Length - 1)
        {
            camera_Index = 0;
        }
        else {
            camera_Index++;
        }

        for (int i = 0; i < All_camera.Length; i++)
        {
            if (i == camera_Index)
            {
                button_click_sound();
                All_camera[i].GetComponent<Camera>().enabled = true;
                if (All_camera[i].gameObject.tag == "MainCamera")
                {
                    engineAudio.mute = false;
                    plane_fly.GetComponent<AudioSource>().mute = true;
                }
                else
                {
                    engineAudio.mute = true;
                    plane_fly.GetComponent<AudioSource>().mute = false;

                }
            }
            else
            {
                All_camera[i].GetComponent<Camera>().enabled = false;
            }
        }
        }
        
  /// <summary>
  /// Reached through plane_activator's BroadcastMessage. It is ignored while gear_anim is false, so
  /// toggles come at least 6.5 s apart; each toggle flips isLandingGear, swaps the button visuals
  /// and plays the matching animation, and raising the gear also hides the brakes.
  /// </summary>
  public void landingDownGear(){
 
		player_numb = Store_Manager.plane_number;
 
		if (gear_anim) {
	    isLandingGear = !isLandingGear;
      if (isLandingGear){
				button_click_sound ();
				PlaySound.instance.PlayGearOutSound ();
				landingGearPressed.SetActive (true);
                    gearRise_Anim (false, true);
				gear_anim = false;
		
				landingGearUnpressed.SetActive (false);
				landingGearUnpressed_txt.SetActive (false);
                
        }
      else{
		button_click_sound();
		PlaySound.instance.PlayGearInSound();
        landingGearPressed.SetActive(false);
		landingGearUnpressed.SetActive(true);
		landingGearUnpressed_txt.SetActive(true);
                    gearRise_Anim (true, false);
				brakeObj.SetActive (false);
				gear_anim = false;	
                
        }
     }
    }

	/// <summary>
	/// gearUp plays the gear clip forward. land plays gearAnim2's clip backward from its end, or
	/// the separate ladingGear clip for plane 1. Either way stopAnim unlocks toggles after 6.5 s,
	/// even for indices that play nothing.
	/// </summary>
	void gearRise_Anim(bool gearUp, bool land){
		if (gearUp) {
			switch (player_numb) {
	
			case 0:
				gearAnim2 ["aircraft_landing_Gear"].speed = 1;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;

			case 1:
				gearAnim ["GearRaise"].speed = 1;
				gearAnim.Play ("GearRaise", PlayMode.StopAll);
				break;

			case 2:
				gearAnim2 ["aircraft_landing_Gear"].speed = 1;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;

			case 3:
				gearAnim2 ["aircraft_landing_Gear"].speed = 1;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;
                    
			case 4:
				gearAnim2 ["aircraft_landing_Gear"].speed = 1;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;

			case 5:
				gearAnim2 ["aircraft_landing_Gear"].speed = 1;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;
	
			}
			Invoke ("stopAnim", 6.5f);
		}

		if (land) {
			switch (player_numb) {

			case 0:
				gearAnim2 ["aircraft_landing_Gear"].speed = -1;
				gearAnim2 ["aircraft_landing_Gear"].time = gearAnim2 ["aircraft_landing_Gear"].length;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);

				break;

			case 1: 
				gearAnim ["ladingGear"].speed = 1;
				gearAnim.Play ("ladingGear", PlayMode.StopAll);
				break;

			case 2:
				gearAnim2 ["aircraft_landing_Gear"].speed = -1;
				gearAnim2 ["aircraft_landing_Gear"].time = gearAnim2 ["aircraft_landing_Gear"].length;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;

			case 3:
				gearAnim2 ["aircraft_landing_Gear"].speed = -1;
				gearAnim2 ["aircraft_landing_Gear"].time = gearAnim2 ["aircraft_landing_Gear"].length;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;

			case 4:
				gearAnim2 ["aircraft_landing_Gear"].speed = -1;
				gearAnim2 ["aircraft_landing_Gear"].time = gearAnim2 ["aircraft_landing_Gear"].length;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;

			case 5:
				gearAnim2 ["aircraft_landing_Gear"].speed = -1;
				gearAnim2 ["aircraft_landing_Gear"].time = gearAnim2 ["aircraft_landing_Gear"].length;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;

			}
			Invoke ("stopAnim", 6.5f);
		}
	}

	void stopAnim(){
		gear_anim = true;
	}


	/// <summary>
	/// Turns off every flight camera and shows mCameraObj instead.
	/// </summary>
	void planecontroller_destroy(){
		foreach (Camera camObj in All_camera) {
		   camObj.GetComponent<Camera>().enabled = false ;
   	    }
		this.mCameraObj.GetComponent<Camera>().enabled = true;
	}

		 public void reloadScene(){
               	// Reloads the current scene by its build index.
               	Application.LoadLevel(Application.loadedLevel);
        	}


	void button_click_sound(){
		PlaySound.instance.PlayButtonSound();
	}


	public void explode_force(){
	}

	/// <summary>
	/// Out-of-fuel fall: switches to camera 4 and turns gravity on; the translate moves the
	/// aircraft by a single frame's step.
	/// </summary>
	public void fuel_end_force(){
		switch_cam ();
		rig.GetComponent<Rigidbody>().useGravity = true;
		isGravity = true;
		transform.Translate (Vector3.forward * 1.5f* speed_multiplier * Time.deltaTime * 2.0f);
	}

	/// <summary>
	/// Needs at least five entries in All_camera; index 4 is the view shown during falls.
	/// </summary>
	void switch_cam(){
		foreach (Camera camObj in All_camera) {
			camObj.GetComponent<Camera> ().enabled = false;
		}
		All_camera [4].GetComponent<Camera> ().enabled = true;
	}


	void notification_text(bool gear_text, bool speed_text){
		if(gear_text){
		}
	}
}
