/*
 * Event arguments that carry one settable payload of any type to handlers.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace Zallevia.Tool.Drives.UIBase.Controls
{ 
	[ExcludeFromCodeCoverage]
    public class ObjectEventArgs : EventArgs
    {
        public object Object { get; set; }
    }

}
