// Stand-in for UnityEngine.ParticleSystem: playing it is written as a line.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public void Play()
        {
            Engine.Log("particles: " + name);
        }
    }
}
