using UnityEngine;

public class player_speed : MonoBehaviour
{

    public GameObject Player;
    bool check = true;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // True when Player's x is greater than this object's x minus 10.
        if (Player.transform.position.x + 10 > gameObject.transform.position.x)
        {
        }
    }
}
