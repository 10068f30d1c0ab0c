/*
 * Slides an achievement banner at x -2 up from y -1 to 4.22, holds it there for about five
 * seconds, then slides it back down, once other code sets start to true. Each frame Update runs
 * timeD before startMove. moveUP holds the phase: 0 means rising, 2 means holding and 1 means
 * falling.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchUnlock : MonoBehaviour {

    private int speed;
    private float startPosition, endPosition;
    public int moveUP;
    public bool start;
    private float time;

	void Start () {
        startPosition = -1;
        endPosition = 4.22f;
        speed = 6;
        this.gameObject.transform.position = new Vector2(-2, startPosition);
        moveUP = 0;
        start = false;
    }
	
	void Update () {
        timeD();
        startMove();
	}

    private void startMove()
    {
        if (start)
        {
            if (moveUP == 0)
            {
                if (!gameObject.GetComponentInChildren<AudioSource>().isPlaying)
                {
                    gameObject.GetComponentInChildren<AudioSource>().Play();
                }
                // At 6 units per second, the 5.22-unit rise takes about 0.87 seconds.
                this.gameObject.transform.position += new Vector3(0, speed * Time.deltaTime, 0);
                if (this.gameObject.transform.position.y >= endPosition)
                {
                    time = 5;
                    moveUP = 2;
                }
            }
            else if (moveUP == 1)
            {
                this.gameObject.transform.position -= new Vector3(0, 4 * Time.deltaTime, 0);
                if (this.gameObject.transform.position.y < startPosition)
                {
                    moveUP = 0;
                    // Clearing start leaves the banner parked below y -1 until the next unlock.
                    start = false;
                }
            }
            else
            {
                this.gameObject.transform.position = new Vector2(-2, endPosition);
            }
        }
        
    }

    public void timeD()
    {
        // Counts the hold down from 5. Once the timer goes negative, the phase switches to 1 so
        // that startMove begins lowering the banner.
        if (time >= 0 && moveUP == 2)
        {
            time -= Time.deltaTime;
        }
        else if (moveUP == 2)
        {
            moveUP = 1;
        }
    }
}
