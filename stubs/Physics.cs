// Stand-in for UnityEngine.Physics: a ray against the active colliders' boxes, and the layer pairs that don't touch.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        internal static HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        public static void IgnoreLayerCollision(int layer1, int layer2)
        {
            ignored.Add((layer1, layer2));
            ignored.Add((layer2, layer1));
        }

        // The nearest box on a layer in the mask that the ray enters within maxDistance; a box that holds
        // the origin is not hit, and on a miss hitInfo is default, as in Unity.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            bool found = false;
            foreach (Collider collider in World.Active<Collider>())
            {
                if ((layerMask & (1 << collider.gameObject.layer)) == 0)
                {
                    continue;
                }
                System.Numerics.Vector3 centre = collider.transform.position.N;
                System.Numerics.Vector3 half = collider.size.N / 2f;
                System.Numerics.Vector3 t1 = (centre - half - origin.N) / direction.N;
                System.Numerics.Vector3 t2 = (centre + half - origin.N) / direction.N;
                System.Numerics.Vector3 near = System.Numerics.Vector3.Min(t1, t2);
                System.Numerics.Vector3 far = System.Numerics.Vector3.Max(t1, t2);
                float enter = Math.Max(near.X, Math.Max(near.Y, near.Z));
                float exit = Math.Min(far.X, Math.Min(far.Y, far.Z));
                if (enter >= 0f && enter <= exit && enter <= maxDistance && (!found || enter < hitInfo.distance))
                {
                    hitInfo.distance = enter;
                    found = true;
                }
            }
            return found;
        }
    }
}
