/*
 * Drives a robot enemy that walks in from its spawn point, explodes on the tower once its attack
 * is triggered, and is reused instead of destroyed. Update runs the attack, movement, touch
 * handling and the death timer in that order, and each step reads and writes myModel.typeEnemyNow.
 * FixedUpdate keeps the position inside the playfield. After timeToDie seconds in DIE, a fresh
 * RobotModel replaces the old one and the robot returns to its spawn point.
 */
using UnityEngine;
using UnityEngine.UI;

public class Robot : MonoBehaviour, BaseAllEnemyInterface
{
    public RobotModel myModel;



    /// <summary>
    /// myModel must exist first because the spawn position reads it. The height is raised by half
    /// the collider, so with startPosition.y 6.58 and an extent of 0.5 the robot starts at y 7.08.
    /// </summary>
    private void Start()
    {
        myModel = new RobotModel();

        gameObject.GetComponentInChildren<Animator>().runtimeAnimatorController = GameObject.Find("Main Camera").GetComponentInChildren<ChoseAnimatorController>().choseRobotEye();
        gameObject.AddComponent<Rigidbody2D>();
        this.gameObject.transform.position = new Vector2(myModel.startPosition.x, myModel.startPosition.y + gameObject.GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
    }



    private void Update()
    {
        // attackTower runs before move, so a triggered attack leaves MOVE in the same frame.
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
        gameObject.GetComponentInChildren <AudioSource>().Play();
        VibrationDie.VibrationOn(50); 
        // Zero velocity and zero gravity hold the body still while the death animation and timer
        // run.
        gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
        gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
        myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.DIE, gameObject);
        myModel.tower.GetComponentInChildren<Tower>().AddScore(myModel.score);
        myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillFlyEnemies(1);
        myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillAllEnemies(1);
        myModel.dieEnemyManager.getDieEnemy(myModel.typeDieEnemy).dieEnemy(myModel.startPosition,gameObject, myModel);
        myModel.typeEnemyNow = TypeSwitchAnimations.DIE;
        myModel.tower.GetComponentInChildren<Tower>().whatIsWin(myModel.score);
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

        // The touch strategy is picked by typeDieEnemy; a true result kills the robot and clears
        // any pending attack.
        if (myModel.touchAllManager.getTouchEnemy(myModel.typeDieEnemy).
                                    touch(gameObject, myModel, myModel.typeEnemyNow))
        {
            myModel.typeEnemyNow = TypeSwitchAnimations.DIE;
            die();
            changeStartAttack(false);
        }

    }

    public void timeToRespawn()
    {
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
        // A timeToDie of 3 lasts about three seconds, and the first frame after it drops below 0
        // takes the respawn branch. Clearing startAttack on each frame keeps a dead robot from
        // attacking.
        if (myModel.timeToDie >= 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            myModel.timeToDie -= Time.deltaTime;
            changeStartAttack(false);
        }
        else if (myModel.timeToDie < 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            // The new RobotModel rolls new values for timeToDie and speedMove and resets the state
            // to MOVE; a new random controller is then picked.
            myModel = new RobotModel();
            gameObject.GetComponentInChildren<Animator>().runtimeAnimatorController = GameObject.Find("Main Camera").GetComponentInChildren<ChoseAnimatorController>().choseRobotEye();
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
        // startAttack is set through changeStartAttack. Since die() sets DIE, the explosion
        // happens once per life.
        if (myModel.startAttack && myModel.typeEnemyNow != TypeSwitchAnimations.DIE)
        {
            myModel.typeEnemyNow = TypeSwitchAnimations.ATTACK;
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.ATTACK, gameObject);
            // Snapped to x 7.1, the robot deals its full 800 towerDemage in one hit and then dies,
            // which also awards its score.
            gameObject.transform.position = new Vector2(7.1f, myModel.startPosition.y);
            myModel.tower.GetComponentInChildren<Tower>().minusHealPoint(myModel.towerDemage);
            gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
            gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
            die();
        }
    }

    /// <summary>
    /// The caller takes the returned friendlyDemage in turn; with healPoint 1, any positive hit
    /// kills this robot.
    /// </summary>
    public int takeDemageFromFriend(int demage)
    {
        myModel.healPoint -= demage;
        if (myModel.healPoint <= 0)
        {
            die();
        }
        return myModel.friendlyDemage;
    }

    public void saveTouchId(int touch)
    {
        myModel.touchId = touch;
    }

    public void demageForFriend(int demage)
    {
        myModel.healPoint -= demage;
        if (myModel.healPoint <= 0)
        {
            die();
        }
    }

    public void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            // Only an exploding or dead robot hurts the enemies it overlaps, and it takes their
            // friendlyDemage back.
            if (myModel.typeEnemyNow == TypeSwitchAnimations.DIE ||
            myModel.typeEnemyNow == TypeSwitchAnimations.ATTACK)
            {
                demageForFriend(col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().takeDemageFromFriend(myModel.friendlyDemage));
            }
        }
    }

    public void dieFromWeapon()
    {
        die();
    }

    

    public void transformPostion()
    {
        // The playfield wraps: past x 16 the robot shifts 30 units left, so x 16.5 becomes -13.5,
        // and past -16 it shifts 30 units right.
        if (gameObject.transform.position.x > 16)
        {
            gameObject.transform.position = new Vector3(transform.position.x - 30, transform.position.y, transform.position.z);
        }
        if (gameObject.transform.position.x < -16)
        {
            gameObject.transform.position = new Vector3(transform.position.x + 30, transform.position.y, transform.position.z);
        }
        // Below y 1.6 the robot is lifted back to spawn height plus half its collider height.
        if(gameObject.transform.position.y < 1.6)
        {
            gameObject.transform.position = new Vector2(transform.position.x, myModel.startPosition.y + gameObject.GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
        }
    }


    
}

public class RobotModel:BaseAllEnemyModel
{
    public RobotModel()
    {
        healPoint = 1;
        // Integer Random.Range excludes the upper bound, so timeToDie is 2 to 7 seconds and
        // speedMove is 4 to 9.
        timeToDie = Random.Range(2, 8);
        speedMove = Random.Range(4, 10);
        towerDemage = 800;
        friendlyDemage = 5;
        score = 10;
        touchId = -1;
        typeMoveEnemy = TypeMoveEnemy.MOVEGROUND;
        typeDemageEnemy = TypeDemageEnemy.EXSPLOSION;
        typeDieEnemy = TypeDieEnemy.TUP;
        typeSwitchAnimation = TypeSwitchAnimations.MOVE;
        typeEnemyNow = typeSwitchAnimation;
        tower = GameObject.Find("Tower");
        ground = GameObject.Find("Ground");
        switchAnimations = new SwitchAnimations();
        moveEnemyManager = new MoveEnemyManager();
        dieEnemyManager = new DieEnemyManager();
        touchAllManager = new TouchAllManager();
        timeDie = new TimeDie();
        startPosition = new Vector2(-15, 6.58f);
        deltaPosition = new Vector2();
    }
}
