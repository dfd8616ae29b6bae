using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Interfaces
{
    /// <summary>
    /// Interface for controls for specific value controls without additional content (number/selection).
    /// </summary>
    public interface IParameterViewerTemplateUser : IValueTemplateUser, IAdornerTemplateUser
    {
        /// <summary>Gets the reinit group.</summary>
        KeyValueFileInfoWrapper<uint, string> ReinitGroup { get; }

        /// <summary>
        /// Gets a value indicating whether this instance of IParameterViewerTemplateUser has the ReinitIcon Visible.
        /// </summary>
        bool ReinitIconVisible { get; }

        /// <summary>
        /// Gets a value indicating whether this instance of IParameterViewerTemplateUser has the RebootIcon Visible.
        /// </summary>
        bool RebootIconVisible { get; }

        /// <summary>Gets the component full path.</summary>        
        FullComponentPath ComponentPath { get; }

        /// <summary>Gets a value from AdditionalDefaultExists.</summary>
        bool AdditionalDefaultExists { get; }
	}
}
