// Stand-in for Unity's UnityEngine.Object: a name, Instantiate and a Destroy carried out at the end of the frame.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return original.Clone(parent);
        }

        public static void Destroy(GameObject obj)
        {
            Frame.Destroy(obj);
        }
    }
}
