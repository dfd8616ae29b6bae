using System;

namespace Zallevia.Commissioning.DataModel.Attributes
{
    // A marker telling whether a member of a parameter is offered for navigation (the IO-Link plug-in's process-data
    // parameter, 041, marks members with [Navigation(false)]).
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class NavigationAttribute : Attribute
    {
        public NavigationAttribute(bool isNavigable)
        {
            IsNavigable = isNavigable;
        }

        public bool IsNavigable { get; }
    }
}
