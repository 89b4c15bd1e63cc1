// Stand-in for UnityEngine.Rigidbody: World moves a non-kinematic body by its velocity each frame.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
    }
}
