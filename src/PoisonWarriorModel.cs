using UnityEngine;

/// <summary>
/// Poison warrior stats: the toughest and highest scoring of these enemies.
/// </summary>
public class PoisonWarriorModel : BaseAllEnemyModel {

    public PoisonWarriorModel()
    {
		/*
         * Тут мы задаем характеристики ядовитого бойца
         */

        healPoint = 5;
        // Integer range: the respawn delay is 8 to 13 seconds.
        timeToDie = Random.Range(8, 14);            // Время до смерти
        // Speed is 2 to 5.
        speedMove = Random.Range(2,6);              // Скорость вылета из-за башни
        // Applied every frame while attacking, so this hurts the tower most.
        towerDemage = 10;                           // Вред который он приносит башне в сек.
        // Each hit on another enemy while dropped takes off 5 health.
        friendlyDemage = 5;                         // Вред какой он приносит своим
        score = 15;                                 // Очки которые он приносит
        touchId = -1;                               // Иттентификатор касания
        typeMoveEnemy = TypeMoveEnemy.MOVEGROUND;           // Движение у кустов
        typeDemageEnemy = TypeDemageEnemy.MELEE;            //Урон ближний
        // GROUND selects the die and touch handlers that match the drop-and-land behaviour.
        typeDieEnemy = TypeDieEnemy.GROUND;                // Смерть уронить на землю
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
        // Spawns higher than the melee enemies, at y 3.5.
        startPosition = new Vector2(-15f, 3.5f);             // Стартовая позиция для спавна объекта
        deltaPosition = new Vector2();
    }
}
