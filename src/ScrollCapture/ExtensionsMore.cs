using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ScrollCapture
{
    public static class SaneExtensions
    {
        /// <summary>The sequence itself, or an empty one for null.</summary>
        public static IEnumerable<T> Sane<T>(this IEnumerable<T> collection) {
            return collection ?? Enumerable.Empty<T>();
        }
    }

    public static class LabelExtensions
    {
        /// <summary>Sets a label's text from any thread.</summary>
        public static void SetText(this Label label, string text) {
            if(label.InvokeRequired)
                label.Invoke((Action<Label, string>)SetText, label, text);
            else
                label.Text = text;
        }
    }
}
