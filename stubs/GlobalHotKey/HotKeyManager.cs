// Stand-in for the GlobalHotKey package (system-wide hotkeys through the Windows RegisterHotKey call),
// which no registry here serves. Nothing is registered with an operating system here: the manager keeps
// the combinations registered with it, and no key press reaches it, so KeyPressed is never raised.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GlobalHotKey
{
    public class HotKey
    {
        public HotKey(Keys key, Keys modifiers)
        {
            Key = key;
            Modifiers = modifiers;
        }

        public Keys Key { get; private set; }

        public Keys Modifiers { get; private set; }
    }

    public class KeyPressedEventArgs : EventArgs
    {
        public KeyPressedEventArgs(HotKey hotKey)
        {
            HotKey = hotKey;
        }

        public HotKey HotKey { get; private set; }
    }

    public class HotKeyManager
    {
        private readonly List<HotKey> hotKeys = new List<HotKey>();

        public event EventHandler<KeyPressedEventArgs> KeyPressed;

        /// <summary>Registers a key with its modifier keys (Control, Shift, Alt).</summary>
        public HotKey Register(Keys key, Keys modifiers)
        {
            HotKey hotKey = new HotKey(key, modifiers);
            hotKeys.Add(hotKey);
            return hotKey;
        }
    }
}
