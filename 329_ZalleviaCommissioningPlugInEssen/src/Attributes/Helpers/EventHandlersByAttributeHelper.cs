/*
 * Attaches and detaches event handlers declared by EventHandlerAttribute annotations on a target
 * object's properties. Both public methods get the property list from a StaticClassAnalysis, read
 * each annotated property's current value, find the named handler method on the target's runtime
 * type, check its signature, and then bind a delegate on target to the named event of that value.
 * Registering collects every rejected attribute as a tuple, while deregistering applies the same
 * checks but skips failures silently. Deregistration only detaches from whatever instance a
 * property holds at that moment, so it should run before a property's value is replaced.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers;

public static class EventHandlersByAttributeHelper
{
    /// <summary>
    /// Returns null for a null name. Otherwise it tries public and then non-public instance methods
    /// on each type from the given one up through its base types, and returns the first match or
    /// null when the chain runs out. An overloaded name makes GetMethod throw
    /// AmbiguousMatchException, which is not caught here.
    /// </summary>
    private static MethodInfo GetMethodInfoByName(Type type, string name)
    {
        if (name is null)
            return null;

        // The walk up the hierarchy is needed because a non-public instance lookup does not return
        // private methods declared on a base class, while the public lookup already includes
        // inherited public methods.
        while (true)
        {
            var method = type.GetMethod(name, BindingFlags.Public | BindingFlags.Instance);
            if (method is not null)
                return method;

            method = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
            if (method is not null)
                return method;

            if (type.BaseType is not null)
                type = type.BaseType;
            else
                break;
        }

        return null;
    }

    /// <summary>
    /// Registrates automatically all event handlers declared by attributes for the given object, which contains class properties annotated with <see cref="EventHandlerAttribute"/> attributes.
    /// </summary>   
    /// <param name="target">The target object of event handlers.</param>   
    /// <param name="staticClassAnalysis">The static class analysis for the target object.</param>
    /// <returns>Returns possible problems for the given target object to registrate event handlers.</returns>
    public static IEnumerable<(string PropertyName, string EventName, string EventHandlerMethodName, EventHandlersAttributeErrorType EventHandlersAttributeErrorType)> RegisterEventHandlersByAttributes(object target, StaticClassAnalysis staticClassAnalysis)
    {
        // A null target or a null analysis or property list returns null rather than an empty
        // list, so callers must tell "not run" apart from "no problems".
        var propertyInfos = staticClassAnalysis?.GetAllHirachicallyExpandedPropertyInfos()?.ToList();
        if (target is null || propertyInfos is null)
            return null;

        var erroneousHandlers = new List<(string PropertyName, string EventName, string EventHandlerMethodName, EventHandlersAttributeErrorType EventHandlersAttributeErrorType)>();

        foreach (PropertyInfo propertyInfo in propertyInfos)
        {
            // Attributes are read with inherit set to false, so only attributes declared directly
            // on this PropertyInfo count. One property may carry several attributes, each handled
            // on its own.
            List<EventHandlerAttribute> eventHandlerAttributes = propertyInfo?.GetCustomAttributes(typeof(EventHandlerAttribute), false).Cast<EventHandlerAttribute>().ToList();
            if (eventHandlerAttributes is not null && eventHandlerAttributes.Any())
            {
                // propertyType holds the runtime type of target, not the type of the property.
                Type propertyType = target.GetType();
                object propertyInstance = propertyInfo.GetValue(target);
                // A property whose value is null is skipped without adding an error entry, so its
                // handlers are neither attached nor reported.
                if (propertyInstance is null)
                    continue;

                foreach (var eventHandlerAttribute in eventHandlerAttributes)
                {
                    // The method is looked up on the runtime type of target, to which the delegate
                    // below is bound by name.
                    var method = GetMethodInfoByName(propertyType, eventHandlerAttribute.HandlerMethodName);
                    // The checks run in a fixed order, and only the first one that fails is
                    // recorded for each attribute. For example, `void OnChanged(object s,
                    // EventArgs e)` under a PropertyChangedEventHandlerAttribute passes the
                    // EventArgs check but is reported as
                    // SecondMethodParameterNotPropertyChangedEventArgs.
                    if (method is null)
                        erroneousHandlers.Add((propertyInfo.Name, eventHandlerAttribute.EventName, eventHandlerAttribute.HandlerMethodName, EventHandlersAttributeErrorType.MethodNotFound));
                    else if (method.ReturnType != typeof(void))
                        erroneousHandlers.Add((propertyInfo.Name, eventHandlerAttribute.EventName, eventHandlerAttribute.HandlerMethodName, EventHandlersAttributeErrorType.ReturnTypeNotVoid));
                    else if (method.GetParameters().Length != 2)
                        erroneousHandlers.Add((propertyInfo.Name, eventHandlerAttribute.EventName, eventHandlerAttribute.HandlerMethodName, EventHandlersAttributeErrorType.MethodParametersCountFalse));
                    else if (method.GetParameters()[0].ParameterType != typeof(object))
                        erroneousHandlers.Add((propertyInfo.Name, eventHandlerAttribute.EventName, eventHandlerAttribute.HandlerMethodName, EventHandlersAttributeErrorType.FirstMethodParameterNotObject));
                    else if (!typeof(EventArgs).IsAssignableFrom(method.GetParameters()[1].ParameterType))
                        erroneousHandlers.Add((propertyInfo.Name, eventHandlerAttribute.EventName, eventHandlerAttribute.HandlerMethodName, EventHandlersAttributeErrorType.SecondMethodParameterNotEventArgs));
                    else if (eventHandlerAttribute is PropertyChangedEventHandlerAttribute && method.GetParameters()[1].ParameterType != typeof(PropertyChangedEventArgs))
                        erroneousHandlers.Add((propertyInfo.Name, eventHandlerAttribute.EventName, eventHandlerAttribute.HandlerMethodName, EventHandlersAttributeErrorType.SecondMethodParameterNotPropertyChangedEventArgs));
                    else
                    {
                        // The event is searched on the runtime type of the property's value. This
                        // single-argument GetEvent finds only public events, so a non-public event
                        // is reported as NotAnEvent.
                        EventInfo eventInfo = propertyInstance.GetType().GetEvent(eventHandlerAttribute.EventName);
                        Type eventType = eventInfo?.EventHandlerType;
                        if (eventType is null)
                            erroneousHandlers.Add((propertyInfo.Name, eventHandlerAttribute.EventName, eventHandlerAttribute.HandlerMethodName, EventHandlersAttributeErrorType.NotAnEvent));
                        else
                        {
                            try
                            {
                                // The fourth argument of this CreateDelegate overload is
                                // ignoreCase, so the handler name must match exactly. The delegate
                                // is bound to target, not to the property value that raises the
                                // event.
                                Delegate eventHandlerDelegate = Delegate.CreateDelegate(eventType, target, eventHandlerAttribute.HandlerMethodName, false);
                                eventInfo.AddEventHandler(propertyInstance, eventHandlerDelegate);
                            }
                            catch
                            {
                                // Any exception from creating or attaching the delegate is
                                // recorded under this one error type, whatever its actual cause.
                                erroneousHandlers.Add((propertyInfo.Name, eventHandlerAttribute.EventName, eventHandlerAttribute.HandlerMethodName, EventHandlersAttributeErrorType.SecondMethodParameterIsFalseEventArgs));
                            }


                        }
                    }
                }
            }
        }

        // The list is empty when every annotated handler was attached or every annotated property
        // held null.
        return erroneousHandlers;
    }

    /// <summary>
    /// Deregistrates automatically all event handlers declared by attributes for the given object, which contains class properties annotated with <see cref="EventHandlerAttribute"/> attributes.
    /// </summary>   
    /// <param name="target">The target object of event handlers.</param>   
    /// <param name="staticClassAnalysis">The static class analysis for the target object.</param>
    public static void DeregisterEventHandlersByAttributes(object target, StaticClassAnalysis staticClassAnalysis)
    {
        // Same null guard as registration, but here it just returns, because there is nothing to
        // report.
        var propertyInfos = staticClassAnalysis?.GetAllHirachicallyExpandedPropertyInfos()?.ToList();
        if (target is null || propertyInfos is null)
            return;

        foreach (PropertyInfo propertyInfo in propertyInfos)
        {
            List<EventHandlerAttribute> eventHandlerAttributes = propertyInfo?.GetCustomAttributes(typeof(EventHandlerAttribute), false).Cast<EventHandlerAttribute>().ToList();
            if (eventHandlerAttributes is not null && eventHandlerAttributes.Any())
            {
                Type propertyType = target.GetType();
                object propertyInstance = propertyInfo.GetValue(target);
                if (propertyInstance is null)
                    continue;

                foreach (var eventHandlerAttribute in eventHandlerAttributes)
                {
                    // The same signature checks as in registration are repeated as one condition.
                    // An attribute that fails any of them is skipped without notice, because it
                    // was never attached.
                    var method = GetMethodInfoByName(propertyType, eventHandlerAttribute.HandlerMethodName);
                    if (method is not null && method.ReturnType == typeof(void) && method.GetParameters()?.Length == 2 && method.GetParameters()[0].ParameterType == typeof(object) && typeof(EventArgs).IsAssignableFrom(method.GetParameters()[1].ParameterType)
                        && (eventHandlerAttribute is not PropertyChangedEventHandlerAttribute || method.GetParameters()[1].ParameterType == typeof(PropertyChangedEventArgs)))
                    {
                        EventInfo eventInfo = propertyInstance.GetType().GetEvent(eventHandlerAttribute.EventName);
                        Type eventType = eventInfo?.EventHandlerType;

                        if (eventType is not null)
                        {
                            try
                            {
                                // A freshly created delegate can remove the earlier one, because
                                // delegates compare equal when their target and method match. The
                                // removal only affects the instance the property holds now.
                                Delegate eventHandlerDelegate = Delegate.CreateDelegate(eventType, target, eventHandlerAttribute.HandlerMethodName, false);
                                eventInfo.RemoveEventHandler(propertyInstance, eventHandlerDelegate);
                            }
                            catch
                            {
                                // If event not accessible.
                            }

                        }
                    }
                }
            }
        }
    }
}
