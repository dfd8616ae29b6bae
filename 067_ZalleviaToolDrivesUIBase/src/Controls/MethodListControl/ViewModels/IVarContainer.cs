/*
 * Declares a container that joins the parameter viewer and value template contracts with change
 * notification and disposal, and adds hex value text, an XML name and a value-changed event.
 */
using System.ComponentModel;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;
using System;

namespace Zallevia.Tool.Drives.UIBase.Controls.MethodListControl.ViewModels
{
    public interface IVarContainer :
        IParameterViewerTemplateUser,
        IValueTemplateUser,
        ITemplateUserBase,
        INotifyPropertyChanged,
        IDisposable
    {
        event VarContainerValueChangedEventHandler VarContainerValueChangedEvent;

        string ValueTextInHex { get; }

        string XmlName { get; }
    }
}
