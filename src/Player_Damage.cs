using UnityEngine;

public class Player_Damage : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void OnTriggerEnter(Collider c)
    {
        // Only objects tagged Opponent take damage, and they must carry enemy_health.
        if (c.gameObject.tag == "Opponent")
        {
            Debug.Log("bullet damage");
            c.GetComponent<enemy_health>().take_damage();
        }
    }
}
