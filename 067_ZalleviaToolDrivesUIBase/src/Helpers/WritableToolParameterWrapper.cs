using System;

using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
	/// <summary>
	/// This class represents a ToolParameter and provides extra methods and properties for easy data binding for a generic list view (ListViewParameterView).
	/// </summary>
	public class WritableToolParameterWrapper : ToolParameterWrapper
	{
		/// <summary>
		/// Constructor for WritableToolParameterWrapper.
		/// </summary>
		/// <param name="logicRequestDelegate">See <see cref="ToolParameterWrapper(Zallevia.Tool.Drives.Interfaces.Logic.LogicRequestDelegate, Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterIdentifier, Zallevia.Tool.Drives.Localisation.ITranslationContainer)"/>.</param>
		/// <param name="parameterIdentifier">See <see cref="ToolParameterWrapper(Zallevia.Tool.Drives.Interfaces.Logic.LogicRequestDelegate, Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterIdentifier, Zallevia.Tool.Drives.Localisation.ITranslationContainer)"/>.</param>
		/// <param name="translationContainer">See <see cref="ToolParameterWrapper(Zallevia.Tool.Drives.Interfaces.Logic.LogicRequestDelegate, Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterIdentifier, Zallevia.Tool.Drives.Localisation.ITranslationContainer)"/>.</param>
		/// <exception cref="ArgumentNullException">Thrown if any parameter is null.</exception>
		public WritableToolParameterWrapper(LogicRequestDelegate logicRequestDelegate, ParameterIdentifier parameterIdentifier, ITranslationContainer translationContainer) : base(logicRequestDelegate, parameterIdentifier, translationContainer) { }

		/// <summary>
		/// Constructor for WritableToolParameterWrapper.
		/// </summary>
		/// <param name="logicRequestDelegate">See <see cref="ToolParameterWrapper(Zallevia.Tool.Drives.Interfaces.Logic.LogicRequestDelegate, Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress, Zallevia.Tool.Drives.Localisation.ITranslationContainer)"/>.</param>
		/// <param name="parameterAddress">See <see cref="ToolParameterWrapper(Zallevia.Tool.Drives.Interfaces.Logic.LogicRequestDelegate, Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress, Zallevia.Tool.Drives.Localisation.ITranslationContainer)"/>.</param>
		/// <param name="translationContainer">See <see cref="ToolParameterWrapper(Zallevia.Tool.Drives.Interfaces.Logic.LogicRequestDelegate, Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress, Zallevia.Tool.Drives.Localisation.ITranslationContainer)"/>.</param>
		/// <exception cref="ArgumentNullException">Thrown if any parameter is null.</exception>
		public WritableToolParameterWrapper(LogicRequestDelegate logicRequestDelegate, ParameterAddress parameterAddress, ITranslationContainer translationContainer) : base(logicRequestDelegate, parameterAddress, translationContainer) { }

		/// <summary>
		/// Constructor for WritableToolParameterWrapper.
		/// </summary>
		/// <param name="toolParameter">See <see cref="ToolParameterWrapper(IToolParameter, ITranslationContainer)"/>.</param>
		/// <param name="translationContainer">See <see cref="ToolParameterWrapper(IToolParameter, ITranslationContainer)"/>.</param>
		/// <exception cref="ArgumentNullException">Thrown if any parameter is null.</exception>
		public WritableToolParameterWrapper(IToolParameter toolParameter, ITranslationContainer translationContainer) : base(toolParameter, translationContainer) { }

		/// <summary>
		/// Indicates if the containing tool value can be written by the user.
		/// </summary>
		public override bool IsUserWriteable => true;
	}
}
