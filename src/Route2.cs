/*
 * Plays the other ending. After two dialogue lines, it switches the background music to newClip
 * and reveals three frame objects, one per press, then loads Titles. Presses count only while the
 * pause menu object is inactive.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
public class Route2 : MonoBehaviour
{
    [SerializeField] private TMP_Text Words;
    [SerializeField] private GameObject PauseMenu;
    [SerializeField] private GameObject Frame1;
    [SerializeField] private GameObject Frame2;
    [SerializeField] private GameObject Frame3;
    [SerializeField] private GameObject AudioM;
    [SerializeField] private AudioClip newClip;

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
                        Words.text = "Надо выбросить то письмо.";
                        break;
                    case 3:
                        Words.text = "Нужно навестить Гвен.";
                        break;
                    case 4:
                        // bgm is assigned before Start is called again, so Start sees the new
                        // clip. Level3.next uses the same pattern with null.
                        AudioM.GetComponent<Music>().bgm = newClip;
                        AudioM.GetComponent<Music>().Start();
                        Frame1.SetActive(true);
                        break;
                    case 5:
                        // Earlier frames are not hidden, so the frames build up on screen.
                        Frame2.SetActive(true);
                        break;
                    case 6:
                        Frame3.SetActive(true);
                        break;
                    case 7:
                        // Presses after step 7 match no case.
                        SceneManager.LoadScene("Titles");
                        break;
                }
            }
        }
    }
}
