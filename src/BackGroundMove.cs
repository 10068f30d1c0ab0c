/*
 * Moves the object every frame from device tilt on Android, or from the Horizontal and Vertical
 * input axes on other platforms, scaled by x and y.
 */
using UnityEngine;

public class BackGroundMove : MonoBehaviour
{
    public float x ;
    public float y;
    
    void Start()
    {
        
    }

   
    void Update()
    {
        float h;
        float v;

        if (Application.platform == RuntimePlatform.Android)
        {
            h = Input.acceleration.x;
            v = Input.acceleration.y ;
        }
        else
        {
            h = Input.GetAxis("Horizontal");
            v = Input.GetAxis("Vertical");
        }

        // Worked example: with x = 3, h = 0.5, y = 2 and v = 0.5, the new position is (1.5, 6 + 1
        // + 2 = 9). The z value is kept.
        transform.position = new Vector3(h * x, 6 + v*y + y, transform.position.z);

    }
}
