using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Localized strings: the table in Resources/Localization.txt, one KEY=value a line.
/// </summary>
public class LocManager : LMMonoSingleton<LocManager>
{
    readonly Dictionary<string, string> mTable = new Dictionary<string, string>();

    protected override void Awake()
    {
        base.Awake();
        TextAsset table = Resources.Load<TextAsset>("Localization");
        foreach (string line in table.text.Split('\n'))
        {
            int split = line.IndexOf('=');
            if (split > 0)
            {
                mTable[line.Substring(0, split)] = line.Substring(split + 1).TrimEnd('\r');
            }
        }
    }

    /// <summary>
    /// The value of key, or the key itself when the table has none.
    /// </summary>
    public string GetText(string key)
    {
        string value;
        return mTable.TryGetValue(key, out value) ? value : key;
    }

    public string getString(string key)
    {
        return GetText(key);
    }
}
