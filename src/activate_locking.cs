/*
 * When a "Player"-tagged collider enters, sets the once flag on the first lock_target found and
 * shows the lock image and aim objects.
 */
using UnityEngine;

public class activate_locking : MonoBehaviour
{
    public GameObject lock_image;
    public GameObject aim;

    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag=="Player")
        {
            FindObjectOfType<lock_target>().once = true;
            lock_image.SetActive(true);
            aim.SetActive(true);
        }
    }
}
