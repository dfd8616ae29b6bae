/*
 * Value type pairing a WPF key with modifier keys, with equality and hashing over both fields.
 */
using System;
using System.Windows.Input;

namespace Zallevia.Shortcuts.Contract
{
    [Serializable]
    public struct KeyData
    {
        public Key Key { get; set; }
        public ModifierKeys ModifierKeys { get; set; }

        /// <summary>
        /// Converts the Win32 virtual-key code in wParam to a WPF Key; lParam is not read.
        /// </summary>
        public KeyData(int wParam, int lParam, ModifierKeys modifierKeys)
        {
            Key = KeyInterop.KeyFromVirtualKey(wParam);
            ModifierKeys = modifierKeys;
        }

        public KeyData(Key key, ModifierKeys modifierKeys)
        {
            Key = key;
            ModifierKeys = modifierKeys;
        }

        public override int GetHashCode()
        {
            // Packs modifiers into the upper 16 bits and the key into the lower; for example
            // Control (2) with Key.A (44) gives 131072 + 44 = 131116.
            return ((int)ModifierKeys << 16) + (int)Key;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is KeyData))
            {
                return false;
            }
            var keyData = (KeyData)obj;
            return (Key == keyData.Key) && (ModifierKeys == keyData.ModifierKeys);
        }

        public override string ToString()
        {
            return $"{ModifierKeys} + {Key}";
        }
    }
}
