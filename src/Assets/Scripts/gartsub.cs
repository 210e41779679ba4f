using UnityEngine;

public class gartsub : MonoBehaviour
{
    void Start()
    {
        Application.targetFrameRate = 60;
    }

    // Update is called once per frame
    void Update()
    {
        // Turns one degree on x and z every frame, so speed follows the 60 fps target.
        this.transform.Rotate(1f, 0f, 1f);
    }
}
