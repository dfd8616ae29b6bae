namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Represents a data view provider interface.
	/// </summary>
	public interface IDataView
	{
		/// <summary>
		/// Raised if the underlying data has changed.
		/// </summary>
		event DataViewEventHandler ValueChanged;

		/// <summary>
		/// Updates the underlying data.
		/// </summary>
		void UpdateDataModel();
	}
}
