// Stand-in for UnityEngine.RaycastHit.
namespace UnityEngine
{
    public struct RaycastHit
    {
        public float distance;
    }
}
