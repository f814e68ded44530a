using UnityEngine;

// Marks an object that the bullet camera frames.
public class AS_BulletHiter : MonoBehaviour
{
}
