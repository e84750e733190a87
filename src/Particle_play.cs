/*
 * Starts this object's particle system once, when the scene begins.
 */
using UnityEngine;

public class Particle_play : MonoBehaviour
{
    private ParticleSystem ps;

    // Use this for initialization
    void Start()
    {
        // Requires a ParticleSystem component on this same GameObject.
        ps = GetComponent<ParticleSystem>();
        ps.Play();
    }
}
