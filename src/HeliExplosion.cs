/*
 * When the action bullet hits this object, spawns HeliDestroy at HeliPlayer's position and
 * rotation and destroys this object.
 */
using UnityEngine;
using System.Collections;

public class HeliExplosion : MonoBehaviour {


	public GameObject Failed;
	public GameObject HeliDestroy;
	public GameObject HeliPlayer;
	void OnCollisionEnter(Collision hit)
	{
		
		
		if (hit.gameObject.tag == "ActionBullet" )
		{
			Instantiate(HeliDestroy,HeliPlayer.transform.position, HeliPlayer.transform.rotation);
			
			Destroy (gameObject);

		}
		

	}

	IEnumerator Failed_level()
	{
		yield return new WaitForSeconds (0f);
		Failed.SetActive (true);
	
	}

}
