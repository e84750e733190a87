/*
 * Knocks this object loose when a trigger collider tagged "Vehicle" enters, then puts it back at
 * its starting pose once no camera sees it.
 */
using UnityEngine;

public class AddRig : MonoBehaviour
{
    Vector3 pos;
    Quaternion rot;
    Renderer rend;
    /// <summary>
    /// Set by a vehicle hit and cleared once the object has been restored.
    /// </summary>
    bool trig = false;

    void Start()
    {
        pos = this.gameObject.transform.position;
        rot = gameObject.transform.rotation;
        rend = GetComponent<Renderer>();
    }

    void Update()
    {
        if (trig == true)
        {
            // Waiting until the renderer is seen by no camera keeps the snap back to the start
            // pose out of view.
            if (rend.isVisible == false)
            {
                Destroy(this.gameObject.GetComponent<Rigidbody>());
                gameObject.transform.position = pos;
                gameObject.transform.rotation = rot;
                Debug.Log("aaaaaa");
                trig = false;
            }
        }
    }

    void OnTriggerEnter(Collider collision)
    {
        if(collision.gameObject.tag == "Vehicle")
        {
            // Hits are ignored while a Rigidbody exists, so knocks do not stack.
            if (!gameObject.GetComponent<Rigidbody>())
            {
                gameObject.AddComponent<Rigidbody>().mass = 50;
                // Physics ends after 5 seconds even if the object is still on-screen.
                Destroy(this.gameObject.GetComponent<Rigidbody>(), 5);
                trig = true;
            }
        }

    }
}
