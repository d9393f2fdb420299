// Stand-in for Unity's Time: simulated, advanced only by Frame.Run.
namespace UnityEngine
{
    public static class Time
    {
        public static float realtimeSinceStartup { get; internal set; }

        public static float deltaTime { get; internal set; }
    }
}
