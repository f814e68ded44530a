/*
 * Scripts a level event: an enemy walks into this trigger and stands idle while the bags swap and
 * run_man runs, then walks on three seconds later.
 */
using UnityEngine;

public class Level_18 : MonoBehaviour {


	public GameObject[] bags;

	public GameObject run_man , ememy;

	bool is_fire;

	public static bool is_done = false;
	public GameObject enemy_tag;
	// Use this for initialization
	void Start () {
		bags [0].SetActive (true);
		bags [1].SetActive (false);
		// Until it reaches the trigger the enemy is not tagged Enemy, so tag searches for "Enemy"
		// skip it.
		ememy.gameObject.tag = "level_18";
	}
	
	// Update is called once per frame
	void Update () {

		if (fire.isCam_Start == true) {
			ememy.GetComponent<EnemyAi> ().enabled = false;
			ememy.GetComponent<Animator> ().enabled = false;
			is_fire = true;
			// The flag is cleared here after freezing the enemy, and is_fire keeps Re_Walk from
			// restarting its AI.
			fire.isCam_Start = false;
		}
	
	}
	void OnTriggerEnter(Collider other)
	{

		if (other.gameObject.tag == "level_18" )
		{

			is_done = true;
			ememy.gameObject.tag = "Enemy";
			Destroy (enemy_tag);
			ememy.GetComponent<Animator> ().CrossFade ("Idle", 0.01f);
			ememy.GetComponent<EnemyAi> ().enabled = false;
			bags [1].SetActive (true);
			bags [0].SetActive (false);
			run_man.GetComponent<Animator> ().CrossFade ("run", 0.2f);


			Invoke ("Re_Walk", 3f);
		}

	}


	void Re_Walk()
	{
		// Disabling the trigger keeps the event from running twice.
		GetComponent<BoxCollider> ().enabled = false;
		ememy.GetComponent<Animator> ().CrossFade ("shopping bag", 0.001f);

		if (is_fire == false) {
			ememy.GetComponent<EnemyAi> ().enabled = true;
		}



	}

}
