namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
	using System;
	using System.Collections;

	/// <summary>
	/// Overloaded observer adapter useable for the position table
	/// </summary>
	public class PositionTableObserverAdapter : DataObserverAdapter
	{
		/// <summary>
		/// Initializes a new instance of the PositionTableObserverAdapter class
		/// </summary>
		/// <param name="axisIndex">The index of the axis whose position table is observed</param>
		public PositionTableObserverAdapter(int axisIndex)
		{
			this.axisIndex = axisIndex;
		}
		
		/// <summary>
		/// Index of axis instance
		/// </summary>
		private int axisIndex;
		
		/// <summary>
		/// List of the position table item observer adapters
		/// </summary>
		private ArrayList list = new ArrayList();

		/// <summary>
		/// Initialisation method which is invoked when the ServiceProvider is set
		/// </summary>
		protected override void InitSP()
		{
			// Creates one item adapter per position table entry of this axis, so a change in any
			// entry surfaces as a change of the whole table.
			foreach (CMAXVarsT.ITypePositionTableItemT item in Params.CMAX.Axis[axisIndex].PositionTable)
			{
				PositionTableItemObserverAdapter adapter = new PositionTableItemObserverAdapter(item);
				adapter.ValueChanged += new EventHandler(OnValueChanged);
				// The handler is attached before the service provider is passed on, so a change
				// raised while the item adapter initializes is already forwarded.
				adapter.ServiceProvider = ServiceProvider;
				list.Add(adapter);
			}
		}

		/// <summary>
		/// Clean up method to clean up everything which was created in InitSP
		/// </summary>
		protected override void CleanSP()
		{
			// Undoes InitSP in reverse: detach the handler first so clearing the provider raises
			// no further notifications to this adapter.
			foreach (PositionTableItemObserverAdapter adapter in list)
			{
				adapter.ValueChanged -= new EventHandler(OnValueChanged);
				adapter.ServiceProvider = null;
			}
			// Emptying the list lets a later InitSP rebuild the adapters without keeping
			// duplicates of the old ones.
			list.Clear();
		}

		/// <summary>
		/// Value was changed notification. Every position table item which changes its value will escalate the value changed of this adapter
		/// </summary>
		/// <param name="sender">The position table item adapter</param>
		/// <param name="e">Empty event arg data</param>
		private void OnValueChanged(object sender, EventArgs e)
		{
			// Forwards every item change as a change of this table adapter; the sender is not
			// passed on.
			RaiseValueChanged();
		}
	}
}
