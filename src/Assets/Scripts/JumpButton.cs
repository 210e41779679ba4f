/*
 * Each click raises GameLeader's jumpIN by one, then steps it back if it passed 1, so it always
 * ends at 1. The intermediate value 2 is still forwarded to the dice.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class JumpButton : MonoBehaviour
{
    //Script
    public GameLeader Jump;


    void Start()
    {
        Jump = GameObject.Find("GameLeader").GetComponent<GameLeader>();

        gameObject.GetComponent<Button>().onClick.AddListener(StartJumpButton);
    }

    void StartJumpButton()
    {
        Jump.jumpIN += 1;
        if (Jump.jumpIN > 1)
        {
            Jump.jumpIN -= 1;
        }
    }

}
