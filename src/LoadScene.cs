/*
 * Entering the trigger as the player turns on the effect, then after 0.7 seconds runs the ad call
 * and loads the scene named in level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour
{

    public GameObject player;
    public string level;
    public GameObject effect;
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject == player)
        {
                        
            effect.SetActive(true);
            // Invoke looks up load by its name string, so renaming the method silently breaks the
            // delayed load.
            Invoke("load", 0.7f);
        }
    }
    void load()
    {
        Ad.ad.AdUnity();
        SceneManager.LoadScene(level);
    }
}
