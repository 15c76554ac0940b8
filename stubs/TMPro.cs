// Stand-in for TextMeshPro: the text and dropdown members that src/ and the start call. It draws nothing.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace TMPro
{
    public class TextMeshProUGUI
    {
        public string text;
        public Color color;
    }

    public class TMP_Dropdown
    {
        public class OptionData
        {
            public string text;
        }

        int index;
        public readonly List<OptionData> options = new List<OptionData>();
        public readonly UnityEvent<int> onValueChanged = new UnityEvent<int>();

        /// <summary>The selected index; setting a new one invokes onValueChanged.</summary>
        public int value
        {
            get { return index; }
            set
            {
                if (index == value) return;
                index = value;
                onValueChanged.Invoke(value);
            }
        }

        public void AddOptions(List<string> texts)
        {
            foreach (string text in texts)
            {
                options.Add(new OptionData { text = text });
            }
        }
    }
}
