// Stand-in for Standard Assets' ThirdPersonUserControl, the player's input: fit3 only turns it off
// and on, so it does nothing here.
using UnityEngine;

public class ThirdPersonUserControl : MonoBehaviour
{
}
