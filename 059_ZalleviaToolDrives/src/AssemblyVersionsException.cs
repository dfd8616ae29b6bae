/*
 * Builds an exception whose text lists each assembly's name beside its paired string, one line per
 * entry under a fixed heading. The text survives binary serialization. GetObjectData stores it
 * under the "ErrorText" key and the protected constructor reads it back from that key, so both
 * must use the same key.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Zallevia.Tool.Drives
{
    [Serializable]
    public class AssemblyVersionsException : Exception
    {
        public AssemblyVersionsException(List<KeyValuePair<Assembly, string>> versions)
        {
            ErrorText = "Versions not consistent\n";
            if (versions != null)
            {
                foreach (var pair in versions)
                {
                    // A null assembly or null name leaves the name blank after the colon instead
                    // of throwing.
                    ErrorText += $"{pair.Value} : {pair.Key?.GetName()?.Name}\n";
                }
            }
        }

        protected AssemblyVersionsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ErrorText = info.GetString("ErrorText");
        }

        public string ErrorText { get; set; }

        /// <summary>
        /// Replaces the base text, so stack trace and message are not shown.
        /// </summary>
        public override string ToString()
        {
            return ErrorText;
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null) throw new ArgumentNullException("info");
            info.AddValue("ErrorText", ErrorText);
            base.GetObjectData(info, context);
        }
    }
}
