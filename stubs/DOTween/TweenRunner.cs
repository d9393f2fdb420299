// Part of the DOTween replacement: a hidden MonoBehaviour whose Update steps every playing tween each frame.
using UnityEngine;

namespace DG.Tweening
{
    internal class TweenRunner : MonoBehaviour
    {
        void Update()
        {
            Tween.UpdateAll(Time.deltaTime);
        }
    }
}
