/*
 * Builds a fresh test scene for each test: the constructor loads the "Test" scene, clears
 * PlayerPrefs and the static Point.point, then creates the save, audio, ad and player objects.
 * mission<T> fills a mission component's public GameObject fields by reflection and chains
 * checkpoints under its CheckpointController, and pass walks the player through them with
 * Engine.Enter. Tests run one at a time because they share the scene and static state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh scene holding what every scene of the game has.
public class SceneTest
{
    protected Save save;
    protected AudioSource endSound;
    protected GameObject player;

    public SceneTest()
    {
        SceneManager.LoadScene("Test");
        PlayerPrefs.DeleteAll();
        // Point.point is static, so it would otherwise keep its value from the previous test.
        Point.point = 0;
        save = newSave();
        endSound = new GameObject("EndSound").AddComponent<AudioSource>();
        new GameObject("Audio").AddComponent<AudioControl>().end_mission = endSound;
        new GameObject("Ad").AddComponent<Ad>();
        player = new GameObject("Player") { tag = "Target" };
    }

    protected static Save newSave()
    {
        var s = new GameObject("Save").AddComponent<Save>();
        s.money_text = new GameObject("MoneyText").AddComponent<Text>();
        s.gem_text = new GameObject("GemText").AddComponent<Text>();
        s.slider = new GameObject("MissionSlider").AddComponent<Slider>();
        return s;
    }

    // A mission zone wired as in the editor: each GameObject field a hidden object of its own, and
    // the given number of checkpoints under CheckpointController, the last one opening RewardPanel.
    protected static T mission<T>(int checkpoints = 0) where T : MonoBehaviour, new()
    {
        var zone = new GameObject(typeof(T).Name);
        zone.AddComponent<AudioSource>();
        var m = zone.AddComponent<T>();
        foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            var o = new GameObject(field.Name);
            o.AddComponent<AudioSource>();
            o.SetActive(false);
            field.SetValue(m, o);
        }
        // T must have a public GameObject field named CheckpointController, or GetField returns
        // null and GetValue throws.
        var controller = (GameObject)typeof(T).GetField("CheckpointController").GetValue(m);
        Point last = null;
        for (var k = 0; k < checkpoints; k++)
        {
            var p = new GameObject("Checkpoint" + k).AddComponent<Point>();
            p.transform.parent = controller.transform;
            // Only the first checkpoint starts active.
            p.gameObject.SetActive(k == 0);
            // Each point first gets RewardPanel, and the next iteration overwrites it, so with 3
            // checkpoints the chain is 0→1, 1→2, 2→RewardPanel.
            p.next = (GameObject)typeof(T).GetField("RewardPanel").GetValue(m);
            if (last != null) last.next = p.gameObject;
            last = p;
        }
        return m;
    }

    protected void pass(GameObject controller, int count)
    {
        // Enters the children in index order, so the controller must have at least count children.
        for (var k = 0; k < count; k++) Engine.Enter(player, controller.transform.GetChild(k).gameObject);
    }
}
