// Stand-in for Unity's MonoBehaviour: messages called by name and coroutines stepped by Frame.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        readonly List<Coroutine> mCoroutines = new List<Coroutine>();

        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            mCoroutines.Add(coroutine);
            // As in Unity, the routine runs at once up to its first yield.
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(Coroutine coroutine)
        {
            mCoroutines.Remove(coroutine);
        }

        internal void StepCoroutines()
        {
            foreach (Coroutine coroutine in mCoroutines.ToArray())
            {
                if (mCoroutines.Contains(coroutine) && !coroutine.Step())
                {
                    mCoroutines.Remove(coroutine);
                }
            }
        }

        // Unity calls its messages by name, private ones too.
        internal void SendMessage(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
