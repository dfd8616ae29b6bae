/*
 * Declares shared view types: input/output kind, mouse-position callback, module event handler.
 */
using Zallevia.CPX.Control.Model;
using System.Windows;

namespace Zallevia.CPX.Control.View
{
	internal delegate Point GetMousePosition(IInputElement relativeTo);

	public enum IOViewIOType { Input, Output }
	public delegate void ModuleEventHandler(ModuleInstance module);
}
