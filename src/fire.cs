/*
 * Drives the player's sniper shot: each frame it aims the gun muzzle and scope at whatever the
 * screen-centre ray hits, and a button press spawns the bullet, shell, flash and sound. A shot
 * locks the fire button through isButtonIntract until Ready and then ButtonActive reopen it. When
 * the shot targets the last remaining enemy, it slows time and sets isCam_Start, which swaps to
 * the action camera and deactivates this object. Enemy scripts read isGeneral_Bool and
 * isCam_Start.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Advertisements;
public class fire : MonoBehaviour {
	public GameObject Bullet ;
	public GameObject ShellSpawnPos;
	public Rigidbody BulletShell;
	public float speed;
	public float force;
	public Transform BulletPos;
	public Transform ScopeView;
	public GameObject ActionCamera;
	public GameObject PlayerCamera;
	public static bool isCam_Start;
	public GameObject Head ;
	public GameObject MuzzleFlash,MuzzleFlash2;
	public GameObject ShootSound;
	public GameObject ActionBullet_Sound;
	public GameObject[] Enemies;
	private RaycastHit hit;
	public GameObject Button_Unpressed;
	public static bool isButtonIntract;
	public GameObject Zoom_Crosshair;
	public GameObject ZoomButton;
	public GameObject Crosshair_Pointer;
	public GameObject zoom_button;
	public GameObject Gun_ReloadSound;
	public GameObject Zoom_Crosshair_anim;
	private bool isMuzzle_Flush;
	public static bool isGeneral_Bool;
	public GameObject[] Guns;
	public float timer;
	public Slider ZoomSl;
	public GameObject tutorial;
	public bool isBullet;
	// Use this for initialization
	void Start () {

		if (LevelSelection.LevelCounter == 4)
		{
			Button_Unpressed.SetActive(false);
		}

		// The statics outlive scene loads, so each level starts with them cleared.
		isGeneral_Bool = false;
		isMuzzle_Flush = false;
		isCam_Start = false;

	isBullet = false;
		isButtonIntract = true;


	}
	
	// Update is called once per frame
	void Update () {

		timer += Time.deltaTime;

		// On level 4 the button is hidden at start and brought back by Level_11 once timer passes
		// 17 seconds.
		if (LevelSelection.LevelCounter == 4 && timer > 15  && timer > 17)
		{
			Invoke("Level_11",0.5f);
		}


	Enemies = GameObject.FindGameObjectsWithTag ("Enemy");

	if(isButtonIntract ==true)
		{
			Button_Unpressed.GetComponent<Button>().interactable = true;
		}
		if(isButtonIntract == false)
		{
			Button_Unpressed.GetComponent<Button>().interactable = false;
		}



		if(isCam_Start ==false)
		{
			ActionCamera.SetActive(false);
			PlayerCamera.SetActive(true);
			BulletScript.speed = 180;
		}
		if(isCam_Start ==true)
		{
			ActionCamera.SetActive(true);
			PlayerCamera.SetActive(false);
			// Once this object is inactive its Update no longer runs, so the muzzle flash below
			// spawns in that one frame.
			this.gameObject.SetActive(false);
			Zoom_Crosshair.SetActive(false);
			ZoomButton.SetActive(false);
			Crosshair_Pointer.SetActive(false);
			zoom_button.SetActive(false);
			Instantiate (MuzzleFlash, BulletPos.transform.position, BulletPos.transform.rotation);
		}



	
		Ray ray = Camera.main.ViewportPointToRay (new Vector3 (0.5f, 0.5f, 0.5f));
     

		// A missed ray leaves hit at its default, so hit.transform is null, which ButtonPress
		// checks.
		if (Physics.Raycast(ray, out hit, 10000))
     	{
			Debug.DrawLine (Head.transform.position, hit.point, Color.red);

			if(hit.transform.tag == "Enemy" || hit.transform.tag == "headshot") 
			{		
				// Aiming at the last enemy halves game speed before the shot.
				if(Enemies.Length <= 1)
				{
					Time.timeScale = 0.5f;
				}
			
		
		
			}

			BulletPos.LookAt(hit.point);
			ScopeView.LookAt(hit.point);
		
     	}
		
}


//====================================================


	public void ButtonPress()
	{
		Zoom_Crosshair_anim.GetComponent<Animator>().CrossFade("Zoom_shoot 0",0.001f);

		Guns[0].GetComponent<Animation>().Play("Fire");
		if(Enemies.Length > 1)
		{
			Instantiate (MuzzleFlash2, BulletPos.transform.position, BulletPos.transform.rotation);
		}

		var shell = Instantiate(BulletShell, ShellSpawnPos.transform.position, ShellSpawnPos.transform.rotation);
		shell.velocity = transform.TransformDirection(Vector3.right * force); 

		// Invoke uses scaled time: Ready runs after 0.7 s and ButtonActive 0.3 s later, so at
		// normal speed the button stays locked for 1 s.
		Invoke ("Ready", 0.7f);
		isGeneral_Bool = true;
		isMuzzle_Flush = true;
		ShootSound.GetComponent<AudioSource>().Play();
		Instantiate (Bullet, BulletPos.transform.position, BulletPos.transform.rotation);

		isButtonIntract = false;

		if(hit.transform != null && (hit.transform.tag == "Enemy" || hit.transform.tag == "headshot"))
		{
			// Enemies comes from the last Update, so a length of 1 means this target is the last
			// enemy; that shot gets speed 1, time at 0.1 and the bullet camera.
			if(Enemies.Length <= 1)
			{
				BulletScript.speed = 1;
				Time.timeScale = 0.1f;
				if(LevelSelection.LevelCounter == 2)
				{
					 BulletScript.speed = 1;
				}
				else
				{
					BulletScript.speed = 1;
				}
				isCam_Start = true;
				ZoomSl.value = 0;
				ActionBullet_Sound.GetComponent<AudioSource>().Play();
			}
			else
			{
				BulletScript.speed = 10000;
			}
			
			
			
		}

		tutorial.SetActive(false);

			
		
	}
	void Ready()
	{
		Zoom_Crosshair_anim.GetComponent<Animator>().CrossFade("Zoom_shoot",0.001f);

		Guns[0].GetComponent<Animation>().Play("Ready");
		if(Enemies.Length > 1)
		{
			Gun_ReloadSound.GetComponent<AudioSource>().Play();
		}
		Invoke ("ButtonActive", 0.3f);
	}

	void ButtonActive()
	{
		isButtonIntract = true;
	
	}


	void Level_11()
	{
		Button_Unpressed.SetActive(true);
	}
}
