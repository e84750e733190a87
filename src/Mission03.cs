using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Timed checkpoint run counting up: 12 seconds to reach point checkpoints, with a warning sound
/// from 8 seconds.
/// </summary>
public class Mission03 : MonoBehaviour {

    public GameObject Arrow;
    public GameObject InfoPanel;
    public GameObject CheckpointPanel;
    public GameObject CheckpointText;
    public GameObject RewardPanel;
    public GameObject CheckpointController;
    public GameObject Player;
    public GameObject AudioEffect;
    AudioSource source;

    [Header("Missions")]
    public GameObject Mission3;
    public GameObject Sign3;
    public int money;
    public int gem;

    public float i;
    public GameObject Timepanel;
    public bool ind;
    public GameObject slider;
    public Animator anim;
    public int point;

    // Use this for initialization
    void Start() {
        source = GetComponent<AudioSource>();

        if (Save.save.mis3 == 1) {

            Mission3.SetActive(false);
            Sign3.SetActive(false);
        }
    }

    void Update() {
        if (ind == true) {
            // i starts from its Inspector value and is reset to 0 only on success or timeout.
            i = i + Time.deltaTime;
            // This is checked before the limit and drops i to 0, so success in the timeout frame
            // wins.
            if (Point.point == point) {
                ind = false;
                i = 0;
                slider.SetActive(false);
                source.enabled = false;
            }
            if (i >= 12) {
                i = 0;
                TimeOut();
            }
            // From 8 seconds the warning sound stays enabled until success or TimeOut disables the
            // source.
            if (i >= 8) {
                source.enabled = true;
            }
        }

        if (i >= 12) {
            i = 0;
            TimeOut();
        }
        if (i >= 8) {
            source.enabled = true;
        }
    }

    void TimeOut() {
        Timepanel.SetActive(true);
        StartCoroutine(pan());
        source.enabled = false;
        ind = false;
        slider.SetActive(false);
        // Releases ind_panel so mission offers can show again, and clears the shared checkpoint
        // progress.
        Save.save.ind_panel = false;
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        CheckpointController.SetActive(false);
        Point.point = 0;
        AudioControl.sound.End_mission();
    }

    IEnumerator pan() {
        yield return new WaitForSeconds(2);
        Timepanel.SetActive(false);
    }

    void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag == "Target" && Save.save.ind_panel == false) {
            InfoPanel.SetActive(true);
        }
    }

    void OnTriggerExit(Collider col) {
        if (col.gameObject.tag == "Target") {
            InfoPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the slider, starts its "slid" animation and marks a mission as running.
    /// </summary>
    public void StartMission() {
        slider.SetActive(true);
        anim.SetBool("slid", true);
        Save.save.ind_panel = true;
        InfoPanel.SetActive(false);
        Arrow.SetActive(true);
        CheckpointPanel.SetActive(true);
        CheckpointText.SetActive(true);
        CheckpointController.SetActive(true);
        ind = true;
    }

    public void GetReward3() {
        Save.save.ind_panel = false;
        Mission3.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign3.SetActive(false);

        Save.save.money = Save.save.money + money;
        Save.save.gem = Save.save.gem + gem;
        Save.save.mis3 = 1;
        Save.save.mission_int = Save.save.mission_int + 1;
        Save.save.slid();
        Point.point = 0;

        Save.save.plus_money_gem();
    }
}
