// Stand-in for UnityEngine.Time: World sets deltaTime each frame, scaled by timeScale.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
    }
}
