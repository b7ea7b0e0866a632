/*
 * Watches the object tagged "Player" and logs "speedincreased" when it collides with this object
 * or passes z 7980.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class speedup : MonoBehaviour
{

    GameObject Player;
    bool check = false;
    public float increasedSpeed=40;


    IEnumerator wait()
    {
        yield return new WaitForSeconds(5);
    }
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
    }
    private void OnCollisionEnter(Collision C)
    {
        if(C.gameObject.tag=="Player" && check==false)
        {
            print("speedincreased");
            // Once set, this stops both further collision logs and the Update log.
            check = true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Logs every frame while the player is past 7980 and no collision has happened yet.
        if (Player.transform.position.z>=7980 && check==false)
        {
            print("speedincreased");
      

        }
    }
}
