/*
 * Spawns an explosion wherever an Enemy-tagged collider enters this trigger, once per entry.
 */
using UnityEngine;

public class Level_8_Blast : MonoBehaviour {

	public GameObject explosion  ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider hit)
	{

		if (hit.gameObject.tag == "Enemy")
		{

			Instantiate (explosion, hit.transform.position, hit.transform.rotation);
		}
	}
}
