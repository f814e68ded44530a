/*
 * Turns this object every frame to face the Look_Obj transform.
 */
using UnityEngine;

public class LookAtSimple : MonoBehaviour
{

	public Transform Look_Obj;
    void Start()
    {
    }

    void Update()
    {
		transform.LookAt (Look_Obj);
    }
}
