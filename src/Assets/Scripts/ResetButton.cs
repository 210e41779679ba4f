/*
 * Clears all PlayerPrefs when it starts and reloads StartScene when its button is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ResetButton : MonoBehaviour
{

    void Start()
    {
        PlayerPrefs.DeleteAll();

        gameObject.GetComponent<Button>().onClick.AddListener(ResetGame);
    }

    void ResetGame()
    {
        SceneManager.LoadScene("StartScene");
    }
}
