using UnityEngine;

/// <summary>
/// Aims the camera at the target, targetOffset above its feet; fit3 moves the offset's height.
/// </summary>
public class PlayerCamera : MonoBehaviour
{
    public Transform target;
    public Vector3 targetOffset = new Vector3(0f, 1.7f, 0f);

    void LateUpdate()
    {
        transform.LookAt(target.position + targetOffset);
    }
}
