using UnityEngine;

/// <summary>
/// Checkpoint mission started by a Target-tagged collider, with no timer or checkpoint panels;
/// finishing stores mis4 = 1.
/// </summary>
public class Mission04 : MonoBehaviour {

    public GameObject Arrow;
    public GameObject InfoPanel;
    public GameObject RewardPanel;
    public GameObject CheckpointController;
    public GameObject Player;
    public GameObject AudioEffect;

    [Header("Missions")]
    public GameObject Mission4;
    public GameObject Sign4;
    public int money;
    public int gem;

    // Use this for initialization
    void Start() {

        if (Save.save.mis4 == 1) {

            Mission4.SetActive(false);
            Sign4.SetActive(false);
        }
    }

    void OnTriggerEnter(Collider col) {
        // The offer is shown only while no other mission holds ind_panel.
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
        CheckpointController.SetActive(true);
    }

    public void GetReward4() {
        Save.save.ind_panel = false;
        Mission4.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign4.SetActive(false);

        Save.save.money = Save.save.money + money;
        Save.save.gem = Save.save.gem + gem;
        Save.save.mis4 = 1;
        Save.save.mission_int = Save.save.mission_int + 1;
        Save.save.slid();
        // Checkpoint progress is shared through Point.point, so it is cleared after the reward.
        Point.point = 0;

        Save.save.plus_money_gem();

    }
}
