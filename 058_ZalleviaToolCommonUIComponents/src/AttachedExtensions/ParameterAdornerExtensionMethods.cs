/*
 * Closes a ParameterAdorner's popup by calling its non-public ClosePopup instance method through
 * reflection; if none is found, nothing happens.
 */
using System.Reflection;
using Zallevia.Parameter.Views;

namespace Zallevia.Tool.CommonUIComponents.AttachedExtensions
{
    public static class ParameterAdornerExtensionMethods
    {
        public static void CloseAdornerPopup(this ParameterAdorner adorner)
        {
            typeof(ParameterAdorner).GetMethod("ClosePopup", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(adorner, null);
        }
    }
}
