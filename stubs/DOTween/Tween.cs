// Replacement for the DOTween library's Tween, which no registry here serves: moves a Transform's local x
// toward an end value frame by frame, after an optional delay, then runs its OnComplete callback.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class Tween
    {
        static readonly List<Tween> mPlaying = new List<Tween>();
        static TweenRunner mRunner;

        readonly Transform mTarget;
        readonly float mEndValue;
        readonly float mDuration;
        float mDelay;
        float mElapsed;
        float mStartValue;
        bool mBegun;
        Action mOnComplete;

        public float timeScale = 1f;

        internal Tween(Transform target, float endValue, float duration)
        {
            mTarget = target;
            mEndValue = endValue;
            mDuration = duration;
            mPlaying.Add(this);
            if (mRunner == null)
            {
                mRunner = new GameObject("DOTween").AddComponent<TweenRunner>();
            }
        }

        public Tween SetDelay(float delay)
        {
            mDelay = delay;
            return this;
        }

        public Tween OnComplete(Action action)
        {
            mOnComplete = action;
            return this;
        }

        // With complete the target jumps to the end value and OnComplete runs; without, it stays where it is.
        public void Kill(bool complete = false)
        {
            if (!mPlaying.Remove(this))
            {
                return;
            }
            if (complete)
            {
                MoveTo(mEndValue);
                mOnComplete?.Invoke();
            }
        }

        internal static void UpdateAll(float deltaTime)
        {
            foreach (Tween tween in mPlaying.ToArray())
            {
                if (mPlaying.Contains(tween))
                {
                    tween.Step(deltaTime * tween.timeScale);
                }
            }
        }

        void Step(float time)
        {
            mDelay -= time;
            if (mDelay > 0f)
            {
                return;
            }
            if (!mBegun)
            {
                mBegun = true;
                mStartValue = mTarget.localPosition.x;
                time = -mDelay;
            }
            mElapsed += time;
            if (mElapsed >= mDuration)
            {
                Kill(true);
                return;
            }
            MoveTo(mStartValue + (mEndValue - mStartValue) * mElapsed / mDuration);
        }

        void MoveTo(float x)
        {
            Vector3 position = mTarget.localPosition;
            position.x = x;
            mTarget.localPosition = position;
        }
    }
}
