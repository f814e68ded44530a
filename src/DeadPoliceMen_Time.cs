/*
 * Kills four police objects on fixed timers started in Start. Each victim is deactivated and
 * replaced by a Police_Dead prefab at the same pose. The fourth happens only if the level is not
 * yet clear, and then marks the level failed. Police must hold at least four entries.
 */
using UnityEngine;

public class DeadPoliceMen_Time : MonoBehaviour
{
    
    public GameObject[] Police;
    public GameObject Police_Dead;
    
	// Use this for initialization
	void Start ()
    {
        // Invoke delays are in scaled time, so slow motion stretches them; the deaths fall at 6,
        // 12, 15 and 30 seconds.
        Invoke("Dead",6);
        Invoke("Dead1",12);
        Invoke("Dead2",15);
        Invoke("Dead3",30);
    }

    void Update()
    {

    }
	
    void Dead()
    {
        Police[0].SetActive(false);
        
        Instantiate(Police_Dead, Police[0].transform.position, Police[0].transform.rotation);
        
    }
    void Dead1()
    {
        Police[1].SetActive(false);
       
        Instantiate(Police_Dead, Police[1].transform.position, Police[1].transform.rotation);
        
    }
    void Dead2()
    {
        Police[2].SetActive(false);
        Instantiate(Police_Dead, Police[2].transform.position, Police[2].transform.rotation);

       
    }
    void Dead3()
    {
        // Skips the death and the failure when the level is already clear.
        if (!Level_Spawner.is_level_clear)
        {
            Police[3].SetActive(false);
            Instantiate(Police_Dead, Police[3].transform.position, Police[3].transform.rotation);
            Level_Spawner.isLevelFaild = true;
        }
    }
}
