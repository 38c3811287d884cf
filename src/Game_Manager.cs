/*
 * Runs one level scene. Awake and Start choose the player object from Store_Manager.plane_number
 * and reset the static flags, which outlive scene loads. They then load the two saved balances
 * ("health_Index" into index, shown as CASH, and "p_Cash" into score) and take the level entry fee
 * through show_health before play begins. Repeating invokes drive the checkpoint sound, the fuel
 * countdown and the throttle tutorial. Update watches isComplete and isFailed and handles each
 * outcome once per scene: rewards, PlayerPrefs writes, dialogues, analytics and an ad on every
 * second outcome. Public handlers serve the pause, resume, menu, next, restart, boost, bonus and
 * control-mode buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;


public class Game_Manager : MonoBehaviour
{
    /// <summary>
    /// CurrentGameState is what the application pause and focus handlers check. Only GamePlay makes
    /// them freeze time or open the pause dialogue.
    /// </summary>
    public enum GameState
    {
        GamePause,
        GameFail,
        GameComplete,
        GamePlay,
    }
    public bool isDemo_level;
    public int menuLevelNumber = 1;
    /// <summary>
    /// Start resets this to 1 in every scene. A completion sets it to current_Level.
    /// </summary>
    public static int current_Level_unlocked = 1;
    public bool isSegull_level;
    public GameObject segull;
    /// <summary>
    /// These flags are static, so they keep their values across scene loads until Start resets
    /// them. Update reacts when isComplete or isFailed becomes true.
    /// </summary>
    public static bool isPause = false;
    public static bool isComplete = false;
    /// <summary>
    /// This starts false here, but Start sets it true. Update clears it so the completion block
    /// runs once.
    /// </summary>
    private bool isCompleteOnce = false;
    public static bool isLevelShow = false;
    public static bool isFailed = false;
    public Text current_level_text;
    private int currentLevelNumber;
    public int current_Level = 1;
    public GameObject[] Player_Collection;
    public GameObject player;
    public GameObject gamePlay;
    private Animation play_anim;
    public GameObject pauseDialogue, completeDialogue, failedDialogue;
    public GameObject scoreObj, Camera_Start_anim;
    public Camera main_Camera;
    private Text scoreText;
    public Text MissionTask;
    /// <summary>
    /// This is the cash balance stored under "health_Index". The large starting value is written to
    /// PlayerPrefs only when that key does not exist yet.
    /// </summary>
    public static int index = 100000000;
    /// <summary>
    /// This is the running total stored under "p_Cash". A completion adds current_score to it.
    /// </summary>
    public static int score;
    /// <summary>
    /// This starts at 0 and the completion block adds to it only once, so it equals that level's
    /// reward, 2000 to 10000.
    /// </summary>
    private int current_score = 0;
    private bool isSquare_Sound = true;
    /// <summary>
    /// Two separate once-guards on failure. isFailedOnce gates the failure block and
    /// onFailedCallOnce gates analytics and the ad counter inside it.
    /// </summary>
    private bool isFailedOnce = true;
    private bool onFailedCallOnce = true;
    public GameObject loading;
    public Text life_Health;
    public GameObject Alert;
    /// <summary>
    /// The completion switch uses this to pick the reward. Only the values 0 to 4 have cases. Any
    /// other value gives no score, no stars and no extra cash.
    /// </summary>
    public static int sprite_obj_count;
    public GameObject[] stars_on_Complete;
    public static bool isLevel_Continue = false;
    public Text cashEarned, lifeCash;
    /// <summary>
    /// Bonus_health sets this true, Bonus_fuel sets it false and Start resets it to true.
    /// </summary>
    public static bool ad_bonus_health = true;
    public GameObject throtle_Slider, handle_anim, hand;
    private Slider th_Slider;
    private bool isCamera;
    public GameObject squareCheckPoint;
    private int player_number;
    public HeliController hel;

    public static Game_Manager instance;
    public GameObject[] fuel;
    public GameObject alert_fuel, fuel_Counter_bg, fuel_end_text;
    private bool alert_fuel_once = true;
    /// <summary>
    /// This is the position in the fuel icon array and counts down by one per fuel tick. The first
    /// tick makes it 10, so fuel needs at least 11 entries. A value below 0 means the fuel is gone.
    /// </summary>
    private int fuel_index = 11;
    /// <summary>
    /// The first fuel tick comes after this many seconds, and later ticks come every four times
    /// this. For example, a rate of 1 gives ticks at 1 s, 5 s, 9 s and so on.
    /// </summary>
    public float fuel_decrease_rate = 1f;
    private bool isConsumeFuel = false;
    /// <summary>
    /// This blocks the low-fuel alert from reopening. It is cleared by bonus_fuel_granted and, 2 s
    /// after close_fuel_bonus, by active_gameplay.
    /// </summary>
    public static bool end_fuel_once = false;
    public bool isPlaying = false;
    /// <summary>
    /// The completion block fills this with the saved "health_Index" value plus any star bonus,
    /// then writes it back.
    /// </summary>
    private int add_health_val;
    public AudioSource fuel_audio;
    public GameObject Wrong_Landing;
    /// <summary>
    /// The number of levels already paid for, saved under "level_played". show_health charges a
    /// level only when this equals the level number minus 2.
    /// </summary>
    private int level_played;
    public GameObject HeightSlider;
    public Text heightText;
    public GameObject HeightTextPArent;
    public int heightvalue;
    /// <summary>
    /// 1 means tilt control and 0 means joystick. The pause screen disables the button of the
    /// active mode.
    /// </summary>
    public static int PlayAeroControll = 0;

    public GameObject completepanel1;
    public GameObject completepanle2;
    public GameState CurrentGameState = GameState.GamePause;
    public GameObject purchase_Aeroplane_Panel;
    /// <summary>
    /// instance is set before anything else so other components can reach this manager from their
    /// own Start. The plane choice is read here so Start can pick the player.
    /// </summary>
    private void Awake()
    {
        instance = this;

        player_number = Store_Manager.plane_number;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // On first run this saves the field's default of 0, so the read below always finds a
        // value.
        if (!PlayerPrefs.HasKey("level_played"))
        {
            PlayerPrefs.SetInt("level_played", level_played);
        }
        level_played = PlayerPrefs.GetInt("level_played");

        AdManager.Instance.HideBanner();
    }

    /// <summary>
    /// The order matters here. The statics are reset and index is loaded from "health_Index" before
    /// show_health, because show_health takes the fee from index and saves it.
    /// </summary>
    private void Start()
    {
        CurrentGameState = GameState.GamePlay;
        print("current state is" + CurrentGameState);
        heightvalue = 0;

        // Cases 0 to 4 enable and store the player's HeliController. Cases 5 and 6 only pick the
        // object, so hel keeps whatever the Inspector set. Any other number leaves player as
        // assigned in the Inspector.
        switch (player_number)
        {
            case 0:
                player = Player_Collection[0];
                hel = player.GetComponent<HeliController>();
                hel.enabled = true;
                break;
            case 1:
                player = Player_Collection[1];
                hel = player.GetComponent<HeliController>();
                hel.enabled = true;
                break;
            case 2:
                player = Player_Collection[2];
                hel = player.GetComponent<HeliController>();
                hel.enabled = true;
                break;
            case 3:
                player = Player_Collection[3];
                hel = player.GetComponent<HeliController>();
                hel.enabled = true;
                break;
            case 4:
                player = Player_Collection[4];
                hel = player.GetComponent<HeliController>();
                hel.enabled = true;
                break;
            case 5:
                player = Player_Collection[5];
                break;
            case 6:
                player = Player_Collection[6];
                break;
        }

        // Time is restored here and each static flag is reset, because statics survive the scene
        // load. Without this, an isComplete still true from the last level would finish the new
        // level on its first frame.
        Time.timeScale = 1;
        isPause = false;
        isLevelShow = false;
        isFailed = false;
        isFailedOnce = true;
        isComplete = false;
        isCompleteOnce = true;
        onFailedCallOnce = true;
        isLevel_Continue = false;
        isConsumeFuel = false;
        end_fuel_once = false;
        alert_fuel_once = true;
        ad_bonus_health = true;
        fuel_audio.mute = true;
        pauseDialogue.SetActive(false);
        completeDialogue.SetActive(false);
        failedDialogue.SetActive(false);
        scoreText = scoreObj.GetComponent<Text>();
        loading.SetActive(false);
        sprite_obj_count = 0;
        current_Level_unlocked = 1;
        // Without the key, score keeps its static value from earlier scenes.
        if (PlayerPrefs.HasKey("p_Cash"))
        {
            score = PlayerPrefs.GetInt("p_Cash");
        }
        // The first run seeds "health_Index" with the current static index. The following read
        // then always succeeds.
        if (!PlayerPrefs.HasKey("health_Index"))
        {
            PlayerPrefs.SetInt("health_Index", index);
        }
        if (PlayerPrefs.HasKey("health_Index"))
        {
            index = PlayerPrefs.GetInt("health_Index");
        }
        // This needs index loaded above. It may open the cash alert instead of starting play.
        show_health();
        Invoke("disable_start_camera", 3f);
        th_Slider = throtle_Slider.GetComponent<Slider>();
        // Checks the checkpoint distance every 0.2 s.
        InvokeRepeating("countScore", 0.2f, 0.2f);
        // Starts the fuel countdown, which stays idle until the throttle first moves above 0.
        InvokeRepeating("changeFuelImage", fuel_decrease_rate, fuel_decrease_rate * 4f);
       
        
            current_level_text.text = current_Level + string.Empty;
        
       
        play_anim = gamePlay.GetComponent<Animation>();
        // On demo levels, the throttle hint is repeated every 0.2 s until the player moves the
        // throttle past halfway.
        if (isDemo_level)
        {
            InvokeRepeating("play_throtle_animation", 1.5f, 0.2f);
        }
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

    }

    /// <summary>
    /// Used on seagull levels in place of the normal start. It hands the view from the main camera
    /// to the segull object, then halves game speed 2.5 s later.
    /// </summary>
    private void segull_camera()
    {
        main_Camera.enabled = false;
        main_Camera.GetComponent<SmoothFollow>().enabled = false;
        segull.SetActive(true);
        Invoke("time_scale_down", 2.5f);
    }
    private void time_scale_down()
    {
        Time.timeScale = 0.5f;
    }
    /// <summary>
    /// While the saved "Demo" value is 0 and the game_play animation is idle, this restarts the
    /// throttle_slide hint. Once the slider passes 0.5 it saves Demo = 1 and hides the hand, so the
    /// hint does not come back in later sessions even though the repeat keeps running.
    /// </summary>
    private void play_throtle_animation()
    {
        if (PlayerPrefs.GetInt("Demo") == 0)
        {
            if (!play_anim.IsPlaying("game_play"))
            {
                play_anim["throttle_slide"].speed = 1f; play_anim.Play("throttle_slide");
            }
        }
        
        if (th_Slider.value > 0.5f)
        {
            if (PlayerPrefs.GetInt("Demo") == 0)
            {
                PlayerPrefs.SetInt("Demo", 1);
                handle_anim.GetComponent<Image>().enabled = false;
                handle_anim.SetActive(false);
                hand.SetActive(false);
            }
        }
    }
    private void game_Play_Sound()
    {
        PlaySound.instance.PlayFollowRouteSound();
    }
    /// <summary>
    /// Shows the in-game controls and plays their intro animation from the start.
    /// </summary>
    private void game_Play_active()
    {
        gamePlay.SetActive(true);
        play_anim.Play("game_play", PlayMode.StopAll);
        PlaySound.instance.PlayIncreaseSpeedSound();
    }
    /// <summary>
    /// Charges the one-time entry fee for levels 2 to 7, then starts play. level_played must equal
    /// the level number minus 2 for a charge to happen. For example, level 4 costs 20000 only while
    /// level_played is 2, and after that it is free. Without enough cash the alert opens and play
    /// does not start. Any other level, such as level 1, starts play with no fee.
    /// </summary>
    private void show_health()
    {
        // The fees are 10000 for levels 2 and 3, then 20000, 30000, 40000 and 50000 for levels 4
        // to 7. A level whose count does not match is also free. For example, level 5 with
        // level_played at 1 takes the else branch and costs nothing.
        switch (current_Level)
        {
            case 2:
                if (level_played == 0)
                {
                    if (index >= 10000)
                    {
                        index -= 10000;
                        level_played++;
                        PlayerPrefs.SetInt("level_played", level_played);
                        life_Health.text = "CASH: " + index;
                        level_type();
                        isPlaying = true;
                    }
                    else
                    {
                        alert_dialogue();
                    }
                }
                else
                {
                    life_Health.text = "CASH: " + index;
                    level_type();
                    isPlaying = true;
                }
                break;
            case 3:
                if (level_played==1)
                {
                    if(index >= 10000)
                    {
                        index-=10000;
                        level_played++;
                        PlayerPrefs.SetInt("level_played", level_played);
                        life_Health.text = "CASH: " + index;
                        level_type();
                        isPlaying = true;
                    }
                    else
                    {
                        alert_dialogue();
                    }
                }
                else
                {
                    life_Health.text = "CASH: " + index;
                    level_type();
                    isPlaying = true;
                }
                break;
            case 4:
                if (level_played == 2)
                {
                    if (index >= 20000)
                    {
                        index -= 20000;
                        level_played++;
                        PlayerPrefs.SetInt("level_played", level_played);
                        life_Health.text = "CASH: " + index;
                        level_type();
                        isPlaying = true;
                    }
                    else
                    {
                        alert_dialogue();
                    }
                }
                else
                {
                    life_Health.text = "CASH: " + index;
                    level_type();
                    isPlaying = true;
                }
                break;
            case 5:
                if (level_played == 3)
                {
                    if (index >= 30000)
                    {
                        index -= 30000;
                        level_played++;
                        PlayerPrefs.SetInt("level_played", level_played);
                        life_Health.text = "CASH: " + index;
                        level_type();
                        isPlaying = true;
                    }
                    else
                    {
                        alert_dialogue();
                    }
                }
                else
                {
                    life_Health.text = "CASH: " + index;
                    level_type();
                    isPlaying = true;
                }
                break;
            case 6:
                if (level_played == 4)
                {
                    if (index >= 40000)
                    {
                        index -= 40000;
                        level_played++;
                        PlayerPrefs.SetInt("level_played", level_played);
                        life_Health.text = "CASH: " + index;
                        level_type();
                        isPlaying = true;
                    }
                    else
                    {
                        alert_dialogue();
                    }
                }
                else
                {
                    life_Health.text = "CASH: " + index;
                    level_type();
                    isPlaying = true;
                }
                break;
            case 7:
                if (level_played == 5)
                {
                    if (index >= 50000)
                    {
                        index -= 50000;
                        level_played++;
                        PlayerPrefs.SetInt("level_played", level_played);
                        life_Health.text = "CASH: " + index;
                        level_type();
                        isPlaying = true;
                    }
                    else
                    {
                        alert_dialogue();
                    }
                }
                else
                {
                    life_Health.text = "CASH: " + index;
                    level_type();
                    isPlaying = true;
                }
                break;
            // Levels outside 2 to 7 start with no fee and leave the life_Health text as it is.
            default:
                level_type();
                isPlaying = true;
                break;
        }
        // This is saved on every path, including when nothing was charged.
        PlayerPrefs.SetInt("health_Index", index);
    }
    /// <summary>
    /// Stops the flight sound, hides the controls and shows the cash alert. isPlaying stays false
    /// until a bonus or purchase handler leads to a reload.
    /// </summary>
    private void alert_dialogue()
    {
        PlaySound.instance.flySound_Pause();
        isPlaying = false;
        gamePlay.SetActive(false);
        Alert.SetActive(true);
    }
    /// <summary>
    /// Seagull levels start the seagull camera after 2 s. Other levels show the controls after 0.5
    /// s and play the route sound after 1 s.
    /// </summary>
    private void level_type()
    {
        if (isSegull_level)
        {
            Invoke("segull_camera", 2f);
        }
        else
        {
            Invoke("game_Play_active", 0.5f);
            Invoke("game_Play_Sound", 1f);
        }
    }
    public void Bonus_health()
    {
        ad_bonus_health = true;
        button_click_sound();
    }
    /// <summary>
    /// Adds exactly the fee of the current level, so the show_health that runs on the next Start
    /// can charge it again. For example, on level 6 with 15000 cash, 40000 is added to make 55000.
    /// Levels outside 2 to 7 get nothing.
    /// </summary>
    public void bonus_health_granted()
    {
        switch (current_Level)
        {
            case 2:
                index += 10000;
                break;
            case 3:
                index += 10000;
                break;
            case 4:
                index += 20000;
                break;
            case 5:
                index += 30000;
                break;
            case 6:
                index += 40000;
                break;
            case 7:
                index += 50000;
                break;
        }

        PlayerPrefs.SetInt("health_Index", index);
        // Application.loadedLevel is the build index of this scene. sliderMgr.enableSlider
        // receives it.
        currentLevelNumber = Application.loadedLevel;
        Alert.SetActive(false);
        loading.SetActive(true);
        PlaySound.instance.PlaneSoundCheck(); PlaySound.instance.flySoundCheck();
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);

    }
    private void disable_start_camera()
    {
        isCamera = true;
    }
    private void came_on()
    {
        Camera_Start_anim.GetComponent<SmoothLookAt>().enabled = false;
        Camera_Start_anim.GetComponent<SmoothFollow>().enabled = true;
        isCamera = false;
    }
    private void popUpAd()
    {
    }
    private void popUpAd_Hide()
    {
    }
    private void OnApplicationPause() 
    {
        
        print("current state is not focus" + CurrentGameState);
        // Only play is frozen; the pause dialogue that OnApplicationFocus opens resumes it.
        if (CurrentGameState == GameState.GamePlay)
        {
           
            print("current state is not focus" + CurrentGameState);
            Time.timeScale = 0;
        }
    }

    /// <summary>
    /// This has no focus argument, so it acts the same each time it runs. It only opens
    /// pauseDialogue; isPause and the time scale are left as they are.
    /// </summary>
    private void OnApplicationFocus()
    {
        if (CurrentGameState == GameState.GamePlay)
        {
            pauseDialogue.SetActive(true);
        }
    }
    private void Update()
    {
        // This is checked every frame. While runInBackground is set, Network.Disconnect is called
        // on each frame.
        if (Application.runInBackground)
        {
            Network.Disconnect();
        }
        
        // Runs once per scene and only when the level is neither failed nor paused, because
        // isCompleteOnce is cleared immediately.
        if (isComplete && !isFailed && !isPause && isCompleteOnce)
        {
            isCompleteOnce = false;
            PlaySound.instance.flySound_Pause();
            PlaySound.instance.PlayCompleteSound();
            // The cash base comes from PlayerPrefs rather than from index. The bonus is added to
            // it and saved back further down.
            add_health_val = PlayerPrefs.GetInt("health_Index");
            // Reward table: count 0 gives 2000 and 1 star, count 1 gives 4000 and 1 star, count 2
            // gives 6000 and 2 stars, count 3 gives 8000, 2 stars and 10000 cash, and count 4
            // gives 10000, 3 stars and 20000 cash. For example, count 3 with score 5000 and cash
            // 30000 ends at score 13000 and cash 40000.
            switch (sprite_obj_count)
            {
                case 0:
                    current_score += 2000;
                    stars_on_Complete[0].SetActive(true);
                    Invoke("mission_complete_Reward", 0.1f);
                    lifeCash.text = "0";
                    break;
                case 1:
                    current_score += 4000;
                    stars_on_Complete[0].SetActive(true);
                    Invoke("mission_complete_Reward", 0.1f);
                    
                    lifeCash.text = "0";
                    break;
                case 2:
                    current_score += 6000;
                    stars_on_Complete[0].SetActive(true);
                    stars_on_Complete[1].SetActive(true);
                    Invoke("mission_complete_Reward", 0.1f);
                    Invoke("mission_complete_Reward", 0.4f);
                    lifeCash.text = "0";
                    break;
                case 3:
                    current_score += 8000;
                    stars_on_Complete[0].SetActive(true);
                    stars_on_Complete[1].SetActive(true);
                    Invoke("mission_complete_Reward", 0.1f);
                    Invoke("mission_complete_Reward", 0.4f);
                    add_health_val += 10000;
                    lifeCash.text = "10000";
                    break;
                case 4:
                    current_score += 10000;
                    stars_on_Complete[0].SetActive(true);
                    stars_on_Complete[1].SetActive(true);
                    stars_on_Complete[2].SetActive(true);
                    Invoke("mission_complete_Reward", 0.1f);
                    Invoke("mission_complete_Reward", 0.5f);
                    Invoke("mission_complete_Reward", 0.7f);
                    lifeCash.text = "20000";
                    add_health_val += 20000;
                    break;
            }
            print("level loaded is " + current_Level);

            // Progress only moves upward. The saved unlock is replaced only when it is at or below
            // Menu_Manager's current level_number.
            if (PlayerPrefs.GetInt("level_Unlocked") <= Menu_Manager.instance.level_number) 
            {
                PlayerPrefs.SetInt("level_Unlocked", Menu_Manager.instance.level_number);
                print(PlayerPrefs.GetInt("level_Unlocked") + "level is unlocked");
            }
            
            current_Level_unlocked = current_Level;
            score += current_score;
            PlayerPrefs.SetInt("health_Index", add_health_val);
            PlayerPrefs.SetInt("p_Cash", score);
            gamePlay.SetActive(false);
            completeDialogue.SetActive(true);

            completepanel1.SetActive(true);
            CurrentGameState = GameState.GameComplete;
            Analytics.CustomEvent("LevelCompleted at Level No  : " + Menu_Manager.instance.level_number );
            Invoke("mission_complete_Welldone", 0.96f);
            cashEarned.text = current_score + string.Empty;

            // The counter is saved across sessions, so every second completion shows ad sequence
            // 1. For example, 1 shows nothing, and 2 resets the counter to 0 and shows the ad.
            PlayerPrefs.SetInt("CompleteAdd", PlayerPrefs.GetInt("CompleteAdd") + 1);
            if (PlayerPrefs.GetInt("CompleteAdd") == 2)
            {
                PlayerPrefs.SetInt("CompleteAdd", 0);
                AdManager.Instance.ShowSequence(1);
            }


            AdManager.Instance.MediumRectBanner();
            // Freezes the game behind the complete dialogue. Continue and the menu and next
            // handlers are reached from there.
            Time.timeScale = 0;
        }
        // Runs once per scene and only when not paused and not complete.
        if (isFailed && !isPause && !isComplete && isFailedOnce)
        {
            isFailedOnce = false;
            // Picks the extra failure text. A water or environment collision with fuel left shows
            // Wrong_Landing, if it is assigned. Fuel below 0 while the mission time is not over
            // shows fuel_end_text. Any other failure shows neither.
            if ((collisionDetect.isWaterDetected && fuel_index >= 0) || (collisionDetect.environment_collision && fuel_index >= 0))
            {
                if (Wrong_Landing)
                {
                    Wrong_Landing.SetActive(true);
                }
            }
            else if (fuel_index < 0 && !plane_activator.is_missionTimeOver)
            {
                fuel_end_text.SetActive(true);
            }
            PlaySound.instance.flySound_Pause();
            PlaySound.instance.PlayFailedSound();
            gamePlay.SetActive(false);
            failedDialogue.SetActive(true);
            CurrentGameState = GameState.GameFail;

            if (onFailedCallOnce)
            
            {
                onFailedCallOnce = false;
                Analytics.CustomEvent("LevelFailed at Level No  : " + Menu_Manager.instance.level_number);
                
            // Same every-second-time rule as the completion ad, but with its own saved counter.
            PlayerPrefs.SetInt("FailedAdd", PlayerPrefs.GetInt("FailedAdd") + 1);
            if (PlayerPrefs.GetInt("FailedAdd") == 2)
            {
                PlayerPrefs.SetInt("FailedAdd", 0);
                AdManager.Instance.ShowSequence(1);
            }
            AdManager.Instance.MediumRectBanner();
          }
        }
    }

    public void  onFailClickAdds()
    {
        AdManager.Instance.ShowSequence(1);

    }

    public void onCompleteClickAdds()
    {
        AdManager.Instance.ShowSequence(1);

    }

    /// <summary>
    /// Flips boost on the player's HeliController. On sets speedBoost to 3.35, swaps the x1 and xx
    /// buttons and shows three flames. Off restores speedBoost to 1 and hides them. On level 1,
    /// each switch to on schedules the landing gear tutorial 1 s later.
    /// </summary>
    public void boostButton()
    {
        HeliController.instance.isBoost = !(HeliController.instance.isBoost);
        if (HeliController.instance.isBoost)
        {
            HeliController.instance.speedBoost = 3.35f;
            HeliController.instance.x1Btn.SetActive(false);
            HeliController.instance.xxBtn.SetActive(true);
            print(HeliController.instance.speedBoost);

            HeliController.instance.Flame1.SetActive(true);
            HeliController.instance.Flame2.SetActive(true);
            HeliController.instance.Flame3.SetActive(true);
            if (Menu_Manager.instance.level_number == 1)
            {
                Tutorial.instance.Invoke("LandingGearTutorial", 1f);
            }
           
        }
        else
        {
            HeliController.instance.speedBoost = 1f;
            HeliController.instance.x1Btn.SetActive(true);
            HeliController.instance.xxBtn.SetActive(false);
            HeliController.instance.Flame1.SetActive(false);
            HeliController.instance.Flame2.SetActive(false);
            HeliController.instance.Flame3.SetActive(false);
        }
    }
    
    private void mission_complete_Welldone()
    {
        PlaySound.instance.PlayWelldoneSound();
    }
    private void mission_complete_Reward()
    {
        PlaySound.instance.PlayStarSound();
    }

    /// <summary>
    /// Plays the pass-through sound once per scene, the first time a 0.2 s check finds the player
    /// within 70 units of squareCheckPoint. Nothing happens when no checkpoint is assigned.
    /// </summary>
    private void countScore()
    {
        if (squareCheckPoint)
        {
            float dis = Vector3.Distance(player.transform.position, squareCheckPoint.transform.position);
            if (dis < 70f && isSquare_Sound)
            {
                isSquare_Sound = false;
                PlaySound.instance.PlayPassThroughSound();
            }
        }
    }
    /// <summary>
    /// Only the branch where isPause becomes true does any work. Resuming goes through
    /// onResumeClick, which sets isPause false directly.
    /// </summary>
    public void onPauseClick()
    {

        isPause = !isPause;
        if (isPause)
        {
            button_click_sound();

            PlaySound.instance.flySound_Pause();
            Time.timeScale = 0;
            pauseDialogue.SetActive(true);
            gamePlay.SetActive(false);
            completeDialogue.SetActive(false);
            failedDialogue.SetActive(false);

            // The button for the control mode already in use is made non-interactable, so the
            // player can only pick the other one.
            if (PlayAeroControll == 1)
            {
                GameObject.Find("Tilt").GetComponent<Button>().interactable = false;
                GameObject.Find("JoyStic").GetComponent<Button>().interactable = true;
            }
            else
            {
                GameObject.Find("Tilt").GetComponent<Button>().interactable = true;
                GameObject.Find("JoyStic").GetComponent<Button>().interactable = false;
            }

            AdManager.Instance.ShowSequence(1);
            AdManager.Instance.MediumRectBanner();
            print("pause button");
            Analytics.CustomEvent("Pause Button Pressed at Level No  : " + Menu_Manager.instance.level_number);
        }


    }
    public void onPauseClickAdds()
    {
        AdManager.Instance.ShowSequence(1);

    }
    /// <summary>
    /// Restores time, sound and the pause dialogue. Unlike onResumeClick, it leaves isPause,
    /// CurrentGameState and the controls as they are.
    /// </summary>
    public void TimeScale()
    {
        Time.timeScale = 1;
        PlaySound.instance.PlaneSoundCheck();
        PlaySound.instance.flySoundCheck();
        pauseDialogue.SetActive(false);
    }
   
    /// <summary>
    /// Fully undoes onPauseClick. It restores time and sound, clears isPause, returns to GamePlay,
    /// replays the controls animation and hides every dialogue and the banner.
    /// </summary>
    public void onResumeClick()
    {
        Time.timeScale = 1;
        PlaySound.instance.PlaneSoundCheck();
        PlaySound.instance.flySoundCheck();
        isPause = false;
        button_click_sound();
        pauseDialogue.SetActive(false);
        CurrentGameState = GameState.GamePlay;

        Analytics.CustomEvent("Resume Button Pressed at Level No : " + Menu_Manager.instance.level_number);
        play_anim.Play("game_play", PlayMode.StopAll);
        gamePlay.SetActive(true);
        completeDialogue.SetActive(false);
        failedDialogue.SetActive(false);
        AdManager.Instance.HideBanner();
        popUpAd_Hide();
    }
    /// <summary>
    /// Moves the complete dialogue from its first panel to its second. Time stays frozen.
    /// </summary>
    public void Continue()
    {
        isPause = false;
        button_click_sound();
        isLevel_Continue = true;
        CurrentGameState = GameState.GameComplete;
        completepanel1.SetActive(false);
        completepanle2.SetActive(true);
    }
    public void MenuButton()
    {
      
     Application.LoadLevel(1);

    }
    /// <summary>
    /// Time is set back to 1 first because Invoke delays run on scaled time. Otherwise MenuButton
    /// would never fire while paused at 0.
    /// </summary>
    public void onMenuClick()
    {
        Time.timeScale = 1;
        button_click_sound();
        Alert.SetActive(false);
        loading.SetActive(true);
        AdManager.Instance.HideBanner();
     
        Analytics.CustomEvent("Menu Button Pressed at Level No  : " + Menu_Manager.instance.level_number);
       
        Invoke("MenuButton", 3f);
        popUpAd_Hide();

    }
    /// <summary>
    /// Advances Menu_Manager.level_number before logging, so the analytics event carries the new
    /// number. Build index 2 is loaded after 1 s.
    /// </summary>
    public void onNextClick1()
    {
        Time.timeScale = 1;
        button_click_sound();
        isLevelShow = true;
        Menu_Manager.instance.levelBool = true;
        Alert.SetActive(false);
        loading.SetActive(true);


        Menu_Manager.instance.level_number++;
        CurrentGameState = GameState.GamePlay;

        AdManager.Instance.HideBanner();
        Analytics.CustomEvent("Next Button Pressed at Level No  : " + Menu_Manager.instance.level_number);
        
        Invoke("LoadLevel1",1f);
    }

    public void LoadLevel1()
    {
       Application.LoadLevel(2);
    }

    /// <summary>
    /// Reloads the current scene. Its Start then resets the statics and charges show_health again.
    /// </summary>
    public void onRestartClick()
    {
        Time.timeScale = 1;
        currentLevelNumber = Application.loadedLevel;
        Alert.SetActive(false);
        loading.SetActive(true);
        CurrentGameState = GameState.GamePlay;
        AdManager.Instance.HideBanner();
        Analytics.CustomEvent("Restart Button Pressed at Level No  : " + Menu_Manager.instance.level_number);
        
        Application.LoadLevel(Application.loadedLevel);
        button_click_sound();
        popUpAd_Hide();
    }
    public void fbShare()
    {
    }
    private void button_click_sound()
    {
        PlaySound.instance.PlayButtonSound();
    }
    /// <summary>
    /// Fuel use latches on the first time the throttle is above 0. After that, each tick consumes
    /// fuel only while play is active, HeliController.islanded_Success is set and neither the fuel
    /// alert nor the fuel counter panel is showing.
    /// </summary>
    private void changeFuelImage()
    {
        if (throtle_Slider.GetComponent<Slider>().value > 0f && !isConsumeFuel)
        {
            isConsumeFuel = true;
        }
        if (isConsumeFuel && !isPause && !isFailed && !isComplete && HeliController.islanded_Success && !alert_fuel.activeInHierarchy && !fuel_Counter_bg.activeInHierarchy)
        {
            // Each tick lowers the index by one and then shows only fuel[fuel_index], hiding every
            // other icon.
            fuel_index--;
            foreach (GameObject fuel_icon in fuel)
            {
                if (fuel_index >= 0)
                {
                    // The first time the count reaches 1, it is pushed back to 2, the alert sound
                    // is unmuted and alert_fuel opens. Because the alert is then active, later
                    // ticks skip until it closes. alert_fuel_once keeps this alert to one per
                    // scene.
                    if (fuel_index == 1 && alert_fuel_once && !end_fuel_once)
                     {
                        fuel_audio.mute = false;
                        fuel_index++;
                        end_fuel_once = true;
                        alert_fuel_once = false;
                        alert_fuel.SetActive(true);
                    }

                    if (!alert_fuel.activeInHierarchy)
                    {
                        if (fuel_icon == fuel[fuel_index])
                        {
                            fuel_icon.SetActive(true);
                        }
                        else
                        {
                            fuel_icon.SetActive(false);
                        }
                    }
                }
                else
                {
                    // Below 0 this runs once per icon in the array, so fuel_end_force is broadcast
                    // that many times per tick.
                    fuel_audio.mute = true;
                    player.transform.BroadcastMessage("fuel_end_force", SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }

    public void Buy_player_Health()
    {
    }
    public void Buy_player_Health2()
    {
    }
    /// <summary>
    /// Replaces the cash with the bundle amount rather than adding to it, then follows the same
    /// reload path as bonus_health_granted.
    /// </summary>
    public void inap_player_Health_granted()
    {
        PlayerPrefs.SetInt("health_Index", Store_Manager.healthBundle1_amount);
        index = PlayerPrefs.GetInt("health_Index");
        currentLevelNumber = Application.loadedLevel;
        Alert.SetActive(false);
        loading.SetActive(true);
        PlaySound.instance.PlaneSoundCheck();
        PlaySound.instance.flySoundCheck();
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);
    }

    public void inap_player_Health_granted2()
    {
        PlayerPrefs.SetInt("health_Index", Store_Manager.healthBundle2_amount);
        index = PlayerPrefs.GetInt("health_Index");
        currentLevelNumber = Application.loadedLevel;
        Alert.SetActive(false);
        loading.SetActive(true);
        PlaySound.instance.PlaneSoundCheck();
        PlaySound.instance.flySoundCheck();
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);
    }

    public void inapp_fuel()
    {
        button_click_sound();
    }

    public void Bonus_fuel()
    {
        button_click_sound();
        ad_bonus_health = false;

    }
    /// <summary>
    /// The countdown resumes from fuel_val. For example, 5 makes the next tick show fuel[4].
    /// Clearing end_fuel_once does not reopen the alert, since alert_fuel_once stays false.
    /// </summary>
    public void bonus_fuel_granted(int fuel_val)
    {
        fuel_audio.mute = true;
        fuel_index = fuel_val;
        end_fuel_once = false;
        changeFuelImage();
        alert_fuel.SetActive(false);
    }
    /// <summary>
    /// Shows fuel_Counter_bg, which blocks fuel ticks while it is active, and clears end_fuel_once
    /// after 2 s.
    /// </summary>
    public void close_fuel_bonus()
    {
        fuel_audio.mute = false;
        Invoke("active_gameplay", 2f);
        alert_fuel.SetActive(false);
        fuel_Counter_bg.SetActive(true);
    }
    private void active_gameplay()
    {
        end_fuel_once = false;
    }

    /// <summary>
    /// Switches to tilt. It hides the joystick and calls HeliController's AccelerometerCode after 1
    /// s.
    /// </summary>
    public void OnTiltButton()
    {
        PlayAeroControll = 1;
        print("AerControl for Tilt" + Menu_Manager.AeroControll);
        GameObject.Find("Tilt").GetComponent<Button>().interactable = false;
        GameObject.Find("JoyStic").GetComponent<Button>().interactable = true;
        HeliController.instance.Single_Joystick.SetActive(false);
        HeliController.instance.Invoke("AccelerometerCode", 1f);
    }

    /// <summary>
    /// Switches back to joystick control and shows the joystick again.
    /// </summary>
    public void OnJoyStic()
    {
        PlayAeroControll = 0;
        GameObject.Find("Tilt").GetComponent<Button>().interactable = true;
        GameObject.Find("JoyStic").GetComponent<Button>().interactable = false;
      
        HeliController.instance.Single_Joystick.SetActive(true);
        print("AerControl for JoyStic" + Menu_Manager.AeroControll);
       
       
    }


}
