/*
 * Shows a drive variable's value only while the device is online and dynamic identification is
 * reported; otherwise it unbinds the base panel and blanks the text. The ValueVar setter and both
 * status-flag handlers all run UpdateVariableBinding. InitSP subscribes to the two flags and
 * applies the stored name, and CleanupSP unsubscribes them, so the pair must be called in order.
 */
using Zallevia.EditorSDK.Drawing;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using SourceGrid2.VisualModels;
using System;
using System.Windows.Forms;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.DataModels;
using SourceGrid2.Cells;
using SourceGrid2.BehaviorModels;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class IdentificationValuePanel : ValuePanel
    {
        /// <summary>
        /// Keeps the requested variable name even while the base panel is unbound, so the binding
        /// can be restored when both flags become true again.
        /// </summary>
        private string m_valueVar;
        public string ValueVar
        {
            get { return m_valueVar; }
            set
            {
                m_valueVar = value;
                UpdateVariableBinding();
            }
        }

        /// <summary>
        /// Direct cast, so a provider that supplies a different globals type throws
        /// InvalidCastException here.
        /// </summary>
        private ICMAXVarsT Params
        {
            get
            {
                return (ICMAXVarsT)ServiceProvider.GlobalVariables;
            }
        }
        private CMAXTranslationTable Translations
        {
            get
            {
                return (CMAXTranslationTable)ServiceProvider.TransTable;
            }
        }

        protected override void InitSP()
        {
            base.InitSP();
            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);
            Params.Runtime.EnhancedStatus.DynamicIdentified.ValueChanged += new EventHandler(Identification_ValueChanged);
            UpdateVariableBinding();
        }
        protected override void CleanupSP()
        {
            // Removing a newly created delegate works because delegates compare equal by target
            // and method.
            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);
            Params.Runtime.EnhancedStatus.DynamicIdentified.ValueChanged -= new EventHandler(Identification_ValueChanged);
            base.CleanupSP();
        }

        private void UpdateVariableBinding()
        {
            // Before InitSP the provider is null, so setting ValueVar early only stores the name;
            // InitSP applies it later.
            if (ServiceProvider != null)
            {
                if (Params.Drives.Device.Status.Online.Value && Params.Runtime.EnhancedStatus.DynamicIdentified.Value)
                {
                    // The base property receives the stored name, and the override of ValueVar in
                    // this class keeps it unchanged.
                    base.ValueVar = this.ValueVar;
                }
                else
                {
                    base.ValueVar = "";
                    // BeginInvoke needs a window handle and throws without one, so clearing the
                    // text is skipped until the control has been created.
                    if (IsHandleCreated)
                    {
                        BeginInvoke(new MethodInvoker(ResetValueText));
                    }
                }
            }
        }

        private void ResetValueText()
        {
            ValueText = "";
        }

        private void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateVariableBinding();
        }
        private void Identification_ValueChanged(object sender, EventArgs e)
        {
            UpdateVariableBinding();
        }
    }
}
