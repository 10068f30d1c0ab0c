/*
 * Drives a UFO enemy that crosses the screen at its spawn height and drops one bomb per pass when
 * x is between 9 and 10. Enemies it hits, or the ground, can kill it while it is in TUP. Update
 * runs the bomb check, movement, touch handling and the death timer, each keyed on
 * myModel.typeEnemyNow, and FixedUpdate wraps it horizontally. The oneDie flag limits the death
 * effects to one run per life, and a fresh model after timeToDie seconds in DIE starts it again.
 */
using UnityEngine;

public class UFO : MonoBehaviour, BaseAllEnemyInterface
{
    GameObject text;
    public UFOModel myModel;
    /// <summary>
    /// Arms the bomb drop; attackTower clears it after one bomb and sets it again past x 10.
    /// </summary>
    bool attack = false;


    private void Start()
    {
        myModel = new UFOModel();

        gameObject.AddComponent<Rigidbody2D>();
        this.gameObject.transform.position = new Vector2(myModel.startPosition.x, myModel.startPosition.y + gameObject.GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
        text = GameObject.Find("Text");
        // Armed from the start, so the first pass drops a bomb.
        attack = true;
    }


    private void Update()
    {
        attackTower();
        move();
        touch();
        TimeDie();
    }


    private void FixedUpdate()
    {
        transformPostion();
    }

    public void die()
    {
        // oneDie limits score, sound and achievements to one run per life even if several paths
        // call die(); only a new UFOModel sets it back to true.
        if (myModel.oneDie)
        {
            gameObject.GetComponentInChildren<AudioSource>().Play();
            VibrationDie.VibrationOn(50);
            myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillUFO(1);
            myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillAllEnemies(1);
            myModel.dieEnemyManager.getDieEnemy(myModel.typeDieEnemy).dieEnemy(myModel.startPosition, gameObject, myModel);
            myModel.tower.GetComponentInChildren<Tower>().AddScore(myModel.score);

            timeToRespawn();
            myModel.tower.GetComponentInChildren<Tower>().whatIsWin(myModel.score);
            myModel.oneDie = false;
        }
    }

    public void move()
    {
        if (myModel.typeEnemyNow == TypeSwitchAnimations.MOVE)
        {
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.MOVE, gameObject);

            myModel.moveEnemyManager.getMoveEnemy(myModel.typeMoveEnemy).move(myModel.startPosition, gameObject, myModel.speedMove);
            myModel.typeEnemyNow = TypeSwitchAnimations.MOVE;
        }
    }

    public void setTouchId(int id)
    {
        myModel.touchId = id;
    }

    public void touch()
    {
        // A dead UFO ignores touch input.
        if (myModel.typeEnemyNow != TypeSwitchAnimations.DIE)
        {
            myModel.touchAllManager.getTouchEnemy(myModel.typeDieEnemy).
                                    touch(gameObject, myModel, myModel.typeEnemyNow);
        }
    }

    public void timeToRespawn()
    {
        gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
        gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
    }

    public void addForce(Vector2 addForce)
    {
        gameObject.GetComponentInChildren<Rigidbody2D>().AddForce(addForce);
    }

    public void typeEnemyNow(TypeSwitchAnimations typeEnemyNow)
    {
        myModel.typeEnemyNow = typeEnemyNow;
    }

    public void TimeDie()
    {
        if (myModel.timeToDie >= 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            myModel.timeToDie -= Time.deltaTime;
            changeStartAttack(false);
        }
        else if (myModel.timeToDie < 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            // The new UFOModel restores health 15 and oneDie; unlike Robot and SawMan, the
            // animator controller is kept.
            myModel = new UFOModel();
            gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
            gameObject.transform.position = new Vector2(myModel.startPosition.x, myModel.startPosition.y + GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
        }
    }
    public void changeStartAttack(bool startAttack)
    {
        myModel.startAttack = startAttack;
    }

    public void attackTower()
    {
        // Drop window: while armed and with x between 9 and 10, one bomb prefab is loaded from
        // Resources and placed at the prefab's own position, then the flag clears. So x 9.4 drops
        // a bomb, and x 9.6 on the next frame does not.
        if (attack)
        {
            if (gameObject.transform.position.x > 9)
            {
                if (gameObject.transform.position.x < 10)
                {
                    Object.Instantiate(Resources.Load("Bomb/bomb"));
                    attack = false;
                }

            }
        }
        // Passing x 10 arms the drop again, so the next pass after the wrap drops another bomb.
        if(gameObject.transform.position.x > 10)
        {
            attack = true;
        }
    }

    public int takeDemageFromFriend(int demage)
    {
        // With healPoint 15 and friendly hits of 5, the third hit kills it.
        myModel.healPoint -= demage;
        if (myModel.healPoint <= 0)
        {
            die();
        }
        return myModel.friendlyDemage;
    }

    public void demageForFriend(int demage)
    {
        myModel.healPoint -= demage;
        if (myModel.healPoint <= 0)
        {
            die();
        }
    }

    public void saveTouchId(int touch)
    {
        myModel.touchId = touch;
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        // Only in TUP does the UFO trade friendlyDemage with the enemies it hits, or die on
        // touching the ground.
        if (col.gameObject.tag == "Enemy" && myModel.typeEnemyNow == TypeSwitchAnimations.TUP)
        {
            demageForFriend(col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().takeDemageFromFriend(myModel.friendlyDemage));
        }
        if (col.gameObject.tag == "Ground" && myModel.typeEnemyNow == TypeSwitchAnimations.TUP)
        {
            die();
        }
    }

    public void dieFromWeapon()
    {
        die();
    }


    public void transformPostion()
    {
        // Only x wraps, by 30 units past ±16; there is no vertical clamp.
        if (gameObject.transform.position.x > 16)
        {
            gameObject.transform.position = new Vector3(transform.position.x - 30, transform.position.y, transform.position.z);
        }
        if (gameObject.transform.position.x < -16)
        {
            gameObject.transform.position = new Vector3(transform.position.x + 30, transform.position.y, transform.position.z);
        }
    }
}



public class UFOModel : BaseAllEnemyModel
{
    public bool oneDie;
    public UFOModel()
    {
        healPoint = 15;
        // Integer Random.Range excludes the upper bound, so timeToDie is 2 or 3 seconds and
        // speedMove is 3 to 5.
        timeToDie = Random.Range(2, 4);
        speedMove = Random.Range(3, 6);
        // towerDemage is 0; in this file the UFO hurts the tower only through its bomb.
        towerDemage = 0;
        friendlyDemage = 5;
        score = 6;
        touchId = -1;
        typeMoveEnemy = TypeMoveEnemy.MOVEGROUND;
        typeDemageEnemy = TypeDemageEnemy.RANGE;
        typeDieEnemy = TypeDieEnemy.TUPGROUND;
        typeSwitchAnimation = TypeSwitchAnimations.MOVE;
        typeEnemyNow = typeSwitchAnimation;
        tower = GameObject.Find("Tower");
        ground = GameObject.Find("Ground");
        switchAnimations = new SwitchAnimations();
        moveEnemyManager = new MoveEnemyManager();
        dieEnemyManager = new DieEnemyManager();
        touchAllManager = new TouchAllManager();
        timeDie = new TimeDie();
        startPosition = new Vector2(-16, 10.5f);
        deltaPosition = new Vector2();
        oneDie = true;
    }
}
