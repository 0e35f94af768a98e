/*
 * Plays the dialogue that follows Level3's video, one line per Space press or left click while the
 * pause menu is hidden. It ends in a choice instead of a scene load. On the tenth step it shows
 * the Open and Notopen objects. OpenLetter leads to LetterScene and its stat check, while
 * NotopenLetter goes straight to Route2, the same scene LetterScene gives for any stats except its
 * exact match.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
public class SecondCutscene : MonoBehaviour
{
    [SerializeField] private TMP_Text Words;
    [SerializeField] private GameObject PauseMenu;
    [SerializeField] private GameObject Open;
    [SerializeField] private GameObject Notopen;

    /// <summary>
    /// No case handles 1, so the first accepted press shows case 2.
    /// </summary>
    int i = 1;

    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0))
        {
            if (!PauseMenu.activeSelf)
            {
                switch (++i)
                {
                    case 2:
                        Words.text = "И Гвен не отвечает…";
                        break;
                    case 3:
                        Words.text = "Ей всегда не нравилось, когда ты резко пропадала, но это уже слишком.";
                        break;
                    case 4:
                        Words.text = "Хотя я согласна, ты виновата.";
                        break;
                    case 5:
                        Words.text = "Ты, как всегда, кинула нас.";
                        break;
                    case 6:
                        Words.text = "Мне передали твое прощальное письмо, ни твоя семья, ни друзья не получили чего-то такого.";
                        break;
                    case 7:
                        Words.text = "Гвен была вне себя от ярости, когда узнала о том, что ты написала письмо только мне.";
                        break;
                    case 8:
                        Words.text = "Ну как письмо, скорее уж записка, ты не заморачивалась, да?";
                        break;
                    case 9:
                        Words.text = "Лист сложенный на три. Класс.";
                        break;
                    case 10:
                        // Both options appear together. Later presses match no case, so the
                        // dialogue stays here until one of the public methods loads a scene.
                        Open.SetActive(true);
                        Notopen.SetActive(true);
                        break;
                }
            }
        }
    }

    public void OpenLetter()
    {
        // LetterScene reads the stats saved by Level1 and Level2 to pick between Route1 and
        // Route2.
        SceneManager.LoadScene("LetterScene");
    }

    public void NotopenLetter()
    {
        // Declining bypasses LetterScene's stat check, so this path reaches Route2 whatever the
        // stats are.
        SceneManager.LoadScene("Route2");
    }
}
