/*
 * Lets the player start one of three animated exercises while standing in a Target-tagged trigger.
 * Entering the trigger swaps the jump button for the start buttons, and leaving swaps them back.
 * Each Start_fit method sets the Animator's fit integer, shows the stop button, turns off player
 * input, lowers the camera target and shows gem_plus. Stop_fit undoes all of these changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class fit3 : MonoBehaviour
{
    public GameObject player;
    public PlayerCamera main_camera;
    private Animator anim;

    public GameObject start_buttons;
    public GameObject stop_button;
    public GameObject jump_button;
    public GameObject gem_plus;

    // Use this for initialization
    void Start()
    {
        // anim is cached only here, so the button handlers below depend on Start having run first.
        anim = player.GetComponent<Animator>();
        start_buttons.SetActive(false);
        stop_button.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {


    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Target")
        {
            start_buttons.SetActive(true);
            jump_button.SetActive(false);
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Target")
        {
            start_buttons.SetActive(false);
            jump_button.SetActive(true);
        }
    }
    public void Start_fit1()
    {
        // The three buttons map to fit values 3, 4 and 5, and Stop_fit resets fit to 0.
        anim.SetInteger("fit", 3);
        start_buttons.SetActive(false);
        stop_button.SetActive(true);
        // Disabling the control script blocks movement input while the exercise plays.
        player.GetComponent<ThirdPersonUserControl>().enabled = false;
        main_camera.targetOffset.y = 1f;
        gem_plus.SetActive(true);
    }
    public void Start_fit2()
    {
        anim.SetInteger("fit", 4);
        start_buttons.SetActive(false);
        stop_button.SetActive(true);
        player.GetComponent<ThirdPersonUserControl>().enabled = false;
        main_camera.targetOffset.y = 1f;
        gem_plus.SetActive(true);
    }
    public void Start_fit3()
    {
        anim.SetInteger("fit", 5);
        start_buttons.SetActive(false);
        stop_button.SetActive(true);
        player.GetComponent<ThirdPersonUserControl>().enabled = false;
        // The third exercise keeps the camera target higher, at 1.4 instead of 1.
        main_camera.targetOffset.y = 1.4f;
        gem_plus.SetActive(true);
    }

    public void Stop_fit()
    {
        anim.SetInteger("fit", 0);
        // The start buttons come back instead of the jump button, so another exercise can be
        // picked without leaving the trigger.
        start_buttons.SetActive(true);
        stop_button.SetActive(false);
        player.GetComponent<ThirdPersonUserControl>().enabled = true;
        main_camera.targetOffset.y = 1.7f;
        gem_plus.SetActive(false);
    }
}
