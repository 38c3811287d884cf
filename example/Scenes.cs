/*
 * Start points Host.LoadScene at Build, creates Menu_Manager with the requested level, asks for
 * scene 2 and runs two frames, so the level exists and its scripts have started before any
 * command. Build empties the panels and cameras lists that Program.Show reads, then fills them
 * again while building the menu or the level. Level creates the HUD, dialogues and managers, fills
 * PlaySound's fields by reflection, and builds seven aircraft whose controllers share one set of
 * HUD objects, taking the main camera from the aircraft that Store_Manager.plane_number selects.
 * Every object goes through Make, and Panel also records it for Show.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the Unity host's part: builds each scene in code, wired as the Inspector would wire it.
/// Index 1 is the menu, index 2 the level that Menu_Manager.instance.level_number names. Missing
/// art is a blank placeholder.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Level numbers with special set-up: 3 is timed on plane_activator and 5 is Game_Manager's
    /// seagull level.
    /// </summary>
    public const int TimeBasedLevel = 3, SeagullLevel = 5;
    /// <summary>
    /// Set only when scene 1 is built; Program.Click tries its methods last.
    /// </summary>
    public static mainmenuimran menu;
    // The dialogues, alerts, hints and checkpoints that show names while they are shown.
    public static List<GameObject> panels = new List<GameObject>();
    public static List<Camera> cameras = new List<Camera>();

    public static void Start(int level, int plane)
    {
        Host.LoadScene = Build;
        Store_Manager.plane_number = plane;
        new GameObject("Menu_Manager").AddComponent<Menu_Manager>().level_number = level;
        Application.LoadLevel(2);
        // The first Frame wakes Menu_Manager, which sets instance and keeps its object, then
        // performs the pending load: everything not kept is destroyed and Build reads
        // Menu_Manager.instance. The second Frame gives the level's scripts Awake and Start.
        Host.Frame();
        Host.Frame();
    }

    static void Build(int index)
    {
        // By now the old scene is destroyed, so the lists are emptied before refilling; an index
        // other than 1 or 2 leaves the scene empty.
        panels.Clear();
        cameras.Clear();
        if (index == 1)
            menu = Make("Menu").AddComponent<mainmenuimran>();
        else if (index == 2)
            Level(Menu_Manager.instance.level_number);
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true, params System.Type[] types)
    {
        GameObject o = new GameObject(name, types);
        // The parent setter keeps world position, so a child stays at the origin and its local
        // position is the parent's offset reversed: under an aircraft at (0, 2, 0) a camera sits
        // at local (0, -2, 0).
        if (parent != null)
            o.transform.parent = parent.transform;
        o.SetActive(active);
        return o;
    }

    static T Add<T>(string name, GameObject parent) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }

    static GameObject Panel(string name, GameObject parent, bool active = false)
    {
        GameObject o = Make(name, parent, active);
        panels.Add(o);
        return o;
    }

    static void Level(int level)
    {
        GameObject canvas = Make("Canvas");
        GameObject hud = Make("Game Play", canvas);
        Slider throttle = Add<Slider>("Throttle", hud);

        Game_Manager gm = Make("Game_Manager").AddComponent<Game_Manager>();
        gm.current_Level = level;
        // Level 1 is the demo, which shows the throttle handle and hand and is the only level
        // given a Tutorial.
        gm.isDemo_level = level == 1;
        gm.isSegull_level = level == SeagullLevel;
        gm.gamePlay = hud;
        hud.AddComponent<Animation>();
        gm.throtle_Slider = throttle.gameObject;
        gm.handle_anim = Panel("Throttle Handle", throttle.gameObject, gm.isDemo_level);
        gm.handle_anim.AddComponent<Image>();
        gm.hand = Panel("Throttle Hand", hud, gm.isDemo_level);
        gm.current_level_text = Add<Text>("Level", hud);
        gm.life_Health = Add<Text>("Cash", hud);
        gm.scoreObj = Add<Text>("Score", hud).gameObject;
        gm.fuel = new GameObject[11];
        for (int i = 0; i < gm.fuel.Length; i++)
            gm.fuel[i] = Make("Fuel " + i, hud, i == gm.fuel.Length - 1);
        gm.fuel_audio = gm.gameObject.AddComponent<AudioSource>();
        gm.pauseDialogue = Panel("Pause Dialogue", canvas);
        Add<Button>("Tilt", gm.pauseDialogue);
        Add<Button>("JoyStic", gm.pauseDialogue);
        gm.completeDialogue = Panel("Complete Dialogue", canvas);
        gm.completepanel1 = Panel("Complete Panel 1", gm.completeDialogue);
        gm.completepanle2 = Panel("Complete Panel 2", gm.completeDialogue);
        gm.stars_on_Complete = new[] { Panel("Star 1", gm.completepanel1), Panel("Star 2", gm.completepanel1), Panel("Star 3", gm.completepanel1) };
        gm.cashEarned = Add<Text>("Cash Earned", gm.completepanel1);
        gm.lifeCash = Add<Text>("Cash Bonus", gm.completepanel1);
        gm.failedDialogue = Panel("Failed Dialogue", canvas);
        gm.Wrong_Landing = Panel("Wrong Landing", gm.failedDialogue);
        gm.fuel_end_text = Panel("Fuel Ended", gm.failedDialogue);
        gm.loading = Panel("Loading", canvas);
        gm.Alert = Panel("Cash Alert", canvas);
        gm.alert_fuel = Panel("Fuel Alert", canvas);
        gm.fuel_Counter_bg = Panel("Fuel Counter", canvas);
        gm.segull = Make("Seagull View", null, false);
        cameras.Add(gm.segull.AddComponent<Camera>());
        gm.squareCheckPoint = Make("Square Checkpoint");
        gm.squareCheckPoint.transform.position = new Vector3(0, 20, 400);

        plane_activator pa = Make("plane_activator").AddComponent<plane_activator>();
        pa.isTime_Based = level == TimeBasedLevel;
        pa.conves = canvas;
        pa.Score = Add<Text>("Mission Time", hud).gameObject;
        pa.environment_Enable = Make("Environment", null, false);
        pa.time_end_text = Panel("Time Over", gm.failedDialogue);

        PlaySound sound = Make("PlaySound").AddComponent<PlaySound>();
        // GetFields lists public fields, so every public clip gets a placeholder named after its
        // field, which the console sound lines print, and every public source its own AudioSource
        // on this object; the static instance field is of neither type.
        foreach (FieldInfo f in typeof(PlaySound).GetFields())
        {
            if (f.FieldType == typeof(AudioClip))
                f.SetValue(sound, new AudioClip { name = f.Name });
            else if (f.FieldType == typeof(AudioSource))
                f.SetValue(sound, sound.gameObject.AddComponent<AudioSource>());
        }
        // Play prints the source's own clip name, so these two get names of their own.
        sound.flySource.clip = new AudioClip { name = "flying" };
        sound.planeSource.clip = new AudioClip { name = "engine" };

        // Hidden as a Panel until sliderMgr.enableSlider shows it.
        Add<sliderMgr>("SliderMgr", null).loadingSlider = Panel("Loading Slider", canvas);
        // Left active so GameObject.Find finds it; Program's stick command takes its (150, 150)
        // position as the centre and Aircraft_Handle's default radius of 100.
        GameObject joystick = Panel("Single Joystick", canvas, true);
        joystick.AddComponent<Aircraft_Handle>();
        joystick.transform.position = new Vector3(150, 150, 0);
        checkPointCollectionScript checkpoints = Make("Checkpoints").AddComponent<checkPointCollectionScript>();
        // All three start active; checkPointCollectionScript's Awake on the next Frame keeps only
        // the one checkpointcount names, and hides all three if it lies outside 1 to 3.
        checkpoints.checkpoints = new[] { Panel("Checkpoint 1", checkpoints.gameObject, true), Panel("Checkpoint 2", checkpoints.gameObject, true), Panel("Checkpoint 3", checkpoints.gameObject, true) };

        if (level == 1)
        {
            Tutorial tutorial = Make("Tutorial").AddComponent<Tutorial>();
            tutorial.ThrottleHand = Panel("Throttle Hint", canvas);
            tutorial.TiltDevice = Panel("Tilt Hint", canvas);
            tutorial.JoySticHand = Panel("Joystick Hint", canvas);
            tutorial.RaceButtonTutorial = Panel("Boost Hint", canvas);
            tutorial.LandingTutorial = Panel("Gear Hint", canvas);
            tutorial.CameraButtonTutorial = Panel("Camera Hint", canvas);
        }

        // The flight HUD that every aircraft's HeliController drives.
        GameObject speed = Add<Text>("Speed", hud).gameObject;
        GameObject needle = Make("Needle", hud);
        Transform angleMeter = Make("Angle Meter", hud, true, typeof(RectTransform)).transform;
        GameObject x1 = Make("x1", hud), xx = Make("xx", hud, false), held = Make("Brake Held", hud, false);
        GameObject brake = Make("Brake Button", hud, false), gear = Make("Gear Button", hud, false);
        Animation brakeAnim = brake.AddComponent<Animation>(), gearAnim = gear.AddComponent<Animation>();
        GameObject gearDown = Make("Gear Down", hud), gearUp = Make("Gear Up", hud, false), gearUpText = Make("Gear Up Text", hud, false);
        Text boundary = Add<Text>("Boundary Warning", hud), countdown = Add<Text>("Route Countdown", hud);
        GameObject routeAlert = Panel("Route Alert", canvas), altitudeAlert = Panel("Altitude Alert", canvas);
        GameObject centre = Make("Boundary Centre");

        // Seven aircraft, built alike and all active at (0, 2, 0), so a plane number must be 0 to
        // 6.
        GameObject[] aircraft = new GameObject[7];
        for (int i = 0; i < aircraft.Length; i++)
        {
            GameObject a = aircraft[i] = Make("Aircraft " + i);
            a.transform.position = new Vector3(0, 2, 0);
            a.AddComponent<collisionDetect>();
            a.AddComponent<rayCast>();
            // The engine's Rigidbody moves an object down every frame while gravity is on, with no
            // ground to stop it.
            a.AddComponent<Rigidbody>().useGravity = false;
            HeliController h = a.AddComponent<HeliController>();
            h.aircraft_obj = a;
            h.gearAnim = h.gearAnim2 = a.AddComponent<Animation>();
            h.All_camera = new Camera[5];
            for (int c = 0; c < h.All_camera.Length; c++)
            {
                cameras.Add(h.All_camera[c] = Add<Camera>("Camera " + (c + 1), a));
                h.All_camera[c].enabled = false;
            }
            h.All_camera[0].gameObject.tag = "MainCamera";
            h.All_camera[0].gameObject.AddComponent<SmoothFollow>();
            h.All_camera[0].gameObject.AddComponent<SmoothLookAt>();
            cameras.Add(h.missionCompleteCamera = Add<Camera>("Completion Camera", a));
            h.missionCompleteCamera.enabled = false;
            h.center_object = centre;
            h.player_center_object = Make("Centre", a);
            h.boundry_val = 300;
            h.engineAudio = a.AddComponent<AudioSource>();
            h.plane_fly = a.AddComponent<AudioSource>();
            h.plane_audios = new[] { new AudioClip { name = "engine" } };
            h.Speed_particles = Make("Speed Particles", a);
            h.air_particles = Make("Air Particles", a, false);
            h.Flame1 = Make("Flame 1", a, false);
            h.Flame2 = Make("Flame 2", a, false);
            h.Flame3 = Make("Flame 3", a, false);
            // From here the controllers share one set of HUD objects, so what one controller does
            // to them every other sees.
            h.Throttle = throttle;
            h.speedText = speed;
            h.uiNeedle = needle;
            h.angleMeter = angleMeter;
            h.x1Btn = x1;
            h.xxBtn = xx;
            h.btnHold = held;
            h.brakeObj = brake;
            h.anim_Brake_btn = brakeAnim;
            h.landingGear = gear;
            h.anim_Gear_btn = gearAnim;
            h.landingGearPressed = gearDown;
            h.landingGearUnpressed = gearUp;
            h.landingGearUnpressed_txt = gearUpText;
            h.Single_Joystick = joystick;
            h.counter_val = boundary;
            h.counter_text = countdown;
            h.alert_for_route = routeAlert;
            h.alert_for_Altitude = altitudeAlert;
        }
        // Both managers hold the same array, so an index means the same aircraft to each.
        gm.Player_Collection = pa.players = aircraft;
        // A plane number outside 0 to 6 throws here, out of Host.Frame during the load.
        gm.main_Camera = aircraft[Store_Manager.plane_number].GetComponent<HeliController>().All_camera[0];
        gm.Camera_Start_anim = gm.main_Camera.gameObject;
    }
}
