/*
 * Shows the four stats carried over from Level1 and applies the second choice to them. Start
 * builds the stats panel once from PlayerPrefs, so the panel is not refreshed after a choice. Each
 * choice method reads a stat, subtracts a fixed amount, writes it back and then loads Level3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Level2 : MonoBehaviour
{
    [SerializeField] private TMP_Text stats;
    [SerializeField] private GameObject DialogueW;
    void Start()
    {
        stats.text = "УВЕРЕННОСТЬ: " + PlayerPrefs.GetInt("Uveren").ToString() +
            "\n\n\nНАСТРОЕНИЕ: " + PlayerPrefs.GetInt("Nastroy").ToString() +
            "\n\n\nНОРМАЛЬНОСТЬ: " + PlayerPrefs.GetInt("Norm").ToString() +
            "\n\n\nСАМОЧУВСТВИЕ: " + PlayerPrefs.GetInt("Self").ToString();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            DialogueW.SetActive(false);
        }
    }

    public void comp_or_bed()
    {
        // For example, after Level1.people, Uveren goes from 30 to 25 and Self from 50 to 30.
        // Nothing clamps at zero, so after Level1.you, Self drops from 10 to -10.
        PlayerPrefs.SetInt("Uveren", PlayerPrefs.GetInt("Uveren") - 5);
        PlayerPrefs.SetInt("Nastroy", PlayerPrefs.GetInt("Nastroy") - 0);
        PlayerPrefs.SetInt("Norm", PlayerPrefs.GetInt("Norm") - 0);
        PlayerPrefs.SetInt("Self", PlayerPrefs.GetInt("Self") - 20);
        SceneManager.LoadScene("Level3");
    }

    public void books()
    {
        PlayerPrefs.SetInt("Uveren", PlayerPrefs.GetInt("Uveren") - 0);
        PlayerPrefs.SetInt("Nastroy", PlayerPrefs.GetInt("Nastroy") - 0);
        PlayerPrefs.SetInt("Norm", PlayerPrefs.GetInt("Norm") - 0);
        PlayerPrefs.SetInt("Self", PlayerPrefs.GetInt("Self") - 0);
        // Because this choice subtracts zero, the stats reach Level3 exactly as Level1 set them.
        SceneManager.LoadScene("Level3");
    }
}
