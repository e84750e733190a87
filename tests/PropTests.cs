/*
 * Exercises the smaller scene scripts one at a time in the stub engine: the money pickup, the
 * workout station, goals and their arrow, portals, knocked props, menu cells and particles. Most
 * tests wire fields by hand and run one Step so Start runs. They then send contacts with
 * Engine.Enter or Stay and move time on to check positions, component states, the active scene and
 * Advertisement.shown.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class PropTests : SceneTest
{
    [Fact]
    public void Money_pickup_pays_rises_and_is_gone_after_a_tenth_of_a_second()
    {
        var pickup = new GameObject("Money");
        pickup.AddComponent<money>();
        Engine.Step(0.05f);

        // Pays at contact, so money is 1000 before any further Step.
        Engine.Enter(player, pickup);
        Assert.Equal(1000, save.money);
        Engine.Stay(player, pickup);
        // Stay does not touch Time.deltaTime, so it still holds the 0.05 s of the last Step, and
        // the rise is 13 times 0.05 = 0.65.
        Assert.Equal(13 * 0.05f, pickup.transform.position.y, 4);
        Engine.Step(0.05f);
        // The text shows 1000 only after this Step, since Save copies money in Update.
        Assert.Equal("1000", save.money_text.text);
        Assert.True((bool)pickup);
        // Counted from contact, the steps reach 0.05 s and then 0.11 s, so a removal due 0.1 s
        // after contact happens only in this one; the bool cast turns false once the object is
        // destroyed.
        Engine.Step(0.06f);
        Assert.False((bool)pickup);
    }

    [Fact]
    public void Workout_station_locks_the_player_and_lets_go()
    {
        var anim = player.AddComponent<Animator>();
        var control = player.AddComponent<ThirdPersonUserControl>();
        var station = new GameObject("Station").AddComponent<fit3>();
        station.player = player;
        station.main_camera = new GameObject("Camera").AddComponent<PlayerCamera>();
        station.main_camera.target = player.transform;
        station.start_buttons = new GameObject("StartButtons");
        station.stop_button = new GameObject("StopButton");
        station.jump_button = new GameObject("JumpButton");
        station.gem_plus = new GameObject("GemPlus");
        Engine.Step(0.1f);

        Engine.Enter(player, station.gameObject);
        Assert.True(station.start_buttons.activeSelf);
        Assert.False(station.jump_button.activeSelf);
        station.Start_fit3();
        Assert.Equal(5, anim.GetInteger("fit"));
        Assert.False(control.enabled);
        // 1.4 against PlayerCamera's default of 1.7, which Stop_fit puts back.
        Assert.Equal(1.4f, station.main_camera.targetOffset.y);
        Assert.True(station.stop_button.activeSelf);
        station.Stop_fit();
        Assert.Equal(0, anim.GetInteger("fit"));
        Assert.True(control.enabled);
        Assert.Equal(1.7f, station.main_camera.targetOffset.y);
        Assert.True(station.start_buttons.activeSelf);
    }

    [Fact]
    public void Goal_shows_its_object_points_the_arrow_and_hides_the_panel_after_a_second()
    {
        var goal = new GameObject("Goal").AddComponent<Goal>();
        goal.obj = new GameObject("Prize");
        goal.obj.transform.position = new Vector3(10, 0, 0);
        goal.obj.SetActive(false);
        goal.panel = new GameObject("Panel");
        goal.arrow = new GameObject("Arrow").AddComponent<LookAtTargetController>();
        Engine.Step(0.1f);

        Engine.Enter(new GameObject("Ball") { tag = "Udar" }, goal.gameObject);
        Assert.True(goal.obj.activeSelf);
        Engine.Step(0.5f);
        // Goal aims the arrow at the prize, and the arrow's Update turns it there: from the origin
        // toward (10, 0, 0), forward is (1, 0, 0); four digits absorb the quaternion round trip.
        Assert.Equal(1, goal.arrow.transform.forward.x, 4);
        Assert.True(goal.panel.activeSelf);
        // 0.5 s and then 0.6 s: the panel is up at 0.5 s and down by 1.1 s.
        Engine.Step(0.6f);
        Assert.False(goal.panel.activeSelf);
    }

    [Fact]
    public void Portals_load_their_scene_after_the_effect_with_an_ad()
    {
        var portal = new GameObject("Portal").AddComponent<LoadScene>();
        portal.player = player;
        portal.level = "Farm";
        portal.effect = new GameObject("Effect");
        portal.effect.SetActive(false);
        var ads = Advertisement.shown;

        // An object other than portal.player touching the portal starts nothing.
        Engine.Enter(new GameObject("Car"), portal.gameObject);
        Assert.False(portal.effect.activeSelf);
        Engine.Enter(player, portal.gameObject);
        Assert.True(portal.effect.activeSelf);
        Engine.Step(0.6f);
        // At 0.6 s the scene and the ad count are unchanged; by 0.8 s Farm is active and one ad
        // has been shown.
        Assert.Equal(("Test", ads), (SceneManager.GetActiveScene().name, Advertisement.shown));
        Engine.Step(0.2f);
        Assert.Equal(("Farm", ads + 1), (SceneManager.GetActiveScene().name, Advertisement.shown));

        // The scene load destroyed every object, so a fresh Ad is made, and its Awake points Ad.ad
        // at it.
        new GameObject("Ad").AddComponent<Ad>();
        var city = new GameObject("ToCity").AddComponent<LoadCity>();
        city.player = new GameObject("Player");
        city.effect = new GameObject("Effect");
        Engine.Enter(city.player, city.gameObject);
        Engine.Step(0.8f);
        Assert.Equal(("ToCity", ads + 2), (SceneManager.GetActiveScene().name, Advertisement.shown));
    }

    [Fact]
    public void Knocked_prop_gets_a_body_and_is_put_back_once_out_of_view()
    {
        var prop = new GameObject("Bin");
        prop.transform.position = new Vector3(1, 2, 3);
        var view = prop.AddComponent<Renderer>();
        prop.AddComponent<AddRig>();
        Engine.Step(0.1f);

        Engine.Enter(new GameObject("Car") { tag = "Vehicle" }, prop);
        // A contact from a Vehicle adds a Rigidbody of mass 50.
        Assert.Equal(50, prop.GetComponent<Rigidbody>().mass);
        prop.transform.position = new Vector3(4, 0, 3);
        Engine.Step(0.1f);
        Assert.Equal(4, prop.transform.position.x);
        view.isVisible = false;
        Engine.Step(0.1f);

        // Once the renderer reports it is not visible, the next Step puts the prop back where it
        // stood when AddRig was added and drops its Rigidbody; the stub's Destroy is immediate, so
        // GetComponent finds none at once.
        Assert.Equal((1f, 2f, 3f), (prop.transform.position.x, prop.transform.position.y, prop.transform.position.z));
        Assert.Null(prop.GetComponent<Rigidbody>());
    }

    [Fact]
    public void Selected_cell_shows_its_mark_alone_and_comes_last()
    {
        var menu = new GameObject("Menu");
        var cells = new MMK_Cell[3];
        for (var k = 0; k < 3; k++)
        {
            cells[k] = new GameObject("Cell" + k).AddComponent<MMK_Cell>();
            cells[k].transform.parent = menu.transform;
            cells[k].SelectedObj = new GameObject("Selected" + k);
        }
        // Cell 2 starts selected, so the checks below show that selecting cell 0 clears its mark.
        cells[2].IsSelected = true;
        Engine.Step(0.1f);

        cells[0].SelectCell();

        Assert.True(cells[0].SelectedObj.activeSelf);
        Assert.False(cells[1].SelectedObj.activeSelf);
        Assert.False(cells[2].SelectedObj.activeSelf);
        // Index 2 is the last of three siblings.
        Assert.Equal(2, cells[0].transform.GetSiblingIndex());
    }

    [Fact]
    public void Particles_play_from_the_first_frame()
    {
        var effect = new GameObject("Effect");
        var particles = effect.AddComponent<ParticleSystem>();
        effect.AddComponent<Particle_play>();

        // A single Step, which runs Start, must leave the particles playing.
        Engine.Step(0.1f);

        Assert.True(particles.isPlaying);
    }
}
