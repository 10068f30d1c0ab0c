/*
 * Shows a random combo sprite that slides up, waits at the top, then slides back down, and plays a
 * random sound when it starts. random() is the entry point that may start this sequence. Each
 * frame, Update first runs timeD and then startMove. moveUP works as a state value: 0 means
 * rising, 2 means holding at the top, and 1 means falling. timeD switches from 2 to 1 once the
 * hold time has run out.
 */
using System.Collections.Generic;
using UnityEngine;

public class ComboImage : MonoBehaviour
{
    int speed;
    float startPosition;
    float endPosition;
    public int moveUP;
    public bool start;
    bool choseImage;
    float time;
    public List<Sprite> image;
    public List<AudioClip> sound;
    public List<AudioClip> soundInGame;
    int value;

    void Start()
    {
        startPosition = -1;
        endPosition = 4.22f;
        speed = 6;
        // x stays at -10 for the whole sequence; only y changes.
        this.gameObject.transform.position = new Vector2(-10, startPosition);
        moveUP = 0;
        start = false;
    }

    void Update()
    {

        timeD();
        startMove();
    }

    void startMove()
    {

        if (choseImage)
        {
            // choseImage makes the sprite and the sound get picked only once, on the first frame
            // after random() succeeds.
            this.gameObject.GetComponentInChildren<SpriteRenderer>().sprite = image[Random.Range(0, image.Count)];
            this.gameObject.GetComponentInChildren<AudioSource>().clip = sound[Random.Range(0, sound.Count)];
            this.gameObject.GetComponentInChildren<AudioSource>().Play();
            choseImage = false;
        }
        
        
        if (start)
        {
            if (moveUP == 0)
            {
                this.gameObject.transform.position += new Vector3(0, speed * Time.deltaTime, 0);
                if(this.gameObject.transform.position.y >= endPosition)
                {
                    // Reaching y = 4.22 starts a 5-second hold, which timeD counts down.
                    time = 5;
                    moveUP = 2;
                }
            }
            else if(moveUP == 1)
            {
                this.gameObject.transform.position -= new Vector3(0, 4 * Time.deltaTime, 0);
                // The test is strictly less-than, so the sprite falls until it is just below -1.
                // Then the state goes back to rising and stops until random() sets start again.
                if (this.gameObject.transform.position.y < startPosition )
                {
                    moveUP = 0;
                    start = false;
                }
            }
            else
                this.gameObject.transform.position = new Vector2(-10, endPosition);
        }
    }

    public void random()
    {
        // Range(0, 100) gives 0 to 99. Only 99 starts the combo (1 in 100), only 96 or 97 play an
        // in-game sound (2 in 100), and 98 does nothing.
        value = Random.Range(0, 100) ;
        if( value > 98)
        {
            choseImage = true;
            start = true;
        }
        else if (value >= 96 && value < 98)
        {
            this.gameObject.GetComponentInChildren<AudioSource>().clip = soundInGame[Random.Range(0, soundInGame.Count)];
            this.gameObject.GetComponentInChildren<AudioSource>().Play();
        }

    }

    public void timeD()
    {
        if (time >= 0 && moveUP == 2)
        {

            // time is set to 5 at the top, so after about 5 seconds of frames it drops below 0 and
            // the next call switches the state to falling.
            time -= Time.deltaTime;
        }

        else if (moveUP == 2)
        {
           
            moveUP = 1;
        }
    }
}
