/*
 * Each frame, aims the bullet spawn point at whatever a ray through the screen centre hits within
 * 20000 units. Releasing L slows time to a tenth, spawns the muzzle flash and bullet, and switches
 * from the player camera to the action camera.
 */
using UnityEngine;

public class newShoot : MonoBehaviour {

     public Transform BulletPos;

    public GameObject Head;
    RaycastHit hit;

    public GameObject Bullet,MuzzleFlush, Plyercam, ActionCamera;
    
    void Start () {
        Plyercam.SetActive(true);
        ActionCamera.SetActive(false);
    }

	void Update () {

        Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0.5f));

        if(Physics.Raycast(ray, out hit, 20000))
        {
            Debug.DrawLine(Head.transform.position,hit.point,Color.red);
            BulletPos.LookAt(hit.point);
        }

        if (Input.GetKeyUp(KeyCode.L))
        {
            Time.timeScale = 0.1f;
            Instantiate(MuzzleFlush, Head.transform.position, Head.transform.rotation);
            Instantiate(Bullet, BulletPos.transform.position, BulletPos.transform.rotation);
            Plyercam.SetActive(false);
            ActionCamera.SetActive(true);
        }
     }
}
