/*
 * Handles the first choice: Space hides the dialogue window, and each public choice method
 * overwrites all four PlayerPrefs stats with fixed starting values before loading Level2. These
 * are absolute sets, not additions, so values from an earlier playthrough are discarded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level1 : MonoBehaviour
{
    [SerializeField] private GameObject DialogueW;
    void Start()
    {
        
    }

    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Space))
        {
            DialogueW.SetActive(false);
        }
    }

    public void face_or_clothes()
    {
        PlayerPrefs.SetInt("Uveren", 10);
        PlayerPrefs.SetInt("Nastroy", 10);
        PlayerPrefs.SetInt("Norm", 35);
        PlayerPrefs.SetInt("Self", 30);
        SceneManager.LoadScene("Level2");
    }

    public void you()
    {
        PlayerPrefs.SetInt("Uveren", 5);
        PlayerPrefs.SetInt("Nastroy", 0);
        PlayerPrefs.SetInt("Norm", 0);
        PlayerPrefs.SetInt("Self", 10);
        SceneManager.LoadScene("Level2");
    }

    public void people()
    {
        // These values can later match LetterScene's Route1 test, while the other two choices
        // cannot, because Level2 only subtracts.
        PlayerPrefs.SetInt("Uveren", 30);
        PlayerPrefs.SetInt("Nastroy", 20);
        PlayerPrefs.SetInt("Norm", 40);
        PlayerPrefs.SetInt("Self", 50);
        SceneManager.LoadScene("Level2");
    }
}
