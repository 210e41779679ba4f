/*
 * Once RiseLevel is set above 0, places the object's z at speed each frame while halving speed, so
 * z settles at 0 after a few frames.
 */
using UnityEngine;



public class camera : MonoBehaviour
{
    int riseLevel;
    float speed = 0.15f;
    // Use this for initialization
    void Start(){

        
     }
    public int RiseLevel
    {
        get { return riseLevel; }
        set {   riseLevel = value; Debug.Log("cameraIN");}
    }
    // Update is called once per frame
    void Update()
    {
        if (riseLevel > 0)
        {
            // Sets z rather than adding to it: z goes 0.15, 0.075, 0.0375, 0.01875, then 0 once
            // speed drops below 0.01.
            transform.position = new Vector3(transform.position.x, transform.position.y, speed);
            speed /= 2;
            if (speed < 0.01)
            {
                speed = 0f;
            }

        }
    }
}
