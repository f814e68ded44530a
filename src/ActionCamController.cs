using UnityEngine;

public class ActionCamController : MonoBehaviour
{
}
