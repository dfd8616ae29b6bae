/*
 * Common members that the page, dialog, side bar and context menu wrappers build on: the wrapped
 * instance type, a name, a help page key and a settable context key.
 */
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using System;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;

namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface ILazyLoadingWrapper
    {
        Type InstanceType { get; }
        string Name { get; }
        string HelpPageKey { get; }
        string ContextKey { get; set; }
    }
}
