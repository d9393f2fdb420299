// Stand-in for Unity's AudioClip: a sound asset, here only its name.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
