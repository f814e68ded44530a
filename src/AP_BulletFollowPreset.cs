/*
 * Drives the action camera through one bullet's flight. Shoot aims it at the new bullet, and
 * FirstDetected and TargetDetected switch it to a slowed, following view set off to the bullet's
 * side. TargetHited then frames the impact point. The detected field carries state from
 * FirstDetected to TargetHited and picks which impact framing is used. Each handler returns early
 * when no ActionCam is set, and otherwise finishes by calling the base handler.
 */
using UnityEngine;

//This one follows the bullet to destination.
public class AP_BulletFollowPreset : AS_ActionPreset
{
    /// <summary>
    /// Set only when FirstDetected actually ran its camera setup, and cleared on every Shoot.
    /// </summary>
    bool detected;

    public AP_BulletFollowPreset()
        : base()
    {
    }

    public override void Shoot(GameObject bullet)
    {
        if (!ActionCam)
            return;
        // Cleared so that a detection from an earlier shot cannot pick the close impact framing
        // for this bullet.
        detected = false;
        ActionCam.FOVTarget = 20;
        ActionCam.InAction = false; // set InAction false to allow changing the FOV.
        ActionCam.ObjectLookAt = bullet;
        ActionCam.SetPosition(bullet.transform.position, false);

        base.Shoot(bullet);
    }

    public override void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam)
            return;
        // Takes over only when the camera is not already in action, so a camera busy with another
        // shot is left alone.
        if (!ActionCam.InAction)
        {
            ActionCam.ObjectLookAt = bullet.gameObject;
            ActionCam.Follow = true;
            ActionCam.ActionBullet(10);
            ActionCam.SlowmotionNow(0.3f, 2);
            ActionCam.LengthMult = 0.1f;

            ActionCam.SetPosition(bullet.transform.position + bullet.transform.right - bullet.transform.forward, ActionCam.Detected);
            // The offset points to the bullet's right and behind it, scaled by 1.2.
            ActionCam.CameraOffset = (bullet.transform.right - bullet.transform.forward) * 1.2f;

            detected = true;
        }
        base.FirstDetected(bullet, target, point);
    }

    public override void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam)
            return;
        // Skipped once the camera reports a hit target.
        if (!ActionCam.HitTarget)
        {
            ActionCam.Follow = true;
            ActionCam.ActionBullet(10);
            ActionCam.Slowmotion(0.015f, 11.2f);
            ActionCam.LengthMult = 0.1f;
            ActionCam.SetFOV(30, true, 0.1f);

            ActionCam.SetPosition(bullet.transform.position + bullet.transform.right - bullet.transform.forward, ActionCam.Detected);
            ActionCam.CameraOffset = bullet.transform.right * 0.5f - bullet.transform.forward;
        }

        base.TargetDetected(bullet, target, point);
    }

    public override void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam)
            return;
        // Releases the bullet as the look target only if it still is one, so an object chosen
        // elsewhere is kept.
        if (ActionCam.ObjectLookAt == bullet.gameObject)
        {
            ActionCam.ObjectLookAt = null;
        }
        // After a first detection, the camera takes a close view beside the bullet with no offset.
        if (detected)
        {
            ActionCam.ActionBullet(2);
            ActionCam.SlowmotionNow(0.015f, 2.1f);
            ActionCam.Follow = false; // Set Follow false to keep the POV forward.
            ActionCam.lookAtPosition = point; // where to look.
            ActionCam.SetPosition(bullet.transform.position + bullet.transform.right, false); // where to view.
            ActionCam.CameraOffset = Vector3.zero;
            ActionCam.ResetFOV();
        }

        else
        {
            ActionCam.ResetFOV();
            ActionCam.FOVTarget = 20; ActionCam.ActionBullet(2);
            ActionCam.SlowmotionNow(0.015f, 1.6f);
            ActionCam.Follow = false;
            // Otherwise the camera is placed 500 units back along the bullet's flight line from
            // the hit point.
            ActionCam.SetPosition(point - bullet.transform.forward * 500, false);
            ActionCam.lookAtPosition = point;
        }
        base.TargetHited(bullet, target, point);
    }
}
