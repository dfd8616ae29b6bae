using Zallevia.ProjectModel.Core.Resources;
using System;

namespace Zallevia.ProjectModel.Core
{
	/// <summary>
	/// The Tool class represents a tool, an executable that is part of the suite.
	/// </summary>
	public class Tool : ProjectElement
	{
		#region Constants

		/// <summary>
		/// Fixed element type name shared by all tools.
		/// </summary>
		private const string ElementTypeConst = "Tools";

		#endregion Constants

		#region Properties

		public override string ElementType
		{
			get { return ElementTypeConst; }
		}

		/// <summary>
		/// Gets the Guid of the tool
		/// </summary>
		public Guid Guid
		{
			get { return _guid; }
			set
			{
				// Assigning the same Guid does not mark the tool dirty.
				if (_guid == value)
					return;

				_guid = value;
				IsDirty = true;
			}
		}

	    /// <summary>
	    /// Each tool owns its own provider, built with an empty string argument.
	    /// </summary>
	    public override ResourceProivder ResourceProvider { get; } = new ResourceProivder(String.Empty);

	    #endregion Properties

		#region Fields

		private Guid _guid;

		#endregion Fields
	}
}
