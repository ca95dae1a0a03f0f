// Stand-in for UnityEngine.Mathf: the float helpers the scripts call.
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Floor(float f)
        {
            return (float)System.Math.Floor(f);
        }
    }
}
