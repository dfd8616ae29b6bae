/*
 * Turns parameters into copy-and-paste bytes and back. The CreateData overloads take the same
 * inputs as the three selecting constructors of DedicatedParameterListCopyPasteData, LoadData
 * rebuilds that object from bytes, and ApplyData writes it into data models.
 */
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Data;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces
{
	public interface IDedicatedParameterListCopyPasteSerializer
	{
		byte[] CreateData(IEnumerable<IDataModel> dataModels, IEnumerable<IParameterAddress> filterParameterAddresses);
		byte[] CreateData(IEnumerable<IParameter> filterParameters);
		byte[] CreateData(IEnumerable<IDataModel> dataModels, IEnumerable<string> filterParameterAddressTexts);

		DedicatedParameterListCopyPasteData LoadData(byte[] copiedDataBytes);

		/// <summary>
		/// Returns a success flag and, through the out sequence, reports the addresses that could
		/// not be loaded.
		/// </summary>
		bool ApplyData(DedicatedParameterListCopyPasteData deserializedDedicatedParameterListCopyPasteData, IEnumerable<IDataModel> dataModels, out IEnumerable<string> failedToLoadParameterAddresses);
	}
}
