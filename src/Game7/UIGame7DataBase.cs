using UnityEngine;

namespace Game7
{
    /// <summary>
    /// Base of game 7's data panels.
    /// </summary>
    public class UIGame7DataBase : MonoBehaviour
    {
    }
}
