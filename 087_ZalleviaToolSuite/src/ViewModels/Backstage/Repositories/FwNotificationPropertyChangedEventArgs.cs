/*
 * Adds a type code to a property-change notification, so handlers learn which property changed and
 * for which code.
 */
namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories;

using System.ComponentModel;

internal class FwNotificationPropertyChangedEventArgs : PropertyChangedEventArgs
{
    public string TypeCode { get; }

    public FwNotificationPropertyChangedEventArgs(string propertyName, string typeCode) : base(propertyName)
    {
        TypeCode = typeCode;
    }
}
