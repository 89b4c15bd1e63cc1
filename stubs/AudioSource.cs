// Stand-in for UnityEngine.AudioSource: it holds what it was told; no sound is played.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume;
        public float pitch;
        public bool loop;
        public float time;
        public bool mute;
        public float minDistance;
        public float maxDistance;
        public float dopplerLevel;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
