using UnityEngine;

// The base of the bullet camera's presets: keeps the camera's Detected and HitTarget flags.
public class AS_ActionPreset : MonoBehaviour
{
    public ActionCamController ActionCam;

    public virtual void Shoot(GameObject bullet)
    {
        ActionCam.Detected = false;
        ActionCam.HitTarget = false;
    }

    public virtual void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        ActionCam.Detected = true;
    }

    public virtual void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
    }

    public virtual void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        ActionCam.HitTarget = true;
    }
}
