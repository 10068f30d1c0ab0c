/*
 * Runs a ground melee enemy through a spawn, walk, attack, die and respawn cycle, with all
 * per-life values held in a NinjaModel. The model's typeEnemyNow gates each step: move acts only
 * in MOVE, attackTower in any state but DIE, and TimeDie only in DIE. Update calls the attack,
 * move, touch and death-timer steps in that order, and FixedUpdate keeps the body inside the
 * horizontal wrap range and above ground. A respawn replaces myModel with a new NinjaModel, which
 * rerolls health, speed and the death delay.
 */
using UnityEngine;

public class Ninja : MonoBehaviour, BaseAllEnemyInterface {

    public NinjaModel myModel;       // Ссылка на модель нинзя

	//==============================================================================

	void Start () {
		// Стартовый модель
        myModel = new NinjaModel();

        // Выбор нужного типа бойца
        this.gameObject.GetComponentInChildren<Animator>().runtimeAnimatorController = GameObject.Find("Main Camera").GetComponentInChildren<ChoseAnimatorController>().choseNinja(); // Смена аниматора

        // The Rigidbody2D is added at runtime here. die, attackTower and addForce all look it up
        // with GetComponentInChildren.
        this.gameObject.AddComponent<Rigidbody2D>();

        // Пересохранение стартовой точки для спавна
        transform.position = new Vector2(myModel.startPosition.x, myModel.startPosition.y + GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
	}

    //==============================================================================

    void Update () {
        
        // Once attackTower sets ATTACK, move does nothing in the same frame.
        attackTower();  // Атака новой бащни
        move();         // Перемещение
        touch();        // Проверка на тап
        TimeDie();      // Время отсчета смерти
    }

    //==============================================================================

    private void FixedUpdate()
    {
        transformPostion();
    }

    //<<<[Интерфейсные методы для монобеха]>>>---------------------------------------------------------------------------------
    // Метод смерти 
    public void die()
    {
        // A kill adds the ninja's score (3) to the tower and counts toward the ninja and
        // all-enemies achievements. It then hands the body to the death object chosen by
        // typeDieEnemy.
        GetComponentInChildren<AudioSource>().Play();
        // Это коснется всех объектов at Объект Смерти,
        VibrationDie.VibrationOn(50);   // Вибрация на смерть

        // Velocity and gravity are zeroed so the body stays put during the death animation.
        GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0f, 0f);
        GetComponentInChildren<Rigidbody2D>().gravityScale = 0f;

        // Смена анимации перед смертью
        this.myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.DIE, this.gameObject);

        // Начисление очков
        this.myModel.tower.GetComponentInChildren<Tower>().AddScore(this.myModel.score);
        this.myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillNinja(1);
        this.myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillAllEnemies(1);
        // Вызов объекта смерти бойца
        this.myModel.dieEnemyManager.getDieEnemy(this.myModel.typeDieEnemy).dieEnemy(this.myModel.startPosition, this.gameObject, this.myModel);

        // DIE starts the TimeDie countdown and stops both move and attackTower.
        myModel.typeEnemyNow = TypeSwitchAnimations.DIE;

        myModel.tower.GetComponentInChildren<Tower>().whatIsWin(myModel.score);
    }
    //----------------------------------------------------------------------------------
    public void move()
    {
        // The collider is not touched here; TimeDie turns it back on at respawn.
        if (this.myModel.typeEnemyNow == TypeSwitchAnimations.MOVE)
        {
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
        // A true result from the TUP touch handler counts as a kill: the state becomes DIE, the
        // death effects run, and the attack is cleared.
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
        // Any state but MOVE set here halts walking.
        myModel.typeEnemyNow = typeEnemyNow;
    }
    //--------------------------------------------------
    // Время задежки умирания
    public void TimeDie()
    {
        // NinjaModel rolls timeToDie from 6 to 9, because the int Random.Range excludes 10. At 60
        // frames per second, a value of 6 keeps the ninja dead for about 360 frames.
        if (myModel.timeToDie >= 0&& myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            this.myModel.timeToDie -= Time.deltaTime;
            // Keeps the attack flag off for as long as the ninja lies dead.
            changeStartAttack(false);
        }
        else if( myModel.timeToDie < 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            // The new model resets the state to MOVE and rerolls healPoint 3, speed 6 to 9 and the
            // next death delay.
            myModel = new NinjaModel();
            this.GetComponentInChildren<Animator>().runtimeAnimatorController = GameObject.Find("Main Camera").GetComponentInChildren<ChoseAnimatorController>().choseNinja(); // Смена аниматора
            // Turned back on so the respawned ninja can be touched again, then placed on the
            // ground at the start x.
            this.GetComponentInChildren<BoxCollider2D>().enabled = true;
            transform.position = new Vector2(myModel.startPosition.x, myModel.startPosition.y + GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
        }
    }
    //------------------------------------------------
    // Начать ли атаку
    public void changeStartAttack (bool startAttack)
    {
        myModel.startAttack = startAttack;
    }
    //------------------------------------------------
    // можно ли бить
    public void attackTower ()
    {
        // Runs each frame while startAttack is set and the ninja is alive. It pins the ninja at x
        // 7.1 and takes towerDemage (3) from the tower on every call.
        if (myModel.startAttack && myModel.typeEnemyNow != TypeSwitchAnimations.DIE)
        {
            myModel.typeEnemyNow = TypeSwitchAnimations.ATTACK;
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.ATTACK, this.gameObject);
            gameObject.transform.position = new Vector2(7.1f, myModel.startPosition.y);
            
            myModel.tower.GetComponentInChildren<Tower>().minusHealPoint(myModel.towerDemage);

            // Stopping the body holds it at the pinned position.
            GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0f,0f);   // Обнулить скорость
            GetComponentInChildren<Rigidbody2D>().gravityScale = 0f;


        }
    }
    //--------------------------------------------------
    public int takeDemageFromFriend(int demage)
    {
        // healPoint starts at 3, so killing the ninja takes three hits of 1, or one hit of 3 or
        // more.
        myModel.healPoint -= demage;

        if (myModel.healPoint <= 0)
        {
            die();
        }

        // The ninja's friendlyDemage (1) goes back to the attacker, which applies it to itself.
        return myModel.friendlyDemage;
    }
    //---------------------------------------------------
    public void saveTouchId(int touch)
    {
        // Writes touchId, just as setTouchId does.
        myModel.touchId = touch;
    }
    //---------------------------------------------------
    public void demageForFriend(int demage)
    {
        // Same health check as takeDemageFromFriend, but with no value returned.
        myModel.healPoint -= demage;
        if (myModel.healPoint <= 0)
        {
            die();
        }
    }
    //---------------------------------------------------
    public void dieFromWeapon()
    {
        die();
    }
    
    //---------------------------------------------------
    public void transformPostion()
    {
        // Horizontal wrap: past 16 the ninja moves 30 left and past -16 it moves 30 right, so x
        // -16.2 becomes 13.8.
        if (gameObject.transform.position.x > 16f)
        {
            gameObject.transform.position = new Vector3(transform.position.x - 30, transform.position.y, transform.position.z);
        }
        if (gameObject.transform.position.x < -16f)
        {
            gameObject.transform.position = new Vector3(transform.position.x + 30, transform.position.y, transform.position.z);
        }
        // Below y 1.6 the ninja is put back at its spawn ground height, keeping its x.
        if (gameObject.transform.position.y < 1.6)                 // Для любого земляного врага 
        {
            gameObject.transform.position = new Vector2(transform.position.x, myModel.startPosition.y + GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
        }
    }
}
