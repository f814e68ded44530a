/*
 * Launches the spawned body on start with a level-dependent speed and direction. After 0.09
 * seconds it plays the "EnemyPain" sound and checks for remaining enemies. After 1.3 seconds it
 * sets the runcivilian flags on DeadPlayer and headshot.
 */
using UnityEngine;
using System.Collections;

public class Enemy_DeathSound : MonoBehaviour {


    public GameObject DeathSound;
    public GameObject[] Enemy;
    public float force;

    void Start()
    {
        DeathSound = GameObject.Find("EnemyPain");       
        
        Invoke("SoundControl", 0.09f);
        StartCoroutine(RunEnemies());

        // A negative force flips the push; for example, level 1 uses -50 on Vector3.right, sending
        // the body to its local left at 50.
        if (LevelSelection.LevelCounter == 10 || LevelSelection.LevelCounter == 8 || LevelSelection.LevelCounter == 18 || LevelSelection.LevelCounter == 1)
        {
            force = -50;
        }
        else if (LevelSelection.LevelCounter == 12 || LevelSelection.LevelCounter == 0)
        {
            force = 40;
        }
        else
        {
            force = 50;
        }

        if (LevelSelection.LevelCounter == 1)
        {

            // TransformDirection turns the local axis into world space, so the push follows the
            // body's facing.
            gameObject.GetComponent<Rigidbody>().velocity = transform.TransformDirection(Vector3.right * force);

        }

        else if (LevelSelection.LevelCounter == 0)
        {

            gameObject.GetComponent<Rigidbody>().velocity = transform.TransformDirection(Vector3.left * force);

        }
        else
        {

            // On any other level, force 50 along Vector3.back moves the body away from its facing
            // at 50 units per second.
            gameObject.GetComponent<Rigidbody>().velocity = transform.TransformDirection(Vector3.back * force);

        }


    }

    void SoundControl()
    {
        DeathSound.GetComponent<AudioSource>().Play();

      

        Enemy = GameObject.FindGameObjectsWithTag("Enemy");


        // When no objects tagged "Enemy" remain, this body is retagged "Bullet".
        if (Enemy.Length <= 0)
        {

            gameObject.tag = "Bullet";
        }

    
    }

    IEnumerator RunEnemies()
    {
        yield return new WaitForSeconds(1.3f);
        DeadPlayer.runcivilian = true;
        headshot.runcivilian = true;
    }


}
