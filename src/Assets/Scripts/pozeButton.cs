/*
 * Takes a snapshot of the MP, HP and count PlayerPrefs at Start. A click toggles GameLeader's
 * PozeMode between 0 and 1, writes the snapshot back with scene set to 0, saves, and loads
 * PozeScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class pozeButton : MonoBehaviour
{
    public GameLeader poze;

    const string KEY_MP = "MP";
    const string KEY_HP = "HP";
    const string KEY_COUNT = "count";
    const string KEY_SCENE = "scene";

    int shield;
    int hp;
    int level;



    void Start()
    {
        poze = GameObject.Find("GameLeader").GetComponent<GameLeader>();

        gameObject.GetComponent<Button>().onClick.AddListener(StartPozeButton);

        shield = PlayerPrefs.GetInt(KEY_MP);

        hp = PlayerPrefs.GetInt(KEY_HP);

        level = PlayerPrefs.GetInt(KEY_COUNT);

        Debug.Log(shield);
        Debug.Log(hp);
        Debug.Log(level);
    }


    void StartPozeButton()
    {

        poze.PozeMode += 1;
        if (poze.PozeMode >= 2)
        {
            poze.PozeMode = 0;
        }


        // HP here is the value read at Start, and it replaces whatever GameLeader has saved since.
        PlayerPrefs.SetInt(KEY_MP, shield);
        PlayerPrefs.SetInt(KEY_HP, hp);
        PlayerPrefs.SetInt(KEY_COUNT, level);
        PlayerPrefs.SetInt(KEY_SCENE, 0);
        PlayerPrefs.Save();

        SceneManager.LoadScene("PozeScene");
    }
}
