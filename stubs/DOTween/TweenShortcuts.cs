// Part of the DOTween replacement: the tween shortcut that the project calls on a Transform.
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenShortcuts
    {
        public static Tween DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return new Tween(target, endValue, duration);
        }
    }
}
