// Stand-in for UnityEngine.MonoBehaviour: the base of every script, with coroutines started by
// name or by enumerator and print. Awake, OnEnable, Start, Update and the contact messages are
// private methods that the Engine stand-in finds by name.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>
        /// Runs the named IEnumerator method of this script at once, up to its first yield.
        /// </summary>
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return Engine.StartCoroutine(this, (IEnumerator)method.Invoke(this, null), methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine, null);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.coroutines.RemoveAll(c => c.owner == this && c.methodName == methodName);
        }

        public static void print(object message)
        {
            Engine.Log(message == null ? "Null" : message.ToString());
        }
    }
}
