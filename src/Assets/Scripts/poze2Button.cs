/*
 * Takes a snapshot of the MP, HP, count and time PlayerPrefs at Start. A click adds one to
 * GameChamder's Paused and sets it to 0 once it reads 2 or more, writes the snapshot back with
 * scene set to 1, saves, and loads PozeScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class poze2Button : MonoBehaviour
{
    public GameChamder poze;

    const string KEY_MP = "MP";
    const string KEY_HP = "HP";
    const string KEY_COUNT = "count";
    const string KEY_SCENE = "scene";
    const string KEY_TIME = "time";

    int shield;
    int hp;
    int level;
    int time;



    void Start()
    {
        poze = GameObject.Find("GameChamder").GetComponent<GameChamder>();

        gameObject.GetComponent<Button>().onClick.AddListener(StartPoze2Button);

        // GetInt returns 0 for a missing key, so an absent value is saved back as 0.
        shield = PlayerPrefs.GetInt(KEY_MP);

        hp = PlayerPrefs.GetInt(KEY_HP);

        level = PlayerPrefs.GetInt(KEY_COUNT);

        time = PlayerPrefs.GetInt(KEY_TIME);

        Debug.Log(time);

        Debug.Log(shield);
        Debug.Log(hp);
        Debug.Log(level);
    }


    void StartPoze2Button()
    {

        poze.Paused += 1;
        if (poze.Paused >= 2)
        {
            poze.Paused = 0;
        }


        // These are the values read at Start, so any later change to these keys is overwritten
        // here.
        PlayerPrefs.SetInt(KEY_MP, shield);
        PlayerPrefs.SetInt(KEY_HP, hp);
        PlayerPrefs.SetInt(KEY_COUNT, level);
        PlayerPrefs.SetInt(KEY_TIME, time);
        PlayerPrefs.SetInt(KEY_SCENE, 1);
        PlayerPrefs.Save();

        SceneManager.LoadScene("PozeScene");
    }
}
