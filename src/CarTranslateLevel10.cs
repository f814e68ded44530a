using UnityEngine;

public class CarTranslateLevel10 : MonoBehaviour
{
    public static float speed;
    public float carSpeed = 10;

    void Start()
    {
        speed = carSpeed;
    }

    void Update()
    {
        transform.Translate(Vector3.forward * speed * Time.deltaTime);
    }
}
