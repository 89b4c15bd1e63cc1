// Stand-in for UnityEngine.Collider: an axis-aligned box of this size centred on the object's position.
namespace UnityEngine
{
    public class Collider : Component
    {
        public Vector3 size = Vector3.one;
        public bool isTrigger;
    }
}
