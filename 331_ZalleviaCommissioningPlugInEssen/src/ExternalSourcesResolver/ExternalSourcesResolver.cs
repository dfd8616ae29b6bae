/*
 * Answers whether a list of external source names contains the key for Profinet, EtherCAT or
 * EtherNet/IP, with each key supplied by a derived class. All three public checks go through one
 * shared membership test.
 */
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.ExternalSourcesResolver
{
    public abstract class ExternalSourcesResolver : IExternalSourcesResolver
    {
        protected abstract string ProfinetKey { get; }
        protected abstract string EtherCatKey { get; }
        protected abstract string EthernetIpKey { get; }

        public bool ResolveExternalSourceContainsProfinet(IEnumerable<string> externalSources)
        {
            return Contains(externalSources, ProfinetKey);
        }

        public bool ResolveExternalSourceContainsEtherCat(IEnumerable<string> externalSources)
        {
            return Contains(externalSources, EtherCatKey);
        }

        public bool ResolveExternalSourceContainsEthernetIp(IEnumerable<string> externalSources)
        {
            return Contains(externalSources, EthernetIpKey);
        }

        private bool Contains(IEnumerable<string> externalSources, string sourceKey)
        {
            // A derived class can return a null key to make that protocol's check report false for
            // any list; a null list also gives false instead of throwing.
            if (sourceKey == null) return false;
            if (externalSources == null) return false;
            return externalSources.Contains(sourceKey);
        }
    }
}
