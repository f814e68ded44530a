/*
 * On collision with an object tagged "ActionBullet", spawns Enemy_Dead at this pose, destroys
 * itself, sets the static runcivilian flag and plays the "scream" sound.
 */
using UnityEngine;

public class DeadCivilian : MonoBehaviour
{

    public GameObject Enemy_Dead;
    public static bool runcivilian;
    public GameObject scream;
    // Use this for initialization
    void Start()
    {
        // Static, so every instance's Start clears the shared flag.
        runcivilian = false;
        scream = GameObject.FindGameObjectWithTag("scream");
  
    }

    void OnCollisionEnter(Collision hit)
    {
        if (hit.gameObject.tag == "ActionBullet")
        {
            Instantiate(Enemy_Dead, transform.position,
                              transform.rotation);

            Destroy(gameObject);
            // Destroy takes effect at frame end, so these lines still run.
            runcivilian = true;


            scream.GetComponent<AudioSource>().Play();
        }
    }

}
