using UnityEngine;

/// <summary>
/// Stats of the basic melee warrior; one hit kills it.
/// </summary>
public class MeleeWarriorsModel : BaseAllEnemyModel {

    public MeleeWarriorsModel()
    {
		/*
         * Тут мы задаем характеристики бойца
         */

		healPoint = 1;
        // Respawn delay of 1 to 4 seconds; the upper bound 5 is excluded.
        timeToDie = Random.Range(1,5);            // Время до смерти
        // Speed is an integer from 1 to 5.
        speedMove = Random.Range(1,6);              // Скорость вылета из-за башни
        // Despite the per-second wording, attackTower applies this every frame.
        towerDemage = 1;                           // Вред который он приносит башне в сек.
        friendlyDemage = 1;                         // Вред какой он приносит своим
        score = 1;                                 // Очки которые он приносит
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
        // Spawns left of the x -16 wrap line, at ground height 1.8.
        startPosition = new Vector2(-15f, 1.8f);             // Стартовая позиция для спавна объекта
        deltaPosition = new Vector2();
    }
}
