/*
 * Runs a giant ground enemy that can be knocked airborne. It walks while MOVE, spins while DROP,
 * and on landing either dies from a hard impact or returns to walking. timeToRespawn switches
 * physics off (zero gravity and velocity) whenever it lands, dies or attacks, and gravity is set
 * back to 1 only in TimeDie's respawn. Update runs move, touch, TimeDie, attackTower and Rotation
 * in that order, so the last two see any state change made earlier in the frame. Trigger contacts
 * decide landings and the damage a falling giant trades with other enemies.
 */
using UnityEngine;

public class GiantWarrior : MonoBehaviour, BaseAllEnemyInterface
{
    public GiantWarriorModel myModel;
    /// <summary>
    /// Spin rate in degrees per second while DROP. Rotation rerolls it to a value from 100 to 399
    /// on every frame the giant is not falling.
    /// </summary>
    public int _speed;
    void Start()
    {
        myModel = new GiantWarriorModel();
        this.gameObject.GetComponentInChildren<Animator>().runtimeAnimatorController = GameObject.Find("Main Camera").GetComponentInChildren<ChoseAnimatorController>().choseGiant();
        this.gameObject.GetComponentInChildren<AudioSource>().clip = GameObject.Find("Main Camera").GetComponentInChildren<ChoseSwitchAudio>().choseGiantWarrior();
        this.gameObject.AddComponent<Rigidbody2D>();
        this.gameObject.transform.position = new Vector2(myModel.startPosition.x,
            (myModel.startPosition.y + this.gameObject.GetComponentInChildren<BoxCollider2D>().bounds.extents.y));
    }

    void Update()
    {
        move();
        touch();
        TimeDie();
        attackTower();
        Rotation();
    }

    /// <summary>
    /// Example: _speed 200 with a 0.02 s frame adds 4 degrees about z. Rotations accumulate through
    /// *=, and any other state resets the angle to zero.
    /// </summary>
    public void Rotation()
    {
        if (myModel.typeEnemyNow == TypeSwitchAnimations.DROP)
        {
            this.gameObject.transform.rotation *= Quaternion.Euler(0, 0, (_speed) * Time.deltaTime);
        }
        else
        {
            this.gameObject.transform.rotation  = Quaternion.Euler(0, 0, 0);
            _speed = Random.Range(100, 400);
        }
    }

    private void FixedUpdate()
    {
        transformPostion();
    }

    /// <summary>
    /// Does not set DIE itself, and TimeDie's countdown runs only once typeEnemyNow is DIE. The
    /// collider is disabled last; move turns it back on when the state returns to MOVE.
    /// </summary>
    public void die()
    {
        myModel.startAttack = false;
        this.gameObject.GetComponentInChildren<AudioSource>().Play();
        VibrationDie.VibrationOn(50);
        timeToRespawn();
        myModel.tower.GetComponentInChildren<Tower>().AddScore(myModel.score);
        myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillAllEnemies(1);
        myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillGiantEnemies(1);
        myModel.dieEnemyManager.getDieEnemy(myModel.typeDieEnemy).dieEnemy(myModel.startPosition,this.gameObject,myModel);
        myModel.tower.GetComponentInChildren<Tower>().whatIsWin(myModel.score);
        this.gameObject.GetComponentInChildren<BoxCollider2D>().enabled = false;
        
    }

