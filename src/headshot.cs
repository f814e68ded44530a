/*
 * Handles a kill by the action bullet on an enemy's head collider. It spawns a dead body, plays
 * sounds, shows the headshot image, adds 100 to a score saved in PlayerPrefs, and removes the
 * enemy.
 */
using UnityEngine;

public class headshot : MonoBehaviour {

	public GameObject Enemy_Dead;
	public static bool runcivilian = false;
	public GameObject scream;
	public GameObject camback;
	public GameObject HitSound;
	public GameObject HeadshotSound ;
	public GameObject[] Enemies;
	public GameObject BloodEffects;
	public GameObject headshot_image;

	public static int HeadShot_Score = 0;
	// Use this for initialization
	void Start () {

		// The score resets and is saved as 0 each time a level starts.
		HeadShot_Score = 0;

		PlayerPrefs.SetInt ("headshot", HeadShot_Score);
		
		PlayerPrefs.Save ();



		
		headshot_image.SetActive (false);
		runcivilian = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		Enemies = GameObject.FindGameObjectsWithTag ("Enemy");
	}

	void OnCollisionEnter(Collision hit)
	{
		

		if (hit.gameObject.tag == "ActionBullet" )
		{
			// Enemies is from the last Update and still counts this enemy, so at most one means
			// this is the final kill; the follow camera then moves out to distance 8, height 5.
			if(Enemies.Length <= 1)
			{
				HitSound.GetComponent<AudioSource>().Play();
				camback.GetComponent<camfollow>().followDistance = 8;
				camback.GetComponent<camfollow>().followHeight = 5;
			}


			
			Instantiate(Enemy_Dead,transform.parent.position, transform.parent.rotation);

			HeadshotSound.GetComponent<AudioSource>().Play();
					headshot_image.SetActive (true);
			HeadShot_Score += 100;

			PlayerPrefs.SetInt ("headshot", HeadShot_Score);

			PlayerPrefs.Save ();

			Destroy (transform.parent.gameObject);
			Destroy (gameObject);

			if(LevelSelection.LevelCounter == 2 || LevelSelection.LevelCounter == 9)
			{
				scream.GetComponent<AudioSource>().Stop();
			}
			else
			{
				scream.GetComponent<AudioSource>().Play();

			}
		



		}

	}
}
