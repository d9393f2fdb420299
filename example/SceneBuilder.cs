using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Does what a Unity scene does: makes the objects and fills the private [SerializeField] fields.
    /// </summary>
    public static class SceneBuilder
    {
        public static void Serialize(Object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        public static GameObject Child(string name, Transform parent)
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent);
            return child;
        }

        public static Text Label(string name, Transform parent)
        {
            return Child(name, parent).AddComponent<Text>();
        }

        /// <summary>
        /// A Button with its Image and a child Text, as Unity's UI menu makes one.
        /// </summary>
        public static Button Button(string name, Transform parent)
        {
            GameObject button = Child(name, parent);
            button.AddComponent<Image>();
            Label(name + "Text", button.transform);
            return button.AddComponent<Button>();
        }

        /// <summary>
        /// Runs frames of 1/16 s for that many seconds.
        /// </summary>
        public static void Play(float seconds)
        {
            for (float time = 0f; time < seconds; time += 0.0625f)
            {
                Frame.Run(0.0625f);
            }
        }
    }
}
