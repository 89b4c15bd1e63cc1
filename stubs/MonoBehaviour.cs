// Stand-in for UnityEngine.MonoBehaviour: World runs its messages, coroutines and Invokes.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // The first step runs at once, as in Unity.
        public void StartCoroutine(IEnumerator routine)
        {
            World.Resume(routine);
        }

        public void Invoke(string methodName, float time)
        {
            World.invokes.Add((this, methodName, World.time + time));
        }
    }
}
