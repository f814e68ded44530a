using UnityEngine;

public class EnemyAi : MonoBehaviour
{
    public static float patrolSpeed;
    public Transform[] waypoints;
    int current;

    void Update()
    {
        if (current >= waypoints.Length)
            return;
        Vector3 target = waypoints[current].position;
        transform.LookAt(target);
        transform.position = Vector3.MoveTowards(transform.position, target, patrolSpeed * Time.deltaTime);
        if (Vector3.Distance(transform.position, target) < 0.01f)
            current++;
    }
}
