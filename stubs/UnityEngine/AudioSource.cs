// Stand-in for UnityEngine.AudioSource: nothing is heard; each clip it starts is written as a
// line. A one-shot plays for its clip's length in real time, Play until Stop.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        bool looping;
        double oneShotEnd;

        public bool isPlaying
        {
            get { return looping || Engine.realClock < oneShotEnd; }
        }

        public void PlayOneShot(AudioClip sound)
        {
            Engine.Log("sound: " + sound.name);
            oneShotEnd = Engine.realClock + sound.length;
        }

        public void Play()
        {
            Engine.Log("music: " + clip.name);
            looping = true;
        }

        public void Stop()
        {
            if (isPlaying)
            {
                Engine.Log("stopped: " + (looping ? clip.name : "sound"));
            }
            looping = false;
            oneShotEnd = 0;
        }
    }
}
