/*
 * Adapts ContentEntry2 to IDefaultContentEntry: the constructor hands title, content and
 * automation id to the base class, and explicit interface properties read them back from the base
 * members.
 */
using Zallevia.Documents.Contract.ToolService;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ItemDetails
{
    public class DefaultContentEntry : ContentEntry2, IDefaultContentEntry
    {
        public DefaultContentEntry(string title, ViewReference content, string automationId) : base(title, content, automationId)
        {
        }

        /// <summary>
        /// Explicit implementations are reachable only through the interface; each returns the base
        /// value, so this class stores nothing itself.
        /// </summary>
        ViewReference IDefaultContentEntry.Content
        {
            get
            {
                return base.Content;
            }
        }

        string IBaseContentEntry.AutomationId
        {
            get
            {
                return base.AutomationId;
            }
        }

        string IBaseContentEntry.Title
        {
            get
            {
                return base.Title;
            }
        }
    }
}
