/*
 * Drives a round enemy that walks on the ground, attacks the tower from x 6, and can fall onto
 * other enemies to hurt them. Besides MOVE, ATTACK and DIE, its state can be DROP or TUP: touch
 * shows the drop animation in DROP, attackTower ignores DROP, TUP and DIE, and ground contacts
 * decide whether a drop ends in a landing or a death. Update runs movement, touch, the death timer
 * and the attack check in that order. FixedUpdate wraps x and recovers a body that fell below y -4
 * while dropped or thrown. Respawn replaces the model and restores the gravity that die and
 * timeToRespawn zeroed.
 */
using UnityEngine;

public class PoisonWarrior : MonoBehaviour, BaseAllEnemyInterface {

    public PoisonWarriorModel myModel;       // Ссылка на модель ядовитого бойца

    /// <summary>
    /// The spawn height uses the circle collider: startPosition.y 3.5 plus its vertical extent.
    /// </summary>
    void Start () {

        // Стартовая модель
        myModel = new PoisonWarriorModel();

        // The Rigidbody2D is added at runtime; every physics call below finds it with
        // GetComponentInChildren.
        this.gameObject.AddComponent<Rigidbody2D>();

        // Запись стартовой точки в позицию 
        transform.position = new Vector2(myModel.startPosition.x, myModel.startPosition.y + GetComponentInChildren<CircleCollider2D>().bounds.extents.y);
    }

    /// <summary>
    /// Here move runs before attackTower. On the frame an attack starts, the body is first moved
    /// and then pinned at x 6.
    /// </summary>
    void Update() {
        move();         // Перемещение
        touch();        // Проверка на тап
        TimeDie();      // Время отсчета смерти
        attackTower();  // Атака
    }

    //==============================================================================

    private void FixedUpdate()
    {
        transformPostion();
    }

