using System;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
	/// <summary>
	/// This class represents a ConfigValueContainer and provides extra methods and properties for easy data binding for a generic list view (ListViewParameterView).
	/// </summary>
	public class WriteableConfigValueContainerWrapper : ConfigValueContainerWrapper
	{
		/// <summary>
		/// Constructor for WriteableConfigValueContainerWrapper.
		/// </summary>
		/// <param name="container">See <see cref="ConfigValueContainerWrapper(IConfigValueContainer, ITranslationContainer)"/>.</param>
		/// <param name="translationContainer">See <see cref="ConfigValueContainerWrapper(IConfigValueContainer, ITranslationContainer)"/>.</param>
		/// <exception cref="ArgumentNullException">Thrown if any parameter is null.</exception>
		public WriteableConfigValueContainerWrapper(IConfigValueContainer container, ITranslationContainer translationContainer) : base(container, translationContainer) { }
		/// <summary>
		/// Indicates if the containing value can be written, rescpectively it's underlying tool can be written.
		/// </summary>
		public override bool IsWriteable => true;

		/// <summary>
		/// Indicates if the containing config value can be written by the user.
		/// </summary>
		public override bool IsUserWriteable => true;
	}
}
