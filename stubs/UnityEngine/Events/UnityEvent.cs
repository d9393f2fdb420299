// Stand-in for Unity's UnityEvent: the listeners added at run time, called in order by Invoke.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<UnityAction> mCalls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            mCalls.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            mCalls.Remove(call);
        }

        public void RemoveAllListeners()
        {
            mCalls.Clear();
        }

        public void Invoke()
        {
            foreach (UnityAction call in mCalls.ToArray())
            {
                call();
            }
        }
    }
}
