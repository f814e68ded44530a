/*
 * Sets the static ChangePos on spawn; AnimCall deactivates the object.
 */
using UnityEngine;

public class enemy_dead : MonoBehaviour {

    public static bool ChangePos;
	// Use this for initialization
	void Start () {
        ChangePos = true;
	}
	
	
	public void AnimCall()
    {
        gameObject.SetActive(false);
    }
}
