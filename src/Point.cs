using UnityEngine;

/// <summary>
/// A mission checkpoint. point counts the checkpoints passed, shared by every mission; passing one
/// hides it and shows next: the next checkpoint, or after the last one the RewardPanel.
/// </summary>
public class Point : MonoBehaviour
{
    public static int point;
    public GameObject next;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Target")
        {
            point++;
            next.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
