/*
 * Awake stores the instance in the static ad, and AdUnity hands straight on to Advertisement.Show.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Ad : MonoBehaviour
{
    public static Ad ad;

    void Awake()
    {
        ad = this;
    }

    // Shows an interstitial ad.
    public void AdUnity()
    {
        Advertisement.Show();
    }
}
