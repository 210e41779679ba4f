/*
 * On each click of its Button, sets GameLeader.HpTrade to 1. The GameLeader object must exist when
 * Start runs.
 */
using UnityEngine;
using UnityEngine.UI;//ボタンを押すための処理をするときは必ず入れる
public class DownButton : MonoBehaviour {
    public GameLeader Down;
    // Use this for initialization
    void Start ()
    {

        //ボタン
        Down = GameObject.Find("GameLeader").GetComponent<GameLeader>();
        gameObject.GetComponent<Button>().onClick.AddListener(StartDownButton);
    }
    private void StartDownButton()
    {
        Down.HpTrade = 1;
    }
   
}
