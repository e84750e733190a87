using UnityEngine;

/// <summary>
/// Turns the arrow toward Target each frame; Goal sets Target.
/// </summary>
public class LookAtTargetController : MonoBehaviour
{
    public Transform Target;

    void Update()
    {
        if (Target != null)
        {
            transform.LookAt(Target);
        }
    }
}
