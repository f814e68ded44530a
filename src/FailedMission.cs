/*
 * Flags the level as failed through Level_Spawner.isLevelFaild as soon as this object starts.
 */
using UnityEngine;

public class FailedMission : MonoBehaviour {



	// Use this for initialization
	void Start () {
		Level_Spawner.isLevelFaild = true;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
