/*
 * Checks the entry fee, too little cash, pause and resume, restart, the menu, next level and
 * checkpoint loading, store cash and the full-screen ad counters. It does this by reading
 * PlayerPrefs, the Game_Manager, Menu_Manager and the console.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    [Fact]
    public void Entry_fee_is_charged_once()
    {
        // The expected 99980000 is 20000 below the 100000000 that Play puts into
        // Game_Manager.index. level_played goes from 2 to 3.
        PlayerPrefs.SetInt("level_played", 2);
        Start(4, "wait 1");
        Assert.Equal("CASH: 99980000", Game.life_Health.text);
        Assert.Equal(3, PlayerPrefs.GetInt("level_played"));

        // After the restart the balance must still be 99980000, so the fee is not taken a second
        // time.
        Do("click onRestartClick", "wait 1");
        Assert.Equal(99980000, PlayerPrefs.GetInt("health_Index"));
    }

    [Fact]
    public void Too_little_cash_opens_the_alert_and_play_does_not_start()
    {
        // With only 5000, level 2 must show the alert. Full throttle must leave z at 0, and
        // level_played must stay unset.
        PlayerPrefs.SetInt("health_Index", 5000);
        Start(2, "throttle 1", "wait 3");
        Assert.True(Game.Alert.activeSelf);
        Assert.Equal(0f, Position.z);
        Assert.Equal(0, PlayerPrefs.GetInt("level_played"));
    }

    [Fact]
    public void Pause_stops_time_with_the_mode_in_use_disabled_and_resume_restores_play()
    {
        Start(1, "wait 1", "click onPauseClick");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Game.pauseDialogue.activeSelf);
        // The JoyStic button is disabled as the mode in use, since Play resets both control
        // statics to 0.
        Assert.False(GameObject.Find("JoyStic").GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.True(GameObject.Find("Tilt").GetComponent<UnityEngine.UI.Button>().interactable);

        Do("click onResumeClick");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Game.pauseDialogue.activeSelf);
        Assert.Equal(Game_Manager.GameState.GamePlay, Game.CurrentGameState);
    }

    [Fact]
    public void Restart_reloads_the_level_and_menu_loads_the_menu_after_three_seconds()
    {
        Start(2, "wait 1");
        Game_Manager first = Game;
        Do("click onRestartClick", "wait 1");
        Assert.NotSame(first, Game);
        Assert.True(Game);

        // The menu scene loads between 2.9 and 3.1 seconds after the click, and then
        // Game_Manager.instance is gone.
        Do("click onMenuClick", "wait 2.9");
        Assert.True(Game);
        Do("wait 0.2");
        Assert.False(Game_Manager.instance);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Next_loads_the_following_level_and_continue_shows_the_second_panel()
    {
        // Continue swaps completepanel1 for completepanle2. Next then shows level 2 within 1.1
        // seconds.
        Start(1, "stay landstay", "wait 2", "click Continue");
        Assert.True(Game.completepanle2.activeSelf);
        Assert.False(Game.completepanel1.activeSelf);

        Do("click onNextClick1", "wait 1.1");
        Assert.Equal("2", Game.current_level_text.text);
        Assert.Equal(2, Menu_Manager.instance.level_number);
    }

    [Fact]
    public void Bonus_cash_pays_the_fee_back_and_bundles_set_the_balance()
    {
        PlayerPrefs.SetInt("health_Index", 5000);
        // After the bonus, the alert must close and the balance must read the 5000 set before
        // Start.
        Start(2, "wait 1", "click bonus_health_granted", "wait 1");
        Assert.False(Game.Alert.activeSelf);
        Assert.Equal("CASH: 5000", Game.life_Health.text);

        Do("click inap_player_Health_granted", "wait 1");
        // Each bundle sets the balance to its own amount rather than adding to it.
        Assert.Equal(Store_Manager.healthBundle1_amount, PlayerPrefs.GetInt("health_Index"));
        Do("click inap_player_Health_granted2", "wait 1");
        Assert.Equal("CASH: " + Store_Manager.healthBundle2_amount, Game.life_Health.text);
    }

    [Fact]
    public void Checkpoint_pick_loads_the_level_with_only_that_checkpoint()
    {
        // The wait of 3.5 seconds clears the menu's three-second load. Picking checkpoint 2 must
        // leave only the object named Checkpoint 2 in the scene.
        Start(1, "click onMenuClick", "wait 3.5", "click CheckPointSelection 2", "wait 0.5");
        Assert.Equal(2, checkPointCollectionScript.checkpointcount);
        Assert.True(Game);
        Assert.NotNull(GameObject.Find("Checkpoint 2"));
        Assert.Null(GameObject.Find("Checkpoint 1"));
        Assert.Null(GameObject.Find("Checkpoint 3"));
    }

    [Fact]
    public void Application_pause_freezes_time_and_focus_opens_the_pause_dialogue_only_in_play()
    {
        // OnApplicationPause and OnApplicationFocus are fed as click commands.
        Start(1, "wait 1", "click OnApplicationPause");
        Assert.Equal(0, Time.timeScale);
        Do("click OnApplicationFocus");
        Assert.True(Game.pauseDialogue.activeSelf);

        // After a water crash, focus must not open the pause dialogue.
        Do("click onResumeClick", "crash water", "wait 0.1", "click OnApplicationFocus");
        Assert.False(Game.pauseDialogue.activeSelf);
    }

    [Fact]
    public void Every_second_completion_and_failure_asks_for_a_full_screen_ad()
    {
        // The first failure and the first completion each set their counter to 1 with no ad in the
        // console.
        Start(1, "crash water", "wait 0.1", "click onRestartClick", "wait 1", "stay landstay", "wait 2");
        Assert.DoesNotContain("full-screen", Output);
        Assert.Equal(1, PlayerPrefs.GetInt("FailedAdd"));
        Assert.Equal(1, PlayerPrefs.GetInt("CompleteAdd"));

        // The second of each must print a full-screen request and set its counter back to 0.
        Do("click onRestartClick", "wait 1", "crash water", "wait 0.1");
        Assert.Contains("full-screen", Output);
        Assert.Equal(0, PlayerPrefs.GetInt("FailedAdd"));
        Do("click onRestartClick", "wait 1", "stay landstay", "wait 2");
        Assert.Equal(0, PlayerPrefs.GetInt("CompleteAdd"));
    }
}
