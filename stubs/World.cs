// The host's frame loop, Unity's own part and not Unity API: the example and the tests drive it.
// Awake runs as a component is added; each frame gives Start before a behaviour's first Update, Update to every
// active and enabled behaviour, runs the coroutine steps and Invokes that are due (scaled time), moves
// non-kinematic bodies, then sends the trigger and collision messages of boxes that start or stop overlapping
// (but for layer pairs that Physics.IgnoreLayerCollision keeps apart).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class World
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static float time;
        private static List<(IEnumerator routine, float at, int frame)> routines = new List<(IEnumerator, float, int)>();
        private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        private static int frame;

        // A new scene: every object is forgotten.
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            routines.Clear();
            touching.Clear();
        }

        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Active<MonoBehaviour>().ToList())
            {
                if (behaviour.enabled && behaviour.gameObject.activeSelf)
                {
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        Send(behaviour, "Start", null);
                    }
                    Send(behaviour, "Update", null);
                }
            }
            foreach (var step in routines.ToList())
            {
                if (step.frame < frame && step.at <= time)
                {
                    routines.Remove(step);
                    Resume(step.routine);
                }
            }
            foreach (var invoke in invokes.ToList())
            {
                if (invoke.at <= time)
                {
                    invokes.Remove(invoke);
                    Send(invoke.owner, invoke.method, null);
                }
            }
            foreach (Rigidbody body in Active<Rigidbody>())
            {
                if (!body.isKinematic)
                {
                    body.transform.position += body.velocity * Time.deltaTime;
                }
            }
            Touch();
        }

        internal static IEnumerable<T> Active<T>()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>();
        }

        // yield return null waits a frame; a WaitForSeconds its seconds.
        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((routine, time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0f), frame));
            }
        }

        // Unity finds the message methods by name, private ones too.
        internal static void Send(Component component, string message, object argument)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { argument });
        }

        private static void Touch()
        {
            List<Collider> colliders = Active<Collider>().ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    System.Numerics.Vector3 gap = System.Numerics.Vector3.Abs(colliders[i].transform.position.N - colliders[j].transform.position.N);
                    System.Numerics.Vector3 reach = (colliders[i].size.N + colliders[j].size.N) / 2f;
                    if (gap.X < reach.X && gap.Y < reach.Y && gap.Z < reach.Z && !Physics.ignored.Contains((colliders[i].gameObject.layer, colliders[j].gameObject.layer)))
                    {
                        now.Add((colliders[i], colliders[j]));
                    }
                }
            }
            foreach (var pair in now.Except(touching))
            {
                Contact(pair.Item1, pair.Item2, true);
            }
            foreach (var pair in touching.Except(now))
            {
                Contact(pair.Item1, pair.Item2, false);
            }
            touching = now;
        }

        // A trigger when either box is one: OnTriggerEnter and OnTriggerExit with the other Collider;
        // else OnCollisionEnter with a Collision; to the behaviours of both objects.
        private static void Contact(Collider a, Collider b, bool enter)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            if (!trigger && !enter)
            {
                return;
            }
            string message = !trigger ? "OnCollisionEnter" : enter ? "OnTriggerEnter" : "OnTriggerExit";
            foreach ((Collider self, Collider other) in new[] { (a, b), (b, a) })
            {
                object argument = trigger ? other : new Collision { gameObject = other.gameObject };
                foreach (MonoBehaviour behaviour in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    Send(behaviour, message, argument);
                }
            }
        }
    }
}
