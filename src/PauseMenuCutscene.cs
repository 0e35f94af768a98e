/*
 * Pause menu for the cutscene scenes. It has the same Escape toggle, fullscreen toggle and volume
 * slider as PauseMenu, with no hint window, and saves under the same PlayerPrefs keys, so a
 * setting changed in one scene carries over to the other menu. Start copies the saved values back
 * into the controls.
 */
using UnityEngine;
using UnityEngine.UI;
public class PauseMenuCutscene : MonoBehaviour
{
    [SerializeField] private Toggle fullscreen1;
    [SerializeField] private Slider volume;
    [SerializeField] private GameObject AudioM;
    private bool pressed;
    private bool isOpen;
    [SerializeField] private GameObject Menu1;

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
        // This marks that Volume holds a saved value; without it, Start resets the slider to 1.
        PlayerPrefs.SetString("VolumeS", "True");
        // Changes only the AudioSource on AudioM, so other sources in the scene keep their own
        // volume.
        AudioM.GetComponent<AudioSource>().volume = volume.value;
    }

    private void Start()
    {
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
            // This is reached only after Volume has run at least once in some scene.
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
        // The panel follows isOpen, which starts false, so the first Escape shows the panel.
        Menu1.SetActive(!isOpen);
        isOpen = !isOpen;
    }

    public void Exit()
    {
        Application.Quit();
    }
}
