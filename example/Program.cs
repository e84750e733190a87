// The engine's part: one scene built in code as the editor would wire it, then played frame by frame.
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Sets the active state right after construction, so a script added later to an object made with
// active false gets no Awake until a SetActive(true) on it or on a parent finds it active in
// hierarchy.
GameObject make(string name, bool active = true)
{
    var o = new GameObject(name);
    o.SetActive(active);
    return o;
}

// Awake runs inside AddComponent on these active objects, so Save.save, AudioControl.sound and
// Ad.ad are set at once; Save's Awake reads PlayerPrefs, which are all zero in a fresh process.
var save = make("Save").AddComponent<Save>();
save.money_text = make("MoneyText").AddComponent<Text>();
save.gem_text = make("GemText").AddComponent<Text>();
save.slider = make("MissionSlider").AddComponent<Slider>();
make("Audio").AddComponent<AudioControl>().end_mission = make("EndMissionSound").AddComponent<AudioSource>();
make("Ad").AddComponent<Ad>();
var player = make("Player");
// Point counts a contact only from an object tagged Target.
player.tag = "Target";

var zone = make("Mission02");
zone.AddComponent<AudioSource>();
var mission = zone.AddComponent<Mission02>();
mission.Arrow = make("Arrow", false);
mission.InfoPanel = make("InfoPanel", false);
mission.CheckpointPanel = make("CheckpointPanel", false);
mission.CheckpointText = make("CheckpointText", false);
mission.RewardPanel = make("RewardPanel", false);
mission.CheckpointController = make("CheckpointController", false);
mission.Player = player;
mission.AudioEffect = make("RewardSound");
mission.AudioEffect.AddComponent<AudioSource>();
mission.Mission2 = make("Mission2");
mission.Sign2 = make("Sign2");
mission.money = 1500;
mission.gem = 3;
mission.text = make("TimeText").AddComponent<Text>();
mission.i = 60;
mission.Timepanel = make("Timepanel", false);
mission.point = 2;
var first = make("Checkpoint1").AddComponent<Point>();
// Starts off so only the first checkpoint is live; passing the first switches this one on through
// next, and passing this one shows RewardPanel.
var second = make("Checkpoint2", false).AddComponent<Point>();
// Parenting under the inactive CheckpointController makes both checkpoints inactive in hierarchy,
// and Engine.send ignores contacts with inactive objects until the controller is switched on.
first.transform.parent = mission.CheckpointController.transform;
second.transform.parent = mission.CheckpointController.transform;
first.next = second.gameObject;
second.next = mission.RewardPanel;

var portal = make("Portal").AddComponent<LoadScene>();
portal.player = player;
portal.level = "Farm";
portal.effect = make("PortalEffect", false);

// The first Step runs Start for every active script before any contact is sent.
Engine.Step(0.02f);
Engine.Enter(player, zone);
Console.WriteLine("offer shown: " + mission.InfoPanel.activeSelf);
mission.StartMission();
// Fifty 0.1 s steps move the clock 5 s on; the next loop brings it to 10 s after StartMission.
for (var frame = 0; frame < 50; frame++) Engine.Step(0.1f);
Engine.Enter(player, first.gameObject);
for (var frame = 0; frame < 50; frame++) Engine.Step(0.1f);
Engine.Enter(player, second.gameObject);
Engine.Step(0.1f);
Console.WriteLine("time left: " + mission.text.text + ", reward shown: " + mission.RewardPanel.activeSelf);
mission.GetReward2();
Engine.Step(0.1f);
Console.WriteLine($"money {save.money_text.text}, gem {save.gem_text.text}, mis2 {Save.save.mis2}, mission_int {Save.save.mission_int}");

Engine.Enter(player, portal.gameObject);
// Eight 0.1 s steps give 0.8 s, the span after which the portal test sees the new scene and the ad
// counted.
for (var frame = 0; frame < 8; frame++) Engine.Step(0.1f);
Console.WriteLine($"scene {SceneManager.GetActiveScene().name}, ads shown {Advertisement.shown}");
