/*
 * Runs a flying enemy that crosses to x = 0, hovers there and fires bullets. attackTower calls
 * timeToRespawn first in every Update, zeroing gravity and velocity, so gravity never pulls the
 * body down and its velocity is cleared each frame. move switches to ATTACK once x reaches 0.
 * attackTower then shoots on a two-second timer until a death, after which TimeDie respawns the
 * enemy with a fresh JetWarriorModel.
 */
using UnityEngine;

public class JetWarrior : MonoBehaviour, BaseAllEnemyInterface
{
    public JetWarriorModel myModel;
    void Start()
    {
        myModel = new JetWarriorModel();
        this.gameObject.GetComponentInChildren<Animator>().runtimeAnimatorController = GameObject.Find("Main Camera").GetComponentInChildren<ChoseAnimatorController>().choseJetPack();
        this.gameObject.GetComponentInChildren<AudioSource>().clip = GameObject.Find("Main Camera").GetComponentInChildren<ChoseSwitchAudio>().choseJetPack();
        this.gameObject.AddComponent<Rigidbody2D>();
        this.gameObject.transform.position = new Vector2(myModel.startPosition.x,
            (myModel.startPosition.y + this.gameObject.GetComponentInChildren<BoxCollider2D>().bounds.extents.y));
    }

    void Update()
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

    /// <summary>
    /// Ends with timeToRespawn, freezing the body where it died.
    /// </summary>
    public void die()
    {
        this.gameObject.GetComponentInChildren<AudioSource>().Play();
        VibrationDie.VibrationOn(50);
        myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.DIE, this.gameObject);
        myModel.tower.GetComponentInChildren<Tower>().AddScore(myModel.score);
        myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillFlyEnemies(1);
        myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillAllEnemies(1);
        myModel.dieEnemyManager.getDieEnemy(myModel.typeDieEnemy).dieEnemy(myModel.startPosition, this.gameObject, myModel);
        myModel.typeEnemyNow = TypeSwitchAnimations.DIE;
        myModel.tower.GetComponentInChildren<Tower>().whatIsWin(myModel.score);
        timeToRespawn();
    }

    /// <summary>
    /// The x &gt;= 0 check runs in any living state. The enemy is pulled back to x = 0 and held in
    /// ATTACK, even after a move step overshoots.
    /// </summary>
    public void move()
    {
        if (myModel.typeEnemyNow == TypeSwitchAnimations.MOVE)
        {
            if (this.gameObject.transform.position.x < 0)
            {
                myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.MOVE, this.gameObject);
                myModel.moveEnemyManager.getMoveEnemy(myModel.typeMoveEnemy).move(myModel.startPosition, this.gameObject, myModel.speedMove);
                myModel.typeEnemyNow = TypeSwitchAnimations.MOVE;
            }
        }
        if (this.gameObject.transform.position.x >= 0 && myModel.typeEnemyNow != TypeSwitchAnimations.DIE)
        {
            this.gameObject.transform.position = new Vector2(0, this.gameObject.transform.position.y);
            myModel.typeEnemyNow = TypeSwitchAnimations.ATTACK;
        }
    }

    public void setTouchId(int id)
    {
        myModel.touchId = id;
    }
    /// <summary>
    /// The state is set to DIE before die() runs, so the die strategy already sees it.
    /// </summary>
    public void touch()
    {
        if (myModel.touchAllManager.getTouchEnemy(myModel.typeDieEnemy).touch(gameObject, myModel, myModel.typeEnemyNow))
        {
            myModel.typeEnemyNow = TypeSwitchAnimations.DIE;
            die();
            changeStartAttack(false);

        }
    }

    public void timeToRespawn()
    {
        this.gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
        this.gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
    }

    public void addForce(Vector2 addForce)
    {
        this.gameObject.GetComponentInChildren<Rigidbody2D>().AddForce(addForce);
    }

    public void typeEnemyNow(TypeSwitchAnimations typeEnemyNow)
    {
        myModel.typeEnemyNow = typeEnemyNow;
    }

    /// <summary>
    /// While DIE, the countdown runs and startAttack stays cleared. Below zero, the model, animator
    /// controller, clip, collider and raised start position are restored.
    /// </summary>
    public void TimeDie()
    {
        if (myModel.timeToDie >= 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            myModel.timeToDie -= Time.deltaTime;
            changeStartAttack(false);
        }
        else if (myModel.timeToDie < 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            myModel = new JetWarriorModel();
            this.gameObject.GetComponentInChildren<Animator>().runtimeAnimatorController = GameObject.Find("Main Camera").GetComponentInChildren<ChoseAnimatorController>().choseJetPack();
            this.gameObject.GetComponentInChildren<AudioSource>().clip = GameObject.Find("Main Camera").GetComponentInChildren<ChoseSwitchAudio>().choseJetPack();
            this.gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
            this.gameObject.transform.position = new Vector2(myModel.startPosition.x,
            (myModel.startPosition.y + GetComponentInChildren<BoxCollider2D>().bounds.extents.y));
        }
    }
    public void changeStartAttack(bool startAttack)
    {
        myModel.startAttack = startAttack;
    }

    /// <summary>
    /// Does not read startAttack. Example: with timeToShot at 2, about two seconds of frames pass
    /// before it drops below zero. That frame instantiates the Resources prefab "Bullet/bullet" and
    /// resets the timer to 2.
    /// </summary>
    public void attackTower()
    {
        timeToRespawn();
        if (myModel.typeEnemyNow == TypeSwitchAnimations.ATTACK)
        {
            if (myModel.timeToShot >= 0)
            {
                myModel.timeToShot -= Time.deltaTime;
            }
            else
            {
                Instantiate(Resources.Load("Bullet/bullet"));
                myModel.timeToShot = 2;
            }

        }
    }
    /// <summary>
    /// Returns this enemy's friendlyDemage to the enemy that hit it.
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
    public void demageForFriend(int demage)
    {
        myModel.healPoint -= demage;
        if (myModel.healPoint <= 0)
        {
            die();
        }
    }
    public void dieFromWeapon()
    {
        die();
    }
    public void saveTouchId(int touch)
    {
        myModel.touchId = touch;
    }

    /// <summary>
    /// Only wraps the body horizontally by 30 units. Unlike the ground enemies there is no floor
    /// check, since Update keeps this body's gravity at zero.
    /// </summary>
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

    }
}
