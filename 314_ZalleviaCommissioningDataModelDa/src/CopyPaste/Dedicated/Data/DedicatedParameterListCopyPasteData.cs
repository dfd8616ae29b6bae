/*
 * Builds a JSON-serializable snapshot of parameters for copy and paste, together with the current
 * culture's decimal separator. Each constructor either takes parameters directly or looks them up
 * by address in data models, and wraps every non-null one in a DedicatedParameterCopyPasteData
 * entry. The messenger is not serialized, so entries carry one only after the Messenger property
 * is assigned, which pushes it down to all of them.
 */
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Data
{
	[System.Serializable]
	public sealed class DedicatedParameterListCopyPasteData : INeedMessenger
	{
		private IMessenger _messenger;

		

		/// <summary>
		/// Leaves Parameters and NumberDecimalSeparator null, which lets a deserializer create the
		/// instance and then fill the JSON properties.
		/// </summary>
		public DedicatedParameterListCopyPasteData() { }

		public DedicatedParameterListCopyPasteData(IEnumerable<IDataModel> dataModels, IEnumerable<IParameterAddress> filterParameterAddresses)
		{
			// A null lookup result (no data models, all of them null, or no filter) becomes an
			// empty Parameters list.
			ApplyParameter(GetParametersFromDataModelByFilterList(dataModels, filterParameterAddresses));
			NumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.GetNonConflictingNumberFormatInfo().NumberDecimalSeparator;
		}

		public DedicatedParameterListCopyPasteData(IEnumerable<IParameter> parameters)
		{
			ApplyParameter(parameters);
			NumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.GetNonConflictingNumberFormatInfo().NumberDecimalSeparator;
		}

		public DedicatedParameterListCopyPasteData(IEnumerable<IDataModel> dataModels, IEnumerable<string> filterParameterAddressTexts)
		{
			ApplyParameter(GetParametersFromDataModelByFilterList(dataModels, filterParameterAddressTexts));
			NumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.GetNonConflictingNumberFormatInfo().NumberDecimalSeparator;
		}

		private void ApplyParameter(IEnumerable<IParameter> parametersToSave)
		{
			// Messenger is still unset while a constructor runs, so each entry starts with a null
			// messenger until the property is assigned.
			Parameters = new List<DedicatedParameterCopyPasteData>();

			foreach (var toSerialize in parametersToSave ?? new List<IParameter>())
			{
				if (toSerialize != null)
					Parameters.Add(new DedicatedParameterCopyPasteData(toSerialize)
                    {
                        Messenger = Messenger
                    });
			}
		}

		private static IEnumerable<IParameter> GetParametersFromDataModelByFilterList(IEnumerable<IDataModel> dataModels, IEnumerable<IParameterAddress> filterParameterAddresses)
		{
            // Materialized once because the sequence is enumerated by All and then again for every
            // filter address.
            dataModels = dataModels?.ToList();
            IEnumerable<IParameter> result;
            if (dataModels == null || dataModels.All(dataModel => dataModel == null) || filterParameterAddresses == null)
            {
                result = null;
            }
            else
            {
                List<IParameter> list = new List<IParameter>();
                foreach (IParameterAddress filterParameterAddress in filterParameterAddresses)
                {
                    (IDataModel, IParameter) tuple = dataModels.Select((IDataModel dataModel) => (dataModel: dataModel, parameter: dataModel?.GetParameter(filterParameterAddress, true))).FirstOrDefault(((IDataModel dataModel, IParameter parameter) x) => x.parameter != null);
                    IDataModel item = tuple.Item1;
                    // A parameter is kept if its owning model lists its address as read-only but
                    // needed in the project data model, or if it is writable and not marked
                    // do-not-persist; any other read-only parameter is dropped.
                    if (item?.ReadOnlyParameterAddressesNeededInProjectDataModel?.Contains(tuple.Item2?.ParameterAddress) == true || (tuple.Item2?.IsWritable == true && tuple.Item2.GetDoNotPersist() != true))
                    {
                        list.Add(tuple.Item2);
                    }
                }
                result = list;
            }
            return result;
		}

		/// <summary>
		/// Same selection as the address overload, but each filter is an address text that the data
		/// model resolves itself.
		/// </summary>
		private static IEnumerable<IParameter> GetParametersFromDataModelByFilterList(IEnumerable<IDataModel> dataModels, IEnumerable<string> filterParameterAddressTexts)
		{
            dataModels = dataModels?.ToList();
            IEnumerable<IParameter> result;
            if (dataModels == null || dataModels.All(dataModel => dataModel == null) || filterParameterAddressTexts == null)
            {
                result = null;
            }
            else
            {
                List<IParameter> list = new List<IParameter>();
                foreach (string filterParameterAddressText in filterParameterAddressTexts)
                {
                    (IDataModel, IParameter) tuple = dataModels.Select((IDataModel dataModel) => (dataModel: dataModel, parameter: dataModel?.GetParameter(filterParameterAddressText, true))).FirstOrDefault(((IDataModel dataModel, IParameter parameter) x) => x.parameter != null);
                    IDataModel item = tuple.Item1;
                    if (item?.ReadOnlyParameterAddressesNeededInProjectDataModel?.Contains(tuple.Item2?.ParameterAddress) == true || (tuple.Item2?.IsWritable == true && tuple.Item2.GetDoNotPersist() != true))
                    {
                        list.Add(tuple.Item2);
                    }
                }
                result = list;
            }
            return result;
		}

		/// <summary>
		/// The setter stores the value and copies it to every non-null entry; when Parameters is
		/// still null it only stores it.
		/// </summary>
		[JsonIgnore]
		public IMessenger Messenger
		{
			get => _messenger;
			set
			{
				_messenger = value;
				if (Parameters == null)
					return;
				foreach (var parameter in Parameters)
				{
					if (parameter == null)
						continue;
					parameter.Messenger = _messenger;
				}
			}
		}


		/// <summary>
		/// Both properties are required, so JSON that lacks either one fails to deserialize instead
		/// of yielding null.
		/// </summary>
		[JsonProperty("Parameters", Required = Required.Always)]
		public IList<DedicatedParameterCopyPasteData> Parameters { get; set; }
		[JsonProperty("NumberDecimalSeparator", Required = Required.Always)]
		public string NumberDecimalSeparator { get; set; }
	}
}
