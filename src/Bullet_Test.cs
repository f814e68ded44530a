/*
 * Handles the bullet's first collision by spawning the blood prefab at its pose, then removing the
 * bullet.
 */
using UnityEngine;

public class Bullet_Test : MonoBehaviour
{
    public GameObject blood;
    // Start is called before the first frame update
    void Start()
    {
        
    }

  
    void OnCollisionEnter(Collision hit)
    {
        // Runs on every hit, whatever was struck.
        fire.isButtonIntract = true;
        Instantiate(blood, transform.position, transform.rotation);
        Destroy(gameObject);
       
    }
}
