using System;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
	/// <summary>
	/// This class represents a ToolValue and provides extra methods and properties for easy data binding for a generic list view (ListViewParameterView).
	/// </summary>
	public class WritableToolValueWrapper : ToolValueWrapper
	{
		/// <summary>
		/// Constructor for WritableToolValueWrapper.
		/// </summary>
		/// <param name="container">See <see cref="ToolValueWrapper(IToolValue, ITranslationContainer)"/>.</param>
		/// <param name="translationContainer">See <see cref="ToolValueWrapper(IToolValue, ITranslationContainer)"/>.</param>
		/// <exception cref="ArgumentNullException">Thrown if any parameter is null.</exception>
		public WritableToolValueWrapper(IToolValue container, ITranslationContainer translationContainer) : base(container, translationContainer) { }
		/// <summary>
		/// Indicates if the containing tool value can be written by the user.
		/// </summary>
		public override bool IsUserWriteable => true;
	}
}
