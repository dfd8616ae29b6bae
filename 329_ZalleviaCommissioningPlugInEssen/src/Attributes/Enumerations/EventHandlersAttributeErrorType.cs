namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations
{
    // EventHandlersByAttributeHelper reports why a handler named by an attribute could not be joined to its event.

    /// <summary>
    /// Why an event handler named by an attribute could not be attached.
    /// </summary>
    public enum EventHandlersAttributeErrorType
    {
        MethodNotFound,
        NotAnEvent,
        ReturnTypeNotVoid,
        MethodParametersCountFalse,
        FirstMethodParameterNotObject,
        SecondMethodParameterNotEventArgs,
        SecondMethodParameterIsFalseEventArgs,
        SecondMethodParameterNotPropertyChangedEventArgs
    }
}
