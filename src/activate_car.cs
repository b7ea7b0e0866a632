/*
 * On Awake, enables the child of PlayerCars at the index saved under "selected_car", which
 * defaults to 0 when unset.
 */
using UnityEngine;
using RGSK;

public class activate_car : MonoBehaviour
{
   
    public GameObject PlayerCars;
    public int index_number;
    public RaceManager manager;

    private void Awake()
    {
        index_number = PlayerPrefs.GetInt("selected_car");
        PlayerCars.transform.GetChild(index_number).gameObject.SetActive(true);
    }
    
}
