/*
 * Interface attribute naming a provider, defaulting to "Arp", hidden from editors.
 */
using System;
using System.ComponentModel;

namespace Arp.Base.Rsc.Commons.Services
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Interface)]
    public class RscServiceAttribute : Attribute
    {
        public RscServiceAttribute(string provider = "Arp")
        {
            Provider = provider;
        }

        /// <summary>
        /// The setter also lets usage assign it as a named argument.
        /// </summary>
        public string Provider { get; set; }
    }
}
