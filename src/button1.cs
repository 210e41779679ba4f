/*
 * Makes its Button switch GameLeader.RollState between 0 and 1 on each click.
 */
using UnityEngine;
using UnityEngine.UI;//ボタンを押すための処理をするときは必ず入れる
public class button1: MonoBehaviour {
    public GameLeader Attack;
    // Use this for initialization
    void Start ()
    {
       
        //ボタン
        Attack = GameObject.Find("GameLeader").GetComponent<GameLeader>();
        gameObject.GetComponent<Button>().onClick.AddListener(StartAttackButton);
    }
    private void StartAttackButton()
    {
        // Wraps at 2: a click turns 0 into 1, and turns 1 into 2, which is reset to 0.
        Attack.RollState += 1;
        if (Attack.RollState >= 2){
            Attack.RollState = 0;
        }
    }
    
}
