/*
 * Contract for enemy components; Gun, Laser, Press, Rocket, Saw, Stave and pushLaser call
 * dieFromWeapon on objects tagged Enemy, so those objects need a component implementing it.
 */
using UnityEngine;

public interface BaseAllEnemyInterface
{
    void move();
    void die();
    void setTouchId(int id);
    void touch();
    void timeToRespawn();
    void typeEnemyNow(TypeSwitchAnimations typeEnemyNow);
    void addForce(Vector2 addForce);
    void transformPostion();
    void attackTower();
    void changeStartAttack(bool startAttack);
    int takeDemageFromFriend(int demage);
    void demageForFriend(int demage);
    void dieFromWeapon();
    void saveTouchId(int touch);
}
