// Stand-in for UnityEngine.WaitForSeconds: a coroutine step that World resumes after these seconds of scaled time.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
