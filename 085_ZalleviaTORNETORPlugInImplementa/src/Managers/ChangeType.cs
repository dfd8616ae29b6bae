namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
	/// <summary>
	/// A message enumeration for the change types of the axis.
	/// </summary>
	public enum ChangeType {

		/// <summary>
		/// A change in the axis type variables.
		/// </summary>
		AxisType,

		/// <summary>
		/// A change in the axis size variables.
		/// </summary>
		AxisSize,

		/// <summary>
		/// A change in the feed constant. This is about the working stroke settings
		/// in the controller settings.
		/// </summary>
		FeedConstant,

		/// <summary>
		/// A change in the working stroke. This is about the working stroke settings
		/// in the controller settings.
		/// </summary>
		WorkingStroke,

		/// <summary>
		/// A change in the axis unlimited flag. This is about the working stroke settings
		/// in the controller settings.
		/// </summary>
		AxisUnlimited,

		/// <summary>
		/// A change in the limit switch setting. This is about the working stroke settings
		/// in the controller settings.
		/// </summary>
		LimitSwitch,

		/// <summary>
		/// A change in the usage of the external gear.
		/// </summary>
		ExternalGear,

		/// <summary>
		/// A change in the parallel gear. Members take implicit values by position, starting at 0,
		/// so inserting a member above shifts every later value.
		/// </summary>
		ParallelGear,
	}
}
