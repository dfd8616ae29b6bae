/*
 * Repairs a device data model whose product definitions lack the current UI language.
 * FixIfDataModelCultureMismatch compares the model's two-letter languages with CurrentUICulture.
 * On a mismatch it asks the description proxy for the latest description in that culture, moves
 * the existing "Default" container under the "Optional" key, and installs the new description as
 * "Default". If no description is found, the model is left unchanged and a warning is logged.
 */
using System;
using System.Linq;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Common.Contract.Log;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;

namespace Zallevia.Plugin.CPX_AP.Data
{
    public class DataModelCultureFixer : IDataModelCultureFixer
    {
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(DataModelCultureFixer));

        private readonly ILazyRequest<IApDeviceDescriptionProxy> _apDeviceDescriptionProxy;

        public DataModelCultureFixer(ILazyRequest<IApDeviceDescriptionProxy> apDeviceDescriptionProxy)
        {
            // A null proxy fails at construction rather than on the first repair.
            _apDeviceDescriptionProxy = apDeviceDescriptionProxy ?? throw new ArgumentNullException(nameof(apDeviceDescriptionProxy));
        }

        public void FixIfDataModelCultureMismatch(IApDeviceDataModel datamodel)
        {
            if (!HasCorrectCulture(datamodel))
            {
                var correctApDeviceDescription = GetApddWithCorrectCulture(datamodel);
                if (correctApDeviceDescription != null)
                {
                    // PromoteDefault must run before SetApddAsDefault, or the old Default
                    // container would be overwritten before being kept under Optional.
                    PromoteDefault(datamodel);
                    SetApddAsDefault(datamodel, correctApDeviceDescription);
                }
                else
                {
                    Logger.Warn("Unable to repair culture. Could not find APDD for device " + datamodel.GetOrderCode() + " with culture '" +
                                System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + "'");
                }
            }
        }

        private static bool HasCorrectCulture(IApDeviceDataModel datamodel)
        {
            string cultureStatus = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            // For a merged product definition every source's language is listed, so one match
            // suffices; sources "en" and "de" pass under UI culture "de".
            return datamodel.GetTwoLetterIsoLanguages().Contains(cultureStatus);
        }

        private IApDeviceDescription GetApddWithCorrectCulture(IApDeviceDataModel datamodel)
        {
            var moduleCode = datamodel.CurrentVariantDefinition.GetModuleCode();
            return _apDeviceDescriptionProxy.Value.GetLatestApDeviceDescriptionForCulture(
                moduleCode, 
                System.Globalization.CultureInfo.CurrentUICulture,
                true,
                null);
        }

        private static void PromoteDefault(IApDeviceDataModel datamodel)
        {
            var defaultContainer = datamodel.GetDataContainerByProductDescriptionKey("Default");
            if (defaultContainer != null)
            {
                // Keyed by the model's current order code; nothing is promoted when no Default
                // container exists.
                datamodel.SetProductDescriptionDataContainer(datamodel.GetOrderCode(), "Optional", defaultContainer);
            }
        }

        private static void SetApddAsDefault(IApDeviceDataModel datamodel, IApDeviceDescription correctApDeviceDescription)
        {
            var dataContainerBuffer = new DataContainerBuffer(correctApDeviceDescription.FileName, correctApDeviceDescription.RawData, null);
            // The new Default is keyed by the description's DefaultOrderCode, which can differ
            // from the order code used for Optional.
            datamodel.SetProductDescriptionDataContainer(correctApDeviceDescription.DefaultOrderCode, "Default", dataContainerBuffer);
        }
    }
}
