/*
 * A Rigidbody platform that jumps when Space is pressed and reports each collision to GameBehavior
 * as a catch. Its jump count and catch count are the only state it keeps.
 */
using UnityEngine;



public class CatchPlate: MonoBehaviour
{
    float jumpForce = 300;
    Rigidbody rigid3D;
    float count;
    public GameBehavior gameManager;

    // Use this for initialization
    void Start()
    {
        Application.targetFrameRate = 60;
        rigid3D = GetComponent<Rigidbody>();
        // The GameManager object must exist when Start runs, since Find returns null otherwise.
        gameManager = GameObject.Find("GameManager").GetComponent<GameBehavior>();
    }
    void OnCollisionEnter(Collision collision)
    {
        Debug.Log("キャッチ");
        // Any collision counts, whatever it touches. GameBehavior starts settling only after the
        // fourth one.
        gameManager.CaughtCount += 1;
    }   // Update is called once per frame
    void Update()
    {
       
        if (Input.GetKeyDown(KeyCode.Space))
        {
           count += 1;
           Debug.Log("jump");
            // Only presses one to three push upward. From the fourth press on, jumpForce is set to
            // 0 and stays 0.
            if (count < 4)
            {
                rigid3D.AddForce(transform.up * jumpForce);
            }
            else { jumpForce = 0f; }
        }
    }
}
