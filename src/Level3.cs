using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class Level3 : MonoBehaviour
{
    [SerializeField] private GameObject DialogueW;
    [SerializeField] private GameObject VideoW;
    [SerializeField] private VideoPlayer videoPlayer;
    [SerializeField] private GameObject AudioM;

    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            DialogueW.SetActive(false);
        }

        // The video window is shown once the player reports frame 1 or a later one.
        if (videoPlayer.frame >= 1)
        {
            VideoW.SetActive(true);
        }

        // Reaching or passing the last frame index, frameCount - 1, of a prepared video ends the
        // scene. This is checked every frame.
        if (videoPlayer.frameCount > 0 && videoPlayer.frame >= (long)videoPlayer.frameCount - 1)
        {
            SceneManager.LoadScene("SecondCutscene");
        }
    }
    public void next()
    {
        AudioM.GetComponent<Music>().bgm = null;
        AudioM.GetComponent<Music>().Start();
        // The saved volume is applied to audio track 0 only after a pause menu has saved one.
        // Otherwise the player's own volume stays.
        if (PlayerPrefs.GetString("VolumeS") == "True")
        {
            videoPlayer.SetDirectAudioVolume(0, PlayerPrefs.GetFloat("Volume"));
        }

        videoPlayer.Play();
    }
}
