/*
 * Contract for a shop item: buying it, reloading data and a buy button.
 */
using UnityEngine;

public interface BuyItemInterface
{
    void BuyItem();
    void reloadDate();
    void buyButton();
}
