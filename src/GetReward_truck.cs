using UnityEngine;

/// <summary>
/// The reward panel stays visible only while a Truck-tagged collider is inside this trigger.
/// </summary>
public class GetReward_truck : MonoBehaviour {

    public GameObject RewardPanel;

    private void OnTriggerEnter(Collider col){
        if (col.gameObject.tag == "Truck"){
            RewardPanel.SetActive(true);
        }

    }

    private void OnTriggerExit(Collider col){
        if (col.gameObject.tag == "Truck"){
            RewardPanel.SetActive(false);
        }
    }
}