    //<<<[Интерфейсные методы для монобеха]>>>---------------------------------------------------------------------------------
    public void die()
    {
        // Clearing startAttack first stops attackTower from damaging the tower from the next frame
        // on.
        myModel.startAttack = false;
        // Это коснется всех объектов at Объект Смерти,
        VibrationDie.VibrationOn(50);   // Вибрация на смерть

        GetComponentInChildren<AudioSource>().Play();

        // Freezes the body by zeroing gravity and velocity.
        timeToRespawn();

        // Начисление очков
        this.myModel.tower.GetComponentInChildren<Tower>().AddScore(this.myModel.score);
        // Adds 15 to the score, and counts toward the all-enemies and circle achievements.
        this.myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillAllEnemies(1);
        this.myModel.tower.GetComponentInChildren<AchievementScript>().addCountKillCircle(1);
        // Вызов объекта смерти бойца
        this.myModel.dieEnemyManager.getDieEnemy(this.myModel.typeDieEnemy).dieEnemy(this.myModel.startPosition, this.gameObject, this.myModel);

        // After scoring, the circle collider is switched off; move or TimeDie turns it back on.
        myModel.tower.GetComponentInChildren<Tower>().whatIsWin(myModel.score);

        // Отключение колайдера
        this.gameObject.GetComponentInChildren<CircleCollider2D>().enabled = false;
    }
    //----------------------------------------------------------------------------------
    public void move()
    {
        // Only in MOVE. It turns the circle collider back on if die switched it off, so a warrior
        // that walks again can be hit.
        if (this.myModel.typeEnemyNow == TypeSwitchAnimations.MOVE)
        {

            // Проверить коллайдер
            if (!GetComponentInChildren<CircleCollider2D>().enabled)
            {
                GetComponentInChildren<CircleCollider2D>().enabled = true;
            }




            // Смена анимации на движение | * | - для ядовитого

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
        // The handler's return value is not used; this warrior dies through die, demageForFriend
        // or a hard ground contact instead. The state the handler leaves is checked right after.
        myModel.touchAllManager.getTouchEnemy(myModel.typeDieEnemy).touch(gameObject, myModel, myModel.typeEnemyNow);
        if (myModel.typeEnemyNow == TypeSwitchAnimations.DROP)
        {
            // While in DROP, the drop animation is requested every frame.
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.DROP, this.gameObject);
        }
    }
    //-------------------------------------------------------------------------------
    public void timeToRespawn()
    {
        // Used on death, on landing and on recovery from a fall; TimeDie sets gravity back to 1 at
        // respawn.
        this.GetComponentInChildren<Rigidbody2D>().gravityScale = 0f;
        GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0f, 0f);

    }
    //--------------------------------------------------------------------------------
    // Смена типа врага 
    public void typeEnemyNow(TypeSwitchAnimations typeEnemyNow)
    {
        // Any state but MOVE stops move; DROP, TUP and DIE also stop attackTower.
        myModel.typeEnemyNow = typeEnemyNow;
    }
    //--------------------------------------------------------------------------------
    // Добавить силу объекту
    public void addForce(Vector2 addForce)
    {
        GetComponentInChildren<Rigidbody2D>().AddForce(addForce);
    }
    //--------------------------------------------------
    // Время задежки умирания
    public void TimeDie()
    {
        // Counts down only in DIE. die here does not change the state, so the countdown begins
        // only once something else sets it to DIE.
        if (myModel.timeToDie >= 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            this.myModel.timeToDie -= Time.deltaTime;
        }
        else if (myModel.timeToDie < 0 && myModel.typeEnemyNow == TypeSwitchAnimations.DIE)
        {
            // The new model resets health to 5, the state to MOVE, and rolls a fresh death delay
            // of 8 to 13.
            myModel = new PoisonWarriorModel();
            myModel.touchId = -1;
            this.GetComponentInChildren<CircleCollider2D>().enabled = true;
            transform.position = new Vector2(myModel.startPosition.x, myModel.startPosition.y + GetComponentInChildren<CircleCollider2D>().bounds.extents.y);
            // Gravity returns to 1 after die and timeToRespawn zeroed it, so the respawned body
            // falls to the ground again.
            this.GetComponentInChildren<Rigidbody2D>().gravityScale = 1f;
        }
    }
    //------------------------------------------------
    // Начать ли атаку
    public void changeStartAttack(bool startAttack)
    {
        myModel.startAttack = startAttack;
    }
    //------------------------------------------------
    // можно ли бить
    public void attackTower()
    {
        // DROP and TUP block the attack as well as DIE, so a warrior being dropped or thrown
        // cannot hit the tower.
        if (this.myModel.startAttack && myModel.typeEnemyNow != TypeSwitchAnimations.DIE && myModel.typeEnemyNow != TypeSwitchAnimations.DROP && myModel.typeEnemyNow != TypeSwitchAnimations.TUP)
        {
            myModel.typeEnemyNow = TypeSwitchAnimations.ATTACK;
            myModel.switchAnimations.switchAnimation(TypeSwitchAnimations.ATTACK, this.gameObject);
            // Pinned at x 6 on the start y; each attacking frame takes towerDemage 10 from the
            // tower.
            gameObject.transform.position = new Vector2(6f, myModel.startPosition.y);

            myModel.tower.GetComponentInChildren<Tower>().minusHealPoint(myModel.towerDemage);

            GetComponentInChildren<Rigidbody2D>().velocity = new Vector2(0f, 0f);   // Обнулить скорость
            GetComponentInChildren<Rigidbody2D>().gravityScale = 0f;
        }
    }
    //------------------------------------------------
    // Умирает либо от оружия либо по истечении времени
    public void dieFromWeapon()
    {
        die();
    }
    //------------------------------------------------
    // Урон при прыжке ядовитый
    public int takeDemageFromFriend(int demage)
    {
        // Takes the hit, then returns this warrior's friendlyDemage (5) to the attacker.
        myModel.healPoint -= demage;

        if (myModel.healPoint <= 0)
        {
            dieFromWeapon();
        }

        return myModel.friendlyDemage;
    }
    //------------------------------------------------
    // Сохранить ID касания
    public void saveTouchId(int touch)
    {
        myModel.touchId = touch;
    }
    //------------------------------------------------
    // Мы умираем, !наносим урон врагам!
    public void demageForFriend(int demage)
    {
        // Receives the blow returned by the enemy it landed on. With 5 health, a returned 1 leaves
        // 4.
        myModel.healPoint -= demage;
        if (myModel.healPoint <= 0)
        {
            timeToRespawn();    // Исчезновение осколков
            die();              // При умирании снова !наносим!
        }
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        // Only a falling warrior (DROP) hurts enemies it touches. It deals friendlyDemage 5
        // through the other enemy's takeDemageFromFriend and takes that enemy's return value.
        // Dropped on a melee warrior with 1 health, the warrior goes to -4 and dies, and this one
        // goes from 5 to 4.
        if (col.gameObject.tag == "Enemy" && myModel.typeEnemyNow == TypeSwitchAnimations.DROP)
        {
            demageForFriend(col.gameObject.GetComponentInChildren<BaseAllEnemyInterface>().takeDemageFromFriend(myModel.friendlyDemage));
        }

        if (col.gameObject.tag == "Ground")
        {
            float magnitude = this.GetComponentInChildren<Rigidbody2D>().velocity.magnitude;
            // A drop that meets the ground faster than 10 units per second kills the warrior: at
            // 12 it dies, at 8 it lands.
            if (myModel.typeEnemyNow == TypeSwitchAnimations.DROP && magnitude > 10)
            {
                this.die();
            }
            else
            {
                // Any other ground contact, including one made in ATTACK, sets the warrior walking
                // again and stops the body.
                myModel.typeEnemyNow = TypeSwitchAnimations.MOVE;
                timeToRespawn();
            }
        }

    }
    //---------------------------------------------------
    public void transformPostion()
    {
        // Horizontal wrap: x 17 becomes -13, and x -17 becomes 13.
        if (gameObject.transform.position.x > 16f)
        {
            gameObject.transform.position = new Vector3(transform.position.x - 30, transform.position.y, transform.position.z);
        }
        if (gameObject.transform.position.x < -16f)
        {
            gameObject.transform.position = new Vector3(transform.position.x + 30, transform.position.y, transform.position.z);
        }

        // Below y -4, only a body in DROP or TUP is recovered: it is lifted to spawn height, set
        // walking and stopped. In any other state its y is left alone.
        if (gameObject.transform.position.y < -4f)       // Для ядовитого чтобы не падал и не взбирался остался на скользком
        {
            if (myModel.typeEnemyNow == TypeSwitchAnimations.DROP || myModel.typeEnemyNow == TypeSwitchAnimations.TUP)
            {
                gameObject.transform.position = new Vector2(transform.position.x, myModel.startPosition.y + GetComponentInChildren<BoxCollider2D>().bounds.extents.y);
                myModel.typeEnemyNow = TypeSwitchAnimations.MOVE;
                timeToRespawn();
            }
        }
    }
}
