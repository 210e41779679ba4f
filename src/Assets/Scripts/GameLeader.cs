/*
 * Holds the player's HP in point, which is loaded from PlayerPrefs under "HP" and saved there on
 * every GUI pass, and links the UI buttons, the three dice and GameBehavior. RollState sets
 * control; HpTrade only trades while control is 0, and Update uses control each frame to push
 * stert and jumpIN into the dice. PozeMode drives Time.timeScale in OnGUI.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class GameLeader : MonoBehaviour
{
    //Script
    public GameBehavior gameManager;
    public DiceRoller Chance1;
    public dice2 Chance2;
    public dice3 Chance3;


    public int point = 1000;

    public int hppoint = 0;

    public int pointmain;
    public int pointsub;
    public int pointsurd;
    public int house;
    public int poze1;

    public int control;

    const string KEY_HP = "HP";


    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameBehavior>();
        Chance1 = GameObject.Find("dice").GetComponent<DiceRoller>();
        Chance2 = GameObject.Find("dice2").GetComponent<dice2>();
        Chance3 = GameObject.Find("dice3").GetComponent<dice3>();

        // The field's current value serves as the default when no HP has been saved.
        point = PlayerPrefs.GetInt(KEY_HP, point);

        house = 0;

        hppoint = 0;
    }

    public int PozeMode
    {
        get { return poze1; }
        set { poze1 = value; }

    }


    /// <summary>
    /// Setting 1 spends 50 HP and setting 0 gains 50, but only while control is 0. hppoint counts
    /// net trades and is kept within -4 to 4: from 1000, four spends give 800 with hppoint at 4,
    /// and a fifth spend is ignored.
    /// </summary>
    public int HpTrade
    {
        get { return pointmain; }
        set
        {
            pointmain = value;

            if (pointmain == 1)
            {
                if (control == 0)
                {
                    if (point >= 0)
                    {
                        if (hppoint < 4)
                        {
                            point -= 50;
                            hppoint += 1;

                            gameManager.MpTrade = 1;
                        }

                    }

                }
            }

            if (pointmain == 0)
            {
                if (control == 0)
                {
                    // The limit is checked before adding, so 1000 can become 1050.
                    if (point <= 1000)
                    {
                        if (hppoint > -4)
                        {
                            point += 50;
                            hppoint -= 1;

                            gameManager.MpTrade = 2;
                        }

                    }

                }

            }
        }
    }

    public int RollState
    {
        get { return pointsub; }
        set
        {
            pointsub = value;
            control = pointsub;
        }

    }

    /// <summary>
    /// The getter returns the stored value, which Update's case 0 does not clear; that case only
    /// zeroes the copies held by the dice.
    /// </summary>
    public int jumpIN
    {
        get { return pointsurd; }
        set
        {
            pointsurd = value;
            Chance1.jumpIN = pointsurd;
            Chance2.jumpIN = pointsurd;
            Chance3.jumpIN = pointsurd;
        }
    }

    void OnGUI()
    {
        //Font
        GUI.skin.GetStyle("Box").fontSize = 50;

        GUI.Box(new Rect(300, 88, 400, 60), "HP: " + point.ToString());
        // OnGUI can run more than once per frame, so HP is written and saved on each pass.
        PlayerPrefs.SetInt(KEY_HP, point);
        PlayerPrefs.Save();

        // Any nonzero poze1 pauses the game by setting Time.timeScale to 0.
        if(poze1 == 0)
        {
            Time.timeScale = 1;
        }
        else
        {
            Time.timeScale = 0;
        }
    }

    public int Bonus
    {
        get { return house; }
        set
        {
            house = value;

            // A bonus of zero or less is stored but adds nothing.
            if(house > 0)
            {
                point += house;
            }

        }
    }


    // Update is called once per frame
    void Update()
    {
        // Values of control other than 0 and 1 leave the dice and GameBehavior untouched.
        switch(control)
        {
            case 0:

                Chance1.stert = 0;
                Chance2.stert = 0;
                Chance3.stert = 0;

                Chance1.jumpIN = 0;
                Chance2.jumpIN = 0;
                Chance3.jumpIN = 0;

                gameManager.pointriset = 0;

                Debug.Log(control);

                break;


            case 1:


                Chance1.stert = 1;
                Chance2.stert = 1;
                Chance3.stert = 1;

                Debug.Log(control);


                break;
        }
    }
}
