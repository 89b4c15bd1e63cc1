// Stand-in for UnityEngine.Collision: what OnCollisionEnter is told.
namespace UnityEngine
{
    public class Collision
    {
        public GameObject gameObject;
    }
}
