/*
 * Holds three integers set and read through link1, link2 and link3, next to a public Label Text
 * field; Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.UI;



public class PointDisplay: MonoBehaviour
{
    public Text Label;
    private int point1;
    private int point2;
    private int point3;
    // Use this for initialization
    void Start()
    {
       

    }
    public int link1
    {
        get { return point1; }
        set { point1 = value; }
    }
    public int link2
    {
        get { return point2;}
        set {point2 = value; }
    }
    public int link3
    {
        get { return point3; }
        set { point3 = value; }
    }
    
    // Update is called once per frame
    void Update()
    {
      

    }
}
