/*
 * Drives a ground melee enemy through a cycle of spawning, walking, attacking the tower, dying and
 * respawning. All per-life values live in the MeleeWarriorsModel held in myModel, and its
 * typeEnemyNow field (MOVE, ATTACK or DIE) decides which Update step acts. A dead warrior is reset
 * by replacing the whole model. Update runs the attack check, movement, touch check and death
 * timer in that order, while FixedUpdate wraps the body horizontally and lifts it back to ground
 * height. Other code starts the attack through changeStartAttack and hurts the warrior through the
 * damage methods.
 */
using UnityEngine;

public class MeleeWarriors : MonoBehaviour, BaseAllEnemyInterface {

    /// <summary>
    /// Created in Start and again on every respawn, so healPoint, timeToDie and speedMove are
    /// rolled afresh for each life.
    /// </summary>
    public MeleeWarriorsModel myModel;

	//==============================================================================

	public void Start () {
		// Стартовая модель
        myModel = new MeleeWarriorsModel();

        // Выбор нужного типа бойца
        this.GetComponentInChildren<Animator>().runtimeAnimatorController = GameObject.Find("Main Camera").GetComponentInChildren<ChoseAnimatorController>().choseMeleeWarrior(); // Смена аниматора

        // Пересохранение стартовой точки для спавна
        transform.position = new Vector2(myModel.startPosition.x, myModel.startPosition.y + GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
        // The spawn y adds half the collider height to startPosition.y so the box sits on the
        // ground line. With startPosition (-15, 1.8) and an extent of 0.5, the warrior appears at
        // (-15, 2.3).
        GetComponentInChildren<AudioSource>().clip = GameObject.Find("Main Camera").GetComponentInChildren<ChoseSwitchAudio>().choseMeleeWarrior();
	}
	
	//==============================================================================
	
	private void Update () {
        // attackTower runs first. Once it sets ATTACK, move skips its body in the same frame, so a
        // warrior that reaches the tower stops walking at once.
        attackTower();  // Атака новой бащни
        move();         // Перемещение
        touch();        // Проверка на тап
        // Counts down only in the DIE state and respawns the warrior once the count drops below
        // zero.
        TimeDie();      // Время отсчета смерти
    }

    //==============================================================================

    private void FixedUpdate()
    {
        transformPostion();
    }

    //<<<[Интерфейсные методы для монобеха]>>>---------------------------------------------------------------------------------
    public void die()
    {
        // Это коснется всех объектов at Объект Смерти,
        GetComponentInChildren<AudioSource>().Play();

        VibrationDie.VibrationOn(50);   // Вибрация на смерть

        // Zeroing velocity and gravity keeps the body from drifting or falling while the death
        // animation and the death object act on it.
        GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0f, 0f);
        GetComponentInChildren<Rigidbody2D>().gravityScale = 0f;

        // Смена анимации перед смертью
        this.myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.DIE, this.gameObject);

        // Начисление очков
        this.myModel.tower.GetComponentInChildren<Tower>().AddScore(this.myModel.score);
        // Each death adds one to two achievement counters: red enemies and all enemies.
        this.myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillRedEnemies(1);
        this.myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillAllEnemies(1);
        // Вызов объекта смерти бойца
        this.myModel.dieEnemyManager.getDieEnemy(this.myModel.typeDieEnemy).dieEnemy(this.myModel.startPosition, this.gameObject, this.myModel);

        // Setting DIE here, and not only in touch, starts the TimeDie countdown for deaths from
        // damage or weapons and also blocks attackTower.
        myModel.typeEnemyNow = TypeSwitchAnimations.DIE;

