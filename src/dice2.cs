/*
 * Controls the second die and reports its face to GameBehavior as deme2. While stert is 0, it is
 * pinned at (3, 7, 4) and spun randomly; once stert is above 0, its face is read from its Euler
 * angles every frame. A nonzero special turns it once to a preset orientation and pushes it with
 * 200. Setting jumpIN above 0 starts a hop lasting span, with up to two face-dependent pushes,
 * each of which sets GameBehavior.TimeSeconds to 0.
 */
using UnityEngine;



public class dice2: MonoBehaviour
{
    GameObject dish;
    GameObject UI;
    float Speed;
    int jump;
    int jumpOn;
    float count;
    /// <summary>
    /// Hop length in seconds, twice that of the first die.
    /// </summary>
    float span = 0.2f;
    Rigidbody rigid3D;
    public GameBehavior gameManager;
    int riset;
    float delta;
    /// <summary>
    /// 0 keeps the die in its waiting spin; any positive value releases it.
    /// </summary>
    int run;
    /// <summary>
    /// Counts applications of the special turn. Nothing here resets it, so the turn runs at most
    /// once per instance.
    /// </summary>
    int p;
    // Use this for initialization
    void Start()
    {
        Application.targetFrameRate = 60;
        jump = 0;
        Speed = Random.Range(5, 20); //回転処理用
        dish = GameObject.Find("dish");
        UI = GameObject.Find("UI"); ;

        rigid3D = GetComponent<Rigidbody>();
        gameManager = GameObject.Find("GameManager").GetComponent<GameBehavior>();
    }
    public int special
    {
        get { return riset; }
        set { riset = value; }
    }
    public int stert
    {
        get { return run; }
        set { run = value; }
    }
    public int jumpIN
    {
        get { return jumpOn; }
        set { jumpOn = value; }
    }
    // Update is called once per frame
    void Update()
    {
      
        // The position is overwritten every frame, so the die stays at its start spot while the
        // random spin keeps changing its orientation.
        if (run == 0)
        {
            transform.position = new
                  Vector3(3f, 7f, 4f);
            Speed = Random.Range(5, 20); //回転処理用
            // deltaTime is 0 while Time.timeScale is 0, so the spin stops during a pause.
            if (Time.deltaTime == 0)
            {
                Speed = 0;
            }
            transform.Rotate(Speed, 0, Speed);
        }
        if (run > 0)
        {
            // Runs on the first released frame with special set. A value of 1 applies no turn but
            // still gets the push.
            if (0 < riset && p < 1)
            {
                // Each preset turn is applied in local axes by Transform.Rotate; values outside 2
                // to 6 apply none.
                if (riset == 2)
                {
                    transform.Rotate(-90f, 0, 0);
                    transform.Rotate(0, 0, 90);
                }
                if (riset == 3)
                {
                    transform.Rotate(0, 0, 90);
                }
                if (riset == 4)
                {
                    transform.Rotate(0, 0, -90);
                }
                if (riset == 5)
                {
                    transform.Rotate(90, 0, 0);
                    transform.Rotate(0, 0, 90);
                }
                if (riset == 6)
                {
                    transform.Rotate(0, 0, 180);
                }
                p++;
                rigid3D.AddForce(transform.right * 200);
            }
            // Read after the special turn, so this frame's face already reflects it.
            Vector3 angle = transform.eulerAngles;
            // Face from orientation: x and z near 0 give 3; x between 45 and 135 gives 2; x
            // between 240 and 300 gives 5; with x near 0, z between 45 and 135 gives 1, between
            // 135 and 225 gives 4, and between 225 and 315 gives 6. Other angles keep the last
            // face. Example: angles (0, y, 180) report 4.
            if (315 < angle.x || angle.x < 45)
            {
                if (315 < angle.z || angle.z < 45)
                {
                    gameManager.deme2 = 3;
                    jump = 3;
                }
            }

            if (45 < angle.x && angle.x < 135)
            {
                if (315 < angle.z || angle.z < 45)
                {
                    gameManager.deme2 = 2;
                    jump = 2;
                }
            }

            if (315 < angle.x || angle.x < 45)
            {
                if (135 < angle.z && angle.z < 225)
                {
                    gameManager.deme2 = 4;
                    jump = 4;
                }
            }

            if (240 < angle.x && angle.x < 300)
            {
                if (315 < angle.z || angle.z < 45)
                {
                    gameManager.deme2 = 5;
                    jump = 5;
                }
            }

            if (315 < angle.x || angle.x < 45)
            {
                if (45 < angle.z && angle.z < 135)
                {
                    gameManager.deme2 = 1;
                    jump = 1;
                }
            }

            if (315 < angle.x || angle.x < 45)
            {
                if (225 < angle.z && angle.z < 315)
                {
                    gameManager.deme2 = 6;
                    jump = 6;
                }
            }

            // Hop: within span (0.2 s), at most two pushes of 150 along the face's axis. When
            // delta passes span, jumpOn, delta and count are cleared, and that frame still pushes
            // because count is back to 0.
            if (jumpOn > 0)
            {
                delta += Time.deltaTime;
                        // Speed is redrawn every hop frame and used by the Rotate below, so this
                        // die also tumbles while it is pushed.
                        Speed = Random.Range(5, 20); //回転処理用
                if (delta > span)
                {
                    jumpOn = 0;
                    delta = 0;
                    count = 0;
                }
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
                    Debug.Log("jump:1");
                    Debug.Log(count);
                    // Each push restarts GameBehavior's settle wait before count advances.
                    gameManager.TimeSeconds = 0;
                    count += 1;
                }
                else
                { Debug.Log("stop"); }
            }
        }
    }
}
