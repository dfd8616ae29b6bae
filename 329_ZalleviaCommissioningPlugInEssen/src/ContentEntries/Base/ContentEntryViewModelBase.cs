/*
 * Abstract base for content-entry view models that overrides the inherited disabled title and
 * disabled message so that both return null.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ContentEntries.Base
{
	public abstract class ContentEntryViewModelBase : PlugInEssentialsViewModelBase
	{
		/// <inheritdoc />
		protected override string DefaultDisabledTitle => null;

		/// <inheritdoc />
		protected override string DefaultDisabledMessage => null;
	}
}
