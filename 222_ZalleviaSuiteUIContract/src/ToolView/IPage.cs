using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Status of a page. Defines if the host requires attention from the user.
    /// </summary>
    /// <remarks>The members are marked with its image value of the design specifications.</remarks>
    public enum PageStatus
    {
        /// <summary>
        /// The status of the page is unknown.
        /// </summary>
        None = 0,

        /// <summary>
        /// Default behavior. No attention required.
        /// </summary>
        Ok = 1,

        /// <summary>
        /// An error pending in host. The user needs to confirm or must react upon this severe issue.
        /// </summary>
        Error,

        /// <summary>
        /// Warning pending in host. The change was accepted but has drawbacks.
        /// </summary>
        Warning,

        /// <summary>
        /// Notification in host. Notable information, but no attention required.
        /// </summary>
        Notification
    }

    /// <summary>
    /// Describes the safety page status. The status defines the color of the icon
    /// on the page for the node editor (Solution Explorer) view.
    /// </summary>
    public enum SafetyPageStatus
    {
        /// <summary>
        /// The safety module is completely up to date in its configuration and is in a state of Running.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// The safety module is not verified in its configuration and is in a state of Configuration.
        /// </summary>
        VerifiedActive = 1,
        
        /// <summary>
        /// The safety module is not verified in its configuration and is in a state of Configuration.
        /// </summary>
        UnverifiedInactive = 2
    }

    /// <summary>
    /// Interface that describes a page.
    /// </summary>
    /// <example>
    /// Using a code snippet like this: 
    /// <code>
    /// string statusText = GetStatusText(page.Status);            
    /// if (!string.IsNullOrWhiteSpace(page.StatusMessage))
    /// {
    ///     statusText += ": " + page.StatusMessage;
    /// }
    /// 
    /// saveStatusText.AppendLine($"   Page=\"{page.Name}\" Status=\"{statusText}\"");
    /// </code>
    /// </example>
    public interface IPage : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Identifier of the page. Must contain the same value than the parent link.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Gets the name of the page.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Icon definition.
        /// </summary>
        string IconKey { get; }

        /// <summary>
        /// Specifies if undocking is allowed. The ESM Forces safety tabs to be not undockable (reason is the ESM backend).
        /// </summary>
        bool IsUndockAllowed { get; }

        /// <summary>
        /// Gets the content of the area above the page.
        /// </summary>
        ViewReference ContentHeader { get; }

        /// <summary>
        /// Gets the content of the page.
        /// </summary>
        ViewReference Content { get; }

        /// <summary>
        /// Gets the status of the page.
        /// </summary>
        PageStatus Status { get; }

        /// <summary>
        /// If a status different from PageStatus.Ok is requested, this text will be used to show the problem (e.g. in a tool-tip in the navigation).
        /// </summary>
        string StatusMessage { get; }

        /// <summary>
        /// Gets the count of the issues (Error, Warning, Info) of the page.
        /// </summary>
        int IssueCount { get; }
    }

    /// <summary>
    /// Do not use anymore. Use the enhanced interface IPage4 instead.
    /// Because of the backward compatibility with 2.8.0.0 and IPage2 (also used by IPage3), this interface cannot be changed.
    /// Page 1 does not exist.
    /// </summary>
#warning Do not use anymore. Use the enhanced interface IPage4 instead.
#pragma warning disable CS1591 // G not mark Obsolete attribute because this is a interface that cannot be changed directly
    public interface IPage2 : IPage
    {
        /// <summary>
        /// Sets the undock state of the page. Set specifies that the page is undocked to a separate host window, "false" = docked.
        /// </summary>
        bool IsUndocked { get; set; }
        
        /// <summary>
        /// This event fires after the content header of the page was changed.
        /// </summary>
        event EventHandler ContentHeaderRefresh;

        /// <summary>
        /// These members stay undocumented because IPage2 cannot change. IssueCount on IPage is
        /// described as covering errors, warnings and infos, so these counts should add up to that
        /// total.
        /// </summary>
        int ErrorCount { get; set; }
        int WarningCount { get; set; }
        int InfoCount { get; set; }
    }
#pragma warning restore CS1591

    /// <summary>
    /// Do not use anymore. Use the enhanced interface IPage4 instead.
    /// Because of the backward compatibility with 2.10.0.0 (and IPage3 that is now an alias for this interface), 
    /// this interface cannot be changed. Page 1 does not exist.
    /// </summary>
#warning Do not use anymore. Use the enhanced interface IPage4 instead.
#pragma warning disable CS1591 // G not mark Obsolete attribute because this is a interface that cannot be changed directly
    public interface IPage3 : IPage2
    {
        /// <summary>
        /// If this value is greater then 600 and the host supports this size,
        /// it tries to widen the host window to give more space to the page.
        /// </summary>
        int MinHeight { get; }

        /// <summary>
        /// If this value is greater then 800 and the host supports this size,
        /// it tries to widen the host window to give more space to the page.
        /// </summary>
        int MinWidth { get; }

        /// <summary>
        /// Returns any attributes, defined by the plugin or by the user. Attributes are
        /// used to show additional information to the user (like "resolution factor"), 
        /// even if the plugin does not know the metadata structure of the ESM file.
        /// </summary>
        IEnumerable<KeyValuePair<string, string>> Attributes { get; }

        /// <summary>
        /// Sets attributes, defined by the plugin or by the user. Attributes are
        /// used to show additional information to the user (like "resolution factor"), 
        /// even if the plugin does not know the metadata structure of the ESM file.
        /// </summary>
        /// <param name="key">Key to define or update.</param>
        /// <param name="value">Value to define or update.</param>
        void SetAttribute(string key, string value);
    }
#pragma warning restore CS1591

    /// <summary>
    /// Interface that describes a page.
    /// </summary>
    public interface IPage4 : IPage3
    {
        /// <summary>
        /// Specifies if the page is of the aspect <c>safety</c>.
        /// </summary>
        bool IsSafety { get; }

        /// <summary>
        /// Specifies if the safety module is currently (true) in Running state or not (false).
        /// </summary>
        bool IsSafetyActive { get; }

        /// <summary>
        /// Gets or sets the status of the safety page.
        /// </summary>
        SafetyPageStatus SafetyPageStatus { get; }
    }

    /// <summary>
    /// Interface that describes a page with tooltip.
    /// </summary>
    /// <example>
    /// A typical usage of theis interface would look like this:
    /// <code>
    /// if (page is IPage5 page2 && page2.IssueCount > 0 && string.IsNullOrEmpty(page2.PageNotificationToolTip) == false)
    /// {
    ///     item.PageStatus = page2.Status;
    ///     item.PageStatusMessage = page2.PageNotificationToolTip;
    ///     return item;
    /// }
    /// </code>
    /// </example>
    public interface IPage5 : IPage4
    {
        /// <summary>
        /// A message that in some cases of the navigation tree will be shown when hovering the status icon (PageStatus).
        /// </summary>
        string PageNotificationToolTip { get; }
    }
}
