/*
 * Loads a level with Play's Start and keeps driving it with Do, whose text commands (throttle,
 * stick, wait, click, enter, crash, stay) reach the game in order. Each test then checks the
 * player's HeliController, the Game_Manager and the captured console. A later Do call continues
 * the same running level, so its waits add to the earlier ones. Several tests pair a case with its
 * opposite, such as a water crash with fuel and without.
 */
using UnityEngine;
using Xunit;

public class FlightTests : Play
{
    [Fact]
    public void Throttle_and_joystick_fly_the_aircraft_between_the_ground_and_the_ceiling()
    {
        // Six seconds at full throttle should carry z past 20 while the height stays at 2. The
        // followRoute sound is read from the captured console.
        Start(1, "throttle 1", "wait 6");
        Assert.Contains("sound: followRoute", Output);
        Assert.True(Heli.displayV > 100);
        Assert.NotEqual("000", Heli.speedText.GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(Position.z > 20);
        Assert.Equal(2f, Position.y);

        // transform_y_val is set directly on the controller between Do calls. With it at 8, six
        // seconds of stick 0.5, -1 must keep the height within 4 to 8 and turn the heading to 5 to
        // 90 degrees.
        Heli.transform_y_val = 8;
        Do("stick 0.5 -1", "wait 6");
        Assert.InRange(Position.y, 4f, 8f);
        Assert.InRange(Game.player.transform.eulerAngles.y, 5f, 90f);
    }

    [Fact]
    public void Tilt_steers_once_picked_in_the_pause_dialogue_and_the_joystick_comes_back()
    {
        // Picking tilt in the pause dialogue must hide Single_Joystick. Picking OnJoyStic the same
        // way later must show it again.
        Start(1, "click onPauseClick", "click OnTiltButton", "click onResumeClick");
        Assert.False(Heli.Single_Joystick.activeSelf);

        Do("enter FlyTrigger", "tilt 0.5 0", "throttle 1", "wait 8");
        Assert.InRange(Game.player.transform.eulerAngles.y, 5f, 90f);

        Do("click onPauseClick", "click OnJoyStic", "click onResumeClick");
        Assert.True(Heli.Single_Joystick.activeSelf);
    }

    [Fact]
    public void Boost_button_toggles_the_multiplier_flames_and_buttons()
    {
        // One press should set speedBoost to 3.35 and show Flame1 and xxBtn in place of x1Btn. The
        // second press must undo all three.
        Start(1, "click boostButton");
        Assert.Equal(3.35f, Heli.speedBoost);
        Assert.True(Heli.Flame1.activeSelf && Heli.xxBtn.activeSelf);
        Assert.False(Heli.x1Btn.activeSelf);

        Do("click boostButton");
        Assert.Equal(1f, Heli.speedBoost);
        Assert.False(Heli.Flame1.activeSelf || Heli.xxBtn.activeSelf);
        Assert.True(Heli.x1Btn.activeSelf);
    }

    [Fact]
    public void Holding_the_brake_bleeds_speed_and_letting_go_restores_it()
    {
        Start(1, "throttle 1", "wait 6");
        float cruising = Heli.displayV;
        // Three seconds of hold must bring displayV under half its cruising value. After release,
        // the speed climbs again and speedBoost ends between 0.8 and 1.
        Do("hold", "wait 3");
        Assert.True(Heli.displayV < cruising / 2);
        Assert.True(Heli.btnHold.activeSelf);

        float braked = Heli.displayV;
        Do("release", "wait 3");
        Assert.False(Heli.btnHold.activeSelf);
        Assert.True(Heli.displayV > braked);
        Assert.InRange(Heli.speedBoost, 0.8f, 1f);
    }

    [Fact]
    public void Gear_button_is_offered_in_low_flight_and_locks_for_six_and_a_half_seconds()
    {
        Start(1, "throttle 1", "wait 6", "stick 0 -1", "wait 4");
        Assert.InRange(Position.y, 4f, 30f);
        Assert.True(Heli.landingGear.activeSelf);

        // A second press straight after the first still leaves landingGearUnpressed shown, because
        // of the 6.5-second lock. A wait of 7 seconds clears the lock, so the third press shows
        // landingGearPressed.
        Do("click landing_DownGear");
        Assert.True(Heli.landingGearUnpressed.activeSelf);
        Do("click landing_DownGear");
        Assert.True(Heli.landingGearUnpressed.activeSelf);
        Do("wait 7", "click landing_DownGear");
        Assert.True(Heli.landingGearPressed.activeSelf);
    }

    [Fact]
    public void Camera_button_enables_the_next_camera_and_wraps_to_the_first()
    {
        Start(1, "click switch_camera");
        Assert.True(Heli.All_camera[1].enabled);
        Assert.False(Heli.All_camera[0].enabled);

        // Five presses in all step the enabled camera through 1, 2, 3, 4 and back to 0.
        Do("click switch_camera", "click switch_camera", "click switch_camera", "click switch_camera");
        Assert.True(Heli.All_camera[0].enabled);
        Assert.False(Heli.All_camera[4].enabled);
    }

    [Fact]
    public void Fuel_runs_down_holds_flight_at_its_alert_and_running_out_drops_the_aircraft()
    {
        // At half throttle, 38 seconds should reach the fuel alert. From then on, z must not
        // change for 2 seconds until bonus_fuel_granted 2 lets the aircraft move again.
        Start(1, "throttle 0.5", "wait 38");
        Assert.True(Game.alert_fuel.activeSelf);
        Assert.True(Game.fuel[2].activeSelf);
        float z = Position.z;
        Do("wait 2");
        Assert.Equal(z, Position.z);

        Do("click bonus_fuel_granted 2", "wait 2");
        Assert.False(Game.alert_fuel.activeSelf);
        Assert.True(Position.z > z);

        // Ten more seconds should empty the tank, turning on gravity and camera 4. A crash into
        // water then shows fuel_end_text, the reverse of the crash test with fuel left.
        Do("wait 10");
        Assert.True(Game.player.GetComponent<Rigidbody>().useGravity);
        Assert.True(Heli.All_camera[4].enabled);
        Do("crash water", "wait 0.1");
        Assert.True(Game.failedDialogue.activeSelf);
        Assert.True(Game.fuel_end_text.activeSelf);
        Assert.False(Game.Wrong_Landing.activeSelf);
    }

    [Fact]
    public void Stopping_on_the_landing_strip_completes_the_mission_with_its_rewards()
    {
        Start(1, "wait 1");
        // A sprite_obj_count of 3 should light the second star but not the third. The expected
        // 100010000 is 10000 above the 100000000 that Play puts into Game_Manager.index.
        Game_Manager.sprite_obj_count = 3;
        Do("stay landstay", "wait 2");
        Assert.True(Game.completeDialogue.activeSelf);
        Assert.True(Game.stars_on_Complete[1].activeSelf);
        Assert.False(Game.stars_on_Complete[2].activeSelf);
        Assert.Equal(8000, PlayerPrefs.GetInt("p_Cash"));
        Assert.Equal(100010000, PlayerPrefs.GetInt("health_Index"));
        Assert.Equal(1, PlayerPrefs.GetInt("level_Unlocked"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Landing_too_fast_does_not_complete()
    {
        // The landing test idles for one second. Here six seconds at full throttle come first, so
        // staying on the strip must not complete the mission.
        Start(1, "throttle 1", "wait 6", "stay landstay", "wait 2");
        Assert.False(Game.completeDialogue.activeSelf);
    }

    [Fact]
    public void Leaving_the_boundary_fails_the_mission()
    {
        // With full throttle and boost, the aircraft should be out of bounds with counter_val
        // shown by 26 seconds, and fail within the next 5.
        Start(1, "throttle 1", "click boostButton", "wait 26");
        Assert.True(Heli.counter_val.enabled);
        Assert.False(Game.failedDialogue.activeSelf);
        Do("wait 5");
        Assert.True(Game.failedDialogue.activeSelf);
        Assert.Equal("Mission Failed ", Heli.counter_val.text);
    }

    [Fact]
    public void Coming_back_inside_the_boundary_starts_the_next_warning_afresh()
    {
        // The position is set directly, 400 along z and back. The 3 seconds of the first trip must
        // not carry over, so 4 seconds on the second trip show the counter without failing.
        Start(1, "wait 1");
        Game.player.transform.position = new Vector3(0, 2, 400);
        Do("wait 3");
        Game.player.transform.position = new Vector3(0, 2, 0);
        Do("wait 1");
        Assert.False(Heli.counter_val.enabled);

        Game.player.transform.position = new Vector3(0, 2, 400);
        Do("wait 4");
        Assert.True(Heli.counter_val.enabled);
        Assert.False(Game.failedDialogue.activeSelf);
    }

    [Fact]
    public void Time_based_mission_fails_when_its_clock_runs_out()
    {
        // The mission clock must run out between 59 and 61 seconds.
        Start(Scenes.TimeBasedLevel, "wait 59");
        Assert.False(Game.failedDialogue.activeSelf);
        Do("wait 2");
        Assert.True(Game.failedDialogue.activeSelf);
        Assert.True(plane_activator.instance.time_end_text.activeSelf);
    }

    [Fact]
    public void Crash_into_water_with_fuel_left_shows_the_wrong_landing()
    {
        Start(1, "crash water", "wait 0.1");
        Assert.True(Game.failedDialogue.activeSelf);
        Assert.True(Game.Wrong_Landing.activeSelf);
        Assert.False(Game.fuel_end_text.activeSelf);
    }

    [Fact]
    public void Staying_out_of_route_counts_down_to_failure()
    {
        // After 3 seconds out of route the counter reads 06, so 7 more seconds take it past zero
        // to failure.
        Start(1, "enter box_Trig", "wait 3");
        Assert.True(Heli.alert_for_route.activeSelf);
        Assert.Equal("06", Heli.counter_text.text);
        Do("wait 7");
        Assert.True(Game.failedDialogue.activeSelf);
    }

    [Fact]
    public void Coming_back_into_route_stops_the_countdown()
    {
        Start(1, "enter box_Trig", "wait 3", "exit box_Trig", "wait 10");
        Assert.False(Heli.alert_for_route.activeSelf);
        Assert.False(Game.failedDialogue.activeSelf);
    }

    [Fact]
    public void At_a_standstill_over_water_the_aircraft_sinks()
    {
        // After idling for a second, entering water should turn on gravity and drop y below the
        // starting height of 2.
        Start(1, "wait 1", "enter water", "wait 1");
        Assert.True(Game.player.GetComponent<Rigidbody>().useGravity);
        Assert.True(Position.y < 2);
    }
}
