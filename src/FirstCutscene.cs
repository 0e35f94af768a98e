/*
 * Steps a cutscene's dialogue forward one line per Space press or left mouse click, then loads the
 * Level1 scene. The counter starts at 1 and is pre-incremented before the switch, so the first
 * press shows case 2, and input is ignored while the pause menu object is active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
public class FirstCutscene : MonoBehaviour
{
    [SerializeField] private TMP_Text Words;
    [SerializeField] private GameObject PauseMenu;

    /// <summary>
    /// Index of the current line; no case handles 1, so the first accepted press lands on case 2.
    /// </summary>
    int i = 1;

    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0))
        {
            // The increment sits inside this check, so presses made while the menu is open do not
            // use up a line.
            if (!PauseMenu.activeSelf)
            {
                switch (++i)
                {
                    case 2:
                        Words.text = "Все ок, я не злюсь, чего не скажешь о Гвен, но ты же знаешь ее, она остынет и все такое.";
                        break;
                    case 3:
                        Words.text = "Она совершенно ушла в себя после похорон, а я не нашла в себе сил прийти, прости.";
                        break;
                    case 4:
                        Words.text = "Знаешь, с тех пор как ты ушла во мне все время растет что-то, это странное чувство тяжести.";
                        break;
                    case 5:
                        Words.text = "Оно все больше и больше с каждым днем, с каждой новой проблемой, но не волнуйся, я, кажется, справляюсь.";
                        break;
                    case 6:
                        Words.text = "Нашла в сети сайт, который вроде помогает.";
                        break;
                    case 7:
                        Words.text = "Опять завал, блин.";
                        break;
                    case 8:
                        Words.text = "Мне надо разобраться с этим, легче ведь не станет.";
                        break;
                    case 9:
                        // The ninth accepted press leaves the cutscene; any later presses before
                        // the switch push i past 9, where no case matches.
                        SceneManager.LoadScene("Level1");
                        break;
                }
            }
        }
    }
}
