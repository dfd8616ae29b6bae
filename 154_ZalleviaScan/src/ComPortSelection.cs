/*
 * Wraps a COM port selection dialog. The constructor passes the interface type, start position and
 * service provider to the view, ShowDialog shows that view, and SelectedComPort then reads the
 * user's choice back from the same view.
 */
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.ModelView;
using Zallevia.Scan.Net;
using Zallevia.Scan.Properties;
using log4net;

namespace Zallevia.Scan
{
    public class ComPortSelection : ModelBase
    {
        public ComPortSelection(Zallevia.EditorSDK.IEditorServiceProvider sp, InterfaceType interfaceType, DialogStartPosition startPosition)
            : base("Firmware.ComPortSelection")
        {
            Text = "COM port selection";
            View.InterfaceType = interfaceType;
            View.StartPosition = startPosition;
            View.ServiceProvider = sp;
        }

        public IComPortSelectionView View
        {
            // Casts the base class view, which throws InvalidCastException if that view is not an
            // IComPortSelectionView.
            get { return (IComPortSelectionView)base.View; }
        }

        public DialogViewResult ShowDialog(object owner)
        {
            return View.ShowDialog(owner);
        }

        /// <summary>
        /// Return the selected com port
        /// </summary>
        /// <returns>Selected com port</returns>
        public Interface SelectedComPort
        {
            get { return View.SelectedComPort; }
        }
    }
}
