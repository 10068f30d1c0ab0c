using UnityEngine;

/// <summary>
/// Ninja stats: 3 health, fast, and a long respawn delay.
/// </summary>
public class NinjaModel : BaseAllEnemyModel
{

    public NinjaModel()
    {

        // Needs three points of friendly damage to die that way; a tap is decided by the touch
        // manager.
        healPoint = 3;
        // Integer range: the delay is 6 to 9 seconds.
        timeToDie = Random.Range(6, 10);            // Время до смерти
        // Speed is 6 to 9, above the melee warrior's range of 1 to 5.
        speedMove = Random.Range(6, 10);              // Скорость вылета из-за башни
        // Applied every frame while attacking.
        towerDemage = 3;                           // Вред который он приносит башне в сек.
        friendlyDemage = 1;                         // Вред какой он приносит своим
        score = 3;                                 // Очки которые он приносит
        touchId = -1;                               // Иттентификатор касания
        typeMoveEnemy = TypeMoveEnemy.MOVEGROUND;           // Наземное движение
        typeDemageEnemy = TypeDemageEnemy.MELEE;            // Урон ближний * есть
        typeDieEnemy = TypeDieEnemy.TUP;             // Смерть   голова взлетает
        typeSwitchAnimation = TypeSwitchAnimations.MOVE;    // Анимация
        typeEnemyNow = typeSwitchAnimation;                 // Анимация если нет смены
        // Модели
        tower = GameObject.Find("Tower");                 // Ссылка на башню
        ground = GameObject.Find("Ground");                // Объект спавна
        switchAnimations = new SwitchAnimations();          // Подкюченный компонент анимаций
        moveEnemyManager = new MoveEnemyManager();          // Менеджер движений
        dieEnemyManager = new DieEnemyManager();            // Менеджер смертей
        touchAllManager = new TouchAllManager();            // Менеджер нажатий
        timeDie = new TimeDie();
        // Same spawn point as the melee warrior.
        startPosition = new Vector2(-15f, 1.8f);             // Стартовая позиция для спавна объекта
        deltaPosition = new Vector2();
    }
}
