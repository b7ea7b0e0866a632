/*
 * Ends a level when an object named "PlayerCube" enters this trigger: it either pauses the game
 * and shows the completion panel, or reports a failure to Player_Health. On success, progress is
 * saved in PlayerPrefs by raising "UnlockedLevel".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level_Complete : MonoBehaviour
{
    public GameObject LevelComplete;
    public GameObject RCC_Canvas;

    public int count;
  
    // Start is called before the first frame update
    void Start()
    {
        

    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        Time.timeScale = 0;
        RCC_Canvas.SetActive(false);
        LevelComplete.SetActive(true);
    }

    private void OnTriggerEnter(Collider C)
    {
        if (C.name == "PlayerCube")
        {
            // Any one of these passes: a count of at least 3, a name containing "detroyable", or
            // selected level 4.
            if (count>=3  || name.Contains("detroyable") || PlayerPrefs.GetInt("SelectedLevel")==4)
            {
                var level = PlayerPrefs.GetInt("SelectedLevel");
                print(PlayerPrefs.GetInt("UnlockedLevel"));
                if (PlayerPrefs.GetInt("UnlockedLevel") >= level)
                {
                    // The unlock is capped at 4. Selected 2 with unlocked 2 stores 3, while
                    // selected 4 stores nothing.
                    if (level+1<=4)
                    {
                        PlayerPrefs.SetInt("UnlockedLevel", level + 1);

                    }
                 print(level+1+" level unlocked");
                   
                
                }
                // The 0.5 s wait runs in scaled time, so the freeze comes after it.
                StartCoroutine(wait());
            }
            else
                FindObjectOfType<Player_Health>().levelFail();

        }

    }
}
