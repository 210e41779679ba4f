/*
 * Adds one to GameBehavior's ReturnMp on each click, and subtracts one again if the value read
 * back is above 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class retrunButton : MonoBehaviour
{
    public GameBehavior Retrun;

    void Start()
    {
        Retrun = GameObject.Find("GameManager").GetComponent<GameBehavior>();

        gameObject.GetComponent<Button>().onClick.AddListener(StartretrunButton);
    }

    void StartretrunButton()
    {
        Retrun.ReturnMp += 1;
        if (Retrun.ReturnMp > 1)
        {
            Retrun.ReturnMp -= 1;
        }
    }

}
