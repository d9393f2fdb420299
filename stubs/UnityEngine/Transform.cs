// Stand-in for Unity's Transform: local position and the parent and children of a GameObject.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        readonly List<Transform> mChildren = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public int childCount
        {
            get { return mChildren.Count; }
        }

        internal Transform parent { get; private set; }

        public Transform GetChild(int index)
        {
            return mChildren[index];
        }

        public void SetParent(Transform newParent)
        {
            parent?.mChildren.Remove(this);
            parent = newParent;
            newParent?.mChildren.Add(this);
        }
    }
}
