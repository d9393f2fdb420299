// Stand-in for the Unity engine's player loop, which this project does not hold: Frame.Run(seconds) runs one
// frame of simulated time: Start once before the first Update, Update, coroutines, then the frame's Destroy calls.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Frame
    {
        static readonly List<MonoBehaviour> sBehaviours = new List<MonoBehaviour>();
        static readonly List<GameObject> sDestroyed = new List<GameObject>();

        public static void Run(float seconds)
        {
            Time.deltaTime = seconds;
            Time.realtimeSinceStartup += seconds;

            MonoBehaviour[] behaviours = sBehaviours.ToArray();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started && b.gameObject.activeInHierarchy))
            {
                behaviour.started = true;
                behaviour.SendMessage("Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.started && b.gameObject.activeInHierarchy))
            {
                behaviour.SendMessage("Update");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.gameObject.activeInHierarchy))
            {
                behaviour.StepCoroutines();
            }

            GameObject[] destroyed = sDestroyed.ToArray();
            sDestroyed.Clear();
            foreach (GameObject obj in destroyed)
            {
                obj.DestroyNow();
            }
        }

        internal static void Add(MonoBehaviour behaviour)
        {
            sBehaviours.Add(behaviour);
        }

        internal static void Remove(MonoBehaviour behaviour)
        {
            sBehaviours.Remove(behaviour);
        }

        internal static void Destroy(GameObject obj)
        {
            if (!sDestroyed.Contains(obj))
            {
                sDestroyed.Add(obj);
            }
        }
    }
}
