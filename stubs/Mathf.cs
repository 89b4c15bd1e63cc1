// Stand-in for UnityEngine.Mathf: the two functions the scripts call.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }

        public static float Min(float a, float b)
        {
            return Math.Min(a, b);
        }
    }
}
