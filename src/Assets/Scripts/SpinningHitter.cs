/*
 * Spins its object by one degree on x and z each frame and adds one to GameChamder's Charge on
 * every 3D collision.
 */
using UnityEngine;

public class SpinningHitter : MonoBehaviour
{
    //Script
    public GameChamder gameChamder;

    void Start()
    {
        Application.targetFrameRate = 60;

        gameChamder = GameObject.Find("GameChamder").GetComponent<GameChamder>();
    }

    void OnCollisionEnter(Collision collision)
    {
        Debug.Log("Hit1");
        gameChamder.Charge += 1;
    }

    // Update is called once per frame
    void Update()
    {
        // The rotation is per frame and not scaled by deltaTime, so it keeps turning while
        // Time.timeScale is 0.
        this.transform.Rotate(1f, 0f, 1f);

        if (Time.deltaTime == 0)
        {
            this.transform.Rotate(0f, 0f, 0f);
        }
    }


}