        myModel.tower.GetComponentInChildren<Tower>().whatIsWin(myModel.score);
    }
    //----------------------------------------------------------------------------------
    public void move()
    {
        // Only a walking warrior moves; in ATTACK or DIE the body stays where attackTower or die
        // left it.
        if (this.myModel.typeEnemyNow == TypeSwitchAnimations.MOVE)
        {
            // Проверить коллайдер
            if (!GetComponentInChildren<BoxCollider2D>().enabled)
            {
                // Turns the box collider back on if it was switched off, so a walking warrior can
                // be touched and hit.
                GetComponentInChildren<BoxCollider2D>().enabled = true;
            }


            // Смена анимации на движение
            this.myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.MOVE, this.gameObject);

            // Объект описывает движение бойца
            this.myModel.moveEnemyManager.getMoveEnemy(myModel.typeMoveEnemy).move(this.myModel.startPosition, this.gameObject, myModel.speedMove);

            myModel.typeEnemyNow = TypeSwitchAnimations.MOVE;
        }
    }

    //---------------------------------------------------------------------------------
    public void setTouchId(int id)
    {
        myModel.touchId = id;
    }

    //---------------------------------------------------------------------------------
    public void touch()
    {
        // The touch handler is picked by the death type (TUP here) and given the current state. A
        // true result is treated as a kill: the state becomes DIE, die runs, and the attack flag
        // is cleared.
        if (myModel.touchAllManager.getTouchEnemy(myModel.typeDieEnemy).touch(gameObject, myModel, myModel.typeEnemyNow))
        {
            myModel.typeEnemyNow = TypeSwitchAnimations.DIE;
            die();
            changeStartAttack(false);
        }
    }
    //-------------------------------------------------------------------------------
    public void timeToRespawn()
    {
    }
    //--------------------------------------------------------------------------------
    // Добавить силу объекту
    public void addForce(Vector2 addForce)
    {
        GetComponentInChildren<Rigidbody2D>().AddForce(addForce);
    }
    //--------------------------------------------------------------
    // Смена типа врага 
    public void typeEnemyNow(TypeSwitchAnimations typeEnemyNow)
    {
        // Lets other code force the state directly; any value but MOVE stops move from running.
        myModel.typeEnemyNow = typeEnemyNow;
    }
    //--------------------------------------------------
    // Время задежки умирания
    public void TimeDie()
    {
        // While dead, each frame subtracts its deltaTime. timeToDie starts as a whole number from
        // 1 to 4, because Random.Range with int arguments excludes its upper bound. With 2 and
        // frames of 0.016 s, the warrior stays dead for about 125 frames.
        if (myModel.timeToDie >= 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            this.myModel.timeToDie -= Time.deltaTime;
            // startAttack is cleared on every dead frame, so an attack request made while dead
            // does not survive.
            changeStartAttack(false);
        }
        else if (myModel.timeToDie < 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            // A fresh model resets health, speed, the next death delay and the state back to MOVE
            // in one step. This is what turns the dead warrior into a newly spawned one.
            myModel = new MeleeWarriorsModel();
            // The animator controller and audio clip are requested again from the camera's
            // selectors, as in Start.
            this.GetComponentInChildren<Animator>().runtimeAnimatorController = GameObject.Find("Main Camera").GetComponentInChildren<ChoseAnimatorController>().choseMeleeWarrior(); // Смена аниматора
            this.GetComponentInChildren<BoxCollider2D>().enabled = true;
            GetComponentInChildren<AudioSource>().clip = GameObject.Find("Main Camera").GetComponentInChildren<ChoseSwitchAudio>().choseMeleeWarrior();
            // Same placement as Start: the start x, and the ground y plus half the collider
            // height.
            transform.position = new Vector2(myModel.startPosition.x, myModel.startPosition.y + GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
        }
    }
    //------------------------------------------------
    // Начать ли атаку
    public void changeStartAttack(bool startAttack)
    {
        // attackTower reads this flag every frame.
        myModel.startAttack = startAttack;
    }
    //------------------------------------------------
    // можно ли бить
    public void attackTower()
    {
        // Runs on each Update while startAttack is set and the warrior is alive. The tower loses
        // towerDemage (1 here) on every call for as long as the attack lasts.
        if (myModel.startAttack && myModel.typeEnemyNow != TypeSwitchAnimations.DIE)
        {

            myModel.typeEnemyNow = TypeSwitchAnimations.ATTACK;
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.ATTACK, this.gameObject);
            // Pinned at x 7.1 on the start y, without the collider half-height added at spawn.
            gameObject.transform.position = new Vector2(7.1f, myModel.startPosition.y);

            myModel.tower.GetComponentInChildren<Tower>().minusHealPoint(myModel.towerDemage);

            // Stopping the body keeps it at the pinned spot during the attack.
            GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0f, 0f);   // Обнулить скорость
            GetComponentInChildren<Rigidbody2D>().gravityScale = 0f;
        }
    }
    //--------------------------------------------------
    public int takeDemageFromFriend(int demage)
    {
        // Called by another enemy that hits this one. With healPoint 1, any damage of 1 or more
        // kills the warrior.
        myModel.healPoint -= demage;

        if (myModel.healPoint <= 0)
        {
            die();
        }

        // Returns this warrior's friendlyDemage, which the caller (PoisonWarrior's trigger
        // handler) applies to itself as the return blow.
        return myModel.friendlyDemage;
    }
    //---------------------------------------------------
    public void demageForFriend(int demage)
    {
        // Same health rule as takeDemageFromFriend, but with no value returned.
        myModel.healPoint -= demage;
        if (myModel.healPoint <= 0)
        {
            die();
        }
    }
    //---------------------------------------------------
    public void saveTouchId(int touch)
    {
        // Writes touchId, just as setTouchId does.
        myModel.touchId = touch;
    }
    //---------------------------------------------------
    public void dieFromWeapon()
    {
        die();
    }

    //---------------------------------------------------
    public void transformPostion()
    {
        // Horizontal wrap: past x 16 the warrior moves 30 units left, and past -16 it moves 30
        // units right, so x 16.5 becomes -13.5.
        if (gameObject.transform.position.x > 16f )
        {
            gameObject.transform.position = new Vector3(transform.position.x - 30, transform.position.y, transform.position.z); 
        }
            if (gameObject.transform.position.x < -16f)
        {
            gameObject.transform.position = new Vector3(transform.position.x + 30, transform.position.y, transform.position.z);
        }
        // Any drop below y 1.6 snaps the warrior back to its spawn ground height, keeping its x.
        if ( gameObject.transform.position.y < 1.6 )                 // Для любого земляного врага 
        {
            gameObject.transform.position = new Vector2(transform.position.x, myModel.startPosition.y + GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
        }
    }
}
