using UnityEngine;
using ControlFreak2;

public class FPSController : MonoBehaviour
{
    public static float sensitivityX = 0.7f;
    public static float sensitivityY = 0.7f;

    void Update()
    {
        transform.Rotate(-CF2Input.GetAxis("Mouse Y") * sensitivityY, CF2Input.GetAxis("Mouse X") * sensitivityX, 0);
    }
}
