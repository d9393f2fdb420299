/*
 * Builds game 7's payout panel: a "Game7Payout" object with two empty content roots and two hidden
 * row templates, each holding a "Kind" and a "Value" label, all handed to UIGame7DataPayout's
 * serialized fields. Rows reads a content root back as text lines.
 */
using System.Collections.Generic;
using Game7;
using UnityEngine;
using UnityEngine.UI;
using static Example.SceneBuilder;

namespace Example
{
    /// <summary>
    /// Game 7's payout panel with its two content roots and the two row templates kept beside them.
    /// </summary>
    public class Game7Scene
    {
        public readonly UIGame7DataPayout Payout;
        public readonly GameObject ContentH;
        public readonly GameObject ContentV;

        public Game7Scene()
        {
            GameObject panel = new GameObject("Game7Payout");
            ContentH = Child("ContentH", panel.transform);
            ContentV = Child("ContentV", panel.transform);
            Payout = panel.AddComponent<UIGame7DataPayout>();
            Serialize(Payout, "mContentH", ContentH);
            Serialize(Payout, "mContentV", ContentV);
            // The templates hang under the panel, not under either content root, so Rows never
            // counts them.
            Serialize(Payout, "mItemPrefabH", Item("ItemH", panel.transform));
            Serialize(Payout, "mItemPrefabV", Item("ItemV", panel.transform));
        }

        static GameObject Item(string name, Transform parent)
        {
            GameObject item = Child(name, parent);
            Label("Kind", item.transform);
            Label("Value", item.transform);
            // The template is kept inactive, so it never shows as a row itself.
            item.SetActive(false);
            return item;
        }

        /// <summary>
        /// Each row of a content root as "kind | value".
        /// </summary>
        public static List<string> Rows(GameObject content)
        {
            List<string> rows = new List<string>();
            // A content root with no children gives an empty list.
            for (int i = 0; i < content.transform.childCount; i++)
            {
                // Hierarchy order puts Kind before Value, giving "Kind | Value"; a row with fewer
                // than two Texts throws here.
                Text[] texts = content.transform.GetChild(i).GetComponentsInChildren<Text>();
                rows.Add(texts[0].text + " | " + texts[1].text);
            }
            return rows;
        }
    }
}
