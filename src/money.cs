using UnityEngine;
using UnityEngine.UI;

public class money : MonoBehaviour
{
    public Text Text;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Target")
        {
            Save.save.money += 1000;
            // The 0.1 second delay lets OnTriggerStay lift the pickup before removal.
            Destroy(gameObject, 0.1F);
        }
    }

    private float speed = 13f;
    void OnTriggerStay(Collider col)
    {
        if (col.tag == "Target")
        {
            // Local upward motion, 13 units per second.
            transform.Translate(Vector3.up * speed * Time.deltaTime);
        }

    }

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
