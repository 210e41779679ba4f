/*
 * Runs a timed level. It counts whole seconds into time; after more than span of them it raises
 * level, saves it and reloads GameScene, or loads ClearScene once level passes 8 with HP left.
 * Each frame it copies level into mobGenerater.level, charges stored damage minus MP against HP,
 * and loads OverScene when HP reaches 0. MP, HP, level and time are read from PlayerPrefs in Start
 * and written back, so progress carries across each scene reload. A nonzero Paused freezes
 * Time.timeScale and saves all four values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class GameChamder: MonoBehaviour
{
    int span = 10;      //レベルが上がるまでの時間
    int level = 1;    //レベルIN
    int damege;       //ダメージを受ける
    int charge;        //反射する
    int shield;     //持ちポイント
    int hp;        //体力の数値
    public mobGenerater mobP;
    float delta;     //カウントの帰着点
    int time;           //時間経過のin入れ用
    int seconds;
    readonly string KEY_MP = "MP";  //持ちポイントを読み込む
    readonly string KEY_HP = "HP";  //体力を読み込む
    readonly string KEY_COUNT = "count";//何を保存するか
    readonly string KEY_TIME = "time";//何を保存するか
    public int poze1;
    

    void Start()
    {
        mobP = GameObject.Find("mobGenerater").GetComponent<mobGenerater>();
        // GetInt without a default returns 0 for a missing key, so HP must already be saved;
        // otherwise the first Update finds hp at 0 and loads OverScene.
        shield = PlayerPrefs.GetInt(KEY_MP);//データ詰め込み
        hp = PlayerPrefs.GetInt(KEY_HP);
        level = PlayerPrefs.GetInt(KEY_COUNT);
        time = PlayerPrefs.GetInt(KEY_TIME);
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
        get { return charge; }
        set { charge = value; }
    }
    private void OnGUI()
    {
        GUI.skin.GetStyle("Box").fontSize = 50;
        GUI.Box(new Rect(100, 88, 400, 60), "TIME :" + time);
        GUI.Box(new Rect(100, 158, 400, 60), "LV :" + level);
        GUI.Box(new Rect(100, 238, 400, 60), "HP :" + hp );
        GUI.Box(new Rect(100, 308, 400, 60), "MP :" + shield );
    }
    void Update()
    {
        // Levels 0 to 8 are passed on unchanged; any other level leaves mobGenerater.level as it
        // was.
        switch (level) {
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
        // seconds is 1 only on the frame where delta reaches a full second, which then resets
        // delta. Example: frames at 0.5 and 0.98 add nothing, and the frame at 1.01 adds 1.
        seconds = Mathf.FloorToInt(delta);
        time += seconds; if (delta > 1) { delta = 0;seconds = 0; }
        PlayerPrefs.SetInt(KEY_TIME, time);
        PlayerPrefs.Save();
        // time must pass 10, so each level lasts 11 counted seconds. Saving before the load lets
        // Start resume at the new level.
        if (time > span) 
        { time= 0;
            level += 1;
            PlayerPrefs.SetInt(KEY_TIME, time);
            PlayerPrefs.SetInt(KEY_COUNT, level);
            PlayerPrefs.Save();
            if (level > 8&&hp>0)
            { SceneManager.LoadScene("ClearScene"); }
            else{SceneManager.LoadScene("GameScene");}
            
        }
        Debug.Log(hp);
        //HPカウント処理
        if (shield <= damege) //ガード < ダメージ
            {
                hp -= (damege - shield);
                damege = 0;
            
            PlayerPrefs.SetInt(KEY_HP, hp);
            PlayerPrefs.Save();
            if (hp <= 0)
            {

                Debug.Log("GameOver");
                // Wipes every saved key, MP included, before the game-over scene.
                PlayerPrefs.DeleteAll();
                SceneManager.LoadScene("OverScene");
            }
        }
        // Any nonzero Paused value stops scaled time. Update keeps running, but deltaTime becomes
        // 0, so the level timer stops.
        if (poze1 == 0)
        {
            Time.timeScale = 1;
        }
        else
        {
            Time.timeScale = 0;
            PlayerPrefs.SetInt(KEY_MP, shield);
            PlayerPrefs.SetInt(KEY_HP, hp);
            PlayerPrefs.SetInt(KEY_COUNT, level);
            PlayerPrefs.SetInt(KEY_TIME, time);
            PlayerPrefs.Save();
        }
    }
    
}
