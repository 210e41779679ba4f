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
    int Hp0;
    int count;



    void Start()
    {
        poze = GameObject.Find("GameLeader").GetComponent<GameLeader>();

        gameObject.GetComponent<Button>().onClick.AddListener(StartPozeButton);

        shield = PlayerPrefs.GetInt(KEY_MP);

        Hp0 = PlayerPrefs.GetInt(KEY_HP);

        count = PlayerPrefs.GetInt(KEY_COUNT);

        Debug.Log(shield);
        Debug.Log(Hp0);
        Debug.Log(count);
    }


    void StartPozeButton()
    {

        poze.PozeMode += 1;
        if (poze.PozeMode >= 2)
        {
            poze.PozeMode = 0;
        }


        PlayerPrefs.SetInt(KEY_MP, shield);
        PlayerPrefs.SetInt(KEY_HP, Hp0);
        PlayerPrefs.SetInt(KEY_COUNT, count);
        PlayerPrefs.SetInt(KEY_SCENE, 0);
        PlayerPrefs.Save();

        SceneManager.LoadScene("PozeScene");
    }
}
