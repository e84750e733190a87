/*
 * Runs a timed checkpoint mission. A Target-tagged collider in the trigger opens an info panel,
 * and StartMission shows the arrow and checkpoints and starts counting i down. The countdown ends
 * in one of two ways. If the shared Point.point counter reaches this mission's point value, the
 * clock simply stops. If i reaches zero first, TimeOut hides the route and sets Point.point back
 * to 0. GetReward12 adds money and gems, sets mis12 and hides the mission, which Start also does
 * on later loads. The shared Save.save.ind_panel flag keeps every info panel shut while a mission
 * runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Mission12 : MonoBehaviour
{
    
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
    public GameObject Mission012;
    public GameObject Sign12;

    public int money, gem;
    public Text text;
    /// <summary>
    /// Holds the remaining seconds; its starting value doubles as the limit kept in j.
    /// </summary>
    public float i;
    public GameObject Timepanel;
    float j;
    public bool ind;
    public int k;

    void Start()
    {
        source = GetComponent<AudioSource>();

        if (Save.save.mis12 == 1)
        {
            Mission012.SetActive(false);
            Sign12.SetActive(false);
        }
        j = i;
    }

    void Update()
    {
        // The text is refreshed every frame, even while the mission is idle and the text is
        // hidden.
        k = (int)i;
        text.text = k.ToString();

        if (ind == true)
        {
            i -= Time.deltaTime;
            text.enabled = true;
            // Success leaves the route visible and resets only the timer; the reward call hides
            // the route.
            if (Point.point == point)
            {
                ind = false;
                i = j;
                text.enabled = false;
                text.color = Color.white;
                source.enabled = false;
            }

            // A timed-out run refills i from j, so the next StartMission gets the full limit
            // again.
            if (i <= 0)
            {
                i = j;
                TimeOut();
            }
            // The last 10 seconds are marked in red with the AudioSource switched on.
            if (i <= 10)
            {
                text.color = Color.red;
                source.enabled = true;
            }
        }

    }

    void TimeOut()
    {
        Timepanel.SetActive(true);
        StartCoroutine(pan());

        text.color = Color.white;
        source.enabled = false;
        ind = false;
        text.enabled = false;
        // Frees other missions to show their info panels.
        Save.save.ind_panel = false;
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        CheckpointController.SetActive(false);

        Point.point = 0;
        AudioControl.sound.End_mission();
    }

    IEnumerator pan()
    {
        yield return new WaitForSeconds(2f);
        Timepanel.SetActive(false);
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Target")
        {
            if (Save.save.ind_panel == false)
            {
                InfoPanel.SetActive(true);
            }

        }

    }


    private void OnTriggerExit(Collider col)
    {

        if (col.gameObject.tag == "Target")
        {
            InfoPanel.SetActive(false);
        }
    }


    public void StartMission()
    {
        Save.save.ind_panel = true;
        InfoPanel.SetActive(false);
        Arrow.SetActive(true);
        CheckpointPanel.SetActive(true);
        CheckpointText.SetActive(true);
        CheckpointController.SetActive(true);
        text.enabled = true;
        ind = true;
    }
    public void GetReward12()
    {
        Save.save.ind_panel = false;
        Mission012.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign12.SetActive(false);
        Save.save.money += money;
        Save.save.gem += gem;
        // Start reads this flag to keep a finished mission hidden.
        Save.save.mis12 = 1;
        Save.save.mission_int++;
        Save.save.slid();
        Point.point = 0;
        Save.save.plus_money_gem();
    }
}
