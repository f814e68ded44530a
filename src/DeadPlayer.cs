/*
 * Handles a character that reacts to a global camera event and to body shots. Each frame, on
 * certain LevelSelection.LevelCounter values, it freezes the Animator and disables an AI or
 * movement component once fire.isCam_Start is set. When hit by an "ActionBullet", it adds 50 to
 * both Level_Spawner.BodyShot_counter and the static bodyScore kept in PlayerPrefs "bodyshot". It
 * then replaces itself with the Enemy_Dead prefab and plays level-dependent sounds and effects.
 * Its static fields are shared by all instances and reset by each one's Start.
 */
using UnityEngine;

public class DeadPlayer : MonoBehaviour
{

    public GameObject Enemy_Dead;
    public static bool runcivilian;
    public GameObject scream;
    public GameObject camback;
    public GameObject HitSound;
    public GameObject[] Enemies;
    public GameObject BloodEffects;

    public int Health_Deamage;
    public static int bodyScore;
    // Use this for initialization
    void Start()
    {
        runcivilian = false;
        // Every instance's Start zeroes the shared score and its saved copy.
        bodyScore = 0;
        PlayerPrefs.SetInt("bodyshot", bodyScore);
    }
	
    // Update is called once per frame
    void Update()
    {
        // Refreshed each frame so OnCollisionEnter sees a recent count, which still includes this
        // object.
        Enemies = GameObject.FindGameObjectsWithTag("Enemy");
     

        if (LevelSelection.LevelCounter == 6 || LevelSelection.LevelCounter == 8)
        {
            if (fire.isCam_Start)
            {
                gameObject.GetComponent<Animator>().speed = 0;

                gameObject.GetComponent<EnemyAi>().enabled = false;


            }
		

		

        }

        if (LevelSelection.LevelCounter == 4)
        {
            if (fire.isCam_Start)
            {
                gameObject.GetComponent<Animator>().speed = 0;

                gameObject.GetComponent<EnemyAi1>().enabled = false;
            

            }
	
        }


        if (LevelSelection.LevelCounter == 12)
        {
            // Checking enabled makes the crossfade run once, because later frames find the AI
            // already disabled.
            if (fire.isCam_Start && gameObject.GetComponent<EnemyAi>().enabled)
            {
                gameObject.GetComponent<Animator>().CrossFade("nervous", 0.0003f);
     
                gameObject.GetComponent<EnemyAi>().enabled = false;
            }
		
        }
        if (LevelSelection.LevelCounter == 7)
        {
      
            // Level 7 switches to the "run" animation while fire.isGeneral_Bool holds, and freezes
            // the character when the camera starts.
            if (fire.isGeneral_Bool)
            {
                gameObject.GetComponent<Animator>().CrossFade("run", 0.0003f);

            }
            if (fire.isCam_Start)
            {
                gameObject.GetComponent<CarTranslateLevel10>().enabled = false;

                gameObject.GetComponent<Animator>().speed = 0;
            }
		

        }
        if (LevelSelection.LevelCounter == 19)
        {
            if (fire.isCam_Start)
            {


                gameObject.GetComponent<EnemyAi>().enabled = false;
            }

        }

    }
    void OnCollisionEnter(Collision hit)
    {
        if (hit.gameObject.tag == "ActionBullet")
        {


            Level_Spawner.BodyShot_counter += 50;

            bodyScore += 50;
            PlayerPrefs.SetInt("bodyshot", bodyScore);
            PlayerPrefs.Save();

            // On level 17, any body shot fails the level unless Level_18.is_done is already set.
            if (LevelSelection.LevelCounter == 17)
            {
                if (!Level_18.is_done)
                {
                    Level_Spawner.isLevelFaild = true;
                }
            }

            Health_Deamage = Health_Deamage - 50;

            // Since the list includes this object, a length of 1 or less means no other enemy was
            // found last frame; the camera is then pulled to distance 11 and height 8.5.
            if (Enemies.Length <= 1)
            {

                HitSound.GetComponent<AudioSource>().Play();
                camback.GetComponent<camfollow>().followDistance = 11;
                camback.GetComponent<camfollow>().followHeight = 8.5f;
                
            }



            Instantiate(Enemy_Dead, transform.position,
                transform.rotation);

            // Destroy is deferred to the end of the frame, so the rest of this method still runs.
            Destroy(gameObject);
            Destroy(hit.gameObject);
            if (LevelSelection.LevelCounter == 9)
            {
                
                
            }
            else
            {
                // Called with no position, so the prefab's own transform is used; level 9 skips
                // this effect.
                Instantiate(BloodEffects);
            }
		
            Destroy(hit.gameObject);
            // On levels 2 and 9 the scream is stopped rather than played.
            if (LevelSelection.LevelCounter == 2 || LevelSelection.LevelCounter == 9)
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
