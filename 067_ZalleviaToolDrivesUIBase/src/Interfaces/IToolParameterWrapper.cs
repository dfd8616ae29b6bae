/*
 * Combines several template-user contracts with property-change notification into one interface
 * and adds access to the wrapped tool parameter.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Helpers;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.UIBase.Interfaces
{
    public interface IToolParameterWrapper :
                    IsHeaderContentMarker,
                    INotifyPropertyChanged,
                    IParameterViewerTemplateUser,
                    IValueTemplateUser,
                    ITemplateUserBase,
                    IAdornerTemplateUser
    {
        /// <summary>
        /// Getter only, so callers cannot replace the wrapped parameter through this interface.
        /// </summary>
        IToolParameter ToolParameter { get; }
    }
}
