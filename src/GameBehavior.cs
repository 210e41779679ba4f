/*
 * Keeps the MP total for a round of three dice and pays it out once the dice settle. The dice
 * write their faces into deme1, deme2 and deme3, and the catcher raises CaughtCount on each
 * collision. While a die is being pushed, it sets TimeSeconds to 0, which restarts the wait timer
 * delta. Once CaughtCount passes 3, OnGUI waits until delta exceeds span, applies a multiplier
 * chosen from the three faces and advances count; a later call then sees count at 1, saves MP and
 * loads GardScene. MP is read from and written to PlayerPrefs under KEY_MP, so it carries across
 * scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class GameBehavior: MonoBehaviour
{
    /// <summary>
    /// Last face reported by each die, 0 until that die reports.
    /// </summary>
    int score1, score2, score3;
    int point = 100;
    /// <summary>
    /// Holds MP while a no-pair roll zeroes it, so it can be restored if a reroll is granted.
    /// </summary>
    int point2;
    int mpTrade;
    public string labelText = "出目";
    /// <summary>
    /// The wait restarts whenever a die sets TimeSeconds to 0, so the 9 seconds count from the last
    /// push.
    /// </summary>
    float span = 9;//出目を表示する時間
    /// <summary>
    /// Looked up by object name in Start; special on each die is set only by the reroll branch in
    /// OnGUI.
    /// </summary>
    public DiceRoller Chance1;
    public dice2 Chance2;
    public dice3 Chance3;
    int riset;
    int diceget;
    /// <summary>
    /// Settlement stage: 0 while waiting, 1 after a payout, which makes the next OnGUI call load
    /// GardScene. pointriset can also set it directly.
    /// </summary>
    int count;
    int returnMp;
    public PointDisplay pointIN1;
    public PointDisplay pointIN2;
    public PointDisplay pointIN3;
    int chance;
    /// <summary>
    /// Net number of MP trades, kept between -4 and 4 by MpTrade.
    /// </summary>
    int mpcount;
    float delta;
    public GameLeader gameLeader;
    readonly string KEY_MP = "MP";  //何を保存するか

    void Start()
    {
        // Each named object must exist in the scene, because Find returns null otherwise and
        // GetComponent would then fail.
        Chance1 = GameObject.Find("dice").GetComponent<DiceRoller>();
        Chance2 = GameObject.Find("dice2").GetComponent<dice2>();
        Chance3 = GameObject.Find("dice3").GetComponent<dice3>();
        gameLeader = GameObject.Find("GameLeader").GetComponent<GameLeader>();

        // Falls back to the initial 100 when no MP has been saved yet.
        point = PlayerPrefs.GetInt(KEY_MP, point);//データ詰め込み
       mpcount = 0;
        count = 0;
    }
    /// <summary>
    /// A value of 1 adds 50 MP and a value of 2 removes 50, each allowed only while the net trade
    /// count stays within 4; any other value is only stored. Example: starting from 100, five sets
    /// of 1 give 300, because the fifth finds mpcount at 4. Each applied trade is saved at once.
    /// </summary>
    public int MpTrade
    {
        get { return mpTrade; }
        set { mpTrade = value;
            if (mpTrade == 1 && mpcount < 4)
            { point += 50; mpcount+=1;
                 PlayerPrefs.SetInt(KEY_MP, point);
                 PlayerPrefs.Save();

            }
            if (mpTrade == 2 && mpcount > -4)
            { point -= 50; mpcount -= 1;PlayerPrefs.SetInt(KEY_MP, point);
                PlayerPrefs.Save();
            }
        }
    }
    /// <summary>
    /// Also copies the value into delta. The dice set it to 0 on every push to restart the settle
    /// wait; a value above 9 would make the next OnGUI call end the wait without a payout.
    /// </summary>
    public int TimeSeconds
    {
        get { return riset; }
        set {
            riset = value;
            delta = riset;
        }
    }
    public int deme1
    {
        get { return score1; }
        set {
            score1 = value;
        }
    }
    public int deme2
    {
        get { return score2; }
        set
        {
            score2 = value;
        }
    }
    public int deme3
    {
        get { return score3; }
        set
        {
            score3 = value;
        }
    }
    /// <summary>
    /// Raised by the catcher on each collision. OnGUI starts settling only once it exceeds 3.
    /// </summary>
    public int CaughtCount
    {
        get { return diceget; }
        set
        {
            diceget = value;
        }
    }
    /// <summary>
    /// Sets the settlement stage directly and restarts the wait; setting it to 0 reopens settling
    /// for another payout.
    /// </summary>
    public int pointriset
    {
        get { return count; }
        set {
            count = value;
            delta = 0;
        }
    }
    /// <summary>
    /// Any set, whatever the value, hands the current MP to GameLeader.Bonus and then zeroes MP,
    /// which OnGUI saves on its next call.
    /// </summary>
    public int ReturnMp
    {
        get { return returnMp; }
        set
        {
            returnMp = value;
            gameLeader.Bonus = point;
            point = 0;
        }
    }
    /// <summary>
    /// Draws the faces and MP, then runs the settlement below. All payout timing advances here by
    /// adding Time.deltaTime to delta, not in Update.
    /// </summary>
    private void OnGUI()
    {
        GUI.skin.GetStyle("Box").fontSize = 50;
        GUI.Box(new Rect(125, 135, 120, 70), score1 + " " + score2 + " " + score3);
        GUI.Box(new Rect(300, 158, 400, 60), "MP:" + point);
        // MP is saved on every call, so changes from MpTrade, ReturnMp or a payout persist even
        // without a scene change.
        PlayerPrefs.SetInt(KEY_MP, point);
        PlayerPrefs.Save();
        // Nothing is settled until more than three catches have been counted.
        if (diceget > 3)
        {
            // A payout happened on an earlier call: reset the stage, load GardScene and persist
            // MP.
            if (count == 1)
            {
                count = 0;
                SceneManager.LoadScene("GardScene");
                PlayerPrefs.SetInt(KEY_MP, point);
                PlayerPrefs.Save();
            }

            if (count < 1)
            {
                // Ends the wait without changing MP when delta has already been pushed past span
                // from outside, for example by TimeSeconds.
                if (delta > span) { delta = 0; count++;
                    Debug.Log("Set!");
                }
                // Three of a kind: three ones multiply MP by 5, and any other triple from 2 to 6
                // multiplies it by 3. Example: 100 MP with 4-4-4 becomes 300 once delta passes 9
                // seconds.
                if (score1 == score2 && score1 == score3)
                {
                    if (score1 == 1) {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * 5;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    if (score1 > 1 && score1 < 7)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * 3;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                }
                // Same triple condition as the block above, tested from score2's side, so a triple
                // also adds to delta here.
                if (score2 == score1 && score2 == score3)
                {
                    if (score2 == 1) {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = (point * 5);
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    if (score2 > 1 && score2 < 7)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * 3;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                }
                // Exactly one pair, in any of the three positions: MP is kept unchanged and only
                // the wait and stage advance.
                if (score1 == score2 && score1 != score3)
                {
                    delta += Time.deltaTime;
                    if (delta > span)
                    {
                        point = point;
                        delta = 0;
                        count++;
                        Debug.Log("Set!");
                    }
                }

                if (score1 == score3 && score1 != score2)
                {
                    delta += Time.deltaTime;
                    if (delta > span)
                    {
                        point = point;
                        delta = 0;
                        count++;
                        Debug.Log("Set!");
                    }
                }

                if (score2 == score3 && score1 != score2)
                {
                    delta += Time.deltaTime;
                    if (delta > span)
                    {
                        point = point;
                        delta = 0;
                        count++;
                        Debug.Log("Set!");

                    }
                }
                // All faces differ: any order of 4, 5 and 6 doubles MP, any order of 1, 2 and 3
                // negates it (200 becomes -200), and every other spread falls to the last branch.
                if (score1 != score2 && score1 != score3 && score2 != score3) {
                    if (score1 == 4 && score2 == 5 && score3 == 6)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * 2;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    else if (score1 == 4 && score2 == 6 && score3 == 5)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * 2;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    else if (score1 == 5 && score2 == 4 && score3 == 6)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * 2;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    else if (score1 == 5 && score2 == 6 && score3 == 4)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * 2;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    else if (score1 == 6 && score2 == 4 && score3 == 5)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * 2;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    else if (score1 == 6 && score2 == 5 && score3 == 4)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * 2;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    else if (score1 == 1 && score2 == 2 && score3 == 3)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * -1;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    else if (score1 == 1 && score2 == 3 && score3 == 2)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * -1;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    else if (score1 == 2 && score2 == 1 && score3 == 3)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * -1;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    else if (score1 == 2 && score2 == 3 && score3 == 1)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * -1;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    else if (score1 == 3 && score2 == 1 && score3 == 2)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * -1;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    else if (score1 == 3 && score2 == 2 && score3 == 1)
                    {
                        delta += Time.deltaTime;
                        if (delta > span)
                        {
                            point = point * -1;
                            delta = 0;
                            count++;
                            Debug.Log("Set!");
                        }
                    }
                    else {
                    
                    // Any other spread of three different faces: after the wait, MP drops to 0 and
                    // its old value is kept in point2.
                    delta += Time.deltaTime;
                    if (delta > span)
                    {
                        point2 = point;
                        point =0;
                        delta = 0;
                        count++;
                        Debug.Log("Set!");
                        // Random.Range with ints excludes the upper bound, so chance runs from 0
                        // to 19 and the reroll below is granted for 6 of those 20 values.
                        chance = Random.Range(0, 20);
                        Debug.Log(chance);
                        if (chance<6)
                        {
                            // Passes each die its own face through special, restores MP and sets
                            // count back to 0 for another settlement. Without the reroll, MP stays
                            // 0 and the next call loads GardScene.
                            Chance1.special = score1;
                            Chance2.special = score2;
                            Chance3.special = score3;
                            point = point2;
                            delta = 0;
                            count = 0;
                        }
                    }
                    
                    }
                }
            }
            
        }
        Debug.LogFormat("point: {0}", point);
    }
}
