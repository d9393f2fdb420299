// Stand-in for Unity's Behaviour: a component that the engine may run.
namespace UnityEngine
{
    public class Behaviour : Component
    {
    }
}
