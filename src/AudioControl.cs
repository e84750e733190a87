/*
 * Awake stores the instance in the static sound; End_mission plays the assigned end_mission
 * source.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour
{
    public static AudioControl sound;
    public AudioSource end_mission;

    void Awake()
    {
        sound = this;
    }

    public void End_mission()
    {
        end_mission.Play();
    }
}
