// Stand-in for a drive that speaks FEDP: the device's password (the TORNETOR password that protects its parameters, a master
// password that removes it) on the objects a plug-in's channel file names Password and PasswordProtection.
using System;
using System.Collections.Generic;
using System.Text;

namespace FedpDriveStandIn
{
    public partial class FedpDrive
    {
        private int passwordIndex = -1;
        private long protectionKey = -1;
        private string password = string.Empty;
        private bool loggedIn;

        /// <summary>The master password that removes the device's password (null: the device has none).</summary>
        public string MasterPassword { get; set; }

        /// <summary>Whether the device has a password.</summary>
        public bool PasswordProtected
        {
            get { lock (sync) return password.Length > 0; }
        }

        /// <summary>
        /// A password object was written (subindex 1: a new password, taken where the device has none or the right one was
        /// entered on this connection, an empty one removes it; 2: the password entered, read back as entered while it is the
        /// device's, else erased (the empty entry too is refused); 3: the master password). The written text
        /// is not kept in the objects 1 and 3.
        /// </summary>
        private void PasswordWritten(byte sub)
        {
            string text = TextOf(objects[Key(passwordIndex, sub)].Value);
            switch (sub)
            {
                case 1:
                    if (password.Length == 0 || loggedIn)
                    {
                        password = text;
                        loggedIn = true;
                        SetText(2, text);
                    }
                    SetText(1, string.Empty);
                    break;
                case 2:
                    loggedIn = password.Length == 0 || text == password;
                    if (loggedIn) SetText(2, text);
                    else Erase(2);
                    break;
                case 3:
                    if (MasterPassword != null && text == MasterPassword) password = string.Empty;
                    SetText(3, string.Empty);
                    break;
            }
            SetProtection();
        }

        /// <summary>A new connection: the password has to be entered again.</summary>
        private void LogOut()
        {
            loggedIn = false;
            if (passwordIndex >= 0) SetText(2, string.Empty);
        }

        private void SetProtection()
        {
            if (protectionKey < 0) return;
            var o = objects[protectionKey];
            objects[protectionKey] = new KeyValuePair<byte, byte[]>(o.Key, Bytes(o.Key, password.Length > 0 ? 1 : 0));
        }

        private void SetText(byte sub, string text)
        {
            long key = Key(passwordIndex, sub);
            KeyValuePair<byte, byte[]> o;
            if (objects.TryGetValue(key, out o)) objects[key] = new KeyValuePair<byte, byte[]>(o.Key, Text(o.Value.Length, text));
        }

        /// <summary>A refused entry: the object's bytes erased (0xFF).</summary>
        private void Erase(byte sub)
        {
            long key = Key(passwordIndex, sub);
            KeyValuePair<byte, byte[]> o;
            if (!objects.TryGetValue(key, out o)) return;
            var erased = new byte[o.Value.Length];
            for (int i = 0; i < erased.Length; i++) erased[i] = 0xFF;
            objects[key] = new KeyValuePair<byte, byte[]>(o.Key, erased);
        }

        private static string TextOf(byte[] value)
        {
            int end = Array.IndexOf(value, (byte)0);
            return Encoding.ASCII.GetString(value, 0, end < 0 ? value.Length : end);
        }
    }
}
