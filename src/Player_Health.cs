/*
 * Tracks the player's health and drives the health bar each frame. When health reaches zero it
 * spawns a blast effect and, after a delay, shows the fail panel, mutes audio and pauses time;
 * revive undoes that. levelFail is a separate, immediate failure path called by Level_Complete.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Player_Health : MonoBehaviour
{
    public float health = 200;
    public GameObject LevelFail;
    public GameObject blasteffect;
    public Image health_image;
    /// <summary>
    /// Guards the death sequence so the blast and coroutine start once, not every frame health
    /// stays at or below zero.
    /// </summary>
    bool check = true;
    public GameObject RCC_Canvas;
    public GameObject LevelFail2;
    public GameObject ReviveText;

    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);

        RCC_Canvas.SetActive(false);
        LevelFail.SetActive(true);
        AudioListener.volume = 0;
        Time.timeScale = 0;

    }

    // Update is called once per frame
    void Update()
    {
        if (health<=0 && check)
        {
            Instantiate(blasteffect, gameObject.transform.position, gameObject.transform.rotation);
            check = false;

            StartCoroutine(wait());


        }
        // Scales against a full health of 200, so 100 fills half the bar.
        health_image.fillAmount = health / 200f;
    }

    public void revive()
    {
        // Revive only works with network reachability; otherwise the fail panel stays up and a
        // message appears.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            RCC_Canvas.SetActive(true);
            LevelFail.SetActive(false);
            AudioListener.volume = 1;
            Time.timeScale = 1;

            // Revive restores half of full health and re-arms the death check.
            health = 100;
            check = true;
        }
        else
        {
            ReviveText.SetActive(true);
        }
    }

    public void levelFail()
    {
        RCC_Canvas.SetActive(false);
        LevelFail2.SetActive(true);
        Time.timeScale = 0;
    }

}
