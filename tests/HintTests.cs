/*
 * Checks the level-one tutorial chain, the throttle demo animation with its Demo pref, and the
 * seagull level's camera and time scale, all through Play's command feed.
 */
using UnityEngine;
using Xunit;

public class HintTests : Play
{
    [Fact]
    public void Level_one_tutorial_leads_from_throttle_to_control_boost_gear_and_camera()
    {
        // A throttle of 0.6 is past half, so within half a second the throttle hand must give way
        // to the joystick hand.
        Start(1, "throttle 0.6", "wait 0.5");
        Tutorial tutorial = Tutorial.instance;
        Assert.False(tutorial.ThrottleHand.activeSelf);
        Assert.True(tutorial.JoySticHand.activeSelf);

        Do("wait 5");
        Assert.True(tutorial.RaceButtonTutorial.activeSelf);
        Do("click boostButton", "wait 1.5");
        Assert.True(tutorial.LandingTutorial.activeSelf);
        Do("click landing_DownGear", "wait 1.5");
        Assert.True(tutorial.CameraButtonTutorial.activeSelf);
        Assert.False(tutorial.LandingTutorial.activeSelf);
    }

    [Fact]
    public void Demo_throttle_hint_plays_until_the_throttle_passes_half_and_never_again()
    {
        Start(1, "wait 2");
        Animation hint = Game.gamePlay.GetComponent<Animation>();
        Assert.True(hint.IsPlaying("throttle_slide"));

        Do("throttle 0.6", "wait 0.3");
        Assert.Equal(1, PlayerPrefs.GetInt("Demo"));
        Assert.False(Game.hand.activeSelf);

        // Demo stays at 1 in the prefs across the restart, so the reloaded level must not play
        // throttle_slide again.
        Do("click onRestartClick", "wait 3");
        Assert.False(Game.gamePlay.GetComponent<Animation>().IsPlaying("throttle_slide"));
    }

    [Fact]
    public void Seagull_level_replaces_the_main_camera_and_slows_time()
    {
        Start(Scenes.SeagullLevel, "wait 5");
        Assert.False(Game.main_Camera.enabled);
        Assert.True(Game.segull.activeSelf);
        Assert.Equal(0.5f, Time.timeScale);
    }
}
