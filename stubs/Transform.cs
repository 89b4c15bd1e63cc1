// Stand-in for UnityEngine.Transform. A child's position is its parent's plus its localPosition
// (the parent's rotation is not applied); rotation is the object's own.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            get
            {
                return parent == null ? localPosition : parent.position + localPosition;
            }
            set
            {
                localPosition = parent == null ? value : value - parent.position;
            }
        }

        public Vector3 eulerAngles
        {
            set
            {
                rotation = Quaternion.Euler(value.x, value.y, value.z);
            }
        }

        public Vector3 forward => rotation * Vector3.forward;

        public Vector3 right => rotation * Vector3.right;

        // In the object's own space, as in Unity.
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }

        public void Rotate(Vector3 axis, float angle)
        {
            rotation = rotation * Quaternion.AngleAxis(angle, axis);
        }
    }
}
