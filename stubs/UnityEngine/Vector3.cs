// Stand-in for Unity's Vector3.
namespace UnityEngine
{
    /// <summary>
    /// Only the public fields and the two-argument constructor are here; that constructor sets z to
    /// 0, as Unity's does.
    /// </summary>
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y)
        {
            this.x = x;
            this.y = y;
            z = 0f;
        }
    }
}
