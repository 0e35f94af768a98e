/*
 * Runs the in-level pause menu. Escape shows or hides the menu panel, the fullscreen toggle and
 * volume slider save their values in PlayerPrefs, and a hint button opens a hint window. Start
 * restores the saved settings into the controls and the screen mode, using fullscreen and volume 1
 * when nothing was saved. The key VolumeS records that a volume was ever saved, and Level3 reads
 * it before using Volume.
 */
using UnityEngine;
using UnityEngine.UI;
public class PauseMenu : MonoBehaviour
{
    [SerializeField] private Toggle fullscreen1;
    [SerializeField] private Slider volume;
    [SerializeField] private GameObject AudioM;
    /// <summary>
    /// Set on the Escape press and cleared on release, so a held key toggles the menu only once.
    /// </summary>
    private bool pressed;
    /// <summary>
    /// Starts false, so the panel must begin hidden for isOpen to match what is on screen.
    /// </summary>
    private bool isOpen;
    [SerializeField] private GameObject Menu1;
    [SerializeField] private GameObject HintW;

    public void Fullscreen()
    {
        Screen.fullScreen = fullscreen1.isOn;
        if (fullscreen1.isOn == false)
        {
            PlayerPrefs.SetString("Fullscreen", "False");
        }
        else
        {
            PlayerPrefs.SetString("Fullscreen", "True");
        }
    }

    public void Volume()
    {
        PlayerPrefs.SetFloat("Volume", volume.value);
        PlayerPrefs.SetString("VolumeS", "True");
        AudioM.GetComponent<AudioSource>().volume = volume.value;
    }

    private void Start()
    {
        // Any stored value other than "False", including none at all, gives fullscreen.
        if (PlayerPrefs.GetString("Fullscreen") == "False")
        {
            Screen.fullScreen = false;
            fullscreen1.isOn = false;
        }
        else
        {
            Screen.fullScreen = true;
            fullscreen1.isOn = true;
        }

        if (PlayerPrefs.GetString("VolumeS") == "True")
        {
            volume.value = PlayerPrefs.GetFloat("Volume");
        }
        else
        {
            volume.value = 1;   
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && !pressed)
        {
            pressed = true;
            OpenClose();
        }

        if (Input.GetKeyUp(KeyCode.Escape))
            pressed = false;
    }

    public void OpenClose()
    {
        Menu1.SetActive(!isOpen);
        isOpen = !isOpen;
    }

    public void Exit()
    {
        Application.Quit();
    }

    public void Hint()
    {
        // The hint window is only opened here; nothing in this class closes it.
        HintW.SetActive(true);
    }
}
