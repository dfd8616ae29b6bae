/*
 * An editable trace channel row. It extends the read-only profile row with setters for color,
 * comment, checked state and bit indexes, and adds a signal, a safety flag and warning state.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface ITraceChannelRow : ITraceChannelRowProfile, IMergeResult, INotifyPropertyChanged
    {
        Color ColorObject { get; set; }
        string Comment { get; set; }
        bool IsChecked { get; set; }
        ISignal Signal { get; set; }
        /// <summary>
        /// These members are declared again with setters, hiding the getter-only ones of
        /// ITraceChannelRowProfile, so writing them needs an ITraceChannelRow reference.
        /// </summary>
        IEnumerable<byte> SelectedBitIndexes { get; set; }

        /// <summary>
        /// Gets true if the Property Address is a Safety-Address
        /// </summary>
        bool IsSafety { get; }

        bool HasWarnings { get; }

        string WarningDescription { get; }

        /// <summary>
        /// Takes a fallback address string and data model along with the signal, the same pair the
        /// profile row exposes as AddressString and DataModel.
        /// </summary>
        void SetSignalAndFallbackAddress(ISignal signal, IEnumerable<byte> selectedBitIndexes, string fallbackAddressString, IDataModel fallbackDataModel);
    }
}
