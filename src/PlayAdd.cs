/*
 * Reads the saved lives count on wake and shows an ad when it equals three.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public partial class PlayAdd : MonoBehaviour
{
    public int lives;
    private void Awake()
    {
        // With no saved "lives" key, GetInt returns 0, so no ad shows.
        lives = PlayerPrefs.GetInt("lives");
        if (lives == 3)
        {
            ShowDefaultAd();
        }
    }
    public void ShowDefaultAd()
    {
        Advertisement.Show();
    }
}
