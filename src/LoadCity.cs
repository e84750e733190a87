/*
 * When the assigned player enters this trigger, the effect is shown, and 0.7 seconds later the ad
 * call runs and the ToCity scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadCity : MonoBehaviour
{

    public GameObject player;
    public GameObject effect;
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject == player)
        {

            effect.SetActive(true);
            Invoke("load", 0.7f);
        }
    }
    void load()
    {
        Ad.ad.AdUnity();
        SceneManager.LoadScene("ToCity");
    }
}
