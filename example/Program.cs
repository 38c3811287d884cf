/*
 * Runs the game from typed commands: Main builds the chosen level through Scenes.Start and passes
 * each input line to Run, which dispatches on the first word. Most commands act as the player
 * would, on the throttle slider, the joystick handle, the device tilt, a button method or the
 * aircraft's trigger and collision handlers. Game time moves only on wait, which calls Host.Frame
 * once per 1/60 s. Commands that need a level check for one through Level, and a malformed command
 * prints a complaint instead.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Plays a level from a player's input typed as lines: the host's part that Unity's player and
/// touch screen play. Start: dotnet run --project example -- [LEVEL] [PLANE].
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Level defaults to 1 and plane to 0; int.Parse throws on an argument that is not a whole
        // number, before any scene is built.
        Scenes.Start(args.Length > 0 ? int.Parse(args[0]) : 1, args.Length > 1 ? int.Parse(args[1]) : 0);
        string line;
        while ((line = Console.ReadLine()) != null)
            Run(line);
    }

    public static void Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
            return;
        float x = 0, y = 0;
        GameObject aircraft = Game_Manager.instance ? Game_Manager.instance.player : null;
        switch (w[0])
        {
            case "wait":
                // Seconds become frames at 60 a second, rounded: wait 0.5 runs 30 frames, and zero
                // or negative time runs none.
                if (Numbers(w, 1, ref x, ref y))
                    for (int i = 0; i < Math.Round(x * 60); i++)
                        Host.Frame();
                break;
            case "throttle":
                if (Numbers(w, 1, ref x, ref y) && Level())
                    Game_Manager.instance.throtle_Slider.GetComponent<Slider>().value = x;
                break;
            case "stick":
                if (!Numbers(w, 2, ref x, ref y))
                    break;
                // Find returns active objects only, so a joystick panel the game has hidden counts
                // as missing.
                GameObject joystick = GameObject.Find("Single Joystick");
                // Both numbers zero lifts the finger, resetting the handle's position to zero
                // instead of dragging to the centre.
                if (joystick == null)
                    Console.WriteLine("the joystick is hidden");
                else if (x == 0 && y == 0)
                    joystick.GetComponent<Aircraft_Handle>().OnPointerUp(null);
                else
                {
                    Aircraft_Handle handle = joystick.GetComponent<Aircraft_Handle>();
                    Vector3 centre = handle.transform.position;
                    // OnDrag divides the pointer's offset by the radius again: with the centre at
                    // (150, 150) and radius 100, stick 0.5 -1 drags to (200, 50) and gives (0.5,
                    // -1); values past ±1 are clamped.
                    handle.OnDrag(new PointerEventData { position = new Vector2(centre.x + x * handle.radius, centre.y + y * handle.radius) });
                }
                break;
            case "tilt":
                if (Numbers(w, 2, ref x, ref y))
                    Input.acceleration = new Vector3(x, y, 0);
                break;
            case "click":
                Click(w);
                break;
            case "hold":
                if (Level())
                    plane_activator.instance.pressed(null);
                break;
            case "release":
                if (Level())
                    plane_activator.instance.notpressed(null);
                break;
            case "enter":
            case "stay":
            case "exit":
                // With too few words Level is skipped and only this complaint prints, and with no
                // level both lines print; enter water sends OnTriggerEnter with a collider on a
                // new object tagged water.
                if (w.Length < 2 || !Level())
                    Console.WriteLine("which trigger? " + line);
                else
                    aircraft.SendMessage("OnTrigger" + char.ToUpper(w[0][0]) + w[0].Substring(1), Tagged(w[1]).AddComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
                break;
            case "crash":
                // crash water builds a Collision whose object is tagged water, which
                // collisionDetect turns into a failed mission.
                if (w.Length < 2 || !Level())
                    Console.WriteLine("into what? " + line);
                else
                    aircraft.SendMessage("OnCollisionEnter", new Collision { gameObject = Tagged(w[1]) }, SendMessageOptions.DontRequireReceiver);
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    static bool Numbers(string[] w, int count, ref float x, ref float y)
    {
        NumberStyles style = NumberStyles.Float;
        CultureInfo c = CultureInfo.InvariantCulture;
        // Exactly count numbers must follow, read with the invariant culture so the decimal mark
        // is always a point; an extra word fails like an unreadable one.
        if (w.Length == count + 1 && float.TryParse(w[1], style, c, out x) && (count == 1 || float.TryParse(w[2], style, c, out y)))
            return true;
        Console.WriteLine("bad number: " + string.Join(" ", w));
        return false;
    }

    static bool Level()
    {
        if (!Game_Manager.instance)
            Console.WriteLine("no level is loaded");
        return Game_Manager.instance;
    }

    static GameObject Tagged(string tag)
    {
        return new GameObject(tag) { tag = tag };
    }

    // A button: the method goes to the first scene object that has it.
    static void Click(string[] w)
    {
        int n = 0;
        // Accepts click Method or click Method N with N a whole number; any other shape prints the
        // bad-number line.
        if (w.Length < 2 || w.Length > 3 || (w.Length == 3 && !int.TryParse(w[2], out n)))
        {
            Console.WriteLine("bad number: " + string.Join(" ", w));
            return;
        }
        BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        // The order decides which script wins when several have a method of that name; null or
        // destroyed entries fail the bool test and are skipped.
        MonoBehaviour[] scripts = { Game_Manager.instance, plane_activator.instance, HeliController.instance, Tutorial.instance, Scenes.menu };
        MonoBehaviour target = scripts.FirstOrDefault(s => s && s.GetType().GetMethod(w[1], any) != null);
        if (target == null)
            Console.WriteLine("no button does " + w[1]);
        else
            target.gameObject.SendMessage(w[1], w.Length == 3 ? (object)n : null);
    }

    static void Show()
    {
        Game_Manager gm = Game_Manager.instance;
        if (gm)
        {
            HeliController h = gm.player.GetComponent<HeliController>();
            Text time = plane_activator.instance.Score.GetComponent<Text>();
            Console.WriteLine("state " + gm.CurrentGameState + ", level " + gm.current_level_text.text + ", " + gm.life_Health.text
                + ", speed " + h.speedText.GetComponent<Text>().text + ", height " + gm.player.transform.position.y.ToString("0.0", CultureInfo.InvariantCulture) + ", heading " + Math.Round(gm.player.transform.eulerAngles.y)
                + (time.gameObject.activeInHierarchy ? ", " + time.text : "") + ", time scale " + Time.timeScale);
            // FindIndex gives the first active fuel icon, or -1 when none is; Scenes builds a
            // level with only the last of 11 icons active, which reads 10.
            Console.WriteLine("fuel icon " + Array.FindIndex(gm.fuel, f => f.activeSelf) + ", stars " + gm.stars_on_Complete.Count(s => s.activeSelf)
                + ", route countdown '" + h.counter_text.text + "'" + (h.counter_val.enabled ? ", boundary '" + h.counter_val.text + "'" : "")
                + ", gear button " + (h.landingGear.activeSelf ? "shown" : "hidden") + (h.landingGearPressed.activeSelf ? " (gear down)" : " (gear up)")
                + ", brake button " + (h.brakeObj.activeSelf ? "shown" : "hidden") + (h.btnHold.activeSelf ? " (held)" : "")
                + ", boost " + (h.xxBtn.activeSelf ? "on" : "off"));
        }
        else
            Console.WriteLine("menu");
        Console.WriteLine("shown: " + string.Join(", ", Scenes.panels.Where(p => p.activeInHierarchy).Select(p => p.name)));
        Console.WriteLine("camera: " + string.Join(", ", Scenes.cameras.Where(c => c.enabled && c.gameObject.activeInHierarchy).Select(c => c.gameObject.name)));
        Console.WriteLine("saved: health_Index " + PlayerPrefs.GetInt("health_Index") + ", p_Cash " + PlayerPrefs.GetInt("p_Cash")
            + ", level_Unlocked " + PlayerPrefs.GetInt("level_Unlocked") + ", level_played " + PlayerPrefs.GetInt("level_played"));
    }
}
