/*
 * Clears all PlayerPrefs as soon as it starts, then quits the application when its button is
 * clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class QuitButton : MonoBehaviour
{

    void Start()
    {
        PlayerPrefs.DeleteAll();

        gameObject.GetComponent<Button>().onClick.AddListener(EndGame);
    }

    void EndGame()
    {
        Application.Quit();
    }
}
