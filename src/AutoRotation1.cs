using UnityEngine;

public class AutoRotation1 : MonoBehaviour
{
    public float speed = 720;

    void Update()
    {
        transform.Rotate(0, speed * Time.deltaTime, 0);
    }
}
