using UnityEngine;

// Tells the active action preset about the bullet's flight: the shot, the target seen ahead, the
// target near, and the hit.
public class AS_Bullet : MonoBehaviour
{
    public float DetectDistance = 1000;
    public float NearDistance = 5;
    AS_ActionPreset preset;
    bool detected, near;

    void Update()
    {
        if (!preset)
        {
            preset = FindObjectOfType<AS_ActionPreset>();
            if (preset)
                preset.Shoot(gameObject);
            return;
        }
        RaycastHit hit;
        if (Physics.Raycast(new Ray(transform.position, transform.forward), out hit, DetectDistance))
        {
            AS_BulletHiter target = hit.collider.GetComponent<AS_BulletHiter>();
            if (target && !detected)
            {
                detected = true;
                preset.FirstDetected(this, target, hit.point);
            }
            if (target && !near && hit.distance < NearDistance)
            {
                near = true;
                preset.TargetDetected(this, target, hit.point);
            }
        }
    }

    void OnCollisionEnter(Collision hit)
    {
        AS_BulletHiter target = hit.gameObject.GetComponent<AS_BulletHiter>();
        if (preset && target)
            preset.TargetHited(this, target, transform.position);
    }
}
