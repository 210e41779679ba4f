using UnityEngine;
using UnityEngine.SceneManagement;



public class GameChamder: MonoBehaviour
{
    int span = 10;      //レベルが上がるまでの時間
    int count = 1;    //レベルIN
    int damege;       //ダメージを受ける
    int chach;        //反射する
    int shield;     //持ちポイント
    int Hp0;        //体力の数値
    public mobGenerater mobP;
    float delta;     //カウントの帰着点
    int inta;           //時間経過のin入れ用
    int intb;
    readonly string KEY_MP = "MP";  //持ちポイントを読み込む
    readonly string KEY_HP = "HP";  //体力を読み込む
    readonly string KEY_COUNT = "count";//何を保存するか
    readonly string KEY_TIME = "time";//何を保存するか
    public int poze1;
    

    void Start()
    {
        mobP = GameObject.Find("mobGenerater").GetComponent<mobGenerater>();
        shield = PlayerPrefs.GetInt(KEY_MP);//データ詰め込み
        Hp0 = PlayerPrefs.GetInt(KEY_HP);
        count = PlayerPrefs.GetInt(KEY_COUNT);
        inta = PlayerPrefs.GetInt(KEY_TIME);
    }
    public int Paused
    {
        get { return poze1; }
        set {
            poze1 = value;
        }
    }
    public int MobDamage
    {
        get { return damege; }
        set {
            damege = value;
        }
    }
    public int Charge
    {
        get { return chach; }
        set { chach = value; }
    }
    private void OnGUI()
    {
        GUI.skin.GetStyle("Box").fontSize = 50;
        GUI.Box(new Rect(100, 88, 400, 60), "TIME :" + inta);
        GUI.Box(new Rect(100, 158, 400, 60), "LV :" + count);
        GUI.Box(new Rect(100, 238, 400, 60), "HP :" + Hp0 );
        GUI.Box(new Rect(100, 308, 400, 60), "MP :" + shield );
    }
    void Update()
    {
        switch (count) {
            case 0:
                mobP.level = 0;
                break;
            case 1:
                mobP.level = 1;
                break;
            case 2:
                mobP.level = 2;
                break;
            case 3:
                mobP.level = 3;
                break;
            case 4:
                mobP.level = 4;
                break;
            case 5:
                mobP.level = 5;
                break;
            case 6:
                mobP.level = 6;
                break;
            case 7:
                mobP.level = 7;
                break;
            case 8:
                mobP.level = 8;
                break;
        }
        //時間経過
        delta += Time.deltaTime;
        intb = Mathf.FloorToInt(delta);
        inta += intb; if (delta > 1) { delta = 0;intb = 0; }
        PlayerPrefs.SetInt(KEY_TIME, inta);
        PlayerPrefs.Save();
        if (inta > span) 
        { inta= 0;
            count += 1;
            PlayerPrefs.SetInt(KEY_TIME, inta);
            PlayerPrefs.SetInt(KEY_COUNT, count);
            PlayerPrefs.Save();
            if (count > 8&&Hp0>0)
            { SceneManager.LoadScene("ClearScene"); }
            else{SceneManager.LoadScene("GameScene");}
            
        }
        Debug.Log(Hp0);
        //HPカウント処理
        if (shield <= damege) //ガード < ダメージ
            {
                Hp0 -= (damege - shield);
                damege = 0;
            
            PlayerPrefs.SetInt(KEY_HP, Hp0);
            PlayerPrefs.Save();
            if (Hp0 <= 0)
            {

                Debug.Log("GameOver");
                PlayerPrefs.DeleteAll();
                SceneManager.LoadScene("OverScene");
            }
        }
        if (poze1 == 0)
        {
            Time.timeScale = 1;
        }
        else
        {
            Time.timeScale = 0;
            PlayerPrefs.SetInt(KEY_MP, shield);
            PlayerPrefs.SetInt(KEY_HP, Hp0);
            PlayerPrefs.SetInt(KEY_COUNT, count);
            PlayerPrefs.SetInt(KEY_TIME, inta);
            PlayerPrefs.Save();
        }
    }
    
}
