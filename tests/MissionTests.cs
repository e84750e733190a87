/*
 * Runs the mission scripts through whole runs in the stub engine. Each test builds its mission
 * with mission<T> and wires the extra objects by hand. It moves the clock with Engine.Step, sends
 * contacts with Engine.Enter and Exit, and calls StartMission, MissionBreak and the GetReward
 * methods directly. The checks read panel visibility, the Save fields and the shared Point.point
 * count, which a finished or failed run is expected to leave at 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MissionTests : SceneTest
{
    /// <summary>
    /// Returns the inactive child of a tagged Box; a truck test reads its activeSelf to see whether
    /// the mission loaded the cargo or took it back.
    /// </summary>
    static GameObject cargo(string tag)
    {
        var box = new GameObject("Box") { tag = tag };
        var load = new GameObject("Load");
        load.transform.parent = box.transform;
        load.SetActive(false);
        return load;
    }

    /// <summary>
    /// A Mission02 with a timer Text and i seconds on the clock, the setup both countdown tests
    /// share.
    /// </summary>
    static Mission02 countdown(float seconds)
    {
        var m = mission<Mission02>(2);
        m.text = new GameObject("Time").AddComponent<Text>();
        m.i = seconds;
        m.point = 2;
        return m;
    }

    [Fact]
    public void Truck_delivery_pays_once_the_truck_brings_the_cargo()
    {
        var m = mission<Mission01>();
        m.money = 500;
        m.gem = 2;
        var load = cargo("Box1");
        var truck = new GameObject("Truck") { tag = "Truck" };
        var drop = new GameObject("Drop").AddComponent<GetReward_truck>();
        drop.RewardPanel = m.RewardPanel;
        Engine.Step(0.1f);

        // The truck entering the zone, not the player, opens the offer.
        Engine.Enter(truck, m.gameObject);
        Assert.True(m.InfoPanel.activeSelf);
        m.StartMission();
        Assert.True(load.activeSelf);
        Engine.Enter(truck, drop.gameObject);
        Assert.True(m.RewardPanel.activeSelf);
        // The reward panel follows the truck out of the drop zone, so the truck must re-enter
        // before GetReward1 is called.
        Engine.Exit(truck, drop.gameObject);
        Assert.False(m.RewardPanel.activeSelf);
        Engine.Enter(truck, drop.gameObject);
        m.GetReward1();

        // The totals equal the mission's own amounts, so the Save is expected to start at zero;
        // mis1 and mission_int each count one finished run.
        Assert.Equal((500, 2, 1, 1), (save.money, save.gem, save.mis1, save.mission_int));
        Assert.Equal(1, save.slider.value);
        Assert.True(m.BoxFinish.activeSelf);
        Assert.False(load.activeSelf);
    }

    [Fact]
    public void Truck_mission_break_returns_the_cargo_and_shows_the_fall_panel_for_two_seconds()
    {
        var m = mission<Mission01>();
        var load = cargo("Box1");
        Engine.Step(0.1f);
        m.StartMission();

        m.MissionBreak();

        Assert.False(load.activeSelf);
        Assert.True(m.BoxStart.activeSelf);
        Assert.True(endSound.isPlaying);
        Assert.False(save.ind_panel);
        Assert.True(m.FallPanel.activeSelf);
        // 1.9 s and then 0.2 s bracket a two-second delay: the panel is still up at 1.9 s and gone
        // by 2.1 s.
        Engine.Step(1.9f);
        Assert.True(m.FallPanel.activeSelf);
        Engine.Step(0.2f);
        Assert.False(m.FallPanel.activeSelf);
    }

    [Fact]
    public void Truck_hint_shows_only_to_a_player_on_foot()
    {
        var m = mission<Mission01>();
        var truck = new GameObject("Truck") { tag = "Truck" };
        Engine.Step(0.1f);

        Engine.Enter(player, m.gameObject);
        Assert.True(m.TruckPanel.activeSelf);
        Engine.Exit(player, m.gameObject);
        Assert.False(m.TruckPanel.activeSelf);
        // After the truck has entered the zone, the player's entry must leave the hint hidden.
        Engine.Enter(truck, m.gameObject);
        Engine.Enter(player, m.gameObject);
        Assert.False(m.TruckPanel.activeSelf);
    }

    [Fact]
    public void Countdown_run_stops_at_the_last_checkpoint_and_pays()
    {
        var m = countdown(30);
        m.money = 900;
        Engine.Step(0.1f);

        Engine.Enter(player, m.gameObject);
        Assert.True(m.InfoPanel.activeSelf);
        m.StartMission();
        Engine.Step(1f);
        Engine.Step(1f);
        // Two one-second steps after StartMission must show 29 on the 30 s clock.
        Assert.Equal("29", m.text.text);
        pass(m.CheckpointController, 2);
        Assert.True(m.RewardPanel.activeSelf);
        Engine.Step(1f);
        Assert.False(m.ind);
        // 40 s runs far past the 30 s clock, so a hidden Timepanel shows the countdown stopped at
        // the last checkpoint.
        Engine.Step(40f);
        Assert.False(m.Timepanel.activeSelf);
        m.GetReward2();

        Assert.Equal((900, 1, 1), (save.money, save.mis2, save.mission_int));
        Assert.False(m.Mission2.activeSelf);
    }

    [Fact]
    public void Countdown_timeout_releases_the_run_after_red_seconds()
    {
        var m = countdown(12);
        Engine.Step(0.1f);
        m.StartMission();
        pass(m.CheckpointController, 1);

        // The colour must turn red between 1 s and 2.5 s into the 12 s run.
        Engine.Step(1f);
        Assert.NotEqual(Color.red, m.text.color);
        Engine.Step(1.5f);
        Assert.Equal(Color.red, m.text.color);
        // The extra 10 s makes 12.5 s in all, past the 12 s limit, so the time-out has run: the
        // count, the run flag, the checkpoints and the colour are reset, and Timepanel stays for
        // two seconds.
        Engine.Step(10f);

        Assert.True(m.Timepanel.activeSelf);
        Assert.True(endSound.isPlaying);
        Assert.Equal(0, Point.point);
        Assert.False(save.ind_panel);
        Assert.False(m.CheckpointController.activeSelf);
        Assert.Equal(Color.white, m.text.color);
        Engine.Step(1.9f);
        Assert.True(m.Timepanel.activeSelf);
        Engine.Step(0.2f);
        Assert.False(m.Timepanel.activeSelf);
    }

    [Fact]
    public void Slider_run_times_out_at_twelve_seconds_and_the_reset_zone_restarts_its_clock()
    {
        var m = mission<Mission13>(2);
        m.anim = m.slider.AddComponent<Animator>();
        m.point = 2;
        var reset = new GameObject("Reset").AddComponent<Animsetbool1>();
        reset.mission = m.gameObject;
        reset.obj = m.slider;
        Engine.Step(0.1f);
        m.StartMission();
        pass(m.CheckpointController, 1);
        Engine.Step(5f);

        Engine.Enter(player, reset.gameObject);
        Assert.Equal(0, m.i);
        Assert.True(m.anim.GetBool("slid"));
        Assert.False(m.GetComponent<AudioSource>().enabled);
        // The reset zone set i back to 0 at 5 s, so 11 s later the 12 s limit is not yet reached,
        // and the next second reaches it.
        Engine.Step(11f);
        Assert.False(m.Timepanel.activeSelf);
        Assert.True(m.GetComponent<AudioSource>().enabled);
        Engine.Step(1f);

        Assert.True(m.Timepanel.activeSelf);
        Assert.False(m.slider.activeSelf);
        Assert.False(save.ind_panel);
        Assert.Equal(0, Point.point);
    }

    [Fact]
    public void Checkpoint_mission_offers_runs_to_the_reward_and_pays()
    {
        var m = mission<Mission05>(3);
        m.money = 800;
        m.gem = 1;
        // Switched on by hand, so the final check shows that finishing the mission hides it.
        m.Mission5.SetActive(true);
        Engine.Step(0.1f);

        Engine.Enter(player, m.gameObject);
        Assert.True(m.InfoPanel.activeSelf);
        m.StartMission();
        Assert.True(m.CheckpointPanel.activeSelf);
        pass(m.CheckpointController, 3);
        Assert.True(m.RewardPanel.activeSelf);
        m.GetReward5();

        Assert.Equal((800, 1, 1, 1), (save.money, save.gem, save.mis5, save.mission_int));
        Assert.False(m.Mission5.activeSelf);
        Assert.False(m.RewardPanel.activeSelf);
        // A finished run leaves the shared checkpoint count at 0 for the next mission.
        Assert.Equal(0, Point.point);
    }

    [Fact]
    public void Horse_mission_is_offered_to_a_rider_only()
    {
        var m = mission<Mission09>();
        Engine.Step(0.1f);

        Engine.Enter(player, m.gameObject);
        Assert.False(m.InfoPanel.activeSelf);
        Engine.Enter(new GameObject("Horse") { tag = "Horse" }, m.gameObject);
        Assert.True(m.InfoPanel.activeSelf);
    }

    [Fact]
    public void No_offer_shows_while_another_mission_runs()
    {
        var running = mission<Mission04>();
        var other = mission<Mission06>();
        Engine.Step(0.1f);
        // While this run is open the other mission must offer nothing; GetReward4 ends it and
        // frees the offer.
        running.StartMission();

        Engine.Enter(player, other.gameObject);
        Assert.False(other.InfoPanel.activeSelf);
        running.GetReward4();
        Engine.Enter(player, other.gameObject);
        Assert.True(other.InfoPanel.activeSelf);
    }

    [Fact]
    public void Progress_is_there_again_in_a_new_scene_and_the_finished_mission_stays_hidden()
    {
        var m = mission<Mission14>();
        m.money = 700;
        m.gem = 4;
        Engine.Step(0.1f);
        m.StartMission();
        m.GetReward14();

        // Loading the scene destroys every object, but the in-memory PlayerPrefs survive, so the
        // Save from newSave reloads what GetReward14 stored.
        SceneManager.LoadScene("Test");
        var loaded = newSave();
        var again = mission<Mission14>();
        // Switched on first, so the check after one Step shows the new mission hiding it on its
        // own, from the loaded progress.
        again.Mission014.SetActive(true);
        Engine.Step(0.1f);

        Assert.Equal((700, 4, 1, 1), (loaded.money, loaded.gem, loaded.mis14, loaded.mission_int));
        Assert.False(again.Mission014.activeSelf);
    }
}
