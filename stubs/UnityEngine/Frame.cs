// Stand-in for the Unity engine's player loop, which this project does not hold: Frame.Run(seconds) runs one
// frame of simulated time: Start once before the first Update, Update, coroutines, then the frame's Destroy calls.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Frame
    {
        static readonly List<MonoBehaviour> mBehaviours = new List<MonoBehaviour>();
        static readonly List<GameObject> mDestroyed = new List<GameObject>();

        public static void Run(float seconds)
        {
            Time.deltaTime = seconds;
            Time.realtimeSinceStartup += seconds;

            MonoBehaviour[] behaviours = mBehaviours.ToArray();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started && b.gameObject.activeInHierarchy))
            {
                behaviour.started = true;
                behaviour.SendMessage("Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.started && b.gameObject.activeInHierarchy))
            {
                behaviour.SendMessage("Update");
            }
            // Coroutines on an inactive object are only skipped here and resume once it is active
            // again; Unity stops them when the GameObject is deactivated.
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.gameObject.activeInHierarchy))
            {
                behaviour.StepCoroutines();
            }

            GameObject[] destroyed = mDestroyed.ToArray();
            mDestroyed.Clear();
            foreach (GameObject obj in destroyed)
            {
                obj.DestroyNow();
            }
        }

        internal static void Add(MonoBehaviour behaviour)
        {
            mBehaviours.Add(behaviour);
        }

        internal static void Remove(MonoBehaviour behaviour)
        {
            mBehaviours.Remove(behaviour);
        }

        internal static void Destroy(GameObject obj)
        {
            if (!mDestroyed.Contains(obj))
            {
                mDestroyed.Add(obj);
            }
        }
    }
}
