// Stand-in for Unity's Sprite: an image asset, here only its name.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
