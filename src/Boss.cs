/*
 * Runs the level boss as a state machine on myModel.typeEnemyNow. It walks while MOVE, hits the
 * tower on every frame that startAttack holds, and loses 100 health per separate touch. After
 * death it sinks slowly until its countdown ends and a new BossModel respawns it. The dieflag
 * field makes one continuous touch count only once. Update runs attackTower, move, touch and
 * TimeDie in that order. Start sets the Animator controller from the Main Camera's
 * ChoseAnimatorController.
 */
using UnityEngine;

public class Boss : MonoBehaviour, BaseAllEnemyInterface
{
    public BossModel myModel;
    public AudioClip tupSound;
    public AudioClip dieSound;
    /// <summary>
    /// True while a touch already counted has not yet ended. It stops demageForFriend(100) from
    /// repeating on every frame of the same touch.
    /// </summary>
    bool dieflag;
    void Start()
    {
        myModel = new BossModel();
        this.gameObject.GetComponentInChildren<Animator>().runtimeAnimatorController = GameObject.Find("Main Camera").GetComponentInChildren<ChoseAnimatorController>().choseBossLevel();
        this.gameObject.transform.position = new Vector2(myModel.startPosition.x,
            (myModel.startPosition.y + this.gameObject.GetComponentInChildren<BoxCollider2D>().bounds.extents.y));
        dieflag = false;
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
    /// Switches the clip to dieSound before playing it; the same AudioSource plays tupSound when
    /// the boss is touched.
    /// </summary>
    public void die()
    {
        this.gameObject.GetComponentInChildren<AudioSource>().clip = dieSound;
        this.gameObject.GetComponentInChildren<AudioSource>().Play();
        VibrationDie.VibrationOn(50);
        this.gameObject.GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0, 0);
        this.gameObject.GetComponentInChildren<Rigidbody2D>().gravityScale = 0;
        myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.DIE, this.gameObject);
        myModel.tower.GetComponentInChildren<Tower>().AddScore(myModel.score);
        myModel.dieEnemyManager.getDieEnemy(myModel.typeDieEnemy).dieEnemy(myModel.startPosition, this.gameObject, myModel);
        myModel.typeEnemyNow = TypeSwitchAnimations.DIE;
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
    /// The touch strategy is queried twice per frame. Example with 300 health: three separate
    /// touches leave 200, then 100, then 0, and the third calls die(). When no touch is reported,
    /// the second branch also turns any living non-DIE state, such as ATTACK, back to MOVE and
    /// clears dieflag.
    /// </summary>
    public void touch()
    {
        if (myModel.touchAllManager.getTouchEnemy(myModel.typeDieEnemy).touch(gameObject, myModel, myModel.typeEnemyNow) && !dieflag)
        {
            this.gameObject.GetComponentInChildren<AudioSource>().clip = tupSound;
            this.gameObject.GetComponentInChildren<AudioSource>().Play();
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.TUP, this.gameObject);
            dieflag = true;
            demageForFriend(100);
        }
        if (!myModel.touchAllManager.getTouchEnemy(myModel.typeDieEnemy).touch(gameObject, myModel, myModel.typeEnemyNow) && myModel.typeEnemyNow != TypeSwitchAnimations.DIE)
        {
            myModel.typeEnemyNow = TypeSwitchAnimations.MOVE;
            dieflag = false;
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
    /// While dying, the boss sinks by Time.timeScale × 0.01 units each frame (0.01 at normal speed)
    /// as timeToDie runs down. When the countdown drops below zero, a new model, an enabled
    /// collider and the raised start position bring it back.
    /// </summary>
    public void TimeDie()
    {
        if (myModel.timeToDie >= 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            myModel.timeToDie -= Time.deltaTime;
            changeStartAttack(false);
            this.gameObject.transform.position = new Vector2(this.gameObject.transform.position.x,
                this.gameObject.transform.position.y - (Time.timeScale*0.01f));
        }
        else if (myModel.timeToDie < 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            myModel = new BossModel();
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
    /// Unlike the other enemies, the boss does not die here. It is held at x = 1.2 and subtracts
    /// towerDemage on every frame that startAttack holds while it is alive.
    /// </summary>
    public void attackTower()
    {
        if (myModel.startAttack == true && myModel.typeEnemyNow != TypeSwitchAnimations.DIE)
        {
            myModel.typeEnemyNow = TypeSwitchAnimations.ATTACK;
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.ATTACK, this.gameObject);
            this.gameObject.transform.position = new Vector2(1.2f, myModel.startPosition.y);
            myModel.tower.GetComponentInChildren<Tower>().minusHealPoint(myModel.towerDemage);
        }
    }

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
    public void saveTouchId(int touch)
    {
        myModel.touchId = touch;
    }
    /// <summary>
    /// Applies zero damage, so a weapon hit kills only if health is already zero or below.
    /// </summary>
    public void dieFromWeapon()
    {
        demageForFriend(0);
    }

    public void transformPostion()
    {

    }
    
}
