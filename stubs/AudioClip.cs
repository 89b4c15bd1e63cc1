// Stand-in for UnityEngine.AudioClip: a blank clip of a length, no sound.
namespace UnityEngine
{
    public class AudioClip
    {
        public float length;
    }
}
