/*
 * Each frame, casts a ray from the ControlFreak2 pointer through the main camera. IsActionCam
 * becomes true on a Finish-tagged hit, false on any other hit, and stays unchanged on a miss.
 */
using UnityEngine;
using ControlFreak2;
public class ray3 : MonoBehaviour {
    public bool IsActionCam;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(CF2Input.mousePosition);
        if (Physics.Raycast(ray, out hit))
        {
            if(hit.collider.tag == "Finish")
            {
                IsActionCam = true;
                print("asdsfsadasda");

            }
            else
            {
                IsActionCam = false;
                print("noooooooooo");
            }
        }

    }
}
