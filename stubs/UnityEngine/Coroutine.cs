// Stand-in for Unity's Coroutine: a routine that Frame steps once a frame, waiting out each WaitForSeconds.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        readonly IEnumerator mRoutine;
        float mResumeTime;

        internal Coroutine(IEnumerator routine)
        {
            mRoutine = routine;
        }

        // False once the routine has ended.
        internal bool Step()
        {
            if (Time.realtimeSinceStartup < mResumeTime)
            {
                return true;
            }
            if (!mRoutine.MoveNext())
            {
                return false;
            }
            WaitForSeconds wait = mRoutine.Current as WaitForSeconds;
            mResumeTime = Time.realtimeSinceStartup + (wait != null ? wait.seconds : 0f);
            return true;
        }
    }
}
