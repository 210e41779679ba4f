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
    int Hp0;
    int count;
    int intb;



    void Start()
    {
        poze = GameObject.Find("GameChamder").GetComponent<GameChamder>();

        gameObject.GetComponent<Button>().onClick.AddListener(StartPoze2Button);

        shield = PlayerPrefs.GetInt(KEY_MP);

        Hp0 = PlayerPrefs.GetInt(KEY_HP);

        count = PlayerPrefs.GetInt(KEY_COUNT);

        intb = PlayerPrefs.GetInt(KEY_TIME);

        Debug.Log(intb);

        Debug.Log(shield);
        Debug.Log(Hp0);
        Debug.Log(count);
    }


    void StartPoze2Button()
    {

        poze.Paused += 1;
        if (poze.Paused >= 2)
        {
            poze.Paused = 0;
        }


        PlayerPrefs.SetInt(KEY_MP, shield);
        PlayerPrefs.SetInt(KEY_HP, Hp0);
        PlayerPrefs.SetInt(KEY_COUNT, count);
        PlayerPrefs.SetInt(KEY_TIME, intb);
        PlayerPrefs.SetInt(KEY_SCENE, 1);
        PlayerPrefs.Save();

        SceneManager.LoadScene("PozeScene");
    }
}
