using UnityEngine;

public class camfollow : MonoBehaviour
{
    public Transform target;
    public float followDistance;
    public float followHeight;

    void LateUpdate()
    {
        transform.position = target.position - target.forward * followDistance + Vector3.up * followHeight;
        transform.LookAt(target);
    }
}
