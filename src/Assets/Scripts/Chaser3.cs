/*
 * Homes toward the fixed point (1, 3.2) rather than toward kore's position, stepping one twentieth
 * of the remaining offset per frame. Within 15 units it destroys itself and passes its damage to
 * GameChamder's MobDamage.
 */
using UnityEngine;

public class Chaser3 : MonoBehaviour
{
    //Script
    public GameChamder gameChamder;

    private GameObject kore;

    public int damegepoint;

    private float p1x, p1y, p2x, p2y, p3x, p3y;



    // Start is called before the first frame update
    void Start()
    {
        kore = GameObject.Find("kore");
        gameChamder = GameObject.Find("GameChamder").GetComponent<GameChamder>();

        // Damage is 100 to 149, since the upper bound is exclusive.
        this.damegepoint = UnityEngine.Random.Range(100, 150);
    }



    void Update()
    {
        Vector2 p1 = this.transform.position;
        Vector2 p2 = new Vector3(1f, 3.2f, 0f);
        this.p1x = p1.x; this.p1y = p1.y; this.p2x = p2.x; this.p2y = p2.y;

        // From a distance of 40, not on the target's row or column, the gap shrinks by 5% per
        // frame (40, 38, 36.1, ...) and drops below 15 after about 20 frames.
        if ((p1 - p2).magnitude < 15)
        {
            Destroy(gameObject);

            gameChamder.MobDamage = damegepoint;
        }

        if (p2x > p1x && p2y > p1y)
        {
            p3x = (p2x - p1x) / 20;
            p3y = (p2y - p1y) / 20;
            transform.Translate(p3x, p3y, 0);


        }
        if (p2x < p1x && p2y > p1y)
        {
            p3x = (p1x - p2x) / 20;
            p3y = (p2y - p1y) / 20;
            transform.Translate(-p3x, p3y, 0);
        }


        if (p2x > p1x && p2y < p1y)
        {
            p3x = (p2x - p1x) / 20;
            p3y = (p1y - p2y) / 20;
            transform.Translate(p3x, -p3y, 0);
        }


        if (p2x < p1x && p2y < p1y)
        {
            p3x = (p1x - p2x) / 20;
            p3y = (p1y - p2y) / 20;
            transform.Translate(-p3x, -p3y, 0);
        }
    }
}
