/*
 * Removes both objects when this one collides with anything tagged Finish.
 */
using UnityEngine;

public class Destrroy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

  
    void OnCollisionEnter(Collision hit)
    {
        // Other collisions are ignored and leave both objects in place.
        if (hit.gameObject.tag == "Finish")
        {
           MonoBehaviour.print("hitting here");
            Destroy(hit.gameObject);
            Destroy(gameObject);
        }
    }
}
