using UnityEngine;

public class effect_Bullet : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        GetComponent<Rigidbody>().velocity = transform.TransformDirection(Vector3.forward * 440);
    }
	
    // Update is called once per frame
    void Update()
    {
      
    }

}
