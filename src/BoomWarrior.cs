/*
 * Runs an exploding ground enemy as a per-frame state machine on myModel.typeEnemyNow. It walks
 * while MOVE, blows up at the tower once startAttack is set, dies when the touch strategy reports
 * a hit, then counts down and respawns with a fresh model. Update calls attackTower, move, touch
 * and TimeDie in that order, so each step sees the state left by the one before it in the same
 * frame. FixedUpdate keeps the body inside the play area. Score, achievements and the win check go
 * to components on the Tower object held by the model.
 */
using UnityEngine;

public class BoomWarrior : MonoBehaviour, BaseAllEnemyInterface
{
    public BoomWarrioirModel myModel;

    void Start()
    {
        myModel = new BoomWarrioirModel();
        this.gameObject.AddComponent<Rigidbody2D>();
        // Lifts the spawn point by half the collider's height (bounds.extents.y), so the collider
        // sits that far above startPosition.y instead of being centred on it.
        this.gameObject.transform.position = new Vector2(myModel.startPosition.x,
            (myModel.startPosition.y + this.gameObject.GetComponentInChildren<BoxCollider2D>().bounds.extents.y));
        this.gameObject.GetComponentInChildren<AudioSource>().clip =  GameObject.Find("Main Camera").GetComponentInChildren<ChoseSwitchAudio>().choseBoomWarrior();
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
    /// Every death path in this class ends here. The body is frozen with gravity off, score and two
    /// kill counters are credited, and the die strategy runs. DIE is then set so TimeDie starts its
    /// countdown on the next Update.
    /// </summary>
    public void die()
    {
        VibrationDie.VibrationOn(50);
        this.gameObject.GetComponentInChildren<AudioSource>().Play();
        this.gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
        this.gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
        myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.DIE,this.gameObject);
        myModel.tower.GetComponentInChildren<Tower>().AddScore(myModel.score);
        myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillAllEnemies(1);
        myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillBoomEnemies(1);
        myModel.dieEnemyManager.getDieEnemy(myModel.typeDieEnemy).dieEnemy(myModel.startPosition, this.gameObject, myModel);
        myModel.typeEnemyNow = TypeSwitchAnimations.DIE;
        myModel.tower.GetComponentInChildren<Tower>().whatIsWin(myModel.score);
    }

    public void move()
    {
        if (myModel.typeEnemyNow == TypeSwitchAnimations.MOVE)
        {
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.MOVE, this.gameObject);
            myModel.moveEnemyManager.getMoveEnemy(myModel.typeMoveEnemy).move(myModel.startPosition,this.gameObject,myModel.speedMove);
            myModel.typeEnemyNow = TypeSwitchAnimations.MOVE;
        }
    }

    public void setTouchId(int id)
    {
        myModel.touchId = id;
    }
    public void touch()
    {
        // The state is set to DIE before die() runs, so the die strategy already sees it.
        if (myModel.touchAllManager.getTouchEnemy(myModel.typeDieEnemy).touch(gameObject,myModel,myModel.typeEnemyNow))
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
        this.gameObject.GetComponentInChildren<Rigidbody2D>().AddForce(addForce);
    }

    public void typeEnemyNow(TypeSwitchAnimations typeEnemyNow)
    {
        myModel.typeEnemyNow = typeEnemyNow;
    }

    /// <summary>
    /// While DIE, timeToDie drops by the frame time each Update. Once it is below zero, the model
    /// is rebuilt and the collider, clip and raised spawn position are restored. Example: 3 seconds
    /// at 0.02 s frames ends after about 151 frames, because a value of exactly 0 still counts
    /// down.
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
            myModel = new BoomWarrioirModel();
            this.gameObject.GetComponentInChildren<BoxCollider2D>().enabled = true;
            this.gameObject.GetComponentInChildren<AudioSource>().clip = GameObject.Find("Main Camera").GetComponentInChildren<ChoseSwitchAudio>().choseBoomWarrior();
            this.gameObject.transform.position = new Vector2(myModel.startPosition.x,
            (myModel.startPosition.y + GetComponentInChildren<BoxCollider2D>().bounds.extents.y));
        }
    }
    public void changeStartAttack(bool startAttack)
    {
        myModel.startAttack = startAttack;
    }

    /// <summary>
    /// Once startAttack is set on a living enemy, it snaps to x = 7.1, subtracts towerDemage from
    /// the tower and dies. Because die sets DIE, this branch fires only once per life.
    /// </summary>
    public void attackTower()
    {
        if (myModel.startAttack == true && myModel.typeEnemyNow != TypeSwitchAnimations.DIE)
        {
            myModel.typeEnemyNow = TypeSwitchAnimations.ATTACK;
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.ATTACK, this.gameObject);
            this.gameObject.transform.position = new Vector2(7.1f, myModel.startPosition.y);
            myModel.tower.GetComponentInChildren<Tower>().minusHealPoint(myModel.towerDemage);
            this.gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
            this.gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
            die();
        }
    }

    /// <summary>
    /// Returns this enemy's friendlyDemage so the calling enemy can apply it to itself.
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

    /// <summary>
    /// Runs on every physics step while the colliders overlap. So while this enemy is DIE or
    /// ATTACK, it and each touching "Enemy" object exchange friendlyDemage on every step.
    /// </summary>
    public void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            if (myModel.typeEnemyNow == TypeSwitchAnimations.DIE || myModel.typeEnemyNow == TypeSwitchAnimations.ATTACK)
            {
                demageForFriend(col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().takeDemageFromFriend(myModel.friendlyDemage));
            }
        }
    }
    public void saveTouchId(int touch)
    {
        myModel.touchId = touch;
    }
    public void dieFromWeapon()
    {
        die();
    }

    /// <summary>
    /// Wraps the body horizontally by 30 units (x 16.5 becomes -13.5). Below y = 1.6 it is lifted
    /// back to the raised start height.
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
        if (this.gameObject.transform.position.y < 1.6)
        {
            this.gameObject.transform.position = new Vector2(transform.position.x, (myModel.startPosition.y + this.gameObject.GetComponentInChildren<BoxCollider2D>().bounds.extents.y));
        }
    }
}
