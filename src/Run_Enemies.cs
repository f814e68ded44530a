/*
 * Switches a character between running, stopped and idle states using shared static flags and
 * trigger contacts, with special cases for some values of LevelSelection.LevelCounter. Update
 * reacts while DeadPlayer.runcivilian or headshot.runcivilian is set. The trigger and collision
 * handlers clear those flags, or set Level_Spawner.isLevelFaild when the character reaches tagged
 * zones.
 */
using UnityEngine;

public class Run_Enemies : MonoBehaviour {
    float timer;
	// Use this for initialization
	void Start () {
        // On level 8 EnemyAi starts enabled; other levels keep its Inspector setting.
        if(LevelSelection.LevelCounter == 8)
        {
            GetComponent<EnemyAi>().enabled = true;
        }

    }

    // Update is called once per frame
    void Update () {
        // Runs every frame while either flag is true, so the run crossfade is issued again each
        // frame until a stoppingCube trigger clears both flags.
        if (DeadPlayer.runcivilian || headshot.runcivilian)
        {
            if (LevelSelection.LevelCounter == 18)
            {
                GetComponent<Animator>().enabled = false;
            }
            else if (LevelSelection.LevelCounter == 16)
            {
                if (fire.isCam_Start)
                {
                    GetComponent<EnemyAi>().enabled = false;
                }
            }
            else if (LevelSelection.LevelCounter == 4)
            {
                if (fire.isGeneral_Bool)
                {
                    GetComponent<EnemyAi1>().enabled = false;
                    GetComponent<Animator>().CrossFade("nervous", 0.0003f);
                }
            }
            else
            {
                GetComponent<EnemyAi>().enabled = true;
                GetComponent<Animator>().CrossFade("run", 0.0003f);
            }

        }

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "stoppingCube")
        {
            // Both flags are cleared so that Update stops enabling EnemyAi again.
            DeadPlayer.runcivilian = false;
            headshot.runcivilian = false;
            GetComponent<EnemyAi>().enabled = false;
            GetComponent<Animator>().CrossFade("nervous", 0.0003f);
        }

        // Reaching a firemen zone marks the level failed. Only DeadPlayer's flag is cleared here.
        if (other.gameObject.tag == "firemen")
        {
            DeadPlayer.runcivilian = false;
            GetComponent<Animator>().CrossFade("pistolidle", 0.0003f);
            Level_Spawner.isLevelFaild = true;
        }
        if (other.gameObject.tag == "complete")
        {
            Level_Spawner.isLevelFaild = true;
        }
        if (other.gameObject.tag == "suicider_bomber")
        {
            DeadPlayer.runcivilian = false;
            Level_Spawner.isLevelFaild = true;

        }
        if (other.gameObject.tag == "level_19")
        {
            GetComponent<Animator>().CrossFade("CrouchShot", 0.5f);
            GetComponent<EnemyAi>().enabled = false;
            GetComponent<enemyShooting>().enabled = true;
            if (enemyShooting.fire_true)
            {
                GetComponent<Animator>().CrossFade("CrouchShot", 0.5f);
            }
        }
        if (other.gameObject.tag == "Level_19_destroy")
        {
            Destroy(gameObject);
        }
    }
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            other.gameObject.GetComponent<Animator>().CrossFade("idle", 0.0003f);
        }
        if (other.gameObject.tag == "complete")
        {
            Level_Spawner.isLevelFaild = true;
        }

    }
}
