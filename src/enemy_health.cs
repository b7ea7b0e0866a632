/*
 * Each take_damage costs 10 health; the tenth call from 100 hides the object.
 */
using UnityEngine;

public class enemy_health : MonoBehaviour
{
    public float health = 100;

    public void take_damage()
    {
        health -= 10;
        if (health <= 0)
        {
            gameObject.SetActive(false);
        }
    }
}
