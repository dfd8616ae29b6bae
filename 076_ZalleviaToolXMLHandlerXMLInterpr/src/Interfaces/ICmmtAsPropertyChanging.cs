/*
 * Lets a type raise an event before a property changes, which handlers may cancel.
 */
using System;
using Zallevia.Tool.XMLHandler.XMLInterpreter.CustomEventArgs;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces
{
    public interface ICmmtAsPropertyChanging
    {
        event EventHandler<PropertyChangingEventArgs> PropertyChanging;
    }
}
