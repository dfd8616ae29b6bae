using System;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces
{
    // The dedicated list copy/paste manager builds, filters and applies the entries, the compare control view model checks
    // them and follows related parameters, the plug-in compare dialog hands the checked ones back.

    /// <summary>
    /// One pasted or imported parameter value beside the target parameter it would be written to.
    /// </summary>
    public interface IImportOrPasteParameterComparisonEntry : IsThirdHeaderContentMarker
    {
        /// <summary>Raised with the new state when <see cref="IsChecked"/> changes.</summary>
        event EventHandler<DataEventArgs<bool>> IsCheckedChanged;

        /// <summary>Whether the pasted value is applied.</summary>
        bool IsChecked { get; set; }

        /// <summary>The wrapper of the target parameter (a parameter wrapper).</summary>
        IParameterViewerTemplateUser ParameterWrapper { get; }

        IParameterAddress Address { get; }

        /// <summary>True when the pasted value differs from the target's value; null when they cannot be compared.</summary>
        bool? NewValueIsDifferent { get; }

        /// <summary>The pasted item.</summary>
        IDedicatedParameterCopyPasteData DedicatedParameterCopyPasteData { get; }

        /// <summary>
        /// The one data model the entry is applied to when the parameter is found in several target models; null when
        /// it is applied with the other entries to all of them.
        /// </summary>
        IDataModel DataModel { get; set; }
    }
}
