using UnityEngine;

public class EnemyAi1 : EnemyAi
{
}