    public void move()
    {
        if (myModel.typeEnemyNow == TypeSwitchAnimations.MOVE)
        {
            if (!this.gameObject.GetComponentInChildren<BoxCollider2D>().enabled)
            {
                this.gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
            }
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.MOVE, this.gameObject);
            myModel.moveEnemyManager.getMoveEnemy(myModel.typeMoveEnemy).move(myModel.startPosition, this.gameObject, myModel.speedMove);
            myModel.typeEnemyNow = TypeSwitchAnimations.MOVE;
        }
    }

    public void setTouchId(int id)
    {
        myModel.touchId = id;
    }
    /// <summary>
    /// The strategy's return value is not used. The DROP animation is chosen from the state as it
    /// stands after the call.
    /// </summary>
    public void touch()
    {
        myModel.touchAllManager.getTouchEnemy(myModel.typeDieEnemy).touch(gameObject,myModel,myModel.typeEnemyNow);
        if (myModel.typeEnemyNow == TypeSwitchAnimations.DROP)
        {
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.DROP, this.gameObject);
        }
    }

    public void timeToRespawn()
    {
        this.gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
        this.gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
    }
    public void typeEnemyNow(TypeSwitchAnimations typeEnemyNow)
    {
        myModel.typeEnemyNow = typeEnemyNow;
    }
    public void addForce(Vector2 addForce)
    {
        this.gameObject.GetComponentInChildren<Rigidbody2D>().AddForce(addForce);
    }

    /// <summary>
    /// Respawn rebuilds the model and reloads the animator controller and clip. It re-enables the
    /// collider and restores gravity to 1, which timeToRespawn had set to 0.
    /// </summary>
    public void TimeDie()
    {
        if (myModel.timeToDie >= 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            myModel.timeToDie -= Time.deltaTime;
        }
        else if (myModel.timeToDie < 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            myModel = new GiantWarriorModel();
            this.gameObject.GetComponentInChildren<Animator>().runtimeAnimatorController = GameObject.Find("Main Camera").GetComponentInChildren<ChoseAnimatorController>().choseGiant();
            myModel.touchId = -1;
            this.gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
            this.gameObject.transform.position = new Vector2(myModel.startPosition.x,
            (myModel.startPosition.y + GetComponentInChildren<BoxCollider2D>().bounds.extents.y));
            this.gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 1;
            this.gameObject.GetComponentInChildren<AudioSource>().clip = GameObject.Find("Main Camera").GetComponentInChildren<ChoseSwitchAudio>().choseGiantWarrior();
        }
    }
    public void changeStartAttack(bool startAttack)
    {
        myModel.startAttack = startAttack;
    }
    /// <summary>
    /// DIE, DROP and TUP block the attack. Otherwise, on each frame that startAttack holds, the
    /// giant is placed at x = 6, towerDemage is subtracted and physics is stopped.
    /// </summary>
    public void attackTower()
    {
        if (myModel.startAttack == true && myModel.typeEnemyNow != TypeSwitchAnimations.DIE &&
        myModel.typeEnemyNow != TypeSwitchAnimations.DROP && myModel.typeEnemyNow != TypeSwitchAnimations.TUP)
        {
            myModel.typeEnemyNow = TypeSwitchAnimations.ATTACK;
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.ATTACK, this.gameObject);
            this.gameObject.transform.position = new Vector2(6f, myModel.startPosition.y);
            myModel.tower.GetComponentInChildren<Tower>().minusHealPoint(myModel.towerDemage);
            this.gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
            this.gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
        }
    }

    public void dieFromWeapon()
    {
        die();
    }
    public int takeDemageFromFriend(int demage)
    {
        myModel.healPoint -= demage;
        if (myModel.healPoint <= 0)
        {
            dieFromWeapon();
        }
        return myModel.friendlyDemage;
    }
    public void saveTouchId(int touch)
    {
        myModel.touchId = touch;
    }

    /// <summary>
    /// Unlike die, reaching zero here only stops physics and runs the die strategy: no score,
    /// achievements or win check.
    /// </summary>
    public void demageForFriend(int demage)
    {
        myModel.healPoint -= demage;
        if (myModel.healPoint <= 0)
        {
            timeToRespawn();
            myModel.dieEnemyManager.getDieEnemy(myModel.typeDieEnemy).dieEnemy(myModel.startPosition, this.gameObject,myModel);
        }
    }

    /// <summary>
    /// A falling giant that hits an "Enemy" deals its friendlyDemage and takes that enemy's back.
    /// For the ground branch: landing at speed 12 while DROP calls die(). Landing at speed 8, or
    /// touching ground in any other state, sets MOVE and stops physics.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy" && myModel.typeEnemyNow == TypeSwitchAnimations.DROP)
        {
            demageForFriend(col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().takeDemageFromFriend(myModel.friendlyDemage));
        }
        if (col.gameObject.tag == "Ground")
        {
            float speed = this.gameObject.GetComponentInChildren<Rigidbody2D>().velocity.magnitude;
            if (myModel.typeEnemyNow == TypeSwitchAnimations.DROP && speed > 10)
            {
                die();
            }
            else
            {
                myModel.typeEnemyNow = TypeSwitchAnimations.MOVE;
                timeToRespawn();
            }
        }
    }

    public void transformPostion()
    {
        if (this.gameObject.transform.position.x > 16)
        {
            this.gameObject.transform.position = new Vector3(transform.position.x - 30, transform.position.y, transform.position.z);
        }
        if (this.gameObject.transform.position.x < -16)
        {
            this.gameObject.transform.position = new Vector3(transform.position.x + 30, transform.position.y, transform.position.z);
        }
        // Below y = -4, only a DROP or TUP giant is recovered: it is put back at the raised start
        // height, set to MOVE and frozen. The x checks above wrap the body by 30 units.
        if (this.gameObject.transform.position.y < -4)
        {
            if (myModel.typeEnemyNow == TypeSwitchAnimations.DROP || myModel.typeEnemyNow == TypeSwitchAnimations.TUP)
            {
                this.gameObject.transform.position = new Vector2(transform.position.x, (myModel.startPosition.y + this.gameObject.GetComponentInChildren<BoxCollider2D>().bounds.extents.y));
                myModel.typeEnemyNow = TypeSwitchAnimations.MOVE;
                timeToRespawn();
            }
        }
    }
}
