// Stands in for Unity's audio (AudioSource, AudioClip): no sound, only the state the game reads back.
namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        private bool playing;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
        // Clips are silent and take no time: only a looping one is still playing after Play.
        public bool isPlaying { get { return playing && loop; } }
    }
}
