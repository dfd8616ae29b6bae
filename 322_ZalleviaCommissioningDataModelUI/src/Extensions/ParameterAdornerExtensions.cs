using System.Reflection;
using Zallevia.Parameter.Views;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Extensions
{
    /// <summary>
    /// Extension class für das <see cref="ParameterAdorner"/>.
    /// </summary>
    public static class ParameterAdornerExtensions
    {
        /// <summary>
        /// Schließt das Adorner-Popup.
        /// </summary>
        /// <param name="adorner">Der Parameter-Adorner.</param>
        public static void CloseAdornerPopup(this ParameterAdorner adorner)
        {
            // ClosePopup is non-public and is called through reflection; if it is not found the
            // call does nothing, no exception.
            typeof(ParameterAdorner).GetMethod("ClosePopup", BindingFlags.Instance | BindingFlags.NonPublic)?
                .Invoke(adorner, null);
        }
    }
}
