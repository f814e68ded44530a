// Stand-in for the ControlFreak2 touch-input package: hands on to the stand-in Input.
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static Vector3 mousePosition => Input.mousePosition;
        public static float GetAxis(string axisName) => Input.GetAxis(axisName);
    }
}
