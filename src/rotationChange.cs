/*
 * Rocks the object about its z axis in a repeating two-second cycle, driven by accumulated frame
 * time.
 */
using UnityEngine;

public class rotationChange : MonoBehaviour {
    public float x;
    public float y;
    public float z;
    public float timer;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        timer = timer + Time.deltaTime;
        if (timer > 0f)
        {
            transform.Rotate(x,y,2f);
        }
        if (timer > 1f)
        {
            // After one second both rotations apply, so the net z turn is -2 degrees per frame.
            transform.Rotate(x, y, -4f);
        }
        if (timer > 2f)
        {
            timer = 0f;
        }
    }
}
