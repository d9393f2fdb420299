// Stand-in for Unity's Animator: the project only holds references to it.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
    }
}
