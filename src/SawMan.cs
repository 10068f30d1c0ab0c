/*
 * Drives a saw enemy that walks toward the tower, wears it down for as long as its attack is on,
 * and reacts to DROP and TUP states set through typeEnemyNow. Update moves it, handles touch, runs
 * the death timer and then the attack, and each step is keyed on myModel.typeEnemyNow. Contact
 * with the ground and with other enemies decides whether a drop kills it or sends it back to
 * walking. After a death, the same object is reset with a fresh SawManModel instead of being
 * destroyed.
 */
using UnityEngine;


public class SawMan : MonoBehaviour, BaseAllEnemyInterface
{
    public SawManModel myModel;


    private void Start()
    {
        myModel = new SawManModel();

        gameObject.GetComponentInChildren<Animator>().runtimeAnimatorController = GameObject.Find("Main Camera").GetComponentInChildren<ChoseAnimatorController>().choseCircleMeleeWarrior();
        // die() plays this clip, so each spawn also picks a random sound.
        gameObject.GetComponentInChildren<AudioSource>().clip = GameObject.Find("Main Camera").GetComponentInChildren<ChoseSwitchAudio>().choseCircleMeleeWarrior();
        gameObject.AddComponent<Rigidbody2D>();
        // The spawn height uses half the CircleCollider2D's height, so y 1.8 plus an extent of 0.4
        // gives 2.2.
        this.gameObject.transform.position = new Vector2(myModel.startPosition.x, myModel.startPosition.y + gameObject.GetComponentInChildren<CircleCollider2D>().bounds.extents.y);
    }


    private void Update()
    {
        move();
        touch();
        TimeDie();
        attackTower();
    }


    private void FixedUpdate()
    {
        transformPostion();
    }

    public void die()
    {
        // Clearing startAttack first stops the tower damage. Turning the collider off at the end
        // blocks further triggers until move turns it back on.
        myModel.startAttack = false;
        gameObject.GetComponentInChildren<AudioSource>().Play();
        VibrationDie.VibrationOn(50);
        timeToRespawn();
        myModel.tower.GetComponentInChildren<Tower>().AddScore(myModel.score);
        myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillAllEnemies(1);
        myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillCircle(1);
        myModel.dieEnemyManager.getDieEnemy(myModel.typeDieEnemy).dieEnemy(myModel.startPosition, gameObject, myModel);
        myModel.tower.GetComponentInChildren<Tower>().whatIsWin(myModel.score);
        gameObject.GetComponentInChildren<CircleCollider2D>().enabled = false;
    }

    public void move()
    {
        if (myModel.typeEnemyNow == TypeSwitchAnimations.MOVE)
        {
            if(!gameObject.GetComponentInChildren<CircleCollider2D>().enabled)
            {
                gameObject.GetComponentInChildren<CircleCollider2D>().enabled = true;
            }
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
        // The strategy's return value is ignored here; while the state is DROP, the drop animation
        // is applied again on each frame.
        myModel.touchAllManager.getTouchEnemy(myModel.typeDieEnemy).touch(gameObject, myModel, myModel.typeEnemyNow);
        if(myModel.typeEnemyNow == TypeSwitchAnimations.DROP)
        {           
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.DROP, gameObject);                      
        }
    }

    public void timeToRespawn()
    {
        // Freezes the body with no gravity and no velocity. It is used on death and on landing,
        // and TimeDie sets gravity back to 1 on respawn.
        gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
        gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
    }

    public void typeEnemyNow(TypeSwitchAnimations typeEnemyNow)
    {
        myModel.typeEnemyNow = typeEnemyNow;
    }

    public void addForce(Vector2 addForce)
    {
        gameObject.GetComponentInChildren<Rigidbody2D>().AddForce(addForce);
    }

    public void TimeDie()
    {
        // Counts down only in DIE; timeToDie starts as a whole number from 4 to 13 seconds.
        if (myModel.timeToDie >= 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            myModel.timeToDie -= Time.deltaTime;

        }
        else if (myModel.timeToDie < 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            // Reset for reuse: new stats and the MOVE state, a new controller and clip, the
            // collider on, the spawn position, and gravity back to 1 because die() left it at 0.
            myModel = new SawManModel();
            gameObject.GetComponentInChildren<Animator>().runtimeAnimatorController = GameObject.Find("Main Camera").GetComponentInChildren<ChoseAnimatorController>().choseCircleMeleeWarrior();
            myModel.touchId = -1;
            gameObject.GetComponentInChildren<CircleCollider2D>().enabled = true;
            gameObject.transform.position = new Vector2(myModel.startPosition.x, myModel.startPosition.y + GetComponentInChildren<CircleCollider2D>().bounds.extents.y);
            gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 1;
            gameObject.GetComponentInChildren<AudioSource>().clip = GameObject.Find("Main Camera").GetComponentInChildren<ChoseSwitchAudio>().choseCircleMeleeWarrior();
        }
    }

