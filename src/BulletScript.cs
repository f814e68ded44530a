using UnityEngine;

public class BulletScript : MonoBehaviour
{
    public static float speed;

    // Moves by speed each physics step, so that slow motion slows the bullet too.
    void FixedUpdate()
    {
        transform.Translate(Vector3.forward * speed);
    }
}
