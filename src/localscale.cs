/*
 * One second after Start, grows this object's scale by one on every axis.
 */
using UnityEngine;

public class localscale : MonoBehaviour {
	public GameObject Bullet;
	// Use this for initialization
	void Start () {

		Invoke ("BulletSize", 1);
	}

	void BulletSize()
	{
		transform.localScale += new Vector3(1f,1f,1f);
	}

}
