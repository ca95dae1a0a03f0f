// Stand-in for UnityEngine.Animator: no animation runs; a trigger is written as a line.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public void SetTrigger(string trigger)
        {
            Engine.Log("animation: " + name + " " + trigger);
        }

        public void Stop()
        {
            enabled = false;
        }
    }
}
