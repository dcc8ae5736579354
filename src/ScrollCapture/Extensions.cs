/*
 * Small extension methods: a ForEach over any sequence, a null-to-empty guard for sequences, and
 * progress bar and label setters that can be called from worker threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ScrollCapture
{
    public static class CollectionsExtensions {
        /// <summary>
        /// Both arguments are checked before any item runs; items are then passed to action in
        /// enumeration order.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> collection, Action<T> action) {
            if (collection == null)
                throw new ArgumentNullException("collection");
            if (action == null)
                throw new ArgumentNullException("action");
            foreach(var item in collection)
                action(item);
        }
    }

    public static class ControlsExtensions {
        public static void SetProgress(this ProgressBar progressBar, int value) {
            try {
                // Off the UI thread the method re-calls itself through Invoke, which waits until
                // the UI thread has set the value.
                if(progressBar.InvokeRequired) {
                    progressBar.Invoke((Action<ProgressBar, int>)SetProgress, progressBar, value);
                }
                else {
                    progressBar.Value = value;
                    // Update and Refresh repaint the bar immediately instead of waiting for the
                    // next paint message.
                    progressBar.Update();
                    progressBar.Refresh();
                }
            }
            catch {
                throw;
            }
        }
    }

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
            // Same marshalling as SetProgress: Invoke waits until the text is set on the label's
            // thread.
            if(label.InvokeRequired)
                label.Invoke((Action<Label, string>)SetText, label, text);
            else
                label.Text = text;
        }
    }
}
