using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Timed checkpoint run: i counts down from its Inspector value, and the run is won when
/// Point.point reaches point.
/// </summary>
public class Mission02 : MonoBehaviour {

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
    public int point;
    public GameObject Mission2;
    public GameObject Sign2;
    public int money;
    public int gem;

    public Text text;
    public float i;
    public GameObject Timepanel;
    private float j;
    public bool ind;

    public int k;

    // Use this for initialization
    void Start() {
        source = GetComponent<AudioSource>();

        if (Save.save.mis2 == 1) {

            Mission2.SetActive(false);
            Sign2.SetActive(false);
        }

        // j keeps the starting time, so every reset restores the full countdown.
        j = i;
    }

    void Update() {
        // The cast truncates, so 9.6 seconds left shows as 9, and the text is refreshed even when
        // no run is active.
        k = (int)i;
        text.text = k.ToString();
        if (ind == true) {
            i = i - Time.deltaTime;
            text.enabled = true;
            // This is checked before the timeout, so reaching the last checkpoint in the frame the
            // time runs out counts as success, as long as j is above zero.
            if (Point.point == point) {
                ind = false;
                i = j;
                text.enabled = false;
                text.color = Color.white;
                source.enabled = false;
                
            }
            if(i <= 0) {
                i = j;
                TimeOut();
            }
            // Below ten seconds the text turns red and the warning sound is enabled.
            if(i <= 10) {
                text.color = Color.red;
                source.enabled = true;
            }
            
        }
    }

    void TimeOut() {
        Timepanel.SetActive(true);
        StartCoroutine(pan());
        text.color = Color.white;
        source.enabled = false;
        ind = false;
        text.enabled = false;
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
    /// Takes ind_panel and starts the countdown from the current i.
    /// </summary>
    public void StartMission() {
        Save.save.ind_panel = true;
        InfoPanel.SetActive(false);
        Arrow.SetActive(true);
        CheckpointPanel.SetActive(true);
        CheckpointText.SetActive(true);
        CheckpointController.SetActive(true);
        text.enabled = true;
        ind = true;
    }

    public void GetReward2() {
        Save.save.ind_panel = false;
        Mission2.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign2.SetActive(false);

        Save.save.money = Save.save.money + money;
        Save.save.gem = Save.save.gem + gem;
        Save.save.mis2 = 1;
        Save.save.mission_int = Save.save.mission_int + 1;
        Save.save.slid();
        Point.point = 0;

        Save.save.plus_money_gem();

    }
}
