/*
 * Runs an untimed checkpoint mission. Entering the trigger with a Target-tagged collider opens the
 * info panel only when the shared Save.save.ind_panel flag is false. StartMission sets the flag
 * and shows the arrow and checkpoints. GetReward15 clears the flag, adds the rewards, and sets
 * mis15, which Start checks to hide the mission on later loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mission15 : MonoBehaviour
{

    public GameObject Arrow;
    public GameObject InfoPanel;
    public GameObject CheckpointPanel;
    public GameObject CheckpointText;
    public GameObject RewardPanel;
    public GameObject CheckpointController;
    public GameObject Player;
    public GameObject AudioEffect;
    [Header("Missions")]
    public GameObject Mission015;
    public GameObject Sign15;
    public int money, gem;


    void Start()
    {

        if (Save.save.mis15 == 1)
        {
            Mission015.SetActive(false);
            Sign15.SetActive(false);
        }
    }



    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Target")
        {
            // A running mission keeps this panel closed.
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
    }
    public void GetReward15()
    {
        Save.save.ind_panel = false;
        Mission015.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign15.SetActive(false);
        Save.save.money += money;
        Save.save.gem += gem;
        Save.save.mis15 = 1;
        Save.save.mission_int++;
        Save.save.slid();
        // The shared checkpoint counter is reset for the next mission.
        Point.point = 0;
        Save.save.plus_money_gem();
    }

}
