using System;
using System.Windows.Forms;

namespace ScrollCapture
{
    /// <summary>Disables a form while alive (from any thread) and gives it back the state it had.</summary>
    public sealed class Blocker : IDisposable
    {
        private readonly Form form;
        private bool wasEnabled;

        public Blocker(Form form) {
            this.form = form;
            OnFormThread(() => { wasEnabled = form.Enabled; form.Enabled = false; });
        }

        public void Dispose() {
            OnFormThread(() => form.Enabled = wasEnabled);
        }

        private void OnFormThread(Action action) {
            if(form.InvokeRequired)
                form.Invoke(action);
            else
                action();
        }
    }
}
