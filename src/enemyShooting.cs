/*
 * Makes an enemy fire bullets at the player on a repeating countdown, with the timer reset to
 * Delaytimer after each shot.
 */
using UnityEngine;

public class enemyShooting : MonoBehaviour {

	public GameObject bullet;
	public GameObject bulletpos;
	public static bool fire_true = false;
	public GameObject MuzzleFlush;
	public Animator anim;
	public Transform Player;

	public float timer;
	public float Delaytimer;
	public GameObject ShootingSound;
	// Use this for initialization
	void Start () {
		timer = Delaytimer;
	}
	
	// Update is called once per frame
	void Update () {

// On level 19 the enemy always crouch-fires with its AI switched off; elsewhere it holds fire
// until fire.isGeneral_Bool shows the player has shot, and pauses while the bullet camera runs.
if(LevelSelection.LevelCounter == 19)
{
anim.CrossFade("CrouchShot",0.003f);
GetComponent<EnemyAi>().enabled = false;

		timer -= Time.deltaTime;

		if (timer <= 0)
		{
	
ShootingSound.GetComponent<AudioSource>().Play();
			timer = Delaytimer;
			Instantiate(bullet,bulletpos.transform.position,bulletpos.transform.rotation);
Instantiate(MuzzleFlush,bulletpos.transform.position,bulletpos.transform.rotation);
	// Aim turns only after the spawn, so each bullet uses the rotation set by the previous shot.
	bulletpos.gameObject.transform.LookAt(Player);
		}
fire_true = true;

}
		else if (fire.isGeneral_Bool == true && fire.isCam_Start == false) {
			timer -= Time.deltaTime;

			if (timer <= - 0.0001f) {
				anim.CrossFade ("shoot", 0.003f);
				ShootingSound.GetComponent<AudioSource> ().Play ();
				timer = Delaytimer;
				Instantiate (bullet, bulletpos.transform.position, bulletpos.transform.rotation);
				Instantiate (MuzzleFlush, bulletpos.transform.position, bulletpos.transform.rotation);
				bulletpos.gameObject.transform.LookAt (Player);
			}
		
		}


	}
}
