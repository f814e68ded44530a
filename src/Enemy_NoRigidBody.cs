/*
 * Plays the "EnemyPain" sound after 0.09 seconds, retags itself "Bullet" when no "Enemy"-tagged
 * objects remain, and after 1.3 seconds sets the runcivilian flags on DeadPlayer and headshot.
 */
using UnityEngine;
using System.Collections;

public class Enemy_NoRigidBody : MonoBehaviour
{


    public GameObject DeathSound;
    public GameObject[] Enemy;
    public float force;

    void Start()
    {
        DeathSound = GameObject.Find("EnemyPain");

        Invoke("SoundControl", 0.09f);
        StartCoroutine(RunEnemies());

    }

    void SoundControl()
    {
        DeathSound.GetComponent<AudioSource>().Play();



        Enemy = GameObject.FindGameObjectsWithTag("Enemy");


        if (Enemy.Length <= 0)
        {

            gameObject.tag = "Bullet";
        }
       
    }

    IEnumerator RunEnemies()
    {
        // Waits in scaled time, so slow motion delays the flags.
        yield return new WaitForSeconds(1.3f);
        DeadPlayer.runcivilian = true;
        headshot.runcivilian = true;
    }


}
