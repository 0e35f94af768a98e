/*
 * Plays the closing lines of the route that LetterScene reaches through its exact stat match. One
 * line appears per Space press or left click while the pause menu is hidden, and the tenth step
 * loads the Titles scene. The counter starts at 1 and is pre-incremented, so the first press shows
 * case 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
public class Route1 : MonoBehaviour
{
    [SerializeField] private TMP_Text Words;
    [SerializeField] private GameObject PauseMenu;

    int i = 1;

    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0))
        {
            // While the menu is open, i does not advance, so no line is skipped.
            if (!PauseMenu.activeSelf)
            {
                switch (++i)
                {
                    case 2:
                        Words.text = "Убегая от себя, ты убегала от нас.";
                        break;
                    case 3:
                        Words.text = "В конце концов ты утонула в своей саможалости.";
                        break;
                    case 4:
                        Words.text = "И ты бы утянула нас вниз.";
                        break;
                    case 5:
                        Words.text = "Ты совершила самый эгоистичный поступок на свете, и в то же время позаботилась о нас всех.";
                        break;
                    case 6:
                        Words.text = "Мы цеплялись за тебя и хотели помочь, но ты не просила об этом.";
                        break;
                    case 7:
                        Words.text = "Мы не могли оставить тебя, и ты оставила нас.";
                        break;
                    case 8:
                        Words.text = "То, что должно было стать трагедией, стало моим спасением.";
                        break;
                    case 9:
                        // This is the last text line; the next accepted press leaves for Titles.
                        Words.text = "Спасибо тебе, Сара.";
                        break;
                    case 10:
                        // Presses after this one push i past 10, where no case matches, until the
                        // new scene loads.
                        SceneManager.LoadScene("Titles");
                        break;
                }
            }
        }
    }
}
