// Stand-in for Unity's Resources: loads a TextAsset or an AudioClip from the Resources folder beside the program.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        // path has no extension, as in Unity; null when no such file is there.
        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*") : new string[0];
            if (files.Length == 0)
            {
                return null;
            }
            Object asset = typeof(T) == typeof(TextAsset) ? new TextAsset(File.ReadAllText(files[0])) : new AudioClip();
            asset.name = Path.GetFileName(path);
            return asset as T;
        }
    }
}
