/*
 * Moves and aims the camera each frame, and eases its field of view toward a target. When Follow
 * is set and ObjectLookAt exists, the camera snaps to that object plus CameraOffset; otherwise it
 * glides toward the stored position. It aims at ObjectLookAt when present, else at lookAtPosition.
 * The action window and the slow-motion window are timed with unscaled time, so they last real
 * seconds even while Time.timeScale is lowered.
 */
using UnityEngine;

public class ActionCamController : MonoBehaviour
{
    public float FOVTarget = 60;
    public float FOVSpeed = 0.1f;
    public bool InAction;
    public GameObject ObjectLookAt;
    public Vector3 lookAtPosition;
    public bool Follow;
    public Vector3 CameraOffset;
    public float LengthMult = 1;
    public bool Detected;
    public bool HitTarget;
    /// <summary>
    /// Captured once in Start so ResetFOV can return to the camera's starting field of view.
    /// </summary>
    float defaultFOV;
    float actionLength;
    float actionTimer;
    float slowmotionTimer;
    /// <summary>
    /// Destination used only when not following; LateUpdate moves toward it.
    /// </summary>
    Vector3 position;

    void Start()
    {
        defaultFOV = GetComponent<Camera>().fieldOfView;
    }

    public void SetPosition(Vector3 pos, bool smooth)
    {
        position = pos;
        // With smooth set, only the destination is stored, and LateUpdate closes the gap over
        // later frames.
        if (!smooth)
            transform.position = pos;
    }

    public void ActionBullet(float length)
    {
        InAction = true;
        // The window lasts length times LengthMult real seconds; for example, length 2 with
        // LengthMult 1.5 gives 3 seconds.
        actionLength = length;
        actionTimer = 0;
    }

    public void SlowmotionNow(float timeScale, float length)
    {
        Time.timeScale = timeScale;
        slowmotionTimer = length;
    }

    public void Slowmotion(float timeScale, float length)
    {
        SlowmotionNow(timeScale, length);
    }

    public void SetFOV(float fov, bool now, float speed)
    {
        FOVTarget = fov;
        FOVSpeed = speed;
        if (now)
            GetComponent<Camera>().fieldOfView = fov;
    }

    public void ResetFOV()
    {
        FOVTarget = defaultFOV;
    }

    void LateUpdate()
    {
        if (Follow && ObjectLookAt)
        {
            transform.position = ObjectLookAt.transform.position + CameraOffset;
            transform.LookAt(ObjectLookAt.transform);
        }
        else
        {
            // Each frame covers 10% of the remaining distance to the stored position.
            transform.position = Vector3.Lerp(transform.position, position, 0.1f);
            if (ObjectLookAt)
                transform.LookAt(ObjectLookAt.transform);
            else
                transform.LookAt(lookAtPosition);
        }

        if (!InAction)
            GetComponent<Camera>().fieldOfView = Mathf.Lerp(GetComponent<Camera>().fieldOfView, FOVTarget, FOVSpeed);

        if (InAction)
        {
            actionTimer += Time.unscaledDeltaTime;
            if (actionTimer >= actionLength * LengthMult)
                InAction = false;
        }

        if (slowmotionTimer > 0)
        {
            slowmotionTimer -= Time.unscaledDeltaTime;
            if (slowmotionTimer <= 0)
                Time.timeScale = 1;
        }
    }
}
