using UnityEngine;

public class shaking : MonoBehaviour
{
    public float shakeTime = 0.5f;
    public float shakeAmount = 0.1f;
    float timer;
    Vector3 startPosition;

    public void DoShake()
    {
        if (timer <= 0)
            startPosition = transform.position;
        timer = shakeTime;
    }

    void Update()
    {
        if (timer <= 0)
            return;
        timer -= Time.deltaTime;
        if (timer > 0)
            transform.position = startPosition + Vector3.right * Mathf.Sin(timer * 60) * shakeAmount;
        else
            transform.position = startPosition;
    }
}
