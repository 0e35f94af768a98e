using UnityEngine;

public class Music : MonoBehaviour
{
    public AudioClip bgm;

    /// <summary>
    /// Public so that Level3 and Route2 can restart the music after changing bgm. The saved volume
    /// is used only when a pause menu has saved one, and with no clip the music stops.
    /// </summary>
    public void Start()
    {
        AudioSource audioSource = GetComponent<AudioSource>();
        if (PlayerPrefs.GetString("VolumeS") == "True")
        {
            audioSource.volume = PlayerPrefs.GetFloat("Volume");
        }
        audioSource.clip = bgm;
        audioSource.Play();
    }
}
