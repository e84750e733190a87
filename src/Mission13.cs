/*
 * Runs a checkpoint mission on a fixed 12-second clock that counts up. StartMission shows a
 * slider, sets the animator's "slid" bool and arms the route. Update stops the clock when the
 * shared Point.point equals point. If 12 seconds pass first, TimeOut hides the route and the
 * slider and resets Point.point to 0. GetReward13 pays out and sets mis13, so Start hides the
 * mission on later loads. Save.save.ind_panel is shared with the other missions and keeps info
 * panels shut while one runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Mission13 : MonoBehaviour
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
    public GameObject Mission013;
    public GameObject Sign13;

    public int money, gem;
    /// <summary>
    /// Seconds elapsed since StartMission; the limits are the fixed values 12 and 8 below.
    /// </summary>
    public float i;
    public GameObject Timepanel;
    public bool ind;

    public GameObject slider;
    public Animator anim;

    public int point;

    void Start()
    {
        source = GetComponent<AudioSource>();

        if (Save.save.mis13 == 1)
        {
            Mission013.SetActive(false);
            Sign13.SetActive(false);
        }
    }

    void Update()
    {

        if (ind == true)
        {
            i += Time.deltaTime;

            // Success hides the slider and zeroes i, so the next run starts from 0.
            if (Point.point == point)
            {
                ind = false;
                i = 0;
                slider.SetActive(false);
                source.enabled = false;
            }

            // For example, after 8 seconds the AudioSource is enabled, and at 12 TimeOut runs and
            // i returns to 0.
            if (i >= 12)
            {
                i = 0;
                TimeOut();
            }

            if (i >= 8)
            {
                source.enabled = true;
            }
        }

        // These checks run every frame, also when no mission is active; an i left at 12 or more
        // would trigger TimeOut here.
        if (i >= 12)
        {
            i = 0;
            TimeOut();
        }

        if (i >= 8)
        {
            source.enabled = true;
        }
    }

    void TimeOut()
    {
        Timepanel.SetActive(true);
        StartCoroutine(pan());

        source.enabled = false;
        ind = false;
        slider.SetActive(false);
        Save.save.ind_panel = false;
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        CheckpointController.SetActive(false);

        Point.point = 0;
        // The mission end is also reported to the shared audio controller.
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
        slider.SetActive(true);
        // The animator's "slid" bool is set here.
        anim.SetBool("slid", true);
        Save.save.ind_panel = true;
        InfoPanel.SetActive(false);
        Arrow.SetActive(true);
        CheckpointPanel.SetActive(true);
        CheckpointText.SetActive(true);
        CheckpointController.SetActive(true);
        ind = true;
    }
    public void GetReward13()
    {
        Save.save.ind_panel = false;
        Mission013.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign13.SetActive(false);
        Save.save.money += money;
        Save.save.gem += gem;
        // Start reads this persisted flag to hide a finished mission.
        Save.save.mis13 = 1;
        Save.save.mission_int++;
        Save.save.slid();
        Point.point = 0;
        Save.save.plus_money_gem();

    }
}