    public void changeStartAttack(bool startAttack)
    {
        myModel.startAttack = startAttack;
    }

    public void attackTower()
    {
        // ATTACK is not excluded, so once started the attack repeats on every Update until
        // startAttack is cleared.
        if (myModel.startAttack && myModel.typeEnemyNow != TypeSwitchAnimations.DIE 
            && myModel.typeEnemyNow != TypeSwitchAnimations.DROP 
            && myModel.typeEnemyNow != TypeSwitchAnimations.TUP)
        {
            myModel.typeEnemyNow = TypeSwitchAnimations.ATTACK;
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.ATTACK, gameObject);
            // Each frame deals towerDemage 10, so at 60 frames per second the tower loses 600
            // health per second.
            gameObject.transform.position = new Vector2(6f, myModel.startPosition.y);
            myModel.tower.GetComponentInChildren<Tower>().minusHealPoint(myModel.towerDemage);
            gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
            gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
        }
    }

    public void dieFromWeapon()
    {
        die();
    }

    public int takeDemageFromFriend(int demage)
    {
        // Returns this saw's friendlyDemage for the caller to take; with healPoint 5, a single hit
        // of 5 kills it through die().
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

    public void demageForFriend(int demage)
    {
        // A death here only freezes the body and runs the death strategy, without the score, sound
        // and achievements that die() gives.
        myModel.healPoint -= demage;
        if (myModel.healPoint <= 0)
        {
            timeToRespawn();
            myModel.dieEnemyManager.getDieEnemy(myModel.typeDieEnemy).dieEnemy(myModel.startPosition, gameObject, myModel);
        }
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        // Only a dropping saw hurts the enemies it hits, and it takes their friendlyDemage back.
        if (col.gameObject.tag == "Enemy" && myModel.typeEnemyNow == TypeSwitchAnimations.DROP)
        {
            demageForFriend(col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().takeDemageFromFriend(myModel.friendlyDemage));
        }
        if (col.gameObject.tag == "Ground")
        {
            // A drop that lands faster than 10 units per second kills the saw, so a speed of 12
            // kills it while 8 just lands.
            float speedEnemy = gameObject.GetComponentInChildren<Rigidbody2D>().velocity.magnitude;
            if (myModel.typeEnemyNow == TypeSwitchAnimations.DROP && speedEnemy > 10f)
            {
                die();               
            }
            else
            {
                // Every other ground contact sets MOVE and stops the body, so the saw walks on
                // from where it landed.
                myModel.typeEnemyNow = TypeSwitchAnimations.MOVE;
                timeToRespawn();
            }
        }
    }

    public void transformPostion()
    {
        if (gameObject.transform.position.x > 16)
        {
            gameObject.transform.position = new Vector3(transform.position.x - 30, transform.position.y, transform.position.z);
        }
        if (gameObject.transform.position.x < -16)
        {
            gameObject.transform.position = new Vector3(transform.position.x + 30, transform.position.y, transform.position.z);
        }
        // A saw that falls below y -4 while in DROP or TUP is put back at spawn height, offset by
        // half its BoxCollider2D height, and set walking again.
        if (gameObject.transform.position.y < -4)
        {
            if (myModel.typeEnemyNow == TypeSwitchAnimations.DROP || myModel.typeEnemyNow == TypeSwitchAnimations.TUP)
            {
                gameObject.transform.position = new Vector2(transform.position.x, myModel.startPosition.y + gameObject.GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
                myModel.typeEnemyNow = TypeSwitchAnimations.MOVE;
                timeToRespawn();
            }
        }
    }

}

public class SawManModel : BaseAllEnemyModel
{

    public SawManModel()
    {
        healPoint = 5;
        // Integer Random.Range excludes the upper bound, so timeToDie is 4 to 13 seconds and
        // speedMove is 2 to 7.
        timeToDie = Random.Range(4, 14);
        speedMove = Random.Range(2, 8);
        towerDemage = 10;
        friendlyDemage = 5;
        score = 15;
        touchId = -1;
        typeMoveEnemy = TypeMoveEnemy.MOVEGROUND;
        typeDemageEnemy = TypeDemageEnemy.MELEE;
        typeDieEnemy = TypeDieEnemy.GROUND;
        typeSwitchAnimation = TypeSwitchAnimations.MOVE;
        typeEnemyNow = typeSwitchAnimation;
        tower = GameObject.Find("Tower");
        ground = GameObject.Find("Ground");
        switchAnimations = new SwitchAnimations();
        moveEnemyManager = new MoveEnemyManager();
        dieEnemyManager = new DieEnemyManager();
        touchAllManager = new TouchAllManager();
        timeDie = new TimeDie();
        startPosition = new Vector2(-15, 1.8f);
        deltaPosition = new Vector2();
    }

}
