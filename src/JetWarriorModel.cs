using UnityEngine;

/// <summary>
/// Model for the ranged jet warrior; all stats are rolled once per construction, so every new model
/// gives a fresh random timing and speed.
/// </summary>
public class JetWarriorModel : BaseAllEnemyModel {
	
	public float timeToShot = -1f;       // Время до выстрела

    public JetWarriorModel()
    {
        healPoint = 2;
        // Random.Range with int arguments excludes the upper bound, so this yields a whole number
        // from 1 to 4.
        timeToDie = Random.Range(1,5);            // Время до смерти
        // Integer overload again: speed is one of 3 to 7, never 8.
        speedMove = Random.Range(3,8);              // Скорость вылета из-за башни
        towerDemage = 3;                           // Вред который он приносит башне в сек.
        friendlyDemage = 1;                         // Вред какой он приносит своим
        score = 3;                                 // Очки которые он приносит
        touchId = -1;                               // Иттентификатор касания
        typeMoveEnemy = TypeMoveEnemy.MOVEGROUND;           // Движение у кустов
        typeDemageEnemy = TypeDemageEnemy.RANGE;            //Урон дальний
        typeDieEnemy = TypeDieEnemy.TUP;                    // Смерть подбрасыванием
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
        // Spawns higher than the ground enemies, which start at y 1.8.
        startPosition = new Vector2(-15f,  5.3f);             // Стартовая позиция для спавна объекта
        deltaPosition = new Vector2();
    }
    

}
