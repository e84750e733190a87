using UnityEngine;

/// <summary>
/// Checkpoint mission started by a Target-tagged collider, with checkpoint panels but no timer;
/// finishing stores mis6 = 1.
/// </summary>
public class Mission06 : MonoBehaviour {

    public GameObject Arrow;
    public GameObject InfoPanel;
    public GameObject CheckpointPanel;
    public GameObject CheckpointText;
    public GameObject RewardPanel;
    public GameObject CheckpointController;
    public GameObject Player;
    public GameObject AudioEffect;

    [Header("Missions")]
    public GameObject Mission6;
    public GameObject Sign6;
    public int money;
    public int gem;

    // Use this for initialization
    void Start() {

        // A finished mission stays hidden after reload.
        if (Save.save.mis6 == 1) {

            Mission6.SetActive(false);
            Sign6.SetActive(false);
        }
    }

    void OnTriggerEnter(Collider col) {
        // The offer is shown only while no mission holds ind_panel; StartMission takes it and
        // GetReward6 releases it.
        if (col.gameObject.tag == "Target" && Save.save.ind_panel == false) {
            InfoPanel.SetActive(true);
        }
    }

    void OnTriggerExit(Collider col) {
        if (col.gameObject.tag == "Target") {
            InfoPanel.SetActive(false);
        }
    }

    public void StartMission() {
        Save.save.ind_panel = true;
        InfoPanel.SetActive(false);
        Arrow.SetActive(true);
        CheckpointPanel.SetActive(true);
        CheckpointText.SetActive(true);
        CheckpointController.SetActive(true);
    }

    public void GetReward6() {
        Save.save.ind_panel = false;
        Mission6.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign6.SetActive(false);

        Save.save.money = Save.save.money + money;
        Save.save.gem = Save.save.gem + gem;
        Save.save.mis6 = 1;
        Save.save.mission_int = Save.save.mission_int + 1;
        Save.save.slid();
        // Shared checkpoint progress is cleared for the next mission.
        Point.point = 0;
        Save.save.plus_money_gem();

    }
}
