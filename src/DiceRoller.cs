/*
 * Controls the first of three dice. While stert is 0, the die is pinned at a fixed spot and spun;
 * once stert is above 0, its face is read from its Euler angles every frame and reported to
 * GameBehavior as deme1. A nonzero special turns the die once to a preset orientation and pushes
 * it. Setting jumpIN above 0 starts a short hop whose direction depends on the current face, and
 * each push sets GameBehavior.TimeSeconds to 0, restarting its settle wait.
 */
using UnityEngine;



public class DiceRoller: MonoBehaviour
{
    GameObject dish;
    GameObject UI;
    float Speed;
    int jump;
    float count;
    float span = 0.1f;
    Rigidbody rigid3D;
    public GameBehavior gameManager;
    /// <summary>
    /// Face passed in through special. A nonzero value makes the first released frame reorient the
    /// die once.
    /// </summary>
    int riset;
    int run;
    float delta;
    int jumpOn;
    /// <summary>
    /// Counts applications of the special turn. Nothing in this class resets it, so the turn
    /// happens at most once per instance.
    /// </summary>
    int p;
    // Use this for initialization
    void Start()
    {
        Application.targetFrameRate = 60;
        jump = 0;
        // Integer overload of Random.Range, so Speed is 5 to 19 degrees per frame.
        Speed = Random.Range(5, 20); //回転処理用
        dish = GameObject.Find("dish");
        UI = GameObject.Find("UI"); ;

        rigid3D = GetComponent<Rigidbody>();
        gameManager = GameObject.Find("GameManager").GetComponent<GameBehavior>();
    }
    public int special
    {
        get { return riset; }
        set { riset = value;}
    }
    public int stert
    {
        get { return run; }
        set { run = value; }
    }
    public int jumpIN
    {
        get { return jumpOn; }
        set { jumpOn = value; 
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Waiting state: the position is overwritten every frame, so the die stays at its start
        // spot however physics moves it, while the random spin keeps changing its orientation.
        if (run == 0)
        {
            transform.position = new
                  Vector3(1.5f, 7f, 3f);
            Speed = Random.Range(5, 20); //回転処理用

            // deltaTime is 0 while Time.timeScale is 0, so the spin stops during a pause.
            if (Time.deltaTime == 0)
            {
                Speed = 0;
            }
            transform.Rotate(Speed, 0, Speed);
        }

        if (run > 0 )
        {
            // Angles are read before the special turn below, so on that frame the reported face
            // reflects the orientation from before the turn.
            Vector3 angle = transform.eulerAngles;

            // Runs on the first released frame once special is set. A value of 1 applies no turn
            // but still gets the push of 200 along the local right axis.
            if (0 < riset && p < 1)
            {
                if (riset == 2){
                    transform.Rotate(-90f, 0, 0);
                    transform.Rotate(0, 0, 90);
                }
                if (riset == 3){
                    transform.Rotate(0, 0, 90);
                }
                if (riset == 4){
                    transform.Rotate(0, 0, -90);
                }
                if (riset == 5){
                    transform.Rotate(90, 0, 0);
                    transform.Rotate(0, 0, 90);
                }
                if (riset == 6){
                    transform.Rotate(0, 0, 180);
                }
                p++;
                rigid3D.AddForce(transform.right * 200);
            }

        // Face from orientation: x and z near 0 give 3; x between 45 and 135 gives 2; x between
        // 240 and 300 gives 5; with x near 0, z between 45 and 135 gives 1, between 135 and 225
        // gives 4, and between 225 and 315 gives 6. Angles outside these bands keep the last face.
        // Example: angles (0, y, 90) report 1.
        if (315 < angle.x || angle.x < 45)
        {
            if (315 < angle.z || angle.z < 45)
            {
                gameManager.deme1 = 3;
                jump = 3;
            }
        }

        if (45 < angle.x && angle.x < 135)
        {
            if (315 < angle.z || angle.z < 45)
            {
                gameManager.deme1 = 2;
                jump = 2;
            }
        }

        if (315 < angle.x || angle.x < 45)
        {
            if (135 < angle.z && angle.z < 225)
            {
                gameManager.deme1 = 4;
                jump = 4;
            }
        }

        if (240 < angle.x && angle.x < 300)
        {
            if (315 < angle.z || angle.z < 45)
            {
                gameManager.deme1 = 5;
                jump = 5;
            }
        }

        if (315 < angle.x || angle.x < 45)
        {
            if (45 < angle.z && angle.z < 135)
            {
                gameManager.deme1 = 1;
                    jump = 1;
            }
        }

        if (315 < angle.x || angle.x < 45)
        {
            if (225 < angle.z && angle.z < 315)
            {
                gameManager.deme1 = 6;
                jump = 6;
            }
        }

            // Hop: during span (0.1 s), the die gets up to two pushes of 150 along the axis tied
            // to its face. Once delta passes span, jumpOn, delta and count are cleared, and that
            // same frame still pushes because count is back to 0.
            if (jumpOn > 0) {
                Speed = Random.Range(5, 20); //回転処理用
                delta += Time.deltaTime;
                if (delta > span)
                {
                    jumpOn = 0;
                    delta = 0;
                    count = 0;
                }
                // Speed is zeroed after the random draw, so the Rotate below leaves this die's
                // orientation unchanged.
                Speed = 0;

                if (count < 2)
                {
                    transform.Rotate(Speed, 0, Speed);

                    switch (jump)
                    {
                        case 1:
                            rigid3D.AddForce(transform.right * 150);
                            break;
                        case 2:
                            rigid3D.AddForce(transform.forward * -150);
                            break;
                        case 3:
                            rigid3D.AddForce(transform.up * 150);
                            break;
                        case 4:
                            rigid3D.AddForce(transform.up * -150);
                            break;
                        case 5:
                            rigid3D.AddForce(transform.forward * 150);
                            break;
                        case 6:
                            rigid3D.AddForce(transform.right * -150);
                            break;
                    }
                    count += 1;
                    // Each push restarts GameBehavior's settle wait, so payouts wait for the dice
                    // to stop hopping.
                    gameManager.TimeSeconds = 0;

                }
                else
                { Debug.Log("stop"); }
            }
        }
    }
}
