using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Truck delivery mission; the offer needs a Truck-tagged collider inside this trigger, and
/// finishing stores mis1 = 1.
/// </summary>
public class Mission01 : MonoBehaviour {

    public GameObject Arrow;
    public GameObject InfoPanel;
    public GameObject RewardPanel;
    public GameObject CheckpointController;
    public GameObject Player;
    public GameObject AudioEffect;
    public GameObject TruckPanel;
    public GameObject FallPanel;
    public bool Begin;

    [Header("Missions")]
    public GameObject Box;
    public GameObject BoxStart;
    public GameObject BoxFinish;
    public GameObject Mission1;
    public GameObject Sign1;

    public int money;
    public int gem;
    

    // Use this for initialization
    void Start() {
        // A finished mission stays hidden on load, with the box shown at its finish spot.
        if (Save.save.mis1 == 1) {

            Mission1.SetActive(false);
            Sign1.SetActive(false);

            BoxFinish.SetActive(true);
            BoxStart.SetActive(false);
        }
    }

    void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag == "Truck") {
            // ind_panel is true while any mission runs, so the offer is not shown over another
            // mission.
            if (Save.save.ind_panel == false) {
                InfoPanel.SetActive(true);
            }
            Begin = true;
        }else if (col.gameObject.tag == "Target" && Begin == false) {
            TruckPanel.SetActive(true);
        }
    }

    void OnTriggerExit(Collider col) {
        if (col.gameObject.tag == "Truck") {
            InfoPanel.SetActive(false);
            Begin = false;
        }else if (col.gameObject.tag == "Target") {
            TruckPanel.SetActive(false);
        }
    }

    public void StartMission() {
        Save.save.ind_panel = true;
        InfoPanel.SetActive(false);
        Arrow.SetActive(true);
        CheckpointController.SetActive(true);
        // Box is looked up by tag here, and GetReward1 and MissionBreak use it, so they expect
        // this to have run first.
        Box = GameObject.FindWithTag("Box1");
        if(Box != null) {
            Box.transform.GetChild(0).gameObject.SetActive(true);
        }
        BoxStart.SetActive(false);
    }

    public void GetReward1() {
        Save.save.ind_panel = false;
        Mission1.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign1.SetActive(false);

        
        Save.save.money = Save.save.money + money;
        Save.save.gem = Save.save.gem + gem;
        Save.save.mis1 = 1;
        Save.save.mission_int = Save.save.mission_int + 1;
        Save.save.slid();

        // Checkpoint progress is shared through Point.point, so it is cleared for the next
        // mission.
        Point.point = 0;
        Save.save.plus_money_gem();

        BoxFinish.SetActive(true);
        Box.transform.GetChild(0).gameObject.SetActive(false);
    }

    /// <summary>
    /// Failure path: undoes StartMission, returns the box to its start and shows FallPanel for two
    /// seconds.
    /// </summary>
    public void MissionBreak() {
        Save.save.ind_panel = false;
        Arrow.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Point.point = 0;
        AudioControl.sound.End_mission();
        Box.transform.GetChild(0).gameObject.SetActive(false);
        BoxStart.SetActive(true);
        FallPanel.SetActive(true);

        StartCoroutine(pan());
    }

    IEnumerator pan() {
        yield return new WaitForSeconds(2);
        FallPanel.SetActive(false);
    }
}
