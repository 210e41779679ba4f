/*
 * Spawns one chaser per elapsed second and chooses the prefab by level: level 1 spawns
 * Chaser1Prefab, and so on up to 8, while 0 or any other value spawns nothing. Each spawn lands on
 * the row y = -50 or y = 50 at a random x away from the center column. While time is frozen, level
 * is forced back to 0, so spawning stays off until something sets level again.
 */
using UnityEngine;

public class mobGenerater : MonoBehaviour
{
    /// <summary>
    /// Each prefab is used only by the case matching its level.
    /// </summary>
    public GameObject Chaser1Prefab, Chaser2Prefab, Chaser3Prefab, Chaser4Prefab, Chaser5Prefab, Chaser6Prefab, Chaser7Prefab, Chaser8Prefab;

    /// <summary>
    /// Seconds between spawns.
    /// </summary>
    float span = 1.0f;
    /// <summary>
    /// Shared across all levels, so time gathered at one level carries over after a level change;
    /// case 0 does not advance it.
    /// </summary>
    float delta;

    int levelpoint;

    public int level
    {
        get { return levelpoint; }
        set { levelpoint = value; }

    }

    void Update()
    {
        // Time.deltaTime is 0 whenever Time.timeScale is 0, as GameLeader sets it while paused.
        if (Time.deltaTime == 0)
        {
            levelpoint = 0;
        }

        switch (levelpoint)
        {
            case 0:

                break;

            case 1:

                this.delta += Time.deltaTime;
                // The timer is reset to 0 rather than reduced by span, so leftover time is dropped
                // and each interval runs slightly over one second.
                if (this.delta > this.span)
                {
                    this.delta = 0;
                    GameObject go = Instantiate(Chaser1Prefab);
                    // Integer Range gives -50 to 49, and values -1 to 2 all become 2, so x is
                    // never -1, 0 or 1; for example, 0 becomes 2.
                    int px = Random.Range(-50, 50);
                    if (px >= -1 && 2 >= px)
                    {
                        px = 2;
                    }
                    // Range(-1, 2) yields -1, 0 or 1, and a result of 0 is remapped to -50. So y
                    // is -50 two thirds of the time and 50 one third of the time.
                    int py = 50 * Random.Range(-1, 2);
                    if (py == 0)
                    {
                        py = -50;
                    }
                    // z is set to 0; the chasers read only x and y.
                    go.transform.position = new Vector3(px, py, 0);
                }
                break;

            case 2:

                this.delta += Time.deltaTime;
                if (this.delta > this.span)
                {
                    this.delta = 0;
                    // Same timing and placement as level 1, but with Chaser2Prefab.
                    GameObject go = Instantiate(Chaser2Prefab);
                    int px = Random.Range(-50, 50);
                    if (px >= -1 && 2 >= px)
                    {
                        px = 2;
                    }
                    int py = 50 * Random.Range(-1, 2);
                    if (py == 0)
                    {
                        py = -50;
                    }
                    go.transform.position = new Vector3(px, py, 0);
                }
                break;

            case 3:

                this.delta += Time.deltaTime;
                if (this.delta > this.span)
                {
                    this.delta = 0;
                    // Same timing and placement as level 1, but with Chaser3Prefab.
                    GameObject go = Instantiate(Chaser3Prefab);
                    int px = Random.Range(-50, 50);
                    if (px >= -1 && 2 >= px)
                    {
                        px = 2;
                    }
                    int py = 50 * Random.Range(-1, 2);
                    if (py == 0)
                    {
                        py = -50;
                    }
                    go.transform.position = new Vector3(px, py, 0);
                }
                break;

            case 4:

                this.delta += Time.deltaTime;
                if (this.delta > this.span)
                {
                    this.delta = 0;
                    // Same timing and placement as level 1, but with Chaser4Prefab.
                    GameObject go = Instantiate(Chaser4Prefab);
                    int px = Random.Range(-50, 50);
                    if (px >= -1 && 2 >= px)
                    {
                        px = 2;
                    }
                    int py = 50 * Random.Range(-1, 2);
                    if (py == 0)
                    {
                        py = -50;
                    }
                    go.transform.position = new Vector3(px, py, 0);
                }
                break;

            case 5:

                this.delta += Time.deltaTime;
                if (this.delta > this.span)
                {
                    this.delta = 0;
                    // Same timing and placement as level 1, but with Chaser5Prefab.
                    GameObject go = Instantiate(Chaser5Prefab);
                    int px = Random.Range(-50, 50);
                    if (px >= -1 && 2 >= px)
                    {
                        px = 2;
                    }
                    int py = 50 * Random.Range(-1, 2);
                    if (py == 0)
                    {
                        py = -50;
                    }
                    go.transform.position = new Vector3(px, py, 0);
                }
                break;

            case 6:

                this.delta += Time.deltaTime;
                if (this.delta > this.span)
                {
                    this.delta = 0;
                    // Same timing and placement as level 1, but with Chaser6Prefab.
                    GameObject go = Instantiate(Chaser6Prefab);
                    int px = Random.Range(-50, 50);
                    if (px >= -1 && 2 >= px)
                    {
                        px = 2;
                    }
                    int py = 50 * Random.Range(-1, 2);
                    if (py == 0)
                    {
                        py = -50;
                    }
                    go.transform.position = new Vector3(px, py, 0);
                }
                break;
            case 7:

                this.delta += Time.deltaTime;
                if (this.delta > this.span)
                {
                    this.delta = 0;
                    // Same timing and placement as level 1, but with Chaser7Prefab.
                    GameObject go = Instantiate(Chaser7Prefab);
                    int px = Random.Range(-50, 50);
                    if (px >= -1 && 2 >= px)
                    {
                        px = 2;
                    }
                    int py = 50 * Random.Range(-1, 2);
                    if (py == 0)
                    {
                        py = -50;
                    }
                    go.transform.position = new Vector3(px, py, 0);
                }
                break;

            case 8:

                this.delta += Time.deltaTime;
                if (this.delta > this.span)
                {
                    this.delta = 0;
                    // Same timing and placement as level 1, but with Chaser8Prefab.
                    GameObject go = Instantiate(Chaser8Prefab);
                    int px = Random.Range(-50, 50);
                    if (px >= -1 && 2 >= px)
                    {
                        px = 2;
                    }
                    int py = 50 * Random.Range(-1, 2);
                    if (py == 0)
                    {
                        py = -50;
                    }
                    go.transform.position = new Vector3(px, py, 0);
                }
                break;
        }
     
    }
}
