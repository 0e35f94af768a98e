/*
 * Advances a letter scene's dialogue one line per Space press or left click while the pause menu
 * is hidden, then branches the story on the stats stored in PlayerPrefs. At step 7, only the exact
 * combination 30, 20, 40 and 50 for Uveren, Nastroy, Norm and Self shows one more line and leads
 * to Route1 on the next press. Any other combination loads Route2 at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
public class LetterScene : MonoBehaviour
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
            if (!PauseMenu.activeSelf)
            {
                switch (++i)
                {
                    case 2:
                        Words.text = "И из-за этого слова Гвен устроила истерику?";
                        break;
                    case 3:
                        Words.text = "Это… у меня нет слов.";
                        break;
                    case 4:
                        Words.text = "…";
                        break;
                    case 5:
                        Words.text = "Я боялась, что, открыв письмо, поставлю точку, думала, что не смогу продолжать вести монолог с тобой.";
                        break;
                    case 6:
                        Words.text = "«Привет», а не прощание. Конечно, ты бы побоялась написать «пока», это означало бы конец.";
                        break;
                    case 7:
                        // Within the shown levels, these are the values Level1.people sets and
                        // Level2.books leaves unchanged. For example, people followed by
                        // comp_or_bed gives Uveren 25 and Self 30, which sends the player to
                        // Route2.
                        if (PlayerPrefs.GetInt("Uveren") == 30 && PlayerPrefs.GetInt("Nastroy") == 20 && PlayerPrefs.GetInt("Norm") == 40 && PlayerPrefs.GetInt("Self") == 50)
                        {
                            Words.text = "Погоди, я теперь должна отправить ответ?";
                        }
                        else
                        {
                            SceneManager.LoadScene("Route2");
                        }
                        break;
                    case 8:
                        // Reached only when case 7 kept the player in this scene, so Route1 always
                        // follows the reply line.
                        SceneManager.LoadScene("Route1");
                        break;
                }
            }
        }
    }
}
